/*
 * Turns the operand-form families of an x64 instruction tree into JSON values, using the helpers
 * imported from DataFormats.JSON, with one method per family. Each method switches on the
 * variant's Tag. Variants with no payload become a bare mnemonic string. Variants that carry an
 * item with a K field become a two-element array: the mnemonic, then a one-key object whose K
 * value comes from EncodeExpr. The methods share no state and can be called in any order, and tag
 * numbers are local to each family, so the same number names different mnemonics in different
 * methods.
 */
using static DataFormats.JSON;

public static partial class AstIO
{
    /// <summary>
    /// Encodes one-operand 16-bit register forms. Tags 0, 1 and 7 carry a K expression and return
    /// an array; the other tags return only the name. For example, a Testw whose K is some
    /// expression e gives the array ["Testw", {"K": EncodeExpr(e)}].
    /// </summary>
    internal static Value ToJsonR16s(X64instr.I_R16s instr)
    {
        // Tag must agree with the runtime subtype of instr, because each K-carrying arm casts
        // instr to that subtype before reading Item.
        switch (instr.Tag) {
        case 2:
            return Value.String("Divw");
        case 3:
            return Value.String("Idivw");
        case 4:
            return Value.String("Imulw");
        case 5:
            return Value.String("Mulw");
        case 6:
            return Value.String("Pushw");
        // The object is built from a one-element tuple array, so K is its only field; EncodeExpr
        // turns the expression into its own nested Value.
        case 7: {
            var i = ((X64instr.I_R16s.Testw)instr).Item;
            return Value.Array(new[] {
                Value.String("Testw"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        case 8:
            return Value.String("Nopw");
        case 1: {
            var i = ((X64instr.I_R16s.Cmpw)instr).Item;
            return Value.Array(new[] {
                Value.String("Cmpw"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        // Case 0 shares its arm with default, so any tag not listed above, including one outside 0
        // to 8, also takes the Btw cast and encoding.
        case 0:
        default: {
            var i = ((X64instr.I_R16s.Btw)instr).Item;
            return Value.Array(new[] {
                Value.String("Btw"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        }
    }

    /// <summary>
    /// Has the same shape as ToJsonR16s, but this family has no push variant, so the tags after
    /// Mull shift down by one: Testl is 6 and Nopl is 7, where the 16-bit method uses 7 and 8.
    /// </summary>
    internal static Value ToJsonR32s(X64instr.I_R32s instr)
    {
        switch (instr.Tag) {
        case 2:
            return Value.String("Divl");
        case 3:
            return Value.String("Idivl");
        case 4:
            return Value.String("Imull");
        case 5:
            return Value.String("Mull");
        case 6: {
            var i = ((X64instr.I_R32s.Testl)instr).Item;
            return Value.Array(new[] {
                Value.String("Testl"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        case 7:
            return Value.String("Nopl");
        case 1: {
            var i = ((X64instr.I_R32s.Cmpl)instr).Item;
            return Value.Array(new[] {
                Value.String("Cmpl"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        // As in the 16-bit method, tag 0 and every unlisted tag reach the Btl cast.
        case 0:
        default: {
            var i = ((X64instr.I_R32s.Btl)instr).Item;
            return Value.Array(new[] {
                Value.String("Btl"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        }
    }

    /// <summary>
    /// The 64-bit register family follows the 16-bit numbering exactly, including Pushq at tag 6. A
    /// tag number therefore means the same operation as in ToJsonR16s: tag 7 gives Testq with K,
    /// and tag 8 gives Nopq.
    /// </summary>
    internal static Value ToJsonR64s(X64instr.I_R64s instr)
    {
        switch (instr.Tag) {
        case 2:
            return Value.String("Divq");
        case 3:
            return Value.String("Idivq");
        case 4:
            return Value.String("Imulq");
        case 5:
            return Value.String("Mulq");
        case 6:
            return Value.String("Pushq");
        case 7: {
            var i = ((X64instr.I_R64s.Testq)instr).Item;
            return Value.Array(new[] {
                Value.String("Testq"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        case 8:
            return Value.String("Nopq");
        case 1: {
            var i = ((X64instr.I_R64s.Cmpq)instr).Item;
            return Value.Array(new[] {
                Value.String("Cmpq"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        case 0:
        default: {
            var i = ((X64instr.I_R64s.Btq)instr).Item;
            return Value.Array(new[] {
                Value.String("Btq"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        }
    }

    /// <summary>
    /// Returns only the mnemonic for two-operand 16-bit register forms. Unlike ToJsonR16s, none of
    /// these arms reads Item, so no K or other operand data enters the result.
    /// </summary>
    internal static Value ToJsonR16sR16sName(X64instr.I_R16sR16s instr)
    {
        // Tag 1 is Cmpw here as in ToJsonR16s, and tag 0 or any unlisted tag gives Btw. No cast
        // happens, so an unexpected tag still yields a string instead of reaching a subtype cast.
        switch (instr.Tag) {
        case 1:
            return Value.String("Cmpw");
        case 2:
            return Value.String("Testw");
        case 0:
        default:
            return Value.String("Btw");
        }
    }

    /// <summary>
    /// Is the 32-bit counterpart of ToJsonR16sR16sName with identical tag numbering: 0 is Btl, 1 is
    /// Cmpl and 2 is Testl.
    /// </summary>
    internal static Value ToJsonR32sR32sName(X64instr.I_R32sR32s instr)
    {
        switch (instr.Tag) {
        case 1:
            return Value.String("Cmpl");
        case 2:
            return Value.String("Testl");
        case 0:
        default:
            return Value.String("Btl");
        }
    }

    /// <summary>
    /// Is the 64-bit counterpart with the same three tags and the same Btq fallback.
    /// </summary>
    internal static Value ToJsonR64sR64sName(X64instr.I_R64sR64s instr)
    {
        switch (instr.Tag) {
        case 1:
            return Value.String("Cmpq");
        case 2:
            return Value.String("Testq");
        case 0:
        default:
            return Value.String("Btq");
        }
    }

    /// <summary>
    /// Encodes one-operand byte memory forms. Only Cmpb (tag 1) and Testb (tag 12) carry K. The six
    /// prefetch variants occupy tags 6 through 11 and, like the remaining tags, encode as bare
    /// names.
    /// </summary>
    internal static Value ToJsonM8s(X64instr.I_M8s instr)
    {
        switch (instr.Tag) {
        case 2:
            return Value.String("Divb");
        case 3:
            return Value.String("Idivb");
        case 4:
            return Value.String("Imulb");
        case 5:
            return Value.String("Mulb");
        case 6:
            return Value.String("Prefetch");
        case 7:
            return Value.String("Prefetchnta");
        case 8:
            return Value.String("Prefetcht0");
        case 9:
            return Value.String("Prefetcht1");
        case 10:
            return Value.String("Prefetcht2");
        case 11:
            return Value.String("Prefetchw");
        case 12: {
            var i = ((X64instr.I_M8s.Testb)instr).Item;
            return Value.Array(new[] {
                Value.String("Testb"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        case 1: {
            var i = ((X64instr.I_M8s.Cmpb)instr).Item;
            return Value.Array(new[] {
                Value.String("Cmpb"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        // Unknown tags fall back to Clflush, which returns a plain string with no cast.
        case 0:
        default:
            return Value.String("Clflush");
        }
    }

    /// <summary>
    /// Memory numbering differs from the register families: Nopw is tag 0 and Btw moves to 1. So
    /// tag 1 yields Cmpw from ToJsonR16s but Btw here.
    /// </summary>
    internal static Value ToJsonM16s(X64instr.I_M16s instr)
    {
        // The same mnemonic text, for example Divw, is also emitted by ToJsonR16s, so the string
        // alone doesn't tell a register operand from a memory one; only the method that produced
        // it does.
        switch (instr.Tag) {
        case 3:
            return Value.String("Divw");
        case 4:
            return Value.String("Idivw");
        case 5:
            return Value.String("Imulw");
        case 6:
            return Value.String("Mulw");
        case 7:
            return Value.String("Pushw");
        case 8: {
            var i = ((X64instr.I_M16s.Testw)instr).Item;
            return Value.Array(new[] {
                Value.String("Testw"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        // C# matches case labels by value, not by their order in the source, so listing case 0 and
        // default before cases 1 and 2 doesn't stop those tags from reaching their own arms.
        case 0:
        default:
            return Value.String("Nopw");
        case 1: {
            var i = ((X64instr.I_M16s.Btw)instr).Item;
            return Value.Array(new[] {
                Value.String("Btw"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        case 2: {
            var i = ((X64instr.I_M16s.Cmpw)instr).Item;
            return Value.Array(new[] {
                Value.String("Cmpw"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        }
    }

    /// <summary>
    /// The 32-bit memory forms add Ldmxcsr and Vldmxcsr at tags 6 and 7, which pushes Mull to 8 and
    /// Testl to 9; tags 0 to 5 line up with ToJsonM16s.
    /// </summary>
    internal static Value ToJsonM32s(X64instr.I_M32s instr)
    {
        switch (instr.Tag) {
        case 3:
            return Value.String("Divl");
        case 4:
            return Value.String("Idivl");
        case 5:
            return Value.String("Imull");
        case 6:
            return Value.String("Ldmxcsr");
        case 7:
            return Value.String("Vldmxcsr");
        case 8:
            return Value.String("Mull");
        case 9: {
            var i = ((X64instr.I_M32s.Testl)instr).Item;
            return Value.Array(new[] {
                Value.String("Testl"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        // Default again maps to the payload-free Nop form, so an unknown tag encodes as the string
        // Nopl with no cast.
        case 0:
        default:
            return Value.String("Nopl");
        case 1: {
            var i = ((X64instr.I_M32s.Btl)instr).Item;
            return Value.Array(new[] {
                Value.String("Btl"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        case 2: {
            var i = ((X64instr.I_M32s.Cmpl)instr).Item;
            return Value.Array(new[] {
                Value.String("Cmpl"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        }
    }

    /// <summary>
    /// Mirrors ToJsonM16s tag for tag: 0 is Nopq, 1 is Btq, 2 is Cmpq, 3 to 7 are plain names, and
    /// 8 is Testq with K.
    /// </summary>
    internal static Value ToJsonM64s(X64instr.I_M64s instr)
    {
        switch (instr.Tag) {
        case 3:
            return Value.String("Divq");
        case 4:
            return Value.String("Idivq");
        case 5:
            return Value.String("Imulq");
        case 6:
            return Value.String("Mulq");
        case 7:
            return Value.String("Pushq");
        case 8: {
            var i = ((X64instr.I_M64s.Testq)instr).Item;
            return Value.Array(new[] {
                Value.String("Testq"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        case 0:
        default:
            return Value.String("Nopq");
        case 1: {
            var i = ((X64instr.I_M64s.Btq)instr).Item;
            return Value.Array(new[] {
                Value.String("Btq"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        case 2: {
            var i = ((X64instr.I_M64s.Cmpq)instr).Item;
            return Value.Array(new[] {
                Value.String("Cmpq"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        }
    }

    /// <summary>
    /// Encodes the 16-bit register forms whose family name pairs R16s with R16d. Only Imulw at tag
    /// 2 carries K and returns an array. Bsfw is both tag 0 and the fallback for any unlisted tag.
    /// </summary>
    internal static Value ToJsonR16sR16d(X64instr.I_R16sR16d instr)
    {
        switch (instr.Tag) {
        case 1:
            return Value.String("Bsrw");
        case 2: {
            var i = ((X64instr.I_R16sR16d.Imulw)instr).Item;
            return Value.Array(new[] {
                Value.String("Imulw"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        case 3:
            return Value.String("Lzcntw");
        case 4:
            return Value.String("Movw");
        case 5:
            return Value.String("Popcntw");
        case 0:
        default:
            return Value.String("Bsfw");
        }
    }

    /// <summary>
    /// Uses the same tag layout as ToJsonR16sR16d with 32-bit names; tag 2 (Imull) is the only
    /// array result.
    /// </summary>
    internal static Value ToJsonR32sR32d(X64instr.I_R32sR32d instr)
    {
        switch (instr.Tag) {
        case 1:
            return Value.String("Bsrl");
        case 2: {
            var i = ((X64instr.I_R32sR32d.Imull)instr).Item;
            return Value.Array(new[] {
                Value.String("Imull"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        case 3:
            return Value.String("Lzcntl");
        case 4:
            return Value.String("Movl");
        case 5:
            return Value.String("Popcntl");
        case 0:
        default:
            return Value.String("Bsfl");
        }
    }

    /// <summary>
    /// Is the 64-bit version of the same layout; for example, tag 4 returns the string Movq and tag
    /// 2 returns ["Imulq", {"K": EncodeExpr(K)}].
    /// </summary>
    internal static Value ToJsonR64sR64d(X64instr.I_R64sR64d instr)
    {
        switch (instr.Tag) {
        case 1:
            return Value.String("Bsrq");
        case 2: {
            var i = ((X64instr.I_R64sR64d.Imulq)instr).Item;
            return Value.Array(new[] {
                Value.String("Imulq"),
                Value.Assoc(new[] {
                    new System.Tuple<string, Value>("K", EncodeExpr(i.K))})});
        }
        case 3:
            return Value.String("Lzcntq");
        case 4:
            return Value.String("Movq");
        case 5:
            return Value.String("Popcntq");
        case 0:
        default:
            return Value.String("Bsfq");
        }
    }

    /// <summary>
    /// Every arm is payload-free: tag 1 is Movbel, tag 2 is Movntil, and Movl covers tag 0 and
    /// anything else.
    /// </summary>
    internal static Value ToJsonR32sM32d(X64instr.I_R32sM32d instr)
    {
        switch (instr.Tag) {
        case 1:
            return Value.String("Movbel");
        case 2:
            return Value.String("Movntil");
        case 0:
        default:
            return Value.String("Movl");
        }
    }

    /// <summary>
    /// Is the 64-bit counterpart of ToJsonR32sM32d with identical numbering and a Movq fallback.
    /// </summary>
    internal static Value ToJsonR64sM64d(X64instr.I_R64sM64d instr)
    {
        switch (instr.Tag) {
        case 1:
            return Value.String("Movbeq");
        case 2:
            return Value.String("Movntiq");
        case 0:
        default:
            return Value.String("Movq");
        }
    }

    /// <summary>
    /// Encodes byte forms pairing a memory operand with a register, using eight tags, 0 to 7, all
    /// returned as bare names. Crc32b sits at 7, after Xorb, so the numbering isn't alphabetical at
    /// the end, and Adcb covers 0 and any unlisted tag.
    /// </summary>
    internal static Value ToJsonM8sR8ds(X64instr.I_M8sR8ds instr)
    {
        switch (instr.Tag) {
        case 1:
            return Value.String("Addb");
        case 2:
            return Value.String("Andb");
        case 3:
            return Value.String("Orb");
        case 4:
            return Value.String("Sbbb");
        case 5:
            return Value.String("Subb");
        case 6:
            return Value.String("Xorb");
        case 7:
            return Value.String("Crc32b");
        case 0:
        default:
            return Value.String("Adcb");
        }
    }

    /// <summary>
    /// Adds Imulw at tag 3 compared with the byte family, so every later tag is one higher. Orw is
    /// 4 here where Orb is 3 in ToJsonM8sR8ds, and Crc32w is 8.
    /// </summary>
    internal static Value ToJsonM16sR16ds(X64instr.I_M16sR16ds instr)
    {
        switch (instr.Tag) {
        case 1:
            return Value.String("Addw");
        case 2:
            return Value.String("Andw");
        case 3:
            return Value.String("Imulw");
        case 4:
            return Value.String("Orw");
        case 5:
            return Value.String("Sbbw");
        case 6:
            return Value.String("Subw");
        case 7:
            return Value.String("Xorw");
        case 8:
            return Value.String("Crc32w");
        case 0:
        default:
            return Value.String("Adcw");
        }
    }

    /// <summary>
    /// The 32-bit family adds sixteen conditional-move names at tags 3 to 18, between Andl and
    /// Imull, giving 25 tags in all, 0 through 24. Crc32l is 24, and Adcl covers 0 and any unlisted
    /// tag.
    /// </summary>
    internal static Value ToJsonM32sR32ds(X64instr.I_M32sR32ds instr)
    {
        switch (instr.Tag) {
        case 1:
            return Value.String("Addl");
        case 2:
            return Value.String("Andl");
        case 3:
            return Value.String("Cmoval");
        case 4:
            return Value.String("Cmovcl");
        case 5:
            return Value.String("Cmovgl");
        case 6:
            return Value.String("Cmovll");
        case 7:
            return Value.String("Cmovnal");
        case 8:
            return Value.String("Cmovncl");
        case 9:
            return Value.String("Cmovngl");
        case 10:
            return Value.String("Cmovnll");
        case 11:
            return Value.String("Cmovnol");
        case 12:
            return Value.String("Cmovnpl");
        case 13:
            return Value.String("Cmovnsl");
        case 14:
            return Value.String("Cmovnzl");
        case 15:
            return Value.String("Cmovol");
        case 16:
            return Value.String("Cmovpl");
        case 17:
            return Value.String("Cmovsl");
        case 18:
            return Value.String("Cmovzl");
        case 19:
            return Value.String("Imull");
        case 20:
            return Value.String("Orl");
        case 21:
            return Value.String("Sbbl");
        case 22:
            return Value.String("Subl");
        case 23:
            return Value.String("Xorl");
        case 24:
            return Value.String("Crc32l");
        case 0:
        default:
            return Value.String("Adcl");
        }
    }

    /// <summary>
    /// Uses the same 25-tag layout as ToJsonM32sR32ds with q suffixes, so a given tag picks the
    /// same operation at either width; for example, tag 14 is Cmovnzl there and Cmovnzq here.
    /// </summary>
    internal static Value ToJsonM64sR64ds(X64instr.I_M64sR64ds instr)
    {
        switch (instr.Tag) {
        case 1:
            return Value.String("Addq");
        case 2:
            return Value.String("Andq");
        case 3:
            return Value.String("Cmovaq");
        case 4:
            return Value.String("Cmovcq");
        case 5:
            return Value.String("Cmovgq");
        case 6:
            return Value.String("Cmovlq");
        case 7:
            return Value.String("Cmovnaq");
        case 8:
            return Value.String("Cmovncq");
        case 9:
            return Value.String("Cmovngq");
        case 10:
            return Value.String("Cmovnlq");
        case 11:
            return Value.String("Cmovnoq");
        case 12:
            return Value.String("Cmovnpq");
        case 13:
            return Value.String("Cmovnsq");
        case 14:
            return Value.String("Cmovnzq");
        case 15:
            return Value.String("Cmovoq");
        case 16:
            return Value.String("Cmovpq");
        case 17:
            return Value.String("Cmovsq");
        case 18:
            return Value.String("Cmovzq");
        case 19:
            return Value.String("Imulq");
        case 20:
            return Value.String("Orq");
        case 21:
            return Value.String("Sbbq");
        case 22:
            return Value.String("Subq");
        case 23:
            return Value.String("Xorq");
        case 24:
            return Value.String("Crc32q");
        case 0:
        default:
            return Value.String("Adcq");
        }
    }

    /// <summary>
    /// Encodes byte forms pairing a register with a memory operand, using fourteen tags, 0 to 13,
    /// all returned as bare names. The rotate and shift names Rclb through Shrb sit at tags 4 to
    /// 11, so Subb is 12 and Xorb is 13, unlike ToJsonM8sR8ds where Subb is 5.
    /// </summary>
    internal static Value ToJsonR8sM8ds(X64instr.I_R8sM8ds instr)
    {
        switch (instr.Tag) {
        case 1:
            return Value.String("Addb");
        case 2:
            return Value.String("Andb");
        case 3:
            return Value.String("Orb");
        case 4:
            return Value.String("Rclb");
        case 5:
            return Value.String("Rcrb");
        case 6:
            return Value.String("Rolb");
        case 7:
            return Value.String("Rorb");
        case 8:
            return Value.String("Sarb");
        case 9:
            return Value.String("Sbbb");
        case 10:
            return Value.String("Shlb");
        case 11:
            return Value.String("Shrb");
        case 12:
            return Value.String("Subb");
        case 13:
            return Value.String("Xorb");
        case 0:
        default:
            return Value.String("Adcb");
        }
    }
}
