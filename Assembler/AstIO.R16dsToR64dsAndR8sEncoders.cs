public static partial class AstIO
{
    /// <summary>
    /// Maps one I_R16ds value to JSON by switching on its Tag. Variants without a payload become a
    /// bare JSON string holding the variant name. Variants with a payload become a two-element
    /// array: the name, then an object with the single key "K" whose value is EncodeExpr of the
    /// payload's K. For example, an Addw whose K encodes to e becomes ["Addw", {"K": e}], and Decw
    /// becomes just "Decw". The result is therefore a string in some cases and an array in others.
    /// </summary>
    internal static DataFormats.JSON.Value EncodeR16Op(X64instr.I_R16ds op)
    {
        // Dispatch uses the Tag value, not a type test, so each cast below succeeds only when Tag
        // and the runtime subtype of op agree.
        switch (op.Tag)
        {
            // Every case that carries a payload has the same three steps: cast op to the nested
            // type for its tag, read Item, and encode Item.K through EncodeExpr. From case to case
            // only the name string and the cast type change.
            case X64instr.I_R16ds.Tags.Addw:
            {
                // Only the K field of Item is read, so nothing else in the payload reaches the
                // output. The cast is valid only because the case label has already matched Tag.
                var literal = ((X64instr.I_R16ds.Addw)op).Item;
                // The name string matches the variant name with the same casing, and the key is
                // the fixed literal "K". Changing either one changes the JSON this method produces
                // for every Addw value.
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Addw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Andw:
            {
                var literal = ((X64instr.I_R16ds.Andw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Andw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Btcw, Btrw and Btsw are each encoded as their own name with one "K" entry. They are
            // not grouped, so each keeps its own name string in the output.
            case X64instr.I_R16ds.Tags.Btcw:
            {
                var literal = ((X64instr.I_R16ds.Btcw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btcw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Btrw:
            {
                var literal = ((X64instr.I_R16ds.Btrw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btrw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Btsw:
            {
                var literal = ((X64instr.I_R16ds.Btsw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btsw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Decw has no payload, so no cast or Item read happens here. The output is the name as
            // a plain JSON string, with no array and no "K" object around it.
            case X64instr.I_R16ds.Tags.Decw:
            {
                return DataFormats.JSON.Value.String("Decw");
            }

            // Imulw uses the same array-plus-"K" form as Addw. Here a single EncodeExpr result is
            // the only operand that gets written.
            case X64instr.I_R16ds.Tags.Imulw:
            {
                var literal = ((X64instr.I_R16ds.Imulw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Imulw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Incw takes the same bare-string form as Decw, and Negw and Notw below do the same.
            // All four return before any cast.
            case X64instr.I_R16ds.Tags.Incw:
            {
                return DataFormats.JSON.Value.String("Incw");
            }

            case X64instr.I_R16ds.Tags.Negw:
            {
                return DataFormats.JSON.Value.String("Negw");
            }

            case X64instr.I_R16ds.Tags.Notw:
            {
                return DataFormats.JSON.Value.String("Notw");
            }

            // From here to Xorw, each case repeats the array-plus-"K" layout. Only the name
            // literal and the nested type in the cast differ.
            case X64instr.I_R16ds.Tags.Orw:
            {
                var literal = ((X64instr.I_R16ds.Orw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Orw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Rclw:
            {
                var literal = ((X64instr.I_R16ds.Rclw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rclw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Rcrw:
            {
                var literal = ((X64instr.I_R16ds.Rcrw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rcrw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Rolw:
            {
                var literal = ((X64instr.I_R16ds.Rolw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rolw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Rorw:
            {
                var literal = ((X64instr.I_R16ds.Rorw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rorw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Sarw:
            {
                var literal = ((X64instr.I_R16ds.Sarw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sarw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Sbbw:
            {
                var literal = ((X64instr.I_R16ds.Sbbw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sbbw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Shlw:
            {
                var literal = ((X64instr.I_R16ds.Shlw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shlw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Shrw:
            {
                var literal = ((X64instr.I_R16ds.Shrw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shrw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Subw:
            {
                var literal = ((X64instr.I_R16ds.Subw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Subw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Xorw:
            {
                var literal = ((X64instr.I_R16ds.Xorw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Xorw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Adcw shares its arm with default, so the switch returns a value on every path and
            // the method needs no return after it. Any tag with no case of its own above reaches
            // this arm and is cast to Adcw. A new I_R16ds variant therefore needs an explicit case
            // placed before this one.
            case X64instr.I_R16ds.Tags.Adcw:
            default:
            {
                // When Tag really is Adcw, Item.K is encoded exactly like the other payload cases.
                // The default label adds no separate handling.
                var literal = ((X64instr.I_R16ds.Adcw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Adcw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }
        }
    }

    /// <summary>
    /// Applies the EncodeR16Op scheme to I_R32ds, whose names end in "l" instead of "w".
    /// Payload-free variants yield a bare name string. The others yield [name, {"K":
    /// EncodeExpr(K)}]; for instance, Andl with K encoding to e gives ["Andl", {"K": e}]. Bswapl is
    /// a payload-free case here with no counterpart in EncodeR16Op.
    /// </summary>
    internal static DataFormats.JSON.Value EncodeR32Op(X64instr.I_R32ds op)
    {
        // The same Tag-driven dispatch is used, so each cast relies on Tag matching the subtype of
        // op.
        switch (op.Tag)
        {
            // Addl reads only Item.K and wraps its encoding under "K", the same as Addw does in
            // the 16-bit encoder.
            case X64instr.I_R32ds.Tags.Addl:
            {
                var literal = ((X64instr.I_R32ds.Addl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Addl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Andl:
            {
                var literal = ((X64instr.I_R32ds.Andl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Andl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Bswapl has no payload, so it returns the bare name string without a cast. That puts
            // it in the same shape group as Decl, Incl, Negl and Notl.
            case X64instr.I_R32ds.Tags.Bswapl:
            {
                return DataFormats.JSON.Value.String("Bswapl");
            }

            case X64instr.I_R32ds.Tags.Btcl:
            {
                var literal = ((X64instr.I_R32ds.Btcl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btcl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Btrl:
            {
                var literal = ((X64instr.I_R32ds.Btrl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btrl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Btsl:
            {
                var literal = ((X64instr.I_R32ds.Btsl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btsl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Decl, and Incl, Negl and Notl after it, return only their name as a string. None of
            // them touches Item.
            case X64instr.I_R32ds.Tags.Decl:
            {
                return DataFormats.JSON.Value.String("Decl");
            }

            // Imull carries a K payload in this set, so it is written as an array, not as a bare
            // string.
            case X64instr.I_R32ds.Tags.Imull:
            {
                var literal = ((X64instr.I_R32ds.Imull)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Imull"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Incl:
            {
                return DataFormats.JSON.Value.String("Incl");
            }

            case X64instr.I_R32ds.Tags.Negl:
            {
                return DataFormats.JSON.Value.String("Negl");
            }

            case X64instr.I_R32ds.Tags.Notl:
            {
                return DataFormats.JSON.Value.String("Notl");
            }

            case X64instr.I_R32ds.Tags.Orl:
            {
                var literal = ((X64instr.I_R32ds.Orl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Orl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Rcll, Rcrl, Roll and Rorl each emit their own name plus one "K" entry; the encoder
            // does not tell them apart in any other way.
            case X64instr.I_R32ds.Tags.Rcll:
            {
                var literal = ((X64instr.I_R32ds.Rcll)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rcll"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Rcrl:
            {
                var literal = ((X64instr.I_R32ds.Rcrl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rcrl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Roll:
            {
                var literal = ((X64instr.I_R32ds.Roll)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Roll"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Rorl:
            {
                var literal = ((X64instr.I_R32ds.Rorl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rorl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Sarl:
            {
                var literal = ((X64instr.I_R32ds.Sarl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sarl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Sbbl:
            {
                var literal = ((X64instr.I_R32ds.Sbbl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sbbl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Shll:
            {
                var literal = ((X64instr.I_R32ds.Shll)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shll"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Shrl:
            {
                var literal = ((X64instr.I_R32ds.Shrl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shrl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Subl:
            {
                var literal = ((X64instr.I_R32ds.Subl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Subl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Xorl:
            {
                var literal = ((X64instr.I_R32ds.Xorl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Xorl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Adcl is merged with default, so every path returns and any unlisted tag ends up at
            // the Adcl cast. New I_R32ds variants therefore need their own case above this arm.
            case X64instr.I_R32ds.Tags.Adcl:
            default:
            {
                // For a real Adcl value, the output is ["Adcl", {"K": EncodeExpr(K)}], the same as
                // the other payload cases.
                var literal = ((X64instr.I_R32ds.Adcl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Adcl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }
        }
    }

    /// <summary>
    /// Applies the same scheme to I_R64ds, with names ending in "q". Bswapq, Decq, Incq, Negq and
    /// Notq return bare strings, and every other case returns [name, {"K": EncodeExpr(K)}]. For
    /// example, Shlq with K encoding to e produces ["Shlq", {"K": e}].
    /// </summary>
    internal static DataFormats.JSON.Value EncodeR64Op(X64instr.I_R64ds op)
    {
        // Tag selects the case, and the cast in each payload case depends on Tag agreeing with the
        // runtime subtype.
        switch (op.Tag)
        {
            case X64instr.I_R64ds.Tags.Addq:
            {
                // As in the narrower encoders, only Item.K is taken from the payload.
                var literal = ((X64instr.I_R64ds.Addq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Addq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Andq:
            {
                var literal = ((X64instr.I_R64ds.Andq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Andq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Bswapq returns before any cast, because this variant is encoded as its name alone.
            case X64instr.I_R64ds.Tags.Bswapq:
            {
                return DataFormats.JSON.Value.String("Bswapq");
            }

            case X64instr.I_R64ds.Tags.Btcq:
            {
                var literal = ((X64instr.I_R64ds.Btcq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btcq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Btrq:
            {
                var literal = ((X64instr.I_R64ds.Btrq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btrq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Btsq:
            {
                var literal = ((X64instr.I_R64ds.Btsq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btsq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Decq, like Incq, Negq and Notq below it, is a bare name string. The array form is
            // used only where a K payload exists.
            case X64instr.I_R64ds.Tags.Decq:
            {
                return DataFormats.JSON.Value.String("Decq");
            }

            // Imulq follows the 16-bit and 32-bit encoders: one operand under "K".
            case X64instr.I_R64ds.Tags.Imulq:
            {
                var literal = ((X64instr.I_R64ds.Imulq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Imulq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Incq:
            {
                return DataFormats.JSON.Value.String("Incq");
            }

            case X64instr.I_R64ds.Tags.Negq:
            {
                return DataFormats.JSON.Value.String("Negq");
            }

            case X64instr.I_R64ds.Tags.Notq:
            {
                return DataFormats.JSON.Value.String("Notq");
            }

            case X64instr.I_R64ds.Tags.Orq:
            {
                var literal = ((X64instr.I_R64ds.Orq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Orq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Rclq:
            {
                var literal = ((X64instr.I_R64ds.Rclq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rclq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Rcrq:
            {
                var literal = ((X64instr.I_R64ds.Rcrq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rcrq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Rolq:
            {
                var literal = ((X64instr.I_R64ds.Rolq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rolq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Rorq:
            {
                var literal = ((X64instr.I_R64ds.Rorq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rorq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Sarq:
            {
                var literal = ((X64instr.I_R64ds.Sarq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sarq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Sbbq:
            {
                var literal = ((X64instr.I_R64ds.Sbbq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sbbq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // The shift cases Shlq and Shrq, like Sarq above, each write one "K" entry and nothing
            // else from their payload.
            case X64instr.I_R64ds.Tags.Shlq:
            {
                var literal = ((X64instr.I_R64ds.Shlq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shlq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Shrq:
            {
                var literal = ((X64instr.I_R64ds.Shrq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shrq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Subq:
            {
                var literal = ((X64instr.I_R64ds.Subq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Subq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Xorq:
            {
                var literal = ((X64instr.I_R64ds.Xorq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Xorq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Adcq shares the default arm, which keeps every path returning; an unlisted tag is
            // cast to Adcq here. A new I_R64ds variant needs a case placed before this one.
            case X64instr.I_R64ds.Tags.Adcq:
            default:
            {
                // For a genuine Adcq, the result is ["Adcq", {"K": EncodeExpr(K)}].
                var literal = ((X64instr.I_R64ds.Adcq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Adcq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }
        }
    }

    /// <summary>
    /// Builds a nested JSON object for an Iargs_S of NR64. The outer object has one key "S", and
    /// its value is another one-key object "S" holding ejh of the inner value. With ejh(x.S.S)
    /// written as v, the output is {"S": {"S": v}}. Each of the two Iargs_S/NR64 levels keeps its
    /// own "S" key, so the nesting in the output follows the nesting of the input.
    /// </summary>
    internal static DataFormats.JSON.Value EncodeNR64Args(X64instr.Iargs_S<X64instr.NR64> x)
    {
        {
            // The outer fields go into an array sized by hand before Assoc is called. Assoc
            // receives the entries in array order.
            global::System.Tuple<string, DataFormats.JSON.Value>[] fields;
            // The length of one matches the single field written below. Adding a field here means
            // growing this size and filling the new index before Assoc is called.
            fields = new global::System.Tuple<string, DataFormats.JSON.Value>[1];
            // The encoder ejh is applied to x.S.S, the inner value, not to the operand object x.S
            // itself.
            fields[0] = new global::System.Tuple<string, DataFormats.JSON.Value>("S", DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("S", ejh(x.S.S))}));
            // Returns the outer object; the inner object was already built inline while fields[0]
            // was filled.
            return DataFormats.JSON.Value.Assoc(fields);
        }
    }

    /// <summary>
    /// Mirrors EncodeNR64Args for an Iargs_S of NM64. The only changes are the element type and the
    /// inner encoder, ejz instead of ejh. The output shape is {"S": {"S": ejz(x.S.S)}}.
    /// </summary>
    internal static DataFormats.JSON.Value EncodeNM64Args(X64instr.Iargs_S<X64instr.NM64> x)
    {
        {
            // As in the NR64 version, a one-slot array holds the outer "S" entry until Assoc wraps
            // it.
            global::System.Tuple<string, DataFormats.JSON.Value>[] fields;
            fields = new global::System.Tuple<string, DataFormats.JSON.Value>[1];
            // The encoder ejz is applied to x.S.S, the inner value, not to the operand object x.S
            // itself.
            fields[0] = new global::System.Tuple<string, DataFormats.JSON.Value>("S", DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("S", ejz(x.S.S))}));
            // Returns the one-key outer object built from fields.
            return DataFormats.JSON.Value.Assoc(fields);
        }
    }

    /// <summary>
    /// Encodes I_R8s, a smaller set than the wider encoders, with names ending in "b". Divb, Idivb,
    /// Imulb and Mulb return bare name strings. Testb and Cmpb return [name, {"K": EncodeExpr(K)}].
    /// For example, Testb with K encoding to e gives ["Testb", {"K": e}].
    /// </summary>
    internal static DataFormats.JSON.Value EncodeR8Op(X64instr.I_R8s op)
    {
        // Tag drives dispatch here too, and only the Testb and Cmpb casts depend on it.
        switch (op.Tag)
        {
            // Divb, like Idivb, Mulb and Imulb after it, carries no payload and returns only its
            // name.
            case X64instr.I_R8s.Tags.Divb:
            {
                return DataFormats.JSON.Value.String("Divb");
            }

            case X64instr.I_R8s.Tags.Idivb:
            {
                return DataFormats.JSON.Value.String("Idivb");
            }

            // Unlike Imulw, Imull and Imulq, Imulb has no K here, so it takes the bare-string
            // form.
            case X64instr.I_R8s.Tags.Imulb:
            {
                return DataFormats.JSON.Value.String("Imulb");
            }

            case X64instr.I_R8s.Tags.Mulb:
            {
                return DataFormats.JSON.Value.String("Mulb");
            }

            // Testb is the only case besides Cmpb that reads a payload. Its K is encoded the same
            // way as in the other encoders.
            case X64instr.I_R8s.Tags.Testb:
            {
                var literal = ((X64instr.I_R8s.Testb)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Testb"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Cmpb shares the default arm, so every path returns. Any tag without an explicit case
            // above is cast to Cmpb, which means a new I_R8s variant needs its own case before
            // this one.
            case X64instr.I_R8s.Tags.Cmpb:
            default:
            {
                // For a real Cmpb, Item.K is encoded under "K", next to the "Cmpb" name string.
                var literal = ((X64instr.I_R8s.Cmpb)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Cmpb"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }
        }
    }
}
