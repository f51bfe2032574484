using System;
using Microsoft.FSharp.Core;
using DataFormats.JSON;

public static partial class AstIO {
  /// <summary>
  /// Marked serializable, so instances, together with the delegate held in ImmediateSource, can be
  /// serialized. This only works if the delegate is serializable as well.
  /// </summary>
  [Serializable]
  internal class VcmppsImmediateResolver : FSharpFunc<Value, X64instr.AvxInstruction> {
    /// <summary>
    /// Public and writable, so the delegate can be replaced after construction. Invoke reads the
    /// field on each call rather than capturing it once, so a replacement takes effect on the next
    /// conversion.
    /// </summary>
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    /// <summary>
    /// The constructor stores the delegate as given, with no check. A null here only surfaces when
    /// Invoke is first called.
    /// </summary>
    internal VcmppsImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    public override X64instr.AvxInstruction Invoke(Value x) {
      // The payload is read from position 1 of the incoming value, not from the value itself.
      // Position 0 is never read here, so whatever sits there has no effect on the result. Every
      // immediate-carrying converter in this class uses this same two-step lookup.
      var e = x[1];
      // The immediate comes from the "K" entry of the payload, is passed through ImmediateSource,
      // and the resulting expression is wrapped in Literal2 before it becomes the instruction's
      // operand. Changing the key, or dropping the wrapper, changes what every caller must supply
      // or expect.
      return X64instr.AvxInstruction.NewVcmpps(new X64instr.Literal2(ImmediateSource.Invoke(e["K"]))); }
    }

  [Serializable]
  internal class VcmpsdImmediateResolver : FSharpFunc<Value, X64instr.AvxInstruction> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VcmpsdImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    public override X64instr.AvxInstruction Invoke(Value x) {
      // Same lookup as the packed compare: payload at position 1, immediate under "K". Only the
      // instruction kind built around the Literal2 differs.
      var e = x[1];
      return X64instr.AvxInstruction.NewVcmpsd(new X64instr.Literal2(ImmediateSource.Invoke(e["K"]))); }
    }

  [Serializable]
  internal class VcmpssImmediateResolver : FSharpFunc<Value, X64instr.AvxInstruction> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VcmpssImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    public override X64instr.AvxInstruction Invoke(Value x) {
      // Same lookup as the other compare converters. The scalar single variant shares the key "K",
      // so one JSON shape serves all three compare kinds.
      var e = x[1];
      return X64instr.AvxInstruction.NewVcmpss(new X64instr.Literal2(ImmediateSource.Invoke(e["K"]))); }
    }

  [Serializable]
  internal class Vcvtsd2ssResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal Vcvtsd2ssResolver() {}
    /// <summary>
    /// The argument is ignored by design of this converter kind. Any operands these instructions
    /// take are not carried in the value returned here.
    /// </summary>
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vcvtsd2ss; }
    }

  [Serializable]
  internal class Vcvtss2sdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal Vcvtss2sdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vcvtss2sd; }
    }

  [Serializable]
  internal class VdivpdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VdivpdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vdivpd; }
    }

  [Serializable]
  internal class VdivpsResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VdivpsResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vdivps; }
    }

  [Serializable]
  internal class VdivsdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VdivsdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vdivsd; }
    }

  [Serializable]
  internal class VdivssResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VdivssResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vdivss; }
    }

  [Serializable]
  internal class VdppdImmediateResolver : FSharpFunc<Value, X64instr.AvxInstruction> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VdppdImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    public override X64instr.AvxInstruction Invoke(Value x) {
      // The payload is taken from position 1, and "K" inside it holds the immediate.
      var e = x[1];
      return X64instr.AvxInstruction.NewVdppd(new X64instr.Literal2(ImmediateSource.Invoke(e["K"]))); }
    }

  [Serializable]
  internal class VdppsImmediateResolver : FSharpFunc<Value, X64instr.AvxInstruction> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VdppsImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    public override X64instr.AvxInstruction Invoke(Value x) {
      var e = x[1];
      return X64instr.AvxInstruction.NewVdpps(new X64instr.Literal2(ImmediateSource.Invoke(e["K"]))); }
    }

  [Serializable]
  internal class VhaddpdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VhaddpdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vhaddpd; }
    }

  [Serializable]
  internal class VhaddpsResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VhaddpsResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vhaddps; }
    }

  [Serializable]
  internal class VhsubpdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VhsubpdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vhsubpd; }
    }

  [Serializable]
  internal class VhsubpsResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VhsubpsResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vhsubps; }
    }

  [Serializable]
  internal class VinsertpsImmediateResolver : FSharpFunc<Value, X64instr.AvxInstruction> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VinsertpsImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    public override X64instr.AvxInstruction Invoke(Value x) {
      // The payload is at position 1, and the immediate is under "K".
      var e = x[1];
      return X64instr.AvxInstruction.NewVinsertps(new X64instr.Literal2(ImmediateSource.Invoke(e["K"]))); }
    }

  [Serializable]
  internal class VmaxpdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VmaxpdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vmaxpd; }
    }

  [Serializable]
  internal class VmaxpsResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VmaxpsResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vmaxps; }
    }

  [Serializable]
  internal class VmaxsdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VmaxsdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vmaxsd; }
    }

  [Serializable]
  internal class VmaxssResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VmaxssResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vmaxss; }
    }

  [Serializable]
  internal class VminpdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VminpdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vminpd; }
    }

  [Serializable]
  internal class VminpsResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VminpsResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vminps; }
    }

  [Serializable]
  internal class VminsdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VminsdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vminsd; }
    }

  [Serializable]
  internal class VminssResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VminssResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vminss; }
    }

  [Serializable]
  internal class VmovhlpsResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VmovhlpsResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vmovhlps; }
    }

  [Serializable]
  internal class VmovlhpsResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VmovlhpsResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vmovlhps; }
    }

  [Serializable]
  internal class VmovsdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VmovsdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vmovsd; }
    }

  [Serializable]
  internal class VmovssResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VmovssResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vmovss; }
    }

  [Serializable]
  internal class VmpsadbwImmediateResolver : FSharpFunc<Value, X64instr.AvxInstruction> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VmpsadbwImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    public override X64instr.AvxInstruction Invoke(Value x) {
      // The payload is at position 1, and the immediate is under "K".
      var e = x[1];
      return X64instr.AvxInstruction.NewVmpsadbw(new X64instr.Literal2(ImmediateSource.Invoke(e["K"]))); }
    }

  [Serializable]
  internal class VmulpdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VmulpdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vmulpd; }
    }

  [Serializable]
  internal class VmulpsResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VmulpsResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vmulps; }
    }

  [Serializable]
  internal class VmulsdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VmulsdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vmulsd; }
    }

  [Serializable]
  internal class VmulssResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VmulssResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vmulss; }
    }

  [Serializable]
  internal class VorpdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VorpdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vorpd; }
    }

  [Serializable]
  internal class VorpsResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VorpsResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vorps; }
    }

  [Serializable]
  internal class VpackssdwResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpackssdwResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpackssdw; }
    }

  [Serializable]
  internal class VpacksswbResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpacksswbResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpacksswb; }
    }

  [Serializable]
  internal class VpackusdwResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpackusdwResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpackusdw; }
    }

  [Serializable]
  internal class VpackuswbResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpackuswbResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpackuswb; }
    }

  [Serializable]
  internal class VpaddbResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpaddbResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpaddb; }
    }

  [Serializable]
  internal class VpadddResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpadddResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpaddd; }
    }

  [Serializable]
  internal class VpaddqResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpaddqResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpaddq; }
    }

  [Serializable]
  internal class VpaddsbResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpaddsbResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpaddsb; }
    }

  [Serializable]
  internal class VpaddswResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpaddswResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpaddsw; }
    }

  [Serializable]
  internal class VpaddusbResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpaddusbResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpaddusb; }
    }

  [Serializable]
  internal class VpadduswResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpadduswResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpaddusw; }
    }

  [Serializable]
  internal class VpaddwResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpaddwResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpaddw; }
    }

  [Serializable]
  internal class VpalignrImmediateResolver : FSharpFunc<Value, X64instr.AvxInstruction> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VpalignrImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    public override X64instr.AvxInstruction Invoke(Value x) {
      // The payload is at position 1, and the immediate is under "K".
      var e = x[1];
      return X64instr.AvxInstruction.NewVpalignr(new X64instr.Literal2(ImmediateSource.Invoke(e["K"]))); }
    }

  [Serializable]
  internal class VpandResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpandResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpand; }
    }

  [Serializable]
  internal class VpandnResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpandnResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpandn; }
    }

  [Serializable]
  internal class VpavgbResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpavgbResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpavgb; }
    }

  [Serializable]
  internal class VpavgwResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpavgwResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpavgw; }
    }

  [Serializable]
  internal class VpcmpeqbResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpcmpeqbResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpcmpeqb; }
    }

  [Serializable]
  internal class VpcmpeqdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpcmpeqdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpcmpeqd; }
    }

  [Serializable]
  internal class VpcmpeqqResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpcmpeqqResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpcmpeqq; }
    }

  [Serializable]
  internal class VpcmpeqwResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpcmpeqwResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpcmpeqw; }
    }

  [Serializable]
  internal class VpcmpgtbResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpcmpgtbResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpcmpgtb; }
    }

  [Serializable]
  internal class VpcmpgtdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpcmpgtdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpcmpgtd; }
    }

  [Serializable]
  internal class VpcmpgtqResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpcmpgtqResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpcmpgtq; }
    }

  [Serializable]
  internal class VpcmpgtwResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpcmpgtwResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpcmpgtw; }
    }

  [Serializable]
  internal class VpermilpdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpermilpdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpermilpd; }
    }

  [Serializable]
  internal class VpermilpsResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpermilpsResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpermilps; }
    }

  [Serializable]
  internal class VphadddResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VphadddResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vphaddd; }
    }

  [Serializable]
  internal class VphaddswResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VphaddswResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vphaddsw; }
    }

  [Serializable]
  internal class VphaddwResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VphaddwResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vphaddw; }
    }

  [Serializable]
  internal class VphsubdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VphsubdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vphsubd; }
    }

  [Serializable]
  internal class VphsubswResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VphsubswResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vphsubsw; }
    }

  [Serializable]
  internal class VphsubwResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VphsubwResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vphsubw; }
    }

  [Serializable]
  internal class VpmaddubswResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpmaddubswResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpmaddubsw; }
    }

  [Serializable]
  internal class VpmaddwdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpmaddwdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpmaddwd; }
    }

  [Serializable]
  internal class VpmaxsbResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpmaxsbResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpmaxsb; }
    }

  [Serializable]
  internal class VpmaxsdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpmaxsdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpmaxsd; }
    }

  [Serializable]
  internal class VpmaxswResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpmaxswResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpmaxsw; }
    }

  [Serializable]
  internal class VpmaxubResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpmaxubResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpmaxub; }
    }

  [Serializable]
  internal class VpmaxudResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpmaxudResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpmaxud; }
    }

  [Serializable]
  internal class VpmaxuwResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpmaxuwResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpmaxuw; }
    }

  [Serializable]
  internal class VpminsbResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpminsbResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpminsb; }
    }

  [Serializable]
  internal class VpminsdResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpminsdResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpminsd; }
    }

  [Serializable]
  internal class VpminswResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpminswResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpminsw; }
    }

  [Serializable]
  internal class VpminubResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpminubResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpminub; }
    }

  [Serializable]
  internal class VpminudResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpminudResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpminud; }
    }

  [Serializable]
  internal class VpminuwResolver : FSharpFunc<Value, X64instr.AvxInstruction> { internal VpminuwResolver() {}
    public override X64instr.AvxInstruction Invoke(Value x) {
      return X64instr.AvxInstruction.Vpminuw; }
    }
  }
