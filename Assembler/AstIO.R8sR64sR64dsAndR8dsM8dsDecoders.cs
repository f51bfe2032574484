/*
 * Decodes JSON values into cases of three x64 instruction unions: a byte shift count with two
 * 32-bit or two 64-bit registers, and a byte register with a byte memory operand. It also supplies
 * constant selectors for the byte and 16-bit register/memory unions. Each InstructionParser
 * accepts either a bare JSON string or an array whose first element is the case name. It looks
 * that name up in its UnionCaseTable to get an argument count and a decoder, checks the arity, and
 * then hands the whole value to that decoder. On an arity mismatch it builds an F# printf
 * formatter and feeds it the name, actual length, expected length and value through a chain of
 * one-argument wrapper stages; the formatter's continuation receives the finished message. The
 * ArgsReader classes decode operand records by fixed field names, and the Selector classes ignore
 * their input and return one fixed case.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

public static partial class AstIO
{

  internal partial class PartialApply23 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>>>
  {
    /// <summary>
    /// Supplies the second curried formatter argument, the actual array length, to Inner. It wraps
    /// the remaining function in PartialApply13, so the formatter keeps taking its arguments one at
    /// a time until InvokeFast has passed all four.
    /// </summary>
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>> Invoke(int arg20)
    {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>> e;
      e = Inner.Invoke(arg20);
      return new AstIO.PartialApply13(e);
    }
  }
  /// <summary>
  /// First stage of the arity-error chain for the 32-bit parser. It holds the curried formatter,
  /// applies it to the case name, and passes the resulting function on to PartialApply23 for the
  /// next argument.
  /// </summary>
  [Serializable]
  internal class R32ParseStage1 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>>>>
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>>>> Inner;
    internal R32ParseStage1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>>>> Inner)
    {
      this.Inner = Inner;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>>> Invoke(string arg10)
    {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>>> e;
      e = Inner.Invoke(arg10);
      return new AstIO.PartialApply23(e);
    }
  }
  /// <summary>
  /// Decodes one I_R8sR32sR32ds case from JSON. UnionCaseTable maps each case name to a pair: the
  /// number of arguments the case takes, and the decoder that builds the case from the full JSON
  /// value.
  /// </summary>
  [Serializable]
  internal class R32InstructionParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>
  {
    public System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>>> UnionCaseTable;
    internal R32InstructionParser(System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>>> UnionCaseTable)
    {
      this.UnionCaseTable = UnionCaseTable;
    }

    public override X64instr.I_R8sR32sR32ds Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value x2;
      // A bare string names a case with no payload. Any other value is indexed as an array whose
      // element 0 holds the case name.
      if (x.IsString)
        x2 = x;
      else
        x2 = x[0];
      var x0 = DataFormats.JSON.String_of_Value(x2);
      // Dictionary indexing throws KeyNotFoundException for an unknown name, so unrecognised cases
      // fail here, before any arity check.
      var t = UnionCaseTable[x0];
      var nargs = t.Item1;
      var v = t.Item2;
      bool ok;
      // A bare string passes this test only when the case takes no arguments; arrays must match on
      // length instead.
      if (x.IsString)
        ok = (nargs == 0);
      else
        ok = false;
      // An array carries the name plus one element per argument, so a case with nargs 2 needs
      // length 3. The decoder receives the whole value, name included. Short-circuit evaluation
      // means x.Length is not read for an accepted bare string.
      if (ok || (x.Length == nargs + 1))
      {
        return v.Invoke(x);
      }
      else
      {
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>>>> errorFormat;
        // Builds a curried formatter from the pattern. Once all four of its arguments (name,
        // actual length, expected length, value) are supplied, the formatted text is handed to the
        // ErrorThrower7 continuation.
        errorFormat = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<
            X64instr.I_R8sR32sR32ds,
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>>>>>
          (new AstIO.ErrorThrower7(),
           new Microsoft.FSharp.Core.PrintfFormat<
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>>>>,
            Unit,
            string,
            X64instr.I_R8sR32sR32ds,
            Tuple<string, int, int, DataFormats.JSON.Value>>
            ("parse error X64instr.I_R8sR32sR32ds.%s: wrong arity: got %d expected %d (%A)"));
        // InvokeFast pushes the four arguments through the stage chain in order. Example: a case
        // with nargs 1 sent as a three-element array produces "wrong arity: got 3 expected 2",
        // followed by the value.
        return
          FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds>
          (
            new AstIO.R32ParseStage1(errorFormat), x0, x.Length, (nargs + 1), x
          );
      }
    }
  }
  /// <summary>
  /// Decodes a three-operand record from a JSON object by key. S1 goes through the byte-register
  /// reader, then S2 and DS go through the 32-bit reader. An exception from an earlier reader stops
  /// the later keys from being read.
  /// </summary>
  [Serializable]
  internal class R32ArgsReader : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R32, X64instr.R32>>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.R8> ByteOperandReader;
    public FSharpFunc<DataFormats.JSON.Value, X64instr.R32> Operand32Reader;
    internal R32ArgsReader(FSharpFunc<DataFormats.JSON.Value, X64instr.R8> ByteOperandReader, FSharpFunc<DataFormats.JSON.Value, X64instr.R32> Operand32Reader)
    {
      this.ByteOperandReader = ByteOperandReader;
      this.Operand32Reader = Operand32Reader;
    }

    public override X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R32, X64instr.R32> Invoke(DataFormats.JSON.Value x)
    {
      var x3 = ByteOperandReader.Invoke(x["S1"]);
      var x4 = Operand32Reader.Invoke(x["S2"]);
      var x5 = Operand32Reader.Invoke(x["DS"]);
      return new X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R32, X64instr.R32>(x3, x4, x5);
    }
  }
  /// <summary>
  /// Decoder for a payload-free case. It ignores the JSON value it is given, including any array
  /// elements, and returns Shldq.
  /// </summary>
  [Serializable]
  internal class ShldqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>
  {
    internal ShldqSelector()
    {
    }

    public override X64instr.I_R8sR64sR64ds Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_R8sR64sR64ds.Shldq;
    }
  }
  /// <summary>
  /// Same as ShldqSelector, but returns the Shrdq case regardless of input.
  /// </summary>
  [Serializable]
  internal class ShrdqSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>
  {
    internal ShrdqSelector()
    {
    }

    public override X64instr.I_R8sR64sR64ds Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_R8sR64sR64ds.Shrdq;
    }
  }
  /// <summary>
  /// Continuation for the 64-bit parser's arity-error formatter. It receives the finished message
  /// and throws it as a plain System.Exception, so no I_R8sR64sR64ds value is ever returned.
  /// </summary>
  [Serializable]
  internal class ParseErrorThrower3 : FSharpFunc<string, X64instr.I_R8sR64sR64ds>
  {
    internal ParseErrorThrower3()
    {
    }

    public override X64instr.I_R8sR64sR64ds Invoke(string message)
    {
      throw new System.Exception(message);
    }
  }
  /// <summary>
  /// Last stage of the 64-bit error chain. It forwards the JSON value, the fourth formatter
  /// argument, to Inner, which completes the message and reaches ParseErrorThrower3.
  /// </summary>
  [Serializable]
  internal class R64InvokeWrapper : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds> Inner;
    internal R64InvokeWrapper(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds> Inner)
    {
      this.Inner = Inner;
    }

    public override X64instr.I_R8sR64sR64ds Invoke(DataFormats.JSON.Value arg40)
    {
      return Inner.Invoke(arg40);
    }
  }
  /// <summary>
  /// Third stage of the 64-bit error chain. It applies the expected length (nargs + 1) to Inner and
  /// wraps the rest in R64InvokeWrapper.
  /// </summary>
  [Serializable]
  internal class R64ParseStage3 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>> Inner;
    internal R64ParseStage3(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>> Inner)
    {
      this.Inner = Inner;
    }

    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds> Invoke(int arg30)
    {
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds> e;
      e = Inner.Invoke(arg30);
      return new AstIO.R64InvokeWrapper(e);
    }
  }
  /// <summary>
  /// Second stage of the 64-bit error chain. It applies the actual array length to Inner and hands
  /// the rest to R64ParseStage3.
  /// </summary>
  [Serializable]
  internal class R64ParseStage2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>>
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>> Inner;
    internal R64ParseStage2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>> Inner)
    {
      this.Inner = Inner;
    }

    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>> Invoke(int arg20)
    {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>> e;
      e = Inner.Invoke(arg20);
      return new AstIO.R64ParseStage3(e);
    }
  }
  /// <summary>
  /// First stage of the 64-bit error chain. It applies the case name to the curried formatter and
  /// hands the rest to R64ParseStage2.
  /// </summary>
  [Serializable]
  internal class R64ParseStage1 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>>>
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>>> Inner;
    internal R64ParseStage1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>>> Inner)
    {
      this.Inner = Inner;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>> Invoke(string arg10)
    {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>> e;
      e = Inner.Invoke(arg10);
      return new AstIO.R64ParseStage2(e);
    }
  }
  /// <summary>
  /// Decodes I_R8sR64sR64ds cases using the same lookup and arity rules as the 32-bit parser. Its
  /// error path ends in ParseErrorThrower3, so a mismatch raises System.Exception carrying the
  /// formatted message.
  /// </summary>
  [Serializable]
  internal class R64InstructionParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>
  {
    public System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>> UnionCaseTable;
    internal R64InstructionParser(System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>> UnionCaseTable)
    {
      this.UnionCaseTable = UnionCaseTable;
    }

    public override X64instr.I_R8sR64sR64ds Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value x2;
      // The case name comes from the string itself or from element 0 of an array.
      if (x.IsString)
        x2 = x;
      else
        x2 = x[0];
      var x0 = DataFormats.JSON.String_of_Value(x2);
      // An unknown name throws KeyNotFoundException from the dictionary, not the formatted parse
      // error.
      var t = UnionCaseTable[x0];
      var nargs = t.Item1;
      var v = t.Item2;
      bool ok;
      if (x.IsString)
        ok = (nargs == 0);
      else
        ok = false;
      // Example: a bare string for a case with nargs 0 is accepted. A two-element array for that
      // same case fails, because its length 2 differs from the expected 1, giving "got 2 expected
      // 1".
      if (ok || (x.Length == nargs + 1))
      {
        return v.Invoke(x);
      }
      else
      {
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>>> errorFormat;
        // The pattern's four placeholders match the four values InvokeFast supplies below, in the
        // same order.
        errorFormat = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<
            X64instr.I_R8sR64sR64ds,
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>>>>
          (new AstIO.ParseErrorThrower3(),
           new Microsoft.FSharp.Core.PrintfFormat<
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>>>>,
            Unit,
            string,
            X64instr.I_R8sR64sR64ds,
            Tuple<string, int, int, DataFormats.JSON.Value>>
            ("parse error X64instr.I_R8sR64sR64ds.%s: wrong arity: got %d expected %d (%A)"));
        return
          FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds>
          (
            new AstIO.R64ParseStage1(errorFormat), x0, x.Length, (nargs + 1), x
          );
      }
    }
  }
  /// <summary>
  /// Works like the 32-bit operand reader, but S2 and DS go through the 64-bit register reader. S1
  /// still uses the byte-register reader.
  /// </summary>
  [Serializable]
  internal class R64ArgsReader : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R64, X64instr.R64>>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.R8> ByteOperandReader;
    public FSharpFunc<DataFormats.JSON.Value, X64instr.R64> Operand64Reader;
    internal R64ArgsReader(FSharpFunc<DataFormats.JSON.Value, X64instr.R8> ByteOperandReader, FSharpFunc<DataFormats.JSON.Value, X64instr.R64> Operand64Reader)
    {
      this.ByteOperandReader = ByteOperandReader;
      this.Operand64Reader = Operand64Reader;
    }

    public override X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R64, X64instr.R64> Invoke(DataFormats.JSON.Value x)
    {
      var x7 = ByteOperandReader.Invoke(x["S1"]);
      var x8 = Operand64Reader.Invoke(x["S2"]);
      var x9 = Operand64Reader.Invoke(x["DS"]);
      return new X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R64, X64instr.R64>(x7, x8, x9);
    }
  }
  /// <summary>
  /// Payload-free decoder that ignores its JSON input and returns Xaddb.
  /// </summary>
  [Serializable]
  internal class XaddbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>
  {
    internal XaddbSelector()
    {
    }

    public override X64instr.I_R8dsM8ds Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_R8dsM8ds.Xaddb;
    }
  }
  /// <summary>
  /// Payload-free decoder that ignores its JSON input and returns Xchgb.
  /// </summary>
  [Serializable]
  internal class XchgbSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>
  {
    internal XchgbSelector()
    {
    }

    public override X64instr.I_R8dsM8ds Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_R8dsM8ds.Xchgb;
    }
  }
  /// <summary>
  /// Continuation for the byte parser's arity-error formatter. It throws the finished message as
  /// System.Exception instead of returning a value.
  /// </summary>
  [Serializable]
  internal class ByteErrorThrower : FSharpFunc<string, X64instr.I_R8dsM8ds>
  {
    internal ByteErrorThrower()
    {
    }

    public override X64instr.I_R8dsM8ds Invoke(string message)
    {
      throw new System.Exception(message);
    }
  }
  /// <summary>
  /// Last stage of the byte error chain. It forwards the JSON value to Inner, which completes the
  /// message and reaches ByteErrorThrower.
  /// </summary>
  [Serializable]
  internal class ByteInvokeWrapper : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds> Inner;
    internal ByteInvokeWrapper(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds> Inner)
    {
      this.Inner = Inner;
    }

    public override X64instr.I_R8dsM8ds Invoke(DataFormats.JSON.Value arg40)
    {
      return Inner.Invoke(arg40);
    }
  }
  /// <summary>
  /// Third stage of the byte error chain. It applies the expected length and wraps the rest in
  /// ByteInvokeWrapper.
  /// </summary>
  [Serializable]
  internal class ByteParseStage3 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>> Inner;
    internal ByteParseStage3(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>> Inner)
    {
      this.Inner = Inner;
    }

    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds> Invoke(int arg30)
    {
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds> e;
      e = Inner.Invoke(arg30);
      return new AstIO.ByteInvokeWrapper(e);
    }
  }
  /// <summary>
  /// Second stage of the byte error chain. It applies the actual array length and hands the rest to
  /// ByteParseStage3.
  /// </summary>
  [Serializable]
  internal class ByteParseStage2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>>
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>> Inner;
    internal ByteParseStage2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>> Inner)
    {
      this.Inner = Inner;
    }

    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>> Invoke(int arg20)
    {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>> e;
      e = Inner.Invoke(arg20);
      return new AstIO.ByteParseStage3(e);
    }
  }
  /// <summary>
  /// First stage of the byte error chain. It applies the case name and hands the rest to
  /// ByteParseStage2.
  /// </summary>
  [Serializable]
  internal class ByteParseStage1 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>>>
  {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>>> Inner;
    internal ByteParseStage1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>>> Inner)
    {
      this.Inner = Inner;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>> Invoke(string arg10)
    {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>> e;
      e = Inner.Invoke(arg10);
      return new AstIO.ByteParseStage2(e);
    }
  }
  /// <summary>
  /// Decodes I_R8dsM8ds cases by looking the name up in UnionCaseTable and checking arity, exactly
  /// as the other two parsers do.
  /// </summary>
  [Serializable]
  internal class ByteInstructionParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>
  {
    public System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>> UnionCaseTable;
    internal ByteInstructionParser(System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>> UnionCaseTable)
    {
      this.UnionCaseTable = UnionCaseTable;
    }

    public override X64instr.I_R8dsM8ds Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value x2;
      // The case name comes from the string itself or from element 0 of an array.
      if (x.IsString)
        x2 = x;
      else
        x2 = x[0];
      var x0 = DataFormats.JSON.String_of_Value(x2);
      var t = UnionCaseTable[x0];
      var nargs = t.Item1;
      var v = t.Item2;
      bool ok;
      if (x.IsString)
        ok = (nargs == 0);
      else
        ok = false;
      // Accepts a bare string only for a zero-argument case. Otherwise the array length must be
      // nargs + 1, counting the name.
      if (ok || (x.Length == nargs + 1))
      {
        return v.Invoke(x);
      }
      else
      {
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>>> errorFormat;
        errorFormat = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<
            X64instr.I_R8dsM8ds,
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>>>>
          (new AstIO.ByteErrorThrower(),
           new Microsoft.FSharp.Core.PrintfFormat<
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds>>>>,
            Unit,
            string,
            X64instr.I_R8dsM8ds,
            Tuple<string, int, int, DataFormats.JSON.Value>>
            ("parse error X64instr.I_R8dsM8ds.%s: wrong arity: got %d expected %d (%A)"));
        // Passes the name, actual length, expected length and value through ByteParseStage1 and
        // its successors, and the chain throws instead of returning.
        return
          FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R8dsM8ds>
          (
            new AstIO.ByteParseStage1(errorFormat), x0, x.Length, (nargs + 1), x
          );
      }
    }
  }
  /// <summary>
  /// Decodes a two-operand record. DS1 is read as a byte register and DS2 as a byte memory operand.
  /// These keys differ from the S1, S2 and DS keys used by the shift-style readers.
  /// </summary>
  [Serializable]
  internal class ByteMemArgsReader : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.R8, X64instr.M8>>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.R8> ByteOperandReader;
    public FSharpFunc<DataFormats.JSON.Value, X64instr.M8> MemoryOperandReader;
    internal ByteMemArgsReader(FSharpFunc<DataFormats.JSON.Value, X64instr.R8> ByteOperandReader, FSharpFunc<DataFormats.JSON.Value, X64instr.M8> MemoryOperandReader)
    {
      this.ByteOperandReader = ByteOperandReader;
      this.MemoryOperandReader = MemoryOperandReader;
    }

    public override X64instr.Iargs_DS_DS<X64instr.R8, X64instr.M8> Invoke(DataFormats.JSON.Value x)
    {
      var x11 = ByteOperandReader.Invoke(x["DS1"]);
      var x12 = MemoryOperandReader.Invoke(x["DS2"]);
      return new X64instr.Iargs_DS_DS<X64instr.R8, X64instr.M8>(x11, x12);
    }
  }
  /// <summary>
  /// Payload-free decoder that ignores its JSON input and returns Xaddw.
  /// </summary>
  [Serializable]
  internal class XaddwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsM16ds>
  {
    internal XaddwSelector()
    {
    }

    public override X64instr.I_R16dsM16ds Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_R16dsM16ds.Xaddw;
    }
  }
  [Serializable]
  internal partial class XchgwSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsM16ds>
  {
    internal XchgwSelector()
    {
    }
    /// <summary>
    /// Ignores the JSON value and returns the Xchgw case.
    /// </summary>
    public override X64instr.I_R16dsM16ds Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_R16dsM16ds.Xchgw;
    }

  }
}
