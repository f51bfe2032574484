/*
 * Maps decoded JSON values to cases of the 128-bit opcode union X64instr.I_M128sXsXd, with one F#
 * function object per opcode. Each class derives from FSharpFunc<Value, I_M128sXsXd>, so an
 * instance can be passed wherever F# code expects a function of type Value -> I_M128sXsXd. Most
 * classes are constant functions: Invoke ignores its argument and returns a case with no data. The
 * Vpcom* selectors hold a Value -> Iexpr converter instead. They apply it to member "K" of element
 * 1 of the input, wrap the result in Lit, and build their case around that operand. VshufpdDecoder
 * stores the same kind of converter.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using System;
using static DataFormats.JSON;
using static X64instr;
using Opcode128 = X64instr.I_M128sXsXd;

public static partial class AstIO
{
    internal partial class VpcmpeqdFactory : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        /// <summary>
        /// Never reads x, so any input, including null, yields Vpcmpeqd. This overrides
        /// FSharpFunc.Invoke, which F# callers reach when they apply the function object.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            // The case carries no payload, so nothing from the JSON survives into the result.
            return Opcode128.Vpcmpeqd;
        }
    }
    /// <summary>
    /// Marks the type for .NET runtime serialization. The class has no fields, so only its type
    /// identity is recorded.
    /// </summary>
    [Serializable]
    internal class VpcmpeqqProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        /// <summary>
        /// Internal, so only code in the same assembly can create instances. There is no state to
        /// set, so any two instances behave identically.
        /// </summary>
        internal VpcmpeqqProvider()
        {
        }
        /// <summary>
        /// The argument is unused. Every call returns Vpcmpeqq whatever JSON shape is passed.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpcmpeqq;
        }
    }
    /// <summary>
    /// Same constant pattern as the other providers. Only the returned case differs.
    /// </summary>
    [Serializable]
    internal class VpcmpeqwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpcmpeqwProvider()
        {
        }
        /// <summary>
        /// The input is ignored, so malformed JSON is never detected here. Any validation has to
        /// happen before this function is chosen.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpcmpeqw;
        }
    }
    /// <summary>
    /// Starts a run of constant providers whose results differ only in the case returned. Changing
    /// one does not affect the others.
    /// </summary>
    [Serializable]
    internal class VpcmpgtbProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpcmpgtbProvider()
        {
        }
        /// <summary>
        /// Returns Vpcmpgtb for every input, null included.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpcmpgtb;
        }
    }
    /// <summary>
    /// No fields and an empty internal constructor, so the instance is stateless.
    /// </summary>
    [Serializable]
    internal class VpcmpgtdProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpcmpgtdProvider()
        {
        }
        /// <summary>
        /// Independent of x. Two calls with different JSON produce the same case value.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpcmpgtd;
        }
    }
    /// <summary>
    /// Same constant pattern. Nothing here reads the JSON.
    /// </summary>
    [Serializable]
    internal class VpcmpgtqProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpcmpgtqProvider()
        {
        }
        /// <summary>
        /// Returns Vpcmpgtq without touching x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpcmpgtq;
        }
    }
    /// <summary>
    /// Last constant provider before the immediate-carrying Vpcom selectors, which use their input.
    /// </summary>
    [Serializable]
    internal class VpcmpgtwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpcmpgtwProvider()
        {
        }
        /// <summary>
        /// Input ignored. Always yields Vpcmpgtw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpcmpgtw;
        }
    }
    /// <summary>
    /// Unlike the constant providers, this selector builds a case that carries an operand. The
    /// operand comes from the JSON, so the result depends on x.
    /// </summary>
    [Serializable]
    internal class VpcombImmediateSelector : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        /// <summary>
        /// Public and mutable. Invoke reads it on every call, so assigning a different converter
        /// after construction changes later results. If it is null when Invoke runs, the call fails
        /// before any opcode is built. For runtime serialization of the selector to succeed, the
        /// object stored here must itself be serializable.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iexpr> LiteralConverter;
        /// <summary>
        /// Stores the converter exactly as passed, with no null check and no wrapping.
        /// </summary>
        internal VpcombImmediateSelector(FSharpFunc<Value, X64instr.Iexpr> LiteralConverter)
        {
            this.LiteralConverter = LiteralConverter;
        }
        /// <summary>
        /// Worked trace: if x[1]["K"] is some Value v and the converter maps v to an Iexpr e, the
        /// result is the Vpcomb case holding Lit(e). Whatever is thrown while indexing x or running
        /// the converter propagates unchanged to the caller.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            // Element 0 is not read here. Only element 1, the payload, matters for this opcode.
            // The immediate is read from element 1 of the tagged JSON value, so the input must
            // hold at least two elements and element 1 must carry a "K" member. The converted
            // expression is wrapped in Literal2 before it becomes the operand of NewVpcomb.
            return Opcode128.NewVpcomb(new X64instr.Lit(LiteralConverter.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Same shape as VpcombImmediateSelector. Only the union case built at the end differs.
    /// </summary>
    [Serializable]
    internal class VpcomdImmediateSelector : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        /// <summary>
        /// Converter for the immediate. It is read at call time, not captured at construction, so
        /// reassignment takes effect on the next call.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iexpr> LiteralConverter;
        internal VpcomdImmediateSelector(FSharpFunc<Value, X64instr.Iexpr> LiteralConverter)
        {
            // No validation. A null converter is accepted here and surfaces only when Invoke runs.
            this.LiteralConverter = LiteralConverter;
        }
        /// <summary>
        /// Evaluation order inside the expression: index element 1, look up "K", convert, wrap in
        /// Lit, then construct Vpcomd. The converter runs once per call and nothing is cached
        /// between calls.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            // Element 0 of x is never read, so its contents cannot change the result.
            return Opcode128.NewVpcomd(new X64instr.Lit(LiteralConverter.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Immediate-carrying selector for the Vpcomq case, following the same pattern.
    /// </summary>
    [Serializable]
    internal class VpcomqImmediateSelector : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        /// <summary>
        /// Shared contract with the other Vpcom selectors: a Value -&gt; Iexpr function applied to
        /// member "K".
        /// </summary>
        public FSharpFunc<Value, X64instr.Iexpr> LiteralConverter;
        internal VpcomqImmediateSelector(FSharpFunc<Value, X64instr.Iexpr> LiteralConverter)
        {
            // Stores the reference as given.
            this.LiteralConverter = LiteralConverter;
        }
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            // With a converter mapping x[1]["K"] to e, the result is Vpcomq holding Lit(e). The
            // same x always gives the same case, but the operand is whatever the converter
            // returns.
            return Opcode128.NewVpcomq(new X64instr.Lit(LiteralConverter.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Same pattern, building the Vpcomub case.
    /// </summary>
    [Serializable]
    internal class VpcomubImmediateSelector : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        /// <summary>
        /// Read afresh on every Invoke.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iexpr> LiteralConverter;
        internal VpcomubImmediateSelector(FSharpFunc<Value, X64instr.Iexpr> LiteralConverter)
        {
            this.LiteralConverter = LiteralConverter;
        }
        /// <summary>
        /// Requires x to have an element at index 1 with a "K" member. How a missing element or
        /// member behaves is decided by the Value indexers, not here.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            // The converter's result is wrapped in Lit before it is passed to NewVpcomub, so the
            // case never holds the bare Iexpr.
            return Opcode128.NewVpcomub(new X64instr.Lit(LiteralConverter.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Same pattern, building the Vpcomud case.
    /// </summary>
    [Serializable]
    internal class VpcomudImmediateSelector : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        /// <summary>
        /// Public field. Reassigning it after construction affects all later calls on this
        /// instance.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iexpr> LiteralConverter;
        internal VpcomudImmediateSelector(FSharpFunc<Value, X64instr.Iexpr> LiteralConverter)
        {
            this.LiteralConverter = LiteralConverter;
        }
        /// <summary>
        /// Reads only x[1]["K"]. Other members of element 1 are ignored.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            // Exceptions from the converter propagate, and no partially built case is returned.
            return Opcode128.NewVpcomud(new X64instr.Lit(LiteralConverter.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Same pattern, building the Vpcomuq case.
    /// </summary>
    [Serializable]
    internal class VpcomuqImmediateSelector : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        /// <summary>
        /// Must be non-null by the time Invoke runs.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iexpr> LiteralConverter;
        internal VpcomuqImmediateSelector(FSharpFunc<Value, X64instr.Iexpr> LiteralConverter)
        {
            this.LiteralConverter = LiteralConverter;
        }
        /// <summary>
        /// Converts member "K" of element 1 of x, then builds the case.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            // Returns Vpcomuq holding Lit of the converted immediate.
            return Opcode128.NewVpcomuq(new X64instr.Lit(LiteralConverter.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Same pattern, building the Vpcomuw case.
    /// </summary>
    [Serializable]
    internal class VpcomuwImmediateSelector : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        /// <summary>
        /// The converter is shared per instance, and every call on this instance uses it.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iexpr> LiteralConverter;
        internal VpcomuwImmediateSelector(FSharpFunc<Value, X64instr.Iexpr> LiteralConverter)
        {
            this.LiteralConverter = LiteralConverter;
        }
        /// <summary>
        /// Element 1 must expose "K". Element 0 is unused.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            // Wraps the converted expression in Lit and builds Vpcomuw.
            return Opcode128.NewVpcomuw(new X64instr.Lit(LiteralConverter.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Last Vpcom selector, building the Vpcomw case. The constant providers resume after it.
    /// </summary>
    [Serializable]
    internal class VpcomwImmediateSelector : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        /// <summary>
        /// Read on each call. For serialization to succeed, the stored object must be serializable.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iexpr> LiteralConverter;
        internal VpcomwImmediateSelector(FSharpFunc<Value, X64instr.Iexpr> LiteralConverter)
        {
            this.LiteralConverter = LiteralConverter;
        }
        /// <summary>
        /// Same order as the other selectors: index, look up "K", convert, wrap, construct.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            // For converter output e, the result is Vpcomw holding Lit(e).
            return Opcode128.NewVpcomw(new X64instr.Lit(LiteralConverter.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Back to constant providers. Input is ignored and a fixed case is returned.
    /// </summary>
    [Serializable]
    internal class VpermilpdProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpermilpdProvider()
        {
        }
        /// <summary>
        /// Returns Vpermilpd for any x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpermilpd;
        }
    }
    /// <summary>
    /// Stateless constant provider.
    /// </summary>
    [Serializable]
    internal class VpermilpsProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpermilpsProvider()
        {
        }
        /// <summary>
        /// Input unused. Always Vpermilps.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpermilps;
        }
    }
    /// <summary>
    /// Starts a run of constant providers for the Vph* cases.
    /// </summary>
    [Serializable]
    internal class VphadddProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VphadddProvider()
        {
        }
        /// <summary>
        /// Returns Vphaddd without reading x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vphaddd;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VphaddswProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VphaddswProvider()
        {
        }
        /// <summary>
        /// Always Vphaddsw, whatever the JSON holds.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vphaddsw;
        }
    }
    /// <summary>
    /// Stateless, so one instance can be reused for every call.
    /// </summary>
    [Serializable]
    internal class VphaddwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VphaddwProvider()
        {
        }
        /// <summary>
        /// Input ignored. Returns Vphaddw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vphaddw;
        }
    }
    /// <summary>
    /// Same constant pattern for the subtract-named cases.
    /// </summary>
    [Serializable]
    internal class VphsubdProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VphsubdProvider()
        {
        }
        /// <summary>
        /// Always Vphsubd.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vphsubd;
        }
    }
    /// <summary>
    /// Constant provider with no fields.
    /// </summary>
    [Serializable]
    internal class VphsubswProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VphsubswProvider()
        {
        }
        /// <summary>
        /// x is never dereferenced, so null input still returns Vphsubsw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vphsubsw;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VphsubwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VphsubwProvider()
        {
        }
        /// <summary>
        /// Returns Vphsubw for every input.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vphsubw;
        }
    }
    /// <summary>
    /// Constant providers continue for the Vpmadd* cases.
    /// </summary>
    [Serializable]
    internal class VpmaddubswProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmaddubswProvider()
        {
        }
        /// <summary>
        /// Always Vpmaddubsw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmaddubsw;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpmaddwdProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmaddwdProvider()
        {
        }
        /// <summary>
        /// Returns Vpmaddwd, ignoring x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmaddwd;
        }
    }
    /// <summary>
    /// Starts the Vpmax* constant providers. Each returns one fixed case.
    /// </summary>
    [Serializable]
    internal class VpmaxsbProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmaxsbProvider()
        {
        }
        /// <summary>
        /// Always Vpmaxsb.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmaxsb;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpmaxsdProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmaxsdProvider()
        {
        }
        /// <summary>
        /// Input ignored. Returns Vpmaxsd.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmaxsd;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpmaxswProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmaxswProvider()
        {
        }
        /// <summary>
        /// Always Vpmaxsw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmaxsw;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpmaxubProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmaxubProvider()
        {
        }
        /// <summary>
        /// Returns Vpmaxub regardless of x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmaxub;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpmaxudProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmaxudProvider()
        {
        }
        /// <summary>
        /// Always Vpmaxud.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmaxud;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpmaxuwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmaxuwProvider()
        {
        }
        /// <summary>
        /// Returns Vpmaxuw without reading the JSON.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmaxuw;
        }
    }
    /// <summary>
    /// Starts the Vpmin* constant providers, mirroring the Vpmax* ones.
    /// </summary>
    [Serializable]
    internal class VpminsbProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpminsbProvider()
        {
        }
        /// <summary>
        /// Always Vpminsb.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpminsb;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpminsdProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpminsdProvider()
        {
        }
        /// <summary>
        /// Input ignored. Returns Vpminsd.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpminsd;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpminswProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpminswProvider()
        {
        }
        /// <summary>
        /// Always Vpminsw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpminsw;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpminubProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpminubProvider()
        {
        }
        /// <summary>
        /// Returns Vpminub for any x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpminub;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpminudProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpminudProvider()
        {
        }
        /// <summary>
        /// Always Vpminud.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpminud;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpminuwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpminuwProvider()
        {
        }
        /// <summary>
        /// Returns Vpminuw, ignoring x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpminuw;
        }
    }
    /// <summary>
    /// Starts the Vpmul* constant providers.
    /// </summary>
    [Serializable]
    internal class VpmuldqProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmuldqProvider()
        {
        }
        /// <summary>
        /// Always Vpmuldq.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmuldq;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpmulhrswProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmulhrswProvider()
        {
        }
        /// <summary>
        /// Input ignored. Returns Vpmulhrsw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmulhrsw;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpmulhuwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmulhuwProvider()
        {
        }
        /// <summary>
        /// Always Vpmulhuw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmulhuw;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpmulhwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmulhwProvider()
        {
        }
        /// <summary>
        /// Returns Vpmulhw for any x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmulhw;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpmulldProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmulldProvider()
        {
        }
        /// <summary>
        /// Always Vpmulld.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmulld;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpmullwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmullwProvider()
        {
        }
        /// <summary>
        /// Returns Vpmullw without reading x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmullw;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpmuludqProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpmuludqProvider()
        {
        }
        /// <summary>
        /// Always Vpmuludq.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpmuludq;
        }
    }
    /// <summary>
    /// Constant provider. Its result carries no operand data.
    /// </summary>
    [Serializable]
    internal class VporProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VporProvider()
        {
        }
        /// <summary>
        /// Returns Vpor for every input.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpor;
        }
    }
    /// <summary>
    /// Vprot* providers take no immediate here. Each returns a payload-free case, unlike the Vpcom*
    /// selectors.
    /// </summary>
    [Serializable]
    internal class VprotbProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VprotbProvider()
        {
        }
        /// <summary>
        /// Always Vprotb.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vprotb;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VprotdProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VprotdProvider()
        {
        }
        /// <summary>
        /// Input ignored. Returns Vprotd.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vprotd;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VprotqProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VprotqProvider()
        {
        }
        /// <summary>
        /// Always Vprotq.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vprotq;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VprotwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VprotwProvider()
        {
        }
        /// <summary>
        /// Returns Vprotw for any x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vprotw;
        }
    }
    /// <summary>
    /// Constant provider.
    /// </summary>
    [Serializable]
    internal class VpsadbwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpsadbwProvider()
        {
        }
        /// <summary>
        /// Always Vpsadbw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpsadbw;
        }
    }
    /// <summary>
    /// Starts the Vpsha* constant providers.
    /// </summary>
    [Serializable]
    internal class VpshabProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpshabProvider()
        {
        }
        /// <summary>
        /// Returns Vpshab, ignoring x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpshab;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpshadProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpshadProvider()
        {
        }
        /// <summary>
        /// Always Vpshad.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpshad;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpshaqProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpshaqProvider()
        {
        }
        /// <summary>
        /// Input ignored. Returns Vpshaq.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpshaq;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpshawProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpshawProvider()
        {
        }
        /// <summary>
        /// Always Vpshaw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpshaw;
        }
    }
    /// <summary>
    /// Starts the Vpshl* constant providers.
    /// </summary>
    [Serializable]
    internal class VpshlbProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpshlbProvider()
        {
        }
        /// <summary>
        /// Returns Vpshlb for any x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpshlb;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpshldProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpshldProvider()
        {
        }
        /// <summary>
        /// Always Vpshld.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpshld;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpshlqProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpshlqProvider()
        {
        }
        /// <summary>
        /// Input ignored. Returns Vpshlq.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpshlq;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpshlwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpshlwProvider()
        {
        }
        /// <summary>
        /// Always Vpshlw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpshlw;
        }
    }
    /// <summary>
    /// Constant provider.
    /// </summary>
    [Serializable]
    internal class VpshufbProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpshufbProvider()
        {
        }
        /// <summary>
        /// Returns Vpshufb without reading the JSON.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpshufb;
        }
    }
    /// <summary>
    /// Starts the Vpsign* constant providers.
    /// </summary>
    [Serializable]
    internal class VpsignbProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpsignbProvider()
        {
        }
        /// <summary>
        /// Always Vpsignb.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpsignb;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpsigndProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpsigndProvider()
        {
        }
        /// <summary>
        /// Input ignored. Returns Vpsignd.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpsignd;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpsignwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpsignwProvider()
        {
        }
        /// <summary>
        /// Always Vpsignw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpsignw;
        }
    }
    /// <summary>
    /// Starts the Vpsub* constant providers.
    /// </summary>
    [Serializable]
    internal class VpsubbProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpsubbProvider()
        {
        }
        /// <summary>
        /// Returns Vpsubb for any x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpsubb;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpsubdProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpsubdProvider()
        {
        }
        /// <summary>
        /// Always Vpsubd.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpsubd;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpsubqProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpsubqProvider()
        {
        }
        /// <summary>
        /// Input ignored. Returns Vpsubq.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpsubq;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpsubsbProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpsubsbProvider()
        {
        }
        /// <summary>
        /// Always Vpsubsb.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpsubsb;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpsubswProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpsubswProvider()
        {
        }
        /// <summary>
        /// Returns Vpsubsw, ignoring x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpsubsw;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpsubusbProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpsubusbProvider()
        {
        }
        /// <summary>
        /// Always Vpsubusb.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpsubusb;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpsubuswProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpsubuswProvider()
        {
        }
        /// <summary>
        /// Input ignored. Returns Vpsubusw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpsubusw;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpsubwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpsubwProvider()
        {
        }
        /// <summary>
        /// Always Vpsubw.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpsubw;
        }
    }
    /// <summary>
    /// Starts the Vpunpck* constant providers, high-named cases first and then low-named ones.
    /// </summary>
    [Serializable]
    internal class VpunpckhbwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpunpckhbwProvider()
        {
        }
        /// <summary>
        /// Returns Vpunpckhbw for any x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpunpckhbw;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpunpckhdqProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpunpckhdqProvider()
        {
        }
        /// <summary>
        /// Always Vpunpckhdq.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpunpckhdq;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpunpckhqdqProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpunpckhqdqProvider()
        {
        }
        /// <summary>
        /// Input ignored. Returns Vpunpckhqdq.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpunpckhqdq;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpunpckhwdProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpunpckhwdProvider()
        {
        }
        /// <summary>
        /// Always Vpunpckhwd.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpunpckhwd;
        }
    }
    /// <summary>
    /// Same constant pattern, low-named cases.
    /// </summary>
    [Serializable]
    internal class VpunpcklbwProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpunpcklbwProvider()
        {
        }
        /// <summary>
        /// Returns Vpunpcklbw without reading x.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpunpcklbw;
        }
    }
    /// <summary>
    /// Stateless provider.
    /// </summary>
    [Serializable]
    internal class VpunpckldqProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpunpckldqProvider()
        {
        }
        /// <summary>
        /// Always Vpunpckldq.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpunpckldq;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpunpcklqdqProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpunpcklqdqProvider()
        {
        }
        /// <summary>
        /// Input ignored. Returns Vpunpcklqdq.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpunpcklqdq;
        }
    }
    /// <summary>
    /// Same constant pattern.
    /// </summary>
    [Serializable]
    internal class VpunpcklwdProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpunpcklwdProvider()
        {
        }
        /// <summary>
        /// Always Vpunpcklwd.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpunpcklwd;
        }
    }
    /// <summary>
    /// Last constant provider in this group.
    /// </summary>
    [Serializable]
    internal class VpxorProvider : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        internal VpxorProvider()
        {
        }
        /// <summary>
        /// Returns Vpxor for every input, null included.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x)
        {
            return Opcode128.Vpxor;
        }
    }
    [Serializable]
    internal partial class VshufpdDecoder : FSharpFunc<Value, X64instr.I_M128sXsXd>
    {
        /// <summary>
        /// Holds a Value -&gt; Iexpr converter like the Vpcom selectors' LiteralConverter. It is
        /// public and mutable, so it can be replaced after construction.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iexpr> ImmediateConverter;
        /// <summary>
        /// Stores the converter reference as given, without a null check. This is the only state
        /// the instance keeps.
        /// </summary>
        internal VshufpdDecoder(FSharpFunc<Value, X64instr.Iexpr> ImmediateConverter)
        {
            this.ImmediateConverter = ImmediateConverter;
        }
    }
}
