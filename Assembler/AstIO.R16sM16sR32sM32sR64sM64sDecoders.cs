/*
 * Decodes JSON values into the x86-64 bit-test, compare and test opcode cases for 8, 16, 32 and
 * 64-bit register/memory forms, and into register-plus-memory operand pairs. The opcode parsers
 * read a case tag from the value, look up its expected payload count and creator in a table, and
 * call the creator only when the value's shape matches that count. On a mismatch they build a
 * printf-style message through a chain of one-argument wrapper stages and hand it to an error
 * raiser, which throws. The operand parsers pull the "S1" and "S2" fields and pass each to a
 * decoder supplied at construction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using static X64instr;
using static DataFormats.JSON;
using ByteMemory = X64instr.M8;
using InstrReg64Mem64 = X64instr.I_R64sM64s;
using Mem16 = X64instr.M16;
using MemOperand32 = X64instr.M32;
using OpcodeR16M16 = X64instr.I_R16sM16s;
using OpcodeR32M32 = X64instr.I_R32sM32s;
using OpcodeR8M8 = X64instr.I_R8sM8s;
using Reg16 = X64instr.R16;
using Reg32 = X64instr.R32;
using Reg8 = X64instr.R8;

  public static partial class AstIO {
    internal partial class Opcode8Parser : FSharpFunc<Value,OpcodeR8M8> {
      /// <summary>
      /// Uses the M214_UCdict table to find this tag's creator and arity; a tag missing from that
      /// table makes the dictionary indexer throw KeyNotFoundException before any arity check runs.
      /// </summary>
      public override OpcodeR8M8 Invoke(Value x) {
        // A bare string is the whole tag, as in "Btb"; otherwise the tag is the first element and
        // any payload follows it.
        Value tagValue = (x.IsString?x:x[0]);
        string tag = String_of_Value(tagValue);
        Tuple<int,FSharpFunc<Value,OpcodeR8M8>> entry = M214_UCdict[tag];
        int arity = (entry).Item1;
        FSharpFunc<Value,OpcodeR8M8> creator = (entry).Item2;
        // Accepted shapes are a bare string when the case has no payload, or an array of exactly
        // arity + 1 elements (tag plus payload). For example, arity 0 accepts "X" or ["X"], while
        // ["X", v] has length 2 against an expected 1 and goes to the error path.
        if (((x.IsString?(arity == 0):false)?true:((arity + 1) == (x).Length))) {
          return (creator).Invoke(x);
        }
        // The format is turned into a curried function taking tag, actual length, expected length
        // and the value. When all four are supplied the finished message goes to
        // ThrowMessageFuncR8, so the declared return type is never produced here.
        FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>>>> formatter = PrintfModule.PrintFormatToStringThen<OpcodeR8M8,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>>>>>(new ThrowMessageFuncR8(), new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>>>>,Unit,string,OpcodeR8M8,Tuple<string,int,int,Value>>(@"parse error X64instr.I_R8sM8s.%s: wrong arity: got %d expected %d (%A)"));
        // Feeds the four format arguments through the wrapper chain; with arity 0 and ["X", v] the
        // message reads "got 2 expected 1".
        return FSharpFunc<string,int>.InvokeFast<int,Value,OpcodeR8M8>(new R8sM8sPartialString(formatter), tag, (x).Length, (arity + 1), x);
      }
    }

    /// <summary>
    /// Decodes an object whose "S1" field holds the 8-bit register and "S2" the 8-bit memory
    /// operand, using the two decoders it was built with.
    /// </summary>
    [Serializable]
    internal class Operands8Parser : FSharpFunc<Value,Iargs_S_S<Reg8,ByteMemory>> {
      /// <summary>
      /// Decoder applied to the "S1" field; set once in the constructor.
      /// </summary>
      public FSharpFunc<Value,Reg8> FirstOperand;
      /// <summary>
      /// Decoder applied to the "S2" field; set once in the constructor.
      /// </summary>
      public FSharpFunc<Value,ByteMemory> SecondOperand;
      internal Operands8Parser(FSharpFunc<Value,Reg8> FirstOperand, FSharpFunc<Value,ByteMemory> SecondOperand) {
        this.FirstOperand = FirstOperand;
        this.SecondOperand = SecondOperand;
      }
      /// <summary>
      /// Decodes the register before the memory operand, so a failure in "S1" is the one reported
      /// when both fields are bad.
      /// </summary>
      public override Iargs_S_S<Reg8,ByteMemory> Invoke(Value x) {
        return new Iargs_S_S<Reg8,ByteMemory>((FirstOperand).Invoke(x["S1"]),(SecondOperand).Invoke(x["S2"]));
      }
    }

    /// <summary>
    /// Ignores its argument and always yields the Btw case; the other Const classes below follow
    /// the same pattern for their own case and width.
    /// </summary>
    [Serializable]
    internal class ConstBtw16 : FSharpFunc<Value,OpcodeR16M16> {
      public override OpcodeR16M16 Invoke(Value x) {
        return OpcodeR16M16.Btw;
      }
    }

    [Serializable]
    internal class ConstCmpw16 : FSharpFunc<Value,OpcodeR16M16> {
      public override OpcodeR16M16 Invoke(Value x) {
        return OpcodeR16M16.Cmpw;
      }
    }

    [Serializable]
    internal class ConstTestw16 : FSharpFunc<Value,OpcodeR16M16> {
      public override OpcodeR16M16 Invoke(Value x) {
        return OpcodeR16M16.Testw;
      }
    }

    /// <summary>
    /// Continuation for the formatted arity message: it throws a plain Exception carrying the text,
    /// so no OpcodeR16M16 is ever returned.
    /// </summary>
    [Serializable]
    internal class ErrorRaiser16 : FSharpFunc<string,OpcodeR16M16> {
      public override OpcodeR16M16 Invoke(string message) {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Last stage of the error-message chain: applies the final Value argument, which completes
    /// formatting and triggers ErrorRaiser16.
    /// </summary>
    [Serializable]
    internal class Arg4Thunk16 : FSharpFunc<Value,OpcodeR16M16> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Value,OpcodeR16M16> Inner;
      internal Arg4Thunk16(FSharpFunc<Value,OpcodeR16M16> Inner) {
        this.Inner = Inner;
      }
      public override OpcodeR16M16 Invoke(Value arg40) {
        return (this.Inner).Invoke(arg40);
      }
    }

    /// <summary>
    /// Third stage: applies the expected length and wraps what is left in the fourth stage.
    /// </summary>
    [Serializable]
    internal class Arg3Thunk16 : FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>> Inner;
      internal Arg3Thunk16(FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>> Inner) {
        this.Inner = Inner;
      }
      /// <summary>
      /// The returned wrapper still expects the Value; nothing is formatted until that last
      /// argument arrives.
      /// </summary>
      public override FSharpFunc<Value,OpcodeR16M16> Invoke(int arg30) {
        FSharpFunc<Value,OpcodeR16M16> next = (this.Inner).Invoke(arg30);
        return new Arg4Thunk16(next);
      }
    }

    /// <summary>
    /// Second stage: applies the actual length and passes the rest on to the third stage.
    /// </summary>
    [Serializable]
    internal class Arg2Thunk16 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>>> Inner;
      internal Arg2Thunk16(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>>> Inner) {
        this.Inner = Inner;
      }
      public override FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>> Invoke(int arg20) {
        FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>> next = (this.Inner).Invoke(arg20);
        return new Arg3Thunk16(next);
      }
    }

    /// <summary>
    /// First stage: applies the tag string to the curried formatter and returns the stage that
    /// takes the actual length.
    /// </summary>
    [Serializable]
    internal class Arg1Thunk16 : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>>>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>>>> Inner;
      internal Arg1Thunk16(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>>>> Inner) {
        this.Inner = Inner;
      }
      public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>>> Invoke(string arg10) {
        FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>>> next = (this.Inner).Invoke(arg10);
        return new Arg2Thunk16(next);
      }
    }

    /// <summary>
    /// Table-driven decoder for the 16-bit opcode cases; it works like the 8-bit parser but reads
    /// its table from the instance instead of a static.
    /// </summary>
    [Serializable]
    internal class Opcode16Parser : FSharpFunc<Value,OpcodeR16M16> {
      /// <summary>
      /// Maps each tag to its payload count and its creator; it is supplied at construction and
      /// only read here.
      /// </summary>
      public Dictionary<string,Tuple<int,FSharpFunc<Value,OpcodeR16M16>>> CaseTable;
      internal Opcode16Parser(Dictionary<string,Tuple<int,FSharpFunc<Value,OpcodeR16M16>>> CaseTable) {
        this.CaseTable = CaseTable;
      }
      public override OpcodeR16M16 Invoke(Value x) {
        Value tagValue = (x.IsString?x:x[0]);
        string tag = String_of_Value(tagValue);
        // An unknown tag throws KeyNotFoundException from the indexer rather than the formatted
        // arity message.
        Tuple<int,FSharpFunc<Value,OpcodeR16M16>> entry = (this.CaseTable)[tag];
        int arity = (entry).Item1;
        FSharpFunc<Value,OpcodeR16M16> creator = (entry).Item2;
        // Same acceptance rule as the 8-bit parser: a bare string only when arity is 0, otherwise
        // the element count must equal arity + 1.
        if (((x.IsString?(arity == 0):false)?true:((arity + 1) == (x).Length))) {
          return (creator).Invoke(x);
        }
        // Builds the curried message formatter whose final continuation is ErrorRaiser16, which
        // throws once all four arguments are applied.
        FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>>>> formatter = PrintfModule.PrintFormatToStringThen<OpcodeR16M16,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>>>>>(new ErrorRaiser16(), new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR16M16>>>>,Unit,string,OpcodeR16M16,Tuple<string,int,int,Value>>(@"parse error X64instr.I_R16sM16s.%s: wrong arity: got %d expected %d (%A)"));
        // Passes tag, actual length, expected length (arity + 1) and the raw value, in the order
        // of the %s, %d, %d and %A placeholders.
        return FSharpFunc<string,int>.InvokeFast<int,Value,OpcodeR16M16>(new Arg1Thunk16(formatter), tag, (x).Length, (arity + 1), x);
      }
    }

    /// <summary>
    /// Pairs a 16-bit register decoded from "S1" with a 16-bit memory operand decoded from "S2".
    /// </summary>
    [Serializable]
    internal class Operands16Parser : FSharpFunc<Value,Iargs_S_S<Reg16,Mem16>> {
      public FSharpFunc<Value,Reg16> FirstOperand;
      public FSharpFunc<Value,Mem16> SecondOperand;
      internal Operands16Parser(FSharpFunc<Value,Reg16> FirstOperand, FSharpFunc<Value,Mem16> SecondOperand) {
        this.FirstOperand = FirstOperand;
        this.SecondOperand = SecondOperand;
      }
      /// <summary>
      /// Each field is looked up by name on the value, so both "S1" and "S2" must be present for
      /// decoding to finish.
      /// </summary>
      public override Iargs_S_S<Reg16,Mem16> Invoke(Value x) {
        return new Iargs_S_S<Reg16,Mem16>((FirstOperand).Invoke(x["S1"]),(SecondOperand).Invoke(x["S2"]));
      }
    }

    /// <summary>
    /// Returns Btl whatever the input; like the other constant classes it reads nothing from the
    /// value.
    /// </summary>
    [Serializable]
    internal class ConstBtl32 : FSharpFunc<Value,OpcodeR32M32> {
      public override OpcodeR32M32 Invoke(Value x) {
        return OpcodeR32M32.Btl;
      }
    }

    [Serializable]
    internal class ConstCmpl32 : FSharpFunc<Value,OpcodeR32M32> {
      public override OpcodeR32M32 Invoke(Value x) {
        return OpcodeR32M32.Cmpl;
      }
    }

    [Serializable]
    internal class ConstTestl32 : FSharpFunc<Value,OpcodeR32M32> {
      public override OpcodeR32M32 Invoke(Value x) {
        return OpcodeR32M32.Testl;
      }
    }

    /// <summary>
    /// Throws a plain Exception with the formatted 32-bit arity message; its declared return type
    /// is never produced.
    /// </summary>
    [Serializable]
    internal class ErrorRaiser32 : FSharpFunc<string,OpcodeR32M32> {
      public override OpcodeR32M32 Invoke(string message) {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Final 32-bit stage: applying the Value completes the message and reaches ErrorRaiser32.
    /// </summary>
    [Serializable]
    internal class Arg4Thunk32 : FSharpFunc<Value,OpcodeR32M32> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Value,OpcodeR32M32> Inner;
      internal Arg4Thunk32(FSharpFunc<Value,OpcodeR32M32> Inner) {
        this.Inner = Inner;
      }
      public override OpcodeR32M32 Invoke(Value arg40) {
        return (this.Inner).Invoke(arg40);
      }
    }

    /// <summary>
    /// Applies the expected length, then wraps the remaining Value step.
    /// </summary>
    [Serializable]
    internal class Arg3Thunk32 : FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>> Inner;
      internal Arg3Thunk32(FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>> Inner) {
        this.Inner = Inner;
      }
      public override FSharpFunc<Value,OpcodeR32M32> Invoke(int arg30) {
        FSharpFunc<Value,OpcodeR32M32> next = (this.Inner).Invoke(arg30);
        return new Arg4Thunk32(next);
      }
    }

    /// <summary>
    /// Applies the actual length and hands off to the third 32-bit stage.
    /// </summary>
    [Serializable]
    internal class Arg2Thunk32 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>>> Inner;
      internal Arg2Thunk32(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>>> Inner) {
        this.Inner = Inner;
      }
      public override FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>> Invoke(int arg20) {
        FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>> next = (this.Inner).Invoke(arg20);
        return new Arg3Thunk32(next);
      }
    }

    /// <summary>
    /// Entry stage of the 32-bit chain: consumes the tag string first.
    /// </summary>
    [Serializable]
    internal class Arg1Thunk32 : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>>>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>>>> Inner;
      internal Arg1Thunk32(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>>>> Inner) {
        this.Inner = Inner;
      }
      public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>>> Invoke(string arg10) {
        FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>>> next = (this.Inner).Invoke(arg10);
        return new Arg2Thunk32(next);
      }
    }

    /// <summary>
    /// 32-bit counterpart of the table-driven opcode decoder, with the same tag lookup and arity
    /// rule.
    /// </summary>
    [Serializable]
    internal class Opcode32Parser : FSharpFunc<Value,OpcodeR32M32> {
      public Dictionary<string,Tuple<int,FSharpFunc<Value,OpcodeR32M32>>> CaseTable;
      internal Opcode32Parser(Dictionary<string,Tuple<int,FSharpFunc<Value,OpcodeR32M32>>> CaseTable) {
        this.CaseTable = CaseTable;
      }
      public override OpcodeR32M32 Invoke(Value x) {
        Value tagValue = (x.IsString?x:x[0]);
        string tag = String_of_Value(tagValue);
        Tuple<int,FSharpFunc<Value,OpcodeR32M32>> entry = (this.CaseTable)[tag];
        int arity = (entry).Item1;
        FSharpFunc<Value,OpcodeR32M32> creator = (entry).Item2;
        // A string value with a nonzero arity falls through to the length comparison instead of
        // being accepted outright.
        if (((x.IsString?(arity == 0):false)?true:((arity + 1) == (x).Length))) {
          return (creator).Invoke(x);
        }
        // The message names the I_R32sM32s type so the width that failed shows in the exception
        // text.
        FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>>>> formatter = PrintfModule.PrintFormatToStringThen<OpcodeR32M32,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>>>>>(new ErrorRaiser32(), new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR32M32>>>>,Unit,string,OpcodeR32M32,Tuple<string,int,int,Value>>(@"parse error X64instr.I_R32sM32s.%s: wrong arity: got %d expected %d (%A)"));
        return FSharpFunc<string,int>.InvokeFast<int,Value,OpcodeR32M32>(new Arg1Thunk32(formatter), tag, (x).Length, (arity + 1), x);
      }
    }

    /// <summary>
    /// Builds the 32-bit register and memory operand pair from the "S1" and "S2" fields.
    /// </summary>
    [Serializable]
    internal class Operands32Parser : FSharpFunc<Value,Iargs_S_S<Reg32,MemOperand32>> {
      public FSharpFunc<Value,Reg32> FirstOperand;
      public FSharpFunc<Value,MemOperand32> SecondOperand;
      internal Operands32Parser(FSharpFunc<Value,Reg32> FirstOperand, FSharpFunc<Value,MemOperand32> SecondOperand) {
        this.FirstOperand = FirstOperand;
        this.SecondOperand = SecondOperand;
      }
      public override Iargs_S_S<Reg32,MemOperand32> Invoke(Value x) {
        return new Iargs_S_S<Reg32,MemOperand32>((FirstOperand).Invoke(x["S1"]),(SecondOperand).Invoke(x["S2"]));
      }
    }

    /// <summary>
    /// Always yields Btq, ignoring the decoded value.
    /// </summary>
    [Serializable]
    internal class ConstBtq64 : FSharpFunc<Value,InstrReg64Mem64> {
      public override InstrReg64Mem64 Invoke(Value x) {
        return InstrReg64Mem64.Btq;
      }
    }

    [Serializable]
    internal class ConstCmpq64 : FSharpFunc<Value,InstrReg64Mem64> {
      public override InstrReg64Mem64 Invoke(Value x) {
        return InstrReg64Mem64.Cmpq;
      }
    }

    [Serializable]
    internal class ConstTestq64 : FSharpFunc<Value,InstrReg64Mem64> {
      public override InstrReg64Mem64 Invoke(Value x) {
        return InstrReg64Mem64.Testq;
      }
    }

    /// <summary>
    /// Throws a plain Exception for a 64-bit arity mismatch; nothing is returned.
    /// </summary>
    [Serializable]
    internal class ErrorRaiser64 : FSharpFunc<string,InstrReg64Mem64> {
      public override InstrReg64Mem64 Invoke(string message) {
        throw new Exception(message);
      }
    }

    /// <summary>
    /// Final 64-bit stage: the Value argument completes formatting.
    /// </summary>
    [Serializable]
    internal class Arg4Thunk64 : FSharpFunc<Value,InstrReg64Mem64> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Value,InstrReg64Mem64> Inner;
      internal Arg4Thunk64(FSharpFunc<Value,InstrReg64Mem64> Inner) {
        this.Inner = Inner;
      }
      public override InstrReg64Mem64 Invoke(Value arg40) {
        return (this.Inner).Invoke(arg40);
      }
    }

    /// <summary>
    /// Applies the expected length and leaves only the Value for the last stage.
    /// </summary>
    [Serializable]
    internal class Arg3Thunk64 : FSharpFunc<int,FSharpFunc<Value,InstrReg64Mem64>> {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int,FSharpFunc<Value,InstrReg64Mem64>> Inner;
      internal Arg3Thunk64(FSharpFunc<int,FSharpFunc<Value,InstrReg64Mem64>> Inner) {
        this.Inner = Inner;
      }
      public override FSharpFunc<Value,InstrReg64Mem64> Invoke(int arg30) {
        FSharpFunc<Value,InstrReg64Mem64> next = (this.Inner).Invoke(arg30);
        return new Arg4Thunk64(next);
      }
    }

    [Serializable]
    internal partial class Arg2Thunk64 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrReg64Mem64>>> {
      /// <summary>
      /// Remaining curried formatter after the tag is applied; it is hidden from the debugger view
      /// like the other Inner fields.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrReg64Mem64>>> Inner;
      internal Arg2Thunk64(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrReg64Mem64>>> Inner) {
        this.Inner = Inner;
      }
      /// <summary>
      /// Applies the actual length and wraps the result in the third 64-bit stage, matching the 16
      /// and 32-bit chains.
      /// </summary>
      public override FSharpFunc<int,FSharpFunc<Value,InstrReg64Mem64>> Invoke(int arg20) {
        return new Arg3Thunk64((this.Inner).Invoke(arg20));
      }
    }
  }
