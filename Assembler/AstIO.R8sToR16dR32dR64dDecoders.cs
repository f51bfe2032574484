/*
 * Turns JSON-style Value nodes into X64instr instruction cases for moves with a byte source and an
 * 8-, 16-, 32- or 64-bit destination. Each dispatch class reads the opcode tag from a node and
 * looks up the expected argument count and case parser for that tag in a dictionary it is given.
 * It then either runs that parser on the whole node or formats a parse error naming the tag and
 * both counts. Operand-pair parsers split an object into its "S" and "D" fields and pass each one
 * to a register parser. The chained binder classes supply the four error-message arguments to the
 * formatter one at a time.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

// Allow using static in C#!
using static DataFormats.JSON;
using static X64instr;
using Instr8To16 = X64instr.I_R8sR16d;
using Instr8To32 = X64instr.I_R8sR32d;
using Instr8To64 = X64instr.I_R8sR64d;
using Instr8To8 = X64instr.I_R8sR8d;
using Reg16 = X64instr.R16;
using Reg32 = X64instr.R32;
using Reg8 = X64instr.R8;
public static partial class AstIO
{

  internal partial class OpcodeDispatch8To8 : FSharpFunc<Value, Instr8To8>
  {
    /// <summary>
    /// Reads the opcode tag, looks up its arity and case parser in M100_UCdict, and passes the
    /// whole node to that parser only when the node's shape fits. A tag missing from the dictionary
    /// makes the Dictionary indexer throw KeyNotFoundException before any arity check runs.
    /// </summary>
    public override Instr8To8 Invoke(Value x)
    {
      Value z;
      // A bare string node is a tag with no arguments, so it is its own tag. Any other node is
      // read as an array whose first element is the tag and whose remaining elements are the
      // arguments.
      if (x.IsString) {
        z = x;
      } else {
        z = x[0];
      }
      // Arity m counts the arguments after the tag, so an array must have m+1 elements. For m = 1,
      // ["tag", args] of length 2 is accepted, while a length of 3 gives "got 3 expected 2". A
      // bare string passes the first test only when m is 0. On a mismatch, the tag, the actual
      // length, m+1 and the node are fed through ThrowR8ParseError to the format string.
      string e = String_of_Value(z); var i = M100_UCdict[e]; var m = i.Item1; var s = i.Item2; if ((x.IsString && m == 0) || x.Length == m+1) { return s.Invoke(x); } else { var w = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Instr8To8, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To8>>>>>(new ThrowR8ParseError(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To8>>>>, Unit, string, Instr8To8, Tuple<string, int, int, Value>>("parse error X64instr.I_R8sR8d.%s: wrong arity: got %d expected %d (%A)")); return FSharpFunc<string, int>.InvokeFast<int, Value, Instr8To8>(new PartialApplyStringIntIntR8(w), e, x.Length, m+1, x); }
    }

  }
  /// <summary>
  /// Builds a source/destination operand pair in which both operands are 8-bit registers read by
  /// one shared register parser.
  /// </summary>
  internal class OperandPairParser8 : FSharpFunc<Value, Iargs_S_D<Reg8, Reg8>>
  {
    public FSharpFunc<Value, Reg8> OperandParser;
    internal OperandPairParser8(FSharpFunc<Value, Reg8> OperandParser_1)
    {
      OperandParser = OperandParser_1;
    }
    public override Iargs_S_D<Reg8, Reg8> Invoke(Value x)
    {
      // Field "S" is parsed before "D". If either register parser throws, the exception propagates
      // and no pair is built.
      return new Iargs_S_D<Reg8, Reg8>(OperandParser.Invoke(x["S"]), OperandParser.Invoke(x["D"]));
    }

  }
  /// <summary>
  /// Case parser for the argument-free Movsbw case. It ignores the node it receives and always
  /// returns the same case, because arity was already checked by the dispatcher.
  /// </summary>
  internal class MovsbwParser : FSharpFunc<Value, Instr8To16>
  {
    internal MovsbwParser()
    {
    }
    public override Instr8To16 Invoke(Value x)
    {
      return Instr8To16.Movsbw;
    }

  }
  /// <summary>
  /// Same as MovsbwParser, but for the zero-extending Movzbw case.
  /// </summary>
  internal class MovzbwParser : FSharpFunc<Value, Instr8To16>
  {
    internal MovzbwParser()
    {
    }
    public override Instr8To16 Invoke(Value x)
    {
      return Instr8To16.Movzbw;
    }

  }
  /// <summary>
  /// Continuation given to the formatter. It receives the finished error text and throws it as a
  /// plain Exception, so it never returns a value despite its declared result type.
  /// </summary>
  internal class ParseErrorRaiser16 : FSharpFunc<string, Instr8To16>
  {
    internal ParseErrorRaiser16()
    {
    }
    public override Instr8To16 Invoke(string message)
    {
      throw new Exception(message);
    }

  }
  /// <summary>
  /// Innermost link of the curried error chain. It forwards the node, which is the last of the four
  /// format arguments, to the formatted function.
  /// </summary>
  internal class BoundParser16 : FSharpFunc<Value, Instr8To16>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, Instr8To16> Inner;
    internal BoundParser16(FSharpFunc<Value, Instr8To16> Inner_1)
    {
      Inner = Inner_1;
    }
    public override Instr8To16 Invoke(Value arg40)
    {
      return Inner.Invoke(arg40);
    }

  }
  /// <summary>
  /// Receives the expected arity, applies it to the inner function and wraps what remains in
  /// BoundParser16.
  /// </summary>
  internal class PartialBinder16Level3 : FSharpFunc<int, FSharpFunc<Value, Instr8To16>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, Instr8To16>> Inner;
    internal PartialBinder16Level3(FSharpFunc<int, FSharpFunc<Value, Instr8To16>> Inner_1)
    {
      Inner = Inner_1;
    }
    public override FSharpFunc<Value, Instr8To16> Invoke(int arg30)
    {
      var e = Inner.Invoke(arg30); return new BoundParser16(e);
    }

  }
  /// <summary>
  /// Receives the actual node length and wraps what remains in PartialBinder16Level3.
  /// </summary>
  internal class PartialBinder16Level2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To16>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To16>>> Inner;
    internal PartialBinder16Level2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To16>>> Inner_1)
    {
      Inner = Inner_1;
    }
    public override FSharpFunc<int, FSharpFunc<Value, Instr8To16>> Invoke(int arg20)
    {
      var e = Inner.Invoke(arg20); return new PartialBinder16Level3(e);
    }

  }
  /// <summary>
  /// Outermost link. It takes the tag string first, matching the %s, %d, %d, %A order of the
  /// format, and wraps what remains in PartialBinder16Level2.
  /// </summary>
  internal class PartialBinder16Level1 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To16>>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To16>>>> Inner;
    internal PartialBinder16Level1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To16>>>> Inner_1)
    {
      Inner = Inner_1;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To16>>> Invoke(string arg10)
    {
      var e = Inner.Invoke(arg10); return new PartialBinder16Level2(e);
    }

  }
  internal class OpcodeDispatch8To16 : FSharpFunc<Value, Instr8To16>
  {
    /// <summary>
    /// Maps each tag to a pair of its argument count and its case parser. The caller supplies it,
    /// and every Invoke reads it.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, System.Tuple<int, FSharpFunc<Value, Instr8To16>>> M102_UCdict;
    internal OpcodeDispatch8To16(System.Collections.Generic.Dictionary<string, System.Tuple<int, FSharpFunc<Value, Instr8To16>>> M102_UCdict_1)
    {
      M102_UCdict = M102_UCdict_1;
    }
    public override Instr8To16 Invoke(Value x)
    {
      Value z;
      if (x.IsString) {
        z = x;
      } else {
        z = x[0];
      }
      // Uses the same shape check as the 8-bit dispatcher. On a mismatch, InvokeFast feeds the
      // tag, x.Length, m+1 and x through the binder chain. The formatter builds the message and
      // ParseErrorRaiser16 throws it, so this return path never completes normally.
      string e = String_of_Value(z); var i = M102_UCdict[e]; var m = i.Item1; var s = i.Item2; if ((x.IsString && m == 0) || x.Length == m+1) { return s.Invoke(x); } else { var w = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Instr8To16, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To16>>>>>(new ParseErrorRaiser16(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To16>>>>, Unit, string, Instr8To16, Tuple<string, int, int, Value>>("parse error X64instr.I_R8sR16d.%s: wrong arity: got %d expected %d (%A)")); return FSharpFunc<string, int>.InvokeFast<int, Value, Instr8To16>(new PartialBinder16Level1(w), e, x.Length, m+1, x); }
    }

  }
  /// <summary>
  /// Operand pair with an 8-bit source and a 16-bit destination, each read by its own register
  /// parser.
  /// </summary>
  internal class OperandPairParser8To16 : FSharpFunc<Value, Iargs_S_D<Reg8, Reg16>>
  {
    public FSharpFunc<Value, Reg8> SourceParser;
    public FSharpFunc<Value, Reg16> DestinationParser;
    internal OperandPairParser8To16(FSharpFunc<Value, Reg8> SourceParser_1, FSharpFunc<Value, Reg16> DestinationParser_1)
    {
      SourceParser = SourceParser_1;
      DestinationParser = DestinationParser_1;
    }
    public override Iargs_S_D<Reg8, Reg16> Invoke(Value x)
    {
      // "S" must parse as an 8-bit register and "D" as a 16-bit one. The source is parsed first.
      return new Iargs_S_D<Reg8, Reg16>(SourceParser.Invoke(x["S"]), DestinationParser.Invoke(x["D"]));
    }

  }
  /// <summary>
  /// Returns Movsbl for any node it is given.
  /// </summary>
  internal class MovsblParser : FSharpFunc<Value, Instr8To32>
  {
    internal MovsblParser()
    {
    }
    public override Instr8To32 Invoke(Value x)
    {
      return Instr8To32.Movsbl;
    }

  }
  /// <summary>
  /// Returns Movzbl for any node it is given.
  /// </summary>
  internal class MovzblParser : FSharpFunc<Value, Instr8To32>
  {
    internal MovzblParser()
    {
    }
    public override Instr8To32 Invoke(Value x)
    {
      return Instr8To32.Movzbl;
    }

  }
  /// <summary>
  /// Throws the formatted 32-bit parse error text as an Exception.
  /// </summary>
  internal class ParseErrorRaiser32 : FSharpFunc<string, Instr8To32>
  {
    internal ParseErrorRaiser32()
    {
    }
    public override Instr8To32 Invoke(string message)
    {
      throw new Exception(message);
    }

  }
  /// <summary>
  /// Forwards the final node argument to the formatted 32-bit error function.
  /// </summary>
  internal class BoundParser32 : FSharpFunc<Value, Instr8To32>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, Instr8To32> Inner;
    internal BoundParser32(FSharpFunc<Value, Instr8To32> Inner_1)
    {
      Inner = Inner_1;
    }
    public override Instr8To32 Invoke(Value arg40)
    {
      return Inner.Invoke(arg40);
    }

  }
  /// <summary>
  /// Applies the expected arity and wraps the result in BoundParser32.
  /// </summary>
  internal class PartialBinder32Level3 : FSharpFunc<int, FSharpFunc<Value, Instr8To32>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, Instr8To32>> Inner;
    internal PartialBinder32Level3(FSharpFunc<int, FSharpFunc<Value, Instr8To32>> Inner_1)
    {
      Inner = Inner_1;
    }
    public override FSharpFunc<Value, Instr8To32> Invoke(int arg30)
    {
      var e = Inner.Invoke(arg30); return new BoundParser32(e);
    }

  }
  /// <summary>
  /// Applies the actual length and wraps the result in PartialBinder32Level3.
  /// </summary>
  internal class PartialBinder32Level2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To32>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To32>>> Inner;
    internal PartialBinder32Level2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To32>>> Inner_1)
    {
      Inner = Inner_1;
    }
    public override FSharpFunc<int, FSharpFunc<Value, Instr8To32>> Invoke(int arg20)
    {
      var e = Inner.Invoke(arg20); return new PartialBinder32Level3(e);
    }

  }
  /// <summary>
  /// Applies the tag string first and wraps the result in PartialBinder32Level2.
  /// </summary>
  internal class PartialBinder32Level1 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To32>>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To32>>>> Inner;
    internal PartialBinder32Level1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To32>>>> Inner_1)
    {
      Inner = Inner_1;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To32>>> Invoke(string arg10)
    {
      var e = Inner.Invoke(arg10); return new PartialBinder32Level2(e);
    }

  }
  /// <summary>
  /// Dispatcher for byte-to-doubleword cases. The tag table is fixed at construction and shared by
  /// every call.
  /// </summary>
  internal class OpcodeDispatch8To32 : FSharpFunc<Value, Instr8To32>
  {
    public System.Collections.Generic.Dictionary<string, System.Tuple<int, FSharpFunc<Value, Instr8To32>>> M104_UCdict;
    internal OpcodeDispatch8To32(System.Collections.Generic.Dictionary<string, System.Tuple<int, FSharpFunc<Value, Instr8To32>>> M104_UCdict_1)
    {
      M104_UCdict = M104_UCdict_1;
    }
    public override Instr8To32 Invoke(Value x)
    {
      Value z;
      if (x.IsString) {
        z = x;
      } else {
        z = x[0];
      }
      // Example: an array node whose tag maps to m = 0 must have length 1; a length of 2 raises
      // "got 2 expected 1". A string node whose tag maps to m = 0 is accepted directly.
      string e = String_of_Value(z); var i = M104_UCdict[e]; var m = i.Item1; var s = i.Item2; if ((x.IsString && m == 0) || x.Length == m+1) { return s.Invoke(x); } else { var w = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Instr8To32, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To32>>>>>(new ParseErrorRaiser32(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To32>>>>, Unit, string, Instr8To32, Tuple<string, int, int, Value>>("parse error X64instr.I_R8sR32d.%s: wrong arity: got %d expected %d (%A)")); return FSharpFunc<string, int>.InvokeFast<int, Value, Instr8To32>(new PartialBinder32Level1(w), e, x.Length, m+1, x); }
    }

  }
  /// <summary>
  /// Operand pair with an 8-bit source read from "S" and a 32-bit destination read from "D".
  /// </summary>
  internal class OperandPairParser8To32 : FSharpFunc<Value, Iargs_S_D<Reg8, Reg32>>
  {
    public FSharpFunc<Value, Reg8> SourceParser;
    public FSharpFunc<Value, Reg32> DestinationParser;
    internal OperandPairParser8To32(FSharpFunc<Value, Reg8> SourceParser_1, FSharpFunc<Value, Reg32> DestinationParser_1)
    {
      SourceParser = SourceParser_1;
      DestinationParser = DestinationParser_1;
    }
    public override Iargs_S_D<Reg8, Reg32> Invoke(Value x)
    {
      return new Iargs_S_D<Reg8, Reg32>(SourceParser.Invoke(x["S"]), DestinationParser.Invoke(x["D"]));
    }

  }
  /// <summary>
  /// Returns Movsbq regardless of the node's contents.
  /// </summary>
  internal class MovsbqParser : FSharpFunc<Value, Instr8To64>
  {
    internal MovsbqParser()
    {
    }
    public override Instr8To64 Invoke(Value x)
    {
      return Instr8To64.Movsbq;
    }

  }
  /// <summary>
  /// Returns Movzbq regardless of the node's contents.
  /// </summary>
  internal class MovzbqParser : FSharpFunc<Value, Instr8To64>
  {
    internal MovzbqParser()
    {
    }
    public override Instr8To64 Invoke(Value x)
    {
      return Instr8To64.Movzbq;
    }

  }
  /// <summary>
  /// Throws the formatted 64-bit parse error text as an Exception and never returns.
  /// </summary>
  internal class ParseErrorRaiser64 : FSharpFunc<string, Instr8To64>
  {
    internal ParseErrorRaiser64()
    {
    }
    public override Instr8To64 Invoke(string message)
    {
      throw new Exception(message);
    }

  }
  /// <summary>
  /// Forwards the node to the formatted 64-bit error function.
  /// </summary>
  internal class BoundParser64 : FSharpFunc<Value, Instr8To64>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, Instr8To64> Inner;
    internal BoundParser64(FSharpFunc<Value, Instr8To64> Inner_1)
    {
      Inner = Inner_1;
    }
    public override Instr8To64 Invoke(Value arg40)
    {
      return Inner.Invoke(arg40);
    }

  }
  /// <summary>
  /// Applies the expected arity and wraps the result in BoundParser64.
  /// </summary>
  internal class PartialBinder64Level3 : FSharpFunc<int, FSharpFunc<Value, Instr8To64>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, Instr8To64>> Inner;
    internal PartialBinder64Level3(FSharpFunc<int, FSharpFunc<Value, Instr8To64>> Inner_1)
    {
      Inner = Inner_1;
    }
    public override FSharpFunc<Value, Instr8To64> Invoke(int arg30)
    {
      var e = Inner.Invoke(arg30); return new BoundParser64(e);
    }

  }
  /// <summary>
  /// Applies the actual length and wraps the result in PartialBinder64Level3, keeping the same
  /// argument order as the 16- and 32-bit chains.
  /// </summary>
  internal class PartialBinder64Level2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To64>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To64>>> Inner;
    internal PartialBinder64Level2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr8To64>>> Inner_1)
    {
      Inner = Inner_1;
    }
    public override FSharpFunc<int, FSharpFunc<Value, Instr8To64>> Invoke(int arg20)
    {
      var e = Inner.Invoke(arg20); return new PartialBinder64Level3(e);
    }

  }
}
