/*
 * Turns JSON values into X64instr instruction values, with one small FSharpFunc object per
 * instruction shape. DispatchParser takes a case name, either from a bare JSON string or from
 * element 0 of an array, and looks it up in a table that pairs each name with a payload count and
 * a reader. It then checks the array length against that count and hands the whole value to the
 * reader. The two-field readers build an Instr case from element 1, parsed into the shape's opcode
 * union, and element 2, parsed into its operand record, using sub-parsers supplied at
 * construction. On a length mismatch, a chain of curried wrappers feeds an F# printf format whose
 * continuation throws; the I_I0 readers return fixed cases, reading literals for Enterq and Int.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;

using JSON = DataFormats.JSON;

using static X64instr;

using Instr = X64instr.Instr;
using YsYsYdInstr = X64instr.I_YsYsYd;
using AvxYmmOpcode = X64instr.I_M256sYsYd;
using Ymm = X64instr.Y;
using ExtractF128Instr = X64instr.I_YsXd;
using IOp128Instr = X64instr.I_M128sYd;
using IOp256Instr = X64instr.I_M256sYd;
using InsertF128Instr = X64instr.I_XsYsYd;
using Instr128d = X64instr.I_YsM128d;
using Instr256d = X64instr.I_YsM256d;
using Instruction = X64instr.I_YsR64d;
using Literal2 = X64instr.Lit;
using Mem128Operand = X64instr.M128;
using Mem64 = X64instr.M64;
using MemOperand32 = X64instr.M32;
using I0Instr = X64instr.I_I0;
using Xmm = X64instr.X;
using Operand256 = X64instr.M256;
using Reg32 = X64instr.R32;
using Reg64 = X64instr.R64;
using YsR32dInstr = X64instr.I_YsR32d;

public static partial class AstIO {

  internal partial class M32sYdReader : FSharpFunc<JSON.Value, Instr> {

    /// <summary>
    /// Receives the opcode parser and the operand parser; Invoke applies them to elements 1 and 2
    /// of the incoming array.
    /// </summary>
    internal M32sYdReader(
      FSharpFunc<JSON.Value, I_M32sYd> M32sYdShape,
      FSharpFunc<JSON.Value, Iargs_S_D<MemOperand32, Ymm>> ArgsParser
    ) {
      this.M32sYdShape = M32sYdShape;
      this.ArgsParser = ArgsParser;
    }

    /// <summary>
    /// Expects x as the array [name, opcode, operands]. Element 0 is not read here because
    /// DispatchParser has already used it to select this reader and has checked the array length
    /// before calling.
    /// </summary>
    public override Instr Invoke(JSON.Value x) {
      return Instr.NewM32sYd(M32sYdShape.Invoke(x[1]), ArgsParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Same layout as M32sYdReader but for a 64-bit memory operand. The two fields are public and set
  /// once in the constructor, and Invoke reads them on every call, so replacing them later changes
  /// how every following value is parsed.
  /// </summary>
  [Serializable]
  internal class ParseM64sYd : FSharpFunc<JSON.Value, Instr> {

    public FSharpFunc<JSON.Value, I_M64sYd> OpParser;
    public FSharpFunc<JSON.Value, Iargs_S_D<Mem64, Ymm>> ArgsParser;

    internal ParseM64sYd(
      FSharpFunc<JSON.Value, I_M64sYd> OpParser,
      FSharpFunc<JSON.Value, Iargs_S_D<Mem64, Ymm>> ArgsParser
    ) {
      this.OpParser = OpParser;
      this.ArgsParser = ArgsParser;
    }

    /// <summary>
    /// Indexes x directly, so x must be an array of at least three elements. A bare string reaching
    /// this reader would fail on x[1], which is why the dispatcher's arity check must run first.
    /// </summary>
    public override Instr Invoke(JSON.Value x) {
      return Instr.NewM64sYd(OpParser.Invoke(x[1]), ArgsParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Reader for the M128sYd case; its opcode parser yields I_M128sYd, here under the alias
  /// IOp128Instr.
  /// </summary>
  [Serializable]
  internal class ParseM128sYd : FSharpFunc<JSON.Value, Instr> {

    public FSharpFunc<JSON.Value, IOp128Instr> OpParser;
    public FSharpFunc<JSON.Value, Iargs_S_D<Mem128Operand, Ymm>> ArgsParser;

    internal ParseM128sYd(
      FSharpFunc<JSON.Value, IOp128Instr> OpParser,
      FSharpFunc<JSON.Value, Iargs_S_D<Mem128Operand, Ymm>> ArgsParser
    ) {
      this.OpParser = OpParser;
      this.ArgsParser = ArgsParser;
    }

    public override Instr Invoke(JSON.Value x) {
      return Instr.NewM128sYd(OpParser.Invoke(x[1]), ArgsParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Reader for the M256sYd case. The memory operand type is M256, aliased as Operand256, paired
  /// with a Ymm register in Iargs_S_D.
  /// </summary>
  [Serializable]
  internal class ParseM256sYd : FSharpFunc<JSON.Value, Instr> {

    public FSharpFunc<JSON.Value, IOp256Instr> OpParser;
    public FSharpFunc<JSON.Value, Iargs_S_D<Operand256, Ymm>> ArgsParser;

    internal ParseM256sYd(
      FSharpFunc<JSON.Value, IOp256Instr> OpParser,
      FSharpFunc<JSON.Value, Iargs_S_D<Operand256, Ymm>> ArgsParser
    ) {
      this.OpParser = OpParser;
      this.ArgsParser = ArgsParser;
    }

    public override Instr Invoke(JSON.Value x) {
      return Instr.NewM256sYd(OpParser.Invoke(x[1]), ArgsParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Mirror of ParseM128sYd with the operand order reversed: Iargs_S_D takes Ymm first and M128
  /// second, matching the YsM128d case.
  /// </summary>
  [Serializable]
  internal class ParseYsM128d : FSharpFunc<JSON.Value, Instr> {

    public FSharpFunc<JSON.Value, Instr128d> OpParser;
    public FSharpFunc<JSON.Value, Iargs_S_D<Ymm, Mem128Operand>> ArgsParser;

    internal ParseYsM128d(
      FSharpFunc<JSON.Value, Instr128d> OpParser,
      FSharpFunc<JSON.Value, Iargs_S_D<Ymm, Mem128Operand>> ArgsParser
    ) {
      this.OpParser = OpParser;
      this.ArgsParser = ArgsParser;
    }

    public override Instr Invoke(JSON.Value x) {
      return Instr.NewYsM128d(OpParser.Invoke(x[1]), ArgsParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Mirror of ParseM256sYd with Ymm first and M256 second, for the YsM256d case.
  /// </summary>
  [Serializable]
  internal class ParseYsM256d : FSharpFunc<JSON.Value, Instr> {

    public FSharpFunc<JSON.Value, Instr256d> OpParser;
    public FSharpFunc<JSON.Value, Iargs_S_D<Ymm, Operand256>> ArgsParser;

    internal ParseYsM256d(
      FSharpFunc<JSON.Value, Instr256d> OpParser,
      FSharpFunc<JSON.Value, Iargs_S_D<Ymm, Operand256>> ArgsParser
    ) {
      this.OpParser = OpParser;
      this.ArgsParser = ArgsParser;
    }

    public override Instr Invoke(JSON.Value x) {
      return Instr.NewYsM256d(OpParser.Invoke(x[1]), ArgsParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Three-operand reader. Element 2 is parsed into Iargs_S_S_D over three Ymm registers, while the
  /// array still has three elements in total, so the dispatcher's count for this case is two.
  /// </summary>
  [Serializable]
  internal class ParseYsYsYd : FSharpFunc<JSON.Value, Instr> {

    public FSharpFunc<JSON.Value, YsYsYdInstr> OpParser;
    public FSharpFunc<JSON.Value, Iargs_S_S_D<Ymm, Ymm, Ymm>> ArgsParser;

    internal ParseYsYsYd(
      FSharpFunc<JSON.Value, YsYsYdInstr> OpParser,
      FSharpFunc<JSON.Value, Iargs_S_S_D<Ymm, Ymm, Ymm>> ArgsParser
    ) {
      this.OpParser = OpParser;
      this.ArgsParser = ArgsParser;
    }

    public override Instr Invoke(JSON.Value x) {
      return Instr.NewYsYsYd(OpParser.Invoke(x[1]), ArgsParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Three-operand form whose first operand is a 256-bit memory operand, followed by two Ymm
  /// registers.
  /// </summary>
  [Serializable]
  internal class ParseM256sYsYd : FSharpFunc<JSON.Value, Instr> {

    public FSharpFunc<JSON.Value, AvxYmmOpcode> OpParser;
    public FSharpFunc<JSON.Value, Iargs_S_S_D<Operand256, Ymm, Ymm>> ArgsParser;

    internal ParseM256sYsYd(
      FSharpFunc<JSON.Value, AvxYmmOpcode> OpParser,
      FSharpFunc<JSON.Value, Iargs_S_S_D<Operand256, Ymm, Ymm>> ArgsParser
    ) {
      this.OpParser = OpParser;
      this.ArgsParser = ArgsParser;
    }

    public override Instr Invoke(JSON.Value x) {
      return Instr.NewM256sYsYd(OpParser.Invoke(x[1]), ArgsParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Its operand record holds two Xmm operands and then one Ymm. The alias InsertF128Instr stands
  /// for I_XsYsYd.
  /// </summary>
  [Serializable]
  internal class ParseXsYsYd : FSharpFunc<JSON.Value, Instr> {

    public FSharpFunc<JSON.Value, InsertF128Instr> OpParser;
    public FSharpFunc<JSON.Value, Iargs_S_S_D<Xmm, Xmm, Ymm>> ArgsParser;

    internal ParseXsYsYd(
      FSharpFunc<JSON.Value, InsertF128Instr> OpParser,
      FSharpFunc<JSON.Value, Iargs_S_S_D<Xmm, Xmm, Ymm>> ArgsParser
    ) {
      this.OpParser = OpParser;
      this.ArgsParser = ArgsParser;
    }

    public override Instr Invoke(JSON.Value x) {
      return Instr.NewXsYsYd(OpParser.Invoke(x[1]), ArgsParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Two-operand form with a Ymm first and an Xmm second. The alias ExtractF128Instr stands for
  /// I_YsXd.
  /// </summary>
  [Serializable]
  internal class ParseYsXd : FSharpFunc<JSON.Value, Instr> {

    public FSharpFunc<JSON.Value, ExtractF128Instr> OpParser;
    public FSharpFunc<JSON.Value, Iargs_S_D<Ymm, Xmm>> ArgsParser;

    internal ParseYsXd(
      FSharpFunc<JSON.Value, ExtractF128Instr> OpParser,
      FSharpFunc<JSON.Value, Iargs_S_D<Ymm, Xmm>> ArgsParser
    ) {
      this.OpParser = OpParser;
      this.ArgsParser = ArgsParser;
    }

    public override Instr Invoke(JSON.Value x) {
      return Instr.NewYsXd(OpParser.Invoke(x[1]), ArgsParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Pairs a Ymm with a 32-bit general register (R32) for the YsR32d case.
  /// </summary>
  [Serializable]
  internal class ParseYsR32d : FSharpFunc<JSON.Value, Instr> {

    public FSharpFunc<JSON.Value, YsR32dInstr> OpParser;
    public FSharpFunc<JSON.Value, Iargs_S_D<Ymm, Reg32>> ArgsParser;

    internal ParseYsR32d(
      FSharpFunc<JSON.Value, YsR32dInstr> OpParser,
      FSharpFunc<JSON.Value, Iargs_S_D<Ymm, Reg32>> ArgsParser
    ) {
      this.OpParser = OpParser;
      this.ArgsParser = ArgsParser;
    }

    public override Instr Invoke(JSON.Value x) {
      return Instr.NewYsR32d(OpParser.Invoke(x[1]), ArgsParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Same as ParseYsR32d but with a 64-bit register. The opcode union I_YsR64d is imported under
  /// the generic alias Instruction.
  /// </summary>
  [Serializable]
  internal class ParseYsR64d : FSharpFunc<JSON.Value, Instr> {

    public FSharpFunc<JSON.Value, Instruction> OpParser;
    public FSharpFunc<JSON.Value, Iargs_S_D<Ymm, Reg64>> ArgsParser;

    internal ParseYsR64d(
      FSharpFunc<JSON.Value, Instruction> OpParser,
      FSharpFunc<JSON.Value, Iargs_S_D<Ymm, Reg64>> ArgsParser
    ) {
      this.OpParser = OpParser;
      this.ArgsParser = ArgsParser;
    }

    public override Instr Invoke(JSON.Value x) {
      return Instr.NewYsR64d(OpParser.Invoke(x[1]), ArgsParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Continuation given to PrintFormatToStringThen. It receives the fully formatted arity message
  /// and throws it as a plain Exception. The Instr return type exists only so that the error branch
  /// of DispatchParser.Invoke type-checks; no Instr is ever produced here.
  /// </summary>
  [Serializable]
  internal class ArityErrorThrower3 : FSharpFunc<string, Instr> {

    internal ArityErrorThrower3() {
    }

    public override Instr Invoke(string message) {
      throw new Exception(message);
    }

  }

  /// <summary>
  /// Last link of the curried error chain. It forwards the JSON value, the %A argument, to the
  /// formatter, which completes the message and triggers ArityErrorThrower3.
  /// </summary>
  [Serializable]
  internal class ValueFuncWrapper2 : FSharpFunc<JSON.Value, Instr> {

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<JSON.Value, Instr> Inner;

    internal ValueFuncWrapper2(FSharpFunc<JSON.Value, Instr> Inner) {
      this.Inner = Inner;
    }

    public override Instr Invoke(JSON.Value arg40) {
      return Inner.Invoke(arg40);
    }

  }

  /// <summary>
  /// Third link: takes the expected length, the second %d, and wraps the remaining one-argument
  /// function so that the next call reaches ValueFuncWrapper2.
  /// </summary>
  [Serializable]
  internal class IntArgWrapper3 : FSharpFunc<int, FSharpFunc<JSON.Value, Instr>> {

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<JSON.Value, Instr>> Inner;

    internal IntArgWrapper3(FSharpFunc<int, FSharpFunc<JSON.Value, Instr>> Inner) {
      this.Inner = Inner;
    }

    public override FSharpFunc<JSON.Value, Instr> Invoke(int arg30) {
      return new ValueFuncWrapper2(Inner.Invoke(arg30));
    }

  }

  /// <summary>
  /// Second link: takes the actual length, the first %d, and returns an IntArgWrapper3 around the
  /// partly applied formatter.
  /// </summary>
  [Serializable]
  internal class IntPairArgWrapper : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, Instr>>> {

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, Instr>>> Inner;

    internal IntPairArgWrapper(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, Instr>>> Inner) {
      this.Inner = Inner;
    }

    public override FSharpFunc<int, FSharpFunc<JSON.Value, Instr>> Invoke(int arg20) {
      return new IntArgWrapper3(Inner.Invoke(arg20));
    }

  }

  /// <summary>
  /// Entry of the chain: takes the case name for %s. Each wrapper applies one argument to Inner and
  /// wraps the result in the next wrapper type, so four single-argument calls fill the format in
  /// order: name, got, expected, value.
  /// </summary>
  [Serializable]
  internal class StringArgWrapper3 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, Instr>>>> {

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, Instr>>>> Inner;

    internal StringArgWrapper3(
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, Instr>>>> Inner
    ) {
      this.Inner = Inner;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, Instr>>> Invoke(string arg10)
    {
      return new IntPairArgWrapper(Inner.Invoke(arg10));
    }

  }

  /// <summary>
  /// Maps each case name to a tuple: Item1 is the number of payload elements that follow the name,
  /// and Item2 is the reader for that case. The table is public and supplied by the caller, and
  /// this class reads it without modifying it.
  /// </summary>
  [Serializable]
  internal class DispatchParser : FSharpFunc<JSON.Value, Instr> {

    public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, Instr>>> UnionCaseTable;

    internal DispatchParser(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, Instr>>> UnionCaseTable) {
      this.UnionCaseTable = UnionCaseTable;
    }

    public override Instr Invoke(JSON.Value x) {
      // A bare JSON string stands for a case written without payload. For an array, element 0
      // holds the name.
      JSON.Value v = x.IsString ? x : x[0];
      string name = JSON.String_of_Value(v);
      // Uses the Dictionary indexer, so an unknown name throws KeyNotFoundException instead of the
      // arity message below.
      Tuple<int, FSharpFunc<JSON.Value, Instr>> tuple = UnionCaseTable[name];
      int nops = tuple.Item1;
      FSharpFunc<JSON.Value, Instr> args = tuple.Item2;

      // An array must hold the name plus nops payload elements. For example, YsYsYd with nops 2
      // needs length 3: ["YsYsYd", opcode, operands]. The reader receives x unchanged, which is
      // why the per-case readers start at index 1; a bare string is accepted only when nops is 0.
      if ((x.IsString && nops == 0) || x.Length == nops + 1) {
        return args.Invoke(x);
      }
      else {
        // The placeholders are filled, in order, with the case name, the actual array length, the
        // expected length nops + 1, and the raw value printed with %A.
        const string err =
          "parse error X64instr.Instr.%s: wrong arity: got %d expected %d (%A)";

        // Builds a curried formatter. Once all four arguments are applied, it renders the string
        // and passes it to ArityErrorThrower3 instead of returning it.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, Instr>>>> format =
          PrintfModule.PrintFormatToStringThen(
            new ArityErrorThrower3(),
            new PrintfFormat<
                  FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, Instr>>>>,
                  Unit, string, Instr,
                  Tuple<string, int, int, JSON.Value>>(err)
          );

        // InvokeFast applies the name and both lengths in one call, and the resulting function is
        // then applied to x. For ["YsYsYd", opcode] with nops 2, this throws "parse error
        // X64instr.Instr.YsYsYd: wrong arity: got 2 expected 3 (...)", so this return never yields
        // a value.
        return FSharpFunc<string, int>.InvokeFast(
          new StringArgWrapper3(format), name, x.Length, nops + 1, x);
      }
    }

  }

  /// <summary>
  /// Reader for an operand-free I_I0 case. It ignores x entirely, so it gives the same result
  /// whether the case arrives as a bare string or as a one-element array.
  /// </summary>
  [Serializable]
  internal class CltdParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CltdParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cltd;
    }

  }

  [Serializable]
  internal class CltqParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CltqParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cltq;
    }

  }

  [Serializable]
  internal class CbwParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CbwParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cbw;
    }

  }

  /// <summary>
  /// The Cmps, Lods and Movs groups each come in four readers, suffixed b, w, l and q. Each returns
  /// its own I_I0 case without reading any JSON.
  /// </summary>
  [Serializable]
  internal class CmpslParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CmpslParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cmpsl;
    }

  }

  [Serializable]
  internal class CmpsbParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CmpsbParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cmpsb;
    }

  }

  [Serializable]
  internal class CmpsqParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CmpsqParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cmpsq;
    }

  }

  [Serializable]
  internal class CmpswParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CmpswParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cmpsw;
    }

  }

  [Serializable]
  internal class ClcParser : FSharpFunc<JSON.Value, I0Instr> {

    internal ClcParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Clc;
    }

  }

  [Serializable]
  internal class CldParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CldParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cld;
    }

  }

  [Serializable]
  internal class CliParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CliParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cli;
    }

  }

  [Serializable]
  internal class CmcParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CmcParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cmc;
    }

  }

  /// <summary>
  /// Like the other constant readers, it has no fields and a parameterless constructor, so one
  /// instance can serve any number of calls.
  /// </summary>
  [Serializable]
  internal class CpuidParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CpuidParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cpuid;
    }

  }

  [Serializable]
  internal class CqtoParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CqtoParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cqto;
    }

  }

  [Serializable]
  internal class CwtdParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CwtdParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cwtd;
    }

  }

  [Serializable]
  internal class CwtlParser : FSharpFunc<JSON.Value, I0Instr> {

    internal CwtlParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Cwtl;
    }

  }

  /// <summary>
  /// One of two I_I0 readers in this file that take a payload. The same LitParser is applied to
  /// both elements.
  /// </summary>
  [Serializable]
  internal class EnterqParser : FSharpFunc<JSON.Value, I0Instr> {

    public FSharpFunc<JSON.Value, Literal2> LitParser;

    internal EnterqParser(FSharpFunc<JSON.Value, Literal2> LitParser) {
      this.LitParser = LitParser;
    }

    /// <summary>
    /// Reads two literals from elements 1 and 2, so the array form must have three elements and a
    /// bare string would fail at x[1].
    /// </summary>
    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.NewEnterq(LitParser.Invoke(x[1]), LitParser.Invoke(x[2]));
    }

  }

  /// <summary>
  /// Single-literal reader: builds the Int case from element 1. It is distinct from Int3Parser,
  /// which reads nothing.
  /// </summary>
  [Serializable]
  internal class IntParser : FSharpFunc<JSON.Value, I0Instr> {

    public FSharpFunc<JSON.Value, Literal2> LitParser;

    internal IntParser(FSharpFunc<JSON.Value, Literal2> LitParser) {
      this.LitParser = LitParser;
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.NewInt(LitParser.Invoke(x[1]));
    }

  }

  [Serializable]
  internal class Int3Parser : FSharpFunc<JSON.Value, I0Instr> {

    internal Int3Parser() {
    }

    /// <summary>
    /// Returns the fixed Int3 case and does not consult LitParser. The literal-carrying Int case is
    /// built by IntParser.
    /// </summary>
    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Int3;
    }

  }

  [Serializable]
  internal class LeaveqParser : FSharpFunc<JSON.Value, I0Instr> {

    internal LeaveqParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Leaveq;
    }

  }

  [Serializable]
  internal class LfenceParser : FSharpFunc<JSON.Value, I0Instr> {

    internal LfenceParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Lfence;
    }

  }

  /// <summary>
  /// Lock is mapped to an operand-free I_I0 case of its own, so it is parsed as a standalone entry
  /// and not as part of another instruction.
  /// </summary>
  [Serializable]
  internal class LockParser : FSharpFunc<JSON.Value, I0Instr> {

    internal LockParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Lock;
    }

  }

  [Serializable]
  internal class LodslParser : FSharpFunc<JSON.Value, I0Instr> {

    internal LodslParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Lodsl;
    }

  }

  [Serializable]
  internal class LodsbParser : FSharpFunc<JSON.Value, I0Instr> {

    internal LodsbParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Lodsb;
    }

  }

  [Serializable]
  internal class LodsqParser : FSharpFunc<JSON.Value, I0Instr> {

    internal LodsqParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Lodsq;
    }

  }

  [Serializable]
  internal class LodswParser : FSharpFunc<JSON.Value, I0Instr> {

    internal LodswParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Lodsw;
    }

  }

  [Serializable]
  internal class MfenceParser : FSharpFunc<JSON.Value, I0Instr> {

    internal MfenceParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Mfence;
    }

  }

  [Serializable]
  internal class MovslParser : FSharpFunc<JSON.Value, I0Instr> {

    internal MovslParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Movsl;
    }

  }

  [Serializable]
  internal class MovsbParser : FSharpFunc<JSON.Value, I0Instr> {

    internal MovsbParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Movsb;
    }

  }

  [Serializable]
  internal class MovsqParser : FSharpFunc<JSON.Value, I0Instr> {

    internal MovsqParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Movsq;
    }

  }

  [Serializable]
  internal class MovswParser : FSharpFunc<JSON.Value, I0Instr> {

    internal MovswParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Movsw;
    }

  }

  [Serializable]
  internal class NopParser : FSharpFunc<JSON.Value, I0Instr> {

    internal NopParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Nop;
    }

  }

  /// <summary>
  /// Last of the constant readers: x is never read, so the value's shape does not matter here. Any
  /// length checking happens in DispatchParser.
  /// </summary>
  [Serializable]
  internal class PauseParser : FSharpFunc<JSON.Value, I0Instr> {

    internal PauseParser() {
    }

    public override I0Instr Invoke(JSON.Value x) {
      return I0Instr.Pause;
    }

  }
}
