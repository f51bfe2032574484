/*
 * Decodes JSON values into the X64instr operation cases for instructions with two XMM operands.
 * Each small FSharpFunc class maps a Value to one union case. The operand-free ones ignore their
 * input and return a fixed case, while the immediate ones read the object at index 1 (and at index
 * 2 for Insertq_) and turn its "K" field into a literal through a shared expression parser.
 * OpcodeDispatcher ties them together: it reads the instruction name, looks up an arity and a
 * parser, checks the element count, and then either calls that parser or throws a formatted
 * wrong-arity exception through a chain of curried printf wrappers. SourceDestArgsParser3 decodes
 * the S and DS operand fields, and the final classes decode I_XsXs cases with the same fixed-case
 * pattern.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Value = DataFormats.JSON.Value;
using SseOperation = X64instr.I_XsXds;
using CompareOperation = X64instr.I_XsXs;
using Literal2 = X64instr.Lit;
using Xmm = X64instr.X;
using Iexpr = X64instr.Iexpr;

public static partial class AstIO {

  /// <summary>
  /// Returns the operand-free Hsubpd case without reading x. When reached through OpcodeDispatcher,
  /// the element count has already been checked, so nothing here needs to inspect the value.
  /// </summary>
  [Serializable]
  internal class HsubpdParser2 : FSharpFunc<Value, SseOperation> {
    internal HsubpdParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Hsubpd;
    }
  }

  [Serializable]
  internal class HsubpsParser2 : FSharpFunc<Value, SseOperation> {
    internal HsubpsParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Hsubps;
    }
  }

  /// <summary>
  /// Expects x to be an array shaped like [name, {"K": expr}]. Element 1's "K" field goes through
  /// ExprParser and is wrapped as the literal immediate of Blendpd. Element 0, the name, is not
  /// read here.
  /// </summary>
  [Serializable]
  internal class BlendpdImmParser : FSharpFunc<Value, SseOperation> {
    /// <summary>
    /// Parses the "K" field into an Iexpr. Every immediate-taking parser in this file holds one of
    /// these, supplied at construction.
    /// </summary>
    public FSharpFunc<Value, Iexpr> ExprParser;
    internal BlendpdImmParser(FSharpFunc<Value, Iexpr> exprParser) {
      ExprParser = exprParser;
    }
    public override SseOperation Invoke(Value x) {
      return SseOperation.NewBlendpd(new Literal2(ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Same shape as BlendpdImmParser: the immediate comes from x[1]["K"], producing Blendps.
  /// </summary>
  [Serializable]
  internal class BlendpsImmParser : FSharpFunc<Value, SseOperation> {
    public FSharpFunc<Value, Iexpr> ExprParser;
    internal BlendpsImmParser(FSharpFunc<Value, Iexpr> exprParser) {
      ExprParser = exprParser;
    }
    public override SseOperation Invoke(Value x) {
      return SseOperation.NewBlendps(new Literal2(ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Reads the immediate from x[1]["K"], so the value must have at least two elements, as with the
  /// other single-immediate parsers.
  /// </summary>
  [Serializable]
  internal class DppdImmParser : FSharpFunc<Value, SseOperation> {
    public FSharpFunc<Value, Iexpr> ExprParser;
    internal DppdImmParser(FSharpFunc<Value, Iexpr> exprParser) {
      ExprParser = exprParser;
    }
    public override SseOperation Invoke(Value x) {
      return SseOperation.NewDppd(new Literal2(ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Single-immediate decoder for Dpps, built the same way as DppdImmParser.
  /// </summary>
  [Serializable]
  internal class DppsImmParser : FSharpFunc<Value, SseOperation> {
    public FSharpFunc<Value, Iexpr> ExprParser;
    internal DppsImmParser(FSharpFunc<Value, Iexpr> exprParser) {
      ExprParser = exprParser;
    }
    public override SseOperation Invoke(Value x) {
      return SseOperation.NewDpps(new Literal2(ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Single-immediate decoder for Insertps; the immediate is taken from element 1 and element 0 is
  /// ignored.
  /// </summary>
  [Serializable]
  internal class InsertpsImmParser : FSharpFunc<Value, SseOperation> {
    public FSharpFunc<Value, Iexpr> ExprParser;
    internal InsertpsImmParser(FSharpFunc<Value, Iexpr> exprParser) {
      ExprParser = exprParser;
    }
    public override SseOperation Invoke(Value x) {
      return SseOperation.NewInsertps(new Literal2(ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Single-immediate decoder for Mpsadbw, identical in structure to the blend and dot-product
  /// parsers above.
  /// </summary>
  [Serializable]
  internal class MpsadbwImmParser : FSharpFunc<Value, SseOperation> {
    public FSharpFunc<Value, Iexpr> ExprParser;
    internal MpsadbwImmParser(FSharpFunc<Value, Iexpr> exprParser) {
      ExprParser = exprParser;
    }
    public override SseOperation Invoke(Value x) {
      return SseOperation.NewMpsadbw(new Literal2(ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Operand-free case; the input is ignored.
  /// </summary>
  [Serializable]
  internal class PackusdwParser2 : FSharpFunc<Value, SseOperation> {
    internal PackusdwParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Packusdw;
    }
  }

  /// <summary>
  /// Single-immediate decoder for Pblendw, reading x[1]["K"].
  /// </summary>
  [Serializable]
  internal class PblendwImmParser : FSharpFunc<Value, SseOperation> {
    public FSharpFunc<Value, Iexpr> ExprParser;
    internal PblendwImmParser(FSharpFunc<Value, Iexpr> exprParser) {
      ExprParser = exprParser;
    }
    public override SseOperation Invoke(Value x) {
      return SseOperation.NewPblendw(new Literal2(ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Operand-free decoders follow; each one ignores its input and returns one fixed case.
  /// </summary>
  [Serializable]
  internal class PcmpeqqParser2 : FSharpFunc<Value, SseOperation> {
    internal PcmpeqqParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pcmpeqq;
    }
  }

  [Serializable]
  internal class PmaxsbParser2 : FSharpFunc<Value, SseOperation> {
    internal PmaxsbParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pmaxsb;
    }
  }

  [Serializable]
  internal class PmaxsdParser2 : FSharpFunc<Value, SseOperation> {
    internal PmaxsdParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pmaxsd;
    }
  }

  [Serializable]
  internal class PmaxudParser2 : FSharpFunc<Value, SseOperation> {
    internal PmaxudParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pmaxud;
    }
  }

  [Serializable]
  internal class PmaxuwParser2 : FSharpFunc<Value, SseOperation> {
    internal PmaxuwParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pmaxuw;
    }
  }

  [Serializable]
  internal class PminsbParser2 : FSharpFunc<Value, SseOperation> {
    internal PminsbParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pminsb;
    }
  }

  [Serializable]
  internal class PminsdParser2 : FSharpFunc<Value, SseOperation> {
    internal PminsdParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pminsd;
    }
  }

  [Serializable]
  internal class PminudParser2 : FSharpFunc<Value, SseOperation> {
    internal PminudParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pminud;
    }
  }

  [Serializable]
  internal class PminuwParser2 : FSharpFunc<Value, SseOperation> {
    internal PminuwParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pminuw;
    }
  }

  [Serializable]
  internal class PmuldqParser2 : FSharpFunc<Value, SseOperation> {
    internal PmuldqParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pmuldq;
    }
  }

  [Serializable]
  internal class PmulldParser2 : FSharpFunc<Value, SseOperation> {
    internal PmulldParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pmulld;
    }
  }

  /// <summary>
  /// Single-immediate decoder for Roundsd; the immediate expression is parsed from x[1]["K"] like
  /// the others.
  /// </summary>
  [Serializable]
  internal class RoundsdImmParser : FSharpFunc<Value, SseOperation> {
    public FSharpFunc<Value, Iexpr> ExprParser;
    internal RoundsdImmParser(FSharpFunc<Value, Iexpr> exprParser) {
      ExprParser = exprParser;
    }
    public override SseOperation Invoke(Value x) {
      return SseOperation.NewRoundsd(new Literal2(ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Single-immediate decoder for Roundss, the single-precision counterpart of RoundsdImmParser.
  /// </summary>
  [Serializable]
  internal class RoundssImmParser : FSharpFunc<Value, SseOperation> {
    public FSharpFunc<Value, Iexpr> ExprParser;
    internal RoundssImmParser(FSharpFunc<Value, Iexpr> exprParser) {
      ExprParser = exprParser;
    }
    public override SseOperation Invoke(Value x) {
      return SseOperation.NewRoundss(new Literal2(ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Operand-free Blendvpd case. Unlike Blendpd, it carries no literal, so no ExprParser is needed.
  /// </summary>
  [Serializable]
  internal class BlendvpdParser2 : FSharpFunc<Value, SseOperation> {
    internal BlendvpdParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Blendvpd;
    }
  }

  [Serializable]
  internal class BlendvpsParser2 : FSharpFunc<Value, SseOperation> {
    internal BlendvpsParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Blendvps;
    }
  }

  [Serializable]
  internal class PblendvbParser2 : FSharpFunc<Value, SseOperation> {
    internal PblendvbParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pblendvb;
    }
  }

  [Serializable]
  internal class PcmpgtqParser2 : FSharpFunc<Value, SseOperation> {
    internal PcmpgtqParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pcmpgtq;
    }
  }

  [Serializable]
  internal class ExtrqParser2 : FSharpFunc<Value, SseOperation> {
    internal ExtrqParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Extrq;
    }
  }

  /// <summary>
  /// Produces the Insertq case that has no immediates. InsertqImmParser below handles the form with
  /// two immediates, which is the separate Insertq_ case.
  /// </summary>
  [Serializable]
  internal class InsertqParser : FSharpFunc<Value, SseOperation> {
    internal InsertqParser() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Insertq;
    }
  }

  /// <summary>
  /// Decodes the only form in this file with two immediates, shaped like [name, {"K": a}, {"K":
  /// b}], into Insertq_(a, b).
  /// </summary>
  [Serializable]
  internal class InsertqImmParser : FSharpFunc<Value, SseOperation> {
    public FSharpFunc<Value, Iexpr> ExprParser;
    internal InsertqImmParser(FSharpFunc<Value, Iexpr> exprParser) {
      ExprParser = exprParser;
    }
    public override SseOperation Invoke(Value x) {
      // Element 1 supplies the first literal; it is parsed before element 2 is touched.
      Value e = x[1];
      Literal2 first = new Literal2(ExprParser.Invoke(e["K"]));
      // The local e is reused for element 2, which must also be an object with a "K" field, so the
      // value needs at least three elements.
      e = x[2];
      return SseOperation.NewInsertq_(first, new Literal2(ExprParser.Invoke(e["K"])));
    }
  }

  /// <summary>
  /// Single-immediate decoder for Palignr, reading x[1]["K"].
  /// </summary>
  [Serializable]
  internal class PalignrImmParser : FSharpFunc<Value, SseOperation> {
    public FSharpFunc<Value, Iexpr> ExprParser;
    internal PalignrImmParser(FSharpFunc<Value, Iexpr> exprParser) {
      ExprParser = exprParser;
    }
    public override SseOperation Invoke(Value x) {
      return SseOperation.NewPalignr(new Literal2(ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// The SSSE3-style horizontal, sign and shuffle cases below are all operand-free and ignore their
  /// input.
  /// </summary>
  [Serializable]
  internal class PhadddParser2 : FSharpFunc<Value, SseOperation> {
    internal PhadddParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Phaddd;
    }
  }

  [Serializable]
  internal class PhaddswParser2 : FSharpFunc<Value, SseOperation> {
    internal PhaddswParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Phaddsw;
    }
  }

  [Serializable]
  internal class PhaddwParser2 : FSharpFunc<Value, SseOperation> {
    internal PhaddwParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Phaddw;
    }
  }

  [Serializable]
  internal class PhsubdParser2 : FSharpFunc<Value, SseOperation> {
    internal PhsubdParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Phsubd;
    }
  }

  [Serializable]
  internal class PhsubswParser2 : FSharpFunc<Value, SseOperation> {
    internal PhsubswParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Phsubsw;
    }
  }

  [Serializable]
  internal class PhsubwParser2 : FSharpFunc<Value, SseOperation> {
    internal PhsubwParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Phsubw;
    }
  }

  [Serializable]
  internal class PmaddubswParser2 : FSharpFunc<Value, SseOperation> {
    internal PmaddubswParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pmaddubsw;
    }
  }

  [Serializable]
  internal class PmulhrswParser2 : FSharpFunc<Value, SseOperation> {
    internal PmulhrswParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pmulhrsw;
    }
  }

  [Serializable]
  internal class PshufbParser2 : FSharpFunc<Value, SseOperation> {
    internal PshufbParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Pshufb;
    }
  }

  [Serializable]
  internal class PsignbParser2 : FSharpFunc<Value, SseOperation> {
    internal PsignbParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Psignb;
    }
  }

  [Serializable]
  internal class PsigndParser2 : FSharpFunc<Value, SseOperation> {
    internal PsigndParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Psignd;
    }
  }

  [Serializable]
  internal class PsignwParser2 : FSharpFunc<Value, SseOperation> {
    internal PsignwParser2() { }
    public override SseOperation Invoke(Value x) {
      return SseOperation.Psignw;
    }
  }

  /// <summary>
  /// Last step of the printf chain. It receives the fully formatted message and throws it as a
  /// plain Exception, so its declared SseOperation result is never produced.
  /// </summary>
  [Serializable]
  internal class ParseErrorThrower10 : FSharpFunc<string, SseOperation> {
    internal ParseErrorThrower10() { }
    public override SseOperation Invoke(string message) {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Innermost wrapper of the error chain: it passes the offending Value on to the function built
  /// by the printf layers.
  /// </summary>
  [Serializable]
  internal class DelegatingOpParser : FSharpFunc<Value, SseOperation> {
    public FSharpFunc<Value, SseOperation> Inner;
    internal DelegatingOpParser(FSharpFunc<Value, SseOperation> inner) {
      Inner = inner;
    }
    public override SseOperation Invoke(Value value) {
      return Inner.Invoke(value);
    }
  }

  /// <summary>
  /// Takes the expected count (the third format argument) and wraps the remaining Value-taking
  /// function in a DelegatingOpParser.
  /// </summary>
  [Serializable]
  internal class IntArgBinder3 : FSharpFunc<int, FSharpFunc<Value, SseOperation>> {
    public FSharpFunc<int, FSharpFunc<Value, SseOperation>> InnerBinder;
    internal IntArgBinder3(FSharpFunc<int, FSharpFunc<Value, SseOperation>> innerBinder) {
      InnerBinder = innerBinder;
    }
    public override FSharpFunc<Value, SseOperation> Invoke(int expected) {
      return new DelegatingOpParser(InnerBinder.Invoke(expected));
    }
  }

  /// <summary>
  /// Takes the actual element count (the second format argument) and hands the rest of the chain to
  /// IntArgBinder3.
  /// </summary>
  [Serializable]
  internal class IntPairBinder3 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, SseOperation>>> {
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, SseOperation>>> InnerBinder;
    internal IntPairBinder3(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, SseOperation>>> innerBinder) {
      InnerBinder = innerBinder;
    }
    public override FSharpFunc<int, FSharpFunc<Value, SseOperation>> Invoke(int got) {
      return new IntArgBinder3(InnerBinder.Invoke(got));
    }
  }

  /// <summary>
  /// Outermost wrapper. It takes the instruction name for the %s slot, so arguments are consumed in
  /// the order name, got, expected, value.
  /// </summary>
  [Serializable]
  internal class NameBinder : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, SseOperation>>>> {
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, SseOperation>>>> InnerBinder;
    internal NameBinder(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, SseOperation>>>> innerBinder) {
      InnerBinder = innerBinder;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, SseOperation>>> Invoke(string name) {
      return new IntPairBinder3(InnerBinder.Invoke(name));
    }
  }

  /// <summary>
  /// Entry point for decoding an I_XsXds value. It selects the per-instruction parser by name and
  /// enforces the element count before delegating.
  /// </summary>
  [Serializable]
  internal class OpcodeDispatcher : FSharpFunc<Value, SseOperation> {
    /// <summary>
    /// Maps each instruction name to its arity (the number of elements after the name) and to the
    /// parser, which is given the whole value including the name.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<Value, SseOperation>>> Table;
    internal OpcodeDispatcher(Dictionary<string, Tuple<int, FSharpFunc<Value, SseOperation>>> table) {
      Table = table;
    }
    public override SseOperation Invoke(Value x) {
      // A bare string stands for an operand-free form; otherwise element 0 of the array holds the
      // name.
      Value tag = x.IsString ? x : x[0];
      string name = DataFormats.JSON.String_of_Value(tag);
      // The Dictionary indexer throws KeyNotFoundException for a name that is not in the table, so
      // an unknown name fails before any arity check.
      Tuple<int, FSharpFunc<Value, SseOperation>> entry = Table[name];
      int arity = entry.Item1;
      FSharpFunc<Value, SseOperation> parser = entry.Item2;
      // Arity 0 accepts a bare string or a one-element array. Arity 1 accepts only a two-element
      // array such as [name, {"K": e}]. Arity 2 accepts only a three-element array, as
      // InsertqImmParser needs.
      bool matches = (x.IsString && arity == 0) || x.Length == arity + 1;
      if (matches) {
        return parser.Invoke(x);
      }
      // The placeholders are filled in this order: name (%s), actual length (%d), expected length
      // arity + 1 (%d), and the whole value (%A).
      var format = new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, SseOperation>>>>, Unit, string, SseOperation, Tuple<string, int, int, Value>>(
        "parse error X64instr.I_XsXds.%s: wrong arity: got %d expected %d (%A)");
      // Builds a curried formatter whose continuation, ParseErrorThrower10, throws the finished
      // string instead of returning it.
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, SseOperation>>>> report =
        PrintfModule.PrintFormatToStringThen<SseOperation, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, SseOperation>>>>>(
          new ParseErrorThrower10(), format);
      // Applies all four arguments in one call. For example, a three-element array whose entry has
      // arity 1 yields "parse error X64instr.I_XsXds.<name>: wrong arity: got 3 expected 2 (...)",
      // which is then thrown.
      return FSharpFunc<string, int>.InvokeFast<int, Value, SseOperation>(new NameBinder(report), name, x.Length, arity + 1, x);
    }
  }

  /// <summary>
  /// Decodes an object with "S" and "DS" fields into the operand record, with the source operand
  /// passed first and the destination-source operand second.
  /// </summary>
  [Serializable]
  internal class SourceDestArgsParser3 : FSharpFunc<Value, X64instr.Iargs_S_DS<Xmm, Xmm>> {
    /// <summary>
    /// A single operand parser is used for both fields, so S and DS must have the same JSON shape.
    /// </summary>
    public FSharpFunc<Value, Xmm> OperandParser;
    internal SourceDestArgsParser3(FSharpFunc<Value, Xmm> operandParser) {
      OperandParser = operandParser;
    }
    /// <summary>
    /// "S" is parsed before "DS"; if either field is missing, the failure comes from the Value
    /// indexer.
    /// </summary>
    public override X64instr.Iargs_S_DS<Xmm, Xmm> Invoke(Value x) {
      return new X64instr.Iargs_S_DS<Xmm, Xmm>(
        OperandParser.Invoke(x["S"]),
        OperandParser.Invoke(x["DS"])
        );
    }
  }

  /// <summary>
  /// I_XsXs decoders follow. Each one ignores its input and returns one fixed case, since none of
  /// these forms carries an immediate.
  /// </summary>
  [Serializable]
  internal class ComisdParser : FSharpFunc<Value, CompareOperation> {
    internal ComisdParser() { }
    public override CompareOperation Invoke(Value x) {
      return CompareOperation.Comisd;
    }
  }

  [Serializable]
  internal class ComissParser : FSharpFunc<Value, CompareOperation> {
    internal ComissParser() { }
    public override CompareOperation Invoke(Value x) {
      return CompareOperation.Comiss;
    }
  }

  [Serializable]
  internal class UcomisdParser : FSharpFunc<Value, CompareOperation> {
    internal UcomisdParser() { }
    public override CompareOperation Invoke(Value x) {
      return CompareOperation.Ucomisd;
    }
  }

  [Serializable]
  internal class UcomissParser : FSharpFunc<Value, CompareOperation> {
    internal UcomissParser() { }
    public override CompareOperation Invoke(Value x) {
      return CompareOperation.Ucomiss;
    }
  }

  /// <summary>
  /// Maskmovdqu belongs to the same I_XsXs case set and is decoded the same way as the comparisons.
  /// </summary>
  [Serializable]
  internal class MaskmovdquParser : FSharpFunc<Value, CompareOperation> {
    internal MaskmovdquParser() { }
    public override CompareOperation Invoke(Value x) {
      return CompareOperation.Maskmovdqu;
    }
  }

  /// <summary>
  /// Vptest, Vtestpd and Vtestps are the test-style members of the I_XsXs set, each returned
  /// without reading x.
  /// </summary>
  [Serializable]
  internal class VptestParser : FSharpFunc<Value, CompareOperation> {
    internal VptestParser() { }
    public override CompareOperation Invoke(Value x) {
      return CompareOperation.Vptest;
    }
  }

  [Serializable]
  internal class VtestpdParser : FSharpFunc<Value, CompareOperation> {
    internal VtestpdParser() { }
    public override CompareOperation Invoke(Value x) {
      return CompareOperation.Vtestpd;
    }
  }

  [Serializable]
  internal class VtestpsParser2 : FSharpFunc<Value, CompareOperation> {
    internal VtestpsParser2() { }
    public override CompareOperation Invoke(Value x) {
      return CompareOperation.Vtestps;
    }
  }

  /// <summary>
  /// Vcomisd is the last fixed case here; like the other I_XsXs decoders, it does not read its
  /// input.
  /// </summary>
  [Serializable]
  internal class VcomisdParser : FSharpFunc<Value, CompareOperation> {
    internal VcomisdParser() { }
    public override CompareOperation Invoke(Value x) {
      return CompareOperation.Vcomisd;
    }
  }
}
