/*
 * Turns instruction values from several operand-shape families into JSON, with one static
 * converter per family that reads only the instruction's Tag and, for some variants, a literal
 * operand. The tag selects a mnemonic. Variants without a literal become a bare JSON string.
 * Variants that carry a literal become a two-element array: the mnemonic, then an association
 * whose key K holds the literal's K expression as encoded by AstIO.EncodeExpr. The converters
 * share no state and can be called in any order; in every switch the default label sits with case
 * 0, so an unlisted tag yields that family's first mnemonic instead of an error.
 */
using System;
using JSON = DataFormats.JSON;
public static partial class AstIO
{
    /// <summary>
    /// Maps tags 0 to 11 onto rotate and shift mnemonics; no branch here reads a literal, so the
    /// result is always a plain JSON string.
    /// </summary>
    internal static JSON.Value XopShiftToJson(X64instr.I_XsM128sXd instr)
    {
        switch (instr.Tag)
        {
            // Tag 0 shares this branch with every tag outside 0 to 11, so a tag of 12 or -1 also
            // yields Vprotb rather than failing.
            case 0:
            default:
            {
                return JSON.Value.String("Vprotb");
            }
            case 1:
            {
                return JSON.Value.String("Vprotd");
            }
            case 2:
            {
                return JSON.Value.String("Vprotq");
            }
            case 3:
            {
                return JSON.Value.String("Vprotw");
            }
            // Within each group of four tags the names follow the suffix order b, d, q, w; a tag
            // added after 11 would land in the default branch until it gets its own case.
            case 4:
            {
                return JSON.Value.String("Vpshab");
            }
            case 5:
            {
                return JSON.Value.String("Vpshad");
            }
            case 6:
            {
                return JSON.Value.String("Vpshaq");
            }
            case 7:
            {
                return JSON.Value.String("Vpshaw");
            }
            case 8:
            {
                return JSON.Value.String("Vpshlb");
            }
            case 9:
            {
                return JSON.Value.String("Vpshld");
            }
            case 10:
            {
                return JSON.Value.String("Vpshlq");
            }
            case 11:
            {
                return JSON.Value.String("Vpshlw");
            }
        }
    }
    /// <summary>
    /// Maps tags 0 to 39 of a four-operand family. Tags 3, 25 and 26 carry a literal and return the
    /// array form, while every other tag returns a plain mnemonic string.
    /// </summary>
    internal static JSON.Value FourOperandOpToJson(X64instr.I_XsXsXsXd instr)
    {
        // Held under its own name so the literal-bearing branches can downcast it to their
        // concrete variant types.
        X64instr.I_XsXsXsXd unpacked = instr;
        switch (instr.Tag)
        {
            // Any tag outside 0 to 39 also reaches this branch and reports Vblendvpd.
            case 0:
            default:
            {
                return JSON.Value.String("Vblendvpd");
            }
            case 1:
            {
                return JSON.Value.String("Vblendvps");
            }
            case 2:
            {
                return JSON.Value.String("Vpblendvb");
            }
            case 3:
            {
                // The downcast assumes Tag 3 is set only on Vpblendw instances; if Tag and runtime
                // type disagree, the C# cast throws InvalidCastException instead of returning a
                // name.
                X64instr.I_XsXsXsXd.Vpblendw withLiteral = ((X64instr.I_XsXsXsXd.Vpblendw)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    // Builds the literal form: if lit.K encodes to some value e, the result is the
                    // array ["Vpblendw", {K: e}], so readers of this JSON must accept both a
                    // string and an array where an instruction name is expected.
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vpblendw"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            case 4:
            {
                return JSON.Value.String("Vfmaddpd");
            }
            case 5:
            {
                return JSON.Value.String("Vfmaddps");
            }
            case 6:
            {
                return JSON.Value.String("Vfmaddsd");
            }
            case 7:
            {
                return JSON.Value.String("Vfmaddss");
            }
            case 8:
            {
                return JSON.Value.String("Vfmaddsubpd");
            }
            case 9:
            {
                return JSON.Value.String("Vfmaddsubps");
            }
            case 10:
            {
                return JSON.Value.String("Vfmsubaddpd");
            }
            case 11:
            {
                return JSON.Value.String("Vfmsubaddps");
            }
            case 12:
            {
                return JSON.Value.String("Vfmsubpd");
            }
            case 13:
            {
                return JSON.Value.String("Vfmsubps");
            }
            case 14:
            {
                return JSON.Value.String("Vfmsubsd");
            }
            case 15:
            {
                return JSON.Value.String("Vfmsubss");
            }
            case 16:
            {
                return JSON.Value.String("Vfnmaddpd");
            }
            case 17:
            {
                return JSON.Value.String("Vfnmaddps");
            }
            case 18:
            {
                return JSON.Value.String("Vfnmaddsd");
            }
            case 19:
            {
                return JSON.Value.String("Vfnmaddss");
            }
            case 20:
            {
                return JSON.Value.String("Vfnmsubpd");
            }
            case 21:
            {
                return JSON.Value.String("Vfnmsubps");
            }
            case 22:
            {
                return JSON.Value.String("Vfnmsubsd");
            }
            case 23:
            {
                return JSON.Value.String("Vfnmsubss");
            }
            case 24:
            {
                return JSON.Value.String("Vpcmov");
            }
            case 25:
            {
                // Same downcast rule as tag 3: Tag 25 must coincide with the Vpermil2pd variant,
                // and its literal goes out under the key K.
                X64instr.I_XsXsXsXd.Vpermil2pd withLiteral = ((X64instr.I_XsXsXsXd.Vpermil2pd)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vpermil2pd"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            case 26:
            {
                // Tag 26 pairs with the Vpermil2ps variant and is encoded exactly like tag 25,
                // only the mnemonic differs.
                X64instr.I_XsXsXsXd.Vpermil2ps withLiteral = ((X64instr.I_XsXsXsXd.Vpermil2ps)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vpermil2ps"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            // Tags 27 to 38 are literal-free multiply-accumulate names and tag 39 closes the
            // range; tags from 40 upward reach the default branch.
            case 27:
            {
                return JSON.Value.String("Vpmacsdd");
            }
            case 28:
            {
                return JSON.Value.String("Vpmacsdqh");
            }
            case 29:
            {
                return JSON.Value.String("Vpmacsdql");
            }
            case 30:
            {
                return JSON.Value.String("Vpmacssdd");
            }
            case 31:
            {
                return JSON.Value.String("Vpmacssdqh");
            }
            case 32:
            {
                return JSON.Value.String("Vpmacssdql");
            }
            case 33:
            {
                return JSON.Value.String("Vpmacsswd");
            }
            case 34:
            {
                return JSON.Value.String("Vpmacssww");
            }
            case 35:
            {
                return JSON.Value.String("Vpmacswd");
            }
            case 36:
            {
                return JSON.Value.String("Vpmacsww");
            }
            case 37:
            {
                return JSON.Value.String("Vpmadcsswd");
            }
            case 38:
            {
                return JSON.Value.String("Vpmadcswd");
            }
            case 39:
            {
                return JSON.Value.String("Vpperm");
            }
        }
    }
    /// <summary>
    /// Maps tags 0 to 3 to the ss-suffixed Vfmadd, Vfmsub, Vfnmadd and Vfnmsub mnemonics. Every
    /// branch returns a plain string, and any other tag gives Vfmaddss.
    /// </summary>
    internal static JSON.Value ScalarFmaSingleToJson(X64instr.I_M32sXsXsXd instr)
    {
        switch (instr.Tag)
        {
            case 0:
            default:
            {
                return JSON.Value.String("Vfmaddss");
            }
            case 1:
            {
                return JSON.Value.String("Vfmsubss");
            }
            case 2:
            {
                return JSON.Value.String("Vfnmaddss");
            }
            case 3:
            {
                return JSON.Value.String("Vfnmsubss");
            }
        }
    }
    /// <summary>
    /// Mirrors ScalarFmaSingleToJson with sd-suffixed names in the same tag order, so tag 2 gives
    /// Vfnmaddsd here where the single-precision converter gives Vfnmaddss.
    /// </summary>
    internal static JSON.Value ScalarFmaDoubleToJson(X64instr.I_M64sXsXsXd instr)
    {
        switch (instr.Tag)
        {
            case 0:
            default:
            {
                return JSON.Value.String("Vfmaddsd");
            }
            case 1:
            {
                return JSON.Value.String("Vfmsubsd");
            }
            case 2:
            {
                return JSON.Value.String("Vfnmaddsd");
            }
            case 3:
            {
                return JSON.Value.String("Vfnmsubsd");
            }
        }
    }
    /// <summary>
    /// Maps tags 0 to 14, and only tags 12 and 13 carry a literal. Tag numbers differ from
    /// FourOperandOpToJson: Vpermil2pd is tag 12 here but tag 25 there, so tags cannot be carried
    /// between families.
    /// </summary>
    internal static JSON.Value PackedFmaMemToJson(X64instr.I_M128sXsXsXd instr)
    {
        // Kept for the downcasts in tags 12 and 13.
        X64instr.I_M128sXsXsXd unpacked = instr;
        switch (instr.Tag)
        {
            case 0:
            default:
            {
                return JSON.Value.String("Vfmaddpd");
            }
            case 1:
            {
                return JSON.Value.String("Vfmaddps");
            }
            case 2:
            {
                return JSON.Value.String("Vfmaddsubpd");
            }
            case 3:
            {
                return JSON.Value.String("Vfmaddsubps");
            }
            case 4:
            {
                return JSON.Value.String("Vfmsubaddpd");
            }
            case 5:
            {
                return JSON.Value.String("Vfmsubaddps");
            }
            case 6:
            {
                return JSON.Value.String("Vfmsubpd");
            }
            case 7:
            {
                return JSON.Value.String("Vfmsubps");
            }
            case 8:
            {
                return JSON.Value.String("Vfnmaddpd");
            }
            case 9:
            {
                return JSON.Value.String("Vfnmaddps");
            }
            case 10:
            {
                return JSON.Value.String("Vfnmsubpd");
            }
            case 11:
            {
                return JSON.Value.String("Vfnmsubps");
            }
            case 12:
            {
                // Relies on Tag 12 appearing only on this family's Vpermil2pd variant; a mismatch
                // makes the cast throw.
                X64instr.I_M128sXsXsXd.Vpermil2pd withLiteral = ((X64instr.I_M128sXsXsXd.Vpermil2pd)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vpermil2pd"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            case 13:
            {
                X64instr.I_M128sXsXsXd.Vpermil2ps withLiteral = ((X64instr.I_M128sXsXsXd.Vpermil2ps)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vpermil2ps"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            // Tag 14 is the last listed; tag 15 and above, or a negative tag, return Vfmaddpd from
            // the default branch.
            case 14:
            {
                return JSON.Value.String("Vpperm");
            }
        }
    }
    /// <summary>
    /// Uses the same tag-to-name table as ScalarFmaSingleToJson for a different operand family; tag
    /// 1, for instance, gives Vfmsubss in both.
    /// </summary>
    internal static JSON.Value ScalarFmaSingleXmmToJson(X64instr.I_XsM32sXsXd instr)
    {
        switch (instr.Tag)
        {
            case 0:
            default:
            {
                return JSON.Value.String("Vfmaddss");
            }
            case 1:
            {
                return JSON.Value.String("Vfmsubss");
            }
            case 2:
            {
                return JSON.Value.String("Vfnmaddss");
            }
            case 3:
            {
                return JSON.Value.String("Vfnmsubss");
            }
        }
    }
    /// <summary>
    /// Uses the same table as ScalarFmaDoubleToJson; any tag outside 0 to 3 returns Vfmaddsd.
    /// </summary>
    internal static JSON.Value ScalarFmaDoubleXmmToJson(X64instr.I_XsM64sXsXd instr)
    {
        switch (instr.Tag)
        {
            case 0:
            default:
            {
                return JSON.Value.String("Vfmaddsd");
            }
            case 1:
            {
                return JSON.Value.String("Vfmsubsd");
            }
            case 2:
            {
                return JSON.Value.String("Vfnmaddsd");
            }
            case 3:
            {
                return JSON.Value.String("Vfnmsubsd");
            }
        }
    }
    /// <summary>
    /// Maps tags 0 to 31 for a family that lacks the ss and sd scalar forms of FourOperandOpToJson,
    /// so shared mnemonics sit at different tags: for example, Vpblendw is 15 here against 3 there.
    /// Tags 15, 17 and 18 carry a literal.
    /// </summary>
    internal static JSON.Value FourOperandMemOpToJson(X64instr.I_XsM128sXsXd instr)
    {
        // Exists so tags 15, 17 and 18 can cast to their literal-carrying variants.
        X64instr.I_XsM128sXsXd unpacked = instr;
        switch (instr.Tag)
        {
            // Tags above 31 or below 0 fall to this branch and report Vblendvpd.
            case 0:
            default:
            {
                return JSON.Value.String("Vblendvpd");
            }
            case 1:
            {
                return JSON.Value.String("Vblendvps");
            }
            case 2:
            {
                return JSON.Value.String("Vfmaddpd");
            }
            case 3:
            {
                return JSON.Value.String("Vfmaddps");
            }
            case 4:
            {
                return JSON.Value.String("Vfmaddsubpd");
            }
            case 5:
            {
                return JSON.Value.String("Vfmaddsubps");
            }
            case 6:
            {
                return JSON.Value.String("Vfmsubaddpd");
            }
            case 7:
            {
                return JSON.Value.String("Vfmsubaddps");
            }
            case 8:
            {
                return JSON.Value.String("Vfmsubpd");
            }
            case 9:
            {
                return JSON.Value.String("Vfmsubps");
            }
            case 10:
            {
                return JSON.Value.String("Vfnmaddpd");
            }
            case 11:
            {
                return JSON.Value.String("Vfnmaddps");
            }
            case 12:
            {
                return JSON.Value.String("Vfnmsubpd");
            }
            case 13:
            {
                return JSON.Value.String("Vfnmsubps");
            }
            case 14:
            {
                return JSON.Value.String("Vpblendvb");
            }
            case 15:
            {
                // The cast requires Tag 15 to be set only on this family's Vpblendw variant;
                // otherwise InvalidCastException is thrown.
                X64instr.I_XsM128sXsXd.Vpblendw withLiteral = ((X64instr.I_XsM128sXsXd.Vpblendw)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    // Emits ["Vpblendw", {K: e}], where e is AstIO.EncodeExpr(lit.K); the first
                    // array element is the same text as the bare-string form, so a reader can take
                    // it as the mnemonic in either shape.
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vpblendw"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            case 16:
            {
                return JSON.Value.String("Vpcmov");
            }
            case 17:
            {
                // Tags 17 and 18 follow the same cast-then-encode pattern for Vpermil2pd and
                // Vpermil2ps.
                X64instr.I_XsM128sXsXd.Vpermil2pd withLiteral = ((X64instr.I_XsM128sXsXd.Vpermil2pd)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vpermil2pd"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            case 18:
            {
                X64instr.I_XsM128sXsXd.Vpermil2ps withLiteral = ((X64instr.I_XsM128sXsXd.Vpermil2ps)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vpermil2ps"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            // Tags 19 to 31 hold the same literal-free names as tags 27 to 39 of
            // FourOperandOpToJson, shifted down by eight.
            case 19:
            {
                return JSON.Value.String("Vpmacsdd");
            }
            case 20:
            {
                return JSON.Value.String("Vpmacsdqh");
            }
            case 21:
            {
                return JSON.Value.String("Vpmacsdql");
            }
            case 22:
            {
                return JSON.Value.String("Vpmacssdd");
            }
            case 23:
            {
                return JSON.Value.String("Vpmacssdqh");
            }
            case 24:
            {
                return JSON.Value.String("Vpmacssdql");
            }
            case 25:
            {
                return JSON.Value.String("Vpmacsswd");
            }
            case 26:
            {
                return JSON.Value.String("Vpmacssww");
            }
            case 27:
            {
                return JSON.Value.String("Vpmacswd");
            }
            case 28:
            {
                return JSON.Value.String("Vpmacsww");
            }
            case 29:
            {
                return JSON.Value.String("Vpmadcsswd");
            }
            case 30:
            {
                return JSON.Value.String("Vpmadcswd");
            }
            case 31:
            {
                return JSON.Value.String("Vpperm");
            }
        }
    }
    /// <summary>
    /// Maps tags 0 to 12. Tags 8, 9, 11 and 12 carry a literal and produce the array form, and the
    /// rest produce a bare string.
    /// </summary>
    internal static JSON.Value YmmUnaryOpToJson(X64instr.I_YsYd instr)
    {
        // Lets the literal branches downcast to their concrete variant types.
        X64instr.I_YsYd unpacked = instr;
        switch (instr.Tag)
        {
            // Tag 0 here is Vmovddup, so it is also what any unlisted tag, such as 13, returns.
            case 0:
            default:
            {
                return JSON.Value.String("Vmovddup");
            }
            case 1:
            {
                return JSON.Value.String("Vmovapd");
            }
            case 2:
            {
                return JSON.Value.String("Vmovaps");
            }
            case 3:
            {
                return JSON.Value.String("Vmovdqa");
            }
            case 4:
            {
                return JSON.Value.String("Vmovdqu");
            }
            case 5:
            {
                return JSON.Value.String("Vmovupd");
            }
            case 6:
            {
                return JSON.Value.String("Vmovups");
            }
            case 7:
            {
                return JSON.Value.String("Vrcpps");
            }
            case 8:
            {
                // Assumes Tag 8 appears only on the Vroundpd variant; the cast throws if the
                // runtime type differs.
                X64instr.I_YsYd.Vroundpd withLiteral = ((X64instr.I_YsYd.Vroundpd)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vroundpd"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            case 9:
            {
                X64instr.I_YsYd.Vroundps withLiteral = ((X64instr.I_YsYd.Vroundps)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vroundps"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            // Tag 10 sits between the two rounding tags and the two permute tags, so literal and
            // plain branches interleave and only the tag decides which JSON shape comes back.
            case 10:
            {
                return JSON.Value.String("Vrsqrtps");
            }
            case 11:
            {
                X64instr.I_YsYd.Vpermilpd withLiteral = ((X64instr.I_YsYd.Vpermilpd)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vpermilpd"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            case 12:
            {
                X64instr.I_YsYd.Vpermilps withLiteral = ((X64instr.I_YsYd.Vpermilps)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vpermilps"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
        }
    }
    /// <summary>
    /// Shares tags 1 to 6 with YmmUnaryOpToJson but puts Vlddqu at 0 and Vmovddup at 7, so every
    /// later name sits one tag higher than in that converter. The literal tags here are 9, 10, 12
    /// and 13.
    /// </summary>
    internal static JSON.Value YmmMemUnaryOpToJson(X64instr.I_M256sYd instr)
    {
        // Used only by the casts in the literal-carrying branches.
        X64instr.I_M256sYd unpacked = instr;
        switch (instr.Tag)
        {
            case 0:
            default:
            {
                return JSON.Value.String("Vlddqu");
            }
            case 1:
            {
                return JSON.Value.String("Vmovapd");
            }
            case 2:
            {
                return JSON.Value.String("Vmovaps");
            }
            case 3:
            {
                return JSON.Value.String("Vmovdqa");
            }
            case 4:
            {
                return JSON.Value.String("Vmovdqu");
            }
            case 5:
            {
                return JSON.Value.String("Vmovupd");
            }
            case 6:
            {
                return JSON.Value.String("Vmovups");
            }
            case 7:
            {
                return JSON.Value.String("Vmovddup");
            }
            case 8:
            {
                return JSON.Value.String("Vrcpps");
            }
            case 9:
            {
                // Requires Tag 9 to coincide with the Vroundpd variant of this family; Vroundps at
                // tag 10 follows the same rule.
                X64instr.I_M256sYd.Vroundpd withLiteral = ((X64instr.I_M256sYd.Vroundpd)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vroundpd"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            case 10:
            {
                X64instr.I_M256sYd.Vroundps withLiteral = ((X64instr.I_M256sYd.Vroundps)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vroundps"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            // Tag 11 carries no literal, so Vrsqrtps yields only a string even though its
            // neighbours return arrays.
            case 11:
            {
                return JSON.Value.String("Vrsqrtps");
            }
            case 12:
            {
                X64instr.I_M256sYd.Vpermilpd withLiteral = ((X64instr.I_M256sYd.Vpermilpd)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vpermilpd"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
            case 13:
            {
                X64instr.I_M256sYd.Vpermilps withLiteral = ((X64instr.I_M256sYd.Vpermilps)(unpacked));
                {
                    X64instr.Lit lit = withLiteral.Item;
                    return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vpermilps"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
                }
            }
        }
    }
    /// <summary>
    /// Has no tag switch: it reads Item straight from the parameter and always returns the array of
    /// Vextractf128 and an association whose key K holds the encoded literal.
    /// </summary>
    internal static JSON.Value ExtractF128ToJson(X64instr.I_YsM128d instr)
    {
        X64instr.Lit lit = instr.Item;
        return JSON.Value.Array((new JSON.Value[]{JSON.Value.String("Vextractf128"),JSON.Value.Assoc((new System.Tuple<string,JSON.Value>[]{new System.Tuple<string,JSON.Value>("K",AstIO.EncodeExpr(lit.K))}))}));
    }
    /// <summary>
    /// Maps tags 0 to 8 to store mnemonics, none of which reads a literal, so the result is always
    /// a string. Tags start at Vmovapd and include three Vmovnt names at 4 to 6, so the numbers do
    /// not line up with YmmMemUnaryOpToJson.
    /// </summary>
    internal static JSON.Value YmmStoreOpToJson(X64instr.I_YsM256d instr)
    {
        switch (instr.Tag)
        {
            // Any unlisted tag, for example 9, also returns Vmovapd.
            case 0:
            default:
            {
                return JSON.Value.String("Vmovapd");
            }
            case 1:
            {
                return JSON.Value.String("Vmovaps");
            }
            case 2:
            {
                return JSON.Value.String("Vmovdqa");
            }
            case 3:
            {
                return JSON.Value.String("Vmovdqu");
            }
            case 4:
            {
                return JSON.Value.String("Vmovntdq");
            }
            case 5:
            {
                return JSON.Value.String("Vmovntpd");
            }
            case 6:
            {
                return JSON.Value.String("Vmovntps");
            }
            case 7:
            {
                return JSON.Value.String("Vmovupd");
            }
            case 8:
            {
                return JSON.Value.String("Vmovups");
            }
        }
    }
}
