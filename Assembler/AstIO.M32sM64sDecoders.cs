/*
 * Decodes JSON-encoded values into X64instr union cases for three families: 32-bit memory opcodes,
 * 64-bit memory opcodes and 8-bit register-to-register opcodes. The M32 and M64 dispatchers each
 * hold a dictionary from a case tag to an operand count and a per-case parser. They read the tag
 * from the JSON value, which is either a bare string or the first array element, check the element
 * count against that count plus one, and then call the parser. Per-case parsers either return a
 * fixed case or read a "K" field from the second element through an injected expression converter.
 * On a count mismatch, a curried printf chain formats a message and throws.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

using static X64instr;
using Instr8To8 = X64instr.I_R8sR8d;
using Literal2 = X64instr.Lit;
using M32Opcode = X64instr.I_M32s;
using Mem64 = X64instr.M64;
using MemOperand32 = X64instr.M32;
using Q64Opcode = X64instr.I_M64s;

public static partial class AstIO {
  /// <summary>
  /// Parser for a case with no operands. It ignores the JSON value and returns Vldmxcsr, so the
  /// dispatcher's arity check is the only validation this input gets.
  /// </summary>
  internal class ReturnVldmxcsr : FSharpFunc<DataFormats.JSON.Value, M32Opcode> {
    internal ReturnVldmxcsr() { }
    public override M32Opcode Invoke(DataFormats.JSON.Value x) {
      return M32Opcode.Vldmxcsr;
    }
  }
  /// <summary>
  /// Same pattern as ReturnVldmxcsr: it returns Mull whatever the JSON value holds.
  /// </summary>
  internal class ReturnMull : FSharpFunc<DataFormats.JSON.Value, M32Opcode> {
    internal ReturnMull() { }
    public override M32Opcode Invoke(DataFormats.JSON.Value x) {
      return M32Opcode.Mull;
    }
  }
  /// <summary>
  /// Builds Testl from the array's second element, because index 0 is the tag the dispatcher
  /// already matched. The "K" field of that element is converted to an expression and wrapped as a
  /// literal. With arity 1 in the table, input shaped like [tag, {"K": ...}] reaches this parser.
  /// </summary>
  internal class ParseTestl : FSharpFunc<DataFormats.JSON.Value, M32Opcode> {
    /// <summary>
    /// Expression converter supplied by the caller and applied once per Invoke to the "K" field.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value,Iexpr> ExprConverter;
    internal ParseTestl(FSharpFunc<DataFormats.JSON.Value,Iexpr> exprConverter) {
      this.ExprConverter = exprConverter;
    }
    public override M32Opcode Invoke(DataFormats.JSON.Value x) {
      var v = x[1];
      return M32Opcode.NewTestl(new Literal2(ExprConverter.Invoke(v["K"])));
    }
  }
  /// <summary>
  /// Continuation for the formatted arity message. It always throws, so its declared M32Opcode
  /// result is never produced and the dispatcher's error path ends in an exception that carries the
  /// full message.
  /// </summary>
  internal class ThrowM32ParseError : FSharpFunc<string, M32Opcode> {
    internal ThrowM32ParseError() { }
    public override M32Opcode Invoke(string message) {
      throw new System.Exception(message);
    }
  }
  /// <summary>
  /// Innermost link of the error chain. It receives the JSON value, which is the last format
  /// argument, and passes it to the function left over once tag, got and expected have been
  /// applied.
  /// </summary>
  internal class ArgForwarder : FSharpFunc<DataFormats.JSON.Value, M32Opcode> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, M32Opcode> Inner;
    internal ArgForwarder(FSharpFunc<DataFormats.JSON.Value, M32Opcode> inner) {
      this.Inner = inner;
    }
    public override M32Opcode Invoke(DataFormats.JSON.Value value) {
      return Inner.Invoke(value);
    }
  }
  /// <summary>
  /// Applies the expected count to the inner curried function and wraps what remains in
  /// ArgForwarder.
  /// </summary>
  internal class PartialApplyInt : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>> Inner;
    internal PartialApplyInt(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<DataFormats.JSON.Value, M32Opcode> Invoke(int expected) {
      FSharpFunc<DataFormats.JSON.Value, M32Opcode> next = Inner.Invoke(expected);
      return new AstIO.ArgForwarder(next);
    }
  }
  /// <summary>
  /// Applies the got count and hands the remainder to PartialApplyInt.
  /// </summary>
  internal class PartialApplyIntInt : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>>> Inner;
    internal PartialApplyIntInt(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>> Invoke(int got) {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>> next = Inner.Invoke(got);
      return new AstIO.PartialApplyInt(next);
    }
  }
  /// <summary>
  /// Outermost link of the chain. It applies the tag and hands the rest to PartialApplyIntInt.
  /// Together the four links apply tag, got, expected and the JSON value in that order, matching
  /// the %s, %d, %d and %A slots of the format string.
  /// </summary>
  internal class PartialApplyStringIntInt : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>>>> Inner;
    internal PartialApplyStringIntInt(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>>> Invoke(string tag) {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, M32Opcode>>> next = Inner.Invoke(tag);
      return new AstIO.PartialApplyIntInt(next);
    }
  }
  /// <summary>
  /// Entry decoder for I_M32s values. It chooses the case by tag, enforces that case's arity, and
  /// passes the whole JSON value, tag included, to the case parser.
  /// </summary>
  internal class ParseM32Dispatch : FSharpFunc<DataFormats.JSON.Value, M32Opcode> {
    /// <summary>
    /// Maps each case tag to its operand count and parser. It must contain every tag the input can
    /// hold.
    /// </summary>
    public Dictionary<String,Tuple<int,FSharpFunc<DataFormats.JSON.Value,M32Opcode>>> M96_UCdict;
    internal ParseM32Dispatch(Dictionary<String,Tuple<int,FSharpFunc<DataFormats.JSON.Value,M32Opcode>>> M96_UCdict) {
      this.M96_UCdict = M96_UCdict;
    }
    public override M32Opcode Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value z;
      // A bare string is taken as the tag itself. Otherwise the tag is the array's first element.
      if (x.IsString) z = x;
      else z = x[0];
      String tag = DataFormats.JSON.String_of_Value(z);
      // The Dictionary indexer throws KeyNotFoundException for a tag that is not in the table, and
      // it does so before any arity check runs.
      Tuple<int,FSharpFunc<DataFormats.JSON.Value,M32Opcode>> t = M96_UCdict[tag];
      int arity = t.Item1;
      FSharpFunc<DataFormats.JSON.Value,M32Opcode> parse = t.Item2;
      // Accepts a bare string only when arity is 0, or a value whose length is arity plus one for
      // the tag. For example, arity 1 needs length 2, so [tag, {"K": ...}] passes, while [tag]
      // reports got 1 expected 2.
      if ((x.IsString && arity == 0) || x.Length == arity + 1) return parse.Invoke(x);
      // Builds the curried formatter. PrintFormatToStringThen renders the message and passes the
      // resulting string to ThrowM32ParseError.
      FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,M32Opcode>>>> format =
        PrintfModule.PrintFormatToStringThen<M32Opcode,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,M32Opcode>>>>>(new ThrowM32ParseError(), new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,M32Opcode>>>>,Unit,string,M32Opcode,Tuple<string,int,int,DataFormats.JSON.Value>>("parse error X64instr.I_M32s.%s: wrong arity: got %d expected %d (%A)"));
      // Feeds tag, actual length, expected length and the value through the wrapper chain. The
      // call ends in the thrown exception, so no opcode is ever returned from here.
      return FSharpFunc<string,int>.InvokeFast<int,DataFormats.JSON.Value,M32Opcode>(new PartialApplyStringIntInt(format), tag, x.Length, arity + 1, x);
    }
  }
  /// <summary>
  /// Builds the single-field argument record by passing the "S" property of the JSON object to the
  /// injected memory-operand converter. No other property is read.
  /// </summary>
  internal class ParseM32Args : FSharpFunc<DataFormats.JSON.Value, Iargs_S<MemOperand32>> {
    public FSharpFunc<DataFormats.JSON.Value,MemOperand32> SConverter;
    internal ParseM32Args(FSharpFunc<DataFormats.JSON.Value,MemOperand32> sConverter) {
      this.SConverter = sConverter;
    }
    public override Iargs_S<MemOperand32> Invoke(DataFormats.JSON.Value x) {
      return new Iargs_S<MemOperand32>(SConverter.Invoke(x["S"]));
    }
  }
  /// <summary>
  /// First of the fixed-case parsers for I_M64s. Like the M32 ones, it ignores its input.
  /// </summary>
  internal class ReturnNopq : FSharpFunc<DataFormats.JSON.Value, Q64Opcode> {
    internal ReturnNopq() { }
    public override Q64Opcode Invoke(DataFormats.JSON.Value x) {
      return Q64Opcode.Nopq;
    }
  }
  /// <summary>
  /// Same shape as ParseTestl for the 64-bit family. It reads the "K" field of x[1], converts it,
  /// and wraps it as the literal for Btq.
  /// </summary>
  internal class ParseBtq : FSharpFunc<DataFormats.JSON.Value, Q64Opcode> {
    public FSharpFunc<DataFormats.JSON.Value,Iexpr> ExprConverter;
    internal ParseBtq(FSharpFunc<DataFormats.JSON.Value,Iexpr> exprConverter) {
      this.ExprConverter = exprConverter;
    }
    public override Q64Opcode Invoke(DataFormats.JSON.Value x) {
      var v = x[1];
      return Q64Opcode.NewBtq(new Literal2(ExprConverter.Invoke(v["K"])));
    }
  }
  /// <summary>
  /// Same as ParseBtq, but it builds Cmpq from the converted "K" field of x[1].
  /// </summary>
  internal class ParseCmpq : FSharpFunc<DataFormats.JSON.Value, Q64Opcode> {
    public FSharpFunc<DataFormats.JSON.Value,Iexpr> ExprConverter;
    internal ParseCmpq(FSharpFunc<DataFormats.JSON.Value,Iexpr> exprConverter) {
      this.ExprConverter = exprConverter;
    }
    public override Q64Opcode Invoke(DataFormats.JSON.Value x) {
      var v = x[1];
      return Q64Opcode.NewCmpq(new Literal2(ExprConverter.Invoke(v["K"])));
    }
  }
  /// <summary>
  /// Returns Divq without reading the value. Any operand data the array holds is left unread.
  /// </summary>
  internal class ReturnDivq : FSharpFunc<DataFormats.JSON.Value, Q64Opcode> {
    internal ReturnDivq() { }
    public override Q64Opcode Invoke(DataFormats.JSON.Value x) {
      return Q64Opcode.Divq;
    }
  }
  internal class ReturnIdivq : FSharpFunc<DataFormats.JSON.Value, Q64Opcode> {
    internal ReturnIdivq() { }
    public override Q64Opcode Invoke(DataFormats.JSON.Value x) {
      return Q64Opcode.Idivq;
    }
  }
  /// <summary>
  /// Returns Imulq without reading the value. The dispatcher's count check is the only validation
  /// applied.
  /// </summary>
  internal class ReturnImulq : FSharpFunc<DataFormats.JSON.Value, Q64Opcode> {
    internal ReturnImulq() { }
    public override Q64Opcode Invoke(DataFormats.JSON.Value x) {
      return Q64Opcode.Imulq;
    }
  }
  internal class ReturnMulq : FSharpFunc<DataFormats.JSON.Value, Q64Opcode> {
    internal ReturnMulq() { }
    public override Q64Opcode Invoke(DataFormats.JSON.Value x) {
      return Q64Opcode.Mulq;
    }
  }
  /// <summary>
  /// Returns Pushq without reading the value.
  /// </summary>
  internal class ReturnPushq : FSharpFunc<DataFormats.JSON.Value, Q64Opcode> {
    internal ReturnPushq() { }
    public override Q64Opcode Invoke(DataFormats.JSON.Value x) {
      return Q64Opcode.Pushq;
    }
  }
  /// <summary>
  /// Builds Testq from the converted "K" field of x[1], the 64-bit counterpart of ParseTestl.
  /// </summary>
  internal class ParseTestq : FSharpFunc<DataFormats.JSON.Value, Q64Opcode> {
    public FSharpFunc<DataFormats.JSON.Value,Iexpr> ExprConverter;
    internal ParseTestq(FSharpFunc<DataFormats.JSON.Value,Iexpr> exprConverter) {
      this.ExprConverter = exprConverter;
    }
    public override Q64Opcode Invoke(DataFormats.JSON.Value x) {
      var v = x[1];
      return Q64Opcode.NewTestq(new Literal2(ExprConverter.Invoke(v["K"])));
    }
  }
  /// <summary>
  /// Always throws with the formatted message. It ends the M64 error path in the same way
  /// ThrowM32ParseError ends the M32 one.
  /// </summary>
  internal class ThrowM64ParseError : FSharpFunc<string, Q64Opcode> {
    internal ThrowM64ParseError() { }
    public override Q64Opcode Invoke(string message) {
      throw new System.Exception(message);
    }
  }
  /// <summary>
  /// Start of the M64 wrapper chain. It mirrors the M32 chain and differs only in producing
  /// Q64Opcode.
  /// </summary>
  internal class ArgForwarderM64 : FSharpFunc<DataFormats.JSON.Value, Q64Opcode> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, Q64Opcode> Inner;
    internal ArgForwarderM64(FSharpFunc<DataFormats.JSON.Value, Q64Opcode> inner) {
      this.Inner = inner;
    }
    public override Q64Opcode Invoke(DataFormats.JSON.Value value) {
      return Inner.Invoke(value);
    }
  }
  /// <summary>
  /// Applies the expected count and wraps the remainder in ArgForwarderM64.
  /// </summary>
  internal class PartialApplyIntM64 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>> Inner;
    internal PartialApplyIntM64(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<DataFormats.JSON.Value, Q64Opcode> Invoke(int expected) {
      FSharpFunc<DataFormats.JSON.Value, Q64Opcode> next = Inner.Invoke(expected);
      return new AstIO.ArgForwarderM64(next);
    }
  }
  /// <summary>
  /// Applies the got count and wraps the remainder in PartialApplyIntM64.
  /// </summary>
  internal class PartialApplyIntIntM64 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>>> Inner;
    internal PartialApplyIntIntM64(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>> Invoke(int got) {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>> next = Inner.Invoke(got);
      return new AstIO.PartialApplyIntM64(next);
    }
  }
  /// <summary>
  /// Applies the tag and wraps the remainder in PartialApplyIntIntM64.
  /// </summary>
  internal class PartialApplyStringIntIntM64 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>>>> Inner;
    internal PartialApplyStringIntIntM64(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>>> Invoke(string tag) {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Q64Opcode>>> next = Inner.Invoke(tag);
      return new AstIO.PartialApplyIntIntM64(next);
    }
  }
  /// <summary>
  /// Entry decoder for I_M64s values. Its logic matches ParseM32Dispatch but uses the M64 table and
  /// M64 error chain.
  /// </summary>
  internal class ParseM64Dispatch : FSharpFunc<DataFormats.JSON.Value, Q64Opcode> {
    /// <summary>
    /// Tag table for the 64-bit family. An unknown tag fails at the indexer lookup below.
    /// </summary>
    public Dictionary<String,Tuple<int,FSharpFunc<DataFormats.JSON.Value,Q64Opcode>>> M98_UCdict;
    internal ParseM64Dispatch(Dictionary<String,Tuple<int,FSharpFunc<DataFormats.JSON.Value,Q64Opcode>>> M98_UCdict) {
      this.M98_UCdict = M98_UCdict;
    }
    public override Q64Opcode Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value z;
      if (x.IsString) z = x;
      else z = x[0];
      String tag = DataFormats.JSON.String_of_Value(z);
      Tuple<int,FSharpFunc<DataFormats.JSON.Value,Q64Opcode>> t = M98_UCdict[tag];
      int arity = t.Item1;
      FSharpFunc<DataFormats.JSON.Value,Q64Opcode> parse = t.Item2;
      // For arity 0, either a bare string tag or a one-element array [tag] passes. A longer array
      // reports its own length as got and 1 as expected.
      if ((x.IsString && arity == 0) || x.Length == arity + 1) return parse.Invoke(x);
      FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,Q64Opcode>>>> format =
        PrintfModule.PrintFormatToStringThen<Q64Opcode,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,Q64Opcode>>>>>(new ThrowM64ParseError(), new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,Q64Opcode>>>>,Unit,string,Q64Opcode,Tuple<string,int,int,DataFormats.JSON.Value>>("parse error X64instr.I_M64s.%s: wrong arity: got %d expected %d (%A)"));
      // Reaches here only on a count mismatch. It formats the message with the I_M64s prefix and
      // throws through ThrowM64ParseError.
      return FSharpFunc<string,int>.InvokeFast<int,DataFormats.JSON.Value,Q64Opcode>(new PartialApplyStringIntIntM64(format), tag, x.Length, arity + 1, x);
    }
  }
  /// <summary>
  /// Wraps the converted "S" property in the single-field argument record for 64-bit memory
  /// operands.
  /// </summary>
  internal class ParseM64Args : FSharpFunc<DataFormats.JSON.Value, Iargs_S<Mem64>> {
    public FSharpFunc<DataFormats.JSON.Value,Mem64> SConverter;
    internal ParseM64Args(FSharpFunc<DataFormats.JSON.Value,Mem64> sConverter) {
      this.SConverter = sConverter;
    }
    public override Iargs_S<Mem64> Invoke(DataFormats.JSON.Value x) {
      return new Iargs_S<Mem64>(SConverter.Invoke(x["S"]));
    }
  }
  /// <summary>
  /// Returns Movb for I_R8sR8d without reading the JSON value.
  /// </summary>
  internal class ReturnMovb : FSharpFunc<DataFormats.JSON.Value, Instr8To8> {
    internal ReturnMovb() { }
    public override Instr8To8 Invoke(DataFormats.JSON.Value x) {
      return Instr8To8.Movb;
    }
  }
  /// <summary>
  /// Throws with the formatted message for the 8-bit register family.
  /// </summary>
  internal class ThrowR8ParseError : FSharpFunc<string, Instr8To8> {
    internal ThrowR8ParseError() { }
    public override Instr8To8 Invoke(string message) {
      throw new System.Exception(message);
    }
  }
  /// <summary>
  /// Innermost link of the 8-bit error chain. It passes the JSON value through unchanged.
  /// </summary>
  internal class ArgForwarderR8 : FSharpFunc<DataFormats.JSON.Value, Instr8To8> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, Instr8To8> Inner;
    internal ArgForwarderR8(FSharpFunc<DataFormats.JSON.Value, Instr8To8> inner) {
      this.Inner = inner;
    }
    public override Instr8To8 Invoke(DataFormats.JSON.Value value) {
      return Inner.Invoke(value);
    }
  }
  /// <summary>
  /// Applies the expected count and wraps the remainder in ArgForwarderR8.
  /// </summary>
  internal class PartialApplyIntR8 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>> Inner;
    internal PartialApplyIntR8(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<DataFormats.JSON.Value, Instr8To8> Invoke(int expected) {
      FSharpFunc<DataFormats.JSON.Value, Instr8To8> next = Inner.Invoke(expected);
      return new AstIO.ArgForwarderR8(next);
    }
  }
  /// <summary>
  /// Applies the got count and wraps the remainder in PartialApplyIntR8.
  /// </summary>
  internal class PartialApplyIntIntR8 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>>> Inner;
    internal PartialApplyIntIntR8(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>> Invoke(int got) {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>> next = Inner.Invoke(got);
      return new AstIO.PartialApplyIntR8(next);
    }
  }
  /// <summary>
  /// Applies the tag and wraps the remainder in PartialApplyIntIntR8.
  /// </summary>
  internal class PartialApplyStringIntIntR8 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>>>> Inner;
    internal PartialApplyStringIntIntR8(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>>> Invoke(string tag) {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Instr8To8>>> next = Inner.Invoke(tag);
      return new AstIO.PartialApplyIntIntR8(next);
    }
  }
  internal partial class OpcodeDispatch8To8 : FSharpFunc<DataFormats.JSON.Value, Instr8To8> {
    /// <summary>
    /// Tag table for I_R8sR8d cases, with the same shape as the M32 and M64 tables: one operand
    /// count and one parser per tag.
    /// </summary>
    public Dictionary<String,Tuple<int,FSharpFunc<DataFormats.JSON.Value,Instr8To8>>> M100_UCdict;
    /// <summary>
    /// Stores the given dictionary reference as is. Later changes to that dictionary are therefore
    /// visible through this instance.
    /// </summary>
    internal OpcodeDispatch8To8(Dictionary<String,Tuple<int,FSharpFunc<DataFormats.JSON.Value,Instr8To8>>> M100_UCdict) {
      this.M100_UCdict = M100_UCdict;
    }
  }
}
