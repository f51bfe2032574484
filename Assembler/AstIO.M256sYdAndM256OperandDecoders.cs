/*
 * Decodes JSON values into X64instr.I_M128sYd and I_M256sYd instructions, their S/D argument
 * records and M256 operands, using F# function objects. A tagged parser takes the case name from a
 * bare JSON string or from element 0 of an array. It looks that name up in a table of (arity, case
 * parser), checks the array length against the arity, and hands the whole value to the case
 * parser. On an arity mismatch it builds an F# printf format and feeds the name, the actual
 * length, the expected length and the value through a chain of curried wrappers. The formatted
 * message then reaches a continuation that raises the error. Case parsers either return a fixed
 * union case or read an immediate from the "K" field of element 1.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using DataFormats;
using static X64instr;
using Value = DataFormats.JSON.Value;
using Ymm = X64instr.Y;
using IOp128Instr = X64instr.I_M128sYd;
using IOp256Instr = X64instr.I_M256sYd;
using Literal2 = X64instr.Lit;
using Mem128Operand = X64instr.M128;
using Operand = X64instr.M;
using Operand256 = X64instr.M256;

public static partial class AstIO
{
  /// <summary>
  /// Last link of the I_M128sYd error-message chain: it receives the offending Value and forwards
  /// it to the wrapped closure, which returns the continuation's result.
  /// </summary>
  [Serializable]
  internal class Op128ClosureWrapper : FSharpFunc<Value, IOp128Instr>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, IOp128Instr> WrappedFunc;
    internal Op128ClosureWrapper(FSharpFunc<Value, IOp128Instr> WrappedFunc)
    {
        this.WrappedFunc = WrappedFunc;
    }
    public override IOp128Instr Invoke(Value arg)
    {
       return this.WrappedFunc.Invoke(arg); }
  }
  /// <summary>
  /// Takes the expected length (arity + 1) and re-wraps the remaining function in
  /// Op128ClosureWrapper, so the next argument can be the Value.
  /// </summary>
  [Serializable]
  internal class Op128OneIntCurry : FSharpFunc<int, FSharpFunc<Value, IOp128Instr>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, IOp128Instr>> WrappedFunc;
    internal Op128OneIntCurry(FSharpFunc<int, FSharpFunc<Value, IOp128Instr>> WrappedFunc)
    {
        this.WrappedFunc = WrappedFunc;
    }
    public override FSharpFunc<Value, IOp128Instr> Invoke(int arg)
    {
       return (new AstIO.Op128ClosureWrapper(this.WrappedFunc.Invoke(arg))); }
  }
  /// <summary>
  /// Takes the actual array length and re-wraps the rest in Op128OneIntCurry; every link only
  /// forwards its one argument and changes no value.
  /// </summary>
  [Serializable]
  internal class Op128TwoIntCurry : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp128Instr>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp128Instr>>> WrappedFunc;
    internal Op128TwoIntCurry(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp128Instr>>> WrappedFunc)
    {
        this.WrappedFunc = WrappedFunc;
    }
    public override FSharpFunc<int, FSharpFunc<Value, IOp128Instr>> Invoke(int arg)
    {
       return (new AstIO.Op128OneIntCurry(this.WrappedFunc.Invoke(arg))); }
  }
  /// <summary>
  /// Entry of the chain: takes the case name for %s and returns Op128TwoIntCurry. The order name,
  /// got, expected, value must match the four placeholders of the format string.
  /// </summary>
  [Serializable]
  internal class Op128NamedCurry : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp128Instr>>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp128Instr>>>> WrappedFunc;
    internal Op128NamedCurry(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp128Instr>>>> WrappedFunc)
    {
        this.WrappedFunc = WrappedFunc;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp128Instr>>> Invoke(string arg)
    {
       return (new AstIO.Op128TwoIntCurry(this.WrappedFunc.Invoke(arg))); }
  }
  /// <summary>
  /// Dispatches one I_M128sYd JSON value to its case parser after checking that the number of
  /// elements fits the case's arity.
  /// </summary>
  [Serializable]
  internal class Op128TaggedParser : FSharpFunc<Value, IOp128Instr>
  {
    /// <summary>
    /// Maps a case name to (number of arguments after the name, parser). That parser gets the whole
    /// value, name included.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<Value, IOp128Instr>>> CaseTable;
    internal Op128TaggedParser(Dictionary<string, Tuple<int, FSharpFunc<Value, IOp128Instr>>> CaseTable)
    {
        this.CaseTable = CaseTable;
    }
    public override IOp128Instr Invoke(Value x)
    {
      // A bare string stands for a case without arguments; any other value is read as an array
      // whose element 0 is the name, e.g. ["Name", {...}].
      Value value = x.IsString ? x : x[0];
      string s = DataFormats.JSON.String_of_Value(value);
      // The dictionary indexer throws KeyNotFoundException for an unknown name, before any arity
      // check is made.
      Tuple<int, FSharpFunc<Value, IOp128Instr>> tuple = this.CaseTable[s];
      int item = tuple.Item1;
      FSharpFunc<Value, IOp128Instr> item2 = tuple.Item2;
      bool flag;
      // A bare string passes at once only when the table says arity 0.
      if (x.IsString)
      {
        flag = (item == 0);
      }
      else
      {
        flag = false;
      }
      bool flag2;
      if (flag)
      {
        flag2 = true;
      }
      else
      {
        // For arrays the length must be arity plus the name slot: arity 1 needs exactly 2
        // elements.
        flag2 = (x.Length == item + 1);
      }
      if (flag2)
      {
         // The case parser gets x unchanged, so it finds its own arguments from index 1 on.
         return item2.Invoke(x); }
      // Wrong arity: builds a formatter whose finished string is passed to
      // ParseFailureThrowerM128sYd. The curried function it returns takes the name, two ints and
      // the Value for %A.
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp128Instr>>>> fSharpFunc = PrintfModule.PrintFormatToStringThen<IOp128Instr, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp128Instr>>>>>(new AstIO.ParseFailureThrowerM128sYd(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp128Instr>>>>, Unit, string, IOp128Instr, Tuple<string, int, int, Value>>("parse error X64instr.I_M128sYd.%s: wrong arity: got %d expected %d (%A)"));
       // Applies all four format arguments at once. For example, a case of arity 1 given as
       // ["Name"] reports got 1 expected 2.
       return FSharpFunc<string, int>.InvokeFast<int, Value, IOp128Instr>((new AstIO.Op128NamedCurry(fSharpFunc)), s, x.Length, item + 1, x); }
  }
  /// <summary>
  /// Builds the source/destination record from the object fields "S" (a 128-bit memory operand) and
  /// "D" (a Ymm register); a missing field surfaces as whatever the Value indexer does.
  /// </summary>
  [Serializable]
  internal class Op128ArgsParser : FSharpFunc<Value, Iargs_S_D<Mem128Operand, Ymm>>
  {
    public FSharpFunc<Value, Ymm> DestParser;
    public FSharpFunc<Value, Mem128Operand> SourceParser128;
    internal Op128ArgsParser(FSharpFunc<Value, Ymm> DestParser, FSharpFunc<Value, Mem128Operand> SourceParser128)
    {
        this.DestParser = DestParser;
        this.SourceParser128 = SourceParser128;
    }
    public override Iargs_S_D<Mem128Operand, Ymm> Invoke(Value x)
    {
       // The record constructor takes the source first and the destination second, the reverse of
       // this class's constructor parameters.
       return new Iargs_S_D<Mem128Operand, Ymm>(this.SourceParser128.Invoke(x["S"]), this.DestParser.Invoke(x["D"])); }
  }
  /// <summary>
  /// Constant case parser: ignores its input and returns the argument-less union case; its table
  /// entry should carry arity 0.
  /// </summary>
  [Serializable]
  internal class VlddquParser : FSharpFunc<Value, IOp256Instr>
  {
    internal VlddquParser()
    {
    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.Vlddqu; }
  }
  /// <summary>
  /// Like the other fixed-case parsers from here on, this returns the shared union value without
  /// reading x.
  /// </summary>
  [Serializable]
  internal class VmovapdParser2 : FSharpFunc<Value, IOp256Instr>
  {
    internal VmovapdParser2()
    {

    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.Vmovapd; }
  }
  [Serializable]
  internal class VmovapsParser2 : FSharpFunc<Value, IOp256Instr>
  {
    internal VmovapsParser2()
    {

    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.Vmovaps; }
  }
  [Serializable]
  internal class VmovdqaParser2 : FSharpFunc<Value, IOp256Instr>
  {
    internal VmovdqaParser2()
    {

    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.Vmovdqa; }
  }
  [Serializable]
  internal class VmovdquParser2 : FSharpFunc<Value, IOp256Instr>
  {
    internal VmovdquParser2()
    {

    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.Vmovdqu; }
  }
  [Serializable]
  internal class VmovupdParser2 : FSharpFunc<Value, IOp256Instr>
  {
    internal VmovupdParser2()
    {

    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.Vmovupd; }
  }
  [Serializable]
  internal class VmovupsParser2 : FSharpFunc<Value, IOp256Instr>
  {
    internal VmovupsParser2()
    {

    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.Vmovups; }
  }
  [Serializable]
  internal class VmovddupParser : FSharpFunc<Value, IOp256Instr>
  {
    internal VmovddupParser()
    {

    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.Vmovddup; }
  }
  [Serializable]
  internal class VrcppsParser2 : FSharpFunc<Value, IOp256Instr>
  {
    internal VrcppsParser2()
    {

    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.Vrcpps; }
  }
  /// <summary>
  /// Reads the immediate from x[1]["K"]: x is the whole tagged array, element 1 is the argument
  /// object. The parsed expression is wrapped in Lit, so the entry should carry arity 1.
  /// </summary>
  [Serializable]
  internal class VroundpdLitParser : FSharpFunc<Value, IOp256Instr>
  {
    public FSharpFunc<Value, Iexpr> LitExprParser;
    internal VroundpdLitParser(FSharpFunc<Value, Iexpr> LitExprParser)
    {
        this.LitExprParser = LitExprParser;
    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.NewVroundpd(new Literal2(this.LitExprParser.Invoke(x[1]["K"]))); }
  }
  /// <summary>
  /// Same shape as VroundpdLitParser: the immediate at x[1]["K"] becomes a Lit for the Vroundps
  /// case.
  /// </summary>
  [Serializable]
  internal class VroundpsLitParser : FSharpFunc<Value, IOp256Instr>
  {
    public FSharpFunc<Value, Iexpr> LitExprParser;
    internal VroundpsLitParser(FSharpFunc<Value, Iexpr> LitExprParser)
    {
        this.LitExprParser = LitExprParser;
    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.NewVroundps(new Literal2(this.LitExprParser.Invoke(x[1]["K"]))); }
  }
  [Serializable]
  internal class VrsqrtpsParser2 : FSharpFunc<Value, IOp256Instr>
  {
    internal VrsqrtpsParser2()
    {

    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.Vrsqrtps; }
  }
  /// <summary>
  /// Same shape as the round parsers: the immediate at x[1]["K"] becomes a Lit for the Vpermilpd
  /// case.
  /// </summary>
  [Serializable]
  internal class VpermilpdLitParser : FSharpFunc<Value, IOp256Instr>
  {
    public FSharpFunc<Value, Iexpr> LitExprParser;
    internal VpermilpdLitParser(FSharpFunc<Value, Iexpr> LitExprParser)
    {
        this.LitExprParser = LitExprParser;
    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.NewVpermilpd(new Literal2(this.LitExprParser.Invoke(x[1]["K"]))); }
  }
  /// <summary>
  /// Same shape again: the immediate at x[1]["K"] becomes a Lit for the Vpermilps case.
  /// </summary>
  [Serializable]
  internal class VpermilpsLitParser : FSharpFunc<Value, IOp256Instr>
  {
    public FSharpFunc<Value, Iexpr> LitExprParser;
    internal VpermilpsLitParser(FSharpFunc<Value, Iexpr> LitExprParser)
    {
        this.LitExprParser = LitExprParser;
    }
    public override IOp256Instr Invoke(Value x)
    {
       return IOp256Instr.NewVpermilps(new Literal2(this.LitExprParser.Invoke(x[1]["K"]))); }
  }
  /// <summary>
  /// Continuation for I_M256sYd arity errors. It always throws System.Exception carrying the
  /// formatted message; its return type only lets it sit where an instruction is expected.
  /// </summary>
  [Serializable]
  internal class ThrowParseError : FSharpFunc<string, IOp256Instr>
  {
    internal ThrowParseError()
    {

    }
    public override IOp256Instr Invoke(string message)
    {
       throw new Exception(message); }
  }
  /// <summary>
  /// Last link of the I_M256sYd error chain; it mirrors Op128ClosureWrapper for the 256-bit
  /// instruction type.
  /// </summary>
  [Serializable]
  internal class Op256ClosureWrapper : FSharpFunc<Value, IOp256Instr>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, IOp256Instr> WrappedFunc;
    internal Op256ClosureWrapper(FSharpFunc<Value, IOp256Instr> WrappedFunc)
    {
        this.WrappedFunc = WrappedFunc;
    }
    public override IOp256Instr Invoke(Value arg)
    {
       return this.WrappedFunc.Invoke(arg); }
  }
  /// <summary>
  /// Takes the expected length and wraps the rest in Op256ClosureWrapper.
  /// </summary>
  [Serializable]
  internal class Op256OneIntCurry : FSharpFunc<int, FSharpFunc<Value, IOp256Instr>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, IOp256Instr>> WrappedFunc;
    internal Op256OneIntCurry(FSharpFunc<int, FSharpFunc<Value, IOp256Instr>> WrappedFunc)
    {
        this.WrappedFunc = WrappedFunc;
    }
    public override FSharpFunc<Value, IOp256Instr> Invoke(int arg)
    {
       return new AstIO.Op256ClosureWrapper(this.WrappedFunc.Invoke(arg)); }
  }
  /// <summary>
  /// Takes the actual length and wraps the rest in Op256OneIntCurry.
  /// </summary>
  [Serializable]
  internal class Op256TwoIntCurry : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp256Instr>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp256Instr>>> WrappedFunc;
    internal Op256TwoIntCurry(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp256Instr>>> WrappedFunc)
    {
        this.WrappedFunc = WrappedFunc;
    }
    public override FSharpFunc<int, FSharpFunc<Value, IOp256Instr>> Invoke(int arg)
    {
       return new AstIO.Op256OneIntCurry(this.WrappedFunc.Invoke(arg)); }
  }
  /// <summary>
  /// Takes the case name and returns Op256TwoIntCurry; the argument order must keep matching the
  /// format string's placeholders.
  /// </summary>
  [Serializable]
  internal class Op256NamedCurry : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp256Instr>>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp256Instr>>>> WrappedFunc;
    internal Op256NamedCurry(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp256Instr>>>> WrappedFunc)
    {
        this.WrappedFunc = WrappedFunc;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp256Instr>>> Invoke(string arg)
    {
       return new AstIO.Op256TwoIntCurry(this.WrappedFunc.Invoke(arg)); }
  }
  /// <summary>
  /// Same dispatch and arity check as Op128TaggedParser, for I_M256sYd; changes to one should be
  /// mirrored in the other.
  /// </summary>
  [Serializable]
  internal class Op256TaggedParser : FSharpFunc<Value, IOp256Instr>
  {
    public Dictionary<string, Tuple<int, FSharpFunc<Value, IOp256Instr>>> CaseTable;
    internal Op256TaggedParser(Dictionary<string, Tuple<int, FSharpFunc<Value, IOp256Instr>>> CaseTable)
    {
        this.CaseTable = CaseTable;
    }
    public override IOp256Instr Invoke(Value x)
    {
      // Name is the string itself for argument-less cases, otherwise element 0 of the array.
      Value value = x.IsString ? x : x[0];
      string s = DataFormats.JSON.String_of_Value(value);
      Tuple<int, FSharpFunc<Value, IOp256Instr>> tuple = this.CaseTable[s];
      int item = tuple.Item1;
      FSharpFunc<Value, IOp256Instr> item2 = tuple.Item2;
      bool flag;
      if (x.IsString)
      {
        flag = (item == 0);
      }
      else
      {
        flag = false;
      }
      bool flag2;
      // A bare string passes only for arity 0; otherwise the length must equal arity + 1.
      if (flag)
      {
        flag2 = true;
      }
      else
      {
        flag2 = (x.Length == item + 1);
      }
      if (flag2)
      {
         return item2.Invoke(x); }
      // The message names I_M256sYd, and the continuation is ThrowParseError, so an arity mismatch
      // ends in an Exception with that text.
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp256Instr>>>> fSharpFunc = PrintfModule.PrintFormatToStringThen<IOp256Instr, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp256Instr>>>>>(new AstIO.ThrowParseError(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IOp256Instr>>>>, Unit, string, IOp256Instr, Tuple<string, int, int, Value>>("parse error X64instr.I_M256sYd.%s: wrong arity: got %d expected %d (%A)"));
       // Passes name, actual length, expected length and the value through Op256NamedCurry into
       // the formatter.
       return FSharpFunc<string, int>.InvokeFast<int, Value, IOp256Instr>((new AstIO.Op256NamedCurry(fSharpFunc)), s, x.Length, item + 1, x); }
  }
  /// <summary>
  /// Reads source "S" as an M256 operand and destination "D" as a Ymm register into the argument
  /// record, source first.
  /// </summary>
  [Serializable]
  internal class Op256ArgsParser : FSharpFunc<Value, Iargs_S_D<Operand256, Ymm>>
  {
    public FSharpFunc<Value, Ymm> DestParser;
    public FSharpFunc<Value, Operand256> SourceParser256;
    internal Op256ArgsParser(FSharpFunc<Value, Ymm> DestParser, FSharpFunc<Value, Operand256> SourceParser256)
    {
        this.DestParser = DestParser;
        this.SourceParser256 = SourceParser256;
    }
    public override Iargs_S_D<Operand256, Ymm> Invoke(Value x)
    {
       return new Iargs_S_D<Operand256, Ymm>(this.SourceParser256.Invoke(x["S"]), this.DestParser.Invoke(x["D"])); }
  }
  /// <summary>
  /// Builds the M256 case S from element 1 of a tagged array such as ["S", operand], delegating the
  /// inner operand to a general M parser.
  /// </summary>
  [Serializable]
  internal class Operand256NewSParser : FSharpFunc<Value, Operand256>
  {
    public FSharpFunc<Value, Operand> OperandParser;
    internal Operand256NewSParser(FSharpFunc<Value, Operand> OperandParser)
    {
        this.OperandParser = OperandParser;
    }
    public override Operand256 Invoke(Value x)
    {
       // Element 0, the tag, is not checked here; any selection by tag must already have happened
       // before this parser runs.
       return Operand256.NewS(this.OperandParser.Invoke(x[1])); }
  }
  /// <summary>
  /// Error continuation for M256 decoding: always throws System.Exception with the formatted
  /// message, typed to return an M256.
  /// </summary>
  [Serializable]
  internal class ThrowOperand256ParseError : FSharpFunc<string, Operand256>
  {
    internal ThrowOperand256ParseError()
    {

    }
    public override Operand256 Invoke(string message)
    {
       throw new Exception(message); }
  }
  /// <summary>
  /// Innermost link of a curried chain ending in an M256; it forwards the Value unchanged.
  /// </summary>
  [Serializable]
  internal class Operand256ClosureWrapper : FSharpFunc<Value, Operand256>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, Operand256> WrappedFunc;
    internal Operand256ClosureWrapper(FSharpFunc<Value, Operand256> WrappedFunc)
    {
        this.WrappedFunc = WrappedFunc;
    }
    public override Operand256 Invoke(Value arg)
    {
       return this.WrappedFunc.Invoke(arg); }
  }
  /// <summary>
  /// Takes one int and wraps the remaining function in Operand256ClosureWrapper.
  /// </summary>
  [Serializable]
  internal class Operand256OneIntCurry : FSharpFunc<int, FSharpFunc<Value, Operand256>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, Operand256>> WrappedFunc;
    internal Operand256OneIntCurry(FSharpFunc<int, FSharpFunc<Value, Operand256>> WrappedFunc)
    {
        this.WrappedFunc = WrappedFunc;
    }
    public override FSharpFunc<Value, Operand256> Invoke(int arg)
    {
       return new AstIO.Operand256ClosureWrapper(this.WrappedFunc.Invoke(arg)); }
  }
  /// <summary>
  /// Takes one int and wraps the remaining function in Operand256OneIntCurry, the same shape as the
  /// I_M256sYd chain.
  /// </summary>
  [Serializable]
  internal class Operand256TwoIntCurry : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Operand256>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Operand256>>> WrappedFunc;
    internal Operand256TwoIntCurry(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Operand256>>> WrappedFunc)
    {
        this.WrappedFunc = WrappedFunc;
    }
    public override FSharpFunc<int, FSharpFunc<Value, Operand256>> Invoke(int arg)
    {
       return new AstIO.Operand256OneIntCurry(this.WrappedFunc.Invoke(arg)); }
  }
}
