/*
 * Decodes JSON Value trees into x64 instruction forms for three operand shapes: 8-bit memory to a
 * 64-bit register, 16-bit memory to a 16-bit register, and 16-bit memory to a 32-bit register.
 * Each parser takes the instruction name from the Value itself when it is a string, or from
 * element 0 of an array. It looks that name up in a dictionary that maps it to an argument count
 * and a decoder, and calls the decoder when the count fits. On a mismatch, an arity message is
 * built through F# printf and passed to a continuation that throws; the chains of small stage
 * classes feed that message's four arguments one curried step at a time. The operand readers build
 * source/destination pairs from the "S" and "D" fields of an operand object.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

using static X64instr;
using static DataFormats.JSON;
using ByteMemory = X64instr.M8;
using Literal2 = X64instr.Lit;
using Mem16 = X64instr.M16;
using Mem16Reg16Op = X64instr.I_M16sR16d;
using Reg16 = X64instr.R16;
using Reg64 = X64instr.R64;

public static partial class AstIO
 {
  internal partial class IntArgClosure64: FSharpFunc<int, FSharpFunc<Value, I_M8sR64d>>
   {
    internal IntArgClosure64 (FSharpFunc<int, FSharpFunc<Value, I_M8sR64d>> inner) : base ()
     { this.Inner = inner; }
    /// <summary>
    /// Third stage of the 8-bit arity-error chain: it applies the expected count to the inner
    /// function, then wraps the result in the stage that still awaits the offending Value.
    /// </summary>
    public override FSharpFunc<Value, I_M8sR64d> Invoke (int arg30)
     {
      var @e = Inner.Invoke (arg30); {
        return new ValueArgClosure64 (@e);
       }
     }
   }
  /// <summary>
  /// Second stage of the 8-bit arity-error chain; it consumes the actual element count.
  /// </summary>
  [Serializable]
  internal class M8TwoIntStage: FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR64d>>>
   {
    [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR64d>>> inner;
    internal M8TwoIntStage (FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR64d>>> inner) : base ()
     { this.inner = inner; }
    public override FSharpFunc<int, FSharpFunc<Value, I_M8sR64d>> Invoke (int arg20)
     {
      var @e = inner.Invoke (arg20); {
        return new IntArgClosure64 (@e);
       }
     }
   }
  /// <summary>
  /// First stage of the 8-bit arity-error chain; it consumes the instruction name and hands back
  /// the stage that expects the two counts.
  /// </summary>
  [Serializable]
  internal class M8StringStage: FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR64d>>>>
   {
    [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR64d>>>> inner;
    internal M8StringStage (FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR64d>>>> inner) : base ()
     { this.inner = inner; }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR64d>>> Invoke (string arg10)
     {
      var @e = inner.Invoke (arg10); {
        return new M8TwoIntStage (@e);
       }
     }
   }
  [Serializable]
  internal class M8ArgParser: FSharpFunc<Value, I_M8sR64d>
   {
    /// <summary>
    /// Maps an instruction name to the number of arguments that follow the name in an array form,
    /// together with the decoder for that instruction.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<Value, I_M8sR64d>>> M200_UCdict;
    internal M8ArgParser (Dictionary<string, Tuple<int, FSharpFunc<Value, I_M8sR64d>>> M200_UCdict) : base ()
     { this.M200_UCdict = M200_UCdict; }
    public override I_M8sR64d Invoke (Value x)
     {
      // A bare string is its own name; any other Value is treated as an array whose first element
      // holds the name.
      var @z = (x.IsString? x: x [0]);
      var @e = String_of_Value (@z);
      {
        // The Dictionary indexer throws KeyNotFoundException for a name with no entry, so an
        // unknown instruction fails here rather than in the arity check.
        var @matchValue = M200_UCdict [@e];
        {
          var @n = @matchValue.Item1;
          var @v = @matchValue.Item2;
          // Accepted when a bare string names a zero-argument instruction, or when the array holds
          // the name plus exactly n arguments. For example, with n = 1, ["X", arg] has length 2 =
          // 1 + 1 and is accepted, while ["X"] has length 1 and is rejected.
          if ((x.IsString && (@n == 0)) || (x.Length == (@n + 1)))
            return @v.Invoke (x);
          // The format expects name, actual length, expected length and the Value, in that order.
          // Its continuation receives the finished string and throws, so the message never becomes
          // a return value.
          var @w = PrintfModule.PrintFormatToStringThen<I_M8sR64d, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR64d>>>>> (new ParseErrorThrower642 (), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR64d>>>>, Unit, string, I_M8sR64d, Tuple<string, int, int, Value>> ("parse error X64instr.I_M8sR64d.%s: wrong arity: got %d expected %d (%A)"));
          // Supplies all four message arguments through the curried stage chain. For ["X"] with n
          // = 1, the text reads "…I_M8sR64d.X: wrong arity: got 1 expected 2 (…)".
          return FSharpFunc<string, int>.InvokeFast (new M8StringStage (@w), @e, x.Length, @n + 1, x);
         }
       }
     }
   }
  /// <summary>
  /// Builds a source/destination pair with the source memory operand read from field "S" and the
  /// destination 64-bit register read from field "D".
  /// </summary>
  [Serializable]
  internal class M8OperandsReader: FSharpFunc<Value, Iargs_S_D<ByteMemory, Reg64>>
   {
    public FSharpFunc<Value, Reg64> dstReader;
    public FSharpFunc<Value, ByteMemory> srcReader;
    internal M8OperandsReader (FSharpFunc<Value, Reg64> dstReader, FSharpFunc<Value, ByteMemory> srcReader) : base ()
     {
      this.dstReader = dstReader;
      this.srcReader = srcReader;
     }
    public override Iargs_S_D<ByteMemory, Reg64> Invoke (Value x)
     {
      // C# evaluates arguments left to right, so a failure while reading "S" surfaces before "D"
      // is read.
      return new Iargs_S_D<ByteMemory, Reg64> (srcReader.Invoke (x ["S"]), dstReader.Invoke (x ["D"]));
     }
   }
  /// <summary>
  /// A zero-argument decoder: it ignores its input and returns the fixed Bsfw case. The other
  /// parameterless mappers below follow the same pattern.
  /// </summary>
  [Serializable]
  internal class BsfwMapper: FSharpFunc<Value, Mem16Reg16Op>
   {
    internal BsfwMapper () : base ()
     { }
    public override Mem16Reg16Op Invoke (Value x)
     {
      return Mem16Reg16Op.Bsfw;
     }
   }
  /// <summary>
  /// Ignores its input and returns the fixed Bsrw case.
  /// </summary>
  [Serializable]
  internal class BsrwMapper: FSharpFunc<Value, Mem16Reg16Op>
   {
    internal BsrwMapper () : base ()
     { }
    public override Mem16Reg16Op Invoke (Value x)
     {
      return Mem16Reg16Op.Bsrw;
     }
   }
  /// <summary>
  /// Decoder for the only 16-bit form here that carries data: an immediate operand.
  /// </summary>
  [Serializable]
  internal class ImulwMapper: FSharpFunc<Value, Mem16Reg16Op>
   {
    public FSharpFunc<Value, Iexpr> immReader;
    internal ImulwMapper (FSharpFunc<Value, Iexpr> immReader) : base ()
     { this.immReader = immReader; }
    public override Mem16Reg16Op Invoke (Value x)
     {
      // Element 1 is the first argument after the name, so this form needs an array of at least
      // two elements; its "K" field holds the immediate expression.
      var @operand = x [1]; {
        // The expression read by immReader is wrapped as a Lit before it becomes the Imulw case's
        // payload.
        return Mem16Reg16Op.NewImulw (new Literal2 (immReader.Invoke (@operand ["K"])));
       }
     }
   }
  /// <summary>
  /// Ignores its input and returns the fixed Lzcntw case.
  /// </summary>
  [Serializable]
  internal class LzcntwMapper: FSharpFunc<Value, Mem16Reg16Op>
   {
    internal LzcntwMapper () : base ()
     { }
    public override Mem16Reg16Op Invoke (Value x)
     {
      return Mem16Reg16Op.Lzcntw;
     }
   }
  /// <summary>
  /// Ignores its input and returns the fixed Movw case.
  /// </summary>
  [Serializable]
  internal class MovwMapper: FSharpFunc<Value, Mem16Reg16Op>
   {
    internal MovwMapper () : base ()
     { }
    public override Mem16Reg16Op Invoke (Value x)
     {
      return Mem16Reg16Op.Movw;
     }
   }
  /// <summary>
  /// Ignores its input and returns the fixed Movbew case.
  /// </summary>
  [Serializable]
  internal class MovbewMapper: FSharpFunc<Value, Mem16Reg16Op>
   {
    internal MovbewMapper () : base ()
     { }
    public override Mem16Reg16Op Invoke (Value x)
     {
      return Mem16Reg16Op.Movbew;
     }
   }
  /// <summary>
  /// Ignores its input and returns the fixed Popcntw case.
  /// </summary>
  [Serializable]
  internal class PopcntwMapper: FSharpFunc<Value, Mem16Reg16Op>
   {
    internal PopcntwMapper () : base ()
     { }
    public override Mem16Reg16Op Invoke (Value x)
     {
      return Mem16Reg16Op.Popcntw;
     }
   }
  /// <summary>
  /// printf continuation for 16-bit arity errors. It always throws a plain Exception carrying the
  /// formatted text, so its declared return type only satisfies the printf signature.
  /// </summary>
  [Serializable]
  internal class ThrowError: FSharpFunc<string, Mem16Reg16Op>
   {
    internal ThrowError () : base ()
     { }
    public override Mem16Reg16Op Invoke (string message)
     {
      throw new System.Exception(message);
     }
   }
  /// <summary>
  /// Final stage of the 16-bit error chain: it passes the reported Value to the inner function
  /// unchanged.
  /// </summary>
  [Serializable]
  internal class Wrapper16: FSharpFunc<Value, Mem16Reg16Op>
   {
    [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, Mem16Reg16Op> inner;
    internal Wrapper16 (FSharpFunc<Value, Mem16Reg16Op> inner) : base ()
     { this.inner = inner; }
    public override Mem16Reg16Op Invoke (Value arg40)
     {
      return inner.Invoke (arg40);
     }
   }
  /// <summary>
  /// Third stage of the 16-bit chain; it consumes the expected count and wraps the result in
  /// Wrapper16.
  /// </summary>
  [Serializable]
  internal class Stage16IntClosure: FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>>
   {
    [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>> inner;
    internal Stage16IntClosure (FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>> inner) : base ()
     { this.inner = inner; }
    public override FSharpFunc<Value, Mem16Reg16Op> Invoke (int arg30)
     {
      var @e = inner.Invoke (arg30); {
        return new Wrapper16 (@e);
       }
     }
   }
  /// <summary>
  /// Second stage of the 16-bit chain; it consumes the actual element count.
  /// </summary>
  [Serializable]
  internal class Stage16TwoIntClosure: FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>>>
   {
    [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>>> inner;
    internal Stage16TwoIntClosure (FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>>> inner) : base ()
     { this.inner = inner; }
    public override FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>> Invoke (int arg20)
     {
      var @e = inner.Invoke (arg20); {
        return new Stage16IntClosure (@e);
       }
     }
   }
  /// <summary>
  /// First stage of the 16-bit chain; it consumes the instruction name.
  /// </summary>
  [Serializable]
  internal class StringStage16Closure: FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>>>>
   {
    [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>>>> inner;
    internal StringStage16Closure (FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>>>> inner) : base ()
     { this.inner = inner; }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>>> Invoke (string arg10)
     {
      var @e = inner.Invoke (arg10); {
        return new Stage16TwoIntClosure (@e);
       }
     }
   }
  /// <summary>
  /// Same name lookup and arity check as the 8-bit parser, yielding I_M16sR16d cases; its error
  /// text names I_M16sR16d.
  /// </summary>
  [Serializable]
  internal class M16ArgParser: FSharpFunc<Value, Mem16Reg16Op>
   {
    /// <summary>
    /// Maps an instruction name to its argument count and decoder for 16-bit memory to 16-bit
    /// register forms.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<Value, Mem16Reg16Op>>> M202_UCdict;
    internal M16ArgParser (Dictionary<string, Tuple<int, FSharpFunc<Value, Mem16Reg16Op>>> M202_UCdict) : base ()
     { this.M202_UCdict = M202_UCdict; }
    public override Mem16Reg16Op Invoke (Value x)
     {
      var @z = (x.IsString? x: x [0]);
      var @e = String_of_Value (@z);
      {
        var @matchValue = M202_UCdict [@e];
        {
          var @n = @matchValue.Item1;
          var @v = @matchValue.Item2;
          // For a zero-argument entry such as Movw, both the bare string "Movw" and the
          // one-element array ["Movw"] pass. For Imulw, if registered with one argument, only a
          // two-element array passes.
          if ((x.IsString && (@n == 0)) || (x.Length == (@n + 1)))
            return @v.Invoke (x);
          var @w = PrintfModule.PrintFormatToStringThen<Mem16Reg16Op, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>>>>> (new ThrowError (), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem16Reg16Op>>>>, Unit, string, Mem16Reg16Op, Tuple<string, int, int, Value>> ("parse error X64instr.I_M16sR16d.%s: wrong arity: got %d expected %d (%A)"));
          // When the check fails, this call delivers name, actual length, expected length and the
          // Value to the throwing continuation.
          return FSharpFunc<string, int>.InvokeFast (new StringStage16Closure (@w), @e, x.Length, @n + 1, x);
         }
       }
     }
   }
  /// <summary>
  /// Same source/destination pairing as the 8-bit reader, with a 16-bit memory source and a 16-bit
  /// register destination.
  /// </summary>
  [Serializable]
  internal class M16OperandsReader: FSharpFunc<Value, Iargs_S_D<Mem16, Reg16>>
   {
    public FSharpFunc<Value, Reg16> dstReader;
    public FSharpFunc<Value, Mem16> srcReader;
    internal M16OperandsReader (FSharpFunc<Value, Reg16> dstReader, FSharpFunc<Value, Mem16> srcReader) : base ()
     {
      this.dstReader = dstReader;
      this.srcReader = srcReader;
     }
    public override Iargs_S_D<Mem16, Reg16> Invoke (Value x)
     {
      return new Iargs_S_D<Mem16, Reg16> (srcReader.Invoke (x ["S"]), dstReader.Invoke (x ["D"]));
     }
   }
  /// <summary>
  /// Ignores its input and returns the fixed Movswl case.
  /// </summary>
  [Serializable]
  internal class MovswlMapper: FSharpFunc<Value, I_M16sR32d>
   {
    internal MovswlMapper () : base ()
     { }
    public override I_M16sR32d Invoke (Value x)
     {
      return I_M16sR32d.Movswl;
     }
   }
  /// <summary>
  /// Ignores its input and returns the fixed Movzwl case.
  /// </summary>
  [Serializable]
  internal class MovzwlMapper: FSharpFunc<Value, I_M16sR32d>
   {
    internal MovzwlMapper () : base ()
     { }
    public override I_M16sR32d Invoke (Value x)
     {
      return I_M16sR32d.Movzwl;
     }
   }
  /// <summary>
  /// printf continuation for 16-to-32-bit arity errors; it always throws an Exception carrying the
  /// message.
  /// </summary>
  [Serializable]
  internal class ThrowMessage32: FSharpFunc<string, I_M16sR32d>
   {
    internal ThrowMessage32 () : base ()
     { }
    public override I_M16sR32d Invoke (string message)
     {
      throw new System.Exception(message);
     }
   }
  /// <summary>
  /// Final stage of the 16-to-32-bit error chain; it forwards the Value unchanged.
  /// </summary>
  [Serializable]
  internal class Wrapper32: FSharpFunc<Value, I_M16sR32d>
   {
    [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, I_M16sR32d> inner;
    internal Wrapper32 (FSharpFunc<Value, I_M16sR32d> inner) : base ()
     { this.inner = inner; }
    public override I_M16sR32d Invoke (Value arg40)
     {
      return inner.Invoke (arg40);
     }
   }
  /// <summary>
  /// Third stage of the 16-to-32-bit chain; it consumes the expected count.
  /// </summary>
  [Serializable]
  internal class Stage32IntClosure: FSharpFunc<int, FSharpFunc<Value, I_M16sR32d>>
   {
    [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, I_M16sR32d>> inner;
    internal Stage32IntClosure (FSharpFunc<int, FSharpFunc<Value, I_M16sR32d>> inner) : base ()
     { this.inner = inner; }
    public override FSharpFunc<Value, I_M16sR32d> Invoke (int arg30)
     {
      var @e = inner.Invoke (arg30); {
        return new Wrapper32 (@e);
       }
     }
   }
  /// <summary>
  /// Second stage of the 16-to-32-bit chain; it consumes the actual element count.
  /// </summary>
  [Serializable]
  internal class Stage32TwoIntClosure: FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M16sR32d>>>
   {
    [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M16sR32d>>> inner;
    internal Stage32TwoIntClosure (FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M16sR32d>>> inner) : base ()
     { this.inner = inner; }
    public override FSharpFunc<int, FSharpFunc<Value, I_M16sR32d>> Invoke (int arg20)
     {
      var @e = inner.Invoke (arg20); {
        return new Stage32IntClosure (@e);
       }
     }
   }
  /// <summary>
  /// First stage of the 16-to-32-bit chain; it consumes the instruction name.
  /// </summary>
  [Serializable]
  internal class StringStage32Closure: FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M16sR32d>>>>
   {
    [System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M16sR32d>>>> inner;
    internal StringStage32Closure (FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M16sR32d>>>> inner) : base ()
     { this.inner = inner; }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M16sR32d>>> Invoke (string arg10)
     {
      var @e = inner.Invoke (arg10); {
        return new Stage32TwoIntClosure (@e);
       }
     }
   }
  [Serializable]
  internal partial class M16sR32dParser: FSharpFunc<Value, I_M16sR32d>
   {
    /// <summary>
    /// Maps an instruction name to its argument count and decoder for 16-bit memory to 32-bit
    /// register forms.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<Value, I_M16sR32d>>> M204_UCdict;
    internal M16sR32dParser (Dictionary<string, Tuple<int, FSharpFunc<Value, I_M16sR32d>>> M204_UCdict) : base ()
     { this.M204_UCdict = M204_UCdict; }
   }
}
