/*
 * Converts values of the X64instr operation unions into DataFormats.JSON Value trees, with one
 * converter for each operand-shape union: register or memory sources with register or memory
 * destinations at 16, 32 and 64 bits, 8-bit count sources, compare and test forms, and vector
 * insert forms. Each converter reads the instance's Tag or Is flags and returns one of two shapes.
 * A case with no payload becomes a bare Value.String holding the mnemonic. A case that carries an
 * X64instr.Lit becomes a two-element Value.Array: the mnemonic, then a one-pair Value.Assoc whose
 * "K" entry is EncodeExpr applied to the literal's K. The methods read no fields and do not call
 * one another, so they can be used in any order.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text;
using static DataFormats.JSON;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class AstIO
{
    /// <summary>
    /// Tags 0–18 map to mnemonics ending in "w". Only Tag 14 (Shldw) and Tag 15 (Shrdw) carry a Lit
    /// and produce the array form. Any Tag outside 0–18 reaches the default branch and returns
    /// "Adcw", the same output as Tag 0, instead of throwing.
    /// </summary>
    internal static Value RegMem16ToJson(X64instr.I_R16sM16ds op)
    {
        X64instr.I_R16sM16ds instr = op;
        // Each number here is paired with a case of I_R16sM16ds by hand. If the union's case
        // numbering changes, every string below must be re-paired, or cases will be encoded under
        // another case's name.
        switch (instr.Tag)
        {
            case 0:
                return Value.String("Adcw");
            case 1:
                return Value.String("Addw");
            case 2:
                return Value.String("Andw");
            case 3:
                return Value.String("Btcw");
            case 4:
                return Value.String("Btrw");
            case 5:
                return Value.String("Btsw");
            case 6:
                return Value.String("Orw");
            case 7:
                return Value.String("Rclw");
            case 8:
                return Value.String("Rcrw");
            case 9:
                return Value.String("Rolw");
            case 10:
                return Value.String("Rorw");
            case 11:
                return Value.String("Sarw");
            case 12:
                return Value.String("Sbbw");
            case 13:
                return Value.String("Shlw");
            case 14:
                // The cast only reaches Item if the concrete object matches Tag 14; a mismatch
                // throws InvalidCastException. For a Shldw whose Lit has K = e, the result is
                // Array["Shldw", Assoc[("K", EncodeExpr(e))]]. A reader must therefore accept both
                // a bare string and this array form from the same converter.
                X64instr.I_R16sM16ds.Shldw shld = (X64instr.I_R16sM16ds.Shldw)instr;
                X64instr.Lit lit = shld.Item;
                return Value.Array(new[]{Value.String("Shldw"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 15:
                X64instr.I_R16sM16ds.Shrdw shrd = (X64instr.I_R16sM16ds.Shrdw)instr;
                // lit was declared in the Tag 14 section. Switch sections share one scope, so it
                // is reused here and assigned before it is read.
                lit = shrd.Item;
                return Value.Array(new[]{Value.String("Shrdw"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 16:
                return Value.String("Shrw");
            case 17:
                return Value.String("Subw");
            case 18:
                return Value.String("Xorw");
            default:
                return Value.String("Adcw");
        }
    }

    /// <summary>
    /// Same scheme as RegMem16ToJson, with 20 cases (Tags 0–19) and an "l" suffix. Cmpxchgl at Tag
    /// 6 has no 16-bit counterpart, so every later case sits one Tag higher than in the 16-bit
    /// list. For example, Shldl and Shrdl are Tags 15 and 16, where Shldw and Shrdw are 14 and 15.
    /// </summary>
    internal static Value RegMem32ToJson(X64instr.I_R32sM32ds op)
    {
        X64instr.I_R32sM32ds instr = op;
        switch (instr.Tag)
        {
            case 0:
                return Value.String("Adcl");
            case 1:
                return Value.String("Addl");
            case 2:
                return Value.String("Andl");
            case 3:
                return Value.String("Btcl");
            case 4:
                return Value.String("Btrl");
            case 5:
                return Value.String("Btsl");
            case 6:
                return Value.String("Cmpxchgl");
            case 7:
                return Value.String("Orl");
            case 8:
                return Value.String("Rcll");
            case 9:
                return Value.String("Rcrl");
            case 10:
                return Value.String("Roll");
            case 11:
                return Value.String("Rorl");
            case 12:
                return Value.String("Sarl");
            case 13:
                return Value.String("Sbbl");
            case 14:
                return Value.String("Shll");
            case 15:
                // Tag 15 carries the shift-count literal. Its K goes through EncodeExpr, so the
                // array's second element holds whatever EncodeExpr returns for that expression.
                X64instr.I_R32sM32ds.Shldl shld = (X64instr.I_R32sM32ds.Shldl)instr;
                X64instr.Lit lit = shld.Item;
                return Value.Array(new[]{Value.String("Shldl"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 16:
                X64instr.I_R32sM32ds.Shrdl shrd = (X64instr.I_R32sM32ds.Shrdl)instr;
                lit = shrd.Item;
                return Value.Array(new[]{Value.String("Shrdl"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 17:
                return Value.String("Shrl");
            case 18:
                return Value.String("Subl");
            case 19:
                return Value.String("Xorl");
            // An unknown Tag yields "Adcl", the Tag 0 string, so the output does not distinguish
            // it from a real Adcl.
            default:
                return Value.String("Adcl");
        }
    }

    /// <summary>
    /// Mirrors RegMem32ToJson Tag for Tag with a "q" suffix. Tag 6 is Cmpxchgq, and only Tags 15
    /// and 16 carry a Lit.
    /// </summary>
    internal static Value RegMem64ToJson(X64instr.I_R64sM64ds op)
    {
        X64instr.I_R64sM64ds instr = op;
        switch (instr.Tag)
        {
            case 0:
                return Value.String("Adcq");
            case 1:
                return Value.String("Addq");
            case 2:
                return Value.String("Andq");
            case 3:
                return Value.String("Btcq");
            case 4:
                return Value.String("Btrq");
            case 5:
                return Value.String("Btsq");
            case 6:
                return Value.String("Cmpxchgq");
            case 7:
                return Value.String("Orq");
            case 8:
                return Value.String("Rclq");
            case 9:
                return Value.String("Rcrq");
            case 10:
                return Value.String("Rolq");
            case 11:
                return Value.String("Rorq");
            case 12:
                return Value.String("Sarq");
            case 13:
                return Value.String("Sbbq");
            case 14:
                return Value.String("Shlq");
            case 15:
                // Same array shape as the 16-bit and 32-bit forms; only the mnemonic string
                // differs.
                X64instr.I_R64sM64ds.Shldq shld = (X64instr.I_R64sM64ds.Shldq)instr;
                X64instr.Lit lit = shld.Item;
                return Value.Array(new[]{Value.String("Shldq"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 16:
                X64instr.I_R64sM64ds.Shrdq shrd = (X64instr.I_R64sM64ds.Shrdq)instr;
                lit = shrd.Item;
                return Value.Array(new[]{Value.String("Shrdq"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 17:
                return Value.String("Shrq");
            case 18:
                return Value.String("Subq");
            case 19:
                return Value.String("Xorq");
            default:
                return Value.String("Adcq");
        }
    }

    /// <summary>
    /// Covers 15 payload-free cases, Tags 0–14, so each branch returns a bare string. An unknown
    /// Tag yields "Adcb".
    /// </summary>
    internal static Value Reg8Reg8ToJson(X64instr.I_R8sR8ds op)
    {
        switch (op.Tag)
        {
            case 0:
                return Value.String("Adcb");
            case 1:
                return Value.String("Addb");
            case 2:
                return Value.String("Andb");
            case 3:
                return Value.String("Crc32b");
            case 4:
                return Value.String("Orb");
            case 5:
                return Value.String("Rclb");
            case 6:
                return Value.String("Rcrb");
            case 7:
                return Value.String("Rolb");
            case 8:
                return Value.String("Rorb");
            case 9:
                return Value.String("Sarb");
            case 10:
                return Value.String("Sbbb");
            case 11:
                return Value.String("Shlb");
            case 12:
                return Value.String("Shr");
            case 13:
                return Value.String("Sub");
            case 14:
                return Value.String("Xor");
            default:
                return Value.String("Adcb");
        }
    }

    /// <summary>
    /// Seven rotate and shift cases, Tags 0–6, each mapped to its "w" mnemonic. These are the same
    /// strings RegMem16ToJson emits for its own rotate and shift cases, so the output alone does
    /// not tell which union produced it.
    /// </summary>
    internal static Value Reg8Reg16ToJson(X64instr.I_R8sR16ds op)
    {
        switch (op.Tag)
        {
            case 0:
                return Value.String("Rclw");
            case 1:
                return Value.String("Rcrw");
            case 2:
                return Value.String("Rolw");
            case 3:
                return Value.String("Rorw");
            case 4:
                return Value.String("Sarw");
            case 5:
                return Value.String("Shlw");
            case 6:
                return Value.String("Shrw");
            default:
                return Value.String("Rclw");
        }
    }

    /// <summary>
    /// The 32-bit counterpart of Reg8Reg16ToJson: the same seven cases in the same order, with an
    /// "l" suffix. The strings match those RegMem32ToJson emits for its rotate and shift cases.
    /// </summary>
    internal static Value Reg8Reg32ToJson(X64instr.I_R8sR32ds op)
    {
        switch (op.Tag)
        {
            case 0:
                return Value.String("Rcll");
            case 1:
                return Value.String("Rcrl");
            case 2:
                return Value.String("Roll");
            case 3:
                return Value.String("Rorl");
            case 4:
                return Value.String("Sarl");
            case 5:
                return Value.String("Shll");
            case 6:
                return Value.String("Shrl");
            default:
                return Value.String("Rcll");
        }
    }

    /// <summary>
    /// The 64-bit counterpart: seven payload-free cases, Tags 0–6, with a "q" suffix. An unknown
    /// Tag yields "Rclq".
    /// </summary>
    internal static Value Reg8Reg64ToJson(X64instr.I_R8sR64ds op)
    {
        switch (op.Tag)
        {
            case 0:
                return Value.String("Rclq");
            case 1:
                return Value.String("Rcrq");
            case 2:
                return Value.String("Rolq");
            case 3:
                return Value.String("Rorq");
            case 4:
                return Value.String("Sarq");
            case 5:
                return Value.String("Shlq");
            case 6:
                return Value.String("Shrq");
            default:
                return Value.String("Rclq");
        }
    }

    /// <summary>
    /// Fourteen cases, Tags 0–13. This union has Crc32w and Imulw but no rotates, so Shldw and
    /// Shrdw sit at Tags 10 and 11 rather than 14 and 15 as in RegMem16ToJson. The numbers must not
    /// be copied between the two converters.
    /// </summary>
    internal static Value Reg16Reg16ToJson(X64instr.I_R16sR16ds op)
    {
        X64instr.I_R16sR16ds instr = op;
        switch (instr.Tag)
        {
            case 0:
                return Value.String("Adcw");
            case 1:
                return Value.String("Addw");
            case 2:
                return Value.String("Andw");
            case 3:
                return Value.String("Btcw");
            case 4:
                return Value.String("Btrw");
            case 5:
                return Value.String("Btsw");
            case 6:
                return Value.String("Crc32w");
            case 7:
                return Value.String("Imulw");
            case 8:
                return Value.String("Orw");
            case 9:
                return Value.String("Sbbw");
            case 10:
                // Same Shldw array shape as RegMem16ToJson, reached here through the I_R16sR16ds
                // subtype. Casting to the other union's Shldw would fail.
                X64instr.I_R16sR16ds.Shldw shld = (X64instr.I_R16sR16ds.Shldw)instr;
                X64instr.Lit lit = shld.Item;
                return Value.Array(new[]{Value.String("Shldw"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 11:
                X64instr.I_R16sR16ds.Shrdw shrd = (X64instr.I_R16sR16ds.Shrdw)instr;
                lit = shrd.Item;
                return Value.Array(new[]{Value.String("Shrdw"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 12:
                return Value.String("Subw");
            case 13:
                return Value.String("Xorw");
            default:
                return Value.String("Adcw");
        }
    }

    /// <summary>
    /// Thirty cases. Tags 0–13 follow the order of Reg16Reg16ToJson with an "l" suffix, Shldl and
    /// Shrdl at 10 and 11 carrying a Lit. Tags 14–29 are sixteen conditional-move mnemonics; for
    /// example, Tag 24 gives "Cmovzl" and Tag 25 gives "Cmovnzl".
    /// </summary>
    internal static Value Reg32Reg32ToJson(X64instr.I_R32sR32ds op)
    {
        X64instr.I_R32sR32ds instr = op;
        switch (instr.Tag)
        {
            case 0:
                return Value.String("Adcl");
            case 1:
                return Value.String("Addl");
            case 2:
                return Value.String("Andl");
            case 3:
                return Value.String("Btcl");
            case 4:
                return Value.String("Btrl");
            case 5:
                return Value.String("Btsl");
            case 6:
                return Value.String("Crc32l");
            case 7:
                return Value.String("Imull");
            case 8:
                return Value.String("Orl");
            case 9:
                return Value.String("Sbbl");
            case 10:
                // Tag 10 carries the literal, so this branch builds the array form.
                X64instr.I_R32sR32ds.Shldl shld = (X64instr.I_R32sR32ds.Shldl)instr;
                X64instr.Lit lit = shld.Item;
                return Value.Array(new[]{Value.String("Shldl"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 11:
                X64instr.I_R32sR32ds.Shrdl shrd = (X64instr.I_R32sR32ds.Shrdl)instr;
                lit = shrd.Item;
                return Value.Array(new[]{Value.String("Shrdl"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 12:
                return Value.String("Subl");
            case 13:
                return Value.String("Xorl");
            case 14:
                // After Cmovpl the conditional moves are not in alphabetical order: Cmovzl,
                // Cmovnzl, Cmovnol, Cmovnsl, Cmovol, Cmovsl follow. Match additions by Tag, not by
                // name.
                return Value.String("Cmoval");
            case 15:
                return Value.String("Cmovcl");
            case 16:
                return Value.String("Cmovgl");
            case 17:
                return Value.String("Cmovll");
            case 18:
                return Value.String("Cmovnal");
            case 19:
                return Value.String("Cmovncl");
            case 20:
                return Value.String("Cmovngl");
            case 21:
                return Value.String("Cmovnll");
            case 22:
                return Value.String("Cmovnpl");
            case 23:
                return Value.String("Cmovpl");
            case 24:
                return Value.String("Cmovzl");
            case 25:
                return Value.String("Cmovnzl");
            case 26:
                return Value.String("Cmovnol");
            case 27:
                return Value.String("Cmovnsl");
            case 28:
                return Value.String("Cmovol");
            case 29:
                return Value.String("Cmovsl");
            default:
                return Value.String("Adcl");
        }
    }

    /// <summary>
    /// Same 30-case layout as Reg32Reg32ToJson, Tag for Tag, with a "q" suffix. Tags 10 and 11
    /// carry a Lit, and Tags 14–29 are the conditional moves.
    /// </summary>
    internal static Value Reg64Reg64ToJson(X64instr.I_R64sR64ds op)
    {
        X64instr.I_R64sR64ds instr = op;
        switch (instr.Tag)
        {
            case 0:
                return Value.String("Adcq");
            case 1:
                return Value.String("Addq");
            case 2:
                return Value.String("Andq");
            case 3:
                return Value.String("Btcq");
            case 4:
                return Value.String("Btrq");
            case 5:
                return Value.String("Btsq");
            case 6:
                return Value.String("Crc32q");
            case 7:
                return Value.String("Imulq");
            case 8:
                return Value.String("Orq");
            case 9:
                return Value.String("Sbbq");
            case 10:
                // Same cast-then-encode pattern as the 32-bit Shldl branch. The Lit's K is the
                // only payload written out.
                X64instr.I_R64sR64ds.Shldq shld = (X64instr.I_R64sR64ds.Shldq)instr;
                X64instr.Lit lit = shld.Item;
                return Value.Array(new[]{Value.String("Shldq"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 11:
                X64instr.I_R64sR64ds.Shrdq shrd = (X64instr.I_R64sR64ds.Shrdq)instr;
                lit = shrd.Item;
                return Value.Array(new[]{Value.String("Shrdq"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 12:
                return Value.String("Subq");
            case 13:
                return Value.String("Xorq");
            case 14:
                return Value.String("Cmovaq");
            case 15:
                return Value.String("Cmovcq");
            case 16:
                return Value.String("Cmovgq");
            case 17:
                return Value.String("Cmovlq");
            case 18:
                return Value.String("Cmovnaq");
            case 19:
                return Value.String("Cmovncq");
            case 20:
                return Value.String("Cmovngq");
            case 21:
                return Value.String("Cmovnlq");
            case 22:
                return Value.String("Cmovnpq");
            case 23:
                return Value.String("Cmovpq");
            case 24:
                return Value.String("Cmovzq");
            case 25:
                return Value.String("Cmovnzq");
            case 26:
                return Value.String("Cmovnoq");
            case 27:
                return Value.String("Cmovnsq");
            case 28:
                return Value.String("Cmovoq");
            case 29:
                return Value.String("Cmovsq");
            default:
                return Value.String("Adcq");
        }
    }

    /// <summary>
    /// Seven cases, Tags 0–6. Only Imulw at Tag 2 carries a Lit, encoded with the same one-pair "K"
    /// association as the shift-double forms.
    /// </summary>
    internal static Value MemReg16ToJson(X64instr.I_M16sR16d op)
    {
        X64instr.I_M16sR16d instr = op;
        switch (instr.Tag)
        {
            case 0:
                return Value.String("Bsfw");
            case 1:
                return Value.String("Bsrw");
            case 2:
                // The cast exposes Item, the immediate literal, which is then encoded under the
                // key "K".
                X64instr.I_M16sR16d.Imulw imul = (X64instr.I_M16sR16d.Imulw)instr;
                X64instr.Lit lit = imul.Item;
                return Value.Array(new[]{Value.String("Imulw"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 3:
                return Value.String("Lzcntw");
            case 4:
                return Value.String("Movw");
            case 5:
                return Value.String("Movbew");
            case 6:
                return Value.String("Popcntw");
            default:
                return Value.String("Bsfw");
        }
    }

    /// <summary>
    /// Eleven cases. Tags 0–3 are scalar float-to-integer conversions that the 16-bit union lacks,
    /// so each later case sits four Tags higher than in MemReg16ToJson: Bsfl is Tag 4 where Bsfw is
    /// 0, and Imull is Tag 6 where Imulw is 2.
    /// </summary>
    internal static Value MemReg32ToJson(X64instr.I_M32sR32d op)
    {
        X64instr.I_M32sR32d instr = op;
        switch (instr.Tag)
        {
            case 0:
                return Value.String("Cvtsd2sil");
            case 1:
                return Value.String("Cvttsd2sil");
            case 2:
                return Value.String("Cvtss2sil");
            case 3:
                return Value.String("Cvttss2sil");
            case 4:
                return Value.String("Bsfl");
            case 5:
                return Value.String("Bsrl");
            case 6:
                // Tag 6 is the only case of this union with a payload.
                X64instr.I_M32sR32d.Imull imul = (X64instr.I_M32sR32d.Imull)instr;
                X64instr.Lit lit = imul.Item;
                return Value.Array(new[]{Value.String("Imull"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 7:
                return Value.String("Lzcntl");
            case 8:
                return Value.String("Movl");
            case 9:
                return Value.String("Movbel");
            case 10:
                return Value.String("Popcntl");
            // The fallback here is "Cvtsd2sil", the Tag 0 string, not an integer mnemonic.
            default:
                return Value.String("Cvtsd2sil");
        }
    }

    /// <summary>
    /// Mirrors MemReg32ToJson Tag for Tag with a "q" suffix. Only Imulq at Tag 6 carries a Lit, and
    /// an unknown Tag yields "Cvtsd2siq".
    /// </summary>
    internal static Value MemReg64ToJson(X64instr.I_M64sR64d op)
    {
        X64instr.I_M64sR64d instr = op;
        switch (instr.Tag)
        {
            case 0:
                return Value.String("Cvtsd2siq");
            case 1:
                return Value.String("Cvttsd2siq");
            case 2:
                return Value.String("Cvtss2siq");
            case 3:
                return Value.String("Cvttss2siq");
            case 4:
                return Value.String("Bsfq");
            case 5:
                return Value.String("Bsrq");
            case 6:
                // Same Imul encoding as the 16-bit and 32-bit forms.
                X64instr.I_M64sR64d.Imulq imul = (X64instr.I_M64sR64d.Imulq)instr;
                X64instr.Lit lit = imul.Item;
                return Value.Array(new[]{Value.String("Imulq"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
            case 7:
                return Value.String("Lzcntq");
            case 8:
                return Value.String("Movq");
            case 9:
                return Value.String("Movbeq");
            case 10:
                return Value.String("Popcntq");
            default:
                return Value.String("Cvtsd2siq");
        }
    }

    /// <summary>
    /// Three payload-free cases, Tags 0–2. The default repeats the Tag 0 string "Btw".
    /// </summary>
    internal static Value Reg16MemTestToJson(X64instr.I_R16sM16s op)
    {
        switch (op.Tag)
        {
            case 0:
                return Value.String("Btw");
            case 1:
                return Value.String("Cmpw");
            case 2:
                return Value.String("Testw");
            default:
                return Value.String("Btw");
        }
    }

    /// <summary>
    /// The 32-bit counterpart: Btl, Cmpl and Testl at Tags 0–2, with "Btl" as the fallback.
    /// </summary>
    internal static Value Reg32MemTestToJson(X64instr.I_R32sM32s op)
    {
        switch (op.Tag)
        {
            case 0:
                return Value.String("Btl");
            case 1:
                return Value.String("Cmpl");
            case 2:
                return Value.String("Testl");
            default:
                return Value.String("Btl");
        }
    }

    /// <summary>
    /// The 64-bit counterpart, with "Btq" as the fallback for an unknown Tag.
    /// </summary>
    internal static Value Reg64MemTestToJson(X64instr.I_R64sM64s op)
    {
        switch (op.Tag)
        {
            case 0:
                return Value.String("Btq");
            case 1:
                return Value.String("Cmpq");
            case 2:
                return Value.String("Testq");
            default:
                return Value.String("Btq");
        }
    }

    /// <summary>
    /// Reads op.Item without checking a Tag, so every call returns the array form with "Vpinsrb"
    /// and the encoded lane literal under "K".
    /// </summary>
    internal static Value VpinsrbToJson(X64instr.I_R8sXsXd op)
    {
        X64instr.Lit lit = op.Item;
        return Value.Array(new[]{Value.String("Vpinsrb"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
    }

    /// <summary>
    /// Same as VpinsrbToJson with the mnemonic "Vpinsrw". There is no branch, so the output is
    /// always the array form.
    /// </summary>
    internal static Value VpinsrwToJson(X64instr.I_R16sXsXd op)
    {
        X64instr.Lit lit = op.Item;
        return Value.Array(new[]{Value.String("Vpinsrw"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
    }

    /// <summary>
    /// This handles three cases: two conversions with no operand and Vpinsrd with an immediate.
    /// </summary>
    internal static Value EncodeVcvtsi2lOrVpinsrd(X64instr.I_R32sXsXd op)
    {
        // instr is used only for the two flag checks; the cast further down uses op, which refers
        // to the same object.
        X64instr.I_R32sXsXd instr = op;
        // The two conversion cases are tested first because they carry no Lit and return a bare
        // string.
        if (instr.IsVcvtsi2sdl)
        {
            return Value.String("Vcvtsi2sdl");
        }
        if (instr.IsVcvtsi2ssl)
        {
            return Value.String("Vcvtsi2ssl");
        }
        // Any instance that is neither Vcvtsi2sdl nor Vcvtsi2ssl is cast to Vpinsrd, and any other
        // subtype makes this cast throw InvalidCastException. The switch-based converters instead
        // fall back to their Tag 0 string.
        X64instr.I_R32sXsXd.Vpinsrd vpinsrd = (X64instr.I_R32sXsXd.Vpinsrd)op;
        X64instr.Lit lit = vpinsrd.Item;
        // Vpinsrd yields an array of "Vpinsrd" and an association whose "K" entry is EncodeExpr of
        // the literal's K.
        return Value.Array(new[]{Value.String("Vpinsrd"), Value.Assoc(new[]{new Tuple<string, Value>("K", EncodeExpr(lit.K))})});
    }
}
