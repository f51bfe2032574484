/*
 * Turns parsed JSON Values into the F# union cases X64instr.I_M256sYsYd and X64instr.I_XsYsYd,
 * with each case handled by its own small FSharpFunc subclass. Cases that carry a literal read it
 * from field K of the second array element and wrap the parsed expression in X64instr.Lit. Cases
 * without one return a fixed value and ignore their input. ArityCheckedParser4 looks the case name
 * up in a table of (field count, case parser) pairs, checks the Value's length against that count,
 * and only then calls the case parser; on a mismatch it builds an F# printf message through a
 * chain of curried applier objects whose last step throws. OperandsParser separately reads the S1,
 * S2 and D fields into the operand triple.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

using static DataFormats.JSON;

 static public partial class AstIO {
  internal partial class VblendpsBuilder : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VblendpsBuilder(FSharpFunc<Value, X64instr.Iexpr> exprParser) {
      this.ExprParser = exprParser;
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      // The Value is expected in array form, with the tag at index 0 and an object at index 1.
      // Only K of that object is read; it is parsed with ExprParser and stored as a literal in the
      // Vblendps case.
      return X64instr.I_M256sYsYd.NewVblendps(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
    }
  }
  /// <summary>
  /// Same pattern as VblendpsBuilder, producing Vcmppd from the K field of element 1.
  /// </summary>
  internal class VcmppdBuilder : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    /// <summary>
    /// Supplied by the caller and used to turn the K field into an X64instr.Iexpr. Each builder
    /// instance holds its own reference.
    /// </summary>
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal VcmppdBuilder(FSharpFunc<Value, X64instr.Iexpr> exprParser) {
      this.ExprParser = exprParser;
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.NewVcmppd(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
    }
  }
  internal class VcmppsBuilder : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal VcmppsBuilder(FSharpFunc<Value, X64instr.Iexpr> exprParser) {
      this.ExprParser = exprParser;
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.NewVcmpps(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
    }
  }
  /// <summary>
  /// A case with no literal maps to one fixed union value. The Value is never inspected, so any
  /// shape that passed the arity check gives the same result.
  /// </summary>
  internal class VdivpdConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VdivpdConstant() {
    }
    /// <summary>
    /// x is unused here; checking its shape is left to the dispatcher.
    /// </summary>
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vdivpd;
    }
  }
  internal class VdivpsConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VdivpsConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vdivps;
    }
  }
  internal class VdppdBuilder : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal VdppdBuilder(FSharpFunc<Value, X64instr.Iexpr> exprParser) {
      this.ExprParser = exprParser;
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.NewVdppd(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
    }
  }
  internal class VdppsBuilder : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal VdppsBuilder(FSharpFunc<Value, X64instr.Iexpr> exprParser) {
      this.ExprParser = exprParser;
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.NewVdpps(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
    }
  }
  internal class VhaddpdConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VhaddpdConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vhaddpd;
    }
  }
  internal class VhaddpsConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VhaddpsConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vhaddps;
    }
  }
  internal class VhsubpdConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VhsubpdConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vhsubpd;
    }
  }
  internal class VhsubpsConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VhsubpsConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vhsubps;
    }
  }
  internal class VmaxpdConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VmaxpdConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vmaxpd;
    }
  }
  internal class VmaxpsConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VmaxpsConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vmaxps;
    }
  }
  internal class VminpdConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VminpdConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vminpd;
    }
  }
  internal class VminpsConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VminpsConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vminps;
    }
  }
  internal class VmulpdConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VmulpdConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vmulpd;
    }
  }
  internal class VmulpsConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VmulpsConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vmulps;
    }
  }
  internal class VorpdConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VorpdConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vorpd;
    }
  }
  internal class VorpsConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VorpsConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vorps;
    }
  }
  /// <summary>
  /// Vshufpd, like the other builders, fails inside the indexers or ExprParser if element 1 or its
  /// K field cannot be read, since no check precedes the access.
  /// </summary>
  internal class VshufpdBuilder : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal VshufpdBuilder(FSharpFunc<Value, X64instr.Iexpr> exprParser) {
      this.ExprParser = exprParser;
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.NewVshufpd(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
    }
  }
  internal class VshufpsBuilder : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal VshufpsBuilder(FSharpFunc<Value, X64instr.Iexpr> exprParser) {
      this.ExprParser = exprParser;
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.NewVshufps(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
    }
  }
  internal class VsubpdConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VsubpdConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vsubpd;
    }
  }
  internal class VsubpsConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VsubpsConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vsubps;
    }
  }
  internal class VunpckhpdConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VunpckhpdConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vunpckhpd;
    }
  }
  internal class VunpckhpsConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VunpckhpsConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vunpckhps;
    }
  }
  internal class VunpcklpdConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VunpcklpdConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vunpcklpd;
    }
  }
  internal class VunpcklpsConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VunpcklpsConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vunpcklps;
    }
  }
  internal class VxorpdConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VxorpdConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vxorpd;
    }
  }
  /// <summary>
  /// Last of the decoders without a literal. A new case of this kind needs a class like this plus
  /// an entry in the table handed to ArityCheckedParser4, because dispatch goes only through that
  /// table.
  /// </summary>
  internal class VxorpsConstant : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    internal VxorpsConstant() {
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      return X64instr.I_M256sYsYd.Vxorps;
    }
  }
  /// <summary>
  /// Continuation for PrintFormatToStringThen: it receives the finished message and throws, so the
  /// formatted call never returns normally. It is declared as returning I_M256sYsYd only so that
  /// its type matches the decoder's result.
  /// </summary>
  internal class ParseErrorThrower14 : FSharpFunc<string, X64instr.I_M256sYsYd> {
    internal ParseErrorThrower14() {
    }
    public override X64instr.I_M256sYsYd Invoke(string message) {
      throw new Exception(message);
    }
  }
  /// <summary>
  /// Last link of the curried error chain. After name, got and expected are bound, it receives the
  /// Value for %A; passing that Value makes the inner format function complete the message and call
  /// the thrower.
  /// </summary>
  internal class ParserForwarder : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    public FSharpFunc<Value, X64instr.I_M256sYsYd> InnerParser;
    internal ParserForwarder(FSharpFunc<Value, X64instr.I_M256sYsYd> innerParser) {
      this.InnerParser = innerParser;
    }
    public override X64instr.I_M256sYsYd Invoke(Value value) {
      return this.InnerParser.Invoke(value);
    }

  }
  /// <summary>
  /// Binds the expected count (arity + 1) and wraps the remaining function in a ParserForwarder.
  /// </summary>
  internal class ThirdArgApplier : FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>> {
    public FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>> InnerParser;
    internal ThirdArgApplier(FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>> innerParser) {
      this.InnerParser = innerParser;
    }
    public override FSharpFunc<Value, X64instr.I_M256sYsYd> Invoke(int expected) {
      return new AstIO.ParserForwarder(InnerParser.Invoke(expected));
    }

  }
  /// <summary>
  /// Binds the actual length of the Value and hands the rest to ThirdArgApplier.
  /// </summary>
  internal class SecondArgApplier : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>>> {
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>>> InnerParser;
    internal SecondArgApplier(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>>> innerParser) {
      this.InnerParser = innerParser;
    }
    public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>> Invoke(int got) {
      return new AstIO.ThirdArgApplier(InnerParser.Invoke(got));
    }

  }
  /// <summary>
  /// Entry of the chain that wraps the formatter returned by PrintFormatToStringThen. Each layer
  /// consumes one of the four format arguments in the order %s, %d, %d, %A.
  /// </summary>
  internal class FirstArgApplier : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>>>> {
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>>>> InnerParser;
    internal FirstArgApplier(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>>>> innerParser) {
      this.InnerParser = innerParser;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>>> Invoke(string name) {
      return new AstIO.SecondArgApplier(InnerParser.Invoke(name));
    }

  }
  internal class ArityCheckedParser4 : FSharpFunc<Value, X64instr.I_M256sYsYd> {
    /// <summary>
    /// Maps a case name to its (field count, case parser) pair. A name missing from the map makes
    /// the Dictionary indexer throw KeyNotFoundException before any arity check runs.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_M256sYsYd>>> CaseTable;
    internal ArityCheckedParser4(Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_M256sYsYd>>> caseTable) {
      this.CaseTable = caseTable;
    }
    public override X64instr.I_M256sYsYd Invoke(Value x) {
      // A bare string is its own tag; otherwise the tag is the array's first element, so
      // ["Vcmppd", {"K": ...}] gives "Vcmppd".
      var tag = x.IsString ? x : x[0];
      var name = String_of_Value(tag);
      var entry = CaseTable[name];
      var arity = entry.Item1;
      var parser = entry.Item2;
      // The bare-string form is accepted outright only for cases whose field count is 0.
      var nullary = x.IsString ? arity == 0 : false;
      // In the array form the tag counts as one element, so the length must be arity + 1. For
      // example, Vcmppd with field count 1 needs ["Vcmppd", {...}] of length 2. Vdivpd with count
      // 0 passes either as ["Vdivpd"] of length 1 or as the bare string "Vdivpd".
      if (nullary ? true : (x.Length == arity + 1)) {
        return parser.Invoke(x);
      }
      else {
        // Builds the curried F# formatter with ParseErrorThrower14 as its continuation, so
        // completing the format throws instead of returning a string.
        var formatter = PrintfModule.PrintFormatToStringThen<X64instr.I_M256sYsYd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>>>>>(new AstIO.ParseErrorThrower14(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M256sYsYd>>>>, Unit, string, X64instr.I_M256sYsYd, Tuple<string, int, int, Value>>("parse error X64instr.I_M256sYsYd.%s: wrong arity: got %d expected %d (%A)"));
        // InvokeFast applies name, actual length, expected length and the Value in a single call.
        // For example, ["Vdivpd", {}] with count 0 reports got 2 expected 1. The return is not
        // reached normally, because the thrower raises the exception.
        return FSharpFunc<string, int>.InvokeFast<int, Value, X64instr.I_M256sYsYd>(new AstIO.FirstArgApplier(formatter), name, x.Length, arity + 1, x);
      }
    }
  }
  /// <summary>
  /// Builds the operand triple from the named fields. S1 is read as a 256-bit operand, while S2 and
  /// D both go through the Ymm parser.
  /// </summary>
  internal class OperandsParser : FSharpFunc<Value, X64instr.Iargs_S_S_D<X64instr.M256, X64instr.Y, X64instr.Y>> {
    /// <summary>
    /// Used for both S2 and D.
    /// </summary>
    public FSharpFunc<Value, X64instr.Y> YmmParser;
    public FSharpFunc<Value, X64instr.M256> M256Parser;
    internal OperandsParser(FSharpFunc<Value, X64instr.Y> ymmParser, FSharpFunc<Value, X64instr.M256> m256Parser) {
      this.YmmParser = ymmParser;
      this.M256Parser = m256Parser;
    }
    public override X64instr.Iargs_S_S_D<X64instr.M256, X64instr.Y, X64instr.Y> Invoke(Value x) {
      // C# evaluates the arguments left to right, so the fields are read in S1, S2, D order. An
      // exception from the S1 parse stops the call before S2 or D is looked at.
      return new X64instr.Iargs_S_S_D<X64instr.M256, X64instr.Y, X64instr.Y>(M256Parser.Invoke(x["S1"]), YmmParser.Invoke(x["S2"]), YmmParser.Invoke(x["D"]));
    }
  }
  /// <summary>
  /// Same literal-from-K pattern as the I_M256sYsYd builders, here for the Vinsertf128 case of
  /// I_XsYsYd.
  /// </summary>
  internal class Vinsertf128Builder : FSharpFunc<Value, X64instr.I_XsYsYd> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal Vinsertf128Builder(FSharpFunc<Value, X64instr.Iexpr> exprParser) {
      this.ExprParser = exprParser;
    }
    public override X64instr.I_XsYsYd Invoke(Value x) {
      return X64instr.I_XsYsYd.NewVinsertf128(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
    }
  }
  /// <summary>
  /// Error continuation for the I_XsYsYd decoder. It mirrors ParseErrorThrower14 with only the
  /// result type changed.
  /// </summary>
  internal class XmmParseErrorThrower : FSharpFunc<string, X64instr.I_XsYsYd> {
    internal XmmParseErrorThrower() {
    }
    public override X64instr.I_XsYsYd Invoke(string message) {
      throw new Exception(message);
    }
  }
  /// <summary>
  /// Final link of the I_XsYsYd error chain, in the same role as ParserForwarder.
  /// </summary>
  internal class XParserForwarder : FSharpFunc<Value, X64instr.I_XsYsYd> {
    public FSharpFunc<Value, X64instr.I_XsYsYd> InnerParser;
    internal XParserForwarder(FSharpFunc<Value, X64instr.I_XsYsYd> innerParser) {
      this.InnerParser = innerParser;
    }
    public override X64instr.I_XsYsYd Invoke(Value value) {
      return this.InnerParser.Invoke(value);
    }

  }
  /// <summary>
  /// Binds the expected length for the I_XsYsYd message.
  /// </summary>
  internal class XThirdArgApplier : FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsYsYd>> {
    public FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsYsYd>> InnerParser;
    internal XThirdArgApplier(FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsYsYd>> innerParser) {
      this.InnerParser = innerParser;
    }
    public override FSharpFunc<Value, X64instr.I_XsYsYd> Invoke(int expected) {
      return new AstIO.XParserForwarder(InnerParser.Invoke(expected));
    }

  }
  /// <summary>
  /// Binds the actual length for the I_XsYsYd message.
  /// </summary>
  internal class XSecondArgApplier : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsYsYd>>> {
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsYsYd>>> InnerParser;
    internal XSecondArgApplier(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsYsYd>>> innerParser) {
      this.InnerParser = innerParser;
    }
    public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsYsYd>> Invoke(int got) {
      return new AstIO.XThirdArgApplier(InnerParser.Invoke(got));
    }

  }
  /// <summary>
  /// First layer of the I_XsYsYd chain, which binds the case name.
  /// </summary>
  internal class XFirstArgApplier : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsYsYd>>>> {
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsYsYd>>>> InnerParser;
    internal XFirstArgApplier(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsYsYd>>>> innerParser) {
      this.InnerParser = innerParser;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsYsYd>>> Invoke(string name) {
      return new AstIO.XSecondArgApplier(InnerParser.Invoke(name));
    }

  }
  internal partial class XArityCheckedParser : FSharpFunc<Value, X64instr.I_XsYsYd> {
    /// <summary>
    /// Name-to-(field count, parser) table for I_XsYsYd. It is supplied at construction in the same
    /// form as ArityCheckedParser4's table.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_XsYsYd>>> CaseTable;
    internal XArityCheckedParser(Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_XsYsYd>>> caseTable) {
      this.CaseTable = caseTable;
    }
  }
}
