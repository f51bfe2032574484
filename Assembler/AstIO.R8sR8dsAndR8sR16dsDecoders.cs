/*
 * Turns parsed JSON values into x64 instruction opcode cases and operand records. The table
 * parsers read a case name, which is the whole value when it is a string or its first element when
 * it is an array. They look that name up in a dictionary of (arity, parser) pairs and pass the
 * full value to the matching parser once its shape fits the arity. The one-case parsers ignore
 * their input and return a fixed case. On an arity mismatch, an F# printf format is filled with
 * the name, both counts and the value, and the currying wrapper classes let that formatter take
 * its arguments one at a time before the message reaches a continuation; the Throwing classes
 * raise it as an Exception.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using static X64instr;
using static DataFormats.JSON;
using ByteOpcode3 = X64instr.I_R8sR8ds;
using InstrR8ToR16 = X64instr.I_R8sR16ds;
using Mem64 = X64instr.M64;
using Opcode64 = X64instr.I_R64dsM64ds;
using Reg64 = X64instr.R64;
using Reg8 = X64instr.R8;

public static partial class AstIO
{
	internal partial class Instr64Parser : FSharpFunc<Value, Opcode64>
	{
		/// <summary>
		/// Resolves the value to an I_R64dsM64ds case through M178_UCdict, and delegates to that
		/// case's own parser when the value's shape matches the registered arity.
		/// </summary>
		public sealed override Opcode64 Invoke(Value x)
		{
			Value key;
			// A bare string carries only the case name with no operands, while an array puts the
			// name at index 0 and the operands after it.
			if (x.IsString)
			{
				key = x;
			}
			else
			{
				key = x[0];
			}
			string text = String_of_Value(key);
			// Dictionary indexing throws KeyNotFoundException for an unknown name, so an
			// unregistered case fails here before any arity check runs.
			Tuple<int, FSharpFunc<Value, Opcode64>> tuple = this.M178_UCdict[text];
			int item = tuple.Item1;
			FSharpFunc<Value, Opcode64> parser = tuple.Item2;
			// Item1 counts operands, not array slots, so an array needs Item1 + 1 elements to hold
			// the name as well. For example, an entry with arity 2 accepts [name, a, b] (Length
			// 3). A bare string is accepted only for arity 0; otherwise it falls through to the
			// Length test.
			if ((x.IsString ? (item == 0) : false) || x.Length == item + 1)
			{
				return parser.Invoke(x);
			}
			// Builds a curried formatter whose finished message, once all four placeholders are
			// filled, is passed to ParseErrorRaiser642.
			FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Opcode64>>>> formatter = PrintfModule.PrintFormatToStringThen<Opcode64, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Opcode64>>>>>(new AstIO.ParseErrorRaiser642(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Opcode64>>>>, Unit, string, Opcode64, Tuple<string, int, int, Value>>("parse error X64instr.I_R64dsM64ds.%s: wrong arity: got %d expected %d (%A)"));
			// Supplies the name, the actual length, the expected length (item + 1) and the value
			// in one call. For [name, a] against arity 2, the message reads "got 2 expected 3".
			return FSharpFunc<string, int>.InvokeFast<int, Value, Opcode64>(new AstIO.NameArgumentBinder64(formatter), text, x.Length, item + 1, x);
		}
	}
	/// <summary>
	/// Builds a DS/DS argument pair from a Reg64 read out of the DS1 field and a Mem64 read out of
	/// the DS2 field, each through its own reader.
	/// </summary>
	[Serializable]
	internal class OperandPairParser : FSharpFunc<Value, Iargs_DS_DS<Reg64, Mem64>>
	{
		public FSharpFunc<Value, Reg64> Ds1Reader;

		public FSharpFunc<Value, Mem64> Ds2Reader;

		internal OperandPairParser(FSharpFunc<Value, Reg64> Ds1Reader, FSharpFunc<Value, Mem64> Ds2Reader)
		{
			this.Ds1Reader = Ds1Reader;
			this.Ds2Reader = Ds2Reader;
		}
		/// <summary>
		/// DS1 is read before DS2, so an exception from the first reader means the second is never
		/// called.
		/// </summary>
		public sealed override Iargs_DS_DS<Reg64, Mem64> Invoke(Value x)
		{
			Reg64 ds1 = this.Ds1Reader.Invoke(x["DS1"]);
			Mem64 ds2 = this.Ds2Reader.Invoke(x["DS2"]);
			return new Iargs_DS_DS<Reg64, Mem64>(ds1, ds2);
		}
	}
	/// <summary>
	/// Returns the Adcb case whatever value it is given, so the argument's content is never
	/// inspected. The sibling classes below follow the same pattern, each with its own fixed case.
	/// </summary>
	[Serializable]
	internal class AdcbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal AdcbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Adcb;
		}
	}
	[Serializable]
	internal class AddbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal AddbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Addb;
		}
	}
	[Serializable]
	internal class AndbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal AndbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Andb;
		}
	}
	[Serializable]
	internal class Crc32bParser : FSharpFunc<Value, ByteOpcode3>
	{
		internal Crc32bParser()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Crc32b;
		}
	}
	[Serializable]
	internal class OrbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal OrbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Orb;
		}
	}
	[Serializable]
	internal class RclbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal RclbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Rclb;
		}
	}
	[Serializable]
	internal class RcrbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal RcrbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Rcrb;
		}
	}
	[Serializable]
	internal class RolbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal RolbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Rolb;
		}
	}
	[Serializable]
	internal class RorbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal RorbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Rorb;
		}
	}
	[Serializable]
	internal class SarbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal SarbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Sarb;
		}
	}
	[Serializable]
	internal class SbbbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal SbbbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Sbbb;
		}
	}
	[Serializable]
	internal class ShlbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal ShlbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Shlb;
		}
	}
	[Serializable]
	internal class ShrbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal ShrbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Shr;
		}
	}
	[Serializable]
	internal class SubbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal SubbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Sub;
		}
	}
	[Serializable]
	internal class XorbParser2 : FSharpFunc<Value, ByteOpcode3>
	{
		internal XorbParser2()
		{
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			return ByteOpcode3.Xor;
		}
	}
	/// <summary>
	/// Continuation for the formatted arity message. It always throws a plain Exception carrying
	/// that text, so its declared return type is never actually produced.
	/// </summary>
	[Serializable]
	internal class ThrowingByteOpParser : FSharpFunc<string, ByteOpcode3>
	{
		internal ThrowingByteOpParser()
		{
		}
		public sealed override ByteOpcode3 Invoke(string message)
		{
			throw new Exception(message);
		}
	}
	/// <summary>
	/// Last link of the byte-table chain. It forwards the Value argument to the function that
	/// remains after the name and both counts have been applied.
	/// </summary>
	[Serializable]
	internal class ByteOpArgWrapper : FSharpFunc<Value, ByteOpcode3>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FSharpFunc<Value, ByteOpcode3> Inner;
		internal ByteOpArgWrapper(FSharpFunc<Value, ByteOpcode3> Inner)
		{
			this.Inner = Inner;
		}
		public sealed override ByteOpcode3 Invoke(Value arg40)
		{
			return this.Inner.Invoke(arg40);
		}
	}
	/// <summary>
	/// Applies the expected-count argument and wraps what remains, so that the final Value step
	/// goes through ByteOpArgWrapper.
	/// </summary>
	[Serializable]
	internal class ByteOpArityCurry1 : FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>> Inner;
		internal ByteOpArityCurry1(FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>> Inner)
		{
			this.Inner = Inner;
		}
		public sealed override FSharpFunc<Value, ByteOpcode3> Invoke(int arg30)
		{
			FSharpFunc<Value, ByteOpcode3> tupledArg = this.Inner.Invoke(arg30);
			return new AstIO.ByteOpArgWrapper(tupledArg);
		}
	}
	/// <summary>
	/// Applies the actual-count argument and hands the remaining function to ByteOpArityCurry1.
	/// </summary>
	[Serializable]
	internal class ByteOpArityCurry2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>>>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>>> Inner;
		internal ByteOpArityCurry2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>>> Inner)
		{
			this.Inner = Inner;
		}
		public sealed override FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>> Invoke(int arg20)
		{
			FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>> tupledArg = this.Inner.Invoke(arg20);
			return new AstIO.ByteOpArityCurry1(tupledArg);
		}
	}
	/// <summary>
	/// Entry point of the chain. It takes the case name first, matching the %s placeholder, then
	/// nests ByteOpArityCurry2 for the two %d values, leaving %A for the value.
	/// </summary>
	[Serializable]
	internal class ByteOpFormatCurry : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>>>>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>>>> Inner;
		internal ByteOpFormatCurry(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>>>> Inner)
		{
			this.Inner = Inner;
		}
		public sealed override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>>> Invoke(string arg10)
		{
			FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>>> tupledArg = this.Inner.Invoke(arg10);
			return new AstIO.ByteOpArityCurry2(tupledArg);
		}
	}
	/// <summary>
	/// Applies the same lookup and arity rule as Instr64Parser to the I_R8sR8ds cases. Here a
	/// mismatch always ends in an exception thrown by ThrowingByteOpParser.
	/// </summary>
	[Serializable]
	internal class ByteOpTableParser : FSharpFunc<Value, ByteOpcode3>
	{
		/// <summary>
		/// Maps a case name to its operand count and to the parser that builds that case from the
		/// full value.
		/// </summary>
		public Dictionary<string, Tuple<int, FSharpFunc<Value, ByteOpcode3>>> M180_UCdict;
		internal ByteOpTableParser(Dictionary<string, Tuple<int, FSharpFunc<Value, ByteOpcode3>>> M180_UCdict)
		{
			this.M180_UCdict = M180_UCdict;
		}
		public sealed override ByteOpcode3 Invoke(Value x)
		{
			Value key;
			if (x.IsString)
			{
				key = x;
			}
			else
			{
				key = x[0];
			}
			string text = String_of_Value(key);
			Tuple<int, FSharpFunc<Value, ByteOpcode3>> tuple = this.M180_UCdict[text];
			int item = tuple.Item1;
			FSharpFunc<Value, ByteOpcode3> parser = tuple.Item2;
			// With an entry of arity 0 and the value "Adcb" given as a string, the first test
			// passes and the stored parser runs. The array ["Adcb"] of Length 1 also passes,
			// through the Length test.
			if ((x.IsString ? (item == 0) : false) || x.Length == item + 1)
			{
				return parser.Invoke(x);
			}
			// The format text names X64instr.I_R8sR8ds, so the message shows which table rejected
			// the value.
			FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>>>> formatter = PrintfModule.PrintFormatToStringThen<ByteOpcode3, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>>>>>(new AstIO.ThrowingByteOpParser(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ByteOpcode3>>>>, Unit, string, ByteOpcode3, Tuple<string, int, int, Value>>("parse error X64instr.I_R8sR8ds.%s: wrong arity: got %d expected %d (%A)"));
			// The wrapper chain feeds the name, x.Length, item + 1 and x into the four
			// placeholders in that order before ThrowingByteOpParser receives the text.
			return FSharpFunc<string, int>.InvokeFast<int, Value, ByteOpcode3>(new AstIO.ByteOpFormatCurry(formatter), text, x.Length, item + 1, x);
		}
	}
	/// <summary>
	/// Builds a source/destination pair whose operands are both Reg8, so a single reader serves
	/// both the S and DS fields.
	/// </summary>
	[Serializable]
	internal class SrcDstOperandParser : FSharpFunc<Value, Iargs_S_DS<Reg8, Reg8>>
	{
		public FSharpFunc<Value, Reg8> OperandReader;
		internal SrcDstOperandParser(FSharpFunc<Value, Reg8> OperandReader)
		{
			this.OperandReader = OperandReader;
		}
		public sealed override Iargs_S_DS<Reg8, Reg8> Invoke(Value x)
		{
			// S is read before DS, so a failure while reading S leaves DS unread.
			Reg8 source = this.OperandReader.Invoke(x["S"]);
			Reg8 destination = this.OperandReader.Invoke(x["DS"]);
			return new Iargs_S_DS<Reg8, Reg8>(source, destination);
		}
	}
	/// <summary>
	/// Word-table counterpart of the byte parsers. Each class of this kind returns one I_R8sR16ds
	/// case and ignores its argument.
	/// </summary>
	[Serializable]
	internal class RclwParser2 : FSharpFunc<Value, InstrR8ToR16>
	{
		internal RclwParser2()
		{
		}
		public sealed override InstrR8ToR16 Invoke(Value x)
		{
			return InstrR8ToR16.Rclw;
		}
	}
	[Serializable]
	internal class RcrwParser2 : FSharpFunc<Value, InstrR8ToR16>
	{
		internal RcrwParser2()
		{
		}
		public sealed override InstrR8ToR16 Invoke(Value x)
		{
			return InstrR8ToR16.Rcrw;
		}
	}
	[Serializable]
	internal class RolwParser2 : FSharpFunc<Value, InstrR8ToR16>
	{
		internal RolwParser2()
		{
		}
		public sealed override InstrR8ToR16 Invoke(Value x)
		{
			return InstrR8ToR16.Rolw;
		}
	}
	[Serializable]
	internal class RorwParser2 : FSharpFunc<Value, InstrR8ToR16>
	{
		internal RorwParser2()
		{
		}
		public sealed override InstrR8ToR16 Invoke(Value x)
		{
			return InstrR8ToR16.Rorw;
		}
	}
	[Serializable]
	internal class SarwParser2 : FSharpFunc<Value, InstrR8ToR16>
	{
		internal SarwParser2()
		{
		}
		public sealed override InstrR8ToR16 Invoke(Value x)
		{
			return InstrR8ToR16.Sarw;
		}
	}
	[Serializable]
	internal class ShlwParser2 : FSharpFunc<Value, InstrR8ToR16>
	{
		internal ShlwParser2()
		{
		}
		public sealed override InstrR8ToR16 Invoke(Value x)
		{
			return InstrR8ToR16.Shlw;
		}
	}
	[Serializable]
	internal class ShrwParser2 : FSharpFunc<Value, InstrR8ToR16>
	{
		internal ShrwParser2()
		{
		}
		public sealed override InstrR8ToR16 Invoke(Value x)
		{
			return InstrR8ToR16.Shrw;
		}
	}
	/// <summary>
	/// Throws a plain Exception carrying the formatted message, mirroring ThrowingByteOpParser for
	/// the I_R8sR16ds type.
	/// </summary>
	[Serializable]
	internal class ThrowingWordOpParser : FSharpFunc<string, InstrR8ToR16>
	{
		internal ThrowingWordOpParser()
		{
		}
		public sealed override InstrR8ToR16 Invoke(string message)
		{
			throw new Exception(message);
		}
	}
	/// <summary>
	/// Final stage of the word-table currying chain, forwarding the value to the innermost
	/// function.
	/// </summary>
	[Serializable]
	internal class WordOpArgWrapper : FSharpFunc<Value, InstrR8ToR16>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FSharpFunc<Value, InstrR8ToR16> Inner;
		internal WordOpArgWrapper(FSharpFunc<Value, InstrR8ToR16> Inner)
		{
			this.Inner = Inner;
		}
		public sealed override InstrR8ToR16 Invoke(Value arg40)
		{
			return this.Inner.Invoke(arg40);
		}
	}
	/// <summary>
	/// Applies the expected count and wraps the rest in WordOpArgWrapper.
	/// </summary>
	[Serializable]
	internal class WordOpArityCurry1 : FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>> Inner;
		internal WordOpArityCurry1(FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>> Inner)
		{
			this.Inner = Inner;
		}
		public sealed override FSharpFunc<Value, InstrR8ToR16> Invoke(int arg30)
		{
			FSharpFunc<Value, InstrR8ToR16> tupledArg = this.Inner.Invoke(arg30);
			return new AstIO.WordOpArgWrapper(tupledArg);
		}
	}
	/// <summary>
	/// Applies the actual count and wraps the rest in WordOpArityCurry1.
	/// </summary>
	[Serializable]
	internal class WordOpArityCurry2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>>>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>>> Inner;
		internal WordOpArityCurry2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>>> Inner)
		{
			this.Inner = Inner;
		}
		public sealed override FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>> Invoke(int arg20)
		{
			FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>> tupledArg = this.Inner.Invoke(arg20);
			return new AstIO.WordOpArityCurry1(tupledArg);
		}
	}
	/// <summary>
	/// Takes the case name for the %s placeholder, then nests WordOpArityCurry2 for the two counts.
	/// </summary>
	[Serializable]
	internal class WordOpFormatCurry : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>>>>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>>>> Inner;
		internal WordOpFormatCurry(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>>>> Inner)
		{
			this.Inner = Inner;
		}
		public sealed override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>>> Invoke(string arg10)
		{
			FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, InstrR8ToR16>>> tupledArg = this.Inner.Invoke(arg10);
			return new AstIO.WordOpArityCurry2(tupledArg);
		}
	}
	[Serializable]
	internal partial class R8sR16dsOpParser : FSharpFunc<Value, InstrR8ToR16>
	{
		/// <summary>
		/// Name-to-(arity, parser) table for the I_R8sR16ds cases, shaped like M180_UCdict.
		/// </summary>
		public Dictionary<string, Tuple<int, FSharpFunc<Value, InstrR8ToR16>>> M182_UCdict;
		internal R8sR16dsOpParser(Dictionary<string, Tuple<int, FSharpFunc<Value, InstrR8ToR16>>> M182_UCdict)
		{
			this.M182_UCdict = M182_UCdict;
		}
	}
}
