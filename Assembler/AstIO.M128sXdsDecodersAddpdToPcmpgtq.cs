/*
 * Turns JSON values into instruction cases. TokenDispatcher reads a case name from a JSON string
 * or from element 0 of a JSON array, and looks up that name's arity and parser in a table supplied
 * at construction. If the element count fits, it hands the whole value to that parser; otherwise
 * it builds a wrong-arity message through a chain of curried wrapper objects.
 * SourceDestArgsParser2 builds a source/destination operand pair from the "S" and "DS" members of
 * an object. Each remaining class yields one M128SXdsInstruction case, reading an immediate from
 * the object at element 1 when that case carries one.
 */
using System;
using System.Collections.Generic;
using DataFormats;
using static X64instr;
using Microsoft.FSharp.Core;
using Value = DataFormats.JSON.Value;
using DoubleScalarInstr = X64instr.I_M64sXds;
using Literal2 = X64instr.Lit;
using M128SXdsInstruction = X64instr.I_M128sXds;
using Mem64 = X64instr.M64;
using Xmm = X64instr.X;
public static partial class AstIO
{
  internal partial class Arity64Partial2 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,DoubleScalarInstr>>>
  {
    /// <summary>
    /// Holds a curried function that still needs two ints and a Value. In this file it is created
    /// by CurriedStringParser.Invoke, wrapping the formatter once the case name has been applied,
    /// so each pending argument gets its own wrapper object.
    /// </summary>
    internal Arity64Partial2(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,DoubleScalarInstr>>> innerFunc)
    {
      this.InnerFunc = innerFunc;
    }
    /// <summary>
    /// Applies the next int and wraps what is left, a function of one int and a Value, in
    /// Arity64Partial1. On TokenDispatcher's error path this int is the actual element count of the
    /// rejected value.
    /// </summary>
    public override FSharpFunc<int,FSharpFunc<Value,DoubleScalarInstr>> Invoke(int arg20)
    {
      return new Arity64Partial1(this.InnerFunc.Invoke(arg20));
    }
  }
  /// <summary>
  /// Function object for the four-argument message formatter, which takes a string, two ints and
  /// then the offending Value. TokenDispatcher wraps its printf-built formatter in this class
  /// before supplying all four arguments.
  /// </summary>
  [Serializable]
  internal class CurriedStringParser : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,DoubleScalarInstr>>>>
  {
    /// <summary>
    /// Hidden from the debugger's variable view; this is the formatter whose arguments are fed in
    /// through the wrapper chain.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,DoubleScalarInstr>>>> Parser;
    internal CurriedStringParser(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,DoubleScalarInstr>>>> parser)
    {
      this.Parser = parser;
    }
    /// <summary>
    /// Applies the first argument, the case name, and returns the remaining three-argument function
    /// wrapped in Arity64Partial2. On the dispatcher's error path that function then expects
    /// x.Length, the expected count and x itself.
    /// </summary>
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,DoubleScalarInstr>>> Invoke(string arg10)
    {
      return new Arity64Partial2(this.Parser.Invoke(arg10));
    }
  }
  /// <summary>
  /// Decodes one instruction value: picks a parser by case name, checks the element count, and only
  /// then delegates.
  /// </summary>
  [Serializable]
  internal class TokenDispatcher : FSharpFunc<Value,DoubleScalarInstr>
  {
    /// <summary>
    /// Maps a case name to its arity, meaning the number of arguments after the name, and to the
    /// parser that builds the case from the full JSON value. The dictionary is stored by reference,
    /// so later changes made by its owner are seen by this dispatcher.
    /// </summary>
    public Dictionary<string,Tuple<int,FSharpFunc<Value,DoubleScalarInstr>>> CaseTable;
    internal TokenDispatcher(Dictionary<string,Tuple<int,FSharpFunc<Value,DoubleScalarInstr>>> caseTable)
    {
      this.CaseTable = caseTable;
    }
    public override DoubleScalarInstr Invoke(Value x)
    {
      // A bare JSON string names a case with no arguments; otherwise element 0 of the array holds
      // the name.
      Value caseValue;
      if (x.IsString)
      {
        caseValue = x;
      }
      else
      {
        caseValue = x[0];
      }
      string caseName = JSON.String_of_Value(caseValue);
      // The Dictionary indexer throws KeyNotFoundException for a name that is not in the table,
      // before any arity check runs.
      Tuple<int,FSharpFunc<Value,DoubleScalarInstr>> entry = this.CaseTable[caseName];
      int arity = entry.Item1;
      FSharpFunc<Value,DoubleScalarInstr> parser = entry.Item2;
      // A bare string passes at once only when its case has arity 0; an array never takes this
      // shortcut, even for an arity-0 case.
      bool nullaryMatch;
      if (x.IsString)
      {
        nullaryMatch = 0 == arity;
      }
      else
      {
        nullaryMatch = false;
      }
      bool arityMatches;
      if (nullaryMatch)
      {
        arityMatches = true;
      }
      else
      {
        // An array must hold the name plus exactly arity arguments. Example: with arity 1,
        // ["Name", {...}] has Length 2 = 1 + 1 and passes, while ["Name"] alone has Length 1 and
        // falls to the error branch. A bare string whose case has a nonzero arity also lands here
        // and is judged by its Length.
        arityMatches = x.Length == arity + 1;
      }
      if (arityMatches)
      {
        // The parser receives the whole value with the name still in it, so an argument parser has
        // to index past element 0.
        return parser.Invoke(x);
      }
      else
      {
        // Builds a curried formatter from the printf format, whose four holes take the case name,
        // the actual element count, the expected count and the value itself (printed with %A).
        // When all four are applied, the finished string goes to Error64Thrower, and whatever that
        // continuation returns becomes this method's result.
        FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,DoubleScalarInstr>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<DoubleScalarInstr,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,DoubleScalarInstr>>>>>(new Error64Thrower(),new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,DoubleScalarInstr>>>>,Microsoft.FSharp.Core.Unit,string,DoubleScalarInstr,System.Tuple<string,int,int,Value>>("parse error X64instr.I_M64sXds.%s: wrong arity: got %d expected %d (%A)"));
        // Wrapped in CurriedStringParser, the formatter is not an optimized closure, so InvokeFast
        // feeds the four arguments one at a time through CurriedStringParser, Arity64Partial2 and
        // Arity64Partial1. Example: arity 1 with a three-element array gives a message with got 3
        // expected 2.
        return Microsoft.FSharp.Core.FSharpFunc<string,int>.InvokeFast<int,Value,DoubleScalarInstr>(new CurriedStringParser(formatter),caseName,x.Length,arity + 1,x);
      }
    }
  }
  /// <summary>
  /// Reads a source/destination operand pair from a JSON object keyed by "S" and "DS".
  /// </summary>
  [Serializable]
  internal class SourceDestArgsParser2 : FSharpFunc<Value,Iargs_S_DS<Mem64,Xmm>>
  {
    /// <summary>
    /// Parses the "DS" member into an Xmm operand.
    /// </summary>
    public FSharpFunc<Value,Xmm> DestinationParser;
    /// <summary>
    /// Parses the "S" member into a Mem64 operand.
    /// </summary>
    public FSharpFunc<Value,Mem64> SourceParser;
    internal SourceDestArgsParser2(FSharpFunc<Value,Xmm> destinationParser,FSharpFunc<Value,Mem64> sourceParser)
    {
      this.DestinationParser = destinationParser;
      this.SourceParser = sourceParser;
    }
    public override Iargs_S_DS<Mem64,Xmm> Invoke(Value x)
    {
      // The source is passed first to the constructor and, since C# evaluates arguments left to
      // right, is also parsed first, so a bad "S" member fails before "DS" is read. Any other
      // members of the object are never looked at.
      return new Iargs_S_DS<Mem64,Xmm>(SourceParser.Invoke(x["S"]),DestinationParser.Invoke(x["DS"]));
    }
  }
  /// <summary>
  /// Nullary case: x is never read, so any value, even null, yields the same case, and any check of
  /// its shape has to happen before this parser is called.
  /// </summary>
  [Serializable]
  internal class AddpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal AddpdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Addpd;
    }
  }
  [Serializable]
  internal class AddpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal AddpsParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Addps;
    }
  }
  [Serializable]
  internal class AddsubpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal AddsubpdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Addsubpd;
    }
  }
  [Serializable]
  internal class AddsubpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal AddsubpsParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Addsubps;
    }
  }
  /// <summary>
  /// Same nullary pattern as AddpdParser: no fields and no reading of x; the returned case alone
  /// identifies the instruction.
  /// </summary>
  [Serializable]
  internal class AesdecParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal AesdecParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Aesdec;
    }
  }
  [Serializable]
  internal class AesdeclastParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal AesdeclastParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Aesdeclast;
    }
  }
  [Serializable]
  internal class AesencParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal AesencParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Aesenc;
    }
  }
  [Serializable]
  internal class AesenclastParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal AesenclastParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Aesenclast;
    }
  }
  [Serializable]
  internal class AndnpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal AndnpdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Andnpd;
    }
  }
  [Serializable]
  internal class AndnpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal AndnpsParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Andnps;
    }
  }
  [Serializable]
  internal class AndpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal AndpdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Andpd;
    }
  }
  [Serializable]
  internal class AndpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal AndpsParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Andps;
    }
  }
  [Serializable]
  internal class BlendpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    /// <summary>
    /// Reader for the immediate expression, supplied at construction and called on every Invoke;
    /// its result is not cached, so each call wraps it in a new Literal2.
    /// </summary>
    public FSharpFunc<Value,Iexpr> ImmediateParser;
    /// <summary>
    /// Injecting the reader keeps this class independent of how an Iexpr is read from JSON.
    /// </summary>
    internal BlendpdParser(FSharpFunc<Value,Iexpr> immediateParser)
    {
      this.ImmediateParser = immediateParser;
    }
    public override M128SXdsInstruction Invoke(Value x)
    {
      // The immediate sits in the object at element 1 under "K", so the array must have the name
      // at 0 and that object at 1; the same layout holds for every parser below that takes an
      // ImmediateParser.
      // The parsed immediate expression is wrapped in Literal2 before it is stored in the
      // instruction case.
      return M128SXdsInstruction.NewBlendpd(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class BlendpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    /// <summary>
    /// Same role as BlendpdParser.ImmediateParser: turns the "K" member into an Iexpr.
    /// </summary>
    public FSharpFunc<Value,Iexpr> ImmediateParser;
    internal BlendpsParser(FSharpFunc<Value,Iexpr> immediateParser)
    {
      this.ImmediateParser = immediateParser;
    }
    public override M128SXdsInstruction Invoke(Value x)
    {
      // Only the "K" member of element 1 is read; other members and any elements past index 1 are
      // ignored here.
      return M128SXdsInstruction.NewBlendps(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class BlendvpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal BlendvpdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Blendvpd;
    }
  }
  [Serializable]
  internal class BlendvpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal BlendvpsParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Blendvps;
    }
  }
  /// <summary>
  /// Carries a comparison immediate in its case, read in the same way as the blend immediates
  /// above.
  /// </summary>
  [Serializable]
  internal class CmppdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    public FSharpFunc<Value,Iexpr> ImmediateParser;
    internal CmppdParser(FSharpFunc<Value,Iexpr> immediateParser)
    {
      this.ImmediateParser = immediateParser;
    }
    public override M128SXdsInstruction Invoke(Value x)
    {
      // Any failure from the indexers or from ImmediateParser propagates to the caller, because
      // nothing here catches it.
      return M128SXdsInstruction.NewCmppd(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class CmppsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    public FSharpFunc<Value,Iexpr> ImmediateParser;
    internal CmppsParser(FSharpFunc<Value,Iexpr> immediateParser)
    {
      this.ImmediateParser = immediateParser;
    }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.NewCmpps(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class DivpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal DivpdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Divpd;
    }
  }
  [Serializable]
  internal class DivpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal DivpsParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Divps;
    }
  }
  /// <summary>
  /// Unlike the nullary classes around it, this class holds state: the immediate reader stored in
  /// its field.
  /// </summary>
  [Serializable]
  internal class DppdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    public FSharpFunc<Value,Iexpr> ImmediateParser;
    internal DppdParser(FSharpFunc<Value,Iexpr> immediateParser)
    {
      this.ImmediateParser = immediateParser;
    }
    public override M128SXdsInstruction Invoke(Value x)
    {
      // The Iexpr is stored as parsed inside Literal2 and is not evaluated here, so an expression
      // rather than a number may reach the instruction case.
      return M128SXdsInstruction.NewDppd(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class DppsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    public FSharpFunc<Value,Iexpr> ImmediateParser;
    internal DppsParser(FSharpFunc<Value,Iexpr> immediateParser)
    {
      this.ImmediateParser = immediateParser;
    }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.NewDpps(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class HaddpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal HaddpdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Haddpd;
    }
  }
  [Serializable]
  internal class HaddpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal HaddpsParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Haddps;
    }
  }
  [Serializable]
  internal class HsubpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal HsubpdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Hsubpd;
    }
  }
  [Serializable]
  internal class HsubpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal HsubpsParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Hsubps;
    }
  }
  [Serializable]
  internal class MaxpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal MaxpdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Maxpd;
    }
  }
  [Serializable]
  internal class MaxpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal MaxpsParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Maxps;
    }
  }
  [Serializable]
  internal class MinpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal MinpdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Minpd;
    }
  }
  [Serializable]
  internal class MinpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal MinpsParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Minps;
    }
  }
  /// <summary>
  /// Immediate-carrying case, built like BlendpdParser.
  /// </summary>
  [Serializable]
  internal class MpsadbwParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    public FSharpFunc<Value,Iexpr> ImmediateParser;
    internal MpsadbwParser(FSharpFunc<Value,Iexpr> immediateParser)
    {
      this.ImmediateParser = immediateParser;
    }
    public override M128SXdsInstruction Invoke(Value x)
    {
      // Each call reads x[1] afresh, so the same parser instance can decode many values one after
      // another.
      return M128SXdsInstruction.NewMpsadbw(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class MulpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal MulpdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Mulpd;
    }
  }
  [Serializable]
  internal class MulpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal MulpsParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Mulps;
    }
  }
  [Serializable]
  internal class OrpdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal OrpdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Orpd;
    }
  }
  [Serializable]
  internal class OrpsParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal OrpsParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Orps;
    }
  }
  /// <summary>
  /// Nullary case with no fields, so the [Serializable] marking has no state to carry.
  /// </summary>
  [Serializable]
  internal class PackssdwParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PackssdwParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Packssdw;
    }
  }
  [Serializable]
  internal class PacksswbParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PacksswbParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Packsswb;
    }
  }
  [Serializable]
  internal class PackusdwParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PackusdwParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Packusdw;
    }
  }
  [Serializable]
  internal class PackuswbParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PackuswbParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Packuswb;
    }
  }
  [Serializable]
  internal class PaddbParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PaddbParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Paddb;
    }
  }
  [Serializable]
  internal class PadddParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PadddParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Paddd;
    }
  }
  [Serializable]
  internal class PaddqParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PaddqParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Paddq;
    }
  }
  [Serializable]
  internal class PaddsbParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PaddsbParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Paddsb;
    }
  }
  [Serializable]
  internal class PaddswParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PaddswParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Paddsw;
    }
  }
  [Serializable]
  internal class PaddusbParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PaddusbParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Paddusb;
    }
  }
  [Serializable]
  internal class PadduswParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PadduswParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Paddusw;
    }
  }
  [Serializable]
  internal class PaddwParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PaddwParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Paddw;
    }
  }
  [Serializable]
  internal class PandParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PandParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Pand;
    }
  }
  [Serializable]
  internal class PandnParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PandnParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Pandn;
    }
  }
  [Serializable]
  internal class PavgbParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PavgbParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Pavgb;
    }
  }
  [Serializable]
  internal class PavgwParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PavgwParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Pavgw;
    }
  }
  [Serializable]
  internal class PblendvbParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PblendvbParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Pblendvb;
    }
  }
  /// <summary>
  /// Immediate-carrying case, built like BlendpdParser.
  /// </summary>
  [Serializable]
  internal class PblendwParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    public FSharpFunc<Value,Iexpr> ImmediateParser;
    internal PblendwParser(FSharpFunc<Value,Iexpr> immediateParser)
    {
      this.ImmediateParser = immediateParser;
    }
    public override M128SXdsInstruction Invoke(Value x)
    {
      // Expects the name at element 0 and the immediate object at element 1, the same layout
      // TokenDispatcher's count check admits for arity 1.
      return M128SXdsInstruction.NewPblendw(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  /// <summary>
  /// Immediate-carrying case whose reader is injected through the constructor.
  /// </summary>
  [Serializable]
  internal class PclmulqdqParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    public FSharpFunc<Value,Iexpr> ImmediateParser;
    internal PclmulqdqParser(FSharpFunc<Value,Iexpr> immediateParser)
    {
      this.ImmediateParser = immediateParser;
    }
    public override M128SXdsInstruction Invoke(Value x)
    {
      // The result depends only on the "K" member and ImmediateParser; x[0] is not checked against
      // the case name.
      return M128SXdsInstruction.NewPclmulqdq(new Literal2(this.ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class PcmpeqbParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PcmpeqbParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Pcmpeqb;
    }
  }
  [Serializable]
  internal class PcmpeqdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PcmpeqdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Pcmpeqd;
    }
  }
  [Serializable]
  internal class PcmpeqqParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PcmpeqqParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Pcmpeqq;
    }
  }
  [Serializable]
  internal class PcmpeqwParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PcmpeqwParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Pcmpeqw;
    }
  }
  [Serializable]
  internal class PcmpgtbParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PcmpgtbParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Pcmpgtb;
    }
  }
  [Serializable]
  internal class PcmpgtdParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PcmpgtdParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      return M128SXdsInstruction.Pcmpgtd;
    }
  }
  /// <summary>
  /// Last of the nullary cases: the instance holds no fields, so one instance can serve any number
  /// of calls.
  /// </summary>
  [Serializable]
  internal class PcmpgtqParser : FSharpFunc<Value,M128SXdsInstruction>
  {
    internal PcmpgtqParser() { }
    public override M128SXdsInstruction Invoke(Value x)
    {
      // The argument is ignored; only the case itself is returned.
      return M128SXdsInstruction.Pcmpgtq;
    }
  }
}
