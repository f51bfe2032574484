/*
 * Turns JSON values into x64 operation tags and register operand pairs. A dispatcher reads a case
 * name from either a bare JSON string or the first element of an array. It looks that name up in a
 * case table, checks the array length against the arity stored there, and hands the whole value to
 * that case's parser. If the length is wrong, an F# printf format is built whose continuation
 * receives the formatted message, and the message's arguments are fed through a chain of
 * one-argument closures. Most case parsers return a fixed union case, while the shift-double cases
 * read a "K" expression from the array's second element.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using JSON = DataFormats.JSON;
using Value = DataFormats.JSON.Value;
using Reg32 = X64instr.R32;
using Reg64 = X64instr.R64;
using Reg32Reg32Op = X64instr.I_R32sR32ds;
using Reg64Reg64Op = X64instr.I_R64sR64ds;
using Iexpr = X64instr.Iexpr;
using Literal2 = X64instr.Lit;
using I_M8sR8d = X64instr.I_M8sR8d;

public static partial class AstIO {
  internal partial class R32NameCurry : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32Reg32Op>>>>
  {
    /// <summary>
    /// Applies the wrapped curried function to the case name, then wraps the partial result in
    /// R32IntPairCurry so the remaining arguments are taken one at a time.
    /// </summary>
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32Reg32Op>>> Invoke(string arg10)
    {
      var clo2 = this.Inner.Invoke(arg10);
      return new R32IntPairCurry(clo2);
    }
  }
  /// <summary>
  /// Dispatches a JSON value to the parser for one I_R32sR32ds case, using a table built elsewhere.
  /// </summary>
  internal class R32sR32dsParser : FSharpFunc<Value, Reg32Reg32Op>
  {
    /// <summary>
    /// Maps each case name to the number of arguments that follow the name in the array form,
    /// paired with the parser for that case.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<Value, Reg32Reg32Op>>> CaseTable;
    internal R32sR32dsParser(Dictionary<string, Tuple<int, FSharpFunc<Value, Reg32Reg32Op>>> caseTable)
    {
      this.CaseTable = caseTable;
    }
    public override Reg32Reg32Op Invoke(Value x)
    {
      // A bare string is its own tag; otherwise the tag is element 0, as in ["Name", args].
      var tag = JSON.String_of_Value(x.IsString ? x : x[0]);
      // The Dictionary indexer throws KeyNotFoundException for a name that is not in the table, so
      // unknown cases fail here, before any arity check.
      var entry = this.CaseTable[tag];
      var arity = entry.Item1;
      var f = entry.Item2;
      // Since && binds tighter than ||, this reads (string and arity 0) or (length == arity + 1).
      // For example, an entry with arity 1 accepts a two-element array such as ["Name", {...}].
      // The whole value x, not only its arguments, is passed on, so case parsers index into it
      // themselves.
      if (x.IsString && arity == 0 || x.Length == arity+1) {
        return f.Invoke(x);
      } else {
        // The four format holes are filled in order by the name, the actual length, the expected
        // length and the value. The completed string is passed to ErrorThrowerR32.
        var fail = PrintfModule.PrintFormatToStringThen<Reg32Reg32Op, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32Reg32Op>>>>>(new ErrorThrowerR32(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg32Reg32Op>>>>, Unit, string, Reg32Reg32Op, Tuple<string, int, int, Value>>("parse error X64instr.I_R32sR32ds.%s: wrong arity: got %d expected %d (%A)"));
        // Supplies all four arguments in one call. For example, ["Name"] against an arity-1 entry
        // reports got 1 expected 2.
        return FSharpFunc<string, int>.InvokeFast<int, Value, Reg32Reg32Op>(new R32NameCurry(fail), tag, x.Length, arity+1, x);
      }
    }
  }
  /// <summary>
  /// Reads the "S" and "DS" fields of a JSON object, parsing each one with the same register
  /// parser.
  /// </summary>
  internal class R32PairParser : FSharpFunc<Value, X64instr.Iargs_S_DS<Reg32, Reg32>>
  {
  public FSharpFunc<Value, Reg32> R32Parser;
  internal R32PairParser(FSharpFunc<Value, Reg32> r32Parser)
  {
    this.R32Parser = r32Parser;
  }
    public override X64instr.Iargs_S_DS<Reg32, Reg32> Invoke(Value x)
    {
      // "S" is parsed before "DS", so when both are malformed the error from "S" surfaces first.
      return new X64instr.Iargs_S_DS<Reg32, Reg32>( R32Parser.Invoke(x["S"]),  R32Parser.Invoke(x["DS"]));
    }
  }
  /// <summary>
  /// Ignores its input; the dispatcher has already matched the tag and checked the arity.
  /// </summary>
  internal class AdcqParser3 : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal AdcqParser3()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Adcq;
    }
  }
  internal class AddqParser3 : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal AddqParser3()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Addq;
    }
  }
  internal class AndqParser3 : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal AndqParser3()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Andq;
    }
  }
  internal class BtcqParser3 : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal BtcqParser3()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Btcq;
    }
  }
  internal class BtrqParser3 : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal BtrqParser3()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Btrq;
    }
  }
  internal class BtsqParser3 : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal BtsqParser3()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Btsq;
    }
  }
  /// <summary>
  /// Like the other fixed-case parsers, returns a shared union case whatever the value's contents.
  /// </summary>
  internal class Crc32qParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal Crc32qParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Crc32q;
    }
  }
  internal class ImulqParser2 : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal ImulqParser2()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Imulq;
    }
  }
  internal class OrqParser3 : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal OrqParser3()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Orq;
    }
  }
  internal class SbbqParser3 : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal SbbqParser3()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Sbbq;
    }
  }
  internal class ShldqParser2 : FSharpFunc<Value, Reg64Reg64Op>
  {
  public FSharpFunc<Value, Iexpr> ExprParser;
  internal ShldqParser2(FSharpFunc<Value, Iexpr> exprParser)
  {
    this.ExprParser = exprParser;
  }
    /// <summary>
    /// Expects x to be the full array ["Name", {"K": ...}]. Element 1 exists only when the array
    /// has at least two elements, which the dispatcher's length check guarantees when this case's
    /// table arity is 1.
    /// </summary>
    public override Reg64Reg64Op Invoke(Value x)
    {
      var args = x[1];
      // The "K" field is parsed as an expression and wrapped in Literal2 before it becomes the
      // case's single field.
      return Reg64Reg64Op.NewShldq(new Literal2(this.ExprParser.Invoke(args["K"])));
    }
  }
  internal class ShrdqParser2 : FSharpFunc<Value, Reg64Reg64Op>
  {
  public FSharpFunc<Value, Iexpr> ExprParser;
  internal ShrdqParser2(FSharpFunc<Value, Iexpr> exprParser)
  {
    this.ExprParser = exprParser;
  }
    /// <summary>
    /// Same shape as ShldqParser2: reads "K" from element 1 and builds the case from it.
    /// </summary>
    public override Reg64Reg64Op Invoke(Value x)
    {
      var args = x[1];
      return Reg64Reg64Op.NewShrdq(new Literal2(this.ExprParser.Invoke(args["K"])));
    }
  }
  internal class SubqParser3 : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal SubqParser3()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Subq;
    }
  }
  internal class XorqParser3 : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal XorqParser3()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Xorq;
    }
  }
  /// <summary>
  /// The conditional-move parsers from here on all return their fixed case and never read the
  /// value.
  /// </summary>
  internal class CmovaqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovaqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovaq;
    }
  }
  internal class CmovcqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovcqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovcq;
    }
  }
  internal class CmovgqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovgqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovgq;
    }
  }
  internal class CmovlqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovlqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovlq;
    }
  }
  internal class CmovnaqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovnaqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovnaq;
    }
  }
  internal class CmovncqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovncqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovncq;
    }
  }
  internal class CmovngqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovngqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovngq;
    }
  }
  internal class CmovnlqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovnlqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovnlq;
    }
  }
  internal class CmovnpqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovnpqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovnpq;
    }
  }
  internal class CmovpqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovpqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovpq;
    }
  }
  internal class CmovzqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovzqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovzq;
    }
  }
  internal class CmovnzqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovnzqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovnzq;
    }
  }
  internal class CmovnoqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovnoqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovnoq;
    }
  }
  internal class CmovnsqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovnsqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovnsq;
    }
  }
  internal class CmovoqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovoqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovoq;
    }
  }
  internal class CmovsqParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    internal CmovsqParser()
    {
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      return Reg64Reg64Op.Cmovsq;
    }
  }
  /// <summary>
  /// The continuation for the arity error: it receives the message printf has formatted and throws
  /// it as a plain Exception. The Reg64Reg64Op return type exists only to match the format's result
  /// type, since no value is ever returned.
  /// </summary>
  internal class R64sR64dsErrorThrower : FSharpFunc<string, Reg64Reg64Op>
  {
    internal R64sR64dsErrorThrower()
    {
    }
    public override Reg64Reg64Op Invoke(string message)
    {
      throw new Exception(message);
    }
  }
  /// <summary>
  /// The last link of the error-argument chain: forwards the offending JSON value to the function
  /// it wraps.
  /// </summary>
  internal class R64sR64dsValueClosure : FSharpFunc<Value, Reg64Reg64Op>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<Value, Reg64Reg64Op> ValueFunc;
    internal R64sR64dsValueClosure(FSharpFunc<Value, Reg64Reg64Op> valueFunc)
    {
      this.ValueFunc = valueFunc;
    }
    public override Reg64Reg64Op Invoke(Value arg40)
    {
      return ValueFunc.Invoke(arg40);
    }
  }
  /// <summary>
  /// Takes the expected length, applies it to the wrapped function, and wraps the result so the
  /// next call supplies the value.
  /// </summary>
  internal class R64sR64dsIntClosure : FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>> IntArgFunc;
    internal R64sR64dsIntClosure(FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>> intArgFunc)
    {
      this.IntArgFunc = intArgFunc;
    }
    public override FSharpFunc<Value, Reg64Reg64Op> Invoke(int arg30)
    {
      var clo4 = this.IntArgFunc.Invoke(arg30);
      return new R64sR64dsValueClosure(clo4);
    }
  }
  /// <summary>
  /// Takes the actual length, applies it, and passes the rest of the chain to R64sR64dsIntClosure.
  /// </summary>
  internal class R64sR64dsTwoIntClosure : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>>> IntArgFunc;
    internal R64sR64dsTwoIntClosure(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>>> intArgFunc)
    {
      this.IntArgFunc = intArgFunc;
    }
    public override FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>> Invoke(int arg20)
    {
      var clo3 = this.IntArgFunc.Invoke(arg20);
      return new R64sR64dsIntClosure(clo3);
    }
  }
  /// <summary>
  /// The head of the chain. The call order is name, actual length, expected length, value, which
  /// matches the order of the format holes.
  /// </summary>
  internal class R64sR64dsNameClosure : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>>>> NameFunc;
    internal R64sR64dsNameClosure(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>>>> nameFunc)
    {
      this.NameFunc = nameFunc;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>>> Invoke(string arg10)
    {
      var clo2 = this.NameFunc.Invoke(arg10);
      return new R64sR64dsTwoIntClosure(clo2);
    }
  }
  /// <summary>
  /// The 64-bit counterpart of R32sR32dsParser, with the same tag lookup, arity rule and error
  /// path.
  /// </summary>
  internal class R64sR64dsParser : FSharpFunc<Value, Reg64Reg64Op>
  {
    public Dictionary<string, Tuple<int, FSharpFunc<Value, Reg64Reg64Op>>> CaseTable;
    internal R64sR64dsParser(Dictionary<string, Tuple<int, FSharpFunc<Value, Reg64Reg64Op>>> caseTable)
    {
      this.CaseTable = caseTable;
    }
    public override Reg64Reg64Op Invoke(Value x)
    {
      // For a bare string the value is the tag; otherwise element 0 is. The tag is then used as
      // the CaseTable key.
      var tag = JSON.String_of_Value(x.IsString ? x : x[0]);
      var entry = this.CaseTable[tag];
      var arity = entry.Item1;
      var f = entry.Item2;
      // Example: an arity-0 entry accepts either "Name" or ["Name"], because a one-element array
      // has length 0 + 1.
      if (x.IsString && arity == 0 || x.Length == arity+1) {
        return f.Invoke(x);
      } else {
        // Because the continuation always throws, the return on the next line never produces an
        // instruction on this path.
        var fail = PrintfModule.PrintFormatToStringThen<Reg64Reg64Op, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>>>>>(new R64sR64dsErrorThrower(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64Reg64Op>>>>, Unit, string, Reg64Reg64Op, Tuple<string, int, int, Value>>("parse error X64instr.I_R64sR64ds.%s: wrong arity: got %d expected %d (%A)"));
        // Builds the closure chain and applies tag, x.Length, arity + 1 and x at once. For
        // example, ["Name", a, b] against arity 1 throws "got 3 expected 2".
        return FSharpFunc<string, int>.InvokeFast<int, Value, Reg64Reg64Op>(new R64sR64dsNameClosure(fail), tag, x.Length, arity+1, x);
      }
    }
  }
  /// <summary>
  /// Same as R32PairParser, but with 64-bit registers.
  /// </summary>
  internal class R64PairParser : FSharpFunc<Value, X64instr.Iargs_S_DS<Reg64, Reg64>>
  {
  public FSharpFunc<Value, Reg64> R64Parser;
  internal R64PairParser(FSharpFunc<Value, Reg64> r64Parser)
  {
    this.R64Parser = r64Parser;
  }
    public override X64instr.Iargs_S_DS<Reg64, Reg64> Invoke(Value x)
    {
      return new X64instr.Iargs_S_DS<Reg64, Reg64>( R64Parser.Invoke(x["S"]),  R64Parser.Invoke(x["DS"]));
    }
  }
  /// <summary>
  /// Returns the fixed Movb case and ignores its input.
  /// </summary>
  internal class MovbParser : FSharpFunc<Value, I_M8sR8d>
  {
    internal MovbParser()
    {
    }
    public override I_M8sR8d Invoke(Value x)
    {
      return I_M8sR8d.Movb;
    }
  }
  /// <summary>
  /// Error continuation for I_M8sR8d, mirroring R64sR64dsErrorThrower: it throws the formatted
  /// message.
  /// </summary>
  internal class M8sR8dErrorThrower : FSharpFunc<string, I_M8sR8d>
  {
    internal M8sR8dErrorThrower()
    {
    }
    public override I_M8sR8d Invoke(string message)
    {
      throw new Exception(message);
    }
  }
  /// <summary>
  /// Forwards the final value argument, completing the I_M8sR8d error-argument chain.
  /// </summary>
  internal class M8sR8dValueClosure : FSharpFunc<Value, I_M8sR8d>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<Value, I_M8sR8d> ValueFunc;
    internal M8sR8dValueClosure(FSharpFunc<Value, I_M8sR8d> valueFunc)
    {
      this.ValueFunc = valueFunc;
    }
    public override I_M8sR8d Invoke(Value arg40)
    {
      return ValueFunc.Invoke(arg40);
    }
  }
  /// <summary>
  /// Applies the expected length, then wraps the result so the value comes next.
  /// </summary>
  internal class M8sR8dIntClosure : FSharpFunc<int, FSharpFunc<Value, I_M8sR8d>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, FSharpFunc<Value, I_M8sR8d>> IntArgFunc;
    internal M8sR8dIntClosure(FSharpFunc<int, FSharpFunc<Value, I_M8sR8d>> intArgFunc)
    {
      this.IntArgFunc = intArgFunc;
    }
    public override FSharpFunc<Value, I_M8sR8d> Invoke(int arg30)
    {
      var clo4 = this.IntArgFunc.Invoke(arg30);
      return new M8sR8dValueClosure(clo4);
    }
  }
  /// <summary>
  /// Applies the actual length and hands the remainder to M8sR8dIntClosure.
  /// </summary>
  internal class M8sR8dTwoIntClosure : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8d>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8d>>> IntArgFunc;
    internal M8sR8dTwoIntClosure(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8d>>> intArgFunc)
    {
      this.IntArgFunc = intArgFunc;
    }
    public override FSharpFunc<int, FSharpFunc<Value, I_M8sR8d>> Invoke(int arg20)
    {
      var clo3 = this.IntArgFunc.Invoke(arg20);
      return new M8sR8dIntClosure(clo3);
    }
  }
}
