/*
 * Decodes JSON values into the operand-less instruction cases X64instr.I_M8s and I_M16s, plus
 * their Iargs_S argument records, and also provides some I_M32s case decoders. Each case is
 * decoded by its own FSharpFunc object. Cases without data return a fixed union value. Cases with
 * an immediate run an injected expression parser on the "K" field of the array's second element.
 * M8TableParser and M16TableParser look up the case name in a dictionary, check the element count
 * against the stored arity, and then hand the whole value to the case's parser. On an arity
 * mismatch they build an error message through a curried printf chain whose continuation throws.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

public static partial class AstIO
{
  internal partial class ClflushParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M8s.Clflush;
    }
  }
  /// <summary>
  /// Decodes the byte compare case whose operand is an immediate; the expression decoder is
  /// injected rather than fixed here.
  /// </summary>
  [global::System.Serializable]
  internal class CmpbParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    /// <summary>
    /// Expression decoder supplied at construction; it receives the "K" field of the operand
    /// element and its result is wrapped in Lit.
    /// </summary>
    public FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser;
    
    internal CmpbParser(FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      // Index 1 is the first operand, because the table parser passes the whole array with the
      // case name still at index 0.
      var e = x[1];
      // For an input like [name, {"K": e}], the value of e is decoded and wrapped as a literal,
      // then put into the Cmpb case.
      return global::X64instr.I_M8s.NewCmpb((new global::X64instr.Lit(this.ExprParser.Invoke(e["K"]))));
    }
  }
  /// <summary>
  /// Constant case with no payload; the JSON value is ignored, so only the caller's arity check
  /// distinguishes well-formed from malformed input.
  /// </summary>
  [global::System.Serializable]
  internal class DivbParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    
    internal DivbParser()
    {
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M8s.Divb;
    }
  }
  /// <summary>
  /// Like DivbParser but yields Idivb; it takes no operands and ignores its input.
  /// </summary>
  [global::System.Serializable]
  internal class IdivbParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    
    internal IdivbParser()
    {
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M8s.Idivb;
    }
  }
  /// <summary>
  /// Yields Imulb regardless of input; correctness depends on the table entry recording zero
  /// arguments for this name.
  /// </summary>
  [global::System.Serializable]
  internal class ImulbParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    
    internal ImulbParser()
    {
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M8s.Imulb;
    }
  }
  /// <summary>
  /// Yields Mulb and reads nothing from the JSON value.
  /// </summary>
  [global::System.Serializable]
  internal class MulbParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    
    internal MulbParser()
    {
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M8s.Mulb;
    }
  }
  /// <summary>
  /// The prefetch family (Prefetch, Prefetchnta, Prefetcht0/1/2, Prefetchw) consists of
  /// payload-free parsers, each returning its own fixed case and ignoring the value.
  /// </summary>
  [global::System.Serializable]
  internal class PrefetchParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    
    internal PrefetchParser()
    {
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M8s.Prefetch;
    }
  }
  [global::System.Serializable]
  internal class PrefetchntaParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    
    internal PrefetchntaParser()
    {
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M8s.Prefetchnta;
    }
  }
  [global::System.Serializable]
  internal class Prefetcht0Parser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    
    internal Prefetcht0Parser()
    {
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M8s.Prefetcht0;
    }
  }
  [global::System.Serializable]
  internal class Prefetcht1Parser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    
    internal Prefetcht1Parser()
    {
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M8s.Prefetcht1;
    }
  }
  [global::System.Serializable]
  internal class Prefetcht2Parser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    
    internal Prefetcht2Parser()
    {
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M8s.Prefetcht2;
    }
  }
  [global::System.Serializable]
  internal class PrefetchwParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    
    internal PrefetchwParser()
    {
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M8s.Prefetchw;
    }
  }
  /// <summary>
  /// Same shape as CmpbParser but builds the Testb case: operand element at index 1, immediate
  /// under its "K" key, wrapped in Lit.
  /// </summary>
  [global::System.Serializable]
  internal class TestbParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    public FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser;
    
    internal TestbParser(FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      // Throws or misbehaves if the array has fewer than two elements; the table parser's length
      // check is what guarantees index 1 exists.
      var e = x[1];
      return global::X64instr.I_M8s.NewTestb((new global::X64instr.Lit(this.ExprParser.Invoke(e["K"]))));
    }
  }
  [global::System.Serializable]
  internal class ErrorThrower2 : FSharpFunc<string,global::X64instr.I_M8s>
  {
    
    internal ErrorThrower2()
    {
    }
    public override global::X64instr.I_M8s Invoke(string message)
    {
      // A plain Exception, not a typed one, so callers can only tell parse errors apart by message
      // text.
      throw new Exception(message);
    }
  }
  /// <summary>
  /// Last stage of the curried error chain. It forwards the JSON value to the inner printf stage,
  /// which formats and then invokes ErrorThrower2.
  /// </summary>
  [global::System.Serializable]
  internal class ParserWrapper : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    /// <summary>
    /// The formatter stage still waiting for the final %A argument.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s> Inner;
    
    internal ParserWrapper(FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s> Inner)
    {
      this.Inner = Inner;
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value arg40)
    {
      return this.Inner.Invoke(arg40);
    }
  }
  /// <summary>
  /// Third stage of the error chain: it applies the expected-arity int, then wraps what remains in
  /// ParserWrapper so the value argument can be supplied.
  /// </summary>
  [global::System.Serializable]
  internal class IntParserAdapter : FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>>
  {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>> Inner;
    
    internal IntParserAdapter(FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>> Inner)
    {
      this.Inner = Inner;
    }
    public override FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s> Invoke(int arg30)
    {
      // Partial application of the printf function; nothing is formatted until the last argument
      // arrives.
      var next = this.Inner.Invoke(arg30);
      return new AstIO.ParserWrapper(next);
    }
  }
  /// <summary>
  /// Second stage: it applies the received element count and returns an IntParserAdapter for the
  /// expected count.
  /// </summary>
  [global::System.Serializable]
  internal class IntPairParserAdapter : FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>>>
  {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>>> Inner;
    
    internal IntPairParserAdapter(FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>>> Inner)
    {
      this.Inner = Inner;
    }
    public override FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>> Invoke(int arg20)
    {
      var next = this.Inner.Invoke(arg20);
      return new AstIO.IntParserAdapter(next);
    }
  }
  /// <summary>
  /// First stage: it applies the case name for %s and returns the adapter that takes the two %d
  /// arguments.
  /// </summary>
  [global::System.Serializable]
  internal class StringArgParserAdapter : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>>>>
  {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>>>> Inner;
    
    internal StringArgParserAdapter(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>>>> Inner)
    {
      this.Inner = Inner;
    }
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>>> Invoke(string arg10)
    {
      var next = this.Inner.Invoke(arg10);
      return new AstIO.IntPairParserAdapter(next);
    }
  }
  /// <summary>
  /// Decodes an I_M8s value by name through CaseTable. The name is either the value itself, when it
  /// is a bare JSON string, or the first element of an array. Any arguments follow as the remaining
  /// elements.
  /// </summary>
  [global::System.Serializable]
  internal class M8TableParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>
  {
    /// <summary>
    /// Maps each case name to a pair: Item1 is the number of arguments after the name, and Item2 is
    /// the case parser, which receives the whole JSON value including the name.
    /// </summary>
    public global::System.Collections.Generic.Dictionary<string,global::System.Tuple<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>>> CaseTable;
    
    internal M8TableParser(global::System.Collections.Generic.Dictionary<string,global::System.Tuple<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>>> CaseTable)
    {
      this.CaseTable = CaseTable;
    }
    public override global::X64instr.I_M8s Invoke(global::DataFormats.JSON.Value x)
    {
      // Only the name is extracted here; the case parser later gets the original x, not n.
      var n = x.IsString ? x : x[0];
      var c = global::DataFormats.JSON.String_of_Value(n);
      // Dictionary indexing throws KeyNotFoundException for an unknown name, so unknown cases fail
      // before any arity check or formatted message.
      var tupledArg = this.CaseTable[c];
      var y = tupledArg.Item1;
      var k = tupledArg.Item2;
      // A bare string is accepted only when the arity is 0. Otherwise the element count must equal
      // arity + 1, counting the name. For example, arity 1 accepts ["Cmpb", {"K": …}] (length 2),
      // while arity 0 accepts "Divb" or ["Divb"] (length 1).
      if (((x.IsString ? y == 0 : false) ? true : (x.Length == (y + 1))))
      {
        // Hands over the whole value, so case parsers index arguments from 1.
        return k.Invoke(x);
      }
      else
      {
        // Builds a curried sprintf-with-continuation: once the name, received length, expected
        // length and value are applied, the message is formatted and passed to ErrorThrower2,
        // which throws.
        var printfArg = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::X64instr.I_M8s,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>>>>>(new AstIO.ErrorThrower2(),new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M8s>>>>,Unit,string,global::X64instr.I_M8s,global::System.Tuple<string,int,int,global::DataFormats.JSON.Value>>("parse error X64instr.I_M8s.%s: wrong arity: got %d expected %d (%A)"));
        // Supplies the four format arguments in order through the adapter chain. For example, a
        // 3-element array for an arity-1 case yields "wrong arity: got 3 expected 2". This return
        // statement never returns normally, because the continuation throws.
        return FSharpFunc<string,int>.InvokeFast<int,global::DataFormats.JSON.Value,global::X64instr.I_M8s>(new AstIO.StringArgParserAdapter(printfArg),c,x.Length,(y + 1),x);
      }
    }
  }
  /// <summary>
  /// Decodes the Iargs_S record for M8 operands by reading the "S" key of a JSON object.
  /// </summary>
  [global::System.Serializable]
  internal class M8ArgsParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iargs_S<global::X64instr.M8>>
  {
    /// <summary>
    /// Injected decoder for a single M8 operand; it receives only the "S" field, not the enclosing
    /// object.
    /// </summary>
    public FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.M8> ArgParser;
    
    internal M8ArgsParser(FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.M8> ArgParser)
    {
      this.ArgParser = ArgParser;
    }
    public override global::X64instr.Iargs_S<global::X64instr.M8> Invoke(global::DataFormats.JSON.Value x)
    {
      // If the object lacks "S", the behaviour depends on the JSON library's indexer; nothing here
      // supplies a default.
      return new global::X64instr.Iargs_S<global::X64instr.M8>(this.ArgParser.Invoke(x["S"]));
    }
  }
  /// <summary>
  /// Start of the I_M16s decoders, which mirror the I_M8s set. Nopw is a payload-free case that
  /// ignores its input.
  /// </summary>
  [global::System.Serializable]
  internal class NopwParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>
  {
    
    internal NopwParser()
    {
    }
    public override global::X64instr.I_M16s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M16s.Nopw;
    }
  }
  /// <summary>
  /// Decodes Btw from an immediate: the second array element's "K" field goes through ExprParser
  /// and is wrapped in Lit.
  /// </summary>
  [global::System.Serializable]
  internal class BtwParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>
  {
    public FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser;
    
    internal BtwParser(FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }
    public override global::X64instr.I_M16s Invoke(global::DataFormats.JSON.Value x)
    {
      var e = x[1];
      return global::X64instr.I_M16s.NewBtw((new global::X64instr.Lit(this.ExprParser.Invoke(e["K"]))));
    }
  }
  /// <summary>
  /// Word-sized counterpart of CmpbParser: it reads the operand at index 1, decodes its "K" field,
  /// and builds the Cmpw case.
  /// </summary>
  [global::System.Serializable]
  internal class CmpwParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>
  {
    public FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser;
    
    internal CmpwParser(FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }
    public override global::X64instr.I_M16s Invoke(global::DataFormats.JSON.Value x)
    {
      var e = x[1];
      return global::X64instr.I_M16s.NewCmpw((new global::X64instr.Lit(this.ExprParser.Invoke(e["K"]))));
    }
  }
  /// <summary>
  /// Divw, Idivw, Imulw, Mulw and Pushw below each return a fixed case and never read the value;
  /// the M16 table's arity entry must be 0 for them.
  /// </summary>
  [global::System.Serializable]
  internal class DivwParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>
  {
    
    internal DivwParser()
    {
    }
    public override global::X64instr.I_M16s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M16s.Divw;
    }
  }
  [global::System.Serializable]
  internal class IdivwParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>
  {
    
    internal IdivwParser()
    {
    }
    public override global::X64instr.I_M16s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M16s.Idivw;
    }
  }
  [global::System.Serializable]
  internal class ImulwParser2 : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>
  {
    
    internal ImulwParser2()
    {
    }
    public override global::X64instr.I_M16s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M16s.Imulw;
    }
  }
  [global::System.Serializable]
  internal class MulwParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>
  {
    
    internal MulwParser()
    {
    }
    public override global::X64instr.I_M16s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M16s.Mulw;
    }
  }
  [global::System.Serializable]
  internal class PushwParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>
  {
    
    internal PushwParser()
    {
    }
    public override global::X64instr.I_M16s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M16s.Pushw;
    }
  }
  /// <summary>
  /// Builds Testw from the immediate at x[1]["K"], in the same way as TestbParser.
  /// </summary>
  [global::System.Serializable]
  internal class TestwParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>
  {
    public FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser;
    
    internal TestwParser(FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }
    public override global::X64instr.I_M16s Invoke(global::DataFormats.JSON.Value x)
    {
      var e = x[1];
      return global::X64instr.I_M16s.NewTestw((new global::X64instr.Lit(this.ExprParser.Invoke(e["K"]))));
    }
  }
  /// <summary>
  /// Error continuation for the I_M16s table: it throws with the formatted message and never
  /// returns a value.
  /// </summary>
  [global::System.Serializable]
  internal class ErrorThrower16 : FSharpFunc<string,global::X64instr.I_M16s>
  {
    
    internal ErrorThrower16()
    {
    }
    public override global::X64instr.I_M16s Invoke(string message)
    {
      throw new Exception(message);
    }
  }
  /// <summary>
  /// Final stage of the I_M16s error chain; it applies the JSON value to the formatter.
  /// </summary>
  [global::System.Serializable]
  internal class ParserWrapper16 : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>
  {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s> Inner;
    
    internal ParserWrapper16(FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s> Inner)
    {
      this.Inner = Inner;
    }
    public override global::X64instr.I_M16s Invoke(global::DataFormats.JSON.Value arg40)
    {
      return this.Inner.Invoke(arg40);
    }
  }
  /// <summary>
  /// Applies the expected-arity argument and wraps the rest in ParserWrapper16.
  /// </summary>
  [global::System.Serializable]
  internal class IntParserAdapter16 : FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>>
  {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>> Inner;
    
    internal IntParserAdapter16(FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>> Inner)
    {
      this.Inner = Inner;
    }
    public override FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s> Invoke(int arg30)
    {
      var next = this.Inner.Invoke(arg30);
      return new AstIO.ParserWrapper16(next);
    }
  }
  /// <summary>
  /// Applies the received element count and returns the next I_M16s adapter.
  /// </summary>
  [global::System.Serializable]
  internal class IntPairParserAdapter16 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>>>
  {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>>> Inner;
    
    internal IntPairParserAdapter16(FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>>> Inner)
    {
      this.Inner = Inner;
    }
    public override FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>> Invoke(int arg20)
    {
      var next = this.Inner.Invoke(arg20);
      return new AstIO.IntParserAdapter16(next);
    }
  }
  /// <summary>
  /// Applies the case name and returns IntPairParserAdapter16, so the four printf arguments are
  /// consumed one per stage.
  /// </summary>
  [global::System.Serializable]
  internal class StringArgParserAdapter16 : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>>>>
  {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>>>> Inner;
    
    internal StringArgParserAdapter16(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>>>> Inner)
    {
      this.Inner = Inner;
    }
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>>> Invoke(string arg10)
    {
      var next = this.Inner.Invoke(arg10);
      return new AstIO.IntPairParserAdapter16(next);
    }
  }
  /// <summary>
  /// I_M16s counterpart of M8TableParser, with the same lookup, arity rule and error path. Only the
  /// result type and the ErrorThrower16 continuation differ.
  /// </summary>
  [global::System.Serializable]
  internal class M16TableParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>
  {
    public global::System.Collections.Generic.Dictionary<string,global::System.Tuple<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>>> CaseTable;
    
    internal M16TableParser(global::System.Collections.Generic.Dictionary<string,global::System.Tuple<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>>> CaseTable)
    {
      this.CaseTable = CaseTable;
    }
    public override global::X64instr.I_M16s Invoke(global::DataFormats.JSON.Value x)
    {
      // A bare string is its own name; otherwise the name is element 0.
      var n = x.IsString ? x : x[0];
      var c = global::DataFormats.JSON.String_of_Value(n);
      // Throws KeyNotFoundException for names absent from the table, before the arity is checked.
      var tupledArg = this.CaseTable[c];
      var y = tupledArg.Item1;
      var k = tupledArg.Item2;
      // The same rule as the M8 table: a string passes only at arity 0, and an array needs exactly
      // arity + 1 elements, e.g. arity 1 needs length 2.
      if (((x.IsString ? y == 0 : false) ? true : (x.Length == (y + 1))))
      {
        return k.Invoke(x);
      }
      else
      {
        // The message text names X64instr.I_M16s, so errors show which table rejected the value.
        var printfArg = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::X64instr.I_M16s,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>>>>>(new AstIO.ErrorThrower16(),new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M16s>>>>,Unit,string,global::X64instr.I_M16s,global::System.Tuple<string,int,int,global::DataFormats.JSON.Value>>("parse error X64instr.I_M16s.%s: wrong arity: got %d expected %d (%A)"));
        // This call throws through ErrorThrower16 once all four arguments are applied; no value is
        // returned.
        return FSharpFunc<string,int>.InvokeFast<int,global::DataFormats.JSON.Value,global::X64instr.I_M16s>(new AstIO.StringArgParserAdapter16(printfArg),c,x.Length,(y + 1),x);
      }
    }
  }
  /// <summary>
  /// Builds Iargs_S for M16 operands from the "S" key, passing that field to the injected operand
  /// decoder.
  /// </summary>
  [global::System.Serializable]
  internal class M16ArgsParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iargs_S<global::X64instr.M16>>
  {
    public FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.M16> ArgParser;
    
    internal M16ArgsParser(FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.M16> ArgParser)
    {
      this.ArgParser = ArgParser;
    }
    public override global::X64instr.Iargs_S<global::X64instr.M16> Invoke(global::DataFormats.JSON.Value x)
    {
      return new global::X64instr.Iargs_S<global::X64instr.M16>(this.ArgParser.Invoke(x["S"]));
    }
  }
  /// <summary>
  /// I_M32s decoders follow the same pattern. Nopl has no payload and ignores the JSON value.
  /// </summary>
  [global::System.Serializable]
  internal class NoplParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M32s>
  {
    
    internal NoplParser()
    {
    }
    public override global::X64instr.I_M32s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M32s.Nopl;
    }
  }
  /// <summary>
  /// Decodes Btl: its immediate comes from the "K" field of the element at index 1, wrapped in Lit.
  /// </summary>
  [global::System.Serializable]
  internal class BtlParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M32s>
  {
    public FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser;
    
    internal BtlParser(FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }
    public override global::X64instr.I_M32s Invoke(global::DataFormats.JSON.Value x)
    {
      var e = x[1];
      return global::X64instr.I_M32s.NewBtl((new global::X64instr.Lit(this.ExprParser.Invoke(e["K"]))));
    }
  }
  /// <summary>
  /// Builds Cmpl from the immediate at x[1]["K"]; it needs at least two array elements.
  /// </summary>
  [global::System.Serializable]
  internal class CmplParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M32s>
  {
    public FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser;
    
    internal CmplParser(FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }
    public override global::X64instr.I_M32s Invoke(global::DataFormats.JSON.Value x)
    {
      var e = x[1];
      return global::X64instr.I_M32s.NewCmpl((new global::X64instr.Lit(this.ExprParser.Invoke(e["K"]))));
    }
  }
  /// <summary>
  /// Divl, Idivl and Imull return fixed cases without reading their input.
  /// </summary>
  [global::System.Serializable]
  internal class DivlParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M32s>
  {
    
    internal DivlParser()
    {
    }
    public override global::X64instr.I_M32s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M32s.Divl;
    }
  }
  [global::System.Serializable]
  internal class IdivlParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M32s>
  {
    
    internal IdivlParser()
    {
    }
    public override global::X64instr.I_M32s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M32s.Idivl;
    }
  }
  [global::System.Serializable]
  internal class ImullParser2 : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M32s>
  {
    
    internal ImullParser2()
    {
    }
    public override global::X64instr.I_M32s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M32s.Imull;
    }
  }
  /// <summary>
  /// Returns the Ldmxcsr case and ignores the value; like the other constant parsers, it relies on
  /// the caller to reject surplus arguments.
  /// </summary>
  [global::System.Serializable]
  internal class LdmxcsrParser : FSharpFunc<global::DataFormats.JSON.Value,global::X64instr.I_M32s>
  {
    
    internal LdmxcsrParser()
    {
    }
    public override global::X64instr.I_M32s Invoke(global::DataFormats.JSON.Value x)
    {
      return global::X64instr.I_M32s.Ldmxcsr;
    }
  }
}
