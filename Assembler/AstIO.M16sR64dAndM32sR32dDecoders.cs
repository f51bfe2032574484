/*
 * Decodes JSON values into x64 instruction cases whose source is a 16- or 32-bit memory operand
 * and whose destination is a 32- or 64-bit register. Each parser reads the case name from a bare
 * JSON string or from element 0 of an array. It looks that name up in a dictionary of (argument
 * count, decoder) pairs and calls the decoder only when the input's shape matches. On a mismatch
 * it builds an F# printf message through a chain of wrapper closures, one per format argument, and
 * hands the finished text to a continuation that throws. The small decoder classes return one
 * fixed case or build one from a literal, and the operand classes read the "S" and "D" fields
 * through readers supplied at construction.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

public static partial class AstIO {
  internal partial class M16sR32dParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR32d> {
    /// <summary>
    /// Accepts either a bare string naming a case or an array whose first element is the name. The
    /// rest of the array is left for the chosen decoder to read.
    /// </summary>
    public override X64instr.I_M16sR32d Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value constrname;
      if (x.IsString)
        constrname = x;
      else
        constrname = x[0];
      // The name, converted to a .NET string, is the dictionary key. An unknown name makes the
      // Dictionary indexer throw KeyNotFoundException before any arity check runs.
      string constrnames = (DataFormats.JSON.String_of_Value(constrname));
      Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR32d>> spec = (M204_UCdict[constrnames]);
      // Item1 counts only the arguments after the name, so the array form of a case must have
      // arity + 1 elements.
      int arity = (spec.Item1);
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR32d> fn = (spec.Item2);
      // Two shapes pass: a bare string for a zero-argument case, or an array of exactly arity + 1
      // elements. A one-argument case accepts ["Name", arg] (length 2), and a zero-argument case
      // accepts both "Name" and ["Name"]. The decoder receives the whole value x, not just its
      // tail, so decoders index their arguments from 1.
      if ((x.IsString && arity == 0) || x.Length == arity + 1)
        return fn.Invoke(x);
      else {
        // The format takes a case name, two ints and a value. PrintFormatToStringThen renders them
        // and passes the resulting text to ThrowMessage32 as its continuation.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR32d>>>> format = PrintfModule.PrintFormatToStringThen<X64instr.I_M16sR32d, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR32d>>>>>
          (new ThrowMessage32(),
           new PrintfFormat<
             FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR32d>>>>,
             Unit,
             string,
             X64instr.I_M16sR32d,
             Tuple<string, int, int, DataFormats.JSON.Value>>
             ("parse error X64instr.I_M16sR32d.%s: wrong arity: got %d expected %d (%A)"));
        // Arguments go in format order: the case name, the actual element count, the expected
        // count arity + 1, and the offending value. For ["Name"] where one argument is required,
        // the text reads "... .Name: wrong arity: got 1 expected 2 (...)".
        return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M16sR32d>(new StringStage32Closure(format), constrnames, x.Length, arity + 1, x);
      }
    }
  }

  /// <summary>
  /// Reads a source/destination pair from a JSON object with "S" and "D" fields, using readers
  /// supplied at construction.
  /// </summary>
  [Serializable()]
  internal class M16R32Operands : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M16, X64instr.R32>> {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.R32> DestR32Reader;
    public FSharpFunc<DataFormats.JSON.Value, X64instr.M16> SourceM16Reader;
    /// <summary>
    /// The constructor takes the destination reader first, while Invoke builds the pair source
    /// first; keep both orders in mind when wiring it up.
    /// </summary>
    internal M16R32Operands(FSharpFunc<DataFormats.JSON.Value, X64instr.R32> DestR32Reader, FSharpFunc<DataFormats.JSON.Value, X64instr.M16> SourceM16Reader) {
      this.DestR32Reader = DestR32Reader;
      this.SourceM16Reader = SourceM16Reader;
    }
    /// <summary>
    /// The source field is read before the destination, so a malformed "S" fails before "D" is
    /// examined. Fields other than S and D are ignored.
    /// </summary>
    public override X64instr.Iargs_S_D<X64instr.M16, X64instr.R32> Invoke(DataFormats.JSON.Value x) {
      return new X64instr.Iargs_S_D<X64instr.M16, X64instr.R32>(this.SourceM16Reader.Invoke(x["S"]), this.DestR32Reader.Invoke(x["D"]));
    }
  }

  /// <summary>
  /// Ignores its input and returns the fixed Movswq case, so it needs no arguments after the case
  /// name.
  /// </summary>
  [Serializable()]
  internal class MovswqDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d> {
    internal MovswqDecoder() {
    }
    public override X64instr.I_M16sR64d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M16sR64d.Movswq;
    }
  }

  /// <summary>
  /// Ignores its input and returns the fixed Movzwq case.
  /// </summary>
  [Serializable()]
  internal class MovzwqDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d> {
    internal MovzwqDecoder() {
    }
    public override X64instr.I_M16sR64d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M16sR64d.Movzwq;
    }
  }

  /// <summary>
  /// Final continuation for the I_M16sR64d error formatter. It receives the finished message and
  /// throws it as a plain Exception, so the declared return value is never produced.
  /// </summary>
  [Serializable()]
  internal class ThrowParseErrorR64 : FSharpFunc<string, X64instr.I_M16sR64d> {
    internal ThrowParseErrorR64() {
    }
    public override X64instr.I_M16sR64d Invoke(string message) {
      throw (new Exception(message));
    }
  }

  /// <summary>
  /// Innermost link of the curried error-formatting chain. It takes the offending JSON value, the
  /// last format argument, and forwards it to the formatter.
  /// </summary>
  [Serializable()]
  internal class ClosureLevel4 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d> {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d> Inner;
    internal ClosureLevel4(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d> Inner) {
      this.Inner = Inner;
    }
    public override X64instr.I_M16sR64d Invoke(DataFormats.JSON.Value value) {
      return this.Inner.Invoke(value);
    }
  }

  /// <summary>
  /// Third link: takes the expected element count and wraps the remaining function in a
  /// ClosureLevel4.
  /// </summary>
  [Serializable()]
  internal class ClosureLevel3 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>> {
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>> Inner;
    internal ClosureLevel3(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>> Inner) {
      this.Inner = Inner;
    }
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d> Invoke(int expectedArity) {
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d> next = (this.Inner.Invoke(expectedArity));
      return new ClosureLevel4(next);
    }
  }

  /// <summary>
  /// Second link: takes the actual element count and wraps what remains in a ClosureLevel3.
  /// </summary>
  [Serializable()]
  internal class ClosureLevel2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>> {
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>> Inner;
    internal ClosureLevel2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>> Inner) {
      this.Inner = Inner;
    }
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>> Invoke(int actualArity) {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>> next = (this.Inner.Invoke(actualArity));
      return new ClosureLevel3(next);
    }
  }

  /// <summary>
  /// Outermost link: takes the case name and wraps the rest in a ClosureLevel2. Each level forwards
  /// one argument to Inner and re-wraps the partly applied result, so the arguments reach the
  /// printf function in name, actual, expected, value order.
  /// </summary>
  [Serializable()]
  internal class ClosureLevel1 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>>> {
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>>> Inner;
    internal ClosureLevel1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>>> Inner) {
      this.Inner = Inner;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>> Invoke(string caseName) {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>> next = (this.Inner.Invoke(caseName));
      return new ClosureLevel2(next);
    }
  }

  [Serializable()]
  internal class M16sR64dParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d> {
    /// <summary>
    /// Keyed by case name; each entry pairs the number of arguments after the name with the decoder
    /// for that case. The parser only reads this table.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>> M206_UCdict;
    internal M16sR64dParser(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>> M206_UCdict) {
      this.M206_UCdict = M206_UCdict;
    }
    /// <summary>
    /// Follows the same lookup-and-check flow as M16sR32dParser; only the table, the result type
    /// and the throwing continuation differ.
    /// </summary>
    public override X64instr.I_M16sR64d Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value constrname;
      if (x.IsString)
        constrname = x;
      else
        constrname = x[0];
      string constrnames = (DataFormats.JSON.String_of_Value(constrname));
      Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>> spec = (M206_UCdict[constrnames]);
      int arity = (spec.Item1);
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d> fn = (spec.Item2);
      // A zero-argument case given as a bare string passes without x.Length being read, because ||
      // stops at the first true operand.
      if ((x.IsString && arity == 0) || x.Length == arity + 1)
        return fn.Invoke(x);
      else {
        // The chain below formats the message, then ThrowParseErrorR64 receives the text and
        // throws.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>>> format = PrintfModule.PrintFormatToStringThen<X64instr.I_M16sR64d, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>>>>
          (new ThrowParseErrorR64(),
           new PrintfFormat<
             FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d>>>>,
             Unit,
             string,
             X64instr.I_M16sR64d,
             Tuple<string, int, int, DataFormats.JSON.Value>>
             ("parse error X64instr.I_M16sR64d.%s: wrong arity: got %d expected %d (%A)"));
        // InvokeFast applies ClosureLevel1 to all four arguments in one call. With x = ["Movswq",
        // 5] and arity 0, the message reads "got 2 expected 1".
        return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M16sR64d>(new ClosureLevel1(format), constrnames, x.Length, arity + 1, x);
      }
    }
  }

  /// <summary>
  /// Same S/D reading as M16R32Operands, but the destination reader yields a 64-bit register.
  /// </summary>
  [Serializable()]
  internal class M16R64Operands : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M16, X64instr.R64>> {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.R64> DestR64Reader;
    public FSharpFunc<DataFormats.JSON.Value, X64instr.M16> SourceM16Reader;
    internal M16R64Operands(FSharpFunc<DataFormats.JSON.Value, X64instr.R64> DestR64Reader, FSharpFunc<DataFormats.JSON.Value, X64instr.M16> SourceM16Reader) {
      this.DestR64Reader = DestR64Reader;
      this.SourceM16Reader = SourceM16Reader;
    }
    public override X64instr.Iargs_S_D<X64instr.M16, X64instr.R64> Invoke(DataFormats.JSON.Value x) {
      // The source is read first, then the destination, so an error in "S" surfaces before "D" is
      // touched.
      return new X64instr.Iargs_S_D<X64instr.M16, X64instr.R64>(this.SourceM16Reader.Invoke(x["S"]), this.DestR64Reader.Invoke(x["D"]));
    }
  }

  /// <summary>
  /// Ignores its input and returns the fixed Cvtsd2sil case. Like the other no-argument decoders
  /// here, it keeps no state.
  /// </summary>
  [Serializable()]
  internal class Cvtsd2silDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    internal Cvtsd2silDecoder() {
    }
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32sR32d.Cvtsd2sil;
    }
  }

  /// <summary>
  /// Ignores its input and returns the fixed Cvttsd2sil case.
  /// </summary>
  [Serializable()]
  internal class Cvttsd2silDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    internal Cvttsd2silDecoder() {
    }
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32sR32d.Cvttsd2sil;
    }
  }

  /// <summary>
  /// Ignores its input and returns the fixed Cvtss2sil case.
  /// </summary>
  [Serializable()]
  internal class Cvtss2silDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    internal Cvtss2silDecoder() {
    }
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32sR32d.Cvtss2sil;
    }
  }

  /// <summary>
  /// Ignores its input and returns the fixed Cvttss2sil case.
  /// </summary>
  [Serializable()]
  internal class Cvttss2silDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    internal Cvttss2silDecoder() {
    }
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32sR32d.Cvttss2sil;
    }
  }

  /// <summary>
  /// Ignores its input and returns the fixed Bsfl case.
  /// </summary>
  [Serializable()]
  internal class BsflDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    internal BsflDecoder() {
    }
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32sR32d.Bsfl;
    }
  }

  [Serializable()]
  internal class BsrlDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    internal BsrlDecoder() {
    }
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32sR32d.Bsrl;
    }
  }

  /// <summary>
  /// Builds the Imull case carrying a literal operand, read through an injected expression reader.
  /// </summary>
  [Serializable()]
  internal class ImullLiteralDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImulLiteralReader;
    internal ImullLiteralDecoder(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImulLiteralReader) {
      this.ImulLiteralReader = ImulLiteralReader;
    }
    /// <summary>
    /// Expects x to be the whole array form: element 0 is the case name and element 1 is an object
    /// whose "K" field holds the literal. The parser passes the whole array, which is why reading
    /// starts at index 1. Fields of element 1 other than K are ignored.
    /// </summary>
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value operand = (x[1]);
      // The reader's Iexpr result is wrapped in Lit before NewImull builds the case.
      return X64instr.I_M32sR32d.NewImull(new X64instr.Lit(this.ImulLiteralReader.Invoke(operand["K"])));
    }
  }

  /// <summary>
  /// Ignores its input and returns the fixed Lzcntl case; the next three decoders do the same for
  /// Movl, Movbel and Popcntl.
  /// </summary>
  [Serializable()]
  internal class LzcntlDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    internal LzcntlDecoder() {
    }
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32sR32d.Lzcntl;
    }
  }

  [Serializable()]
  internal class MovlDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    internal MovlDecoder() {
    }
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32sR32d.Movl;
    }
  }

  [Serializable()]
  internal class MovbelDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    internal MovbelDecoder() {
    }
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32sR32d.Movbel;
    }
  }

  [Serializable()]
  internal class PopcntlDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    internal PopcntlDecoder() {
    }
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32sR32d.Popcntl;
    }
  }

  /// <summary>
  /// Throws the finished arity message for the I_M32sR32d parser as a plain Exception.
  /// </summary>
  [Serializable()]
  internal class ThrowParseErrorR32 : FSharpFunc<string, X64instr.I_M32sR32d> {
    internal ThrowParseErrorR32() {
    }
    public override X64instr.I_M32sR32d Invoke(string message) {
      throw (new Exception(message));
    }
  }

  /// <summary>
  /// Innermost link of the I_M32sR32d error chain; it receives the offending value and forwards it.
  /// </summary>
  [Serializable()]
  internal class ClosureLevel4M32 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> Inner;
    internal ClosureLevel4M32(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> Inner) {
      this.Inner = Inner;
    }
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value value) {
      return this.Inner.Invoke(value);
    }
  }

  /// <summary>
  /// Takes the expected count and wraps the rest in ClosureLevel4M32.
  /// </summary>
  [Serializable()]
  internal class ClosureLevel3M32 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>> {
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>> Inner;
    internal ClosureLevel3M32(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>> Inner) {
      this.Inner = Inner;
    }
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> Invoke(int expectedArity) {
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> next = (this.Inner.Invoke(expectedArity));
      return new ClosureLevel4M32(next);
    }
  }

  /// <summary>
  /// Takes the actual count and wraps the rest in ClosureLevel3M32.
  /// </summary>
  [Serializable()]
  internal class ClosureLevel2M32 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>> {
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>> Inner;
    internal ClosureLevel2M32(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>> Inner) {
      this.Inner = Inner;
    }
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>> Invoke(int actualArity) {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>> next = (this.Inner.Invoke(actualArity));
      return new ClosureLevel3M32(next);
    }
  }

  /// <summary>
  /// Outer entry of the I_M32sR32d chain, taking the case name first; it mirrors ClosureLevel1 with
  /// a different result type.
  /// </summary>
  [Serializable()]
  internal class ClosureLevel1M32 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>>> {
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>>> Inner;
    internal ClosureLevel1M32(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>>> Inner) {
      this.Inner = Inner;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>> Invoke(string caseName) {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>> next = (this.Inner.Invoke(caseName));
      return new ClosureLevel2M32(next);
    }
  }

  [Serializable()]
  internal class M32sR32dParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> {
    /// <summary>
    /// Maps I_M32sR32d case names to (argument count, decoder). Decoders such as
    /// ImullLiteralDecoder read argument positions starting from 1.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>> M208_UCdict;
    internal M32sR32dParser(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>> M208_UCdict) {
      this.M208_UCdict = M208_UCdict;
    }
    public override X64instr.I_M32sR32d Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value constrname;
      if (x.IsString)
        constrname = x;
      else
        constrname = x[0];
      string constrnames = (DataFormats.JSON.String_of_Value(constrname));
      Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>> spec = (M208_UCdict[constrnames]);
      int arity = (spec.Item1);
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d> fn = (spec.Item2);
      // With x = ["Imull", {"K": ...}] and a table arity of 1, length 2 equals 1 + 1, so the
      // decoder runs. ["Imull"] alone fails with "got 1 expected 2".
      if ((x.IsString && arity == 0) || x.Length == arity + 1)
        return fn.Invoke(x);
      else {
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>>> format = PrintfModule.PrintFormatToStringThen<X64instr.I_M32sR32d, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>>>>
          (new ThrowParseErrorR32(),
           new PrintfFormat<
             FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR32d>>>>,
             Unit,
             string,
             X64instr.I_M32sR32d,
             Tuple<string, int, int, DataFormats.JSON.Value>>
             ("parse error X64instr.I_M32sR32d.%s: wrong arity: got %d expected %d (%A)"));
        // Does not return normally: ThrowParseErrorR32 throws once the chain has received all four
        // arguments.
        return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M32sR32d>(new ClosureLevel1M32(format), constrnames, x.Length, arity + 1, x);
      }
    }
  }

  /// <summary>
  /// Reads an M32 source from "S" and an R32 destination from "D". The constructor takes the
  /// destination reader before the source reader.
  /// </summary>
  [Serializable()]
  internal class M32R32Operands : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M32, X64instr.R32>> {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.R32> DestR32Reader;
    public FSharpFunc<DataFormats.JSON.Value, X64instr.M32> SourceM32Reader;
    internal M32R32Operands(FSharpFunc<DataFormats.JSON.Value, X64instr.R32> DestR32Reader, FSharpFunc<DataFormats.JSON.Value, X64instr.M32> SourceM32Reader) {
      this.DestR32Reader = DestR32Reader;
      this.SourceM32Reader = SourceM32Reader;
    }
    public override X64instr.Iargs_S_D<X64instr.M32, X64instr.R32> Invoke(DataFormats.JSON.Value x) {
      return new X64instr.Iargs_S_D<X64instr.M32, X64instr.R32>(this.SourceM32Reader.Invoke(x["S"]), this.DestR32Reader.Invoke(x["D"]));
    }
  }

  /// <summary>
  /// Ignores its input and returns the fixed Movslq case.
  /// </summary>
  [Serializable()]
  internal class MovslqDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR64d> {
    internal MovslqDecoder() {
    }
    public override X64instr.I_M32sR64d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32sR64d.Movslq;
    }
  }

  /// <summary>
  /// Throws the formatted arity message for I_M32sR64d as a plain Exception.
  /// </summary>
  [Serializable()]
  internal class ThrowParseErrorR64M32 : FSharpFunc<string, X64instr.I_M32sR64d> {
    internal ThrowParseErrorR64M32() {
    }
    public override X64instr.I_M32sR64d Invoke(string message) {
      throw (new Exception(message));
    }
  }

  [Serializable()]
  internal partial class ClosureLevel4M32R64 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR64d> {
    /// <summary>
    /// Innermost link for the I_M32sR64d error chain, holding the function that still awaits the
    /// offending JSON value.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR64d> Inner;
    internal ClosureLevel4M32R64(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sR64d> Inner) {
      this.Inner = Inner;
    }
  }
}
