/*
 * Turns parsed JSON values into instruction cases of two kinds, I_C and I_M8d, and into the
 * argument records and byte operands those cases carry. Most classes are fixed-case converters
 * that ignore their input. ArityCheckedParserC and ByteArityCheckedParser are the dispatchers:
 * each takes the case name from the value, looks up an (arity, parser) pair in its table, checks
 * the element count, and then calls the parser or throws. On a mismatch a printf formatter is
 * built whose continuation throws. The formatter is then applied to name, observed count, expected
 * count and value through a chain of partial-application closures that rebuild the curried
 * function one argument at a time. The remaining parsers pull payloads out of named fields ("S",
 * "D", "K") or fixed array positions.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

static public partial class AstIO {
  /// <summary>
  /// This converter and every converter down to LoopnelConverter never read the JSON passed in, so
  /// any value yields the same I_C case; all shape checking has to happen in the dispatcher before
  /// one of them is called.
  /// </summary>
  [Serializable]
  internal class JngConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal JngConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Jng;
    }
  }
  [Serializable]
  internal class JnlConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal JnlConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Jnl;
    }
  }
  [Serializable]
  internal class JnoConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal JnoConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Jno;
    }
  }
  [Serializable]
  internal class JnpConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal JnpConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Jnp;
    }
  }
  [Serializable]
  internal class JnsConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal JnsConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Jns;
    }
  }
  [Serializable]
  internal class JnzConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal JnzConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Jnz;
    }
  }
  [Serializable]
  internal class JoConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal JoConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Jo;
    }
  }
  [Serializable]
  internal class JpConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal JpConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Jp;
    }
  }
  [Serializable]
  internal class JrcxzConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal JrcxzConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Jrcxz;
    }
  }
  [Serializable]
  internal class JsConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal JsConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Js;
    }
  }
  [Serializable]
  internal class JzConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal JzConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Jz;
    }
  }
  /// <summary>
  /// The loop-instruction converters follow the same fixed-case pattern as the jump converters
  /// above, returning their case without inspecting the value.
  /// </summary>
  [Serializable]
  internal class LoopqConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal LoopqConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Loopq;
    }
  }
  [Serializable]
  internal class LoopeqConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal LoopeqConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Loopeq;
    }
  }
  [Serializable]
  internal class LoopelConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal LoopelConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Loopel;
    }
  }
  [Serializable]
  internal class LooplConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal LooplConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Loopl;
    }
  }
  [Serializable]
  internal class LoopneConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal LoopneConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Loopne;
    }
  }
  [Serializable]
  internal class LoopnelConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    internal LoopnelConverter() {}
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_C.Loopnel;
    }
  }
  /// <summary>
  /// Continuation handed to PrintFormatToStringThen: it receives the fully formatted arity message
  /// and throws it as System.Exception, so its I_C return type is never produced and exists only so
  /// the formatter's result type matches ArityCheckedParserC.Invoke.
  /// </summary>
  [Serializable]
  internal class ConditionErrorThrower : FSharpFunc<string,X64instr.I_C> {
    internal ConditionErrorThrower() {}
    public override X64instr.I_C Invoke(string message) {
      throw new System.Exception(message);
    }
  }
  /// <summary>
  /// Innermost link of the I_C error chain: applying it to the JSON value supplies the final %A
  /// argument, which completes the format string and reaches ConditionErrorThrower.
  /// </summary>
  [Serializable]
  internal class ForwardingConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    /// <summary>
    /// The formatter stage still waiting for the value argument; this is set once in the
    /// constructor.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> Inner;
    internal ForwardingConverter(FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> inner) {
      this.Inner = inner;
    }
    public override X64instr.I_C Invoke(DataFormats.JSON.Value value) {
      return this.Inner.Invoke(value);
    }
  }
  /// <summary>
  /// Takes the expected element count (arity+1, the %d after "expected") and wraps the remaining
  /// stage so the value can be applied next.
  /// </summary>
  [Serializable]
  internal class IntPartialClosure : FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>> {
    public FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>> Inner;
    internal IntPartialClosure(FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> Invoke(int expected) {
      return new ForwardingConverter(this.Inner.Invoke(expected));
    }
  }
  /// <summary>
  /// Takes the observed element count, the first %d, and hands back a stage that still needs the
  /// expected count.
  /// </summary>
  [Serializable]
  internal class IntPairPartialClosure : FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>>> {
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>>> Inner;
    internal IntPairPartialClosure(FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>> Invoke(int got) {
      return new IntPartialClosure(this.Inner.Invoke(got));
    }
  }
  /// <summary>
  /// Outermost link: takes the case name for %s; applying name, got, expected and value in that
  /// order matches the four holes of the format string.
  /// </summary>
  [Serializable]
  internal class StringPartialClosure : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>>>> {
    public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>>>> Inner;
    internal StringPartialClosure(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>>> Invoke(string name) {
      return new IntPairPartialClosure(this.Inner.Invoke(name));
    }
  }
  /// <summary>
  /// Dispatcher for I_C cases. It accepts either a bare string naming a case or an array whose
  /// element 0 is the name and whose later elements are the payload.
  /// </summary>
  [Serializable]
  internal class ArityCheckedParserC : FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> {
    /// <summary>
    /// Keyed by case name; Item1 is the number of payload elements after the name, and Item2 is the
    /// parser, which receives the whole value, name slot included.
    /// </summary>
    public Dictionary<string,System.Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>>> CaseTable;
    internal ArityCheckedParserC(Dictionary<string,System.Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>>> caseTable) {
      this.CaseTable = caseTable;
    }
    public override X64instr.I_C Invoke(DataFormats.JSON.Value x) {
      // A bare string is its own name; otherwise the name sits at index 0, as in ["Jz"].
      var nameValue = x.IsString ? x : x[0];
      string name = DataFormats.JSON.String_of_Value(nameValue);
      // The Dictionary indexer throws KeyNotFoundException for a name missing from the table,
      // before any arity check runs.
      Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>> entry = this.CaseTable[name];
      int arity = entry.Item1;
      FSharpFunc<DataFormats.JSON.Value,X64instr.I_C> parser = entry.Item2;
      // Only a bare string with table arity 0 skips the length comparison; every other input must
      // pass the count test below.
      bool isNullary = x.IsString ? arity == 0 : false;
      // The +1 accounts for the name slot: arity 1 requires two elements, e.g. ["Movb", {...}],
      // and ["Jz"] with arity 0 has length 1 and also passes.
      bool arityMatches = isNullary ? true : (x.Length == arity+1);
      if (arityMatches) {
        // The value is passed unchanged, so payload parsers index from 1 for their first argument.
        return parser.Invoke(x);
      }
      else {
        // Builds a curried formatter that renders the message and then calls
        // ConditionErrorThrower; the tuple type argument lists the four hole types string, int,
        // int and value.
        FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen(new ConditionErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_C>>>>,Microsoft.FSharp.Core.Unit,string,X64instr.I_C,System.Tuple<string,int,int,DataFormats.JSON.Value>>("parse error X64instr.I_C.%s: wrong arity: got %d expected %d (%A)"));
        // InvokeFast applies all four arguments in one call through the closure chain. For name
        // "Jz", a 3-element array and arity 0 it formats "parse error X64instr.I_C.Jz: wrong
        // arity: got 3 expected 1 (…)" and throws, so no value is ever returned here.
        return FSharpFunc<string,int>.InvokeFast(new StringPartialClosure(formatter), name, x.Length, arity+1, x);
      }
    }
  }
  /// <summary>
  /// Reads the object field "S" and parses it with ExprParser, wrapping the expression in an
  /// Iargs_S record.
  /// </summary>
  [Serializable]
  internal class SourceArgsParser : FSharpFunc<DataFormats.JSON.Value,X64instr.Iargs_S<X64instr.Iexpr>> {
    /// <summary>
    /// The expression parser is supplied by the caller when the table is built, so this class
    /// depends on no particular expression grammar.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser;
    internal SourceArgsParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> exprParser) {
      this.ExprParser = exprParser;
    }
    public override X64instr.Iargs_S<X64instr.Iexpr> Invoke(DataFormats.JSON.Value x) {
      return new X64instr.Iargs_S<X64instr.Iexpr>(this.ExprParser.Invoke(x["S"]));
    }
  }
  /// <summary>
  /// Expects the array form: element 1 must be an object whose "K" field holds an expression, which
  /// is parsed, wrapped as a Lit and then as a Movb case; element 0, the name, is not read.
  /// </summary>
  [Serializable]
  internal class MovbLiteralParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser;
    internal MovbLiteralParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> exprParser) {
      this.ExprParser = exprParser;
    }
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.NewMovb(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }
  /// <summary>
  /// This converter and the other Set…b converters below each ignore the JSON and return one fixed
  /// I_M8d case, like the jump converters above.
  /// </summary>
  [Serializable]
  internal class SetabParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetabParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setab;
    }
  }
  [Serializable]
  internal class SetcbParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetcbParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setcb;
    }
  }
  [Serializable]
  internal class SetgbParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetgbParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setgb;
    }
  }
  [Serializable]
  internal class SetlbParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetlbParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setlb;
    }
  }
  [Serializable]
  internal class SetnabParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetnabParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setnab;
    }
  }
  [Serializable]
  internal class SetncbParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetncbParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setncb;
    }
  }
  [Serializable]
  internal class SetngbParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetngbParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setngb;
    }
  }
  [Serializable]
  internal class SetnlbParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetnlbParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setnlb;
    }
  }
  [Serializable]
  internal class SetnpbParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetnpbParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setnpb;
    }
  }
  [Serializable]
  internal class SetpbParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetpbParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setpb;
    }
  }
  [Serializable]
  internal class SetzbParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetzbParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setzb;
    }
  }
  [Serializable]
  internal class SetnzbParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetnzbParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setnzb;
    }
  }
  [Serializable]
  internal class SetnobParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetnobParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setnob;
    }
  }
  [Serializable]
  internal class SetnsbParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetnsbParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setnsb;
    }
  }
  [Serializable]
  internal class SetobParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetobParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setob;
    }
  }
  [Serializable]
  internal class SetsbParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    internal SetsbParser() {}
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8d.Setsb;
    }
  }
  /// <summary>
  /// Same role as ConditionErrorThrower for the I_M8d chain: it throws the formatted message, and
  /// its return type only aligns the formatter with ByteArityCheckedParser.
  /// </summary>
  [Serializable]
  internal class ByteErrorThrower2 : FSharpFunc<string,X64instr.I_M8d> {
    internal ByteErrorThrower2() {}
    public override X64instr.I_M8d Invoke(string message) {
      throw new System.Exception(message);
    }
  }
  /// <summary>
  /// Innermost link of the I_M8d error chain; applying the value fills %A and triggers the throw.
  /// </summary>
  [Serializable]
  internal class ByteForwardingConverter : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    public FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> Inner;
    internal ByteForwardingConverter(FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> inner) {
      this.Inner = inner;
    }
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value value) {
      return this.Inner.Invoke(value);
    }
  }
  /// <summary>
  /// Supplies the expected count (arity+1) to the I_M8d formatter stage.
  /// </summary>
  [Serializable]
  internal class ByteIntPartialClosure : FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>> {
    public FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>> Inner;
    internal ByteIntPartialClosure(FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> Invoke(int expected) {
      return new ByteForwardingConverter(this.Inner.Invoke(expected));
    }
  }
  /// <summary>
  /// Supplies the observed element count to the I_M8d formatter stage.
  /// </summary>
  [Serializable]
  internal class ByteIntPairPartialClosure : FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>>> {
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>>> Inner;
    internal ByteIntPairPartialClosure(FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>> Invoke(int got) {
      return new ByteIntPartialClosure(this.Inner.Invoke(got));
    }
  }
  /// <summary>
  /// Outermost I_M8d link, taking the case name for %s; the argument order mirrors the I_C chain.
  /// </summary>
  [Serializable]
  internal class ByteStringPartialClosure : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>>>> {
    public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>>>> Inner;
    internal ByteStringPartialClosure(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>>> Invoke(string name) {
      return new ByteIntPairPartialClosure(this.Inner.Invoke(name));
    }
  }
  /// <summary>
  /// Dispatcher for I_M8d cases. It runs the same name lookup, nullary test and arity+1 length
  /// check as ArityCheckedParserC, so both accept the same input shapes and fail the same way.
  /// </summary>
  [Serializable]
  internal class ByteArityCheckedParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> {
    public Dictionary<string,System.Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>>> CaseTable;
    internal ByteArityCheckedParser(Dictionary<string,System.Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>>> caseTable) {
      this.CaseTable = caseTable;
    }
    public override X64instr.I_M8d Invoke(DataFormats.JSON.Value x) {
      // A bare string names a payload-free case; otherwise index 0 carries the name.
      var nameValue = x.IsString ? x : x[0];
      string name = DataFormats.JSON.String_of_Value(nameValue);
      Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>> entry = this.CaseTable[name];
      int arity = entry.Item1;
      FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d> parser = entry.Item2;
      // A bare string is accepted without a length test only when its table arity is 0.
      bool isNullary = x.IsString ? arity == 0 : false;
      // Array inputs must have exactly one more element than the arity, because of the name slot.
      bool arityMatches = isNullary ? true : (x.Length == arity+1);
      if (arityMatches) {
        return parser.Invoke(x);
      }
      else {
        // On a mismatch the message is formatted with the I_M8d case type in its prefix and then
        // handed to ByteErrorThrower2.
        FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen(new ByteErrorThrower2(), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M8d>>>>,Microsoft.FSharp.Core.Unit,string,X64instr.I_M8d,System.Tuple<string,int,int,DataFormats.JSON.Value>>("parse error X64instr.I_M8d.%s: wrong arity: got %d expected %d (%A)"));
        // Applies name, observed length, expected length and value in one call; for "Setzb" sent
        // as a 2-element array with arity 0 this reports "got 2 expected 1" and throws.
        return FSharpFunc<string,int>.InvokeFast(new ByteStringPartialClosure(formatter), name, x.Length, arity+1, x);
      }
    }
  }
  /// <summary>
  /// Reads the object field "D" and parses it as a byte destination operand (M8), wrapped in an
  /// Iargs_D record.
  /// </summary>
  [Serializable]
  internal class DestArgsParser : FSharpFunc<DataFormats.JSON.Value,X64instr.Iargs_D<X64instr.M8>> {
    public FSharpFunc<DataFormats.JSON.Value,X64instr.M8> DestParser;
    internal DestArgsParser(FSharpFunc<DataFormats.JSON.Value,X64instr.M8> destParser) {
      this.DestParser = destParser;
    }
    public override X64instr.Iargs_D<X64instr.M8> Invoke(DataFormats.JSON.Value x) {
      return new X64instr.Iargs_D<X64instr.M8>(this.DestParser.Invoke(x["D"]));
    }
  }
  /// <summary>
  /// Reads only element 1 of an array, parses it as an M and wraps it as the S case of M8; element
  /// 0 is never inspected.
  /// </summary>
  [Serializable]
  internal class SourceOperandParser : FSharpFunc<DataFormats.JSON.Value,X64instr.M8> {
    public FSharpFunc<DataFormats.JSON.Value,X64instr.M> OperandParser;
    internal SourceOperandParser(FSharpFunc<DataFormats.JSON.Value,X64instr.M> operandParser) {
      this.OperandParser = operandParser;
    }
    public override X64instr.M8 Invoke(DataFormats.JSON.Value x) {
      return X64instr.M8.NewS(this.OperandParser.Invoke(x[1]));
    }
  }
  /// <summary>
  /// Throws its message as System.Exception. The M8 return type lets it end a formatting chain
  /// whose result must be an M8 operand.
  /// </summary>
  [Serializable]
  internal class OperandErrorThrower : FSharpFunc<string,X64instr.M8> {
    internal OperandErrorThrower() {}
    public override X64instr.M8 Invoke(string message) {
      throw new System.Exception(message);
    }
  }
}
