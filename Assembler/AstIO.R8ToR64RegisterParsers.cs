/*
 * Converts parsed JSON Values into the 8-, 16-, 32- and 64-bit register cases of X64instr. Each
 * dispatcher finds a tag: the Value itself if it is a string, otherwise its first element. It
 * looks the tag up in a dictionary that gives the expected argument count and a builder, checks
 * the Value's length, and passes the whole Value to that builder. On an arity mismatch it formats
 * a message through F# printf and hands it to an error continuation; the Word, Long and Quad
 * continuations throw it as an Exception. The small wrapper classes apply the four printf
 * arguments one at a time, each wrapping the curried function that remains.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using static X64instr;
using static DataFormats.JSON;
using Reg16 = X64instr.R16;
using Reg32 = X64instr.R32;
using Reg64 = X64instr.R64;
using Reg8 = X64instr.R8;

public static partial class AstIO
{
	/// <summary>
	/// Applies the tag string, the first of the four printf arguments, and wraps the remaining int,
	/// int, Value function in R8ParserFactory2, so the R8 error path is also fed one argument per
	/// call.
	/// </summary>
	[global::System.Serializable]
	internal class ByteParserStringStep : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg8>>>>
	{
		/// <summary>
		/// The curried formatter produced by PrintFormatToStringThen; Invoke applies one argument
		/// to it and never replaces it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg8>>>> Inner;

		internal ByteParserStringStep(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg8>>>> Inner)
		{
			this.Inner = Inner;
		}

		public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg8>>> Invoke(string arg10)
		{
			return new R8ParserFactory2(this.Inner.Invoke(arg10));
		}
	}


	/// <summary>
	/// Turns a Value into an R8 by looking up its tag in M4_UCdict and checking the argument count
	/// before building.
	/// </summary>
	[global::System.Serializable]
	internal class ByteOperandDispatcher : FSharpFunc<Value, Reg8>
	{
		/// <summary>
		/// Maps a tag to its argument count and its builder; a tag with no entry makes the lookup
		/// in Invoke throw KeyNotFoundException before any arity check.
		/// </summary>
		public Dictionary<string, Tuple<int, FSharpFunc<Value, Reg8>>> M4_UCdict;

		internal ByteOperandDispatcher(Dictionary<string, Tuple<int, FSharpFunc<Value, Reg8>>> M4_UCdict)
		{
			this.M4_UCdict = M4_UCdict;
		}

		public override Reg8 Invoke(Value x)
		{
			Value v1;
			// A bare string Value is its own tag, the form for a case with no arguments; an array
			// keeps the tag at index 0 and the arguments after it.
			if (x.IsString)
			{
				v1 = x;
			}
			else
			{
				v1 = x[0];
			}
			string v2 = String_of_Value(v1);
			Tuple<int, FSharpFunc<Value, Reg8>> records = this.M4_UCdict[v2];
			int item = records.Item1;
			FSharpFunc<Value, Reg8> item2;
			item2 = records.Item2;
			bool v3;
			// The bare-string form is accepted only when the tag's entry has arity 0.
			if (x.IsString)
			{
				v3 = item == 0;
			}
			else
			{
				v3 = false;
			}
			bool v4;
			if (v3)
			{
				v4 = true;
			}
			else
			{
				// An array must hold the tag plus exactly item arguments, so its length must be
				// item + 1; with arity 0 a one-element array such as [tag] also passes here.
				v4 = x.Length == item + 1;
			}
			if (v4)
			{
				// The builder gets the whole Value, tag included, and reads its arguments by index
				// starting at 1.
				return item2.Invoke(x);
			}
			// The format consumes tag, actual length, expected length and the Value in that order,
			// and R8ParseErrorRaiser receives the finished string.
			FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg8>>>> v5 = PrintfModule.PrintFormatToStringThen<Reg8, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg8>>>>>(new R8ParseErrorRaiser(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg8>>>>, Unit, string, Reg8, Tuple<string, int, int, Value>>(@"parse error X64instr.R8.%s: wrong arity: got %d expected %d (%A)"));
			// InvokeFast applies all four arguments in one call, starting the chain at
			// ByteParserStringStep; the result is whatever the error continuation produces.
			return FSharpFunc<string, int>.InvokeFast<int, Value, Reg8>(new ByteParserStringStep(v5), v2, x.Length, item + 1, x);
		}
	}


	/// <summary>
	/// Builds R16.W from the integer at index 1; the dispatcher calls this only after the length
	/// check, so the Value has item + 1 elements for the arity set in its dictionary entry.
	/// </summary>
	[global::System.Serializable]
	internal class WordOperandBuilder : FSharpFunc<Value, Reg16>
	{
		internal WordOperandBuilder()
		{
		}

		public override Reg16 Invoke(Value x)
		{
			return Reg16.NewW(Int32_of_Value(x[1]));
		}
	}


	/// <summary>
	/// Continuation for PrintFormatToStringThen: it never yields an R16 and instead throws the
	/// formatted arity message.
	/// </summary>
	[global::System.Serializable]
	internal class WordErrorHandler : FSharpFunc<string, Reg16>
	{
		internal WordErrorHandler()
		{
		}

		public override Reg16 Invoke(string message)
		{
			throw new global::System.Exception(message);
		}
	}


	/// <summary>
	/// Last link of the chain: forwards the Value, the fourth printf argument, to the function left
	/// after the first three were applied.
	/// </summary>
	[global::System.Serializable]
	internal class WordParserThunk : FSharpFunc<Value, Reg16>
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<Value, Reg16> Inner;

		internal WordParserThunk(FSharpFunc<Value, Reg16> Inner)
		{
			this.Inner = Inner;
		}

		public override Reg16 Invoke(Value arg40)
		{
			return this.Inner.Invoke(arg40);
		}
	}


	/// <summary>
	/// Applies the expected length, the third printf argument, and wraps what remains in
	/// WordParserThunk.
	/// </summary>
	[global::System.Serializable]
	internal class WordParserPartialInt : FSharpFunc<int, FSharpFunc<Value, Reg16>>
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<int, FSharpFunc<Value, Reg16>> Inner;

		internal WordParserPartialInt(FSharpFunc<int, FSharpFunc<Value, Reg16>> Inner)
		{
			this.Inner = Inner;
		}

		public override FSharpFunc<Value, Reg16> Invoke(int arg30)
		{
			return new WordParserThunk(this.Inner.Invoke(arg30));
		}
	}


	/// <summary>
	/// Applies the actual length, the second printf argument, and wraps what remains in
	/// WordParserPartialInt.
	/// </summary>
	[global::System.Serializable]
	internal class WordParserCurry2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg16>>>
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg16>>> Inner;

		internal WordParserCurry2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg16>>> Inner)
		{
			this.Inner = Inner;
		}

		public override FSharpFunc<int, FSharpFunc<Value, Reg16>> Invoke(int arg20)
		{
			return new WordParserPartialInt(this.Inner.Invoke(arg20));
		}
	}


	/// <summary>
	/// Applies the tag string, the first printf argument, and wraps what remains in
	/// WordParserCurry2.
	/// </summary>
	[global::System.Serializable]
	internal class WordParserCurry1 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg16>>>>
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg16>>>> Inner;

		internal WordParserCurry1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg16>>>> Inner)
		{
			this.Inner = Inner;
		}

		public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg16>>> Invoke(string arg10)
		{
			return new WordParserCurry2(this.Inner.Invoke(arg10));
		}
	}


	/// <summary>
	/// Same tag lookup and arity check as the R8 dispatcher, producing R16 values from M5_UCdict.
	/// </summary>
	[global::System.Serializable]
	internal class WordOperandDispatcher : FSharpFunc<Value, Reg16>
	{
		/// <summary>
		/// Tag to (argument count, builder); tags not present cause KeyNotFoundException in Invoke.
		/// </summary>
		public Dictionary<string, Tuple<int, FSharpFunc<Value, Reg16>>> M5_UCdict;

		internal WordOperandDispatcher(Dictionary<string, Tuple<int, FSharpFunc<Value, Reg16>>> M5_UCdict)
		{
			this.M5_UCdict = M5_UCdict;
		}

		public override Reg16 Invoke(Value x)
		{
			Value v1;
			// String Value means a no-argument case named by the string; otherwise index 0 carries
			// the tag.
			if (x.IsString)
			{
				v1 = x;
			}
			else
			{
				v1 = x[0];
			}
			string v2 = String_of_Value(v1);
			Tuple<int, FSharpFunc<Value, Reg16>> records = this.M5_UCdict[v2];
			int item = records.Item1;
			FSharpFunc<Value, Reg16> item2;
			item2 = records.Item2;
			bool v3;
			if (x.IsString)
			{
				v3 = item == 0;
			}
			else
			{
				v3 = false;
			}
			bool v4;
			if (v3)
			{
				v4 = true;
			}
			else
			{
				// Example: if the entry for "W" has arity 1 and maps to WordOperandBuilder, then
				// ["W", 3] has length 2 = 1 + 1 and yields W 3, while ["W"] has length 1 and
				// fails.
				v4 = x.Length == item + 1;
			}
			if (v4)
			{
				return item2.Invoke(x);
			}
			// For the failing ["W"] this yields "parse error X64instr.R16.W: wrong arity: got 1
			// expected 2 (...)", which WordErrorHandler then throws.
			FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg16>>>> v5 = PrintfModule.PrintFormatToStringThen<Reg16, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg16>>>>>(new WordErrorHandler(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg16>>>>, Unit, string, Reg16, Tuple<string, int, int, Value>>(@"parse error X64instr.R16.%s: wrong arity: got %d expected %d (%A)"));
			// Feeds tag, length, item + 1 and the Value through WordParserCurry1; because the
			// handler throws, this return never completes normally.
			return FSharpFunc<string, int>.InvokeFast<int, Value, Reg16>(new WordParserCurry1(v5), v2, x.Length, item + 1, x);
		}
	}


	/// <summary>
	/// Builds R32.L from the integer at index 1 of an array Value that has passed the dispatcher's
	/// length check.
	/// </summary>
	[global::System.Serializable]
	internal class LongOperandBuilder : FSharpFunc<Value, Reg32>
	{
		internal LongOperandBuilder()
		{
		}

		public override Reg32 Invoke(Value x)
		{
			return Reg32.NewL(Int32_of_Value(x[1]));
		}
	}


	/// <summary>
	/// Error continuation for the R32 path; it throws the formatted message rather than returning
	/// an R32.
	/// </summary>
	[global::System.Serializable]
	internal class LongErrorHandler : FSharpFunc<string, Reg32>
	{
		internal LongErrorHandler()
		{
		}

		public override Reg32 Invoke(string message)
		{
			throw new global::System.Exception(message);
		}
	}


	/// <summary>
	/// Final link for R32: hands the Value to the remaining formatter.
	/// </summary>
	[global::System.Serializable]
	internal class LongParserThunk : FSharpFunc<Value, Reg32>
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<Value, Reg32> Inner;

		internal LongParserThunk(FSharpFunc<Value, Reg32> Inner)
		{
			this.Inner = Inner;
		}

		public override Reg32 Invoke(Value arg40)
		{
			return this.Inner.Invoke(arg40);
		}
	}


	/// <summary>
	/// Applies the expected length for the R32 message and wraps the rest in LongParserThunk.
	/// </summary>
	[global::System.Serializable]
	internal class LongParserPartialInt : FSharpFunc<int, FSharpFunc<Value, Reg32>>
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<int, FSharpFunc<Value, Reg32>> Inner;

		internal LongParserPartialInt(FSharpFunc<int, FSharpFunc<Value, Reg32>> Inner)
		{
			this.Inner = Inner;
		}

		public override FSharpFunc<Value, Reg32> Invoke(int arg30)
		{
			return new LongParserThunk(this.Inner.Invoke(arg30));
		}
	}


	/// <summary>
	/// Applies the actual length for the R32 message and wraps the rest in LongParserPartialInt.
	/// </summary>
	[global::System.Serializable]
	internal class LongParserCurry2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32>>>
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32>>> Inner;

		internal LongParserCurry2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32>>> Inner)
		{
			this.Inner = Inner;
		}

		public override FSharpFunc<int, FSharpFunc<Value, Reg32>> Invoke(int arg20)
		{
			return new LongParserPartialInt(this.Inner.Invoke(arg20));
		}
	}


	/// <summary>
	/// Applies the tag for the R32 message and wraps the rest in LongParserCurry2.
	/// </summary>
	[global::System.Serializable]
	internal class LongParserCurry1 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32>>>>
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32>>>> Inner;

		internal LongParserCurry1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32>>>> Inner)
		{
			this.Inner = Inner;
		}

		public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32>>> Invoke(string arg10)
		{
			return new LongParserCurry2(this.Inner.Invoke(arg10));
		}
	}


	/// <summary>
	/// Tag lookup and arity check producing R32 values from M6_UCdict, with the same string or
	/// array forms as the other dispatchers.
	/// </summary>
	[global::System.Serializable]
	internal class LongOperandDispatcher : FSharpFunc<Value, Reg32>
	{
		/// <summary>
		/// Tag to (argument count, builder) for R32 cases.
		/// </summary>
		public Dictionary<string, Tuple<int, FSharpFunc<Value, Reg32>>> M6_UCdict;

		internal LongOperandDispatcher(Dictionary<string, Tuple<int, FSharpFunc<Value, Reg32>>> M6_UCdict)
		{
			this.M6_UCdict = M6_UCdict;
		}

		public override Reg32 Invoke(Value x)
		{
			Value v1;
			if (x.IsString)
			{
				v1 = x;
			}
			else
			{
				v1 = x[0];
			}
			string v2 = String_of_Value(v1);
			Tuple<int, FSharpFunc<Value, Reg32>> records = this.M6_UCdict[v2];
			int item = records.Item1;
			FSharpFunc<Value, Reg32> item2;
			item2 = records.Item2;
			bool v3;
			if (x.IsString)
			{
				v3 = item == 0;
			}
			else
			{
				v3 = false;
			}
			bool v4;
			if (v3)
			{
				v4 = true;
			}
			else
			{
				// Length must equal arity plus one for the tag slot, unless the bare-string,
				// arity-0 form already matched.
				v4 = x.Length == item + 1;
			}
			if (v4)
			{
				return item2.Invoke(x);
			}
			// The message names X64instr.R32 so the failing register width shows in the thrown
			// Exception.
			FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32>>>> v5 = PrintfModule.PrintFormatToStringThen<Reg32, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32>>>>>(new LongErrorHandler(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32>>>>, Unit, string, Reg32, Tuple<string, int, int, Value>>(@"parse error X64instr.R32.%s: wrong arity: got %d expected %d (%A)"));
			// Runs the four-argument chain from LongParserCurry1 into LongErrorHandler, which
			// throws.
			return FSharpFunc<string, int>.InvokeFast<int, Value, Reg32>(new LongParserCurry1(v5), v2, x.Length, item + 1, x);
		}
	}


	/// <summary>
	/// Builds R64.Q from the integer at index 1 of an array Value that has passed its dispatcher's
	/// length check.
	/// </summary>
	[global::System.Serializable]
	internal class QuadOperandBuilder : FSharpFunc<Value, Reg64>
	{
		internal QuadOperandBuilder()
		{
		}

		public override Reg64 Invoke(Value x)
		{
			return Reg64.NewQ(Int32_of_Value(x[1]));
		}
	}


	/// <summary>
	/// Error continuation for the R64 path; it throws the formatted message.
	/// </summary>
	[global::System.Serializable]
	internal class QuadErrorHandler : FSharpFunc<string, Reg64>
	{
		internal QuadErrorHandler()
		{
		}

		public override Reg64 Invoke(string message)
		{
			throw new global::System.Exception(message);
		}
	}


	/// <summary>
	/// Final link for R64: hands the Value to the remaining formatter.
	/// </summary>
	[global::System.Serializable]
	internal class QuadParserThunk : FSharpFunc<Value, Reg64>
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<Value, Reg64> Inner;

		internal QuadParserThunk(FSharpFunc<Value, Reg64> Inner)
		{
			this.Inner = Inner;
		}

		public override Reg64 Invoke(Value arg40)
		{
			return this.Inner.Invoke(arg40);
		}
	}


	/// <summary>
	/// Applies the expected length for the R64 message and wraps the rest in QuadParserThunk.
	/// </summary>
	[global::System.Serializable]
	internal class QuadParserPartialInt : FSharpFunc<int, FSharpFunc<Value, Reg64>>
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<int, FSharpFunc<Value, Reg64>> Inner;

		internal QuadParserPartialInt(FSharpFunc<int, FSharpFunc<Value, Reg64>> Inner)
		{
			this.Inner = Inner;
		}

		public override FSharpFunc<Value, Reg64> Invoke(int arg30)
		{
			return new QuadParserThunk(this.Inner.Invoke(arg30));
		}
	}


	/// <summary>
	/// Applies the actual length for the R64 message and wraps the rest in QuadParserPartialInt.
	/// </summary>
	[global::System.Serializable]
	internal class QuadParserCurry2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64>>>
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64>>> Inner;

		internal QuadParserCurry2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64>>> Inner)
		{
			this.Inner = Inner;
		}

		public override FSharpFunc<int, FSharpFunc<Value, Reg64>> Invoke(int arg20)
		{
			return new QuadParserPartialInt(this.Inner.Invoke(arg20));
		}
	}


	/// <summary>
	/// Applies the tag for the R64 message and wraps the rest in QuadParserCurry2.
	/// </summary>
	[global::System.Serializable]
	internal class QuadParserCurry1 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64>>>>
	{
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64>>>> Inner;

		internal QuadParserCurry1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64>>>> Inner)
		{
			this.Inner = Inner;
		}

		public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64>>> Invoke(string arg10)
		{
			return new QuadParserCurry2(this.Inner.Invoke(arg10));
		}
	}


	[global::System.Serializable]
	internal partial class QuadOperandDispatcher : FSharpFunc<Value, Reg64>
	{
		/// <summary>
		/// Tag to (argument count, builder) for R64 cases, in the same form as the dictionaries for
		/// the other widths.
		/// </summary>
		public Dictionary<string, Tuple<int, FSharpFunc<Value, Reg64>>> M7_UCdict;

		/// <summary>
		/// Stores the dictionary as given; lookups read it directly, so later changes to that
		/// dictionary are visible here.
		/// </summary>
		internal QuadOperandDispatcher(Dictionary<string, Tuple<int, FSharpFunc<Value, Reg64>>> M7_UCdict)
		{
			this.M7_UCdict = M7_UCdict;
		}
	}
}
