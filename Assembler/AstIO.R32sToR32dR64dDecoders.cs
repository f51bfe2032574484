/*
 * Decodes JSON values into x64 instruction cases for three register-width families: 16-bit source
 * to 64-bit destination, 32 to 32, and 32 to 64. Each arity parser takes a value that is either a
 * bare constructor-name string or an array headed by that name. It looks the name up in a table of
 * (argument count, decoder) pairs and hands the whole value to the decoder when the count matches.
 * On a mismatch it formats an F# printf message through a chain of binder closures, each applying
 * one curried argument, and passes the text to an error continuation. Leaf decoders return fixed
 * cases, read an immediate from field "K", or read the "S" and "D" register operands.
 */
using System;
using DataFormats;
using Microsoft.FSharp.Core;
using static X64instr;
using System.Collections.Generic;
using Value = DataFormats.JSON.Value;
using Instr16To64 = X64instr.I_R16sR64d;
using Instr32To32 = X64instr.I_R32sR32d;
using Instr32To64 = X64instr.I_R32sR64d;
using Literal2 = X64instr.Lit;
using Reg16 = X64instr.R16;
using Reg32 = X64instr.R32;
using Reg64 = X64instr.R64;

public static partial class AstIO
{
	/// <summary>
	/// Last link of the arity-error chain: takes the offending JSON value and delegates to the
	/// stored closure, which yields the continuation's result.
	/// </summary>
	[Serializable]
	internal class R16sR64dBinder: FSharpFunc<Value,Instr16To64> {
		  /// <summary>
		  /// Hidden from the debugger's variable view so nested closure chains do not clutter
		  /// inspection; this has no effect at run time.
		  /// </summary>
		  [System.Diagnostics.DebuggerBrowsableAttribute(
					   System.Diagnostics.DebuggerBrowsableState.Never)]
		  public FSharpFunc<Value,Instr16To64> Closure;
		  internal R16sR64dBinder(FSharpFunc<Value,Instr16To64> Closure)
		  {
			this.Closure = Closure;
		  }
		  public override Instr16To64 Invoke(Value arg40)
		  {
			return this.Closure.Invoke(arg40);
		  }
		}

		/// <summary>
		/// Applies the expected count (m + 1) and wraps the remaining function in R16sR64dBinder,
		/// so every step of the chain stays one of these classes.
		/// </summary>
		[Serializable]
		internal class R16sR64dIntBinder: FSharpFunc<int,FSharpFunc<Value,Instr16To64>> {
		  [System.Diagnostics.DebuggerBrowsableAttribute(
					   System.Diagnostics.DebuggerBrowsableState.Never)]
		  public FSharpFunc<int,FSharpFunc<Value,Instr16To64>> Closure;
		  internal R16sR64dIntBinder(FSharpFunc<int,FSharpFunc<Value,Instr16To64>> Closure)
		  {
			this.Closure = Closure;
		  }
		  public override FSharpFunc<Value,Instr16To64> Invoke(int arg30)
		  {
			FSharpFunc<Value,Instr16To64> e = this.Closure.Invoke(arg30);
			return new R16sR64dBinder(e);
		  }
		}

		/// <summary>
		/// Applies the received count (x.Length) and wraps the rest in R16sR64dIntBinder, which
		/// takes the expected count next.
		/// </summary>
		[Serializable]
		internal class R16sR64dIntIntBinder: FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr16To64>>> {
		  [System.Diagnostics.DebuggerBrowsableAttribute(
					   System.Diagnostics.DebuggerBrowsableState.Never)]
		  public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr16To64>>> Closure;
		  internal R16sR64dIntIntBinder(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr16To64>>> Closure)
		  {
			this.Closure = Closure;
		  }
		  public override FSharpFunc<int,FSharpFunc<Value,Instr16To64>> Invoke(int arg20)
		  {
			FSharpFunc<int,FSharpFunc<Value,Instr16To64>> e = this.Closure.Invoke(arg20);
			return new R16sR64dIntBinder(e);
		  }
		}

		/// <summary>
		/// First link: applies the constructor name to the format closure and wraps the result in
		/// R16sR64dIntIntBinder. InvokeFast then feeds the two counts and the value down the chain
		/// in format order.
		/// </summary>
		[Serializable]
		internal class R16sR64dFormatBinder: FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr16To64>>>> {
		  [System.Diagnostics.DebuggerBrowsableAttribute(
					   System.Diagnostics.DebuggerBrowsableState.Never)]
		  public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr16To64>>>> Closure;
		  internal R16sR64dFormatBinder(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr16To64>>>> Closure)
		  {
			this.Closure = Closure;
		  }
		  public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr16To64>>> Invoke(string arg10)
		  {
			FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr16To64>>> e = this.Closure.Invoke(arg10);
			return new R16sR64dIntIntBinder(e);
		  }
		}

	/// <summary>
	/// Decodes one 16-to-64 instruction by constructor name, checking the argument count before
	/// calling the case decoder.
	/// </summary>
	[Serializable]
	internal class R16sR64dArityParser: FSharpFunc<Value,Instr16To64> {
	  /// <summary>
	  /// Maps a constructor name to (argument count, decoder). A name absent from the table makes
	  /// the Dictionary indexer throw KeyNotFoundException before any arity check runs.
	  /// </summary>
	  public Dictionary<string,Tuple<int,FSharpFunc<Value,Instr16To64>>> M112_UCdict;
	  internal R16sR64dArityParser(Dictionary<string,Tuple<int,FSharpFunc<Value,Instr16To64>>> M112_UCdict) {
	    this.M112_UCdict = M112_UCdict;
	  }
	  public override Instr16To64 Invoke(Value x)
	    {
	      // A bare string names a case with no arguments; otherwise element 0 of the array holds
	      // the name.
	      Value  z = x.IsString ? x : x[0];
	      string key;
	      key = DataFormats.JSON.String_of_Value(z);
	      Tuple<int,FSharpFunc<Value,Instr16To64>> v;
	      v = M112_UCdict[key];
	      int m = v.Item1;
	      FSharpFunc<Value,Instr16To64> f = v.Item2;
	      // Accepts a bare string whose arity is 0, or an array whose length is arity plus one for
	      // the name slot. Example: m = 1 and x = ["Name", {...}] gives Length 2 == m + 1, so f
	      // receives the whole array, name included. Otherwise the message is filled with key,
	      // x.Length, m + 1 and x, and the text goes to ArityErrorThrowerR16ToR64.
	      return x.IsString && m == 0 || x.Length == m + 1 ? f.Invoke(x) :
	       FSharpFunc<string,int>.InvokeFast<int,Value,Instr16To64>(new R16sR64dFormatBinder(PrintfModule.PrintFormatToStringThen<Instr16To64,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr16To64>>>>>(new ArityErrorThrowerR16ToR64(),new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr16To64>>>>,Unit,string,Instr16To64,Tuple<string,int,int,Value>>("parse error X64instr.I_R16sR64d.%s: wrong arity: got %d expected %d (%A)"))),key,x.Length,m + 1,x);
	    }
	}

	/// <summary>
	/// Decodes a 16-to-64 operand object: field "S" goes through the 16-bit register decoder and
	/// "D" through the 64-bit one. S is evaluated first, so an error there surfaces before D is
	/// read.
	/// </summary>
	[Serializable]
	internal class R16R64OperandParser: FSharpFunc<Value,Iargs_S_D<Reg16,Reg64>> {
	  public FSharpFunc<Value,Reg16> SourceParser;
	  public FSharpFunc<Value,Reg64> DestParser;
	  internal R16R64OperandParser(FSharpFunc<Value,Reg16> SourceParser, FSharpFunc<Value,Reg64> DestParser) {
	    this.SourceParser = SourceParser;
	    this.DestParser = DestParser;
	  }
	  public override Iargs_S_D<Reg16,Reg64> Invoke(Value x)
	    {
	      return  new Iargs_S_D<Reg16,Reg64>(SourceParser.Invoke(x["S"]), DestParser.Invoke(x["D"]));
	    }
	}

		/// <summary>
		/// Decoders with no arguments, like this one, ignore their input and return a fixed case;
		/// the arity parser has already checked the shape.
		/// </summary>
		[Serializable]
		internal class BsflParser: FSharpFunc<Value,Instr32To32> {
		  internal BsflParser() {
		    {
		    }
		  }
		  public override Instr32To32 Invoke(Value x)
		    {
		      return Instr32To32.Bsfl;
		    }
		}

		[Serializable]
		internal class BsrlParser: FSharpFunc<Value,Instr32To32> {
		  internal BsrlParser() {
		    {
		    }
		  }
		  public override Instr32To32 Invoke(Value x)
		    {
		      return Instr32To32.Bsrl;
		    }
		}

		/// <summary>
		/// Decodes the immediate form. x is the whole array, so x[1] is the first argument after
		/// the name; its "K" field is parsed as an expression and wrapped as a literal.
		/// </summary>
		[Serializable]
		internal class ImullParser3: FSharpFunc<Value,Instr32To32> {
		  public FSharpFunc<Value,Iexpr> ExprParser;
		  internal ImullParser3(FSharpFunc<Value,Iexpr> ExprParser) {
		    this.ExprParser = ExprParser;
		  }
		  public override Instr32To32 Invoke(Value x)
		    {
		      Value src = x[1];
		      return Instr32To32.NewImull(new Literal2(ExprParser.Invoke(src["K"])));
		    }
		}

		[Serializable]
		internal class LzcntlParser: FSharpFunc<Value,Instr32To32> {
		  internal LzcntlParser() {
		    {
		    }
		  }
		  public override Instr32To32 Invoke(Value x)
		    {
		      return Instr32To32.Lzcntl;
		    }
		}

		[Serializable]
		internal class MovlParser: FSharpFunc<Value,Instr32To32> {
		  internal MovlParser() {
		    {
		    }
		  }
		  public override Instr32To32 Invoke(Value x)
		    {
		      return Instr32To32.Movl;
		    }
		}

		[Serializable]
		internal class PopcntlParser: FSharpFunc<Value,Instr32To32> {
		  internal PopcntlParser() {
		    {
		    }
		  }
		  public override Instr32To32 Invoke(Value x)
		    {
		      return Instr32To32.Popcntl;
		    }
		}

		/// <summary>
		/// Error continuation for the 32-to-32 arity check. It receives the formatted message and
		/// throws System.Exception; the declared return type only lets it stand where an
		/// instruction is expected.
		/// </summary>
		[Serializable]
		internal class ParseErrorThrower32To32: FSharpFunc<string,Instr32To32> {
		  internal ParseErrorThrower32To32() {
		    {
		    }
		  }
		  public override Instr32To32 Invoke(string message)
		    {
		      throw new System.Exception(message);
		    }
		}

		/// <summary>
		/// Same four-link closure chain as the 16-to-64 binders, typed for 32-to-32 instructions;
		/// this link takes the JSON value last.
		/// </summary>
		[Serializable]
		internal class R32sR32dBinder: FSharpFunc<Value,Instr32To32> {
		  [System.Diagnostics.DebuggerBrowsableAttribute(
					   System.Diagnostics.DebuggerBrowsableState.Never)]
		  public FSharpFunc<Value,Instr32To32> Closure;
		  internal R32sR32dBinder(FSharpFunc<Value,Instr32To32> Closure)
		  {
			this.Closure = Closure;
		  }
		  public override Instr32To32 Invoke(Value arg40)
		  {
			return this.Closure.Invoke(arg40);
		  }
		}

		[Serializable]
		internal class R32sR32dIntBinder: FSharpFunc<int,FSharpFunc<Value,Instr32To32>> {
		  [System.Diagnostics.DebuggerBrowsableAttribute(
					   System.Diagnostics.DebuggerBrowsableState.Never)]
		  public FSharpFunc<int,FSharpFunc<Value,Instr32To32>> Closure;
		  internal R32sR32dIntBinder(FSharpFunc<int,FSharpFunc<Value,Instr32To32>> Closure)
		  {
			this.Closure = Closure;
		  }
		  public override FSharpFunc<Value,Instr32To32> Invoke(int arg30)
		  {
			FSharpFunc<Value,Instr32To32> e = this.Closure.Invoke(arg30);
			// Wrapping keeps the next step typed as R32sR32dBinder, which takes the offending
			// value.
			return new R32sR32dBinder(e);
		  }
		}

		[Serializable]
		internal class R32sR32dIntIntBinder: FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To32>>> {
		  [System.Diagnostics.DebuggerBrowsableAttribute(
					   System.Diagnostics.DebuggerBrowsableState.Never)]
		  public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To32>>> Closure;
		  internal R32sR32dIntIntBinder(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To32>>> Closure)
		  {
			this.Closure = Closure;
		  }
		  public override FSharpFunc<int,FSharpFunc<Value,Instr32To32>> Invoke(int arg20)
		  {
			FSharpFunc<int,FSharpFunc<Value,Instr32To32>> e = this.Closure.Invoke(arg20);
			return new R32sR32dIntBinder(e);
		  }
		}

		[Serializable]
		internal class R32sR32dFormatBinder: FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To32>>>> {
		  [System.Diagnostics.DebuggerBrowsableAttribute(
					   System.Diagnostics.DebuggerBrowsableState.Never)]
		  public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To32>>>> Closure;
		  internal R32sR32dFormatBinder(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To32>>>> Closure)
		  {
			this.Closure = Closure;
		  }
		  public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To32>>> Invoke(string arg10)
		  {
			FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To32>>> e = this.Closure.Invoke(arg10);
			return new R32sR32dIntIntBinder(e);
		  }
		}

	/// <summary>
	/// Uses the same lookup and arity rule as R16sR64dArityParser, for 32-to-32 instructions. A
	/// mismatch is formatted and passed to ParseErrorThrower32To32, so it ends in a thrown
	/// System.Exception rather than a returned instruction.
	/// </summary>
	[Serializable]
	internal class R32sR32dArityParser: FSharpFunc<Value,Instr32To32> {
	  public Dictionary<string,Tuple<int,FSharpFunc<Value,Instr32To32>>> M114_UCdict;
	  internal R32sR32dArityParser(Dictionary<string,Tuple<int,FSharpFunc<Value,Instr32To32>>> M114_UCdict) {
	    this.M114_UCdict = M114_UCdict;
	  }
	  public override Instr32To32 Invoke(Value x)
	    {
	      Value  z = x.IsString ? x : x[0];
	      string key;
	      key = DataFormats.JSON.String_of_Value(z);
	      Tuple<int,FSharpFunc<Value,Instr32To32>> v;
	      v = M114_UCdict[key];
	      int m = v.Item1;
	      FSharpFunc<Value,Instr32To32> f = v.Item2;
	      // Example: key "Movl" mapped to arity 0 and given as a bare string passes the first
	      // test; the same key given as ["Movl", {...}] has Length 2, not 1, and throws.
	      return x.IsString && m == 0 || x.Length == m + 1 ? f.Invoke(x) :
	       FSharpFunc<string,int>.InvokeFast<int,Value,Instr32To32>(new R32sR32dFormatBinder(PrintfModule.PrintFormatToStringThen<Instr32To32,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To32>>>>>(new ParseErrorThrower32To32(),new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To32>>>>,Unit,string,Instr32To32,Tuple<string,int,int,Value>>("parse error X64instr.I_R32sR32d.%s: wrong arity: got %d expected %d (%A)"))),key,x.Length,m + 1,x);
	    }
	}

	/// <summary>
	/// Decodes both S and D with one 32-bit register decoder, since both operands share a width; S
	/// is read before D.
	/// </summary>
	[Serializable]
	internal class R32OperandParser: FSharpFunc<Value,Iargs_S_D<Reg32,Reg32>> {
	  public FSharpFunc<Value,Reg32> OperandParser;
	  internal R32OperandParser(FSharpFunc<Value,Reg32> OperandParser) {
	    this.OperandParser = OperandParser;
	  }
	  public override Iargs_S_D<Reg32,Reg32> Invoke(Value x)
	    {
	      return  new Iargs_S_D<Reg32,Reg32>(OperandParser.Invoke(x["S"]), OperandParser.Invoke(x["D"]));
	    }
	}

		/// <summary>
		/// Returns a fixed case and ignores its input, like the other decoders that take no
		/// arguments.
		/// </summary>
		[Serializable]
		internal class MovslqParser: FSharpFunc<Value,Instr32To64> {
		  internal MovslqParser() {
		    {
		    }
		  }
		  public override Instr32To64 Invoke(Value x)
		    {
		      return Instr32To64.Movslq;
		    }
		}

		/// <summary>
		/// Error continuation for the 32-to-64 family: throws System.Exception carrying the
		/// formatted arity message.
		/// </summary>
		[Serializable]
		internal class ParseErrorThrower32To64: FSharpFunc<string,Instr32To64> {
		  internal ParseErrorThrower32To64() {
		    {
		    }
		  }
		  public override Instr32To64 Invoke(string message)
		    {
		      throw new System.Exception(message);
		    }
		}

		/// <summary>
		/// Closure chain for 32-to-64 arity messages, with the same string, int, int, value order
		/// as the other two families.
		/// </summary>
		[Serializable]
		internal class R32sR64dBinder: FSharpFunc<Value,Instr32To64> {
		  [System.Diagnostics.DebuggerBrowsableAttribute(
					   System.Diagnostics.DebuggerBrowsableState.Never)]
		  public FSharpFunc<Value,Instr32To64> Closure;
		  internal R32sR64dBinder(FSharpFunc<Value,Instr32To64> Closure)
		  {
			this.Closure = Closure;
		  }
		  public override Instr32To64 Invoke(Value arg40)
		  {
			return this.Closure.Invoke(arg40);
		  }
		}

		[Serializable]
		internal class R32sR64dIntBinder: FSharpFunc<int,FSharpFunc<Value,Instr32To64>> {
		  [System.Diagnostics.DebuggerBrowsableAttribute(
					   System.Diagnostics.DebuggerBrowsableState.Never)]
		  public FSharpFunc<int,FSharpFunc<Value,Instr32To64>> Closure;
		  internal R32sR64dIntBinder(FSharpFunc<int,FSharpFunc<Value,Instr32To64>> Closure)
		  {
			this.Closure = Closure;
		  }
		  public override FSharpFunc<Value,Instr32To64> Invoke(int arg30)
		  {
			FSharpFunc<Value,Instr32To64> e = this.Closure.Invoke(arg30);
			return new R32sR64dBinder(e);
		  }
		}

		[Serializable]
		internal class R32sR64dIntIntBinder: FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To64>>> {
		  [System.Diagnostics.DebuggerBrowsableAttribute(
					   System.Diagnostics.DebuggerBrowsableState.Never)]
		  public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To64>>> Closure;
		  internal R32sR64dIntIntBinder(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To64>>> Closure)
		  {
			this.Closure = Closure;
		  }
		  public override FSharpFunc<int,FSharpFunc<Value,Instr32To64>> Invoke(int arg20)
		  {
			FSharpFunc<int,FSharpFunc<Value,Instr32To64>> e = this.Closure.Invoke(arg20);
			return new R32sR64dIntBinder(e);
		  }
		}

		[Serializable]
		internal class R32sR64dFormatBinder: FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To64>>>> {
		  [System.Diagnostics.DebuggerBrowsableAttribute(
					   System.Diagnostics.DebuggerBrowsableState.Never)]
		  public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To64>>>> Closure;
		  internal R32sR64dFormatBinder(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To64>>>> Closure)
		  {
			this.Closure = Closure;
		  }
		  public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To64>>> Invoke(string arg10)
		  {
			FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Instr32To64>>> e = this.Closure.Invoke(arg10);
			return new R32sR64dIntIntBinder(e);
		  }
		}

	[Serializable]
	internal partial class R32sR64dArityParser: FSharpFunc<Value,Instr32To64> {
	  /// <summary>
	  /// Name-to-(arity, decoder) table with the same shape as the other arity parsers' tables;
	  /// lookups by a missing name throw from the Dictionary indexer.
	  /// </summary>
	  public Dictionary<string,Tuple<int,FSharpFunc<Value,Instr32To64>>> M116_UCdict;
	  internal R32sR64dArityParser(Dictionary<string,Tuple<int,FSharpFunc<Value,Instr32To64>>> M116_UCdict) {
	    this.M116_UCdict = M116_UCdict;
	  }
	}
}
