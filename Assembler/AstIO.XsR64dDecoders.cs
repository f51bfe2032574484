/*
 * Turns JSON values into X64instr instruction cases through F# function objects, each handling one
 * case or one step. Nullary case parsers ignore their input and return a fixed case.
 * Immediate-taking parsers read the literal from the "K" field of the array's second element and
 * wrap it in Lit. A keyed dispatcher looks up the case name in a name-to-(arity, parser) table,
 * checks the element count, and passes the whole value to the chosen parser. On a count mismatch
 * it fills an F# printf format whose curried steps are the bound-parser wrappers, and the final
 * step throws; the 64 group repeats this structure for I_XsR64d.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;

public static partial class AstIO
{
  internal partial class VpmovmskblMapper : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>
  {
    /// <summary>
    /// The JSON value is never read, so any value that reaches this parser maps to the Vpmovmskbl
    /// case.
    /// </summary>
    public override X64instr.I_XsR32d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR32d.Vpmovmskbl);
    }
  }
  
  /// <summary>
  /// Final continuation of the arity-error format. It receives the fully formatted message, so its
  /// declared I_XsR32d result is never produced.
  /// </summary>
  [Serializable]
  internal class ParseErrorThrower7 : FSharpFunc<string, X64instr.I_XsR32d>
  {
    internal ParseErrorThrower7()
    {
    }
    
    public override X64instr.I_XsR32d Invoke(string message)
    {
      // Throws a plain System.Exception carrying the formatted text, so a wrong arity surfaces as
      // an exception rather than as a value.
      throw new Exception(message);
    }
  }
  
  /// <summary>
  /// Last link of the curried error format: it holds the format with the name and both counts
  /// already applied, and waits for the offending JSON value.
  /// </summary>
  [Serializable]
  internal class OneArgBoundParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d> Parser;
    
    internal OneArgBoundParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d> parser)
    {
      this.Parser = parser;
    }
    
    public override X64instr.I_XsR32d Invoke(DataFormats.JSON.Value value)
    {
      // Supplying the value completes the format, which hands the finished message to the thrower,
      // so this call ends in an exception.
      return (this.Parser.Invoke(value));
    }
  }
  
  /// <summary>
  /// Binds the expected element count (arity + 1) and wraps what is left in OneArgBoundParser, so
  /// each step of the chain stays a closure of its own type.
  /// </summary>
  [Serializable]
  internal class IntBoundParser : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>> Parser;
    
    internal IntBoundParser(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>> parser)
    {
      this.Parser = parser;
    }
    
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d> Invoke(int expected)
    {
      return new OneArgBoundParser(this.Parser.Invoke(expected));
    }
  }
  
  /// <summary>
  /// Binds the actual element count taken from x.Length. It is the second hole of the format, after
  /// the case name.
  /// </summary>
  [Serializable]
  internal class TwoIntBoundParser : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>> Parser;
    
    internal TwoIntBoundParser(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>> parser)
    {
      this.Parser = parser;
    }
    
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>> Invoke(int actual)
    {
      return new IntBoundParser(this.Parser.Invoke(actual));
    }
  }
  
  /// <summary>
  /// Entry point of the error chain: binds the case name for the %s hole and returns the step that
  /// takes the two counts.
  /// </summary>
  [Serializable]
  internal class StringBoundParser : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>>> Parser;
    
    internal StringBoundParser(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>>> parser)
    {
      this.Parser = parser;
    }
    
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>> Invoke(string name)
    {
      return new TwoIntBoundParser(this.Parser.Invoke(name));
    }
  }
  
  /// <summary>
  /// Dispatcher for I_XsR32d: it accepts either a bare case name or an array whose element 0 is the
  /// name, and it checks the element count before delegating.
  /// </summary>
  [Serializable]
  internal class KeyedOperandParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>
  {
    /// <summary>
    /// Maps each case name to a pair. Item1 is the number of operands, not counting the name. Item2
    /// is the parser, which receives the whole value, name included.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>> CaseTable;
    
    internal KeyedOperandParser(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>> caseTable)
    {
      this.CaseTable = caseTable;
    }
    
    public override X64instr.I_XsR32d Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value tag;
      // A bare JSON string is its own tag. Any other value is indexed at 0, so ["Pextrb", {...}]
      // yields the name "Pextrb".
      if (x.IsString)
      {
        tag = x;
      }
      else
      {
        tag = x[0];
      }
      string name = DataFormats.JSON.String_of_Value(tag);
      // The Dictionary indexer throws KeyNotFoundException for an unknown name, so unknown cases
      // never reach the arity check or the formatted error.
      Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>> entry = this.CaseTable[name];
      int arity = entry.Item1;
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d> parser = entry.Item2;
      bool isBareName;
      // A bare string is accepted outright only when its case takes no operands. For example,
      // "Movd" with arity 0 passes here.
      if (x.IsString)
      {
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
        // An array must hold the name plus exactly arity operands. With arity 1, ["Pextrw", {"K":
        // 3}] has length 2 and passes, while ["Pextrw"] fails with got 1, expected 2.
        arityMatches = x.Length == arity + 1;
      }
      if (arityMatches)
      {
        // The parser gets the full value, not just the operands, which is why the literal parsers
        // index x[1] themselves.
        return parser.Invoke(x);
      }
      // The format's holes are the case name, the actual length, the expected length and the value
      // printed with %A. Because the continuation is the thrower, the exception is raised once all
      // four are applied.
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>>> format = PrintfModule.PrintFormatToStringThen<X64instr.I_XsR32d, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>>>>(new ParseErrorThrower7(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR32d>>>>, Unit, string, X64instr.I_XsR32d, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_XsR32d.%s: wrong arity: got %d expected %d (%A)"));
      // InvokeFast supplies the four arguments to the StringBoundParser wrapper, which passes them
      // on step by step through the bound-parser chain. The chain ends in a throw, so this return
      // never yields a value.
      return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_XsR32d>(new StringBoundParser(format), name, x.Length, arity + 1, x);
    }
  }
  
  /// <summary>
  /// Reads an object with "S" and "D" fields. S is parsed as an X operand and D as an R32 operand,
  /// and both are combined into Iargs_S_D.
  /// </summary>
  [Serializable]
  internal class SrcDstArgsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.X, X64instr.R32>>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.R32> DstParser;
    public FSharpFunc<DataFormats.JSON.Value, X64instr.X> SrcParser;
    
    /// <summary>
    /// The constructor takes the destination parser first, the reverse of the S-then-D order of the
    /// result, so callers must pass the parsers in this order.
    /// </summary>
    internal SrcDstArgsParser(FSharpFunc<DataFormats.JSON.Value, X64instr.R32> dstParser, FSharpFunc<DataFormats.JSON.Value, X64instr.X> srcParser)
    {
      this.DstParser = dstParser;
      this.SrcParser = srcParser;
    }
    
    public override X64instr.Iargs_S_D<X64instr.X, X64instr.R32> Invoke(DataFormats.JSON.Value x)
    {
      // The source is parsed before the destination, so a failure while parsing S means D is never
      // read.
      return (new X64instr.Iargs_S_D<X64instr.X, X64instr.R32>(this.SrcParser.Invoke(x["S"]), this.DstParser.Invoke(x["D"])));
    }
  }
  
  /// <summary>
  /// From here through Vcvttss2siqParser, each parser ignores its input and returns one fixed case.
  /// The dispatcher's arity check is the only check the value receives.
  /// </summary>
  [Serializable]
  internal class MovdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal MovdParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Movd);
    }
  }
  
  [Serializable]
  internal class MovqParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal MovqParser2()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Movq);
    }
  }
  
  [Serializable]
  internal class VmovdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal VmovdParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Vmovd);
    }
  }
  
  [Serializable]
  internal class VmovqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal VmovqParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Vmovq);
    }
  }
  
  /// <summary>
  /// The conversion cases, like the move cases above, carry no operand data in the case value, so
  /// their table entries need no operand fields.
  /// </summary>
  [Serializable]
  internal class Cvtsd2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal Cvtsd2siqParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Cvtsd2siq);
    }
  }
  
  [Serializable]
  internal class Cvttsd2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal Cvttsd2siqParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Cvttsd2siq);
    }
  }
  
  [Serializable]
  internal class Cvtss2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal Cvtss2siqParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Cvtss2siq);
    }
  }
  
  [Serializable]
  internal class Cvttss2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal Cvttss2siqParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Cvttss2siq);
    }
  }
  
  [Serializable]
  internal class Vcvtsd2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal Vcvtsd2siqParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Vcvtsd2siq);
    }
  }
  
  [Serializable]
  internal class Vcvttsd2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal Vcvttsd2siqParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Vcvttsd2siq);
    }
  }
  
  [Serializable]
  internal class Vcvtss2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal Vcvtss2siqParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Vcvtss2siq);
    }
  }
  
  [Serializable]
  internal class Vcvttss2siqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal Vcvttss2siqParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Vcvttss2siq);
    }
  }
  
  /// <summary>
  /// Expects the dispatcher's array shape, where element 1 is an object whose "K" field holds the
  /// immediate. LiteralParser turns it into an Iexpr, and Lit wraps it for NewExtractpsq.
  /// </summary>
  [Serializable]
  internal class ExtractpsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal ExtractpsParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      // Element 0, the case name, is not read again here; only x[1]["K"] feeds the literal. For
      // ["Extractpsq", {"K": 2}], the literal parser receives the JSON for 2.
      return (X64instr.I_XsR64d.NewExtractpsq(new X64instr.Lit(this.LiteralParser.Invoke(x[1]["K"]))));
    }
  }
  
  [Serializable]
  internal class VextractpsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal VextractpsParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      // Same x[1]["K"] to Iexpr to Lit path as Extractps, producing the Vextractpsq case.
      return (X64instr.I_XsR64d.NewVextractpsq(new X64instr.Lit(this.LiteralParser.Invoke(x[1]["K"]))));
    }
  }
  
  /// <summary>
  /// From here through VmovmskpsParser, each mask-extraction parser returns a fixed case and
  /// ignores its input, like the nullary moves above.
  /// </summary>
  [Serializable]
  internal class MovmskpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal MovmskpdParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Movmskpdq);
    }
  }
  
  [Serializable]
  internal class MovmskpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal MovmskpsParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Movmskpsq);
    }
  }
  
  [Serializable]
  internal class VmovmskpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal VmovmskpdParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Vmovmskpdq);
    }
  }
  
  [Serializable]
  internal class VmovmskpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal VmovmskpsParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Vmovmskpsq);
    }
  }
  
  /// <summary>
  /// From here through VpextrwParser2, each parser reads one immediate from x[1]["K"]. They differ
  /// only in which case constructor receives the Lit.
  /// </summary>
  [Serializable]
  internal class PextrbParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal PextrbParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      // The literal parser's result is wrapped in Lit before NewPextrb, so the case holds a Lit
      // and not a bare Iexpr.
      return (X64instr.I_XsR64d.NewPextrb(new X64instr.Lit(this.LiteralParser.Invoke(x[1]["K"]))));
    }
  }
  
  [Serializable]
  internal class PextrqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal PextrqParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      // Same immediate path, producing the Pextrq case.
      return (X64instr.I_XsR64d.NewPextrq(new X64instr.Lit(this.LiteralParser.Invoke(x[1]["K"]))));
    }
  }
  
  [Serializable]
  internal class PextrwParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal PextrwParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      // Same immediate path, producing the Pextrw case.
      return (X64instr.I_XsR64d.NewPextrw(new X64instr.Lit(this.LiteralParser.Invoke(x[1]["K"]))));
    }
  }
  
  [Serializable]
  internal class VpextrbParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal VpextrbParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      // Same immediate path, producing the Vpextrb case.
      return (X64instr.I_XsR64d.NewVpextrb(new X64instr.Lit(this.LiteralParser.Invoke(x[1]["K"]))));
    }
  }
  
  [Serializable]
  internal class VpextrqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal VpextrqParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      // Same immediate path, producing the Vpextrq case.
      return (X64instr.I_XsR64d.NewVpextrq(new X64instr.Lit(this.LiteralParser.Invoke(x[1]["K"]))));
    }
  }
  
  [Serializable]
  internal class VpextrwParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralParser;
    
    internal VpextrwParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalParser)
    {
      this.LiteralParser = literalParser;
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      // Same immediate path, producing the Vpextrw case.
      return (X64instr.I_XsR64d.NewVpextrw(new X64instr.Lit(this.LiteralParser.Invoke(x[1]["K"]))));
    }
  }
  
  /// <summary>
  /// Pmovmskb and Vpmovmskb below return fixed cases and never look at the JSON value.
  /// </summary>
  [Serializable]
  internal class PmovmskbParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal PmovmskbParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Pmovmskbq);
    }
  }
  
  [Serializable]
  internal class VpmovmskbParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    internal VpmovmskbParser()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x)
    {
      return (X64instr.I_XsR64d.Vpmovmskbq);
    }
  }
  
  /// <summary>
  /// Continuation for the I_XsR64d arity-error format. It behaves like ParseErrorThrower7 but is
  /// typed for the 64 result, so it never returns.
  /// </summary>
  [Serializable]
  internal class ParseErrorThrower643 : FSharpFunc<string, X64instr.I_XsR64d>
  {
    internal ParseErrorThrower643()
    {
    }
    
    public override X64instr.I_XsR64d Invoke(string message)
    {
      // The formatted message becomes the text of a plain Exception.
      throw new Exception(message);
    }
  }
  
  /// <summary>
  /// Last link of the I_XsR64d error chain. It takes the offending JSON value, which completes the
  /// format and triggers the throw.
  /// </summary>
  [Serializable]
  internal class OneArgBoundParser64 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d> Parser;
    
    internal OneArgBoundParser64(FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d> parser)
    {
      this.Parser = parser;
    }
    
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value value)
    {
      return (this.Parser.Invoke(value));
    }
  }
  
  /// <summary>
  /// Binds the expected count for the I_XsR64d error chain, mirroring IntBoundParser.
  /// </summary>
  [Serializable]
  internal class IntBoundParser64 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>> Parser;
    
    internal IntBoundParser64(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>> parser)
    {
      this.Parser = parser;
    }
    
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d> Invoke(int expected)
    {
      return new OneArgBoundParser64(this.Parser.Invoke(expected));
    }
  }
  
  /// <summary>
  /// Binds the actual element count for the I_XsR64d error chain, mirroring TwoIntBoundParser.
  /// </summary>
  [Serializable]
  internal class TwoIntBoundParser64 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>>> Parser;
    
    internal TwoIntBoundParser64(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>>> parser)
    {
      this.Parser = parser;
    }
    
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>> Invoke(int actual)
    {
      return new IntBoundParser64(this.Parser.Invoke(actual));
    }
  }
  
  /// <summary>
  /// First step of the I_XsR64d error chain: binds the case name and returns the step that takes
  /// the two counts.
  /// </summary>
  [Serializable]
  internal class StringBoundParser64 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>>>> Parser;
    
    internal StringBoundParser64(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>>>> parser)
    {
      this.Parser = parser;
    }
    
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>>> Invoke(string name)
    {
      return new TwoIntBoundParser64(this.Parser.Invoke(name));
    }
  }
  
  [Serializable]
  internal partial class KeyedOperandParser64 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>
  {
    /// <summary>
    /// Same meaning as KeyedOperandParser.CaseTable: the case name maps to the operand count
    /// excluding the name, paired with the parser that receives the whole value.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>>> CaseTable;
    
    /// <summary>
    /// The dictionary is kept by reference, so entries added to it after construction are visible
    /// to later lookups through CaseTable.
    /// </summary>
    internal KeyedOperandParser64(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsR64d>>> caseTable)
    {
      this.CaseTable = caseTable;
    }
  }
}
