/*
 * Turns a JSON value into an XsXd instruction case through small F# function objects, each
 * deriving from FSharpFunc<JSON, XsXdInstruction> so F# code can apply it like an ordinary
 * function. Classes without fields ignore their argument and return a fixed union case, so any
 * JSON value yields the same result. The Imm mappers hold a parser for an immediate operand, given
 * at construction. Their Invoke passes field "K" of element 1 to that parser, wraps the Iexpr in a
 * Lit, and builds the case through its New factory. Invoke writes no field, so one instance can be
 * applied repeatedly, and RoundpdImmParser here only stores a constant parser.
 */
using Microsoft.FSharp.Core;
using System;
using System.Runtime.CompilerServices;
using static X64instr;
using JSON = DataFormats.JSON.Value;
using Literal2 = X64instr.Lit;
using XsXdInstruction = X64instr.I_XsXd;
public static partial class AstIO
{
  /// <summary>
  /// The attribute lets .NET serialization handle this function object; with no fields, there is no
  /// state to carry.
  /// </summary>
  [Serializable]
  internal class Vcvtdq2pdMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    /// <summary>
    /// This constructor takes and stores nothing, so any two instances behave identically and one
    /// can be reused for every call.
    /// </summary>
    internal Vcvtdq2pdMapper()
    {
    }

    /// <summary>
    /// Vcvtdq2pd carries no data, so it is read as a static property instead of built through a New
    /// factory; x is never touched, even when null.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vcvtdq2pd;
  }

  /// <summary>
  /// Another fixed-result mapper: the JSON shape is irrelevant, and an empty or scalar value still
  /// produces Vcvtdq2ps.
  /// </summary>
  [Serializable]
  internal class Vcvtdq2psMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal Vcvtdq2psMapper()
    {
    }

    /// <summary>
    /// No indexing happens here, unlike the Imm mappers, so this call cannot fail because an
    /// element or field is missing.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vcvtdq2ps;
  }

  [Serializable]
  internal class Vcvtpd2dqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal Vcvtpd2dqMapper()
    {
    }

    /// <summary>
    /// The argument is discarded and the Vcvtpd2dq case comes back unchanged for every input.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vcvtpd2dq;
  }

  [Serializable]
  internal class Vcvtpd2psMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal Vcvtpd2psMapper()
    {
    }

    /// <summary>
    /// Returns Vcvtpd2ps whatever x holds; the class has no state that could alter the result.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vcvtpd2ps;
  }

  [Serializable]
  internal class Vcvtps2dqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal Vcvtps2dqMapper()
    {
    }

    /// <summary>
    /// Same pattern: the case Vcvtps2dq is returned without reading the JSON value.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vcvtps2dq;
  }

  [Serializable]
  internal class Vcvtps2pdMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal Vcvtps2pdMapper()
    {
    }

    /// <summary>
    /// Vcvtps2pd is produced for any argument, including one with no elements.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vcvtps2pd;
  }

  [Serializable]
  internal class Vcvttpd2dqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal Vcvttpd2dqMapper()
    {
    }

    /// <summary>
    /// Returns Vcvttpd2dq; no element of x is accessed, so no indexing can fail here.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vcvttpd2dq;
  }

  [Serializable]
  internal class Vcvttps2dqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal Vcvttps2dqMapper()
    {
    }

    /// <summary>
    /// Fixed result Vcvttps2dq; the input is ignored.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vcvttps2dq;
  }

  [Serializable]
  internal class VmovapdMapper2 : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VmovapdMapper2()
    {
    }

    /// <summary>
    /// Returns the Vmovapd case, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vmovapd;
  }

  [Serializable]
  internal class VmovapsMapper2 : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VmovapsMapper2()
    {
    }

    /// <summary>
    /// Returns Vmovaps for any input; the instance holds nothing.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vmovaps;
  }

  [Serializable]
  internal class VmovddupMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VmovddupMapper()
    {
    }

    /// <summary>
    /// Vmovddup is returned unconditionally.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vmovddup;
  }

  [Serializable]
  internal class VmovdqaMapper2 : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VmovdqaMapper2()
    {
    }

    /// <summary>
    /// Returns the Vmovdqa case regardless of the JSON contents.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vmovdqa;
  }

  [Serializable]
  internal class VmovdquMapper2 : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VmovdquMapper2()
    {
    }

    /// <summary>
    /// Returns Vmovdqu; x is unused.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vmovdqu;
  }

  [Serializable]
  internal class VmovqMapper2 : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VmovqMapper2()
    {
    }

    /// <summary>
    /// Returns Vmovq without inspecting the argument.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vmovq;
  }

  [Serializable]
  internal class VmovshdupMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VmovshdupMapper()
    {
    }

    /// <summary>
    /// Fixed-result mapper for Vmovshdup.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vmovshdup;
  }

  [Serializable]
  internal class VmovsldupMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VmovsldupMapper()
    {
    }

    /// <summary>
    /// Fixed-result mapper for Vmovsldup.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vmovsldup;
  }

  [Serializable]
  internal class VmovupdMapper2 : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VmovupdMapper2()
    {
    }

    /// <summary>
    /// Returns Vmovupd; no operand is read.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vmovupd;
  }

  [Serializable]
  internal class VmovupsMapper2 : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VmovupsMapper2()
    {
    }

    /// <summary>
    /// Returns Vmovups; no operand is read.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vmovups;
  }

  [Serializable]
  internal class VpabsbMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpabsbMapper()
    {
    }

    /// <summary>
    /// Returns the Vpabsb case, discarding x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpabsb;
  }

  [Serializable]
  internal class VpabsdMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpabsdMapper()
    {
    }

    /// <summary>
    /// Returns Vpabsd, discarding x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpabsd;
  }

  [Serializable]
  internal class VpabswMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpabswMapper()
    {
    }

    /// <summary>
    /// Returns Vpabsw, discarding x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpabsw;
  }

  [Serializable]
  internal class VpermilpdImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    /// <summary>
    /// Parser applied to the immediate's JSON on each Invoke; it is public and not readonly, so
    /// assigning it later changes what subsequent calls build.
    /// </summary>
    public FSharpFunc<JSON, Iexpr> Immediate;

    /// <summary>
    /// The parser is stored as given, with no null check; a null parser only shows up as a
    /// NullReferenceException once Invoke calls it.
    /// </summary>
    internal VpermilpdImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    /// <summary>
    /// Trace: for x shaped like [a, {"K": k}], Immediate receives k and returns some Iexpr e, which
    /// is wrapped as Lit(e); the result is NewVpermilpd(Lit(e)), and a plays no part.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x)
    {
      // Every immediate mapper indexes position 1, so the JSON must be an indexable value with at
      // least two elements; a scalar or one-element value cannot produce an instruction.
      // Only element 1 of the incoming JSON is read; element 0 is ignored. The immediate is taken
      // from field "K" of that element, and a missing index or field fails here, not later.
      return XsXdInstruction.NewVpermilpd(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpermilpsImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    /// <summary>
    /// Same role as the parser in VpermilpdImmMapper, here feeding the Vpermilps immediate.
    /// </summary>
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpermilpsImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // The parser runs before Lit or the union case is constructed, so an exception from it
      // propagates with no instruction produced.
      return XsXdInstruction.NewVpermilps(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VphminposuwMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VphminposuwMapper()
    {
    }

    /// <summary>
    /// Returns Vphminposuw; takes no immediate, so x is ignored.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vphminposuw;
  }

  [Serializable]
  internal class VpmovsxbdMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpmovsxbdMapper()
    {
    }

    /// <summary>
    /// Returns Vpmovsxbd for any input.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpmovsxbd;
  }

  [Serializable]
  internal class VpmovsxbqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpmovsxbqMapper()
    {
    }

    /// <summary>
    /// Returns Vpmovsxbq for any input.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpmovsxbq;
  }

  [Serializable]
  internal class VpmovsxbwMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpmovsxbwMapper()
    {
    }

    /// <summary>
    /// Returns Vpmovsxbw for any input.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpmovsxbw;
  }

  [Serializable]
  internal class VpmovsxdqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpmovsxdqMapper()
    {
    }

    /// <summary>
    /// Returns Vpmovsxdq for any input.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpmovsxdq;
  }

  [Serializable]
  internal class VpmovsxwdMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpmovsxwdMapper()
    {
    }

    /// <summary>
    /// Returns Vpmovsxwd for any input.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpmovsxwd;
  }

  [Serializable]
  internal class VpmovsxwqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpmovsxwqMapper()
    {
    }

    /// <summary>
    /// Returns Vpmovsxwq for any input.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpmovsxwq;
  }

  [Serializable]
  internal class VpmovzxbdMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpmovzxbdMapper()
    {
    }

    /// <summary>
    /// Returns Vpmovzxbd; x is unused.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpmovzxbd;
  }

  [Serializable]
  internal class VpmovzxbqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpmovzxbqMapper()
    {
    }

    /// <summary>
    /// Returns Vpmovzxbq; x is unused.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpmovzxbq;
  }

  [Serializable]
  internal class VpmovzxbwMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpmovzxbwMapper()
    {
    }

    /// <summary>
    /// Returns Vpmovzxbw; x is unused.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpmovzxbw;
  }

  [Serializable]
  internal class VpmovzxdqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpmovzxdqMapper()
    {
    }

    /// <summary>
    /// Returns Vpmovzxdq; x is unused.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpmovzxdq;
  }

  [Serializable]
  internal class VpmovzxwdMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpmovzxwdMapper()
    {
    }

    /// <summary>
    /// Returns Vpmovzxwd; x is unused.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpmovzxwd;
  }

  [Serializable]
  internal class VpmovzxwqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VpmovzxwqMapper()
    {
    }

    /// <summary>
    /// Returns Vpmovzxwq; x is unused.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vpmovzxwq;
  }

  [Serializable]
  internal class VpshufdImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    /// <summary>
    /// Stores the supplied parser; the constructor does no validation and reads no JSON.
    /// </summary>
    internal VpshufdImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Reads x[1]["K"] just as the other Imm mappers do; this method applies no range check, so
      // whatever the parser returns goes straight into the Lit constructor.
      return XsXdInstruction.NewVpshufd(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpshufhwImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpshufhwImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Builds Vpshufhw from the parsed immediate; element 0 of x is never consulted.
      return XsXdInstruction.NewVpshufhw(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpshuflwImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpshuflwImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Builds Vpshuflw from the parsed immediate, with the same index-1 and "K" requirement.
      return XsXdInstruction.NewVpshuflw(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpslldImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpslldImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // The shift amount comes only from the parser's result; no bound is applied before it
      // becomes a Lit.
      return XsXdInstruction.NewVpslld(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpslldqImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpslldqImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Same contract as the other Imm mappers, producing Vpslldq.
      return XsXdInstruction.NewVpslldq(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsllqImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsllqImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Produces Vpsllq from the "K" field of element 1.
      return XsXdInstruction.NewVpsllq(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsllwImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsllwImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Produces Vpsllw from the "K" field of element 1.
      return XsXdInstruction.NewVpsllw(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsradImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsradImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Produces Vpsrad; the Iexpr is wrapped without being inspected here.
      return XsXdInstruction.NewVpsrad(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsrawImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsrawImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Produces Vpsraw; the Iexpr is wrapped without being inspected here.
      return XsXdInstruction.NewVpsraw(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsrldImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsrldImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Produces Vpsrld from the parsed immediate.
      return XsXdInstruction.NewVpsrld(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsrldqImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsrldqImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Produces Vpsrldq from the parsed immediate.
      return XsXdInstruction.NewVpsrldq(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsrlqImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsrlqImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Produces Vpsrlq from the parsed immediate.
      return XsXdInstruction.NewVpsrlq(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VpsrlwImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VpsrlwImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Produces Vpsrlw from the parsed immediate.
      return XsXdInstruction.NewVpsrlw(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VrcppsMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VrcppsMapper()
    {
    }

    /// <summary>
    /// Returns Vrcpps with no operand; x is ignored.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vrcpps;
  }

  [Serializable]
  internal class VroundpdImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VroundpdImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Builds Vroundpd around the parsed immediate; a JSON value with fewer than two elements
      // cannot reach this constructor.
      return XsXdInstruction.NewVroundpd(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VroundpsImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VroundpsImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Builds Vroundps the same way, using field "K" of element 1.
      return XsXdInstruction.NewVroundps(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class VrsqrtpsMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VrsqrtpsMapper()
    {
    }

    /// <summary>
    /// Returns Vrsqrtps; no JSON is read.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vrsqrtps;
  }

  [Serializable]
  internal class VsqrtpdMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VsqrtpdMapper()
    {
    }

    /// <summary>
    /// Returns Vsqrtpd; no JSON is read.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vsqrtpd;
  }

  [Serializable]
  internal class VsqrtpsMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VsqrtpsMapper()
    {
    }

    /// <summary>
    /// Returns Vsqrtps; no JSON is read.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vsqrtps;
  }

  [Serializable]
  internal class VaesimcMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal VaesimcMapper()
    {
    }

    /// <summary>
    /// Returns Vaesimc; this case carries no immediate.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Vaesimc;
  }

  [Serializable]
  internal class VaeskeygenassistImmMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    public FSharpFunc<JSON, Iexpr> Immediate;

    internal VaeskeygenassistImmMapper(FSharpFunc<JSON, Iexpr> Immediate)
    {
      this.Immediate = Immediate;
    }

    public override XsXdInstruction Invoke(JSON x)
    {
      // Builds Vaeskeygenassist from the parsed immediate; the parser is invoked afresh on every
      // call, so results follow any reassignment of the field.
      return XsXdInstruction.NewVaeskeygenassist(new Literal2(Immediate.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class MovddupMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal MovddupMapper()
    {
    }

    /// <summary>
    /// Returns Movddup; this class and VmovddupMapper yield different cases from equally ignored
    /// input.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Movddup;
  }

  [Serializable]
  internal class MovshdupMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal MovshdupMapper()
    {
    }

    /// <summary>
    /// Returns Movshdup, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Movshdup;
  }

  [Serializable]
  internal class MovsldupMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal MovsldupMapper()
    {
    }

    /// <summary>
    /// Returns Movsldup, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Movsldup;
  }

  [Serializable]
  internal class PhminposuwMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PhminposuwMapper()
    {
    }

    /// <summary>
    /// Returns Phminposuw, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Phminposuw;
  }

  [Serializable]
  internal class PmovsxbdMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PmovsxbdMapper()
    {
    }

    /// <summary>
    /// Returns Pmovsxbd, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Pmovsxbd;
  }

  [Serializable]
  internal class PmovsxbqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PmovsxbqMapper()
    {
    }

    /// <summary>
    /// Returns Pmovsxbq, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Pmovsxbq;
  }

  [Serializable]
  internal class PmovsxbwMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PmovsxbwMapper()
    {
    }

    /// <summary>
    /// Returns Pmovsxbw, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Pmovsxbw;
  }

  [Serializable]
  internal class PmovsxdqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PmovsxdqMapper()
    {
    }

    /// <summary>
    /// Returns Pmovsxdq, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Pmovsxdq;
  }

  [Serializable]
  internal class PmovsxwdMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PmovsxwdMapper()
    {
    }

    /// <summary>
    /// Returns Pmovsxwd, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Pmovsxwd;
  }

  [Serializable]
  internal class PmovsxwqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PmovsxwqMapper()
    {
    }

    /// <summary>
    /// Returns Pmovsxwq, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Pmovsxwq;
  }

  [Serializable]
  internal class PmovzxbdMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PmovzxbdMapper()
    {
    }

    /// <summary>
    /// Returns Pmovzxbd, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Pmovzxbd;
  }

  [Serializable]
  internal class PmovzxbqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PmovzxbqMapper()
    {
    }

    /// <summary>
    /// Returns Pmovzxbq, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Pmovzxbq;
  }

  [Serializable]
  internal class PmovzxbwMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PmovzxbwMapper()
    {
    }

    /// <summary>
    /// Returns Pmovzxbw, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Pmovzxbw;
  }

  [Serializable]
  internal class PmovzxdqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PmovzxdqMapper()
    {
    }

    /// <summary>
    /// Returns Pmovzxdq, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Pmovzxdq;
  }

  [Serializable]
  internal class PmovzxwdMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PmovzxwdMapper()
    {
    }

    /// <summary>
    /// Returns Pmovzxwd, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Pmovzxwd;
  }

  [Serializable]
  internal class PmovzxwqMapper : FSharpFunc<JSON, XsXdInstruction>
  {
    internal PmovzxwqMapper()
    {
    }

    /// <summary>
    /// Returns Pmovzxwq, ignoring x.
    /// </summary>
    public override XsXdInstruction Invoke(JSON x) => XsXdInstruction.Pmovzxwq;
  }

  [Serializable]
  internal partial class RoundpdImmParser : FSharpFunc<JSON, XsXdInstruction>
  {
    /// <summary>
    /// Holds the JSON-to-Iexpr function passed to the constructor; as a public mutable field it can
    /// be replaced after construction.
    /// </summary>
    public FSharpFunc<JSON, Iexpr> ConstantParser;

    /// <summary>
    /// Stores the given parser as is, with no null check and no JSON read at construction time.
    /// </summary>
    internal RoundpdImmParser(FSharpFunc<JSON, Iexpr> ConstantParser)
    {
      this.ConstantParser = ConstantParser;
    }
  }
}
