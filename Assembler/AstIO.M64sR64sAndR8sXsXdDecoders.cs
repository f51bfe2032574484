/*
 * Turns JSON values into instruction cases for three x64 instruction groups: one with 32-bit
 * memory and register sources, one with 64-bit ones, and one byte-insert vector form. Each group
 * has a dispatcher that reads a constructor name and looks up that name's arity and case parser in
 * a table. It then either runs that parser or builds an arity error message. The error path uses
 * F# printf: a format with %s, %d, %d and %A gets its arguments one at a time through a chain of
 * wrapper functions, and the finished text goes to a continuation. Leaf parsers build operands
 * from named JSON fields or return fixed cases.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using DataFormats;
using static X64instr;
using Value = DataFormats.JSON.Value;
using InstrMem32Reg32 = X64instr.I_M32sR32s;
using Literal2 = X64instr.Lit;
using Mem64 = X64instr.M64;
using MemOperand32 = X64instr.M32;
using Reg32 = X64instr.R32;
using Reg64 = X64instr.R64;
using Reg8VectorInsertOp = X64instr.I_R8sXsXd;

public static partial class AstIO {
  internal partial class M32sR32sApplier : FSharpFunc<Value,InstrMem32Reg32> {
    /// <summary>
    /// Last link of the 32-bit error chain: holds the function that still needs the offending JSON
    /// value for the %A slot.
    /// </summary>
    internal M32sR32sApplier(FSharpFunc<Value,InstrMem32Reg32> inner) {
      this.Inner = inner;
    }
    /// <summary>
    /// Passes the value on unchanged; the inner function formats the message and gives it to the
    /// format's continuation.
    /// </summary>
    public override InstrMem32Reg32 Invoke(Value value) {
      return this.Inner.Invoke(value);
    }
  }
  /// <summary>
  /// Takes the expected size (arity + 1) for the second %d, then wraps what is left so that the
  /// value can follow.
  /// </summary>
  [Serializable]
  internal class M32sR32sIntApplier : FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>> {
    public FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>> Inner;
    internal M32sR32sIntApplier(FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>> inner) {
      this.Inner = inner;
    }
    /// <summary>
    /// Each stage applies one argument to the inner F# function and wraps the rest in the next
    /// stage's type, which keeps the order %s, %d, %d, %A.
    /// </summary>
    public override FSharpFunc<Value,InstrMem32Reg32> Invoke(int expected) {
      FSharpFunc<Value,InstrMem32Reg32> next = this.Inner.Invoke(expected);
      return new AstIO.M32sR32sApplier(next);
    }
  }
  /// <summary>
  /// Takes the actual size of the JSON value for the first %d.
  /// </summary>
  [Serializable]
  internal class M32sR32sIntPairApplier : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>>> {
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>>> Inner;
    internal M32sR32sIntPairApplier(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>> Invoke(int got) {
      FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>> next = this.Inner.Invoke(got);
      return new AstIO.M32sR32sIntApplier(next);
    }
  }
  /// <summary>
  /// Entry to the 32-bit error chain: applying the constructor name fills %s and gives the stage
  /// for the two counts.
  /// </summary>
  [Serializable]
  internal class M32sR32sStringApplier : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>>>> {
    public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>>>> Inner;
    internal M32sR32sStringApplier(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>>> Invoke(string name) {
      FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>>> next = this.Inner.Invoke(name);
      return new AstIO.M32sR32sIntPairApplier(next);
    }
  }
  /// <summary>
  /// Picks and runs the parser for an I_M32sR32s case, based on the constructor name in a JSON
  /// value.
  /// </summary>
  [Serializable]
  internal class M32sR32sDispatcher : FSharpFunc<Value,InstrMem32Reg32> {
    /// <summary>
    /// Maps a constructor name to its payload count and its case parser; a name missing from the
    /// table makes the indexer throw KeyNotFoundException.
    /// </summary>
    public Dictionary<string,Tuple<int,FSharpFunc<Value,InstrMem32Reg32>>> CaseTable;
    internal M32sR32sDispatcher(Dictionary<string,Tuple<int,FSharpFunc<Value,InstrMem32Reg32>>> caseTable) {
      this.CaseTable = caseTable;
    }
    public override InstrMem32Reg32 Invoke(Value x) {
      // A bare string is itself the name; otherwise the value is indexed as an array whose first
      // element is the name, as in ["Name", payload].
      string con = (x.IsString) ? JSON.String_of_Value(x) : JSON.String_of_Value(x[0]);
      Tuple<int,FSharpFunc<Value,InstrMem32Reg32>> entry = CaseTable[con];
      int arity = entry.Item1;
      FSharpFunc<Value,InstrMem32Reg32> parser = entry.Item2;
      // Accepts a bare string when the arity is 0, or an array holding the name plus exactly arity
      // items. For arity 1, ["Name", p] has length 2 = 1 + 1 and passes, while ["Name", p, q] has
      // length 3 and takes the error path.
      if (((x.IsString && arity == 0) || x.Length == arity + 1)) {
        return parser.Invoke(x);
      } else {
        // The continuation for this format is ThrowMessage322, which receives the finished
        // message; whatever it yields is what this method returns.
        FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>>>> format = PrintfModule.PrintFormatToStringThen<InstrMem32Reg32,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>>>>>(new AstIO.ThrowMessage322(),new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,InstrMem32Reg32>>>>,Unit,string,InstrMem32Reg32,Tuple<string,int,int,Value>>("parse error X64instr.I_M32sR32s.%s: wrong arity: got %d expected %d (%A)"));
        // Arguments go in format order: the name, the actual length, the expected length, then the
        // value itself. For the three-element example, the message reads "got 3 expected 2".
        return new AstIO.M32sR32sStringApplier(format).Invoke(con).Invoke(x.Length).Invoke(arity + 1).Invoke(x);
      }
    }
  }
  /// <summary>
  /// Builds the two-source argument record for 32-bit forms from an object with fields S1 and S2.
  /// </summary>
  [Serializable]
  internal class Args32SrcParser : FSharpFunc<Value,Iargs_S_S<MemOperand32,Reg32>> {
    public FSharpFunc<Value,Reg32> ReadSource2R32;
    public FSharpFunc<Value,MemOperand32> ReadSource1M32;
    internal Args32SrcParser(FSharpFunc<Value,Reg32> readSource2R32,FSharpFunc<Value,MemOperand32> readSource1M32) {
      this.ReadSource2R32 = readSource2R32;
      this.ReadSource1M32 = readSource1M32;
    }
    /// <summary>
    /// S1 is read as a memory operand and S2 as a register. C# evaluates arguments left to right,
    /// so a failure while reading S1 stops before S2 is read.
    /// </summary>
    public override Iargs_S_S<MemOperand32,Reg32> Invoke(Value x) {
      return new Iargs_S_S<MemOperand32,Reg32>(this.ReadSource1M32.Invoke(x["S1"]),this.ReadSource2R32.Invoke(x["S2"]));
    }
  }
  /// <summary>
  /// Ignores its argument and returns Cmpq, a case with no payload, so it suits a table entry whose
  /// value needs no parsing.
  /// </summary>
  [Serializable]
  internal class CmpqConstant : FSharpFunc<Value,I_M64sR64s> {
    internal CmpqConstant() {
    }
    public override I_M64sR64s Invoke(Value x) {
      return I_M64sR64s.Cmpq;
    }
  }
  /// <summary>
  /// Same shape as CmpqConstant, but it yields Testq.
  /// </summary>
  [Serializable]
  internal class TestqConstant : FSharpFunc<Value,I_M64sR64s> {
    internal TestqConstant() {
    }
    public override I_M64sR64s Invoke(Value x) {
      return I_M64sR64s.Testq;
    }
  }
  /// <summary>
  /// Continuation for the 64-bit printf error: it turns the formatted text into a thrown
  /// System.Exception, so the declared return value is never produced.
  /// </summary>
  [Serializable]
  internal class ThrowParseError64 : FSharpFunc<string,I_M64sR64s> {
    internal ThrowParseError64() {
    }
    public override I_M64sR64s Invoke(string message) {
      throw new Exception(message);
    }
  }
  /// <summary>
  /// Last stage of the 64-bit error chain; passes the JSON value on for %A.
  /// </summary>
  [Serializable]
  internal class M64sR64sApplier : FSharpFunc<Value,I_M64sR64s> {
    public FSharpFunc<Value,I_M64sR64s> Inner;
    internal M64sR64sApplier(FSharpFunc<Value,I_M64sR64s> inner) {
      this.Inner = inner;
    }
    public override I_M64sR64s Invoke(Value value) {
      return this.Inner.Invoke(value);
    }
  }
  /// <summary>
  /// Takes the expected size for the second %d and wraps the rest so that the value comes next.
  /// </summary>
  [Serializable]
  internal class M64sR64sIntApplier : FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>> {
    public FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>> Inner;
    internal M64sR64sIntApplier(FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<Value,I_M64sR64s> Invoke(int expected) {
      FSharpFunc<Value,I_M64sR64s> next = this.Inner.Invoke(expected);
      return new AstIO.M64sR64sApplier(next);
    }
  }
  /// <summary>
  /// Takes the actual value length for the first %d.
  /// </summary>
  [Serializable]
  internal class M64sR64sIntPairApplier : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>>> {
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>>> Inner;
    internal M64sR64sIntPairApplier(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>> Invoke(int got) {
      FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>> next = this.Inner.Invoke(got);
      return new AstIO.M64sR64sIntApplier(next);
    }
  }
  /// <summary>
  /// Entry to the 64-bit error chain; applying the constructor name fills %s.
  /// </summary>
  [Serializable]
  internal class M64sR64sStringApplier : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>>>> {
    public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>>>> Inner;
    internal M64sR64sStringApplier(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>>> Invoke(string name) {
      FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>>> next = this.Inner.Invoke(name);
      return new AstIO.M64sR64sIntPairApplier(next);
    }
  }
  /// <summary>
  /// Uses the same name lookup and arity rule as the 32-bit dispatcher, here for I_M64sR64s cases.
  /// </summary>
  [Serializable]
  internal class M64sR64sDispatcher : FSharpFunc<Value,I_M64sR64s> {
    public Dictionary<string,Tuple<int,FSharpFunc<Value,I_M64sR64s>>> CaseTable;
    internal M64sR64sDispatcher(Dictionary<string,Tuple<int,FSharpFunc<Value,I_M64sR64s>>> caseTable) {
      this.CaseTable = caseTable;
    }
    public override I_M64sR64s Invoke(Value x) {
      string con = (x.IsString) ? JSON.String_of_Value(x) : JSON.String_of_Value(x[0]);
      Tuple<int,FSharpFunc<Value,I_M64sR64s>> entry = CaseTable[con];
      int arity = entry.Item1;
      FSharpFunc<Value,I_M64sR64s> parser = entry.Item2;
      // A bare string passes only when the table arity is 0; an array passes when its length is
      // exactly one more than the arity.
      if (((x.IsString && arity == 0) || x.Length == arity + 1)) {
        return parser.Invoke(x);
      } else {
        // Here the continuation is ThrowParseError64, so a wrong arity always ends in an exception
        // that carries the formatted message.
        FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>>>> format = PrintfModule.PrintFormatToStringThen<I_M64sR64s,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>>>>>(new AstIO.ThrowParseError64(),new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I_M64sR64s>>>>,Unit,string,I_M64sR64s,Tuple<string,int,int,Value>>("parse error X64instr.I_M64sR64s.%s: wrong arity: got %d expected %d (%A)"));
        // Applies name, actual length, expected length and value in the order the format's
        // placeholders expect.
        return new AstIO.M64sR64sStringApplier(format).Invoke(con).Invoke(x.Length).Invoke(arity + 1).Invoke(x);
      }
    }
  }
  /// <summary>
  /// Builds the two-source argument record for 64-bit forms from the S1 and S2 fields of an object.
  /// </summary>
  [Serializable]
  internal class Args64SrcParser : FSharpFunc<Value,Iargs_S_S<Mem64,Reg64>> {
    public FSharpFunc<Value,Reg64> ReadSource2R64;
    public FSharpFunc<Value,Mem64> ReadSource1M64;
    internal Args64SrcParser(FSharpFunc<Value,Reg64> readSource2R64,FSharpFunc<Value,Mem64> readSource1M64) {
      this.ReadSource2R64 = readSource2R64;
      this.ReadSource1M64 = readSource1M64;
    }
    public override Iargs_S_S<Mem64,Reg64> Invoke(Value x) {
      // Memory operand from S1 first, then register from S2; an error in S1 means S2 is never
      // read.
      return new Iargs_S_S<Mem64,Reg64>(this.ReadSource1M64.Invoke(x["S1"]),this.ReadSource2R64.Invoke(x["S2"]));
    }
  }
  /// <summary>
  /// Parses the array form of the Vpinsrb case into an I_R8sXsXd value.
  /// </summary>
  [Serializable]
  internal class VpinsrbParser : FSharpFunc<Value,Reg8VectorInsertOp> {
    public FSharpFunc<Value,Iexpr> ParseExpr;
    internal VpinsrbParser(FSharpFunc<Value,Iexpr> parseExpr) {
      this.ParseExpr = parseExpr;
    }
    public override Reg8VectorInsertOp Invoke(Value x) {
      // Element 0 is the constructor name, which the dispatcher has already checked; element 1 is
      // the payload object.
      Value value = x[1];
      // Field K is parsed as an expression and wrapped as a literal operand, which becomes the
      // only argument of Vpinsrb.
      return Reg8VectorInsertOp.NewVpinsrb(new Literal2(this.ParseExpr.Invoke(value["K"])));
    }
  }
  /// <summary>
  /// Continuation for the I_R8sXsXd printf error; it throws System.Exception with the formatted
  /// text.
  /// </summary>
  [Serializable]
  internal class ThrowParseError8 : FSharpFunc<string,Reg8VectorInsertOp> {
    internal ThrowParseError8() {
    }
    public override Reg8VectorInsertOp Invoke(string message) {
      throw new Exception(message);
    }
  }
  /// <summary>
  /// Last stage of the I_R8sXsXd error chain; passes the JSON value on for %A.
  /// </summary>
  [Serializable]
  internal class R8sXsXdApplier : FSharpFunc<Value,Reg8VectorInsertOp> {
    public FSharpFunc<Value,Reg8VectorInsertOp> Inner;
    internal R8sXsXdApplier(FSharpFunc<Value,Reg8VectorInsertOp> inner) {
      this.Inner = inner;
    }
    public override Reg8VectorInsertOp Invoke(Value value) {
      return this.Inner.Invoke(value);
    }
  }
  /// <summary>
  /// Fills the expected size for the second %d and wraps the remaining value stage.
  /// </summary>
  [Serializable]
  internal class R8sXsXdIntApplier : FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>> {
    public FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>> Inner;
    internal R8sXsXdIntApplier(FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<Value,Reg8VectorInsertOp> Invoke(int expected) {
      FSharpFunc<Value,Reg8VectorInsertOp> next = this.Inner.Invoke(expected);
      return new AstIO.R8sXsXdApplier(next);
    }
  }
  /// <summary>
  /// Fills the actual value length for the first %d.
  /// </summary>
  [Serializable]
  internal class R8sXsXdIntPairApplier : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>>> {
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>>> Inner;
    internal R8sXsXdIntPairApplier(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>> Invoke(int got) {
      FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>> next = this.Inner.Invoke(got);
      return new AstIO.R8sXsXdIntApplier(next);
    }
  }
  /// <summary>
  /// Entry to the I_R8sXsXd error chain; the constructor name fills %s.
  /// </summary>
  [Serializable]
  internal class R8sXsXdStringApplier : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>>>> {
    public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>>>> Inner;
    internal R8sXsXdStringApplier(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>>> Invoke(string name) {
      FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>>> next = this.Inner.Invoke(name);
      return new AstIO.R8sXsXdIntPairApplier(next);
    }
  }
  /// <summary>
  /// Dispatcher for I_R8sXsXd cases, with the same lookup and arity check as the other two groups.
  /// </summary>
  [Serializable]
  internal class R8sXsXdDispatcher : FSharpFunc<Value,Reg8VectorInsertOp> {
    public Dictionary<string,Tuple<int,FSharpFunc<Value,Reg8VectorInsertOp>>> CaseTable;
    internal R8sXsXdDispatcher(Dictionary<string,Tuple<int,FSharpFunc<Value,Reg8VectorInsertOp>>> caseTable) {
      this.CaseTable = caseTable;
    }
    public override Reg8VectorInsertOp Invoke(Value x) {
      string con = (x.IsString) ? JSON.String_of_Value(x) : JSON.String_of_Value(x[0]);
      Tuple<int,FSharpFunc<Value,Reg8VectorInsertOp>> entry = CaseTable[con];
      int arity = entry.Item1;
      FSharpFunc<Value,Reg8VectorInsertOp> parser = entry.Item2;
      // For Vpinsrb to reach its parser, the table arity must be at least 1, because that parser
      // reads element 1.
      if (((x.IsString && arity == 0) || x.Length == arity + 1)) {
        return parser.Invoke(x);
      } else {
        // A mismatch formats the name and both lengths, then throws through ThrowParseError8.
        FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>>>> format = PrintfModule.PrintFormatToStringThen<Reg8VectorInsertOp,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>>>>>(new AstIO.ThrowParseError8(),new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8VectorInsertOp>>>>,Unit,string,Reg8VectorInsertOp,Tuple<string,int,int,Value>>("parse error X64instr.I_R8sXsXd.%s: wrong arity: got %d expected %d (%A)"));
        return new AstIO.R8sXsXdStringApplier(format).Invoke(con).Invoke(x.Length).Invoke(arity + 1).Invoke(x);
      }
    }
  }
}
