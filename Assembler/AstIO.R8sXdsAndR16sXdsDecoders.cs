/*
 * Turns JSON values into x64 instruction AST cases for the I_R64sXsXd, I_R8sXds, I_R16sXds and
 * I_R32sXds families, and into their operand records, with every step built as an F# function
 * object. An instruction arrives either as a bare JSON string holding the case name or as an array
 * whose first element is the name and whose remaining elements are operands. The table parsers
 * look the name up in a dictionary of (arity, parser) pairs, check the element count, and hand the
 * whole value to that case's parser. On an arity mismatch, an F# printf format builds a message
 * through a curried chain (name, actual count, expected count, value) whose final step raises an
 * Exception. The per-case parsers and argument readers then pull immediates and registers out of
 * named fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

public static partial class AstIO
{

  internal partial class CurriedSsd64Builder : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>>> {

    /// <summary>
    /// Applies only the mnemonic to the wrapped function and wraps the remaining three-argument
    /// function in R64PartialTwo, so the error call can take its next arguments one at a time.
    /// </summary>
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>> Invoke(string mnemonic) {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>> next = ArgumentBinder.Invoke(mnemonic);
          return new AstIO.R64PartialTwo(next);
    }
  }

  /// <summary>
  /// Dispatches an I_R64sXsXd JSON value to the case parser registered under its name, after
  /// checking that the operand count matches that case's arity.
  /// </summary>
  [Serializable]
  internal class Ssd64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd> {

    /// <summary>
    /// Keyed by case name; Item1 is the number of operand elements expected after the name, and
    /// Item2 parses the complete JSON value for that case.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>> M236_UCdict;
    internal Ssd64Parser(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>> M236_UCdict) {
      this.M236_UCdict = M236_UCdict;
    }
    public override X64instr.I_R64sXsXd Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value nameValue;
      if (x.IsString) {
        nameValue = x;
      }
      else {
        // In array form the name must be element 0, and the operands follow it.
        nameValue = x[0];
      }

      string name = DataFormats.JSON.String_of_Value(nameValue);
      // An unregistered name makes the Dictionary indexer throw KeyNotFoundException before any
      // arity check runs.
      Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>> entry = M236_UCdict[name];
      int arity = entry.Item1;
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd> parser = entry.Item2;
      bool isNullary;
      // A bare string counts as a valid instruction only for arity-0 cases. An array is never
      // treated as nullary here, so an arity-0 case written as a one-element array still passes
      // through the length check below.
      if (x.IsString) {
        isNullary = arity == 0;
      }
      else {
        isNullary = false;
      }

      bool arityOk;
      if (isNullary) {
        arityOk = true;
      }
      else {
        // The array must hold the name plus exactly arity operands. For example, arity 1 requires
        // Length 2, and arity 0 written as an array requires Length 1.
        arityOk = x.Length == arity + 1;
      }

      if (arityOk) {
        // The case parser receives the full value including the name, so per-case parsers index
        // operands from position 1.
        return parser.Invoke(x);
      }
      else {
        // Builds a curried formatter for the name (%s), actual length (%d), expected length (%d)
        // and the value (%A). Once all four arguments are supplied, the finished string goes to
        // R64ErrorThrower3.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>>> formatter = PrintfModule.PrintFormatToStringThen<X64instr.I_R64sXsXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>>>>(new R64ErrorThrower3(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>>>, Unit, string, X64instr.I_R64sXsXd, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R64sXsXd.%s: wrong arity: got %d expected %d (%A)"));
        // Supplies the four arguments in one call. For arity 1 and a three-element array, the
        // message reads "wrong arity: got 3 expected 2" followed by the printed value.
        return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R64sXsXd>(new CurriedSsd64Builder(formatter), name, x.Length, arity + 1, x);
      }

    }
  }

  /// <summary>
  /// Reads a three-operand record: S1 through the 64-bit register reader, and both S2 and D through
  /// the same XMM reader.
  /// </summary>
  [Serializable]
  internal class Ssd64ArgsReader : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_D<X64instr.R64, X64instr.X, X64instr.X>> {

    public FSharpFunc<DataFormats.JSON.Value, X64instr.R64> Src1Reader;
    public FSharpFunc<DataFormats.JSON.Value, X64instr.X> XmmReader;
    internal Ssd64ArgsReader(FSharpFunc<DataFormats.JSON.Value, X64instr.R64> Src1Reader, FSharpFunc<DataFormats.JSON.Value, X64instr.X> XmmReader) {
      this.Src1Reader = Src1Reader;
      this.XmmReader = XmmReader;
    }

    public override X64instr.Iargs_S_S_D<X64instr.R64, X64instr.X, X64instr.X> Invoke(DataFormats.JSON.Value x) {
      // The constructor arguments are evaluated left to right, so S1 is read first, then S2, then
      // D; the first reader that fails stops the others.
      return (new X64instr.Iargs_S_S_D<X64instr.R64, X64instr.X, X64instr.X>(Src1Reader.Invoke(x["S1"]), XmmReader.Invoke(x["S2"]), XmmReader.Invoke(x["D"])));
    }
  }

  /// <summary>
  /// Parses the Pinsrb case by reading only its immediate operand. It expects the array form, in
  /// which element 1 is the operand object.
  /// </summary>
  [Serializable]
  internal class PinsrbParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds> {

    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal PinsrbParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader) {
      this.ExprReader = ExprReader;
    }
    public override X64instr.I_R8sXds Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value args = x[1];
      // The "K" field is parsed as an expression and wrapped in Lit to form the immediate.
      return (X64instr.I_R8sXds.NewPinsrb(new X64instr.Lit(ExprReader.Invoke(args["K"]))));
    }
  }

  /// <summary>
  /// Final continuation of the I_R8sXds arity-error formatter. It receives the finished message and
  /// always throws, so the declared return type is never produced.
  /// </summary>
  [Serializable]
  internal class ThrowOnParse8 : FSharpFunc<string, X64instr.I_R8sXds> {

    internal ThrowOnParse8() {
    }
    public override X64instr.I_R8sXds Invoke(string message) {
      throw (new Exception(message));
    }
  }

  /// <summary>
  /// Last link of the I_R8sXds error chain. It passes the offending JSON value to the function left
  /// after the name and both counts have been applied.
  /// </summary>
  [Serializable]
  internal class DelegatingParser8 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds> {

    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds> ValueBinder;
    internal DelegatingParser8(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds> ValueBinder) { this.ValueBinder = ValueBinder; }

    public override X64instr.I_R8sXds Invoke(DataFormats.JSON.Value json) {
      return ValueBinder.Invoke(json);
    }
  }

  /// <summary>
  /// Third link of the I_R8sXds error chain. It applies the expected count and wraps what remains
  /// so that only the JSON value is still needed.
  /// </summary>
  [Serializable]
  internal class IntCurry8 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>> {

    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>> SizeBinder;
    internal IntCurry8(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>> SizeBinder) { this.SizeBinder = SizeBinder; }

    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds> Invoke(int expected) {
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds> next = SizeBinder.Invoke(expected);
          return new AstIO.DelegatingParser8(next);
    }
  }

  /// <summary>
  /// Second link of the I_R8sXds error chain. It applies the actual array length, which is the
  /// first integer argument, and hands off to IntCurry8 for the expected count.
  /// </summary>
  [Serializable]
  internal class IntPairCurry8 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>> {

    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>> IndexBinder;
    internal IntPairCurry8(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>> IndexBinder) { this.IndexBinder = IndexBinder; }

    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>> Invoke(int actual) {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>> next = IndexBinder.Invoke(actual);
          return new AstIO.IntCurry8(next);
    }
  }

  /// <summary>
  /// First link of the I_R8sXds error chain. It applies the mnemonic, and the links that follow
  /// take the counts and the value in format order.
  /// </summary>
  [Serializable]
  internal class StringCurry8 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>>> {

    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>>> ArgumentBinder;
    internal StringCurry8(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>>> ArgumentBinder) { this.ArgumentBinder = ArgumentBinder; }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>> Invoke(string mnemonic) {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>> next = ArgumentBinder.Invoke(mnemonic);
          return new AstIO.IntPairCurry8(next);
    }
  }

  /// <summary>
  /// Does for I_R8sXds what Ssd64Parser does for I_R64sXsXd: it takes the name from a bare string
  /// or from element 0, looks it up, checks arity, and then either parses or reports the mismatch.
  /// </summary>
  [Serializable]
  internal class Table8Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds> {

    /// <summary>
    /// Maps each I_R8sXds case name to its operand count and to the parser that receives the whole
    /// JSON value.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>> M238_UCdict;
    internal Table8Parser(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>> M238_UCdict) {
      this.M238_UCdict = M238_UCdict;
    }
    public override X64instr.I_R8sXds Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value nameValue;
      if (x.IsString) {
        nameValue = x;
      }
      else {
        nameValue = x[0];
      }

      string name = DataFormats.JSON.String_of_Value(nameValue);
      Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>> entry = M238_UCdict[name];
      int arity = entry.Item1;
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds> parser = entry.Item2;
      bool isNullary;
      if (x.IsString) {
        // A bare string is accepted only when the registered arity is zero.
        isNullary = arity == 0;
      }
      else {
        isNullary = false;
      }

      bool arityOk;
      if (isNullary) {
        arityOk = true;
      }
      else {
        // Array form must contain the name plus exactly arity operands.
        arityOk = x.Length == arity + 1;
      }

      if (arityOk) {
        return parser.Invoke(x);
      }
      else {
        // On a mismatch, the formatter's result string is routed to ThrowOnParse8, which raises it
        // as an Exception.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>>> formatter = PrintfModule.PrintFormatToStringThen<X64instr.I_R8sXds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>>>>(new ThrowOnParse8(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sXds>>>>, Unit, string, X64instr.I_R8sXds, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R8sXds.%s: wrong arity: got %d expected %d (%A)"));
        // The chain is applied in order: the name, then x.Length as the actual count, then arity +
        // 1 as the expected count, then the value.
        return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R8sXds>(new StringCurry8(formatter), name, x.Length, arity + 1, x);
      }

    }
  }

  /// <summary>
  /// Builds the source/destination-source operand pair from the "S" field, read as an 8-bit
  /// register, and the "DS" field, read as an XMM register.
  /// </summary>
  [Serializable]
  internal class Args8Reader : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.X>> {

    public FSharpFunc<DataFormats.JSON.Value, X64instr.R8> RegReader8;
    public FSharpFunc<DataFormats.JSON.Value, X64instr.X> XmmReader;
    internal Args8Reader(FSharpFunc<DataFormats.JSON.Value, X64instr.R8> RegReader8, FSharpFunc<DataFormats.JSON.Value, X64instr.X> XmmReader) {
      this.RegReader8 = RegReader8;
      this.XmmReader = XmmReader;
    }

    public override X64instr.Iargs_S_DS<X64instr.R8, X64instr.X> Invoke(DataFormats.JSON.Value x) {
      return (new X64instr.Iargs_S_DS<X64instr.R8, X64instr.X>(RegReader8.Invoke(x["S"]), XmmReader.Invoke(x["DS"])));
    }
  }

  /// <summary>
  /// Parses the Pinsrw case from element 1 of the array; the immediate comes from its "K" field and
  /// is wrapped in Lit.
  /// </summary>
  [Serializable]
  internal class PinsrwParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds> {

    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal PinsrwParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader) {
      this.ExprReader = ExprReader;
    }
    public override X64instr.I_R16sXds Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value args = x[1];
      return (X64instr.I_R16sXds.NewPinsrw(new X64instr.Lit(ExprReader.Invoke(args["K"]))));
    }
  }

  /// <summary>
  /// Final continuation of the I_R16sXds arity-error formatter; it always throws with the formatted
  /// message.
  /// </summary>
  [Serializable]
  internal class ThrowOnParse16 : FSharpFunc<string, X64instr.I_R16sXds> {

    internal ThrowOnParse16() {
    }
    public override X64instr.I_R16sXds Invoke(string message) {
      throw (new Exception(message));
    }
  }

  /// <summary>
  /// Last link of the I_R16sXds error chain; it passes the offending JSON value on.
  /// </summary>
  [Serializable]
  internal class DelegatingParser16 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds> {

    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds> ValueBinder;
    internal DelegatingParser16(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds> ValueBinder) { this.ValueBinder = ValueBinder; }

    public override X64instr.I_R16sXds Invoke(DataFormats.JSON.Value json) {
      return ValueBinder.Invoke(json);
    }
  }

  /// <summary>
  /// Applies the expected count in the I_R16sXds error chain, leaving only the JSON value to
  /// supply.
  /// </summary>
  [Serializable]
  internal class IntCurry16 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>> {

    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>> SizeBinder;
    internal IntCurry16(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>> SizeBinder) { this.SizeBinder = SizeBinder; }

    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds> Invoke(int expected) {
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds> next = SizeBinder.Invoke(expected);
          return new AstIO.DelegatingParser16(next);
    }
  }

  /// <summary>
  /// Applies the actual array length in the I_R16sXds error chain, then defers to IntCurry16.
  /// </summary>
  [Serializable]
  internal class IntPairCurry16 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>> {

    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>> IndexBinder;
    internal IntPairCurry16(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>> IndexBinder) { this.IndexBinder = IndexBinder; }

    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>> Invoke(int actual) {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>> next = IndexBinder.Invoke(actual);
          return new AstIO.IntCurry16(next);
    }
  }

  /// <summary>
  /// Applies the mnemonic, which is the first argument of the I_R16sXds error chain.
  /// </summary>
  [Serializable]
  internal class StringCurry16 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>>> {

    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>>> ArgumentBinder;
    internal StringCurry16(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>>> ArgumentBinder) { this.ArgumentBinder = ArgumentBinder; }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>> Invoke(string mnemonic) {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>> next = ArgumentBinder.Invoke(mnemonic);
          return new AstIO.IntPairCurry16(next);
    }
  }

  /// <summary>
  /// Name-table dispatcher for I_R16sXds, with the same bare-string and array rules and the same
  /// arity check as Table8Parser.
  /// </summary>
  [Serializable]
  internal class Table16Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds> {

    /// <summary>
    /// Maps each I_R16sXds case name to its operand count and to the parser for the whole value.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>> M240_UCdict;
    internal Table16Parser(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>> M240_UCdict) {
      this.M240_UCdict = M240_UCdict;
    }
    public override X64instr.I_R16sXds Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value nameValue;
      if (x.IsString) {
        nameValue = x;
      }
      else {
        nameValue = x[0];
      }

      string name = DataFormats.JSON.String_of_Value(nameValue);
      Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>> entry = M240_UCdict[name];
      int arity = entry.Item1;
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds> parser = entry.Item2;
      bool isNullary;
      if (x.IsString) {
        // Only arity-0 cases may appear as a bare string.
        isNullary = arity == 0;
      }
      else {
        isNullary = false;
      }

      bool arityOk;
      if (isNullary) {
        arityOk = true;
      }
      else {
        // For example, an arity-2 case must arrive as a three-element array.
        arityOk = x.Length == arity + 1;
      }

      if (arityOk) {
        return parser.Invoke(x);
      }
      else {
        // The formatted message is handed to ThrowOnParse16, so a mismatch always ends in an
        // Exception.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>>> formatter = PrintfModule.PrintFormatToStringThen<X64instr.I_R16sXds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>>>>(new ThrowOnParse16(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXds>>>>, Unit, string, X64instr.I_R16sXds, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R16sXds.%s: wrong arity: got %d expected %d (%A)"));
        // The arguments are supplied in the same order as in Table8Parser: name, actual length,
        // arity + 1, value.
        return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R16sXds>(new StringCurry16(formatter), name, x.Length, arity + 1, x);
      }

    }
  }

  /// <summary>
  /// Builds the operand pair from "S", read as a 16-bit register, and "DS", read as an XMM
  /// register.
  /// </summary>
  [Serializable]
  internal class Args16Reader : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R16, X64instr.X>> {

    public FSharpFunc<DataFormats.JSON.Value, X64instr.R16> RegReader16;
    public FSharpFunc<DataFormats.JSON.Value, X64instr.X> XmmReader;
    internal Args16Reader(FSharpFunc<DataFormats.JSON.Value, X64instr.R16> RegReader16, FSharpFunc<DataFormats.JSON.Value, X64instr.X> XmmReader) {
      this.RegReader16 = RegReader16;
      this.XmmReader = XmmReader;
    }

    public override X64instr.Iargs_S_DS<X64instr.R16, X64instr.X> Invoke(DataFormats.JSON.Value x) {
      return (new X64instr.Iargs_S_DS<X64instr.R16, X64instr.X>(RegReader16.Invoke(x["S"]), XmmReader.Invoke(x["DS"])));
    }
  }

  /// <summary>
  /// Ignores its input and always returns the Cvtsi2sdl case, which fits an operand-free entry in a
  /// name table.
  /// </summary>
  [Serializable]
  internal class Cvtsi2sdlSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXds> {

    internal Cvtsi2sdlSelector() {
    }
    public override X64instr.I_R32sXds Invoke(DataFormats.JSON.Value x) {
      return (X64instr.I_R32sXds.Cvtsi2sdl);
    }
  }

  /// <summary>
  /// Ignores its input and always returns the Cvtsi2ssl case.
  /// </summary>
  [Serializable]
  internal class Cvtsi2sslSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXds> {

    internal Cvtsi2sslSelector() {
    }
    public override X64instr.I_R32sXds Invoke(DataFormats.JSON.Value x) {
      return (X64instr.I_R32sXds.Cvtsi2ssl);
    }
  }

  /// <summary>
  /// Parses the Pinsrd case from the operand object at element 1; its "K" field becomes a Lit
  /// immediate.
  /// </summary>
  [Serializable]
  internal class PinsrdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXds> {

    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal PinsrdParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader) {
      this.ExprReader = ExprReader;
    }
    public override X64instr.I_R32sXds Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value args = x[1];
      return (X64instr.I_R32sXds.NewPinsrd(new X64instr.Lit(ExprReader.Invoke(args["K"]))));
    }
  }

  /// <summary>
  /// Final continuation for I_R32sXds error messages; it always throws with the message it
  /// receives.
  /// </summary>
  [Serializable]
  internal class ThrowOnParse32 : FSharpFunc<string, X64instr.I_R32sXds> {

    internal ThrowOnParse32() {
    }
    public override X64instr.I_R32sXds Invoke(string message) {
      throw (new Exception(message));
    }
  }

  /// <summary>
  /// Forwards the JSON value to the remaining I_R32sXds function in a curried chain.
  /// </summary>
  [Serializable]
  internal class DelegatingParser32 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXds> {

    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXds> ValueBinder;
    internal DelegatingParser32(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXds> ValueBinder) { this.ValueBinder = ValueBinder; }

    public override X64instr.I_R32sXds Invoke(DataFormats.JSON.Value json) {
      return ValueBinder.Invoke(json);
    }
  }

  [Serializable]
  internal partial class IntCurry32 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXds>> {

    /// <summary>
    /// Holds the curried function that still awaits an int and then a JSON value to yield an
    /// I_R32sXds.
    /// </summary>
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXds>> InnerIntFunc;
    internal IntCurry32(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXds>> InnerIntFunc) { this.InnerIntFunc = InnerIntFunc; }
  }
}
