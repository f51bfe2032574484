/*
 * Converts instruction values from four tagged unions into DataFormats.JSON values, with one
 * method per union. Each method switches on the value's Tag, and every branch returns. A case
 * whose fields are not read becomes a bare JSON string holding its name. A case that holds a Lit
 * becomes a JSON array: the name first, then one single-key object per Lit, mapping "K" to
 * EncodeExpr of that Lit's K. The methods share no state, depend on no call order, and each
 * reaches its last name through default, so an unlisted tag is written under that name.
 */
using System;

public static partial class AstIO
{

    /// <summary>
    /// Encodes an I_M32sXds by tag. Most named cases return only their name. Cmpss, Insertps,
    /// Roundss and the default branch build [name, {"K": EncodeExpr(Item.K)}]. For example, an
    /// Addss value yields the string "Addss", while a Roundss value yields a two-element array. The
    /// second element of that array is an object whose only key is "K". Because a bare string and
    /// an array are different JSON shapes, the output shows which cases had a literal without any
    /// extra flag.
    /// </summary>
    internal static DataFormats.JSON.Value SingleScalarToJson(X64instr.I_M32sXds instr)
    {
        // The local refers to the same instance as instr. The case bodies cast it to the nested
        // case type to reach its Item, and they never assign to it.
        X64instr.I_M32sXds tupledArg = instr;
        // Dispatch uses the Tag value rather than type tests. A case's Item is read only after Tag
        // has selected that case, so each downcast in a labelled branch matches the tag that chose
        // it. Every branch returns, so control never leaves the switch without a result.
        switch (tupledArg.Tag)
        {
            // No field of the value is read for the conversion cases, so two values with the same
            // tag always give equal JSON, here the plain string "Cvtsi2sdl".
            case X64instr.I_M32sXds.Tags.Cvtsi2sdl:
                {
                    return DataFormats.JSON.Value.String("Cvtsi2sdl");
                }
            // As with Cvtsi2sdl, only the name is emitted. Any payload this case type might hold
            // does not reach the JSON.
            case X64instr.I_M32sXds.Tags.Cvtss2sd:
                {
                    return DataFormats.JSON.Value.String("Cvtss2sd");
                }
            case X64instr.I_M32sXds.Tags.Cvtsi2ssl:
                {
                    return DataFormats.JSON.Value.String("Cvtsi2ssl");
                }
            // The arithmetic cases from here down to Subss, apart from those that read a Lit, all
            // follow the same rule: they return a constant string built from the case name.
            case X64instr.I_M32sXds.Tags.Addss:
                {
                    return DataFormats.JSON.Value.String("Addss");
                }
            // Cmpss is written as an array so its literal travels with the name. The cast is valid
            // because Tag was Cmpss. Item.K passes through EncodeExpr, giving ["Cmpss", {"K":
            // EncodeExpr(K)}]. Every literal-holding case in this file uses the key "K", so
            // renaming it changes the JSON shape of all of them at once.
            case X64instr.I_M32sXds.Tags.Cmpss:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Cmpss"),
                    DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M32sXds.Cmpss)tupledArg).Item.K)) }) });
                }
            case X64instr.I_M32sXds.Tags.Divss:
                {
                    return DataFormats.JSON.Value.String("Divss");
                }
            // This case has the same shape as Cmpss. The name string comes first and the K object
            // second, inside a JSON array of exactly two elements.
            case X64instr.I_M32sXds.Tags.Insertps:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Insertps"),
                    DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M32sXds.Insertps)tupledArg).Item.K)) }) });
                }
            // Maxss and Minss read nothing from the value. Their JSON is just the case name.
            case X64instr.I_M32sXds.Tags.Maxss:
                {
                    return DataFormats.JSON.Value.String("Maxss");
                }
            case X64instr.I_M32sXds.Tags.Minss:
                {
                    return DataFormats.JSON.Value.String("Minss");
                }
            case X64instr.I_M32sXds.Tags.Mulss:
                {
                    return DataFormats.JSON.Value.String("Mulss");
                }
            // Roundss has the same shape as Cmpss and Insertps. Its one Lit is encoded through
            // EncodeExpr under the key "K".
            case X64instr.I_M32sXds.Tags.Roundss:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Roundss"),
                    DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M32sXds.Roundss)tupledArg).Item.K)) }) });
                }
            // The square-root and reciprocal cases carry no encoded operand. Each yields a bare
            // string.
            case X64instr.I_M32sXds.Tags.Rsqrtss:
                {
                    return DataFormats.JSON.Value.String("Rsqrtss");
                }
            case X64instr.I_M32sXds.Tags.Sqrtss:
                {
                    return DataFormats.JSON.Value.String("Sqrtss");
                }
            case X64instr.I_M32sXds.Tags.Subss:
                {
                    return DataFormats.JSON.Value.String("Subss");
                }
            // Any tag not matched above lands here and is emitted as Pinsrd. The cast to
            // I_M32sXds.Pinsrd throws InvalidCastException if the value is another case type. A
            // case added to the union therefore needs its own labelled branch above, so that it is
            // not routed into this cast.
            default:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Pinsrd"),
                    DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M32sXds.Pinsrd)tupledArg).Item.K)) }) });
                }
        };
    }

    /// <summary>
    /// Encodes an I_M64sXds the same way as SingleScalarToJson. Cmpsd, Roundsd and Pinsrq read
    /// Item.K and produce [name, {"K": ...}], and the other labelled cases produce bare names.
    /// Unlike SingleScalarToJson, the default branch here reads no fields. An unmatched tag is
    /// therefore written as "Cvtpi2ps" with no cast that could fail.
    /// </summary>
    internal static DataFormats.JSON.Value DoubleScalarToJson(X64instr.I_M64sXds instr)
    {
        // As in the other methods, the local is the same object as instr. It is only switched on
        // and downcast.
        X64instr.I_M64sXds tupledArg = instr;
        // The case labels are distinct tag values, so their order has no effect on which branch
        // runs. Default is taken only when no label matches.
        switch (tupledArg.Tag)
        {

            // These conversion cases are emitted by name only. "Cvtsd2ss" here and "Cvtss2sd" in
            // SingleScalarToJson differ only in the string text.
            case X64instr.I_M64sXds.Tags.Cvtsd2ss:
                {
                    return DataFormats.JSON.Value.String("Cvtsd2ss");
                }
            // Cvtsi2sdq and Cvtsi2ssq are listed in this union, while Cvtsi2sdl and Cvtsi2ssl are
            // handled by SingleScalarToJson. Each is written under its own exact name.
            case X64instr.I_M64sXds.Tags.Cvtsi2sdq:
                {
                    return DataFormats.JSON.Value.String("Cvtsi2sdq");
                }
            case X64instr.I_M64sXds.Tags.Cvtsi2ssq:
                {
                    return DataFormats.JSON.Value.String("Cvtsi2ssq");
                }
            case X64instr.I_M64sXds.Tags.Addsd:
                {
                    return DataFormats.JSON.Value.String("Addsd");
                }
            // Gives ["Cmpsd", {"K": EncodeExpr(K)}]. The downcast to I_M64sXds.Cmpsd is sound
            // because this branch runs only when Tag is Cmpsd.
            case X64instr.I_M64sXds.Tags.Cmpsd:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Cmpsd"),
                    DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M64sXds.Cmpsd)tupledArg).Item.K)) }) });
                }
            case X64instr.I_M64sXds.Tags.Divsd:
                {
                    return DataFormats.JSON.Value.String("Divsd");
                }
            case X64instr.I_M64sXds.Tags.Maxsd:
                {
                    return DataFormats.JSON.Value.String("Maxsd");
                }
            case X64instr.I_M64sXds.Tags.Minsd:
                {
                    return DataFormats.JSON.Value.String("Minsd");
                }
            // The four move cases from here to Movlps return plain strings. Only the name text
            // tells them apart in the output.
            case X64instr.I_M64sXds.Tags.Movhpd:
                {
                    return DataFormats.JSON.Value.String("Movhpd");
                }
            case X64instr.I_M64sXds.Tags.Movhps:
                {
                    return DataFormats.JSON.Value.String("Movhps");
                }
            case X64instr.I_M64sXds.Tags.Movlpd:
                {
                    return DataFormats.JSON.Value.String("Movlpd");
                }
            case X64instr.I_M64sXds.Tags.Movlps:
                {
                    return DataFormats.JSON.Value.String("Movlps");
                }
            // Mulsd and Subsd below, like the other scalar arithmetic cases, read no field of the
            // value.
            case X64instr.I_M64sXds.Tags.Mulsd:
                {
                    return DataFormats.JSON.Value.String("Mulsd");
                }
            // This branch encodes a single Lit through EncodeExpr, the same as Cmpsd, producing a
            // two-element array.
            case X64instr.I_M64sXds.Tags.Roundsd:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Roundsd"),
                    DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M64sXds.Roundsd)tupledArg).Item.K)) }) });
                }
            case X64instr.I_M64sXds.Tags.Sqrtsd:
                {
                    return DataFormats.JSON.Value.String("Sqrtsd");
                }
            case X64instr.I_M64sXds.Tags.Subsd:
                {
                    return DataFormats.JSON.Value.String("Subsd");
                }
            // Pinsrq is matched by an explicit label here, while SingleScalarToJson reaches Pinsrd
            // only through default. Both produce the same [name, {"K": ...}] array shape.
            case X64instr.I_M64sXds.Tags.Pinsrq:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Pinsrq"),
                    DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M64sXds.Pinsrq)tupledArg).Item.K)) }) });
                }
            // This branch is reached for Cvtpi2ps and for any tag without a label above. It
            // returns a constant string and never touches the value.
            default:
                {
                    return DataFormats.JSON.Value.String("Cvtpi2ps");
                }
        };
    }

    /// <summary>
    /// Encodes an I_M128sXds. Most cases become bare names. The blend-with-immediate, compare,
    /// dot-product, Mpsadbw, Pblendw, Pclmulqdq and shuffle cases read Item.K and become [name,
    /// {"K": EncodeExpr(K)}]. A value with an unlabelled tag is written as "Xorps", and that branch
    /// needs no cast.
    /// </summary>
    internal static DataFormats.JSON.Value PackedVectorToJson(X64instr.I_M128sXds instr)
    {
        // This local is the same object as instr, used for the Tag switch and for the downcasts.
        X64instr.I_M128sXds tupledArg = instr;
        // The labels run roughly alphabetically for lookup convenience. Because each label is a
        // distinct tag, reordering them changes nothing.
        switch (tupledArg.Tag)
        {

            // The add cases emit their name only. A packed add and a scalar add from the other
            // methods differ only in the string.
            case X64instr.I_M128sXds.Tags.Addpd:
                {
                    return DataFormats.JSON.Value.String("Addpd");
                }
            case X64instr.I_M128sXds.Tags.Addps:
                {
                    return DataFormats.JSON.Value.String("Addps");
                }
            case X64instr.I_M128sXds.Tags.Addsubpd:
                {
                    return DataFormats.JSON.Value.String("Addsubpd");
                }
            case X64instr.I_M128sXds.Tags.Addsubps:
                {
                    return DataFormats.JSON.Value.String("Addsubps");
                }
            // No fields are read for the four Aes cases, so equal tags always give equal JSON
            // strings.
            case X64instr.I_M128sXds.Tags.Aesdec:
                {
                    return DataFormats.JSON.Value.String("Aesdec");
                }
            case X64instr.I_M128sXds.Tags.Aesdeclast:
                {
                    return DataFormats.JSON.Value.String("Aesdeclast");
                }
            case X64instr.I_M128sXds.Tags.Aesenc:
                {
                    return DataFormats.JSON.Value.String("Aesenc");
                }
            case X64instr.I_M128sXds.Tags.Aesenclast:
                {
                    return DataFormats.JSON.Value.String("Aesenclast");
                }
            // The bitwise logic cases from Andnpd to Andps are constant strings, like Orpd, Orps
            // and the Xor cases further down.
            case X64instr.I_M128sXds.Tags.Andnpd:
                {
                    return DataFormats.JSON.Value.String("Andnpd");
                }
            case X64instr.I_M128sXds.Tags.Andnps:
                {
                    return DataFormats.JSON.Value.String("Andnps");
                }
            case X64instr.I_M128sXds.Tags.Andpd:
                {
                    return DataFormats.JSON.Value.String("Andpd");
                }
            case X64instr.I_M128sXds.Tags.Andps:
                {
                    return DataFormats.JSON.Value.String("Andps");
                }
            // Blendpd reads its Lit and yields ["Blendpd", {"K": EncodeExpr(K)}]. The cast is tied
            // to this branch's tag.
            case X64instr.I_M128sXds.Tags.Blendpd:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Blendpd"),
                    DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M128sXds.Blendpd)tupledArg).Item.K)) }) });
                }
            // This branch is identical in shape to Blendpd. Its only difference is the name string
            // and the case type used for the cast.
            case X64instr.I_M128sXds.Tags.Blendps:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
                        DataFormats.JSON.Value.String("Blendps"),
                        DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string,
                            DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M128sXds.Blendps)tupledArg).Item.K)) }) });
                }
            // Blendvpd and Blendvps emit bare names, unlike Blendpd and Blendps above. No Lit is
            // read from them, so the two families are told apart both by name and by JSON shape.
            case X64instr.I_M128sXds.Tags.Blendvpd:
                {
                    return DataFormats.JSON.Value.String("Blendvpd");
                }
            case X64instr.I_M128sXds.Tags.Blendvps:
                {
                    return DataFormats.JSON.Value.String("Blendvps");
                }
            // The compare cases encode K in an array, the same as Cmpss and Cmpsd in the scalar
            // methods. The same {"K": ...} object layout therefore appears for compares across all
            // three unions.
            case X64instr.I_M128sXds.Tags.Cmppd:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Cmppd"),
                    DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>(
                    "K", EncodeExpr(((X64instr.I_M128sXds.Cmppd)tupledArg).Item.K)) }) });
                }
            case X64instr.I_M128sXds.Tags.Cmpps:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
                        DataFormats.JSON.Value.String("Cmpps"),
                        DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_M128sXds.Cmpps)tupledArg).Item.K)) }) });
                }
            // Division, horizontal add and subtract, and min and max below all read nothing and
            // return constant strings.
            case X64instr.I_M128sXds.Tags.Divpd:
                {
                    return DataFormats.JSON.Value.String("Divpd");
                }
            case X64instr.I_M128sXds.Tags.Divps:
                {
                    return DataFormats.JSON.Value.String("Divps");
                }
            // Dppd and Dpps each carry a Lit. Each gives a two-element array whose object holds
            // EncodeExpr of its K.
            case X64instr.I_M128sXds.Tags.Dppd:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Dppd"),
                    DataFormats.JSON.Value.Assoc(new[] {
                    Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M128sXds.Dppd)tupledArg).Item.K)) }) });
                }
            case X64instr.I_M128sXds.Tags.Dpps:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
                        DataFormats.JSON.Value.String("Dpps"),
                        DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_M128sXds.Dpps)tupledArg).Item.K)) }) });
                }
            case X64instr.I_M128sXds.Tags.Haddpd:
                {
                    return DataFormats.JSON.Value.String("Haddpd");
                }
            case X64instr.I_M128sXds.Tags.Haddps:
                {
                    return DataFormats.JSON.Value.String("Haddps");
                }
            case X64instr.I_M128sXds.Tags.Hsubpd:
                {
                    return DataFormats.JSON.Value.String("Hsubpd");
                }
            case X64instr.I_M128sXds.Tags.Hsubps:
                {
                    return DataFormats.JSON.Value.String("Hsubps");
                }
            case X64instr.I_M128sXds.Tags.Maxpd:
                {
                    return DataFormats.JSON.Value.String("Maxpd");
                }
            case X64instr.I_M128sXds.Tags.Maxps:
                {
                    return DataFormats.JSON.Value.String("Maxps");
                }
            case X64instr.I_M128sXds.Tags.Minpd:
                {
                    return DataFormats.JSON.Value.String("Minpd");
                }
            case X64instr.I_M128sXds.Tags.Minps:
                {
                    return DataFormats.JSON.Value.String("Minps");
                }
            // Mpsadbw is the only case in the Pm/Ps range that encodes a K. The neighbouring
            // Pmaddwd-style and Psadbw cases are plain names.
            case X64instr.I_M128sXds.Tags.Mpsadbw:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Mpsadbw"),
                    DataFormats.JSON.Value.Assoc(new[] {
                    Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M128sXds.Mpsadbw)tupledArg).Item.K)) }) });
                }
            case X64instr.I_M128sXds.Tags.Mulpd:
                {
                    return DataFormats.JSON.Value.String("Mulpd");
                }
            case X64instr.I_M128sXds.Tags.Mulps:
                {
                    return DataFormats.JSON.Value.String("Mulps");
                }
            case X64instr.I_M128sXds.Tags.Orpd:
                {
                    return DataFormats.JSON.Value.String("Orpd");
                }
            case X64instr.I_M128sXds.Tags.Orps:
                {
                    return DataFormats.JSON.Value.String("Orps");
                }
            // The pack cases emit constant strings. Signed and unsigned variants differ only in
            // the name text.
            case X64instr.I_M128sXds.Tags.Packssdw:
                {
                    return DataFormats.JSON.Value.String("Packssdw");
                }
            case X64instr.I_M128sXds.Tags.Packsswb:
                {
                    return DataFormats.JSON.Value.String("Packsswb");
                }
            case X64instr.I_M128sXds.Tags.Packusdw:
                {
                    return DataFormats.JSON.Value.String("Packusdw");
                }
            case X64instr.I_M128sXds.Tags.Packuswb:
                {
                    return DataFormats.JSON.Value.String("Packuswb");
                }
            // The integer add cases from Paddb to Paddw, including the saturating ones, read no
            // field. Each returns its name.
            case X64instr.I_M128sXds.Tags.Paddb:
                {
                    return DataFormats.JSON.Value.String("Paddb");
                }
            case X64instr.I_M128sXds.Tags.Paddd:
                {
                    return DataFormats.JSON.Value.String("Paddd");
                }
            case X64instr.I_M128sXds.Tags.Paddq:
                {
                    return DataFormats.JSON.Value.String("Paddq");
                }
            case X64instr.I_M128sXds.Tags.Paddsb:
                {
                    return DataFormats.JSON.Value.String("Paddsb");
                }
            case X64instr.I_M128sXds.Tags.Paddsw:
                {
                    return DataFormats.JSON.Value.String("Paddsw");
                }
            case X64instr.I_M128sXds.Tags.Paddusb:
                {
                    return DataFormats.JSON.Value.String("Paddusb");
                }
            case X64instr.I_M128sXds.Tags.Paddusw:
                {
                    return DataFormats.JSON.Value.String("Paddusw");
                }
            case X64instr.I_M128sXds.Tags.Paddw:
                {
                    return DataFormats.JSON.Value.String("Paddw");
                }
            case X64instr.I_M128sXds.Tags.Pand:
                {
                    return DataFormats.JSON.Value.String("Pand");
                }
            case X64instr.I_M128sXds.Tags.Pandn:
                {
                    return DataFormats.JSON.Value.String("Pandn");
                }
            case X64instr.I_M128sXds.Tags.Pavgb:
                {
                    return DataFormats.JSON.Value.String("Pavgb");
                }
            case X64instr.I_M128sXds.Tags.Pavgw:
                {
                    return DataFormats.JSON.Value.String("Pavgw");
                }
            // Pblendvb is a bare name, while Pblendw just below carries a Lit. The same pattern
            // holds for Blendvpd versus Blendpd.
            case X64instr.I_M128sXds.Tags.Pblendvb:
                {
                    return DataFormats.JSON.Value.String("Pblendvb");
                }
            // The array is built as [name, {"K": EncodeExpr(Item.K)}]. Its K object is the second
            // and last element.
            case X64instr.I_M128sXds.Tags.Pblendw:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Pblendw"),
                    DataFormats.JSON.Value.Assoc(new[] {
                    Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M128sXds.Pblendw)tupledArg).Item.K)) }) });
                }
            // Pclmulqdq reads its Lit in the same way as the blend and compare cases, giving a
            // two-element array.
            case X64instr.I_M128sXds.Tags.Pclmulqdq:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
                        DataFormats.JSON.Value.String("Pclmulqdq"),
                        DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_M128sXds.Pclmulqdq)tupledArg).Item.K)) }) });
                }
            // The compare-equal and compare-greater cases carry no encoded literal, so they
            // serialize to the bare name.
            case X64instr.I_M128sXds.Tags.Pcmpeqb:
                {
                    return DataFormats.JSON.Value.String("Pcmpeqb");
                }
            case X64instr.I_M128sXds.Tags.Pcmpeqd:
                {
                    return DataFormats.JSON.Value.String("Pcmpeqd");
                }
            case X64instr.I_M128sXds.Tags.Pcmpeqq:
                {
                    return DataFormats.JSON.Value.String("Pcmpeqq");
                }
            case X64instr.I_M128sXds.Tags.Pcmpeqw:
                {
                    return DataFormats.JSON.Value.String("Pcmpeqw");
                }
            case X64instr.I_M128sXds.Tags.Pcmpgtb:
                {
                    return DataFormats.JSON.Value.String("Pcmpgtb");
                }
            case X64instr.I_M128sXds.Tags.Pcmpgtd:
                {
                    return DataFormats.JSON.Value.String("Pcmpgtd");
                }
            case X64instr.I_M128sXds.Tags.Pcmpgtq:
                {
                    return DataFormats.JSON.Value.String("Pcmpgtq");
                }
            case X64instr.I_M128sXds.Tags.Pcmpgtw:
                {
                    return DataFormats.JSON.Value.String("Pcmpgtw");
                }
            case X64instr.I_M128sXds.Tags.Phaddd:
                {
                    return DataFormats.JSON.Value.String("Phaddd");
                }
            case X64instr.I_M128sXds.Tags.Phaddsw:
                {
                    return DataFormats.JSON.Value.String("Phaddsw");
                }
            case X64instr.I_M128sXds.Tags.Phaddw:
                {
                    return DataFormats.JSON.Value.String("Phaddw");
                }
            case X64instr.I_M128sXds.Tags.Phsubd:
                {
                    return DataFormats.JSON.Value.String("Phsubd");
                }
            case X64instr.I_M128sXds.Tags.Phsubsw:
                {
                    return DataFormats.JSON.Value.String("Phsubsw");
                }
            case X64instr.I_M128sXds.Tags.Phsubw:
                {
                    return DataFormats.JSON.Value.String("Phsubw");
                }
            // The multiply-add, max, min and multiply cases through Pmuludq are all constant
            // strings.
            case X64instr.I_M128sXds.Tags.Pmaddubsw:
                {
                    return DataFormats.JSON.Value.String("Pmaddubsw");
                }
            case X64instr.I_M128sXds.Tags.Pmaddwd:
                {
                    return DataFormats.JSON.Value.String("Pmaddwd");
                }
            case X64instr.I_M128sXds.Tags.Pmaxsb:
                {
                    return DataFormats.JSON.Value.String("Pmaxsb");
                }
            case X64instr.I_M128sXds.Tags.Pmaxsd:
                {
                    return DataFormats.JSON.Value.String("Pmaxsd");
                }
            case X64instr.I_M128sXds.Tags.Pmaxsw:
                {
                    return DataFormats.JSON.Value.String("Pmaxsw");
                }
            case X64instr.I_M128sXds.Tags.Pmaxub:
                {
                    return DataFormats.JSON.Value.String("Pmaxub");
                }
            case X64instr.I_M128sXds.Tags.Pmaxud:
                {
                    return DataFormats.JSON.Value.String("Pmaxud");
                }
            case X64instr.I_M128sXds.Tags.Pmaxuw:
                {
                    return DataFormats.JSON.Value.String("Pmaxuw");
                }
            case X64instr.I_M128sXds.Tags.Pminsb:
                {
                    return DataFormats.JSON.Value.String("Pminsb");
                }
            case X64instr.I_M128sXds.Tags.Pminsd:
                {
                    return DataFormats.JSON.Value.String("Pminsd");
                }
            case X64instr.I_M128sXds.Tags.Pminsw:
                {
                    return DataFormats.JSON.Value.String("Pminsw");
                }
            case X64instr.I_M128sXds.Tags.Pminub:
                {
                    return DataFormats.JSON.Value.String("Pminub");
                }
            case X64instr.I_M128sXds.Tags.Pminud:
                {
                    return DataFormats.JSON.Value.String("Pminud");
                }
            case X64instr.I_M128sXds.Tags.Pminuw:
                {
                    return DataFormats.JSON.Value.String("Pminuw");
                }
            case X64instr.I_M128sXds.Tags.Pmuldq:
                {
                    return DataFormats.JSON.Value.String("Pmuldq");
                }
            case X64instr.I_M128sXds.Tags.Pmulhrsw:
                {
                    return DataFormats.JSON.Value.String("Pmulhrsw");
                }
            case X64instr.I_M128sXds.Tags.Pmulhuw:
                {
                    return DataFormats.JSON.Value.String("Pmulhuw");
                }
            case X64instr.I_M128sXds.Tags.Pmulhw:
                {
                    return DataFormats.JSON.Value.String("Pmulhw");
                }
            case X64instr.I_M128sXds.Tags.Pmulld:
                {
                    return DataFormats.JSON.Value.String("Pmulld");
                }
            case X64instr.I_M128sXds.Tags.Pmullw:
                {
                    return DataFormats.JSON.Value.String("Pmullw");
                }
            case X64instr.I_M128sXds.Tags.Pmuludq:
                {
                    return DataFormats.JSON.Value.String("Pmuludq");
                }
            case X64instr.I_M128sXds.Tags.Por:
                {
                    return DataFormats.JSON.Value.String("Por");
                }
            case X64instr.I_M128sXds.Tags.Psadbw:
                {
                    return DataFormats.JSON.Value.String("Psadbw");
                }
            // Pshufb emits only its name. Shufpd and Shufps further down carry a Lit and emit
            // arrays.
            case X64instr.I_M128sXds.Tags.Pshufb:
                {
                    return DataFormats.JSON.Value.String("Pshufb");
                }
            case X64instr.I_M128sXds.Tags.Psignb:
                {
                    return DataFormats.JSON.Value.String("Psignb");
                }
            case X64instr.I_M128sXds.Tags.Psignd:
                {
                    return DataFormats.JSON.Value.String("Psignd");
                }
            case X64instr.I_M128sXds.Tags.Psignw:
                {
                    return DataFormats.JSON.Value.String("Psignw");
                }
            // Pslld here is a bare string, while VectorShiftToJson writes its own Pslld as an
            // array with a K object. The text "Pslld" alone does not identify which union produced
            // it, but the JSON shape does. The same holds for the other shift names below.
            case X64instr.I_M128sXds.Tags.Pslld:
                {
                    return DataFormats.JSON.Value.String("Pslld");
                }
            case X64instr.I_M128sXds.Tags.Psllq:
                {
                    return DataFormats.JSON.Value.String("Psllq");
                }
            case X64instr.I_M128sXds.Tags.Psllw:
                {
                    return DataFormats.JSON.Value.String("Psllw");
                }
            case X64instr.I_M128sXds.Tags.Psrad:
                {
                    return DataFormats.JSON.Value.String("Psrad");
                }
            case X64instr.I_M128sXds.Tags.Psraw:
                {
                    return DataFormats.JSON.Value.String("Psraw");
                }
            case X64instr.I_M128sXds.Tags.Psrld:
                {
                    return DataFormats.JSON.Value.String("Psrld");
                }
            case X64instr.I_M128sXds.Tags.Psrlq:
                {
                    return DataFormats.JSON.Value.String("Psrlq");
                }
            case X64instr.I_M128sXds.Tags.Psrlw:
                {
                    return DataFormats.JSON.Value.String("Psrlw");
                }
            // The subtract cases from Psubb to Psubw, including the saturating ones, return
            // constant names.
            case X64instr.I_M128sXds.Tags.Psubb:
                {
                    return DataFormats.JSON.Value.String("Psubb");
                }
            case X64instr.I_M128sXds.Tags.Psubd:
                {
                    return DataFormats.JSON.Value.String("Psubd");
                }
            case X64instr.I_M128sXds.Tags.Psubq:
                {
                    return DataFormats.JSON.Value.String("Psubq");
                }
            case X64instr.I_M128sXds.Tags.Psubsb:
                {
                    return DataFormats.JSON.Value.String("Psubsb");
                }
            case X64instr.I_M128sXds.Tags.Psubsw:
                {
                    return DataFormats.JSON.Value.String("Psubsw");
                }
            case X64instr.I_M128sXds.Tags.Psubusb:
                {
                    return DataFormats.JSON.Value.String("Psubusb");
                }
            case X64instr.I_M128sXds.Tags.Psubusw:
                {
                    return DataFormats.JSON.Value.String("Psubusw");
                }
            case X64instr.I_M128sXds.Tags.Psubw:
                {
                    return DataFormats.JSON.Value.String("Psubw");
                }
            // The unpack cases read no field of the value. Each yields a JSON string equal to its
            // case name.
            case X64instr.I_M128sXds.Tags.Punpckhbw:
                {
                    return DataFormats.JSON.Value.String("Punpckhbw");
                }
            case X64instr.I_M128sXds.Tags.Punpckhdq:
                {
                    return DataFormats.JSON.Value.String("Punpckhdq");
                }
            case X64instr.I_M128sXds.Tags.Punpckhqdq:
                {
                    return DataFormats.JSON.Value.String("Punpckhqdq");
                }
            case X64instr.I_M128sXds.Tags.Punpckhwd:
                {
                    return DataFormats.JSON.Value.String("Punpckhwd");
                }
            case X64instr.I_M128sXds.Tags.Punpcklbw:
                {
                    return DataFormats.JSON.Value.String("Punpcklbw");
                }
            case X64instr.I_M128sXds.Tags.Punpckldq:
                {
                    return DataFormats.JSON.Value.String("Punpckldq");
                }
            case X64instr.I_M128sXds.Tags.Punpcklqdq:
                {
                    return DataFormats.JSON.Value.String("Punpcklqdq");
                }
            case X64instr.I_M128sXds.Tags.Punpcklwd:
                {
                    return DataFormats.JSON.Value.String("Punpcklwd");
                }
            case X64instr.I_M128sXds.Tags.Pxor:
                {
                    return DataFormats.JSON.Value.String("Pxor");
                }
            // Shufpd produces ["Shufpd", {"K": EncodeExpr(K)}]. The cast matches the branch tag.
            case X64instr.I_M128sXds.Tags.Shufpd:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Shufpd"),
                    DataFormats.JSON.Value.Assoc(new[] {
                    Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(((X64instr.I_M128sXds.Shufpd)tupledArg).Item.K)) }) });
                }
            // Shufps has the same two-element shape as Shufpd, with its own case type in the cast.
            case X64instr.I_M128sXds.Tags.Shufps:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
                        DataFormats.JSON.Value.String("Shufps"),
                        DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_M128sXds.Shufps)tupledArg).Item.K)) }) });
                }
            case X64instr.I_M128sXds.Tags.Subpd:
                {
                    return DataFormats.JSON.Value.String("Subpd");
                }
            case X64instr.I_M128sXds.Tags.Subps:
                {
                    return DataFormats.JSON.Value.String("Subps");
                }
            case X64instr.I_M128sXds.Tags.Unpckhpd:
                {
                    return DataFormats.JSON.Value.String("Unpckhpd");
                }
            case X64instr.I_M128sXds.Tags.Unpckhps:
                {
                    return DataFormats.JSON.Value.String("Unpckhps");
                }
            case X64instr.I_M128sXds.Tags.Unpcklpd:
                {
                    return DataFormats.JSON.Value.String("Unpcklpd");
                }
            case X64instr.I_M128sXds.Tags.Unpcklps:
                {
                    return DataFormats.JSON.Value.String("Unpcklps");
                }
            case X64instr.I_M128sXds.Tags.Xorpd:
                {
                    return DataFormats.JSON.Value.String("Xorpd");
                }
            // Reached for Xorps and for any tag without a label above. This branch returns the
            // constant "Xorps" and never inspects the value.
            default:
                {
                    return DataFormats.JSON.Value.String("Xorps");
                }
        };
    }

    /// <summary>
    /// Encodes an I_Xds. Every branch, default included, emits an array: the name, followed by one
    /// {"K": EncodeExpr(...)} object per Lit. Extrq holds two Lits and yields a three-element
    /// array, while each other case reads a single Item.K. The default branch casts to I_Xds.Psrlw,
    /// so a tag without its own label throws InvalidCastException unless the value is that type.
    /// </summary>
    internal static DataFormats.JSON.Value VectorShiftToJson(X64instr.I_Xds instr)
    {
        // The local is the same object as instr. It serves both the switch and the downcasts in
        // each case.
        X64instr.I_Xds tupledArg = instr;
        // Each label is a distinct tag, so case order does not matter. Every branch returns an
        // array, so no result from this method is a bare string.
        switch (tupledArg.Tag)
        {
            // Extrq is the only case in this file with two Lits. They sit in Item1 and Item2
            // rather than in a single Item.
            case X64instr.I_Xds.Tags.Extrq:
                {
                    // The cast is valid because Tag was Extrq. Binding the cast result once lets
                    // both Items be read without casting twice.
                    var e = (X64instr.I_Xds.Extrq)tupledArg;
                    // Item2 is read before Item1, but the array below places Item1's object first.
                    // The output order therefore follows the Item numbering, not the order of
                    // these reads.
                    X64instr.Lit second = e.Item2;
                    X64instr.Lit first = e.Item1;
                    // For literals a and b in Item1 and Item2, the result is ["Extrq", {"K":
                    // EncodeExpr(a.K)}, {"K": EncodeExpr(b.K)}]. Each literal gets its own one-key
                    // object rather than sharing one, since an object cannot hold the key "K"
                    // twice.
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Extrq"),
                    DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(first.K)) }),
                    DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K", EncodeExpr(second.K)) }) });
                }
            // Pslld in this union carries a Lit and becomes ["Pslld", {"K": ...}].
            // PackedVectorToJson writes its Pslld as a plain string instead.
            case X64instr.I_Xds.Tags.Pslld:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
                        DataFormats.JSON.Value.String("Pslld"),
                        DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_Xds.Pslld)tupledArg).Item.K)) }) });
                }
            // Pslldq has no counterpart in PackedVectorToJson. It appears only here, in the array
            // form.
            case X64instr.I_Xds.Tags.Pslldq:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
                        DataFormats.JSON.Value.String("Pslldq")
                        ,
                        DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_Xds.Pslldq)tupledArg).Item.K)) }) });
                }
            // This branch uses the same two-element shape as Pslld. Only the name and the cast
            // target differ.
            case X64instr.I_Xds.Tags.Psllq:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
                        DataFormats.JSON.Value.String("Psllq"),
                            DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_Xds.Psllq)tupledArg).Item.K)) }) });
                }
            case X64instr.I_Xds.Tags.Psllw:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Psllw"),
                        DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_Xds.Psllw)tupledArg).Item.K)) }) });
                }
            // The arithmetic right shifts encode their K exactly as the left shifts do. The output
            // alone does not distinguish a count from any other literal.
            case X64instr.I_Xds.Tags.Psrad:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Psrad")
                        , DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_Xds.Psrad)tupledArg).Item.K)) }) });
                }
            case X64instr.I_Xds.Tags.Psraw:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
                        DataFormats.JSON.Value.String("Psraw"),
                        DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_Xds.Psraw)tupledArg).Item.K)) }) });
                }
            // Psrld here gives an array, while PackedVectorToJson gives the bare string "Psrld".
            // The JSON shape keeps them apart.
            case X64instr.I_Xds.Tags.Psrld:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Psrld"),
                    DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                        EncodeExpr(((X64instr.I_Xds.Psrld)tupledArg).Item.K)) }) });
                }
            // Like Pslldq, Psrldq appears only in this union. Its Item.K is encoded in the usual
            // {"K": ...} object.
            case X64instr.I_Xds.Tags.Psrldq:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
                        DataFormats.JSON.Value.String("Psrldq"),
                        DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_Xds.Psrldq)tupledArg).Item.K)) }) });
                }
            // This branch has the same shape as the other single-literal shifts. The downcast is
            // tied to the Psrlq tag.
            case X64instr.I_Xds.Tags.Psrlq:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
                        DataFormats.JSON.Value.String("Psrlq"),
                        DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_Xds.Psrlq)tupledArg).Item.K)) }) });
                }
            // Handles Psrlw and any unlabelled tag. Unlike the default branches in
            // DoubleScalarToJson and PackedVectorToJson, this one reads Item.K through a cast to
            // I_Xds.Psrlw, so a case added to I_Xds needs its own label above.
            default:
                {
                    return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] {
                        DataFormats.JSON.Value.String("Psrlw"),
                        DataFormats.JSON.Value.Assoc(new[] { Tuple.Create<string, DataFormats.JSON.Value>("K",
                            EncodeExpr(((X64instr.I_Xds.Psrlw)tupledArg).Item.K)) }) });
                }
        };
    }
}
