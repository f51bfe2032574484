public static partial class AstIO
{
    /// <summary>
    /// Encodes a 16-bit single-register operation in one of two shapes. An operation that takes no
    /// literal becomes a bare JSON string such as "Decw". An operation with a literal becomes a
    /// two-element array, for example ["Addw", {"K": &lt;expr&gt;}]. Readers must accept both
    /// shapes. The tag strings are the stored format, so renaming one breaks data already written.
    /// </summary>
    internal static DataFormats.JSON.Value EncodeR16Op(X64instr.I_R16ds op)
    {
        switch (op.Tag)
        {
            case X64instr.I_R16ds.Tags.Addw:
            {
                X64instr.I_R16ds.Addw addw;
                // Each case that carries a literal casts to its subtype to reach Item. The K value
                // is handed to EncodeExpr unchanged, so the literal's shape comes entirely from
                // EncodeExpr.
                var literal = (addw = (X64instr.I_R16ds.Addw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Addw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Andw:
            {
                X64instr.I_R16ds.Andw andw;
                var literal = (andw = (X64instr.I_R16ds.Andw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Andw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Btcw:
            {
                X64instr.I_R16ds.Btcw btcw;
                var literal = (btcw = (X64instr.I_R16ds.Btcw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btcw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Btrw:
            {
                X64instr.I_R16ds.Btrw btrw;
                var literal = (btrw = (X64instr.I_R16ds.Btrw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btrw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Btsw:
            {
                X64instr.I_R16ds.Btsw btsw;
                var literal = (btsw = (X64instr.I_R16ds.Btsw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btsw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Dec, Inc, Neg and Not take no literal, so they are emitted as a plain string with no
            // "K" object.
            case X64instr.I_R16ds.Tags.Decw:
            {
                return DataFormats.JSON.Value.String("Decw");
            }

            case X64instr.I_R16ds.Tags.Imulw:
            {
                X64instr.I_R16ds.Imulw imulw;
                var literal = (imulw = (X64instr.I_R16ds.Imulw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Imulw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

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

            case X64instr.I_R16ds.Tags.Orw:
            {
                X64instr.I_R16ds.Orw orw;
                var literal = (orw = (X64instr.I_R16ds.Orw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Orw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Rclw:
            {
                X64instr.I_R16ds.Rclw rclw;
                var literal = (rclw = (X64instr.I_R16ds.Rclw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rclw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Rcrw:
            {
                X64instr.I_R16ds.Rcrw rcrw;
                var literal = (rcrw = (X64instr.I_R16ds.Rcrw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rcrw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Rolw:
            {
                X64instr.I_R16ds.Rolw rolw;
                var literal = (rolw = (X64instr.I_R16ds.Rolw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rolw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Rorw:
            {
                X64instr.I_R16ds.Rorw rorw;
                var literal = (rorw = (X64instr.I_R16ds.Rorw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rorw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Sarw:
            {
                X64instr.I_R16ds.Sarw sarw;
                var literal = (sarw = (X64instr.I_R16ds.Sarw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sarw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Sbbw:
            {
                X64instr.I_R16ds.Sbbw sbbw;
                var literal = (sbbw = (X64instr.I_R16ds.Sbbw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sbbw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Shlw:
            {
                X64instr.I_R16ds.Shlw shlw;
                var literal = (shlw = (X64instr.I_R16ds.Shlw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shlw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Shrw:
            {
                X64instr.I_R16ds.Shrw shrw;
                var literal = (shrw = (X64instr.I_R16ds.Shrw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shrw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Subw:
            {
                X64instr.I_R16ds.Subw subw;
                var literal = (subw = (X64instr.I_R16ds.Subw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Subw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R16ds.Tags.Xorw:
            {
                X64instr.I_R16ds.Xorw xorw;
                var literal = (xorw = (X64instr.I_R16ds.Xorw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Xorw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // The Adcw branch also serves as the default. A tag with no case of its own reaches
            // the cast to Adcw, and that cast throws InvalidCastException for any other subtype.
            // Any new case must be added above this branch.
            case X64instr.I_R16ds.Tags.Adcw:
            default:
            {
                X64instr.I_R16ds.Adcw adcw;
                var literal = (adcw = (X64instr.I_R16ds.Adcw)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Adcw"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }
        }
    }

    /// <summary>
    /// Encodes a 32-bit single-register operation with the same two shapes as EncodeR16Op. Bswapl,
    /// Decl, Incl, Negl and Notl are bare strings. Every other case is [name, {"K": &lt;expr&gt;}].
    /// </summary>
    internal static DataFormats.JSON.Value EncodeR32Op(X64instr.I_R32ds op)
    {
        switch (op.Tag)
        {
            case X64instr.I_R32ds.Tags.Addl:
            {
                X64instr.I_R32ds.Addl addl;
                var literal = (addl = (X64instr.I_R32ds.Addl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Addl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Andl:
            {
                X64instr.I_R32ds.Andl andl;
                var literal = (andl = (X64instr.I_R32ds.Andl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Andl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Bswapl has no 16-bit counterpart in EncodeR16Op, so it only appears in the 32-bit
            // and 64-bit sets.
            case X64instr.I_R32ds.Tags.Bswapl:
            {
                return DataFormats.JSON.Value.String("Bswapl");
            }

            case X64instr.I_R32ds.Tags.Btcl:
            {
                X64instr.I_R32ds.Btcl btcl;
                var literal = (btcl = (X64instr.I_R32ds.Btcl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btcl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Btrl:
            {
                X64instr.I_R32ds.Btrl btrl;
                var literal = (btrl = (X64instr.I_R32ds.Btrl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btrl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Btsl:
            {
                X64instr.I_R32ds.Btsl btsl;
                var literal = (btsl = (X64instr.I_R32ds.Btsl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btsl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Decl:
            {
                return DataFormats.JSON.Value.String("Decl");
            }

            case X64instr.I_R32ds.Tags.Imull:
            {
                X64instr.I_R32ds.Imull imull;
                var literal = (imull = (X64instr.I_R32ds.Imull)op).Item;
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
                X64instr.I_R32ds.Orl orl;
                var literal = (orl = (X64instr.I_R32ds.Orl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Orl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Rcll:
            {
                X64instr.I_R32ds.Rcll rcll;
                var literal = (rcll = (X64instr.I_R32ds.Rcll)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rcll"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Rcrl:
            {
                X64instr.I_R32ds.Rcrl rcrl;
                var literal = (rcrl = (X64instr.I_R32ds.Rcrl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rcrl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Roll:
            {
                X64instr.I_R32ds.Roll roll;
                var literal = (roll = (X64instr.I_R32ds.Roll)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Roll"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Rorl:
            {
                X64instr.I_R32ds.Rorl rorl;
                var literal = (rorl = (X64instr.I_R32ds.Rorl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rorl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Sarl:
            {
                X64instr.I_R32ds.Sarl sarl;
                var literal = (sarl = (X64instr.I_R32ds.Sarl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sarl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Sbbl:
            {
                X64instr.I_R32ds.Sbbl sbbl;
                var literal = (sbbl = (X64instr.I_R32ds.Sbbl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sbbl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Shll:
            {
                X64instr.I_R32ds.Shll shll;
                var literal = (shll = (X64instr.I_R32ds.Shll)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shll"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Shrl:
            {
                X64instr.I_R32ds.Shrl shrl;
                var literal = (shrl = (X64instr.I_R32ds.Shrl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shrl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Subl:
            {
                X64instr.I_R32ds.Subl subl;
                var literal = (subl = (X64instr.I_R32ds.Subl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Subl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R32ds.Tags.Xorl:
            {
                X64instr.I_R32ds.Xorl xorl;
                var literal = (xorl = (X64instr.I_R32ds.Xorl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Xorl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // The Adcl branch also serves as the default. A tag with no case of its own reaches
            // the cast to Adcl, and that cast throws InvalidCastException for any other subtype.
            // Any new case must be added above this branch.
            case X64instr.I_R32ds.Tags.Adcl:
            default:
            {
                X64instr.I_R32ds.Adcl adcl;
                var literal = (adcl = (X64instr.I_R32ds.Adcl)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Adcl"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }
        }
    }

    /// <summary>
    /// Same encoding rules as EncodeR16Op, for the 64-bit forms. Every case name ends in "q" here,
    /// which keeps the tag strings distinct from the 16- and 32-bit sets and from each other.
    /// </summary>
    internal static DataFormats.JSON.Value EncodeR64Op(X64instr.I_R64ds op)
    {
        switch (op.Tag)
        {
            case X64instr.I_R64ds.Tags.Addq:
            {
                X64instr.I_R64ds.Addq addq;
                var literal = (addq = (X64instr.I_R64ds.Addq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Addq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Andq:
            {
                X64instr.I_R64ds.Andq andq;
                var literal = (andq = (X64instr.I_R64ds.Andq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Andq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // Operations without a literal, Bswapq, Decq, Incq, Negq and Notq, are emitted as bare
            // strings.
            case X64instr.I_R64ds.Tags.Bswapq:
            {
                return DataFormats.JSON.Value.String("Bswapq");
            }

            case X64instr.I_R64ds.Tags.Btcq:
            {
                X64instr.I_R64ds.Btcq btcq;
                var literal = (btcq = (X64instr.I_R64ds.Btcq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btcq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Btrq:
            {
                X64instr.I_R64ds.Btrq btrq;
                var literal = (btrq = (X64instr.I_R64ds.Btrq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btrq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Btsq:
            {
                X64instr.I_R64ds.Btsq btsq;
                var literal = (btsq = (X64instr.I_R64ds.Btsq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Btsq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Decq:
            {
                return DataFormats.JSON.Value.String("Decq");
            }

            case X64instr.I_R64ds.Tags.Imulq:
            {
                X64instr.I_R64ds.Imulq imulq;
                var literal = (imulq = (X64instr.I_R64ds.Imulq)op).Item;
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
                X64instr.I_R64ds.Orq orq;
                var literal = (orq = (X64instr.I_R64ds.Orq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Orq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Rclq:
            {
                X64instr.I_R64ds.Rclq rclq;
                var literal = (rclq = (X64instr.I_R64ds.Rclq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rclq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Rcrq:
            {
                X64instr.I_R64ds.Rcrq rcrq;
                var literal = (rcrq = (X64instr.I_R64ds.Rcrq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rcrq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Rolq:
            {
                X64instr.I_R64ds.Rolq rolq;
                var literal = (rolq = (X64instr.I_R64ds.Rolq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rolq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Rorq:
            {
                X64instr.I_R64ds.Rorq rorq;
                var literal = (rorq = (X64instr.I_R64ds.Rorq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Rorq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Sarq:
            {
                X64instr.I_R64ds.Sarq sarq;
                var literal = (sarq = (X64instr.I_R64ds.Sarq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sarq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Sbbq:
            {
                X64instr.I_R64ds.Sbbq sbbq;
                var literal = (sbbq = (X64instr.I_R64ds.Sbbq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Sbbq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Shlq:
            {
                X64instr.I_R64ds.Shlq shlq;
                var literal = (shlq = (X64instr.I_R64ds.Shlq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shlq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Shrq:
            {
                X64instr.I_R64ds.Shrq shrq;
                var literal = (shrq = (X64instr.I_R64ds.Shrq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Shrq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Subq:
            {
                X64instr.I_R64ds.Subq subq;
                var literal = (subq = (X64instr.I_R64ds.Subq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Subq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            case X64instr.I_R64ds.Tags.Xorq:
            {
                X64instr.I_R64ds.Xorq xorq;
                var literal = (xorq = (X64instr.I_R64ds.Xorq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Xorq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // The Adcq branch also serves as the default. A tag with no case of its own reaches
            // the cast to Adcq, and that cast throws InvalidCastException for any other subtype. A
            // new union case therefore needs its own branch above this one.
            case X64instr.I_R64ds.Tags.Adcq:
            default:
            {
                X64instr.I_R64ds.Adcq adcq;
                var literal = (adcq = (X64instr.I_R64ds.Adcq)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Adcq"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }
        }
    }

    /// <summary>
    /// Wraps the operand twice, so the result has the shape {"S": {"S": &lt;encoded
    /// operand.S&gt;}}. The outer key names the argument slot and the inner key names the operand's
    /// own field. A reader must unwrap both levels.
    /// </summary>
    internal static DataFormats.JSON.Value EncodeNR64Args(X64instr.Iargs_S<X64instr.NR64> x)
    {
        {
            global::System.Tuple<string, DataFormats.JSON.Value>[] fields;
            // The array has exactly one slot because "S" is the only argument. Adding a field
            // means growing this size and writing the next index.
            var target = fields = new global::System.Tuple<string, DataFormats.JSON.Value>[1];
            int index = 0;
            var key = "S";
            var operand = x.S;
            // The encoder ejh is applied to operand.S, the inner value, not to the operand object
            // itself.
            target[index] = new global::System.Tuple<string, DataFormats.JSON.Value>(key, DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("S", ejh(operand.S))}));
            return DataFormats.JSON.Value.Assoc(fields);
        }
    }

    /// <summary>
    /// Same shape as EncodeNR64Args, {"S": {"S": ...}}, but the inner value is encoded with ejz
    /// instead of ejh.
    /// </summary>
    internal static DataFormats.JSON.Value EncodeNM64Args(X64instr.Iargs_S<X64instr.NM64> x)
    {
        {
            global::System.Tuple<string, DataFormats.JSON.Value>[] fields;
            // The array is sized for the single "S" field. The size and the index must change
            // together if another field is added.
            var target = fields = new global::System.Tuple<string, DataFormats.JSON.Value>[1];
            int index = 0;
            var key = "S";
            var operand = x.S;
            // The encoder ejz is applied to operand.S, the inner value, not to the operand object
            // itself.
            target[index] = new global::System.Tuple<string, DataFormats.JSON.Value>(key, DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("S", ejz(operand.S))}));
            return DataFormats.JSON.Value.Assoc(fields);
        }
    }

    /// <summary>
    /// Encodes an 8-bit source-register operation. Divb, Idivb, Imulb and Mulb carry no literal and
    /// become bare strings. Only Testb and Cmpb carry one and become [name, {"K": &lt;expr&gt;}].
    /// </summary>
    internal static DataFormats.JSON.Value EncodeR8Op(X64instr.I_R8s op)
    {
        switch (op.Tag)
        {
            case X64instr.I_R8s.Tags.Divb:
            {
                return DataFormats.JSON.Value.String("Divb");
            }

            case X64instr.I_R8s.Tags.Idivb:
            {
                return DataFormats.JSON.Value.String("Idivb");
            }

            case X64instr.I_R8s.Tags.Imulb:
            {
                return DataFormats.JSON.Value.String("Imulb");
            }

            case X64instr.I_R8s.Tags.Mulb:
            {
                return DataFormats.JSON.Value.String("Mulb");
            }

            // Testb is one of only two 8-bit cases that read a literal. The others are bare
            // strings.
            case X64instr.I_R8s.Tags.Testb:
            {
                X64instr.I_R8s.Testb testb;
                var literal = (testb = (X64instr.I_R8s.Testb)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Testb"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }

            // The Cmpb branch also serves as the default. A tag with no case of its own reaches
            // the cast to Cmpb, and that cast throws InvalidCastException for any other subtype.
            case X64instr.I_R8s.Tags.Cmpb:
            default:
            {
                X64instr.I_R8s.Cmpb cmpb;
                var literal = (cmpb = (X64instr.I_R8s.Cmpb)op).Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{DataFormats.JSON.Value.String("Cmpb"), DataFormats.JSON.Value.Assoc(new global::System.Tuple<string, DataFormats.JSON.Value>[]{new global::System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K))})});
            }
        }
    }
}
