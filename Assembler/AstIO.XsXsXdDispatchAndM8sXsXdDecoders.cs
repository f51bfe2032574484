/*
 * Decodes JSON values into x64 instruction cases for three instruction groups: XsXsXd, M8sXsXd and
 * M16sXsXd. A dispatcher takes the case name from a bare JSON string or from element 0 of an
 * array, and looks up that name's arity and case parser in a dictionary. It then checks that the
 * array holds the name plus exactly that many arguments, and passes the whole value to the case
 * parser. Nullary case parsers ignore their input and return a fixed case. The Vpinsrb and Vpinsrw
 * parsers read an expression from the "K" field of element 1, and the operand parsers read the
 * "S1", "S2" and "D" fields. On an arity mismatch, a chain of curried wrappers feeds a printf
 * formatter whose continuation throws with the formatted message.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;
public static partial class AstIO {
  /// <summary>
  /// Returns Vpshlb without reading its argument, so a bare name and an array of any shape give the
  /// same case.
  /// </summary>
  [System.Serializable]
  internal class VpshlbConverter : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd> {
    internal VpshlbConverter() {
      
    }
    
    public override X64instr.I_XsXsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXsXd.Vpshlb;
      
    }
    
  }
  
  /// <summary>
  /// Same shape as the Vpshlb converter: the JSON value is ignored and the Vpshld case is always
  /// returned.
  /// </summary>
  [System.Serializable]
  internal class VpshldConverter : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd> {
    internal VpshldConverter() {
      
    }
    
    public override X64instr.I_XsXsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXsXd.Vpshld;
      
    }
    
  }
  
  /// <summary>
  /// Ignores its input and always yields Vpshlq.
  /// </summary>
  [System.Serializable]
  internal class VpshlqConverter : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd> {
    internal VpshlqConverter() {
      
    }
    
    public override X64instr.I_XsXsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXsXd.Vpshlq;
      
    }
    
  }
  
  /// <summary>
  /// Ignores its input and always yields Vpshlw.
  /// </summary>
  [System.Serializable]
  internal class VpshlwConverter : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd> {
    internal VpshlwConverter() {
      
    }
    
    public override X64instr.I_XsXsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXsXd.Vpshlw;
      
    }
    
  }
  
  /// <summary>
  /// Continuation handed to PrintFormatToStringThen, which calls it with the finished error text.
  /// It throws System.Exception with that text and never returns; the I_XsXsXd return type only
  /// makes it fit the formatter's result type.
  /// </summary>
  [System.Serializable]
  internal class ThrowXsXsXdParseError : FSharpFunc<string, X64instr.I_XsXsXd> {
    internal ThrowXsXsXdParseError() {
      
    }
    
    public override X64instr.I_XsXsXd Invoke(string message) {
      throw new System.Exception(message);
      
    }
    
  }
  
  /// <summary>
  /// Last link of the error-formatting chain. Forwarding the JSON value to Inner supplies the final
  /// %A argument, so the message is completed and ThrowXsXsXdParseError throws inside this call.
  /// </summary>
  [System.Serializable]
  internal class BoundParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd> Inner;
    
    internal BoundParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd> inner) {
      this.Inner = inner;
      
    }
    
    public override X64instr.I_XsXsXd Invoke(DataFormats.JSON.Value arg40) {
      return this.Inner.Invoke(arg40);
    }
    
  }
  
  /// <summary>
  /// Third link of the chain. It takes the expected length for the second %d and wraps the
  /// remaining one-argument function in BoundParser2.
  /// </summary>
  [System.Serializable]
  internal class PartialIntBinder : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>> Inner;
    
    internal PartialIntBinder(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>> inner) {
      this.Inner = inner;
      
    }
    
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd> Invoke(int arg30) {
      return new AstIO.BoundParser2(this.Inner.Invoke(arg30));
    }
    
  }
  
  /// <summary>
  /// Second link: takes the actual length for the first %d and passes the rest on to
  /// PartialIntBinder.
  /// </summary>
  [System.Serializable]
  internal class PartialIntPairBinder : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>>> Inner;
    
    internal PartialIntPairBinder(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>>> inner) {
      this.Inner = inner;
      
    }
    
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>> Invoke(int arg20) {
      return new AstIO.PartialIntBinder(this.Inner.Invoke(arg20));
    }
    
  }
  
  /// <summary>
  /// Outermost link: takes the case name for %s and returns PartialIntPairBinder. The dispatcher
  /// hands this object to InvokeFast, so four arguments are applied one after another.
  /// </summary>
  [System.Serializable]
  internal class PartialNamedBinder : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>>>> Inner;
    
    internal PartialNamedBinder(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>>>> inner) {
      this.Inner = inner;
      
    }
    
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>>> Invoke(string arg10) {
      return new AstIO.PartialIntPairBinder(this.Inner.Invoke(arg10));
    }
    
  }
  
  /// <summary>
  /// Turns a JSON value into an I_XsXsXd by looking up the case name. A value is accepted as a bare
  /// string only for arity-0 cases, or as an array [name, arg1, ..., argN] whose N equals the
  /// registered arity.
  /// </summary>
  [System.Serializable]
  internal class XsXsXdDispatcher : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd> {
    /// <summary>
    /// Maps a case name to its arity (the number of array elements after the name) and the parser
    /// that builds that case from the whole JSON value.
    /// </summary>
    public Dictionary<string, System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>>> UnionCases;
    
    internal XsXsXdDispatcher(Dictionary<string, System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>>> unionCases) {
      this.UnionCases = unionCases;
      
    }
    
    public override X64instr.I_XsXsXd Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value nameValue;
      // A bare string is the name itself; otherwise the value is treated as an array and element 0
      // holds the name.
      if (x.IsString) {
        nameValue = x;
      } else {
        nameValue = x[0];
      }
      string e = DataFormats.JSON.String_of_Value(nameValue);
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd> s;
      int arity;
      // An unknown name makes the Dictionary indexer throw KeyNotFoundException before any arity
      // check, so it never reaches the formatted arity error.
      System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>> t = this.UnionCases[e];
      arity = t.Item1;
      s = t.Item2;
      bool isBareName;
      // A bare string passes without a length check only when the case takes no arguments; a bare
      // string naming a case with arguments falls through to the length comparison.
      if (x.IsString) {
        isBareName = arity == 0;
      } else {
        isBareName = false;
      }
      bool arityMatches;
      if (isBareName) {
        arityMatches = true;
      } else {
        // The +1 accounts for the name at index 0. For example, a case with arity 1 needs [name,
        // arg], so Length must be 2.
        arityMatches = x.Length == arity + 1;
      }
      if (arityMatches) {
        // The case parser receives the full value, name included, which is why argument parsers
        // index from 1, as the Vpinsrb parser does with x[1].
        return s.Invoke(x);
      }
      // Builds a curried formatter over name, actual length, expected length and the value. Its
      // continuation is ThrowXsXsXdParseError, so completing the format throws instead of
      // returning a string.
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>>>> format = PrintfModule.PrintFormatToStringThen<X64instr.I_XsXsXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>>>>>(new AstIO.ThrowXsXsXdParseError(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXsXd>>>>, Unit, string, X64instr.I_XsXsXd, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_XsXsXd.%s: wrong arity: got %d expected %d (%A)"));
      // Applies name, x.Length, arity + 1 and x in that order. For a case with arity 0 given as
      // [name, 5], this yields "got 2 expected 1" and an exception; the return statement only
      // satisfies the compiler.
      return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_XsXsXd>(new AstIO.PartialNamedBinder(format), e, x.Length, arity + 1, x);
    }
    
  }
  
  /// <summary>
  /// Builds the three-register argument record from object fields "S1", "S2" and "D", using one
  /// operand parser for all three. Arguments are evaluated left to right, so a failure in S1 stops
  /// S2 and D from being parsed.
  /// </summary>
  [System.Serializable]
  internal class TripleOperandParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_D<X64instr.X, X64instr.X, X64instr.X>> {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.X> OperandParser;
    
    internal TripleOperandParser(FSharpFunc<DataFormats.JSON.Value, X64instr.X> operandParser) {
      this.OperandParser = operandParser;
      
    }
    
    public override X64instr.Iargs_S_S_D<X64instr.X, X64instr.X, X64instr.X> Invoke(DataFormats.JSON.Value x) {
      // Field order in the constructor call matches the record's S, S, D type parameters; swapping
      // the lookups would silently swap operands.
      return new X64instr.Iargs_S_S_D<X64instr.X, X64instr.X, X64instr.X>(this.OperandParser.Invoke(x["S1"]), this.OperandParser.Invoke(x["S2"]), this.OperandParser.Invoke(x["D"]));
    }
    
  }
  
  /// <summary>
  /// Builds a Vpinsrb case from the JSON array [name, {"K": expr}]. Only the "K" field of element 1
  /// is read, so any other fields of that object are ignored.
  /// </summary>
  [System.Serializable]
  internal class VpinsrbOperandParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd> {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprParser;
    
    internal VpinsrbOperandParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprParser) {
      this.ExprParser = exprParser;
      
    }
    
    public override X64instr.I_M8sXsXd Invoke(DataFormats.JSON.Value x) {
      // The parsed expression is wrapped in Lit before it becomes the Vpinsrb payload.
      return X64instr.I_M8sXsXd.NewVpinsrb(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
    
  }
  
  /// <summary>
  /// Throwing continuation for I_M8sXsXd arity errors; it receives the finished message and never
  /// returns.
  /// </summary>
  [System.Serializable]
  internal class ThrowM8sParseError : FSharpFunc<string, X64instr.I_M8sXsXd> {
    internal ThrowM8sParseError() {
      
    }
    
    public override X64instr.I_M8sXsXd Invoke(string message) {
      throw new System.Exception(message);
      
    }
    
  }
  
  /// <summary>
  /// Final link of the I_M8sXsXd error chain. Passing the JSON value completes the %A argument, and
  /// the throw happens inside this call.
  /// </summary>
  [System.Serializable]
  internal class BoundM8sParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd> Inner;
    
    internal BoundM8sParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd> inner) {
      this.Inner = inner;
      
    }
    
    public override X64instr.I_M8sXsXd Invoke(DataFormats.JSON.Value arg40) {
      return this.Inner.Invoke(arg40);
    }
    
  }
  
  /// <summary>
  /// Takes the expected length and wraps the rest in BoundM8sParser.
  /// </summary>
  [System.Serializable]
  internal class PartialIntM8sBinder : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>> Inner;
    
    internal PartialIntM8sBinder(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>> inner) {
      this.Inner = inner;
      
    }
    
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd> Invoke(int arg30) {
      return new AstIO.BoundM8sParser(this.Inner.Invoke(arg30));
    }
    
  }
  
  /// <summary>
  /// Takes the actual length and wraps the rest in PartialIntM8sBinder.
  /// </summary>
  [System.Serializable]
  internal class PartialIntPairM8sBinder : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>>> Inner;
    
    internal PartialIntPairM8sBinder(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>>> inner) {
      this.Inner = inner;
      
    }
    
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>> Invoke(int arg20) {
      return new AstIO.PartialIntM8sBinder(this.Inner.Invoke(arg20));
    }
    
  }
  
  /// <summary>
  /// Takes the case name; M8sDispatcher hands this outermost wrapper to InvokeFast.
  /// </summary>
  [System.Serializable]
  internal class PartialNamedM8sBinder : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>>>> Inner;
    
    internal PartialNamedM8sBinder(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>>>> inner) {
      this.Inner = inner;
      
    }
    
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>>> Invoke(string arg10) {
      return new AstIO.PartialIntPairM8sBinder(this.Inner.Invoke(arg10));
    }
    
  }
  
  /// <summary>
  /// Same lookup and arity rules as XsXsXdDispatcher, producing I_M8sXsXd. An unknown name throws
  /// from the dictionary, and a wrong length throws the formatted arity error.
  /// </summary>
  [System.Serializable]
  internal class M8sDispatcher : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd> {
    /// <summary>
    /// Case name mapped to (arity after the name, parser over the whole JSON value).
    /// </summary>
    public Dictionary<string, System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>>> UnionCases;
    
    internal M8sDispatcher(Dictionary<string, System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>>> unionCases) {
      this.UnionCases = unionCases;
      
    }
    
    public override X64instr.I_M8sXsXd Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value nameValue;
      if (x.IsString) {
        nameValue = x;
      } else {
        nameValue = x[0];
      }
      string e = DataFormats.JSON.String_of_Value(nameValue);
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd> s;
      int arity;
      // A missing key throws here, before the arity check.
      System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>> t = this.UnionCases[e];
      arity = t.Item1;
      s = t.Item2;
      bool isBareName;
      if (x.IsString) {
        isBareName = arity == 0;
      } else {
        isBareName = false;
      }
      bool arityMatches;
      if (isBareName) {
        arityMatches = true;
      } else {
        // Example: a case with arity 1, such as one read by VpinsrbOperandParser, must arrive as a
        // two-element array.
        arityMatches = x.Length == arity + 1;
      }
      if (arityMatches) {
        return s.Invoke(x);
      }
      // The formatter's continuation is ThrowM8sParseError, so finishing the message raises an
      // exception carrying the name, both lengths and the value.
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>>>> format = PrintfModule.PrintFormatToStringThen<X64instr.I_M8sXsXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>>>>>(new AstIO.ThrowM8sParseError(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sXsXd>>>>, Unit, string, X64instr.I_M8sXsXd, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_M8sXsXd.%s: wrong arity: got %d expected %d (%A)"));
      // Supplies name, actual length, expected length (arity + 1) and x in the order the format
      // string expects.
      return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M8sXsXd>(new AstIO.PartialNamedM8sBinder(format), e, x.Length, arity + 1, x);
    }
    
  }
  
  /// <summary>
  /// Argument record whose first source is a byte operand. "S1" goes through ByteParser, while "S2"
  /// and "D" share OperandParser, with fields parsed left to right.
  /// </summary>
  [System.Serializable]
  internal class MixedOperandParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_D<X64instr.M8, X64instr.X, X64instr.X>> {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.X> OperandParser;
    
    /// <summary>
    /// Used only for the "S1" field.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value, X64instr.M8> ByteParser;
    
    internal MixedOperandParser(FSharpFunc<DataFormats.JSON.Value, X64instr.X> operandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.M8> byteParser) {
      this.OperandParser = operandParser;
      this.ByteParser = byteParser;
      
    }
    
    public override X64instr.Iargs_S_S_D<X64instr.M8, X64instr.X, X64instr.X> Invoke(DataFormats.JSON.Value x) {
      return new X64instr.Iargs_S_S_D<X64instr.M8, X64instr.X, X64instr.X>(this.ByteParser.Invoke(x["S1"]), this.OperandParser.Invoke(x["S2"]), this.OperandParser.Invoke(x["D"]));
    }
    
  }
  
  /// <summary>
  /// Builds a Vpinsrw case from [name, {"K": expr}], wrapping the expression parsed from element
  /// 1's "K" field in Lit.
  /// </summary>
  [System.Serializable]
  internal class VpinsrwOperandParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd> {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprParser;
    
    internal VpinsrwOperandParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprParser) {
      this.ExprParser = exprParser;
      
    }
    
    public override X64instr.I_M16sXsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M16sXsXd.NewVpinsrw(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
    
  }
  
  /// <summary>
  /// Throwing continuation for I_M16sXsXd arity errors; it never returns normally.
  /// </summary>
  [System.Serializable]
  internal class ThrowM16sParseError : FSharpFunc<string, X64instr.I_M16sXsXd> {
    internal ThrowM16sParseError() {
      
    }
    
    public override X64instr.I_M16sXsXd Invoke(string message) {
      throw new System.Exception(message);
      
    }
    
  }
  
  /// <summary>
  /// Final link of the I_M16sXsXd error chain. Supplying the JSON value completes the message and
  /// triggers the throw.
  /// </summary>
  [System.Serializable]
  internal class BoundM16sParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd> Inner;
    
    internal BoundM16sParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd> inner) {
      this.Inner = inner;
      
    }
    
    public override X64instr.I_M16sXsXd Invoke(DataFormats.JSON.Value arg40) {
      return this.Inner.Invoke(arg40);
    }
    
  }
  
  /// <summary>
  /// Takes the expected length and wraps the rest in BoundM16sParser.
  /// </summary>
  [System.Serializable]
  internal class PartialIntM16sBinder : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>> Inner;
    
    internal PartialIntM16sBinder(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>> inner) {
      this.Inner = inner;
      
    }
    
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd> Invoke(int arg30) {
      return new AstIO.BoundM16sParser(this.Inner.Invoke(arg30));
    }
    
  }
  
  /// <summary>
  /// Takes the actual length and wraps the rest in PartialIntM16sBinder.
  /// </summary>
  [System.Serializable]
  internal class PartialIntPairM16sBinder : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>>> Inner;
    
    internal PartialIntPairM16sBinder(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>>> inner) {
      this.Inner = inner;
      
    }
    
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>> Invoke(int arg20) {
      return new AstIO.PartialIntM16sBinder(this.Inner.Invoke(arg20));
    }
    
  }
  
  /// <summary>
  /// Outermost link of the I_M16sXsXd chain, taking the case name.
  /// </summary>
  [System.Serializable]
  internal class PartialNamedM16sBinder : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>>>> Inner;
    
    internal PartialNamedM16sBinder(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>>>> inner) {
      this.Inner = inner;
      
    }
    
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>>> Invoke(string arg10) {
      return new AstIO.PartialIntPairM16sBinder(this.Inner.Invoke(arg10));
    }
    
  }
  
  [System.Serializable]
  internal partial class M16sDispatcher : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd> {
    /// <summary>
    /// Same shape as the other dispatchers' tables: case name to arity after the name and the
    /// parser for that case.
    /// </summary>
    public Dictionary<string, System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>>> UnionCases;
    
    /// <summary>
    /// Stores the reference rather than a copy, so entries added to the dictionary later are seen
    /// by lookups.
    /// </summary>
    internal M16sDispatcher(Dictionary<string, System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sXsXd>>> unionCases) {
      this.UnionCases = unionCases;
      
    }
  }
}
