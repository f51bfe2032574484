/*
 * Turns decoded JSON Value nodes into cases of the three-operand instruction union aliased as
 * AvxInstruction, with one small FSharpFunc subclass per mnemonic from Vpmuldq through Vpshaw.
 * Most classes have an empty constructor, and their Invoke ignores the node and returns a fixed
 * union case that has no fields. The classes whose names end in ImmOp are instead given an
 * ImmediateExpr decoder when they are built. Their Invoke reads the value at x[1]["K"], runs it
 * through that decoder and wraps the resulting Iexpr in a Literal2 before building the case. Every
 * class derives from FSharpFunc<Value, AvxInstruction>, so callers can hold and invoke any of them
 * as the same kind of function value.
 */
using Microsoft.FSharp.Core;
using System;
using static DataFormats.JSON;
using static X64instr;
using AvxInstruction = X64instr.I_XsXsXd;
using Literal2 = X64instr.Lit;

public static partial class AstIO
{
    /// <summary>
    /// Each class is marked Serializable so its instances can be serialized at runtime; the classes
    /// with empty constructors have no fields, so such an instance carries nothing beyond its type.
    /// </summary>
    [Serializable]
    internal class VpmuldqOp : FSharpFunc<Value, AvxInstruction>
    {
        /// <summary>
        /// The constructor is internal and empty, so instances can only be created inside this
        /// assembly and hold no state. Invoke reads nothing from the instance, so one object can be
        /// reused for any number of nodes without affecting the results.
        /// </summary>
        internal VpmuldqOp()
        {
        }
        /// <summary>
        /// Invoke never reads x, so the result does not depend on the node's shape: an array, an
        /// object or a null Value all yield the same Vpmuldq case, and no operand or immediate is
        /// pulled from the node here.
        /// </summary>
        public override AvxInstruction Invoke(Value x)
        {
            // The case is returned by name, not built with a NewXxx call, because it carries no
            // literal; the ImmOp classes further down are the ones that construct a case with a
            // field.
            return AvxInstruction.Vpmuldq;
        }
    }
    /// <summary>
    /// Follows the same pattern as VpmuldqOp: the input node is ignored and one fixed case comes
    /// back, so changing which case a mnemonic maps to means editing only the return line.
    /// </summary>
    [Serializable]
    internal class VpmulhrswOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpmulhrswOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpmulhrsw;
        }
    }
    [Serializable]
    internal class VpmulhuwOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpmulhuwOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpmulhuw;
        }
    }
    [Serializable]
    internal class VpmulhwOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpmulhwOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpmulhw;
        }
    }
    [Serializable]
    internal class VpmulldOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpmulldOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpmulld;
        }
    }
    [Serializable]
    internal class VpmullwOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpmullwOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpmullw;
        }
    }
    [Serializable]
    internal class VpmuludqOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpmuludqOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpmuludq;
        }
    }
    /// <summary>
    /// VporOp maps to Vpor with no data attached; the bitwise and unpack classes that follow work
    /// the same way.
    /// </summary>
    [Serializable]
    internal class VporOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VporOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpor;
        }
    }
    [Serializable]
    internal class VpsadbwOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsadbwOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsadbw;
        }
    }
    /// <summary>
    /// In this union Vpshufb carries no immediate, so its decoder takes no ImmediateExpr and
    /// returns the bare case, unlike VshufpdImmOp and VshufpsImmOp further down.
    /// </summary>
    [Serializable]
    internal class VpshufbOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpshufbOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpshufb;
        }
    }
    [Serializable]
    internal class VpsignbOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsignbOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsignb;
        }
    }
    [Serializable]
    internal class VpsigndOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsigndOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsignd;
        }
    }
    [Serializable]
    internal class VpsignwOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsignwOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsignw;
        }
    }
    /// <summary>
    /// Vpslld, Vpsllq and Vpsllw, like the arithmetic-shift and logical-right-shift classes after
    /// them, carry no immediate in this union; Invoke returns the bare case and no shift count is
    /// read from the node.
    /// </summary>
    [Serializable]
    internal class VpslldOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpslldOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpslld;
        }
    }
    [Serializable]
    internal class VpsllqOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsllqOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsllq;
        }
    }
    [Serializable]
    internal class VpsllwOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsllwOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsllw;
        }
    }
    [Serializable]
    internal class VpsradOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsradOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsrad;
        }
    }
    [Serializable]
    internal class VpsrawOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsrawOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsraw;
        }
    }
    [Serializable]
    internal class VpsrldOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsrldOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsrld;
        }
    }
    [Serializable]
    internal class VpsrlqOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsrlqOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsrlq;
        }
    }
    [Serializable]
    internal class VpsrlwOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsrlwOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsrlw;
        }
    }
    /// <summary>
    /// Each subtraction variant below, whether wrapping, signed saturating or unsigned saturating,
    /// gets its own class and its own fieldless case, so the variant is fixed by which class is
    /// chosen, not by anything in the node.
    /// </summary>
    [Serializable]
    internal class VpsubbOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsubbOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsubb;
        }
    }
    [Serializable]
    internal class VpsubdOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsubdOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsubd;
        }
    }
    [Serializable]
    internal class VpsubqOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsubqOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsubq;
        }
    }
    [Serializable]
    internal class VpsubsbOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsubsbOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsubsb;
        }
    }
    [Serializable]
    internal class VpsubswOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsubswOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsubsw;
        }
    }
    [Serializable]
    internal class VpsubusbOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsubusbOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsubusb;
        }
    }
    [Serializable]
    internal class VpsubuswOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsubuswOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsubusw;
        }
    }
    [Serializable]
    internal class VpsubwOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpsubwOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpsubw;
        }
    }
    /// <summary>
    /// The high and low unpack classes for bytes, words, doublewords and quadwords each return
    /// their own case and read nothing from the input.
    /// </summary>
    [Serializable]
    internal class VpunpckhbwOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpunpckhbwOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpunpckhbw;
        }
    }
    [Serializable]
    internal class VpunpckhdqOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpunpckhdqOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpunpckhdq;
        }
    }
    [Serializable]
    internal class VpunpckhqdqOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpunpckhqdqOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpunpckhqdq;
        }
    }
    [Serializable]
    internal class VpunpckhwdOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpunpckhwdOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpunpckhwd;
        }
    }
    [Serializable]
    internal class VpunpcklbwOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpunpcklbwOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpunpcklbw;
        }
    }
    [Serializable]
    internal class VpunpckldqOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpunpckldqOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpunpckldq;
        }
    }
    [Serializable]
    internal class VpunpcklqdqOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpunpcklqdqOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpunpcklqdq;
        }
    }
    [Serializable]
    internal class VpunpcklwdOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpunpcklwdOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpunpcklwd;
        }
    }
    [Serializable]
    internal class VpxorOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpxorOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpxor;
        }
    }
    /// <summary>
    /// Vrcpss is a scalar form with no immediate, so Invoke ignores x just as the integer classes
    /// above do.
    /// </summary>
    [Serializable]
    internal class VrcpssOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VrcpssOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vrcpss;
        }
    }
    /// <summary>
    /// The first of the ImmOp classes: the returned case carries a literal immediate, so the class
    /// keeps a decoder and reads the node instead of ignoring it.
    /// </summary>
    [Serializable]
    internal class VroundsdImmOp : FSharpFunc<Value, AvxInstruction>
    {
        /// <summary>
        /// Converts the JSON value found under "K" into an Iexpr. It is public and not readonly, so
        /// whatever is assigned last is what Invoke uses. A null decoder makes Invoke throw
        /// NullReferenceException when it calls Invoke on the field.
        /// </summary>
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        /// <summary>
        /// The caller chooses how the immediate is parsed by passing the decoder here; this class
        /// does no parsing of its own and only chooses where in the node to look.
        /// </summary>
        internal VroundsdImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        /// <summary>
        /// Worked example: for a node shaped like [a, {"K": k}], x[1] selects the object, ["K"]
        /// selects k, ImmediateExpr turns k into an Iexpr e, and the result is
        /// Vroundsd(Literal2(e)); the element a at index 0 is never read.
        /// </summary>
        public override AvxInstruction Invoke(Value x)
        {
            // The node is an array whose element at index 1 holds the immediate object. A node
            // without that element, or without a "K" key, fails here rather than giving a default
            // immediate.
            // The Iexpr is wrapped in Literal2 before going into the Vroundsd case, so the
            // instruction always carries its immediate as a literal and never as a bare
            // expression.
            return AvxInstruction.NewVroundsd(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Decodes the immediate exactly as VroundsdImmOp does and differs only in the case
    /// constructor, so if the immediate ever moves within the node, every ImmOp class must be
    /// changed the same way.
    /// </summary>
    [Serializable]
    internal class VroundssImmOp : FSharpFunc<Value, AvxInstruction>
    {
        /// <summary>
        /// The decoder is held per instance, so two VroundssImmOp objects built with different
        /// decoders can turn the same node into different immediates.
        /// </summary>
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        internal VroundssImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        public override AvxInstruction Invoke(Value x)
        {
            // The C# evaluation order is: index the node, look up "K", run the decoder, then build
            // the Literal2 and the case. An exception raised by the decoder therefore comes out of
            // Invoke before any instruction is created.
            return AvxInstruction.NewVroundss(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    [Serializable]
    internal class VrsqrtssOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VrsqrtssOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vrsqrtss;
        }
    }
    /// <summary>
    /// Vshufpd carries an immediate in this union, so its decoder follows the ImmOp pattern and not
    /// the fieldless one used for Vpshufb.
    /// </summary>
    [Serializable]
    internal class VshufpdImmOp : FSharpFunc<Value, AvxInstruction>
    {
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        internal VshufpdImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        public override AvxInstruction Invoke(Value x)
        {
            // The immediate is read only from x[1]["K"]; other keys in that object and any
            // elements after index 1 have no effect on the instruction produced.
            return AvxInstruction.NewVshufpd(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Same layout as VshufpdImmOp, producing Vshufps; both need a node with at least two elements,
    /// the second holding a "K" entry.
    /// </summary>
    [Serializable]
    internal class VshufpsImmOp : FSharpFunc<Value, AvxInstruction>
    {
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        internal VshufpsImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.NewVshufps(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// The scalar square root and the subtraction classes below carry no immediate and return their
    /// cases without touching the node.
    /// </summary>
    [Serializable]
    internal class VsqrtsdOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VsqrtsdOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vsqrtsd;
        }
    }
    [Serializable]
    internal class VsqrtssOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VsqrtssOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vsqrtss;
        }
    }
    [Serializable]
    internal class VsubpdOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VsubpdOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vsubpd;
        }
    }
    [Serializable]
    internal class VsubpsOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VsubpsOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vsubps;
        }
    }
    [Serializable]
    internal class VsubsdOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VsubsdOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vsubsd;
        }
    }
    [Serializable]
    internal class VsubssOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VsubssOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vsubss;
        }
    }
    /// <summary>
    /// The floating-point unpack classes map to fieldless cases; only the class chosen decides high
    /// versus low and double versus single.
    /// </summary>
    [Serializable]
    internal class VunpckhpdOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VunpckhpdOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vunpckhpd;
        }
    }
    [Serializable]
    internal class VunpckhpsOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VunpckhpsOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vunpckhps;
        }
    }
    [Serializable]
    internal class VunpcklpdOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VunpcklpdOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vunpcklpd;
        }
    }
    [Serializable]
    internal class VunpcklpsOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VunpcklpsOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vunpcklps;
        }
    }
    /// <summary>
    /// The xor classes for doubles and singles end the run of plain floating-point decoders; each
    /// returns one fixed case.
    /// </summary>
    [Serializable]
    internal class VxorpdOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VxorpdOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vxorpd;
        }
    }
    [Serializable]
    internal class VxorpsOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VxorpsOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vxorps;
        }
    }
    /// <summary>
    /// The four AES round classes that follow take no immediate here and, like the others with
    /// empty constructors, return a fixed case without reading the node.
    /// </summary>
    [Serializable]
    internal class VaesdecOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VaesdecOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vaesdec;
        }
    }
    [Serializable]
    internal class VaesdeclastOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VaesdeclastOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vaesdeclast;
        }
    }
    [Serializable]
    internal class VaesencOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VaesencOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vaesenc;
        }
    }
    [Serializable]
    internal class VaesenclastOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VaesenclastOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vaesenclast;
        }
    }
    /// <summary>
    /// Vpclmulqdq carries an immediate, so this class keeps a decoder and builds the case with
    /// NewVpclmulqdq around a Literal2.
    /// </summary>
    [Serializable]
    internal class VpclmulqdqImmOp : FSharpFunc<Value, AvxInstruction>
    {
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        internal VpclmulqdqImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        public override AvxInstruction Invoke(Value x)
        {
            // If the node has no element at index 1, or that element has no "K" key, the Value
            // indexer fails before the decoder is called, so no Vpclmulqdq case is produced.
            return AvxInstruction.NewVpclmulqdq(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Starts eight Vpcom classes (signed and unsigned forms for bytes, words, doublewords and
    /// quadwords). Each one is built with an ImmediateExpr and reads its immediate from x[1]["K"].
    /// </summary>
    [Serializable]
    internal class VpcombImmOp : FSharpFunc<Value, AvxInstruction>
    {
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        internal VpcombImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        public override AvxInstruction Invoke(Value x)
        {
            // The immediate decoded for Vpcomb is kept as an Iexpr inside a Literal2, so whatever
            // the decoder returns, whether a plain number or a larger expression, is stored in the
            // case unchanged.
            return AvxInstruction.NewVpcomb(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    [Serializable]
    internal class VpcomdImmOp : FSharpFunc<Value, AvxInstruction>
    {
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        internal VpcomdImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.NewVpcomd(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    [Serializable]
    internal class VpcomqImmOp : FSharpFunc<Value, AvxInstruction>
    {
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        internal VpcomqImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.NewVpcomq(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// The unsigned comparison classes match their signed counterparts line for line, apart from
    /// the case constructor they call.
    /// </summary>
    [Serializable]
    internal class VpcomubImmOp : FSharpFunc<Value, AvxInstruction>
    {
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        internal VpcomubImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.NewVpcomub(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    [Serializable]
    internal class VpcomudImmOp : FSharpFunc<Value, AvxInstruction>
    {
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        internal VpcomudImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.NewVpcomud(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    [Serializable]
    internal class VpcomuqImmOp : FSharpFunc<Value, AvxInstruction>
    {
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        internal VpcomuqImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.NewVpcomuq(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    [Serializable]
    internal class VpcomuwImmOp : FSharpFunc<Value, AvxInstruction>
    {
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        internal VpcomuwImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.NewVpcomuw(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Last of the Vpcom decoders; like the rest, it depends on a non-null ImmediateExpr supplied
    /// when the object is created.
    /// </summary>
    [Serializable]
    internal class VpcomwImmOp : FSharpFunc<Value, AvxInstruction>
    {
        public FSharpFunc<Value, Iexpr> ImmediateExpr;
        internal VpcomwImmOp(FSharpFunc<Value, Iexpr> ImmediateExpr)
        {
            this.ImmediateExpr = ImmediateExpr;
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.NewVpcomw(new Literal2(ImmediateExpr.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// The Vprot classes here carry no immediate in this union, so they have empty constructors and
    /// return bare cases, unlike the Vpcom classes just above.
    /// </summary>
    [Serializable]
    internal class VprotbOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VprotbOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vprotb;
        }
    }
    [Serializable]
    internal class VprotdOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VprotdOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vprotd;
        }
    }
    [Serializable]
    internal class VprotqOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VprotqOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vprotq;
        }
    }
    [Serializable]
    internal class VprotwOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VprotwOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vprotw;
        }
    }
    /// <summary>
    /// The Vpsha classes, for bytes, doublewords, quadwords and words, return fixed cases and read
    /// nothing from the node.
    /// </summary>
    [Serializable]
    internal class VpshabOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpshabOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpshab;
        }
    }
    [Serializable]
    internal class VpshadOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpshadOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpshad;
        }
    }
    [Serializable]
    internal class VpshaqOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpshaqOp()
        {
        }
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpshaq;
        }
    }
    [Serializable]
    internal class VpshawOp : FSharpFunc<Value, AvxInstruction>
    {
        internal VpshawOp()
        {
        }
        /// <summary>
        /// As with every class that has an empty constructor, x is unused here, so any Value,
        /// including an empty array, yields Vpshaw.
        /// </summary>
        public override AvxInstruction Invoke(Value x)
        {
            return AvxInstruction.Vpshaw;
        }
    }
}
