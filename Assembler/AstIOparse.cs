/*
 * Turns JSON Value trees into x64 instruction operation cases using curried F# function objects.
 * The two suffix parsers get a case name from either a bare string Value or the first element of
 * an array. They look that name up in a table of arity and per-case parser, and call the parser
 * only when the element count fits. On a mismatch they build an arity message through a chain of
 * partial-application wrappers (factory, two-int partial, int partial, forwarder) that takes name,
 * actual count, expected count and Value in turn. The chain ends in a thrower that raises the
 * message as an Exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using static X64instr;
using static DataFormats.JSON;
using DwordOpcode = X64instr.I_R32sM32ds;
using Instruction16 = X64instr.I_R8sR16sM16ds;
using Literal2 = X64instr.Lit;
using Mem64 = X64instr.M64;
using MemOperand32 = X64instr.M32;
using Reg32 = X64instr.R32;
using Reg64 = X64instr.R64;
using Reg64MemRmwOp = X64instr.I_R64sM64ds;

public static partial class AstIO
{
  /// <summary>
  /// Takes the expected-count argument of the error formatter and wraps the remaining one-argument
  /// function in DwordOpWrapper, so the last application, to the offending Value, goes through that
  /// wrapper.
  /// </summary>
  [Serializable]
  internal class R32IntPartial : FSharpFunc<int, FSharpFunc<Value, DwordOpcode>> {
    /// <summary>
    /// Hidden from debugger variable views; holds the formatter function that still waits for the
    /// expected count and the Value.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, DwordOpcode>> Inner;
    internal R32IntPartial(FSharpFunc<int, FSharpFunc<Value, DwordOpcode>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<Value, DwordOpcode> Invoke(int expected) {
      FSharpFunc<Value, DwordOpcode> next = this.Inner.Invoke(expected);
      return new AstIO.DwordOpWrapper(next);
    }
  }
  /// <summary>
  /// Second stage of the 32-bit error chain: applies the actual element count, then hands the rest
  /// to R32IntPartial.
  /// </summary>
  [Serializable]
  internal class R32TwoIntPartial : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DwordOpcode>>> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DwordOpcode>>> Inner;
    internal R32TwoIntPartial(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DwordOpcode>>> inner) {
      this.Inner = inner;
    }
    /// <summary>
    /// The argument here is the element count actually found, which is the first %d in the format
    /// string.
    /// </summary>
    public override FSharpFunc<int, FSharpFunc<Value, DwordOpcode>> Invoke(int actual) {
      FSharpFunc<int, FSharpFunc<Value, DwordOpcode>> next = this.Inner.Invoke(actual);
      return new AstIO.R32IntPartial(next);
    }
  }
  /// <summary>
  /// Outermost stage of the error chain: applies the case name and returns R32TwoIntPartial. The
  /// four arguments are thus consumed in the order %s, %d, %d, %A of the format string.
  /// </summary>
  [Serializable]
  internal class R32ParseFactory : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DwordOpcode>>>> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DwordOpcode>>>> Inner;
    internal R32ParseFactory(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DwordOpcode>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DwordOpcode>>> Invoke(string name) {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DwordOpcode>>> next = this.Inner.Invoke(name);
      return new AstIO.R32TwoIntPartial(next);
    }
  }
  /// <summary>
  /// Dispatches a Value to the parser for the named I_R32sM32ds case after checking that the array
  /// carries the number of arguments the table records for that case.
  /// </summary>
  [Serializable]
  internal class R32SuffixParser : FSharpFunc<Value, DwordOpcode> {
    /// <summary>
    /// Maps each case name to its argument count and its parser. A name missing from the table
    /// makes the Dictionary indexer throw KeyNotFoundException before any arity check happens.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<Value, DwordOpcode>>> UnionCaseTable;
    internal R32SuffixParser(Dictionary<string, Tuple<int, FSharpFunc<Value, DwordOpcode>>> unionCaseTable) {
      this.UnionCaseTable = unionCaseTable;
    }
    public override DwordOpcode Invoke(Value x) {
      // A bare string is the name itself; an array carries the name at index 0 and the arguments
      // after it.
      string caseName = String_of_Value(x.IsString ? x : x[0]);
      Tuple<int, FSharpFunc<Value, DwordOpcode>> entry = this.UnionCaseTable[caseName];
      int arity = entry.Item1;
      FSharpFunc<Value, DwordOpcode> parser = entry.Item2;
      // An entry with arity 1 needs a two-element array such as [name, args], so a one-element
      // array yields "got 1 expected 2" and the thrower raises it. A bare string whose entry has
      // arity 0 goes straight to the parser with no length check. InvokeFast feeds all four format
      // arguments through the wrapper chain at once.
      return (x.IsString && arity == 0 ? true : x.Length == arity + 1) ? parser.Invoke(x) : FSharpFunc<string, int>.InvokeFast((FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DwordOpcode>>>>) new AstIO.R32ParseFactory(PrintfModule.PrintFormatToStringThen<DwordOpcode, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DwordOpcode>>>>>(new AstIO.DwordOpErrorThrower(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DwordOpcode>>>>, Unit, string, DwordOpcode, Tuple<string, int, int, Value>>("parse error X64instr.I_R32sM32ds.%s: wrong arity: got %d expected %d (%A)"))), caseName, x.Length, arity + 1, x);
    }
  }
  /// <summary>
  /// Builds the source/destination argument pair for 32-bit operations from an object Value. Field
  /// "S" goes to the register parser and field "DS" to the memory-operand parser, in that order.
  /// </summary>
  [Serializable]
  internal class R32SDSArgsParser : FSharpFunc<Value, Iargs_S_DS<Reg32, MemOperand32>> {
    public FSharpFunc<Value, Reg32> SourceParser;
    public FSharpFunc<Value, MemOperand32> DestinationParser;
    internal R32SDSArgsParser(FSharpFunc<Value, Reg32> sourceParser, FSharpFunc<Value, MemOperand32> destinationParser) {
      this.SourceParser = sourceParser;
      this.DestinationParser = destinationParser;
    }
    public override Iargs_S_DS<Reg32, MemOperand32> Invoke(Value x) {
      return new Iargs_S_DS<Reg32, MemOperand32>(this.SourceParser.Invoke(x["S"]), this.DestinationParser.Invoke(x["DS"]));
    }
  }
  /// <summary>
  /// Parser for an argument-free case: it ignores its Value and returns the fixed Adcq case. Any
  /// arity check has already been done by the caller that looked it up.
  /// </summary>
  [Serializable]
  internal class AdcqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal AdcqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Adcq;
    }
  }
  [Serializable]
  internal class AddqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal AddqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Addq;
    }
  }
  [Serializable]
  internal class AndqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal AndqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Andq;
    }
  }
  [Serializable]
  internal class BtcqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal BtcqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Btcq;
    }
  }
  [Serializable]
  internal class BtrqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal BtrqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Btrq;
    }
  }
  [Serializable]
  internal class BtsqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal BtsqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Btsq;
    }
  }
  /// <summary>
  /// Follows the same fixed-case pattern as the q-suffixed parsers around it, but returns Cmpxchgq.
  /// </summary>
  [Serializable]
  internal class CmpxchgqParser : FSharpFunc<Value, Reg64MemRmwOp> {
    internal CmpxchgqParser() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Cmpxchgq;
    }
  }
  [Serializable]
  internal class OrqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal OrqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Orq;
    }
  }
  [Serializable]
  internal class RclqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal RclqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Rclq;
    }
  }
  [Serializable]
  internal class RcrqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal RcrqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Rcrq;
    }
  }
  [Serializable]
  internal class RolqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal RolqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Rolq;
    }
  }
  [Serializable]
  internal class RorqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal RorqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Rorq;
    }
  }
  [Serializable]
  internal class SarqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal SarqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Sarq;
    }
  }
  [Serializable]
  internal class SbbqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal SbbqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Sbbq;
    }
  }
  [Serializable]
  internal class ShlqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal ShlqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Shlq;
    }
  }
  /// <summary>
  /// Reads the argument object from the second array element and takes its "K" field. That field is
  /// parsed as an immediate expression and wrapped in Lit to build Shldq. This fits a table arity
  /// of 1, where the array is [name, {K: ...}].
  /// </summary>
  [Serializable]
  internal class ShldqParser : FSharpFunc<Value, Reg64MemRmwOp> {
    /// <summary>
    /// Turns the shift-count JSON from field K into an Iexpr; any failure it raises propagates
    /// unchanged.
    /// </summary>
    public FSharpFunc<Value, Iexpr> ImmediateParser;
    internal ShldqParser(FSharpFunc<Value, Iexpr> immediateParser) {
      this.ImmediateParser = immediateParser;
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      Value args = x[1];
      return Reg64MemRmwOp.NewShldq(new Literal2(this.ImmediateParser.Invoke(args["K"])));
    }
  }
  /// <summary>
  /// Same shape as ShldqParser, building Shrdq from x[1]["K"].
  /// </summary>
  [Serializable]
  internal class ShrdqParser : FSharpFunc<Value, Reg64MemRmwOp> {
    public FSharpFunc<Value, Iexpr> ImmediateParser;
    internal ShrdqParser(FSharpFunc<Value, Iexpr> immediateParser) {
      this.ImmediateParser = immediateParser;
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      Value args = x[1];
      return Reg64MemRmwOp.NewShrdq(new Literal2(this.ImmediateParser.Invoke(args["K"])));
    }
  }
  [Serializable]
  internal class ShrqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal ShrqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Shrq;
    }
  }
  [Serializable]
  internal class SubqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal SubqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Subq;
    }
  }
  [Serializable]
  internal class XorqParser2 : FSharpFunc<Value, Reg64MemRmwOp> {
    internal XorqParser2() {
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      return Reg64MemRmwOp.Xorq;
    }
  }
  /// <summary>
  /// Continuation for the formatted arity message. It never returns and throws a plain Exception
  /// carrying the message text. Its return type only lets it stand where an operation value is
  /// expected.
  /// </summary>
  [Serializable]
  internal class R64ErrorThrower2 : FSharpFunc<string, Reg64MemRmwOp> {
    internal R64ErrorThrower2() {
    }
    public override Reg64MemRmwOp Invoke(string message) {
      throw new Exception(message);
    }
  }
  /// <summary>
  /// Last stage of the 64-bit error chain: passes the offending Value into the formatter, which
  /// then calls R64ErrorThrower2 with the finished text.
  /// </summary>
  [Serializable]
  internal class R64ValueForwarder : FSharpFunc<Value, Reg64MemRmwOp> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, Reg64MemRmwOp> Inner;
    internal R64ValueForwarder(FSharpFunc<Value, Reg64MemRmwOp> inner) {
      this.Inner = inner;
    }
    public override Reg64MemRmwOp Invoke(Value value) {
      return this.Inner.Invoke(value);
    }
  }
  /// <summary>
  /// Applies the expected count, which is arity plus one, and wraps the rest in R64ValueForwarder.
  /// </summary>
  [Serializable]
  internal class R64IntPartial : FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>> Inner;
    internal R64IntPartial(FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<Value, Reg64MemRmwOp> Invoke(int expected) {
      FSharpFunc<Value, Reg64MemRmwOp> next = this.Inner.Invoke(expected);
      return new AstIO.R64ValueForwarder(next);
    }
  }
  /// <summary>
  /// Applies the actual element count of the rejected Value and passes the remaining function to
  /// R64IntPartial.
  /// </summary>
  [Serializable]
  internal class R64TwoIntPartial : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>>> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>>> Inner;
    internal R64TwoIntPartial(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>> Invoke(int actual) {
      FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>> next = this.Inner.Invoke(actual);
      return new AstIO.R64IntPartial(next);
    }
  }
  /// <summary>
  /// Applies the case name to the I_R64sM64ds format and starts the wrapper chain with
  /// R64TwoIntPartial.
  /// </summary>
  [Serializable]
  internal class R64ParseFactory : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>>>> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>>>> Inner;
    internal R64ParseFactory(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>>> Invoke(string name) {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>>> next = this.Inner.Invoke(name);
      return new AstIO.R64TwoIntPartial(next);
    }
  }
  /// <summary>
  /// Same dispatch as R32SuffixParser for I_R64sM64ds, with its own case table and an error message
  /// naming that type.
  /// </summary>
  [Serializable]
  internal class R64SuffixParser : FSharpFunc<Value, Reg64MemRmwOp> {
    public Dictionary<string, Tuple<int, FSharpFunc<Value, Reg64MemRmwOp>>> UnionCaseTable;
    internal R64SuffixParser(Dictionary<string, Tuple<int, FSharpFunc<Value, Reg64MemRmwOp>>> unionCaseTable) {
      this.UnionCaseTable = unionCaseTable;
    }
    public override Reg64MemRmwOp Invoke(Value x) {
      string caseName = String_of_Value(x.IsString ? x : x[0]);
      Tuple<int, FSharpFunc<Value, Reg64MemRmwOp>> entry = this.UnionCaseTable[caseName];
      int arity = entry.Item1;
      FSharpFunc<Value, Reg64MemRmwOp> parser = entry.Item2;
      // For an array [name, a, b] the length is 3, so the parser runs only if that name's table
      // arity is 2. Otherwise the message reports got 3 and expected arity+1, and R64ErrorThrower2
      // throws it.
      return (x.IsString && arity == 0 ? true : x.Length == arity + 1) ? parser.Invoke(x) : FSharpFunc<string, int>.InvokeFast((FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>>>>) new AstIO.R64ParseFactory(PrintfModule.PrintFormatToStringThen<Reg64MemRmwOp, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>>>>>(new AstIO.R64ErrorThrower2(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Reg64MemRmwOp>>>>, Unit, string, Reg64MemRmwOp, Tuple<string, int, int, Value>>("parse error X64instr.I_R64sM64ds.%s: wrong arity: got %d expected %d (%A)"))), caseName, x.Length, arity + 1, x);
    }
  }
  /// <summary>
  /// 64-bit counterpart of R32SDSArgsParser: field "S" becomes the R64 source and field "DS" the
  /// M64 destination.
  /// </summary>
  [Serializable]
  internal class R64SDSArgsParser : FSharpFunc<Value, Iargs_S_DS<Reg64, Mem64>> {
    public FSharpFunc<Value, Reg64> SourceParser;
    public FSharpFunc<Value, Mem64> DestinationParser;
    internal R64SDSArgsParser(FSharpFunc<Value, Reg64> sourceParser, FSharpFunc<Value, Mem64> destinationParser) {
      this.SourceParser = sourceParser;
      this.DestinationParser = destinationParser;
    }
    public override Iargs_S_DS<Reg64, Mem64> Invoke(Value x) {
      return new Iargs_S_DS<Reg64, Mem64>(this.SourceParser.Invoke(x["S"]), this.DestinationParser.Invoke(x["DS"]));
    }
  }
  /// <summary>
  /// Unlike the 64-bit double shifts, this Shldw case takes no immediate, so the Value is ignored
  /// entirely.
  /// </summary>
  [Serializable]
  internal class ShldwParser : FSharpFunc<Value, Instruction16> {
    internal ShldwParser() {
    }
    public override Instruction16 Invoke(Value x) {
      return Instruction16.Shldw;
    }
  }
  /// <summary>
  /// Fixed-case parser for Shrdw; like ShldwParser it reads nothing from the Value.
  /// </summary>
  [Serializable]
  internal class ShrdwParser : FSharpFunc<Value, Instruction16> {
    internal ShrdwParser() {
    }
    public override Instruction16 Invoke(Value x) {
      return Instruction16.Shrdw;
    }
  }
  /// <summary>
  /// Raises the formatted arity message as an Exception for the I_R8sR16sM16ds cases; the declared
  /// return type is never produced.
  /// </summary>
  [Serializable]
  internal class R8R16ErrorThrower : FSharpFunc<string, Instruction16> {
    internal R8R16ErrorThrower() {
    }
    public override Instruction16 Invoke(string message) {
      throw new Exception(message);
    }
  }
  /// <summary>
  /// Forwards the offending Value into the 8/16-bit formatter function, which completes the message
  /// and throws.
  /// </summary>
  [Serializable]
  internal class R8R16ValueForwarder : FSharpFunc<Value, Instruction16> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, Instruction16> Inner;
    internal R8R16ValueForwarder(FSharpFunc<Value, Instruction16> inner) {
      this.Inner = inner;
    }
    public override Instruction16 Invoke(Value value) {
      return this.Inner.Invoke(value);
    }
  }
  /// <summary>
  /// Applies the expected count and wraps the rest in R8R16ValueForwarder, mirroring R64IntPartial
  /// for the I_R8sR16sM16ds error path.
  /// </summary>
  [Serializable]
  internal class R8R16IntPartial : FSharpFunc<int, FSharpFunc<Value, Instruction16>> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, Instruction16>> Inner;
    internal R8R16IntPartial(FSharpFunc<int, FSharpFunc<Value, Instruction16>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<Value, Instruction16> Invoke(int expected) {
      FSharpFunc<Value, Instruction16> next = this.Inner.Invoke(expected);
      return new AstIO.R8R16ValueForwarder(next);
    }
  }
}
