/*
 * Converts decoded JSON `Value` payloads into cases of `X64instr.I_XsXsXd`, with one small F#
 * function object per instruction case. Each resolver derives from `FSharpFunc<Value, I_XsXsXd>`,
 * so callers treat it as a plain F# function and reach it through `Invoke`. There are two shapes.
 * Constant resolvers never look at their input and return a fixed case. Immediate resolvers are
 * built around an injected `ImmediateSource` function. For each call they look up `x[1]["K"]`,
 * turn it into an `Iexpr` through that function, wrap it in `Lit`, and build the case with the
 * matching `New*` factory. No state is shared between resolvers, and none of them catches errors.
 */
using System;
using Microsoft.FSharp.Core;
using static DataFormats.JSON;

public static partial class AstIO {
  /// <summary>
  /// The case built here carries an immediate operand, so the resolver cannot be a constant. It
  /// keeps the conversion from JSON to expression as an injected function and adds only the lookup
  /// and the wrapping. Because the type is `[Serializable]`, a formatter such as `BinaryFormatter`
  /// also serializes `ImmediateSource`. That stored function must therefore be serializable too.
  /// </summary>
  [Serializable]
  internal class VcmppsImmediateResolver : FSharpFunc<Value, X64instr.I_XsXsXd> {
    /// <summary>
    /// This field is public and writable, and nothing else in the class sets it. Assigning a new
    /// function after construction changes the result of every later `Invoke` on this instance. If
    /// it is null, the failure appears as a `NullReferenceException` at `Invoke`, not when the
    /// object is constructed.
    /// </summary>
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    /// <summary>
    /// The constructor only stores the function. It does not check it or call it, and no JSON is
    /// read until `Invoke` runs. Because the constructor is internal, only code in this assembly
    /// can create the resolver.
    /// </summary>
    internal VcmppsImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    /// <summary>
    /// No error is caught here. Whatever the `Value` indexers or `ImmediateSource` throw reaches
    /// the caller unchanged, and no partial instruction is returned.
    /// </summary>
    public override X64instr.I_XsXsXd Invoke(Value x) {
      // The payload is read from position 1 of the incoming value, not from the value itself.
      // Position 0 is never read here, so whatever sits there has no effect on the result. Every
      // immediate-carrying converter in this class uses this same two-step lookup.
      // The immediate comes from the "K" entry of the payload, is passed through ImmediateSource,
      // and the resulting expression is wrapped in Literal2 before it becomes the instruction's
      // operand. Changing the key, or dropping the wrapper, changes what every caller must supply
      // or expect.
      return X64instr.I_XsXsXd.NewVcmpps(new X64instr.Lit(ImmediateSource.Invoke(x[1]["K"]))); }
    }

  /// <summary>
  /// This resolver has the same shape as the `Vcmpps` one and differs only in the union case it
  /// builds. Trace for input `[t, {"K": k}]`: `t` is ignored, `k` goes to `ImmediateSource`, which
  /// returns an expression `e`, and the result is `NewVcmpsd(new Lit(e))`.
  /// </summary>
  [Serializable]
  internal class VcmpsdImmediateResolver : FSharpFunc<Value, X64instr.I_XsXsXd> {
    /// <summary>
    /// Each immediate resolver holds its own copy of this field. Replacing the function on one
    /// instance does not affect any other resolver.
    /// </summary>
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VcmpsdImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    /// <summary>
    /// The `"K"` lookup and the call to `ImmediateSource` run again on every `Invoke`. Nothing is
    /// cached, so two calls on the same input invoke the source function twice.
    /// </summary>
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.NewVcmpsd(new X64instr.Lit(ImmediateSource.Invoke(x[1]["K"]))); }
    }

  /// <summary>
  /// This resolver works the same way as the two comparison resolvers above it, and only the case
  /// constructor differs.
  /// </summary>
  [Serializable]
  internal class VcmpssImmediateResolver : FSharpFunc<Value, X64instr.I_XsXsXd> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VcmpssImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    /// <summary>
    /// A fresh `Lit` is allocated on each call around whatever `ImmediateSource` returned.
    /// </summary>
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.NewVcmpss(new X64instr.Lit(ImmediateSource.Invoke(x[1]["K"]))); }
    }

  /// <summary>
  /// This is the first constant resolver. It has no fields, and its constructor takes no arguments,
  /// so one instance can serve every decode. Serializing it records only its type.
  /// </summary>
  [Serializable]
  internal class Vcvtsd2ssResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal Vcvtsd2ssResolver() {}
    /// <summary>
    /// The parameter `x` is never read, so any input gives the same result, including null or a
    /// payload without position 1. The JSON needs nothing beyond whatever led the caller to choose
    /// this resolver.
    /// </summary>
    public override X64instr.I_XsXsXd Invoke(Value x) {
      // `Vcvtsd2ss` is returned without any operand. Under F# union equality, results from
      // separate calls compare equal.
      return X64instr.I_XsXsXd.Vcvtsd2ss; }
    }

  [Serializable]
  internal class Vcvtss2sdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal Vcvtss2sdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vcvtss2sd; }
    }

  /// <summary>
  /// The four division resolvers that start here follow the constant pattern. Each one fixes its
  /// case entirely by its type.
  /// </summary>
  [Serializable]
  internal class VdivpdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VdivpdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vdivpd; }
    }

  [Serializable]
  internal class VdivpsResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VdivpsResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vdivps; }
    }

  [Serializable]
  internal class VdivsdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VdivsdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vdivsd; }
    }

  [Serializable]
  internal class VdivssResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VdivssResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vdivss; }
    }

  /// <summary>
  /// This is an immediate resolver. Its input must carry its operand object at position 1 with a
  /// `"K"` entry. The constant resolvers around it impose no such requirement.
  /// </summary>
  [Serializable]
  internal class VdppdImmediateResolver : FSharpFunc<Value, X64instr.I_XsXsXd> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VdppdImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    /// <summary>
    /// The whole immediate path runs within a single expression: index, then call, then wrap, then
    /// build the case. If any step throws, none of the later steps run.
    /// </summary>
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.NewVdppd(new X64instr.Lit(ImmediateSource.Invoke(x[1]["K"]))); }
    }

  /// <summary>
  /// This resolver mirrors the `Vdppd` resolver above, with a different target case.
  /// </summary>
  [Serializable]
  internal class VdppsImmediateResolver : FSharpFunc<Value, X64instr.I_XsXsXd> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VdppsImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.NewVdpps(new X64instr.Lit(ImmediateSource.Invoke(x[1]["K"]))); }
    }

  /// <summary>
  /// This is the first of the horizontal add and subtract resolvers. Like every constant resolver,
  /// it ignores the payload, so operand data in the JSON for these cases has no effect here.
  /// </summary>
  [Serializable]
  internal class VhaddpdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VhaddpdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vhaddpd; }
    }

  [Serializable]
  internal class VhaddpsResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VhaddpsResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vhaddps; }
    }

  [Serializable]
  internal class VhsubpdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VhsubpdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vhsubpd; }
    }

  [Serializable]
  internal class VhsubpsResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VhsubpsResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vhsubps; }
    }

  /// <summary>
  /// This is an immediate resolver. What `ImmediateSource` accepts for `"K"`, and how it reports a
  /// bad value, is decided entirely by the function passed to the constructor.
  /// </summary>
  [Serializable]
  internal class VinsertpsImmediateResolver : FSharpFunc<Value, X64instr.I_XsXsXd> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VinsertpsImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    /// <summary>
    /// The expression from `ImmediateSource` is placed inside `Lit` without any check, so any
    /// `Iexpr` it returns is accepted.
    /// </summary>
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.NewVinsertps(new X64instr.Lit(ImmediateSource.Invoke(x[1]["K"]))); }
    }

  /// <summary>
  /// The maximum and minimum resolvers run from here through `Vminss`. All of them are constant and
  /// hold no state.
  /// </summary>
  [Serializable]
  internal class VmaxpdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VmaxpdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vmaxpd; }
    }

  [Serializable]
  internal class VmaxpsResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VmaxpsResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vmaxps; }
    }

  [Serializable]
  internal class VmaxsdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VmaxsdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vmaxsd; }
    }

  [Serializable]
  internal class VmaxssResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VmaxssResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vmaxss; }
    }

  [Serializable]
  internal class VminpdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VminpdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vminpd; }
    }

  [Serializable]
  internal class VminpsResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VminpsResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vminps; }
    }

  [Serializable]
  internal class VminsdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VminsdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vminsd; }
    }

  [Serializable]
  internal class VminssResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VminssResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vminss; }
    }

  /// <summary>
  /// This is a constant resolver. Its result does not depend on any register fields in the payload,
  /// because the input is never read.
  /// </summary>
  [Serializable]
  internal class VmovhlpsResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VmovhlpsResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vmovhlps; }
    }

  [Serializable]
  internal class VmovlhpsResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VmovlhpsResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vmovlhps; }
    }

  /// <summary>
  /// This is a constant resolver. Moving from one of these resolvers to another changes only which
  /// static case property is returned.
  /// </summary>
  [Serializable]
  internal class VmovsdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VmovsdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vmovsd; }
    }

  [Serializable]
  internal class VmovssResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VmovssResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vmovss; }
    }

  /// <summary>
  /// `Vmpsadbw` takes an immediate, so it uses the injected-source shape and not the constant one.
  /// </summary>
  [Serializable]
  internal class VmpsadbwImmediateResolver : FSharpFunc<Value, X64instr.I_XsXsXd> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VmpsadbwImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    /// <summary>
    /// Trace: for an input whose position 1 holds `{"K": k}`, the result is `NewVmpsadbw(new
    /// Lit(ImmediateSource(k)))`. The value at position 0 plays no part.
    /// </summary>
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.NewVmpsadbw(new X64instr.Lit(ImmediateSource.Invoke(x[1]["K"]))); }
    }

  [Serializable]
  internal class VmulpdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VmulpdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vmulpd; }
    }

  [Serializable]
  internal class VmulpsResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VmulpsResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vmulps; }
    }

  [Serializable]
  internal class VmulsdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VmulsdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vmulsd; }
    }

  [Serializable]
  internal class VmulssResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VmulssResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vmulss; }
    }

  [Serializable]
  internal class VorpdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VorpdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vorpd; }
    }

  [Serializable]
  internal class VorpsResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VorpsResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vorps; }
    }

  /// <summary>
  /// The four pack resolvers follow the constant pattern and have parameterless constructors.
  /// </summary>
  [Serializable]
  internal class VpackssdwResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpackssdwResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpackssdw; }
    }

  [Serializable]
  internal class VpacksswbResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpacksswbResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpacksswb; }
    }

  [Serializable]
  internal class VpackusdwResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpackusdwResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpackusdw; }
    }

  [Serializable]
  internal class VpackuswbResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpackuswbResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpackuswb; }
    }

  /// <summary>
  /// The packed-add resolvers run through `Vpaddw` and are all constant. Each returns only its own
  /// case, whatever the input.
  /// </summary>
  [Serializable]
  internal class VpaddbResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpaddbResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpaddb; }
    }

  [Serializable]
  internal class VpadddResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpadddResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpaddd; }
    }

  [Serializable]
  internal class VpaddqResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpaddqResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpaddq; }
    }

  [Serializable]
  internal class VpaddsbResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpaddsbResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpaddsb; }
    }

  [Serializable]
  internal class VpaddswResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpaddswResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpaddsw; }
    }

  [Serializable]
  internal class VpaddusbResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpaddusbResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpaddusb; }
    }

  [Serializable]
  internal class VpadduswResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpadduswResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpaddusw; }
    }

  [Serializable]
  internal class VpaddwResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpaddwResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpaddw; }
    }

  /// <summary>
  /// This is the last immediate resolver before the end of the set. It has the same precondition:
  /// position 1 of the input must provide `"K"` in the form its `ImmediateSource` understands.
  /// </summary>
  [Serializable]
  internal class VpalignrImmediateResolver : FSharpFunc<Value, X64instr.I_XsXsXd> {
    public FSharpFunc<Value,X64instr.Iexpr> ImmediateSource;
    internal VpalignrImmediateResolver(FSharpFunc<Value,X64instr.Iexpr> ImmediateSource) {
      this.ImmediateSource=ImmediateSource; }

    /// <summary>
    /// Nothing in this resolver limits the range of the immediate. Any bounds come from
    /// `ImmediateSource` or from code that later consumes the `Lit`.
    /// </summary>
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.NewVpalignr(new X64instr.Lit(ImmediateSource.Invoke(x[1]["K"]))); }
    }

  /// <summary>
  /// This is a constant resolver. From here to the end of the set, every resolver ignores its
  /// input.
  /// </summary>
  [Serializable]
  internal class VpandResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpandResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpand; }
    }

  [Serializable]
  internal class VpandnResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpandnResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpandn; }
    }

  [Serializable]
  internal class VpavgbResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpavgbResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpavgb; }
    }

  [Serializable]
  internal class VpavgwResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpavgwResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpavgw; }
    }

  /// <summary>
  /// The equality-compare resolvers through `Vpcmpeqw` differ only in the element width named by
  /// the returned case.
  /// </summary>
  [Serializable]
  internal class VpcmpeqbResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpcmpeqbResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpcmpeqb; }
    }

  [Serializable]
  internal class VpcmpeqdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpcmpeqdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpcmpeqd; }
    }

  [Serializable]
  internal class VpcmpeqqResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpcmpeqqResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpcmpeqq; }
    }

  [Serializable]
  internal class VpcmpeqwResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpcmpeqwResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpcmpeqw; }
    }

  /// <summary>
  /// The greater-than compare resolvers mirror the equality ones and are also constant.
  /// </summary>
  [Serializable]
  internal class VpcmpgtbResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpcmpgtbResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpcmpgtb; }
    }

  [Serializable]
  internal class VpcmpgtdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpcmpgtdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpcmpgtd; }
    }

  [Serializable]
  internal class VpcmpgtqResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpcmpgtqResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpcmpgtq; }
    }

  [Serializable]
  internal class VpcmpgtwResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpcmpgtwResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpcmpgtw; }
    }

  /// <summary>
  /// This is a constant resolver. It carries no immediate, in contrast to the immediate resolvers
  /// above.
  /// </summary>
  [Serializable]
  internal class VpermilpdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpermilpdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpermilpd; }
    }

  [Serializable]
  internal class VpermilpsResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpermilpsResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpermilps; }
    }

  /// <summary>
  /// The horizontal packed add and subtract resolvers run through `Vphsubw`, all constant and
  /// stateless.
  /// </summary>
  [Serializable]
  internal class VphadddResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VphadddResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vphaddd; }
    }

  [Serializable]
  internal class VphaddswResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VphaddswResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vphaddsw; }
    }

  [Serializable]
  internal class VphaddwResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VphaddwResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vphaddw; }
    }

  [Serializable]
  internal class VphsubdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VphsubdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vphsubd; }
    }

  [Serializable]
  internal class VphsubswResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VphsubswResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vphsubsw; }
    }

  [Serializable]
  internal class VphsubwResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VphsubwResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vphsubw; }
    }

  /// <summary>
  /// This is a constant resolver. Because the input is never read, a malformed payload cannot make
  /// it fail.
  /// </summary>
  [Serializable]
  internal class VpmaddubswResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpmaddubswResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpmaddubsw; }
    }

  [Serializable]
  internal class VpmaddwdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpmaddwdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpmaddwd; }
    }

  /// <summary>
  /// The packed maximum and minimum resolvers run from here to the end of the set. They come in
  /// signed and unsigned variants, each mapped to its own case.
  /// </summary>
  [Serializable]
  internal class VpmaxsbResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpmaxsbResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpmaxsb; }
    }

  [Serializable]
  internal class VpmaxsdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpmaxsdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpmaxsd; }
    }

  [Serializable]
  internal class VpmaxswResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpmaxswResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpmaxsw; }
    }

  [Serializable]
  internal class VpmaxubResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpmaxubResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpmaxub; }
    }

  [Serializable]
  internal class VpmaxudResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpmaxudResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpmaxud; }
    }

  [Serializable]
  internal class VpmaxuwResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpmaxuwResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpmaxuw; }
    }

  [Serializable]
  internal class VpminsbResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpminsbResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpminsb; }
    }

  [Serializable]
  internal class VpminsdResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpminsdResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpminsd; }
    }

  [Serializable]
  internal class VpminswResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpminswResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpminsw; }
    }

  [Serializable]
  internal class VpminubResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpminubResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpminub; }
    }

  [Serializable]
  internal class VpminudResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpminudResolver() {}
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpminud; }
    }

  /// <summary>
  /// This is the last resolver in the set, and it is constant like its neighbours. A new case added
  /// after it would follow one of the two shapes, depending on whether the case takes an immediate.
  /// </summary>
  [Serializable]
  internal class VpminuwResolver : FSharpFunc<Value, X64instr.I_XsXsXd> { internal VpminuwResolver() {}
    /// <summary>
    /// The input is ignored here as well, so null is accepted.
    /// </summary>
    public override X64instr.I_XsXsXd Invoke(Value x) {
      return X64instr.I_XsXsXd.Vpminuw; }
    }
  }
