using Microsoft.FSharp.Core;
using System;
using System.Runtime.CompilerServices;
using static X64instr;
using JSON = DataFormats.JSON.Value;
using Literal2 = X64instr.Lit;
using X64Instruction = X64instr.I_XsXd;
public static partial class AstIO
{
  /// <summary>
  /// Each mapper without an immediate ignores its JSON argument and always returns the same union
  /// case, so any input, including null, gives the same opcode.
  /// </summary>
  [Serializable]
  internal class Vcvtdq2pdMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal Vcvtdq2pdMapper()
    {
    }

    /// <summary>
    /// Because x is never read, malformed JSON cannot make this converter fail.
    /// </summary>
    public override X64Instruction Invoke(JSON x) => X64Instruction.Vcvtdq2pd;
  }

  [Serializable]
  internal class Vcvtdq2psMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal Vcvtdq2psMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vcvtdq2ps;
  }

  [Serializable]
  internal class Vcvtpd2dqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal Vcvtpd2dqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vcvtpd2dq;
  }

  [Serializable]
  internal class Vcvtpd2psMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal Vcvtpd2psMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vcvtpd2ps;
  }

  [Serializable]
  internal class Vcvtps2dqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal Vcvtps2dqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vcvtps2dq;
  }

  [Serializable]
  internal class Vcvtps2pdMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal Vcvtps2pdMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vcvtps2pd;
  }

  [Serializable]
  internal class Vcvttpd2dqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal Vcvttpd2dqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vcvttpd2dq;
  }

  [Serializable]
  internal class Vcvttps2dqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal Vcvttps2dqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vcvttps2dq;
  }

  /// <summary>
  /// The "2" suffix only sets this type name apart from another mapper type; the opcode produced is
  /// still plain Vmovapd.
  /// </summary>
  [Serializable]
  internal class VmovapdMapper2 : FSharpFunc<JSON, X64Instruction>
  {
    internal VmovapdMapper2()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vmovapd;
  }

  [Serializable]
  internal class VmovapsMapper2 : FSharpFunc<JSON, X64Instruction>
  {
    internal VmovapsMapper2()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vmovaps;
  }

  [Serializable]
  internal class VmovddupMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VmovddupMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vmovddup;
  }

  [Serializable]
  internal class VmovdqaMapper2 : FSharpFunc<JSON, X64Instruction>
  {
    internal VmovdqaMapper2()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vmovdqa;
  }

  [Serializable]
  internal class VmovdquMapper2 : FSharpFunc<JSON, X64Instruction>
  {
    internal VmovdquMapper2()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vmovdqu;
  }

  /// <summary>
  /// This returns the same Vmovq case as any other Vmovq mapper; operand forms, if any, must be
  /// told apart elsewhere, since no JSON is read here.
  /// </summary>
  [Serializable]
  internal class VmovqMapper2 : FSharpFunc<JSON, X64Instruction>
  {
    internal VmovqMapper2()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vmovq;
  }

  [Serializable]
  internal class VmovshdupMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VmovshdupMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vmovshdup;
  }

  [Serializable]
  internal class VmovsldupMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VmovsldupMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vmovsldup;
  }

  [Serializable]
  internal class VmovupdMapper2 : FSharpFunc<JSON, X64Instruction>
  {
    internal VmovupdMapper2()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vmovupd;
  }

  [Serializable]
  internal class VmovupsMapper2 : FSharpFunc<JSON, X64Instruction>
  {
    internal VmovupsMapper2()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vmovups;
  }

  [Serializable]
  internal class VpabsbMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpabsbMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpabsb;
  }

  [Serializable]
  internal class VpabsdMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpabsdMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpabsd;
  }

  [Serializable]
  internal class VpabswMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpabswMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpabsw;
  }

  /// <summary>
  /// The immediate-taking mappers are built with a converter and keep it in a public mutable field;
  /// replacing the field after construction changes how later calls read "K".
  /// </summary>
  [Serializable]
  internal class VpermilpdImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    /// <summary>
    /// The converter is supplied by the caller rather than built here, so every immediate mapper
    /// turns "K" into an Iexpr the same way. It is assumed non-null; Invoke calls it without a
    /// check.
    /// </summary>
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpermilpdImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      // Every immediate mapper indexes position 1, so the JSON must be an indexable value with at
      // least two elements; a scalar or one-element value cannot produce an instruction.
      // Only element 1 of the incoming JSON is read; element 0 is ignored. The immediate is taken
      // from field "K" of that element, and a missing index or field fails here, not later.
      return X64Instruction.NewVpermilpd(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpermilpsImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpermilpsImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVpermilps(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VphminposuwMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VphminposuwMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vphminposuw;
  }

  [Serializable]
  internal class VpmovsxbdMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpmovsxbdMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpmovsxbd;
  }

  [Serializable]
  internal class VpmovsxbqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpmovsxbqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpmovsxbq;
  }

  [Serializable]
  internal class VpmovsxbwMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpmovsxbwMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpmovsxbw;
  }

  [Serializable]
  internal class VpmovsxdqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpmovsxdqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpmovsxdq;
  }

  [Serializable]
  internal class VpmovsxwdMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpmovsxwdMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpmovsxwd;
  }

  [Serializable]
  internal class VpmovsxwqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpmovsxwqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpmovsxwq;
  }

  [Serializable]
  internal class VpmovzxbdMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpmovzxbdMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpmovzxbd;
  }

  [Serializable]
  internal class VpmovzxbqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpmovzxbqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpmovzxbq;
  }

  [Serializable]
  internal class VpmovzxbwMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpmovzxbwMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpmovzxbw;
  }

  [Serializable]
  internal class VpmovzxdqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpmovzxdqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpmovzxdq;
  }

  [Serializable]
  internal class VpmovzxwdMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpmovzxwdMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpmovzxwd;
  }

  [Serializable]
  internal class VpmovzxwqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VpmovzxwqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vpmovzxwq;
  }

  [Serializable]
  internal class VpshufdImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpshufdImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      // The Iexpr is wrapped in Literal2 before it reaches the union case, so the instruction
      // carries a literal operand and not a bare expression. The other immediate mappers follow
      // the same shape.
      return X64Instruction.NewVpshufd(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpshufhwImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpshufhwImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVpshufhw(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpshuflwImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpshuflwImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVpshuflw(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpslldImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpslldImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      // Shift mappers such as this one pass "K" through without checking its range; whatever the
      // converter returns becomes the shift count.
      return X64Instruction.NewVpslld(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpslldqImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpslldqImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVpslldq(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsllqImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsllqImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVpsllq(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsllwImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsllwImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVpsllw(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsradImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsradImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVpsrad(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsrawImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsrawImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVpsraw(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsrldImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsrldImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVpsrld(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsrldqImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsrldqImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVpsrldq(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsrlqImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsrlqImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVpsrlq(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsrlwImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsrlwImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVpsrlw(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VrcppsMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VrcppsMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vrcpps;
  }

  [Serializable]
  internal class VroundpdImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VroundpdImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      // The rounding-mode immediate is taken unchanged from "K"; no mode bits are checked or
      // masked here.
      return X64Instruction.NewVroundpd(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VroundpsImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VroundpsImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      return X64Instruction.NewVroundps(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VrsqrtpsMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VrsqrtpsMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vrsqrtps;
  }

  [Serializable]
  internal class VsqrtpdMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VsqrtpdMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vsqrtpd;
  }

  [Serializable]
  internal class VsqrtpsMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VsqrtpsMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vsqrtps;
  }

  [Serializable]
  internal class VaesimcMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal VaesimcMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Vaesimc;
  }

  [Serializable]
  internal class VaeskeygenassistImmMapper : FSharpFunc<JSON, X64Instruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VaeskeygenassistImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override X64Instruction Invoke(JSON x)
    {
      // The key-generation opcode reads its round constant the same way as the shuffles, from
      // field "K" of element 1 via Literal2.
      return X64Instruction.NewVaeskeygenassist(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// The legacy SSE forms (no V prefix) are separate union cases from their AVX counterparts;
  /// mapping one to the other would change the emitted encoding.
  /// </summary>
  [Serializable]
  internal class MovddupMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal MovddupMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Movddup;
  }

  [Serializable]
  internal class MovshdupMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal MovshdupMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Movshdup;
  }

  [Serializable]
  internal class MovsldupMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal MovsldupMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Movsldup;
  }

  [Serializable]
  internal class PhminposuwMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PhminposuwMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Phminposuw;
  }

  /// <summary>
  /// The sign- and zero-extending moves each fix source and destination element widths by opcode
  /// alone; no width is read from JSON.
  /// </summary>
  [Serializable]
  internal class PmovsxbdMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PmovsxbdMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Pmovsxbd;
  }

  [Serializable]
  internal class PmovsxbqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PmovsxbqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Pmovsxbq;
  }

  [Serializable]
  internal class PmovsxbwMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PmovsxbwMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Pmovsxbw;
  }

  [Serializable]
  internal class PmovsxdqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PmovsxdqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Pmovsxdq;
  }

  [Serializable]
  internal class PmovsxwdMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PmovsxwdMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Pmovsxwd;
  }

  [Serializable]
  internal class PmovsxwqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PmovsxwqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Pmovsxwq;
  }

  [Serializable]
  internal class PmovzxbdMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PmovzxbdMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Pmovzxbd;
  }

  [Serializable]
  internal class PmovzxbqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PmovzxbqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Pmovzxbq;
  }

  [Serializable]
  internal class PmovzxbwMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PmovzxbwMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Pmovzxbw;
  }

  [Serializable]
  internal class PmovzxdqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PmovzxdqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Pmovzxdq;
  }

  [Serializable]
  internal class PmovzxwdMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PmovzxwdMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Pmovzxwd;
  }

  [Serializable]
  internal class PmovzxwqMapper : FSharpFunc<JSON, X64Instruction>
  {
    internal PmovzxwqMapper()
    {
    }

    public override X64Instruction Invoke(JSON x) => X64Instruction.Pmovzxwq;
  }

  [Serializable]
  internal partial class RoundpdImmParser : FSharpFunc<JSON, X64Instruction>
  {
    /// <summary>
    /// The same JSON-to-Iexpr converter used by the other immediate mappers; it is held here so the
    /// instruction with an immediate can be built from field "K" like theirs.
    /// </summary>
    public FSharpFunc<JSON, Iexpr> ConstantParser;

    internal RoundpdImmParser(FSharpFunc<JSON, Iexpr> ConstantParser)
    {
      this.ConstantParser = ConstantParser;
    }
  }
}
