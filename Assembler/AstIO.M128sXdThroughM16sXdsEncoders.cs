/*
 * Converts x64 instruction operation values into JSON values for AstIO. There is one method per
 * operand-shape family: moves and conversions into XMM, stores from XMM to 8- to 128-bit memory,
 * scalar compares, string-compare and test operations, and byte or word inserts. Each Describe
 * method finds the instruction's subtype, either by switching on its Tag or by an as test, and
 * returns the mnemonic as a bare JSON string. Variants that carry an immediate go through
 * DescribeWithLiteral instead, so callers receive one of two shapes. The methods keep no state and
 * can be called in any order.
 */
using System;
using static X64instr;
using JsonValue = DataFormats.JSON.Value;
using ByteInsertInstr = X64instr.I_M8sXds;
using ExtractInstruction = X64instr.I_XsM8d;
using Literal2 = X64instr.Lit;
using M128ToXmmInstr = X64instr.I_M128sXs;
using M16InsertInstr = X64instr.I_M16sXds;
using M32XmmCompareInstr = X64instr.I_M32sXs;
using M64XmmCompareInstr = X64instr.I_M64sXs;
using Sse128Instr = X64instr.I_M128sXd;
using XmmToM128Instr = X64instr.I_XsM128d;
using XmmToM16Instr = X64instr.I_XsM16d;
using XmmToM32Instr = X64instr.I_XsM32d;
using XmmToM64Instr = X64instr.I_XsM64d;

public static partial class AstIO
{
    /// <summary>
    /// Builds the form used for every instruction that carries an immediate: a two-element array of
    /// the name and an object with the single key "K". The K expression is passed to EncodeExpr, so
    /// its encoding is whatever EncodeExpr produces. For example, a Pshufd whose literal K is some
    /// expression e becomes ["Pshufd", {"K": EncodeExpr(e)}]. Instructions without an immediate
    /// never use this path and stay plain strings.
    /// </summary>
    private static JsonValue DescribeWithLiteral(string name, Literal2 literal)
    {
        // The name comes first and the key object second. Anything reading this output
        // positionally depends on that order.
        return JsonValue.Array(new JsonValue[]
        {
            JsonValue.String(name),
            JsonValue.Assoc(new Tuple<string, JsonValue>[]
            {
                new Tuple<string, JsonValue>("K", EncodeExpr(literal.K))
            })
        });
    }

    /// <summary>
    /// Maps each packed conversion, move, shuffle, rounding, AES or horizontal-add instruction in
    /// this family to its JSON form. The switch dispatches on Tag, so a new tag needs its own case
    /// here. Otherwise it falls to the default and is written under the wrong name without any
    /// error.
    /// </summary>
    internal static JsonValue DescribeM128ToXmm(Sse128Instr instr)
    {
        // Tag only selects the case. The casts below still need the runtime subtype to match, or
        // they throw InvalidCastException.
        switch (instr.Tag)
        {
            case Sse128Instr.Tags.Cvtdq2ps: return JsonValue.String("Cvtdq2ps");
            case Sse128Instr.Tags.Cvtpd2dq: return JsonValue.String("Cvtpd2dq");
            case Sse128Instr.Tags.Cvtpd2ps: return JsonValue.String("Cvtpd2ps");
            case Sse128Instr.Tags.Cvtps2dq: return JsonValue.String("Cvtps2dq");
            case Sse128Instr.Tags.Cvtps2pd: return JsonValue.String("Cvtps2pd");
            case Sse128Instr.Tags.Cvttpd2dq: return JsonValue.String("Cvttpd2dq");
            case Sse128Instr.Tags.Cvttps2dq: return JsonValue.String("Cvttps2dq");
            case Sse128Instr.Tags.Movapd: return JsonValue.String("Movapd");
            case Sse128Instr.Tags.Movaps: return JsonValue.String("Movaps");
            case Sse128Instr.Tags.Movdqa: return JsonValue.String("Movdqa");
            case Sse128Instr.Tags.Movdqu: return JsonValue.String("Movdqu");
            case Sse128Instr.Tags.Movupd: return JsonValue.String("Movupd");
            case Sse128Instr.Tags.Movups: return JsonValue.String("Movups");
            // The shuffle variants keep their immediate in Item. The cast to the concrete subtype
            // is the only way to reach it, because the base type exposes no Item.
            case Sse128Instr.Tags.Pshufd: return DescribeWithLiteral("Pshufd", ((Sse128Instr.Pshufd)instr).Item);
            case Sse128Instr.Tags.Pshufhw: return DescribeWithLiteral("Pshufhw", ((Sse128Instr.Pshufhw)instr).Item);
            case Sse128Instr.Tags.Pshuflw: return DescribeWithLiteral("Pshuflw", ((Sse128Instr.Pshuflw)instr).Item);
            case Sse128Instr.Tags.Rcpps: return JsonValue.String("Rcpps");
            case Sse128Instr.Tags.Rsqrtps: return JsonValue.String("Rsqrtps");
            case Sse128Instr.Tags.Sqrtpd: return JsonValue.String("Sqrtpd");
            case Sse128Instr.Tags.Sqrtps: return JsonValue.String("Sqrtps");
            case Sse128Instr.Tags.Aesimc: return JsonValue.String("Aesimc");
            // The key-generation immediate is kept alongside the name, just as for the shuffles. A
            // decoder that drops K would lose the round constant.
            case Sse128Instr.Tags.Aeskeygenassist: return DescribeWithLiteral("Aeskeygenassist", ((Sse128Instr.Aeskeygenassist)instr).Item);
            case Sse128Instr.Tags.Vcvtdq2pd: return JsonValue.String("Vcvtdq2pd");
            case Sse128Instr.Tags.Vcvtdq2ps: return JsonValue.String("Vcvtdq2ps");
            case Sse128Instr.Tags.Vcvtpd2dq: return JsonValue.String("Vcvtpd2dq");
            case Sse128Instr.Tags.Vcvtpd2ps: return JsonValue.String("Vcvtpd2ps");
            case Sse128Instr.Tags.Vcvtps2dq: return JsonValue.String("Vcvtps2dq");
            case Sse128Instr.Tags.Vcvtps2pd: return JsonValue.String("Vcvtps2pd");
            case Sse128Instr.Tags.Vcvttpd2dq: return JsonValue.String("Vcvttpd2dq");
            case Sse128Instr.Tags.Vcvttps2dq: return JsonValue.String("Vcvttps2dq");
            case Sse128Instr.Tags.Vlddqu: return JsonValue.String("Vlddqu");
            case Sse128Instr.Tags.Vmovapd: return JsonValue.String("Vmovapd");
            case Sse128Instr.Tags.Vmovaps: return JsonValue.String("Vmovaps");
            case Sse128Instr.Tags.Vmovdqa: return JsonValue.String("Vmovdqa");
            case Sse128Instr.Tags.Vmovdqu: return JsonValue.String("Vmovdqu");
            case Sse128Instr.Tags.Vmovupd: return JsonValue.String("Vmovupd");
            case Sse128Instr.Tags.Vmovups: return JsonValue.String("Vmovups");
            case Sse128Instr.Tags.Vpabsb: return JsonValue.String("Vpabsb");
            case Sse128Instr.Tags.Vpabsd: return JsonValue.String("Vpabsd");
            case Sse128Instr.Tags.Vpabsw: return JsonValue.String("Vpabsw");
            case Sse128Instr.Tags.Vphminposuw: return JsonValue.String("Vphminposuw");
            case Sse128Instr.Tags.Vpshufd: return DescribeWithLiteral("Vpshufd", ((Sse128Instr.Vpshufd)instr).Item);
            case Sse128Instr.Tags.Vpshufhw: return DescribeWithLiteral("Vpshufhw", ((Sse128Instr.Vpshufhw)instr).Item);
            case Sse128Instr.Tags.Vpshuflw: return DescribeWithLiteral("Vpshuflw", ((Sse128Instr.Vpshuflw)instr).Item);
            case Sse128Instr.Tags.Vrcpps: return JsonValue.String("Vrcpps");
            // The rounding variants carry their rounding-control immediate as a literal. So they
            // get the array shape, while the non-rounding square roots around them stay plain
            // strings.
            case Sse128Instr.Tags.Vroundpd: return DescribeWithLiteral("Vroundpd", ((Sse128Instr.Vroundpd)instr).Item);
            case Sse128Instr.Tags.Vroundps: return DescribeWithLiteral("Vroundps", ((Sse128Instr.Vroundps)instr).Item);
            case Sse128Instr.Tags.Vrsqrtps: return JsonValue.String("Vrsqrtps");
            case Sse128Instr.Tags.Vsqrtpd: return JsonValue.String("Vsqrtpd");
            case Sse128Instr.Tags.Vsqrtps: return JsonValue.String("Vsqrtps");
            case Sse128Instr.Tags.Vaesimc: return JsonValue.String("Vaesimc");
            case Sse128Instr.Tags.Vaeskeygenassist: return DescribeWithLiteral("Vaeskeygenassist", ((Sse128Instr.Vaeskeygenassist)instr).Item);
            case Sse128Instr.Tags.Lddqu: return JsonValue.String("Lddqu");
            case Sse128Instr.Tags.Phminposuw: return JsonValue.String("Phminposuw");
            case Sse128Instr.Tags.Roundpd: return DescribeWithLiteral("Roundpd", ((Sse128Instr.Roundpd)instr).Item);
            case Sse128Instr.Tags.Roundps: return DescribeWithLiteral("Roundps", ((Sse128Instr.Roundps)instr).Item);
            case Sse128Instr.Tags.Pabsb: return JsonValue.String("Pabsb");
            case Sse128Instr.Tags.Pabsd: return JsonValue.String("Pabsd");
            case Sse128Instr.Tags.Pabsw: return JsonValue.String("Pabsw");
            case Sse128Instr.Tags.Vfrczpd: return JsonValue.String("Vfrczpd");
            case Sse128Instr.Tags.Vfrczps: return JsonValue.String("Vfrczps");
            case Sse128Instr.Tags.Vfrczsd: return JsonValue.String("Vfrczsd");
            case Sse128Instr.Tags.Vfrczss: return JsonValue.String("Vfrczss");
            case Sse128Instr.Tags.Vphaddbd: return JsonValue.String("Vphaddbd");
            case Sse128Instr.Tags.Vphaddbq: return JsonValue.String("Vphaddbq");
            case Sse128Instr.Tags.Vphaddbw: return JsonValue.String("Vphaddbw");
            case Sse128Instr.Tags.Vphadddq: return JsonValue.String("Vphadddq");
            case Sse128Instr.Tags.Vphaddubd: return JsonValue.String("Vphaddubd");
            case Sse128Instr.Tags.Vphaddubq: return JsonValue.String("Vphaddubq");
            case Sse128Instr.Tags.Vphaddubw: return JsonValue.String("Vphaddubw");
            case Sse128Instr.Tags.Vphaddudq: return JsonValue.String("Vphaddudq");
            case Sse128Instr.Tags.Vphadduwd: return JsonValue.String("Vphadduwd");
            case Sse128Instr.Tags.Vphadduwq: return JsonValue.String("Vphadduwq");
            case Sse128Instr.Tags.Vphaddwd: return JsonValue.String("Vphaddwd");
            case Sse128Instr.Tags.Vphaddwq: return JsonValue.String("Vphaddwq");
            case Sse128Instr.Tags.Vphsubbw: return JsonValue.String("Vphsubbw");
            case Sse128Instr.Tags.Vphsubdq: return JsonValue.String("Vphsubdq");
            case Sse128Instr.Tags.Vphsubwd: return JsonValue.String("Vphsubwd");
            // The four rotate variants in this family all carry a literal count and share the same
            // wrapping.
            case Sse128Instr.Tags.Vprotb: return DescribeWithLiteral("Vprotb", ((Sse128Instr.Vprotb)instr).Item);
            case Sse128Instr.Tags.Vprotd: return DescribeWithLiteral("Vprotd", ((Sse128Instr.Vprotd)instr).Item);
            case Sse128Instr.Tags.Vprotq: return DescribeWithLiteral("Vprotq", ((Sse128Instr.Vprotq)instr).Item);
            case Sse128Instr.Tags.Vprotw: return DescribeWithLiteral("Vprotw", ((Sse128Instr.Vprotw)instr).Item);
            // Any tag without its own case, whatever it is, is written as "Cvtdq2pd".
            default: return JsonValue.String("Cvtdq2pd");
        }
    }

    /// <summary>
    /// Handles the byte-extract family with a type test rather than a Tag switch. Both branches
    /// return the array shape, since each variant carries its lane-selector literal.
    /// </summary>
    internal static JsonValue DescribeXmmToM8(ExtractInstruction instr)
    {
        // An as test yields null for every other subtype, so the null check below picks the
        // branch.
        var vpextrb = instr as ExtractInstruction.Vpextrb;
        if (vpextrb != null)
        {
            return DescribeWithLiteral("Vpextrb", vpextrb.Item);
        }
        // Every instance that is not Vpextrb is cast to Pextrb. Any other subtype would make this
        // cast throw InvalidCastException.
        return DescribeWithLiteral("Pextrb", ((ExtractInstruction.Pextrb)instr).Item);
    }

    /// <summary>
    /// Follows the same two-way pattern as the byte extract, for the 16-bit word-extract variants.
    /// </summary>
    internal static JsonValue DescribeXmmToM16(XmmToM16Instr instr)
    {
        var vpextrw = instr as XmmToM16Instr.Vpextrw;
        if (vpextrw != null)
        {
            return DescribeWithLiteral("Vpextrw", vpextrw.Item);
        }
        // This is reached for every non-Vpextrw instance. The cast throws InvalidCastException if
        // the subtype is anything other than Pextrw.
        return DescribeWithLiteral("Pextrw", ((XmmToM16Instr.Pextrw)instr).Item);
    }

    /// <summary>
    /// Mixes plain 32-bit stores, which become bare strings, with lane extracts that carry a
    /// selector literal and become arrays.
    /// </summary>
    internal static JsonValue DescribeXmmToM32(XmmToM32Instr instr)
    {
        switch (instr.Tag)
        {
            case XmmToM32Instr.Tags.Vextractps: return DescribeWithLiteral("Vextractps", ((XmmToM32Instr.Vextractps)instr).Item);
            case XmmToM32Instr.Tags.Movd: return JsonValue.String("Movd");
            case XmmToM32Instr.Tags.Vmovd: return JsonValue.String("Vmovd");
            case XmmToM32Instr.Tags.Movntss: return JsonValue.String("Movntss");
            case XmmToM32Instr.Tags.Movss: return JsonValue.String("Movss");
            case XmmToM32Instr.Tags.Vmovss: return JsonValue.String("Vmovss");
            case XmmToM32Instr.Tags.Pextrd: return DescribeWithLiteral("Pextrd", ((XmmToM32Instr.Pextrd)instr).Item);
            case XmmToM32Instr.Tags.Vpextrd: return DescribeWithLiteral("Vpextrd", ((XmmToM32Instr.Vpextrd)instr).Item);
            // Unlike the other defaults, this one casts. Any tag not listed above must belong to
            // an Extractps instance, or the cast throws InvalidCastException.
            default: return DescribeWithLiteral("Extractps", ((XmmToM32Instr.Extractps)instr).Item);
        }
    }

    /// <summary>
    /// Covers the 64-bit stores from an XMM register. Only the quadword-extract pair carries an
    /// immediate, so only those two return the array shape.
    /// </summary>
    internal static JsonValue DescribeXmmToM64(XmmToM64Instr instr)
    {
        switch (instr.Tag)
        {
            case XmmToM64Instr.Tags.Movhps: return JsonValue.String("Movhps");
            case XmmToM64Instr.Tags.Movlpd: return JsonValue.String("Movlpd");
            case XmmToM64Instr.Tags.Movlps: return JsonValue.String("Movlps");
            case XmmToM64Instr.Tags.Movq: return JsonValue.String("Movq");
            case XmmToM64Instr.Tags.Movsd: return JsonValue.String("Movsd");
            case XmmToM64Instr.Tags.Vmovhpd: return JsonValue.String("Vmovhpd");
            case XmmToM64Instr.Tags.Vmovhps: return JsonValue.String("Vmovhps");
            case XmmToM64Instr.Tags.Vmovlpd: return JsonValue.String("Vmovlpd");
            case XmmToM64Instr.Tags.Vmovlps: return JsonValue.String("Vmovlps");
            case XmmToM64Instr.Tags.Movntsd: return JsonValue.String("Movntsd");
            case XmmToM64Instr.Tags.Vmovq: return JsonValue.String("Vmovq");
            case XmmToM64Instr.Tags.Vmovsd: return JsonValue.String("Vmovsd");
            // Pextrq and Vpextrq keep their lane-selector literal, so they use the same shape as
            // the 32-bit extracts.
            case XmmToM64Instr.Tags.Pextrq: return DescribeWithLiteral("Pextrq", ((XmmToM64Instr.Pextrq)instr).Item);
            case XmmToM64Instr.Tags.Vpextrq: return DescribeWithLiteral("Vpextrq", ((XmmToM64Instr.Vpextrq)instr).Item);
            // Any tag without a case above is written as "Movhpd".
            default: return JsonValue.String("Movhpd");
        }
    }

    /// <summary>
    /// Covers the full 128-bit stores. None of them carries an immediate, so every branch returns a
    /// bare string.
    /// </summary>
    internal static JsonValue DescribeXmmToM128(XmmToM128Instr instr)
    {
        switch (instr.Tag)
        {
            case XmmToM128Instr.Tags.Movaps: return JsonValue.String("Movaps");
            case XmmToM128Instr.Tags.Movdqa: return JsonValue.String("Movdqa");
            case XmmToM128Instr.Tags.Movdqu: return JsonValue.String("Movdqu");
            case XmmToM128Instr.Tags.Movntdq: return JsonValue.String("Movntdq");
            case XmmToM128Instr.Tags.Movntdqa: return JsonValue.String("Movntdqa");
            case XmmToM128Instr.Tags.Movntpd: return JsonValue.String("Movntpd");
            case XmmToM128Instr.Tags.Movntps: return JsonValue.String("Movntps");
            case XmmToM128Instr.Tags.Movupd: return JsonValue.String("Movupd");
            case XmmToM128Instr.Tags.Movups: return JsonValue.String("Movups");
            case XmmToM128Instr.Tags.Vmovapd: return JsonValue.String("Vmovapd");
            case XmmToM128Instr.Tags.Vmovaps: return JsonValue.String("Vmovaps");
            case XmmToM128Instr.Tags.Vmovdqa: return JsonValue.String("Vmovdqa");
            case XmmToM128Instr.Tags.Vmovdqu: return JsonValue.String("Vmovdqu");
            case XmmToM128Instr.Tags.Vmovntdq: return JsonValue.String("Vmovntdq");
            case XmmToM128Instr.Tags.Vmovntdqa: return JsonValue.String("Vmovntdqa");
            case XmmToM128Instr.Tags.Vmovntpd: return JsonValue.String("Vmovntpd");
            case XmmToM128Instr.Tags.Vmovntps: return JsonValue.String("Vmovntps");
            case XmmToM128Instr.Tags.Vmovupd: return JsonValue.String("Vmovupd");
            case XmmToM128Instr.Tags.Vmovups: return JsonValue.String("Vmovups");
            // Unmatched tags are written as "Movapd".
            default: return JsonValue.String("Movapd");
        }
    }

    /// <summary>
    /// Covers the 32-bit scalar compares. Each result is a bare string, because these variants
    /// carry no literal.
    /// </summary>
    internal static JsonValue DescribeM32XmmCompare(M32XmmCompareInstr instr)
    {
        switch (instr.Tag)
        {
            case M32XmmCompareInstr.Tags.Ucomiss: return JsonValue.String("Ucomiss");
            case M32XmmCompareInstr.Tags.Vcomiss: return JsonValue.String("Vcomiss");
            case M32XmmCompareInstr.Tags.Vucomiss: return JsonValue.String("Vucomiss");
            // Any tag not matched above becomes "Comiss".
            default: return JsonValue.String("Comiss");
        }
    }

    /// <summary>
    /// This is the 64-bit counterpart of the 32-bit compare mapping, with the same three explicit
    /// cases and a fixed default.
    /// </summary>
    internal static JsonValue DescribeM64XmmCompare(M64XmmCompareInstr instr)
    {
        switch (instr.Tag)
        {
            case M64XmmCompareInstr.Tags.Ucomisd: return JsonValue.String("Ucomisd");
            case M64XmmCompareInstr.Tags.Vcomisd: return JsonValue.String("Vcomisd");
            case M64XmmCompareInstr.Tags.Vucomisd: return JsonValue.String("Vucomisd");
            // Any tag not matched above becomes "Comisd".
            default: return JsonValue.String("Comisd");
        }
    }

    /// <summary>
    /// Covers the string-compare and test instructions. Every case returns a bare string, so no
    /// immediate from these variants reaches the JSON output.
    /// </summary>
    internal static JsonValue DescribeM128ToXmmTest(M128ToXmmInstr instr)
    {
        switch (instr.Tag)
        {
            case M128ToXmmInstr.Tags.Pcmpestrm: return JsonValue.String("Pcmpestrm");
            case M128ToXmmInstr.Tags.Pcmpistri: return JsonValue.String("Pcmpistri");
            case M128ToXmmInstr.Tags.Pcmpistrm: return JsonValue.String("Pcmpistrm");
            case M128ToXmmInstr.Tags.Vpcmpestri: return JsonValue.String("Vpcmpestri");
            case M128ToXmmInstr.Tags.Vpcmpestrm: return JsonValue.String("Vpcmpestrm");
            case M128ToXmmInstr.Tags.Vpcmpistri: return JsonValue.String("Vpcmpistri");
            case M128ToXmmInstr.Tags.Vpcmpistrm: return JsonValue.String("Vpcmpistrm");
            case M128ToXmmInstr.Tags.Ptest: return JsonValue.String("Ptest");
            case M128ToXmmInstr.Tags.Vptest: return JsonValue.String("Vptest");
            case M128ToXmmInstr.Tags.Vtestpd: return JsonValue.String("Vtestpd");
            case M128ToXmmInstr.Tags.Vtestps: return JsonValue.String("Vtestps");
            // Any tag not listed above becomes "Pcmpestri".
            default: return JsonValue.String("Pcmpestri");
        }
    }

    /// <summary>
    /// The byte-insert family is written under the single name "Pinsrb", with no Tag check. So
    /// every instance of this type gets that name, together with its Item literal.
    /// </summary>
    internal static JsonValue DescribePinsrb(ByteInsertInstr instr)
    {
        return DescribeWithLiteral("Pinsrb", instr.Item);
    }

    /// <summary>
    /// As with the byte insert, every instance of the word-insert type is written as "Pinsrw", with
    /// its Item literal as K.
    /// </summary>
    internal static JsonValue DescribePinsrw(M16InsertInstr instr)
    {
        return DescribeWithLiteral("Pinsrw", instr.Item);
    }
}
