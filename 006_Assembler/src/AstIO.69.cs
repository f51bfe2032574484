using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;

public static partial class AstIO
{
  internal partial class EmptyR32dParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>
  {
    /// <summary>
    /// The input is ignored, since this case has no operands. Only the name lookup and arity check
    /// in the dispatcher decide whether it is reached.
    /// </summary>
    public override X64instr.XmmToR32Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR32Instr.Vpmovmskbl);
    }
  }
  
  [Serializable]
  internal class ParseErrorThrower7 : FSharpFunc<string, X64instr.XmmToR32Instr>
  {
    internal ParseErrorThrower7()
    {
    }
    
    public override X64instr.XmmToR32Instr Invoke(string message)
    {
      throw new Exception(message);
    }
  }
  
  [Serializable]
  internal class OneArgBoundParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr> Parser;
    
    internal OneArgBoundParser(FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr> parser)
    {
      this.Parser = parser;
    }
    
    public override X64instr.XmmToR32Instr Invoke(DataFormats.JSON.Value value)
    {
      return (this.Parser.Invoke(value));
    }
  }
  
  [Serializable]
  internal class IntBoundParser : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>> Parser;
    
    internal IntBoundParser(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>> parser)
    {
      this.Parser = parser;
    }
    
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr> Invoke(int expected)
    {
      FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr> next = this.Parser.Invoke(expected);
      return new OneArgBoundParser(next);
    }
  }
  
  [Serializable]
  internal class TwoIntBoundParser : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>> Parser;
    
    internal TwoIntBoundParser(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>> parser)
    {
      this.Parser = parser;
    }
    
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>> Invoke(int actual)
    {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>> next = this.Parser.Invoke(actual);
      return new IntBoundParser(next);
    }
  }
  
  [Serializable]
  internal class StringBoundParser : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>>> Parser;
    
    internal StringBoundParser(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>>> parser)
    {
      this.Parser = parser;
    }
    
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>> Invoke(string name)
    {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>> next = this.Parser.Invoke(name);
      return new TwoIntBoundParser(next);
    }
  }
  
  [Serializable]
  internal class KeyedOperandParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>
  {
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>> CaseTable;
    
    internal KeyedOperandParser(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>> caseTable)
    {
      this.CaseTable = caseTable;
    }
    
    public override X64instr.XmmToR32Instr Invoke(DataFormats.JSON.Value x)
    {
      // The tag is the case name. It may be a bare JSON string for operand-less cases, or the
      // first element of an array whose remaining elements are the operands.
      DataFormats.JSON.Value tag;
      if (x.IsString)
      {
        tag = x;
      }
      else
      {
        tag = x[0];
      }
      string name = DataFormats.JSON.String_of_Value(tag);
      // The indexer throws KeyNotFoundException for a name that is not in the table. An unknown
      // instruction therefore fails here, before the arity check, and does not get the formatted
      // parse error.
      Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>> entry = this.CaseTable[name];
      // Item1 is the number of operands. It does not count the tag, so a matching array has arity
      // + 1 elements.
      int arity = entry.Item1;
      FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr> parser = entry.Item2;
      bool isBareName;
      if (x.IsString)
      {
        // A bare string is accepted only for a zero-arity case. A bare string naming a case that
        // takes operands falls through to the length comparison below.
        isBareName = arity == 0;
      }
      else
      {
        isBareName = false;
      }
      bool arityMatches;
      if (isBareName)
      {
        arityMatches = true;
      }
      else
      {
        // Example: a case with arity 1 must arrive as a two-element array, the name followed by
        // one operand object. For arity 0, the array form ["Name"] with a single element is also
        // accepted.
        arityMatches = x.Length == arity + 1;
      }
      if (arityMatches)
      {
        // The whole value x is passed to the case parser, not just its operands. Case parsers
        // therefore index from 1 to skip the tag.
        return parser.Invoke(x);
      }
      // Arity failures are reported rather than passed on to the case parser. The format takes
      // four arguments: the case name, the element count received, the element count expected, and
      // the raw value. The %A placeholder prints the whole JSON value, so the message shows the
      // exact input that failed.
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>>> format = PrintfModule.PrintFormatToStringThen<X64instr.XmmToR32Instr, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>>>>(new ParseErrorThrower7(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR32Instr>>>>, Unit, string, X64instr.XmmToR32Instr, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_XsR32d.%s: wrong arity: got %d expected %d (%A)"));
      // Arguments are applied in the order the format expects: name, then x.Length as "got", then
      // arity + 1 as "expected", then x. For example, a one-operand case written as a bare array
      // ["Pextrb"] gives "got 1 expected 2". The chain ends in ParseErrorThrower7, so this return
      // never produces a value; it always throws.
      return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.XmmToR32Instr>(new StringBoundParser(format), name, x.Length, arity + 1, x);
    }
  }
  
  [Serializable]
  internal class SrcDstArgsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.Operand2, X64instr.Reg32>>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Reg32> DstParser;
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Operand2> SrcParser;
    
    internal SrcDstArgsParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Reg32> dstParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Operand2> srcParser)
    {
      this.DstParser = dstParser;
      this.SrcParser = srcParser;
    }
    
    public override X64instr.Iargs_S_D<X64instr.Operand2, X64instr.Reg32> Invoke(DataFormats.JSON.Value x)
    {
      // "S" is parsed before "D", so a malformed source reports its error first. The constructor
      // takes the destination parser first, the reverse of the argument order here.
      return (new X64instr.Iargs_S_D<X64instr.Operand2, X64instr.Reg32>(this.SrcParser.Invoke(x["S"]), this.DstParser.Invoke(x["D"])));
    }
  }
  
  [Serializable]
  internal class MovdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal MovdParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Movd);
    }
  }
  
  [Serializable]
  internal class MovqParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal MovqParser2()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Movq);
    }
  }
  
  [Serializable]
  internal class VmovdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal VmovdParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Vmovd);
    }
  }
  
  [Serializable]
  internal class VmovqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal VmovqParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Vmovq);
    }
  }
  
  [Serializable]
  internal class Cvtsd2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal Cvtsd2siqParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Cvtsd2siq);
    }
  }
  
  [Serializable]
  internal class Cvttsd2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal Cvttsd2siqParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Cvttsd2siq);
    }
  }
  
  [Serializable]
  internal class Cvtss2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal Cvtss2siqParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Cvtss2siq);
    }
  }
  
  [Serializable]
  internal class Cvttss2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal Cvttss2siqParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Cvttss2siq);
    }
  }
  
  [Serializable]
  internal class Vcvtsd2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal Vcvtsd2siqParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Vcvtsd2siq);
    }
  }
  
  [Serializable]
  internal class Vcvttsd2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal Vcvttsd2siqParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Vcvttsd2siq);
    }
  }
  
  [Serializable]
  internal class Vcvtss2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal Vcvtss2siqParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Vcvtss2siq);
    }
  }
  
  [Serializable]
  internal class Vcvttss2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal Vcvttss2siqParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Vcvttss2siq);
    }
  }
  
  [Serializable]
  internal class ExtractpsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal ExtractpsParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      // Element 1 is the first operand, after the tag. Its presence relies on the dispatcher's
      // arity check having required at least two elements. The literal is read from the "K" field
      // of that operand object.
      DataFormats.JSON.Value operand = x[1];
      return (X64instr.XmmToR64Instr.NewExtractpsq(new X64instr.Literal2(this.LiteralParser.Invoke(operand["K"]))));
    }
  }
  
  [Serializable]
  internal class VextractpsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal VextractpsParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value operand = x[1];
      return (X64instr.XmmToR64Instr.NewVextractpsq(new X64instr.Literal2(this.LiteralParser.Invoke(operand["K"]))));
    }
  }
  
  [Serializable]
  internal class MovmskpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal MovmskpdParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Movmskpdq);
    }
  }
  
  [Serializable]
  internal class MovmskpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal MovmskpsParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Movmskpsq);
    }
  }
  
  [Serializable]
  internal class VmovmskpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal VmovmskpdParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Vmovmskpdq);
    }
  }
  
  [Serializable]
  internal class VmovmskpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal VmovmskpsParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Vmovmskpsq);
    }
  }
  
  [Serializable]
  internal class PextrbParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal PextrbParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value operand = x[1];
      return (X64instr.XmmToR64Instr.NewPextrb(new X64instr.Literal2(this.LiteralParser.Invoke(operand["K"]))));
    }
  }
  
  [Serializable]
  internal class PextrqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal PextrqParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value operand = x[1];
      return (X64instr.XmmToR64Instr.NewPextrq(new X64instr.Literal2(this.LiteralParser.Invoke(operand["K"]))));
    }
  }
  
  [Serializable]
  internal class PextrwParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal PextrwParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value operand = x[1];
      return (X64instr.XmmToR64Instr.NewPextrw(new X64instr.Literal2(this.LiteralParser.Invoke(operand["K"]))));
    }
  }
  
  [Serializable]
  internal class VpextrbParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal VpextrbParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value operand = x[1];
      return (X64instr.XmmToR64Instr.NewVpextrb(new X64instr.Literal2(this.LiteralParser.Invoke(operand["K"]))));
    }
  }
  
  [Serializable]
  internal class VpextrqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal VpextrqParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value operand = x[1];
      return (X64instr.XmmToR64Instr.NewVpextrq(new X64instr.Literal2(this.LiteralParser.Invoke(operand["K"]))));
    }
  }
  
  [Serializable]
  internal class VpextrwParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal VpextrwParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value operand = x[1];
      return (X64instr.XmmToR64Instr.NewVpextrw(new X64instr.Literal2(this.LiteralParser.Invoke(operand["K"]))));
    }
  }
  
  [Serializable]
  internal class PmovmskbParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal PmovmskbParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Pmovmskbq);
    }
  }
  
  [Serializable]
  internal class VpmovmskbParser : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    internal VpmovmskbParser()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.XmmToR64Instr.Vpmovmskbq);
    }
  }
  
  [Serializable]
  internal class ParseErrorThrower643 : FSharpFunc<string, X64instr.XmmToR64Instr>
  {
    internal ParseErrorThrower643()
    {
    }
    
    public override X64instr.XmmToR64Instr Invoke(string message)
    {
      throw new Exception(message);
    }
  }
  
  [Serializable]
  internal class OneArgBoundParser64 : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr> Parser;
    
    internal OneArgBoundParser64(FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr> parser)
    {
      this.Parser = parser;
    }
    
    public override X64instr.XmmToR64Instr Invoke(DataFormats.JSON.Value value)
    {
      return (this.Parser.Invoke(value));
    }
  }
  
  [Serializable]
  internal class IntBoundParser64 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>> Parser;
    
    internal IntBoundParser64(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>> parser)
    {
      this.Parser = parser;
    }
    
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr> Invoke(int expected)
    {
      FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr> next = this.Parser.Invoke(expected);
      return new OneArgBoundParser64(next);
    }
  }
  
  [Serializable]
  internal class TwoIntBoundParser64 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>>> Parser;
    
    internal TwoIntBoundParser64(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>>> parser)
    {
      this.Parser = parser;
    }
    
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>> Invoke(int actual)
    {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>> next = this.Parser.Invoke(actual);
      return new IntBoundParser64(next);
    }
  }
  
  [Serializable]
  internal class StringBoundParser64 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>>>> Parser;
    
    internal StringBoundParser64(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>>>> parser)
    {
      this.Parser = parser;
    }
    
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>>> Invoke(string name)
    {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>>> next = this.Parser.Invoke(name);
      return new TwoIntBoundParser64(next);
    }
  }
  
  [Serializable]
  internal partial class KeyedOperandParser64 : FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>
  {
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>>> M248_UCdict;
    
    internal KeyedOperandParser64(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.XmmToR64Instr>>> M248_UCdict)
    {
      this.M248_UCdict = M248_UCdict;
    }
  }
}
