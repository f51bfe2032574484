/*
 * Parses JSON values into X64 instruction AST nodes: 8-bit and 16-bit memory operands, and
 * instructions whose only operand is a 16-bit or 32-bit memory location. The three table parsers
 * share one scheme. They read the case name from a bare JSON string or from the first array
 * element, look up that case's arity and sub-parser in a dictionary, and call the sub-parser only
 * when the value's shape matches. On a mismatch they format a message with the case name, the
 * received length, the expected length and the value, and pass it to a continuation. The curried
 * closure classes carry that four-argument call one argument at a time, and the leaf parsers pick
 * array elements or object fields to build union cases.
 */
using System;
using System.Collections.Generic;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Reflection;
using DataFormats;

using JSON = DataFormats.JSON;

/*  X64 CPU ISA */

public static partial class AstIO {

  /// <summary>
  /// Last link of the M8 error-report chain: it passes the JSON value to the function the formatter
  /// holds once the name and both lengths are filled in.
  /// </summary>
  [Serializable]
  internal class M8ClosureFromValue : FSharpFunc<JSON.Value, X64instr.M8> {
    public FSharpFunc<JSON.Value, X64instr.M8> Inner;
    internal M8ClosureFromValue(FSharpFunc<JSON.Value, X64instr.M8> inner) {
      this.Inner = inner;
    }
    public override X64instr.M8 Invoke(JSON.Value value) {
      return Inner.Invoke(value);
    }
  }

  /// <summary>
  /// Takes the expected length (arity plus one for the tag) and wraps the rest so that the next
  /// application receives the JSON value.
  /// </summary>
  [Serializable]
  internal class IntM8Closure : FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>> {
    public FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>> Inner;
    internal IntM8Closure(FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<JSON.Value, X64instr.M8> Invoke(int expected) {
      return new M8ClosureFromValue(Inner.Invoke(expected));
    }
  }

  /// <summary>
  /// Takes the received length first, which matches the order of the "got %d expected %d"
  /// placeholders; swapping the arguments in the InvokeFast call would swap the numbers in the
  /// message.
  /// </summary>
  [Serializable]
  internal class IntIntM8Closure : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>>> {
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>>> Inner;
    internal IntIntM8Closure(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>> Invoke(int got) {
      return new IntM8Closure(Inner.Invoke(got));
    }
  }

  /// <summary>
  /// Outermost link of the chain: it supplies the case name for the %s placeholder and returns the
  /// next curried step.
  /// </summary>
  [Serializable]
  internal class StringIntIntM8Closure : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>>>> {
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>>>> Inner;
    internal StringIntIntM8Closure(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>>> Invoke(string caseName) {
      return new IntIntM8Closure(Inner.Invoke(caseName));
    }
  }

  [Serializable]
  internal class M8OperandTableParser : FSharpFunc<JSON.Value, X64instr.M8> {
    /// <summary>
    /// Keys are case names; Item1 counts the arguments after the tag, and Item2 receives the whole
    /// JSON value, tag included.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.M8>>> CaseDict;
    internal M8OperandTableParser(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.M8>>> caseDict) {
      this.CaseDict = caseDict;
    }
    public override X64instr.M8 Invoke(JSON.Value x) {
      // A bare string is its own tag; for an array, element 0 holds the case name.
      JSON.Value tag = x.IsString ? x : x[0];
      string caseName = JSON.String_of_Value(tag);
      // Dictionary indexing throws KeyNotFoundException for a name that is not in the table, so an
      // unknown case fails before any arity check.
      Tuple<int, FSharpFunc<JSON.Value, X64instr.M8>> entry = CaseDict[caseName];
      int arity = entry.Item1;
      FSharpFunc<JSON.Value, X64instr.M8> parser = entry.Item2;
      // A bare string passes only for a case with no arguments; for a string naming a case that
      // takes arguments, the decision falls to the length comparison below.
      bool bareName = x.IsString ? arity == 0 : false;
      // Example: a case of arity 1 needs a two-element array [name, arg]. A case of arity 0
      // accepts either the bare string or the one-element array [name], because 1 == 0 + 1.
      if (bareName || x.Length == arity + 1) {
        return parser.Invoke(x);
      }
      // The format string becomes a curried function over its four placeholders; once all are
      // filled, the finished text goes to the continuation given as the first argument.
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>>>> report =
        PrintfModule.PrintFormatToStringThen<X64instr.M8, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>>>>>(
          new OperandErrorThrower(),
          new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M8>>>>, Unit, string, X64instr.M8, Tuple<string, int, int, JSON.Value>>("parse error X64instr.M8.%s: wrong arity: got %d expected %d (%A)"));
      // The expected length counts the tag. For example, [name] against a case of arity 1 produces
      // "got 1 expected 2".
      return FSharpFunc<string, int>.InvokeFast<int, JSON.Value, X64instr.M8>(new StringIntIntM8Closure(report), caseName, x.Length, arity + 1, x);
    }
  }

  [Serializable]
  internal class MovwOperandParser : FSharpFunc<JSON.Value, X64instr.I_M16d> {
    /// <summary>
    /// Parser for the integer expression found under the "K" key.
    /// </summary>
    public FSharpFunc<JSON.Value, X64instr.Iexpr> Operand;
    internal MovwOperandParser(FSharpFunc<JSON.Value, X64instr.Iexpr> operand) {
      this.Operand = operand;
    }
    /// <summary>
    /// Expects the shape [tag, {"K": expr}]: it parses element 1's "K" field, wraps the result as a
    /// literal and builds the Movw case.
    /// </summary>
    public override X64instr.I_M16d Invoke(JSON.Value x) {
      return X64instr.I_M16d.NewMovw(new X64instr.Lit(Operand.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class PopwParser : FSharpFunc<JSON.Value, X64instr.I_M16d> {
    internal PopwParser() {
    }
    /// <summary>
    /// Ignores its input entirely, so only the table's arity check limits which shapes reach this
    /// nullary case.
    /// </summary>
    public override X64instr.I_M16d Invoke(JSON.Value x) {
      return X64instr.I_M16d.Popw;
    }
  }

  /// <summary>
  /// Error continuation for the I_M16d table: it throws the formatted arity message, so the typed
  /// return value is never produced.
  /// </summary>
  [Serializable]
  internal class M16dErrorThrower : FSharpFunc<string, X64instr.I_M16d> {
    internal M16dErrorThrower() {
    }
    public override X64instr.I_M16d Invoke(string message) {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Innermost step of the I_M16d report chain; it forwards the JSON value that fills the %A
  /// placeholder.
  /// </summary>
  [Serializable]
  internal class I16dClosureFromValue : FSharpFunc<JSON.Value, X64instr.I_M16d> {
    public FSharpFunc<JSON.Value, X64instr.I_M16d> Inner;
    internal I16dClosureFromValue(FSharpFunc<JSON.Value, X64instr.I_M16d> inner) {
      this.Inner = inner;
    }
    public override X64instr.I_M16d Invoke(JSON.Value value) {
      return Inner.Invoke(value);
    }
  }

  /// <summary>
  /// Accepts the expected length and wraps the remaining function for the value argument.
  /// </summary>
  [Serializable]
  internal class IntI16dClosure : FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>> {
    public FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>> Inner;
    internal IntI16dClosure(FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<JSON.Value, X64instr.I_M16d> Invoke(int expected) {
      return new I16dClosureFromValue(Inner.Invoke(expected));
    }
  }

  /// <summary>
  /// Accepts the received length, which comes before the expected one to match the message's
  /// placeholder order.
  /// </summary>
  [Serializable]
  internal class IntIntI16dClosure : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>>> {
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>>> Inner;
    internal IntIntI16dClosure(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>> Invoke(int got) {
      return new IntI16dClosure(Inner.Invoke(got));
    }
  }

  /// <summary>
  /// Entry of the I_M16d chain; the case name fills the %s placeholder.
  /// </summary>
  [Serializable]
  internal class StringIntIntI16dClosure : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>>>> {
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>>>> Inner;
    internal StringIntIntI16dClosure(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>>> Invoke(string caseName) {
      return new IntIntI16dClosure(Inner.Invoke(caseName));
    }
  }

  /* SSE instructions operating only on 16bit memory operand (scalar half float)  */
  [Serializable]
  internal class I16dTableParser : FSharpFunc<JSON.Value, X64instr.I_M16d> {
    /// <summary>
    /// Same layout as the M8 table: case name mapped to the argument count and the parser for the
    /// whole value.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_M16d>>> CaseDict;
    internal I16dTableParser(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_M16d>>> caseDict) {
      this.CaseDict = caseDict;
    }
    /// <summary>
    /// Uses the same tag, lookup and arity rules as the M8 table parser, but yields an instruction
    /// rather than an operand.
    /// </summary>
    public override X64instr.I_M16d Invoke(JSON.Value x) {
      JSON.Value tag = x.IsString ? x : x[0];
      string caseName = JSON.String_of_Value(tag);
      Tuple<int, FSharpFunc<JSON.Value, X64instr.I_M16d>> entry = CaseDict[caseName];
      int arity = entry.Item1;
      FSharpFunc<JSON.Value, X64instr.I_M16d> parser = entry.Item2;
      bool bareName = x.IsString ? arity == 0 : false;
      if (bareName || x.Length == arity + 1) {
        return parser.Invoke(x);
      }
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>>>> report =
        PrintfModule.PrintFormatToStringThen<X64instr.I_M16d, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>>>>>(
          new M16dErrorThrower(),
          new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M16d>>>>, Unit, string, X64instr.I_M16d, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_M16d.%s: wrong arity: got %d expected %d (%A)"));
      // Expected length includes the tag, as in the other tables; the call never returns normally
      // because M16dErrorThrower throws.
      return FSharpFunc<string, int>.InvokeFast<int, JSON.Value, X64instr.I_M16d>(new StringIntIntI16dClosure(report), caseName, x.Length, arity + 1, x);
    }
  }

  /// <summary>
  /// Builds an argument record for a single destination operand.
  /// </summary>
  [Serializable]
  internal class ArgsDParser : FSharpFunc<JSON.Value, X64instr.Iargs_D<X64instr.M16>> {
    public FSharpFunc<JSON.Value, X64instr.M16> Operand;
    internal ArgsDParser(FSharpFunc<JSON.Value, X64instr.M16> operand) {
      this.Operand = operand;
    }
    /// <summary>
    /// Reads the destination from the object's "D" field, not from an array position, so the input
    /// must be a JSON object with that key.
    /// </summary>
    public override X64instr.Iargs_D<X64instr.M16> Invoke(JSON.Value x) {
      return new X64instr.Iargs_D<X64instr.M16>(Operand.Invoke(x["D"]));
    }
  }

  /* M16 memory operand, sized */
  [Serializable]
  internal class SingleOperandM16Parser : FSharpFunc<JSON.Value, X64instr.M16> {
    /// <summary>
    /// Parses the untyped memory operand that this parser then tags with a size.
    /// </summary>
    public FSharpFunc<JSON.Value, X64instr.M> Operand;
    internal SingleOperandM16Parser(FSharpFunc<JSON.Value, X64instr.M> operand) {
      this.Operand = operand;
    }
    /// <summary>
    /// Takes element 1 of a [tag, operand] array, parses it as a generic memory operand and wraps
    /// it in the S case of M16.
    /// </summary>
    public override X64instr.M16 Invoke(JSON.Value x) {
      return X64instr.M16.NewS(Operand.Invoke(x[1]));
    }
  }

  /// <summary>
  /// Throwing continuation for M16 arity errors; its return type exists only to satisfy the
  /// formatter's signature.
  /// </summary>
  [Serializable]
  internal class M16OperandErrorThrower : FSharpFunc<string, X64instr.M16> {
    internal M16OperandErrorThrower() {
    }
    public override X64instr.M16 Invoke(string message) {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Last link of the M16 report chain, forwarding the offending JSON value.
  /// </summary>
  [Serializable]
  internal class M16ClosureFromValue : FSharpFunc<JSON.Value, X64instr.M16> {
    public FSharpFunc<JSON.Value, X64instr.M16> Inner;
    internal M16ClosureFromValue(FSharpFunc<JSON.Value, X64instr.M16> inner) {
      this.Inner = inner;
    }
    public override X64instr.M16 Invoke(JSON.Value value) {
      return Inner.Invoke(value);
    }
  }

  /// <summary>
  /// Takes the expected length, which is arity plus one.
  /// </summary>
  [Serializable]
  internal class IntM16Closure : FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>> {
    public FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>> Inner;
    internal IntM16Closure(FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<JSON.Value, X64instr.M16> Invoke(int expected) {
      return new M16ClosureFromValue(Inner.Invoke(expected));
    }
  }

  /// <summary>
  /// Takes the received length, x.Length, ahead of the expected length.
  /// </summary>
  [Serializable]
  internal class IntIntM16Closure : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>>> {
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>>> Inner;
    internal IntIntM16Closure(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>> Invoke(int got) {
      return new IntM16Closure(Inner.Invoke(got));
    }
  }

  /// <summary>
  /// Takes the case name and starts the M16 report chain.
  /// </summary>
  [Serializable]
  internal class StringIntIntM16Closure : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>>>> {
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>>>> Inner;
    internal StringIntIntM16Closure(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>>> Invoke(string caseName) {
      return new IntIntM16Closure(Inner.Invoke(caseName));
    }
  }

  [Serializable]
  internal class M16OperandTableParser : FSharpFunc<JSON.Value, X64instr.M16> {
    /// <summary>
    /// Table of M16 cases, each pairing the count of arguments after the tag with its parser.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.M16>>> CaseDict;
    internal M16OperandTableParser(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.M16>>> caseDict) {
      this.CaseDict = caseDict;
    }
    /// <summary>
    /// Same dispatch as the other tables; on a wrong length the M16 thrower raises the formatted
    /// message instead of returning.
    /// </summary>
    public override X64instr.M16 Invoke(JSON.Value x) {
      JSON.Value tag = x.IsString ? x : x[0];
      string caseName = JSON.String_of_Value(tag);
      // Throws KeyNotFoundException when the tag names no M16 case.
      Tuple<int, FSharpFunc<JSON.Value, X64instr.M16>> entry = CaseDict[caseName];
      int arity = entry.Item1;
      FSharpFunc<JSON.Value, X64instr.M16> parser = entry.Item2;
      bool bareName = x.IsString ? arity == 0 : false;
      // For example, a sized case of arity 1 passes with [tag, operand] and fails with [tag].
      if (bareName || x.Length == arity + 1) {
        return parser.Invoke(x);
      }
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>>>> report =
        PrintfModule.PrintFormatToStringThen<X64instr.M16, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>>>>>(
          new M16OperandErrorThrower(),
          new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.M16>>>>, Unit, string, X64instr.M16, Tuple<string, int, int, JSON.Value>>("parse error X64instr.M16.%s: wrong arity: got %d expected %d (%A)"));
      return FSharpFunc<string, int>.InvokeFast<int, JSON.Value, X64instr.M16>(new StringIntIntM16Closure(report), caseName, x.Length, arity + 1, x);
    }
  }

  /* SSE instructions operating only on 32memory operand (single float)  */
  [Serializable]
  internal class VstmxcsrParser : FSharpFunc<JSON.Value, X64instr.I_M32d> {
    /// <summary>
    /// Nullary instruction case; the JSON value is not read.
    /// </summary>
    internal VstmxcsrParser() {
    }
    public override X64instr.I_M32d Invoke(JSON.Value x) {
      return X64instr.I_M32d.Vstmxcsr;
    }
  }

  [Serializable]
  internal class MovlOperandParser : FSharpFunc<JSON.Value, X64instr.I_M32d> {
    public FSharpFunc<JSON.Value, X64instr.Iexpr> Operand;
    internal MovlOperandParser(FSharpFunc<JSON.Value, X64instr.Iexpr> operand) {
      this.Operand = operand;
    }
    /// <summary>
    /// Expects the shape [tag, {"K": expr}] and builds Movl from the literal integer expression,
    /// exactly as the Movw parser does for 16 bits.
    /// </summary>
    public override X64instr.I_M32d Invoke(JSON.Value x) {
      return X64instr.I_M32d.NewMovl(new X64instr.Lit(Operand.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class StmxcsrParser : FSharpFunc<JSON.Value, X64instr.I_M32d> {
    internal StmxcsrParser() {
    }
    /// <summary>
    /// Returns the nullary Stmxcsr case whatever JSON it receives.
    /// </summary>
    public override X64instr.I_M32d Invoke(JSON.Value x) {
      return X64instr.I_M32d.Stmxcsr;
    }
  }

  [Serializable]
  internal class M32dErrorThrower : FSharpFunc<string, X64instr.I_M32d> {
    internal M32dErrorThrower() {
    }
    /// <summary>
    /// Throws the formatted error message; it never returns an I_M32d.
    /// </summary>
    public override X64instr.I_M32d Invoke(string message) {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Plain forwarding wrapper that passes each JSON value to the wrapped I_M32d function unchanged.
  /// </summary>
  [Serializable]
  internal class M32dForwardingFunc : FSharpFunc<JSON.Value, X64instr.I_M32d> {
    public FSharpFunc<JSON.Value, X64instr.I_M32d> Inner;
    internal M32dForwardingFunc(FSharpFunc<JSON.Value, X64instr.I_M32d> inner) {
      this.Inner = inner;
    }
    public override X64instr.I_M32d Invoke(JSON.Value value) {
      return Inner.Invoke(value);
    }
  }
}
