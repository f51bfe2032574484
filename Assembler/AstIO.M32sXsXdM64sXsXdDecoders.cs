/*
 * Turns JSON values into X64instr opcode and operand nodes for the I_M16sXsXd, I_M32sXsXd and
 * I_M64sXsXd families. A tag dispatcher takes the case name from a bare string or from element 0
 * of an array. It looks the name up in a table of (field count, case parser) pairs, checks the
 * arity, and then either calls the case parser or reports the mismatch through an F# printf format
 * whose continuation throws. Case parsers either return a constant opcode or wrap an immediate,
 * read from the "K" field of element 1, in a literal. The Args parsers read the "S1", "S2" and "D"
 * object fields into an Iargs_S_S_D triple, and the chains of small wrapper classes feed the
 * curried error formatter one argument at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Value = DataFormats.JSON.Value;
using Iexpr = X64instr.Iexpr;
using Literal2 = X64instr.Lit;
using Mem16 = X64instr.M16;
using MemOperand32 = X64instr.M32;
using Xmm = X64instr.X;
using M16sXsXdOpcode = X64instr.I_M16sXsXd;
using ScalarSingleOp = X64instr.I_M32sXsXd;
using DoubleScalarInstr2 = X64instr.I_M64sXsXd;

public static partial class AstIO {
  internal partial class M16sDispatcher : FSharpFunc<Value, M16sXsXdOpcode> {
    /// <summary>
    /// A nullary case may arrive as a bare JSON string such as "Vaddss". A case with fields arrives
    /// as an array whose first element is the tag string, followed by one element per field.
    /// </summary>
    public override M16sXsXdOpcode Invoke(Value x) {
      Value value;
      if (x.IsString)
      {
      value = x;
      }
      else
      {
      value = x[0];
      }
      string tag = DataFormats.JSON.String_of_Value(value);
      // Item1 is the number of payload fields the case expects, and Item2 is the parser that
      // builds the case from the whole value x, not from the payload alone.
      Tuple<int, FSharpFunc<Value, M16sXsXdOpcode>> tuple = this.UnionCases[tag];
      int item = tuple.Item1;
      FSharpFunc<Value, M16sXsXdOpcode> item2 = tuple.Item2;
      // The check passes for a bare string only when the case has zero fields; otherwise the
      // element count must be fields plus one for the tag. For example, a one-field case with
      // array [tag, {"K": 3}] has Length 2 == 1 + 1 and is accepted, while a string for that same
      // case falls through to the Length comparison.
      if ((x.IsString ? (item == 0) : false) ? true : x.Length == item + 1) {
        return item2.Invoke(x);
      }
      else
      {
      // The continuation ThrowM16sParseError receives the finished message instead of it being
      // returned, so this branch never yields an opcode normally. The placeholders are the tag,
      // the actual length, the expected length, and the offending value printed with %A.
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, M16sXsXdOpcode>>>> format = PrintfModule.PrintFormatToStringThen<M16sXsXdOpcode, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, M16sXsXdOpcode>>>>>(new ThrowM16sParseError(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, M16sXsXdOpcode>>>>, Unit, string, M16sXsXdOpcode, Tuple<string, int, int, Value>>("parse error X64instr.I_M16sXsXd.%s: wrong arity: got %d expected %d (%A)"));
      // InvokeFast supplies the four format arguments in order: tag, x.Length, item + 1, and x. A
      // mismatch on a two-element array for a nullary case therefore reports "got 2 expected 1".
      return FSharpFunc<string, int>.InvokeFast<int, Value, M16sXsXdOpcode>(new PartialNamedM16sBinder(format), tag, x.Length, item + 1, x);
      }
    }
  }

  [Serializable]
  internal class Args16Parser2 : FSharpFunc<Value, X64instr.Iargs_S_S_D<Mem16, Xmm, Xmm>> {
    /// <summary>
    /// One parser serves both xmm positions, so S2 and D must share its JSON shape.
    /// </summary>
    public FSharpFunc<Value, Xmm> OperandParser;
    
    /// <summary>
    /// Parses only the memory operand stored under "S1".
    /// </summary>
    public FSharpFunc<Value, Mem16> Source1Parser16;

    /// <summary>
    /// Fields are read by name from a JSON object, in the order S1, S2, D, and passed to the
    /// Iargs_S_S_D constructor in that same order.
    /// </summary>
    public override X64instr.Iargs_S_S_D<Mem16, Xmm, Xmm> Invoke(Value x) {
      return new X64instr.Iargs_S_S_D<Mem16, Xmm, Xmm>(this.Source1Parser16.Invoke(x["S1"]), this.OperandParser.Invoke(x["S2"]), this.OperandParser.Invoke(x["D"]));
    }

    internal Args16Parser2(FSharpFunc<Value, Xmm> OperandParser, FSharpFunc<Value, Mem16> Source1Parser16) {
      this.OperandParser = OperandParser;
      this.Source1Parser16 = Source1Parser16;
    }
  }

  /// <summary>
  /// Nullary case parsers like this ignore x entirely. The dispatcher has already matched the tag
  /// and checked that no payload follows it.
  /// </summary>
  [Serializable]
  internal class AddSingleParser : FSharpFunc<Value, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.Vaddss;
    }
  }

  [Serializable]
  internal class CompareSingleParser : FSharpFunc<Value, ScalarSingleOp> {
    /// <summary>
    /// Parses the expression under "K"; the result is wrapped in a literal, so the opcode carries
    /// an immediate rather than a register.
    /// </summary>
    public FSharpFunc<Value, Iexpr> ImmediateParser;

    public override ScalarSingleOp Invoke(Value x) {
      // x[1] is the single payload element after the tag. Indexing it is only in range because the
      // dispatcher has confirmed the length is fields + 1 for this case.
      return ScalarSingleOp.NewVcmpss(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }

    internal CompareSingleParser(FSharpFunc<Value, Iexpr> ImmediateParser) {
      this.ImmediateParser = ImmediateParser;
    }
  }

  [Serializable]
  internal class DivSingleParser : FSharpFunc<Value, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.Vdivss;
    }
  }

  [Serializable]
  internal class MaxSingleParser : FSharpFunc<Value, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.Vmaxss;
    }
  }

  [Serializable]
  internal class MinSingleParser : FSharpFunc<Value, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.Vminss;
    }
  }

  [Serializable]
  internal class MulSingleParser : FSharpFunc<Value, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.Vmulss;
    }
  }

  [Serializable]
  internal class RcpSingleParser : FSharpFunc<Value, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.Vrcpss;
    }
  }

  [Serializable]
  internal class RoundSingleParser : FSharpFunc<Value, ScalarSingleOp> {
    /// <summary>
    /// Same immediate handling as CompareSingleParser, applied to the round opcode.
    /// </summary>
    public FSharpFunc<Value, Iexpr> ImmediateParser;

    public override ScalarSingleOp Invoke(Value x) {
      // The payload object at index 1 must contain "K"; its value becomes the Vroundss literal.
      return ScalarSingleOp.NewVroundss(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }

    internal RoundSingleParser(FSharpFunc<Value, Iexpr> ImmediateParser) {
      this.ImmediateParser = ImmediateParser;
    }
  }

  [Serializable]
  internal class RsqrtSingleParser : FSharpFunc<Value, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.Vrsqrtss;
    }
  }

  [Serializable]
  internal class SqrtSingleParser : FSharpFunc<Value, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.Vsqrtss;
    }
  }

  [Serializable]
  internal class SubSingleParser : FSharpFunc<Value, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.Vsubss;
    }
  }

  [Serializable]
  internal class InsertPsParser : FSharpFunc<Value, ScalarSingleOp> {
    /// <summary>
    /// Reads the "K" immediate for the insert opcode.
    /// </summary>
    public FSharpFunc<Value, Iexpr> ImmediateParser;

    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.NewVinsertps(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }

    internal InsertPsParser(FSharpFunc<Value, Iexpr> ImmediateParser) {
      this.ImmediateParser = ImmediateParser;
    }
  }

  [Serializable]
  internal class InsertDwordParser : FSharpFunc<Value, ScalarSingleOp> {
    /// <summary>
    /// Immediate parser for the Vpinsrd case, applied to the "K" field of element 1.
    /// </summary>
    public FSharpFunc<Value, Iexpr> ImmediateParser;

    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.NewVpinsrd(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }

    internal InsertDwordParser(FSharpFunc<Value, Iexpr> ImmediateParser) {
      this.ImmediateParser = ImmediateParser;
    }
  }

  /// <summary>
  /// Belongs to the I_M32sXsXd family even though the returned opcode produces a double. The family
  /// is decided by the operand types, not by the result type.
  /// </summary>
  [Serializable]
  internal class ConvertI32ToDoubleParser : FSharpFunc<Value, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.Vcvtsi2sdl;
    }
  }

  [Serializable]
  internal class ConvertSingleToDoubleParser : FSharpFunc<Value, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.Vcvtss2sd;
    }
  }

  [Serializable]
  internal class ConvertI32ToSingleParser : FSharpFunc<Value, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(Value x) {
      return ScalarSingleOp.Vcvtsi2ssl;
    }
  }

  /// <summary>
  /// This is the continuation for the printf format: it throws an Exception carrying the formatted
  /// arity message. Its declared ScalarSingleOp result exists only to satisfy the format's type.
  /// </summary>
  [Serializable]
  internal class FailingParser32 : FSharpFunc<string, ScalarSingleOp> {
    public override ScalarSingleOp Invoke(string message) {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Last link of the curried chain string → int → int → Value. It forwards the offending value to
  /// the partially applied formatter.
  /// </summary>
  [Serializable]
  internal class ArgWrapper32 : FSharpFunc<Value, ScalarSingleOp> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, ScalarSingleOp> Target;

    internal ArgWrapper32(FSharpFunc<Value, ScalarSingleOp> Target) {
      this.Target = Target;
    }

    public override ScalarSingleOp Invoke(Value arg) {
      return this.Target.Invoke(arg);
    }
  }

  /// <summary>
  /// Applies the expected-length argument, then wraps the remaining Value function in ArgWrapper32.
  /// </summary>
  [Serializable]
  internal class IntArgWrapper32 : FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>> Target;

    internal IntArgWrapper32(FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>> Target) {
      this.Target = Target;
    }

    public override FSharpFunc<Value, ScalarSingleOp> Invoke(int arg) {
      return new ArgWrapper32(Target.Invoke(arg));
    }
  }

  /// <summary>
  /// Applies the actual-length argument and hands the rest of the chain to IntArgWrapper32.
  /// </summary>
  [Serializable]
  internal class TwoIntArgWrapper32 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>>> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>>> Target;

    internal TwoIntArgWrapper32(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>>> Target) {
      this.Target = Target;
    }

    public override FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>> Invoke(int arg) {
      return new IntArgWrapper32(Target.Invoke(arg));
    }
  }

  /// <summary>
  /// Entry of the chain: applies the tag string, so that InvokeFast can feed tag, got, expected and
  /// value in one call.
  /// </summary>
  [Serializable]
  internal class FormatArgWrapper32 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>>>> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>>>> Target;

    internal FormatArgWrapper32(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>>>> Target) {
      this.Target = Target;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>>> Invoke(string arg) {
      return new TwoIntArgWrapper32(Target.Invoke(arg));
    }
  }

  [Serializable]
  internal class OpTableParser32 : FSharpFunc<Value, ScalarSingleOp> {
    /// <summary>
    /// Maps each tag string to its payload field count and case parser. It is supplied whole
    /// through the constructor and read only by Invoke.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<Value, ScalarSingleOp>>> CaseTable;

    public override ScalarSingleOp Invoke(Value x) {
      Value value;
      if (x.IsString)
      {
      value = x;
      }
      else
      {
      value = x[0];
      }
      string tag = DataFormats.JSON.String_of_Value(value);
      // Dictionary's indexer throws KeyNotFoundException for an unknown tag. That happens before
      // any arity check, so unknown names never produce the "wrong arity" message.
      Tuple<int, FSharpFunc<Value, ScalarSingleOp>> tuple = this.CaseTable[tag];
      int item = tuple.Item1;
      FSharpFunc<Value, ScalarSingleOp> item2 = tuple.Item2;
      // Same acceptance rule as the 16-bit dispatcher: a bare string for a zero-field case, or an
      // array of exactly fields + 1 elements.
      if ((x.IsString ? (item == 0) : false) ? true : x.Length == item + 1) {
        return item2.Invoke(x);
      }
      else
      {
      // The error text names the I_M32sXsXd family. FailingParser32 receives the formatted string
      // and throws it, so Invoke never returns on this path.
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>>>> format = PrintfModule.PrintFormatToStringThen<ScalarSingleOp, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>>>>>(new FailingParser32(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, ScalarSingleOp>>>>, Unit, string, ScalarSingleOp, Tuple<string, int, int, Value>>("parse error X64instr.I_M32sXsXd.%s: wrong arity: got %d expected %d (%A)"));
      // Arguments are the tag, the actual length, the expected length (item + 1), and x. For
      // example, a one-field tag given as a one-element array reports got 1 expected 2.
      return FSharpFunc<string, int>.InvokeFast<int, Value, ScalarSingleOp>(new FormatArgWrapper32(format), tag, x.Length, item + 1, x);
      }
    }

    internal OpTableParser32(Dictionary<string, Tuple<int, FSharpFunc<Value, ScalarSingleOp>>> caseTable) {
      this.CaseTable = caseTable;
    }
  }

  /// <summary>
  /// Same field layout as Args16Parser2, but S1 is parsed as a 32-bit memory operand.
  /// </summary>
  [Serializable]
  internal class Args32Parser2 : FSharpFunc<Value, X64instr.Iargs_S_S_D<MemOperand32, Xmm, Xmm>> {
    public FSharpFunc<Value, Xmm> OperandParser;
    
    public FSharpFunc<Value, MemOperand32> Source1Parser32;

    public override X64instr.Iargs_S_S_D<MemOperand32, Xmm, Xmm> Invoke(Value x) {
      // Missing-field handling depends entirely on the JSON indexer. No default is supplied for
      // S1, S2 or D.
      return new X64instr.Iargs_S_S_D<MemOperand32, Xmm, Xmm>(this.Source1Parser32.Invoke(x["S1"]), this.OperandParser.Invoke(x["S2"]), this.OperandParser.Invoke(x["D"]));
    }

    internal Args32Parser2(FSharpFunc<Value, Xmm> OperandParser, FSharpFunc<Value, MemOperand32> Source1Parser32) {
      this.OperandParser = OperandParser;
      this.Source1Parser32 = Source1Parser32;
    }
  }

  /// <summary>
  /// Returns the constant case; the dispatcher's check ensures no payload accompanies the tag.
  /// </summary>
  [Serializable]
  internal class AddDoubleParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vaddsd;
    }
  }

  /// <summary>
  /// Immediate-carrying case for the I_M64sXsXd family, reading "K" from element 1.
  /// </summary>
  [Serializable]
  internal class CompareDoubleParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public FSharpFunc<Value, Iexpr> ImmediateParser;

    public override DoubleScalarInstr2 Invoke(Value x) {
      // The parsed expression is wrapped in a literal before building the Vcmpsd case.
      return DoubleScalarInstr2.NewVcmpsd(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }

    internal CompareDoubleParser(FSharpFunc<Value, Iexpr> ImmediateParser) {
      this.ImmediateParser = ImmediateParser;
    }
  }

  [Serializable]
  internal class DivDoubleParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vdivsd;
    }
  }

  [Serializable]
  internal class MaxDoubleParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vmaxsd;
    }
  }

  [Serializable]
  internal class MinDoubleParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vminsd;
    }
  }

  [Serializable]
  internal class MulDoubleParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vmulsd;
    }
  }

  /// <summary>
  /// The four load-low/high parsers return constants and take no payload, like the arithmetic ones.
  /// </summary>
  [Serializable]
  internal class LoadLowPsParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vmovlps;
    }
  }

  [Serializable]
  internal class LoadLowPdParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vmovlpd;
    }
  }

  [Serializable]
  internal class LoadHighPsParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vmovhps;
    }
  }

  [Serializable]
  internal class LoadHighPdParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vmovhpd;
    }
  }

  /// <summary>
  /// Reads the rounding immediate from the "K" field of element 1.
  /// </summary>
  [Serializable]
  internal class RoundDoubleParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public FSharpFunc<Value, Iexpr> ImmediateParser;

    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.NewVroundsd(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }

    internal RoundDoubleParser(FSharpFunc<Value, Iexpr> ImmediateParser) {
      this.ImmediateParser = ImmediateParser;
    }
  }

  [Serializable]
  internal class SqrtDoubleParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vsqrtsd;
    }
  }

  [Serializable]
  internal class SubDoubleParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vsubsd;
    }
  }

  /// <summary>
  /// Immediate parser for Vpinsrq, the only I_M64sXsXd case here with an insert immediate.
  /// </summary>
  [Serializable]
  internal class InsertQwordParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public FSharpFunc<Value, Iexpr> ImmediateParser;

    public override DoubleScalarInstr2 Invoke(Value x) {
      // As with the other immediate cases, this relies on the dispatcher having confirmed a
      // two-element array before x[1] is indexed.
      return DoubleScalarInstr2.NewVpinsrq(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }

    internal InsertQwordParser(FSharpFunc<Value, Iexpr> ImmediateParser) {
      this.ImmediateParser = ImmediateParser;
    }
  }

  /// <summary>
  /// Placed in the 64-bit memory family even though the produced opcode is single-result; the
  /// grouping follows the operand form.
  /// </summary>
  [Serializable]
  internal class ConvertDoubleToSingleParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vcvtsd2ss;
    }
  }

  [Serializable]
  internal class ConvertI64ToDoubleParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vcvtsi2sdq;
    }
  }

  [Serializable]
  internal class ConvertI64ToSingleParser : FSharpFunc<Value, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(Value x) {
      return DoubleScalarInstr2.Vcvtsi2ssq;
    }
  }

  /// <summary>
  /// Continuation for the I_M64sXsXd arity error format: it turns the finished message into a
  /// thrown Exception.
  /// </summary>
  [Serializable]
  internal class FailingParser64 : FSharpFunc<string, DoubleScalarInstr2> {
    public override DoubleScalarInstr2 Invoke(string message) {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Innermost forwarding step of the 64-bit curried error chain, passing the offending value
  /// through unchanged.
  /// </summary>
  [Serializable]
  internal class ArgWrapper64 : FSharpFunc<Value, DoubleScalarInstr2> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, DoubleScalarInstr2> Target;

    internal ArgWrapper64(FSharpFunc<Value, DoubleScalarInstr2> Target) {
      this.Target = Target;
    }

    public override DoubleScalarInstr2 Invoke(Value arg) {
      return this.Target.Invoke(arg);
    }
  }

  [Serializable]
  internal partial class IntArgWrapper64 : FSharpFunc<int, FSharpFunc<Value, DoubleScalarInstr2>> {
    /// <summary>
    /// Partially applied formatter awaiting the expected-length integer and then the value.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, DoubleScalarInstr2>> IntFunction;

    /// <summary>
    /// Stores the function unchanged; the application happens later, when the wrapper is invoked
    /// with the integer.
    /// </summary>
    internal IntArgWrapper64(FSharpFunc<int, FSharpFunc<Value, DoubleScalarInstr2>> IntFunction) {
      this.IntFunction = IntFunction;
    }
  }
}
