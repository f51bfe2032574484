/*
 * Decodes JSON values into x64 instruction cases and into source/destination operand pairs for
 * forms that move data between R32, R64 or M16 operands and X operands. Each dispatcher reads a
 * tag, either the value itself when it is a bare string or the first element of an array. It looks
 * that tag up in its CaseTable to get an expected argument count and a case parser, checks the
 * element count, and then either calls the parser on the whole value or builds an arity error
 * message. The error path runs an F# printf formatter whose continuation throws. A chain of
 * partial-application wrappers feeds the formatter its four values one at a time. The constant
 * parsers ignore their input, and the Args parsers read the "S" field and then the "D" field.
 */
using Microsoft.FSharp.Core;

public static partial class AstIO {
  internal partial class KeyedOperandParser64 : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsR64d> {
    /// <summary>
    /// Same dispatch rule as R32Dispatcher. Like it, this reads the case table CaseTable that the
    /// constructor receives.
    /// </summary>
    public override X64instr.I_XsR64d Invoke(DataFormats.JSON.Value x) {
      // The tag source depends on shape, so both "Name" and ["Name", arg1, ...] are accepted.
      DataFormats.JSON.Value i;
      if (x.IsString) {
        i = x;
      } else {
        i = x[0];
      }
      string s = DataFormats.JSON.String_of_Value(i);
      // An unknown tag makes the Dictionary indexer throw KeyNotFoundException before any arity
      // check runs. Item1 is the number of arguments expected after the tag, and Item2 is the
      // parser that builds the case.
      System.Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsR64d>> j = CaseTable[s];
      bool k;
      // A bare string passes straight through only when the case expects zero arguments; an array
      // never takes this shortcut.
      if (x.IsString) {
        k = j.Item1 == 0;
      } else {
        k = false;
      }
      bool m;
      if (k) {
        m = true;
      } else {
        // For arrays the tag is counted as an element, so an arity of 2 needs Length 3. ["T", a,
        // b] passes, while ["T", a] has Length 2 against an expected 3 and falls through to the
        // error path.
        m = x.Length == j.Item1 + 1;
      }
      if (m) {
        // The parser receives x with its tag still in place, not just the trailing arguments.
        return j.Item2.Invoke(x);
      }
      // PrintFormatToStringThen builds a curried formatter for one string, two ints and one %A
      // value. Once all four are supplied, it passes the finished text to ParseErrorThrower643
      // instead of returning it.
      FSharpFunc<string,
                 FSharpFunc<int,FSharpFunc<int
                                ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsR64d>>>> n = 
        Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<
          X64instr.I_XsR64d,
          FSharpFunc<string,FSharpFunc<int
                             ,FSharpFunc<int
                                         ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsR64d>>>>>(
          new ParseErrorThrower643(),
          new Microsoft.FSharp.Core.PrintfFormat<
                FSharpFunc<string
                ,FSharpFunc<int,FSharpFunc<int
                                ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsR64d>>>>,
                  Microsoft.FSharp.Core.Unit,string,X64instr.I_XsR64d,
                  System.Tuple<string,int,int,DataFormats.JSON.Value>>(
            "parse error X64instr.I_XsR64d.%s: wrong arity: got %d expected %d (%A)"));
      // The values go in the order of the format's placeholders: tag, actual length, expected
      // length, then the raw value. For ["T", a] with arity 2 the message reads "parse error
      // X64instr.I_XsR64d.T: wrong arity: got 2 expected 3 (...)".
      return FSharpFunc<string,int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_XsR64d>(
        new StringBoundParser64(n), s, x.Length, j.Item1 + 1, x);
    }
  }

  /// <summary>
  /// Builds an operand pair from a JSON object whose "S" field is parsed by xParser and whose "D"
  /// field by r64Parser. C# evaluates constructor arguments left to right, so "S" is parsed first,
  /// and any exception from either element parser propagates unchanged.
  /// </summary>
  [System.Serializable]
  internal class ArgsSdXR64Parser : FSharpFunc<DataFormats.JSON.Value,X64instr.Iargs_S_D<X64instr.X,X64instr.R64>> {
    /// <summary>
    /// Both element parsers are stored by the constructor and read on every Invoke.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value,X64instr.R64> r64Parser;
    public FSharpFunc<DataFormats.JSON.Value,X64instr.X> xParser;
    internal ArgsSdXR64Parser(FSharpFunc<DataFormats.JSON.Value,X64instr.R64> r64Parser, FSharpFunc<DataFormats.JSON.Value,X64instr.X> xParser) {
      this.r64Parser = r64Parser;
      this.xParser = xParser;
    }
    public override X64instr.Iargs_S_D<X64instr.X,X64instr.R64> Invoke(DataFormats.JSON.Value x) => 
      new X64instr.Iargs_S_D<X64instr.X,X64instr.R64>(
        xParser.Invoke(x["S"]), r64Parser.Invoke(x["D"]));
  }

  /// <summary>
  /// Never reads x, so it returns Movd for a bare string and for an array alike.
  /// </summary>
  [System.Serializable]
  internal class MovdR32Constant : FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd> {
    internal MovdR32Constant() {}
    public override X64instr.I_R32sXd Invoke(DataFormats.JSON.Value x) => 
      X64instr.I_R32sXd.Movd;
  }
  /// <summary>
  /// Like MovdR32Constant, this ignores its input and always yields Vmovd.
  /// </summary>
  [System.Serializable]
  internal class VmovdR32Constant : FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd> {
    internal VmovdR32Constant() {}
    public override X64instr.I_R32sXd Invoke(DataFormats.JSON.Value x) => 
      X64instr.I_R32sXd.Vmovd;
  }
  /// <summary>
  /// Continuation for the formatted arity message. It always throws System.Exception carrying the
  /// text. Its I_R32sXd return type only lets the throwing path have the same result type as
  /// R32Dispatcher.Invoke.
  /// </summary>
  [System.Serializable]
  internal class R32ErrorThrower2 : FSharpFunc<string,X64instr.I_R32sXd> {
    internal R32ErrorThrower2() {}
    public override X64instr.I_R32sXd Invoke(string message) => 
      throw new System.Exception(message);
  }
  /// <summary>
  /// Last link of the error chain, holding what remains after the tag and both counts are applied.
  /// Passing the JSON value through it completes the formatting, which ends in R32ErrorThrower2
  /// throwing.
  /// </summary>
  [System.Serializable]
  internal class R32ArgWrapper : FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd> innerR32Parser;
    internal R32ArgWrapper(FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd> innerR32Parser) {
      this.innerR32Parser = innerR32Parser;
    }
    /// <summary>
    /// Forwards the value unchanged; the %A placeholder consumes it.
    /// </summary>
    public override X64instr.I_R32sXd Invoke(DataFormats.JSON.Value arg40) {
      return this.innerR32Parser.Invoke(arg40);
    }
  }
  /// <summary>
  /// Applies the expected-count int and wraps the remaining one-argument function in R32ArgWrapper.
  /// </summary>
  [System.Serializable]
  internal class R32PartialApply1 : FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>> innerR32Partial1;
    internal R32PartialApply1(FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>> innerR32Partial1) {
      this.innerR32Partial1 = innerR32Partial1;
    }
    /// <summary>
    /// arg30 is the third format value, the expected length j.Item1 + 1.
    /// </summary>
    public override FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd> Invoke(int arg30) {
      return new R32ArgWrapper(this.innerR32Partial1.Invoke(arg30));
    }
  }
  /// <summary>
  /// Applies the actual-length int and wraps the rest in R32PartialApply1.
  /// </summary>
  [System.Serializable]
  internal class R32PartialApply2 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>>> innerR32Partial2;
    internal R32PartialApply2(FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>>> innerR32Partial2) {
      this.innerR32Partial2 = innerR32Partial2;
    }
    public override FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>> Invoke(int arg20) {
      return new R32PartialApply1(this.innerR32Partial2.Invoke(arg20));
    }
  }
  /// <summary>
  /// Outermost link, built by R32Dispatcher around its formatter. It takes the tag string and
  /// returns R32PartialApply2, so each link adds one wrapper per format argument.
  /// </summary>
  [System.Serializable]
  internal class R32PartialApply3 : FSharpFunc<string
                       ,FSharpFunc<int,FSharpFunc<int
                                   ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string
           ,FSharpFunc<int
           ,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>>>> innerR32Partial3;
    internal R32PartialApply3(FSharpFunc<string
                 ,FSharpFunc<int
                 ,FSharpFunc<int
                             ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>>>> innerR32Partial3) {
      this.innerR32Partial3 = innerR32Partial3;
    }
    public override FSharpFunc<int,FSharpFunc<int
                                ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>>> Invoke(string arg10) {
      return new R32PartialApply2(this.innerR32Partial3.Invoke(arg10));
    }
  }
  /// <summary>
  /// Decodes an I_R32sXd case using the tag lookup and arity check described for the keyed parsers.
  /// </summary>
  [System.Serializable]
  internal class R32Dispatcher : FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd> {
    /// <summary>
    /// Keys are tag strings. Values pair the number of arguments after the tag with the parser for
    /// that case. The constructor stores the caller's dictionary itself, so entries added to it
    /// later are visible to Invoke.
    /// </summary>
    public System.Collections.Generic.Dictionary<string,System.Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>>> CaseTable;
    internal R32Dispatcher(System.Collections.Generic.Dictionary<string,System.Tuple<int
                                                                   ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>>> CaseTable) {
      this.CaseTable = CaseTable;
    }
    /// <summary>
    /// Returns Item2's result when the arity matches; otherwise it ends by throwing through
    /// R32ErrorThrower2 and never returns normally.
    /// </summary>
    public override X64instr.I_R32sXd Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value i;
      if (x.IsString) {
        i = x;
      } else {
        i = x[0];
      }
      // For an array, only the first element names the case; the remaining elements are left for
      // the case parser to read.
      string s = DataFormats.JSON.String_of_Value(i);
      System.Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>> j = 
        CaseTable[s];
      bool k;
      if (x.IsString) {
        // This flag only lets a zero-arity bare string skip the length comparison below.
        k = j.Item1 == 0;
      } else {
        k = false;
      }
      bool m;
      if (k) {
        m = true;
      } else {
        // Reached for every array and for bare strings whose case expects arguments. With arity 1,
        // ["T", a] has Length 2 == 1 + 1 and passes.
        m = x.Length == j.Item1 + 1;
      }
      if (m) {
        // The case parser is given x whole, including its tag.
        return j.Item2.Invoke(x);
      }
      FSharpFunc<string,
                 FSharpFunc<int,FSharpFunc<int
                                ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>>>> n = 
        Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<
          X64instr.I_R32sXd,
          FSharpFunc<string,FSharpFunc<int
                             ,FSharpFunc<int
                                         ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>>>>>(
          new R32ErrorThrower2(),
          new Microsoft.FSharp.Core.PrintfFormat<
                FSharpFunc<string
                ,FSharpFunc<int,FSharpFunc<int
                                ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R32sXd>>>>,
                  Microsoft.FSharp.Core.Unit,string,X64instr.I_R32sXd,
                  System.Tuple<string,int,int,DataFormats.JSON.Value>>(
            "parse error X64instr.I_R32sXd.%s: wrong arity: got %d expected %d (%A)"));
      // For ["T"] against an arity of 1 this throws System.Exception with "parse error
      // X64instr.I_R32sXd.T: wrong arity: got 1 expected 2 (...)".
      return FSharpFunc<string,int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R32sXd>(
        new R32PartialApply3(n), s, x.Length, j.Item1 + 1, x);
    }
  }

  /// <summary>
  /// Builds the R32-to-X operand pair, parsing "S" with r32Parser and "D" with xParser.
  /// </summary>
  [System.Serializable]
  internal class ArgsSdR32XParser : FSharpFunc<DataFormats.JSON.Value,X64instr.Iargs_S_D<X64instr.R32,X64instr.X>> {
    /// <summary>
    /// Set once by the constructor and used for the "S" field.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value,X64instr.R32> r32Parser;
    /// <summary>
    /// Set once by the constructor and used for the "D" field.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value,X64instr.X> xParser;
    internal ArgsSdR32XParser(FSharpFunc<DataFormats.JSON.Value,X64instr.R32> r32Parser, FSharpFunc<DataFormats.JSON.Value,X64instr.X> xParser) {
      this.r32Parser = r32Parser;
      this.xParser = xParser;
    }
    /// <summary>
    /// Here the source under "S" is a Reg32 and the destination under "D" is an Xmm. This is
    /// the reverse of the XR64 parser, so the parser fields must not be swapped.
    /// </summary>
    public override X64instr.Iargs_S_D<X64instr.R32,X64instr.X> Invoke(DataFormats.JSON.Value x) => 
      new X64instr.Iargs_S_D<X64instr.R32,X64instr.X>(
        r32Parser.Invoke(x["S"]), xParser.Invoke(x["D"]));
  }

  /// <summary>
  /// Ignores x and always yields the Movd case of I_R64sXd, which is a different type from
  /// I_R32sXd.Movd.
  /// </summary>
  [System.Serializable]
  internal class MovdR64Constant : FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd> {
    internal MovdR64Constant() {}
    public override X64instr.I_R64sXd Invoke(DataFormats.JSON.Value x) => 
      X64instr.I_R64sXd.Movd;
  }
  /// <summary>
  /// Always yields Movq, whatever JSON it is given.
  /// </summary>
  [System.Serializable]
  internal class MovqR64Constant : FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd> {
    internal MovqR64Constant() {}
    public override X64instr.I_R64sXd Invoke(DataFormats.JSON.Value x) => 
      X64instr.I_R64sXd.Movq;
  }
  /// <summary>
  /// Always yields Vmovd of I_R64sXd without reading its argument.
  /// </summary>
  [System.Serializable]
  internal class VmovdR64Constant : FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd> {
    internal VmovdR64Constant() {}
    public override X64instr.I_R64sXd Invoke(DataFormats.JSON.Value x) => 
      X64instr.I_R64sXd.Vmovd;
  }
  /// <summary>
  /// Always yields Vmovq without reading its argument.
  /// </summary>
  [System.Serializable]
  internal class VmovqR64Constant : FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd> {
    internal VmovqR64Constant() {}
    public override X64instr.I_R64sXd Invoke(DataFormats.JSON.Value x) => 
      X64instr.I_R64sXd.Vmovq;
  }
  /// <summary>
  /// Throws System.Exception with the formatted message; its I_R64sXd return type exists only to
  /// match R64Dispatcher.Invoke.
  /// </summary>
  [System.Serializable]
  internal class R64ErrorThrower4 : FSharpFunc<string,X64instr.I_R64sXd> {
    internal R64ErrorThrower4() {}
    public override X64instr.I_R64sXd Invoke(string message) => 
      throw new System.Exception(message);
  }
  /// <summary>
  /// Final link of the R64 error chain; forwarding the JSON value completes the message and
  /// triggers R64ErrorThrower4.
  /// </summary>
  [System.Serializable]
  internal class R64ArgWrapper : FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd> innerR64Parser;
    internal R64ArgWrapper(FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd> innerR64Parser) {
      this.innerR64Parser = innerR64Parser;
    }
    public override X64instr.I_R64sXd Invoke(DataFormats.JSON.Value arg40) {
      return this.innerR64Parser.Invoke(arg40);
    }
  }
  /// <summary>
  /// Applies the expected-count int and wraps the remainder in R64ArgWrapper.
  /// </summary>
  [System.Serializable]
  internal class R64PartialApply1 : FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>> innerR64Partial1;
    internal R64PartialApply1(FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>> innerR64Partial1) {
      this.innerR64Partial1 = innerR64Partial1;
    }
    public override FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd> Invoke(int arg30) {
      return new R64ArgWrapper(this.innerR64Partial1.Invoke(arg30));
    }
  }
  /// <summary>
  /// Applies the actual-length int and wraps the remainder in R64PartialApply1.
  /// </summary>
  [System.Serializable]
  internal class R64PartialApply2 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>>> innerR64Partial2;
    internal R64PartialApply2(FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>>> innerR64Partial2) {
      this.innerR64Partial2 = innerR64Partial2;
    }
    public override FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>> Invoke(int arg20) {
      return new R64PartialApply1(this.innerR64Partial2.Invoke(arg20));
    }
  }
  /// <summary>
  /// Takes the tag string first; R64Dispatcher builds it around its formatter n.
  /// </summary>
  [System.Serializable]
  internal class R64PartialApply3 : FSharpFunc<string
                       ,FSharpFunc<int,FSharpFunc<int
                                   ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string
           ,FSharpFunc<int
           ,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>>>> innerR64Partial3;
    internal R64PartialApply3(FSharpFunc<string
                 ,FSharpFunc<int
                 ,FSharpFunc<int
                             ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>>>> innerR64Partial3) {
      this.innerR64Partial3 = innerR64Partial3;
    }
    public override FSharpFunc<int,FSharpFunc<int
                                ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>>> Invoke(string arg10) {
      return new R64PartialApply2(this.innerR64Partial3.Invoke(arg10));
    }
  }
  /// <summary>
  /// Decodes an I_R64sXd case with the same tag lookup, arity rule and throwing error path as
  /// R32Dispatcher.
  /// </summary>
  [System.Serializable]
  internal class R64Dispatcher : FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd> {
    /// <summary>
    /// Maps each tag to its argument count after the tag and its case parser. Invoke reads it on
    /// each call.
    /// </summary>
    public System.Collections.Generic.Dictionary<string,System.Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>>> CaseTable;
    internal R64Dispatcher(System.Collections.Generic.Dictionary<string,System.Tuple<int
                                                                   ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>>> CaseTable) {
      this.CaseTable = CaseTable;
    }
    /// <summary>
    /// Either returns the case parser's result or throws; a missing tag throws KeyNotFoundException
    /// from the lookup.
    /// </summary>
    public override X64instr.I_R64sXd Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value i;
      if (x.IsString) {
        i = x;
      } else {
        i = x[0];
      }
      string s = DataFormats.JSON.String_of_Value(i);
      // The arity in Item1 excludes the tag, which is why the comparisons below add one.
      System.Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>> j = 
        CaseTable[s];
      bool k;
      if (x.IsString) {
        k = j.Item1 == 0;
      } else {
        k = false;
      }
      bool m;
      if (k) {
        m = true;
      } else {
        // Example: arity 0 with the array ["T"] gives Length 1 == 0 + 1 and passes, so a
        // zero-arity case also accepts the one-element array form.
        m = x.Length == j.Item1 + 1;
      }
      if (m) {
        // Item2 gets the original value, tag included.
        return j.Item2.Invoke(x);
      }
      FSharpFunc<string,
                 FSharpFunc<int,FSharpFunc<int
                                ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>>>> n = 
        Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<
          X64instr.I_R64sXd,
          FSharpFunc<string,FSharpFunc<int
                             ,FSharpFunc<int
                                         ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>>>>>(
          new R64ErrorThrower4(),
          new Microsoft.FSharp.Core.PrintfFormat<
                FSharpFunc<string
                ,FSharpFunc<int,FSharpFunc<int
                                ,FSharpFunc<DataFormats.JSON.Value,X64instr.I_R64sXd>>>>,
                  Microsoft.FSharp.Core.Unit,string,X64instr.I_R64sXd,
                  System.Tuple<string,int,int,DataFormats.JSON.Value>>(
            "parse error X64instr.I_R64sXd.%s: wrong arity: got %d expected %d (%A)"));
      // The tag, x.Length, the expected length and x fill %s, %d, %d and %A in that order. The
      // final application throws through R64ErrorThrower4.
      return FSharpFunc<string,int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R64sXd>(
        new R64PartialApply3(n), s, x.Length, j.Item1 + 1, x);
    }
  }

  /// <summary>
  /// Pairs an R64 source with an X destination, reading the JSON object's "S" and "D" fields
  /// through the stored element parsers.
  /// </summary>
  [System.Serializable]
  internal class ArgsSdR64XParser : FSharpFunc<DataFormats.JSON.Value,X64instr.Iargs_S_D<X64instr.R64,X64instr.X>> {
    /// <summary>
    /// Used for the "S" field only.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value,X64instr.R64> r64Parser;
    public FSharpFunc<DataFormats.JSON.Value,X64instr.X> xParser;
    internal ArgsSdR64XParser(FSharpFunc<DataFormats.JSON.Value,X64instr.R64> r64Parser, FSharpFunc<DataFormats.JSON.Value,X64instr.X> xParser) {
      this.r64Parser = r64Parser;
      this.xParser = xParser;
    }
    /// <summary>
    /// The source under "S" is a Reg64 and the destination under "D" is an Xmm. "S" is parsed
    /// before "D".
    /// </summary>
    public override X64instr.Iargs_S_D<X64instr.R64,X64instr.X> Invoke(DataFormats.JSON.Value x) => 
      new X64instr.Iargs_S_D<X64instr.R64,X64instr.X>(
        r64Parser.Invoke(x["S"]), xParser.Invoke(x["D"]));
  }

  /// <summary>
  /// Returns Vpmovsxbq for any input; the JSON value is never inspected.
  /// </summary>
  [System.Serializable]
  internal class VpmovsxbqM16Constant : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd> {
    internal VpmovsxbqM16Constant() {}
    public override X64instr.I_M16sXd Invoke(DataFormats.JSON.Value x) => 
      X64instr.I_M16sXd.Vpmovsxbq;
  }
  /// <summary>
  /// Returns Vpmovzxbq for any input.
  /// </summary>
  [System.Serializable]
  internal class VpmovzxbqM16Constant : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd> {
    internal VpmovzxbqM16Constant() {}
    public override X64instr.I_M16sXd Invoke(DataFormats.JSON.Value x) => 
      X64instr.I_M16sXd.Vpmovzxbq;
  }
  /// <summary>
  /// Returns Pmovsxbq for any input.
  /// </summary>
  [System.Serializable]
  internal class PmovsxbqM16Constant : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd> {
    internal PmovsxbqM16Constant() {}
    public override X64instr.I_M16sXd Invoke(DataFormats.JSON.Value x) => 
      X64instr.I_M16sXd.Pmovsxbq;
  }
  /// <summary>
  /// Returns Pmovzxbq for any input.
  /// </summary>
  [System.Serializable]
  internal class PmovzxbqM16Constant : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd> {
    internal PmovzxbqM16Constant() {}
    public override X64instr.I_M16sXd Invoke(DataFormats.JSON.Value x) => 
      X64instr.I_M16sXd.Pmovzxbq;
  }
  /// <summary>
  /// Continuation for M16 error messages. It always throws System.Exception, and its I_M16sXd
  /// return type only matches the expected result type.
  /// </summary>
  [System.Serializable]
  internal class M16ErrorThrower : FSharpFunc<string,X64instr.I_M16sXd> {
    internal M16ErrorThrower() {}
    public override X64instr.I_M16sXd Invoke(string message) => 
      throw new System.Exception(message);
  }
  /// <summary>
  /// Forwards a JSON value to the remaining M16 function, in the same role R32ArgWrapper plays in
  /// the R32 error chain.
  /// </summary>
  [System.Serializable]
  internal class M16ArgWrapper : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd> innerM16Parser;
    internal M16ArgWrapper(FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd> innerM16Parser) {
      this.innerM16Parser = innerM16Parser;
    }
    public override X64instr.I_M16sXd Invoke(DataFormats.JSON.Value arg40) {
      return this.innerM16Parser.Invoke(arg40);
    }
  }
  /// <summary>
  /// Applies one int and wraps the resulting function in M16ArgWrapper, following the pattern of
  /// R32PartialApply1.
  /// </summary>
  [System.Serializable]
  internal class IntPartialM16 : FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd>> innerM16Partial1;
    internal IntPartialM16(FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd>> innerM16Partial1) {
      this.innerM16Partial1 = innerM16Partial1;
    }
    public override FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd> Invoke(int arg30) {
      // arg30 is applied to the stored function before the wrapper is built, so the wrapper holds
      // the one-argument remainder.
      return new M16ArgWrapper(this.innerM16Partial1.Invoke(arg30));
    }
  }
  [System.Serializable]
  internal partial class IntIntPartialM16 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd>>> {
    /// <summary>
    /// Curried function taking two ints and then a JSON value, of the same shape as the field in
    /// R64PartialApply2.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXd>>> InnerFunc;
  }
}
