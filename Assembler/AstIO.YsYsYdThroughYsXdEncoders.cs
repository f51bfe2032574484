/*
 * Turns x64 vector instruction values into JSON values. Each method takes a value of one
 * instruction union and builds its JSON from the union's Tag or its single case. A case with no
 * payload becomes a bare JSON string holding the mnemonic. A case with a payload becomes a
 * two-element array: the mnemonic, then a one-entry association keyed "K" whose value comes from
 * EncodeExpr. The methods share no state, so they can be called in any order. The register form
 * and the 256-bit memory form write the same mnemonics and shapes, so the two switches must be
 * changed together.
 */
using System;
using Microsoft.FSharp.Core;


public static partial class AstIO
{
    /// <summary>
    /// Maps each case of the three-operand YMM union to its JSON form by switching on the union
    /// Tag. Forty-one cases are handled: tags 1 through 40 each have their own branch, and tag 0
    /// shares the final branch with default. Only blend, compare, dot-product, shuffle and
    /// Vperm2f128 carry an item with a K field, so only those produce an array; every other case
    /// produces a plain string.
    /// </summary>
    internal static DataFormats.JSON.Value ToJsonYmmBinary(X64instr.I_YsYsYd _arg174)
    {
        // Tag is the union's integer case index, which lets one switch pick the branch without a
        // chain of type tests. The branch order follows the tags, not the alphabet, so a new case
        // has to be placed by its tag.
        switch (_arg174.Tag)
        {
        // Payload-free cases return only the mnemonic string. For example, a value with Tag 1
        // yields the JSON string "Vpermilpd" and nothing else, so no operand data reaches the JSON
        // for these cases.
        case 1:
            {
                return DataFormats.JSON.Value.String("Vpermilpd");
            }
        case 2:
            {
                return DataFormats.JSON.Value.String("Vpermilps");
            }
        case 3:
            {
                return DataFormats.JSON.Value.String("Vaddpd");
            }
        case 4:
            {
                return DataFormats.JSON.Value.String("Vaddps");
            }
        case 5:
            {
                return DataFormats.JSON.Value.String("Vaddsubpd");
            }
        case 6:
            {
                return DataFormats.JSON.Value.String("Vaddsubps");
            }
        case 7:
            {
                return DataFormats.JSON.Value.String("Vandnpd");
            }
        case 8:
            {
                return DataFormats.JSON.Value.String("Vandnps");
            }
        case 9:
            {
                return DataFormats.JSON.Value.String("Vandpd");
            }
        case 10:
            {
                return DataFormats.JSON.Value.String("Vandps");
            }
        case 11:
            {
                // The downcast is needed because only the concrete case type exposes Item; the Tag
                // test above ensures the value really is a Vblendpd before the cast runs.
                var e = ((X64instr.I_YsYsYd.Vblendpd)_arg174);
                // Item is the case's payload record, and its K field is the one value passed on to
                // the JSON.
                var i = e.Item;
                // Builds the array form. The mnemonic comes first, then an association holding the
                // single pair ("K", EncodeExpr(i.K)). For Vblendpd the result is shaped like
                // ["Vblendpd", {"K": <encoded K>}]. How K itself is rendered depends entirely on
                // EncodeExpr.
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vblendpd"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 12:
            {
                var e = ((X64instr.I_YsYsYd.Vblendps)_arg174);
                var i = e.Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vblendps"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 13:
            {
                var e = ((X64instr.I_YsYsYd.Vcmppd)_arg174);
                var i = e.Item;
                // Compare cases use the same array layout as the blends. K is encoded through
                // EncodeExpr just like any other payload, so this code does not read or check its
                // value.
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vcmppd"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 14:
            {
                var e = ((X64instr.I_YsYsYd.Vcmpps)_arg174);
                var i = e.Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vcmpps"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 15:
            {
                return DataFormats.JSON.Value.String("Vdivpd");
            }
        case 16:
            {
                return DataFormats.JSON.Value.String("Vdivps");
            }
        case 17:
            {
                var e = ((X64instr.I_YsYsYd.Vdppd)_arg174);
                var i = e.Item;
                // The dot-product cases carry a K item too and are encoded the same way, so any
                // consumer can read every payload case with a single rule: element 0 is the name
                // and element 1 holds "K".
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vdppd"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 18:
            {
                var e = ((X64instr.I_YsYsYd.Vdpps)_arg174);
                var i = e.Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vdpps"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 19:
            {
                return DataFormats.JSON.Value.String("Vhaddpd");
            }
        case 20:
            {
                return DataFormats.JSON.Value.String("Vhaddps");
            }
        case 21:
            {
                return DataFormats.JSON.Value.String("Vhsubpd");
            }
        case 22:
            {
                return DataFormats.JSON.Value.String("Vhsubps");
            }
        case 23:
            {
                return DataFormats.JSON.Value.String("Vmaxpd");
            }
        case 24:
            {
                return DataFormats.JSON.Value.String("Vmaxps");
            }
        case 25:
            {
                return DataFormats.JSON.Value.String("Vminpd");
            }
        case 26:
            {
                return DataFormats.JSON.Value.String("Vminps");
            }
        case 27:
            {
                return DataFormats.JSON.Value.String("Vmulpd");
            }
        case 28:
            {
                return DataFormats.JSON.Value.String("Vmulps");
            }
        case 29:
            {
                return DataFormats.JSON.Value.String("Vorpd");
            }
        case 30:
            {
                return DataFormats.JSON.Value.String("Vorps");
            }
        case 31:
            {
                // The shuffle cases are the last payload cases before the long run of plain-string
                // cases that ends at tag 40.
                var e = ((X64instr.I_YsYsYd.Vshufpd)_arg174);
                var i = e.Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vshufpd"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 32:
            {
                var e = ((X64instr.I_YsYsYd.Vshufps)_arg174);
                var i = e.Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vshufps"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 33:
            {
                return DataFormats.JSON.Value.String("Vsubpd");
            }
        case 34:
            {
                return DataFormats.JSON.Value.String("Vsubps");
            }
        case 35:
            {
                return DataFormats.JSON.Value.String("Vunpckhpd");
            }
        case 36:
            {
                return DataFormats.JSON.Value.String("Vunpckhps");
            }
        case 37:
            {
                return DataFormats.JSON.Value.String("Vunpcklpd");
            }
        case 38:
            {
                return DataFormats.JSON.Value.String("Vunpcklps");
            }
        case 39:
            {
                return DataFormats.JSON.Value.String("Vxorpd");
            }
        case 40:
            {
                return DataFormats.JSON.Value.String("Vxorps");
            }
        // Tag 0 and any tag that no earlier branch matched arrive here. The branch assumes the
        // value is the Vperm2f128 case and casts it to that type. Sharing the branch this way
        // means the method always returns a value or fails at the cast; it never falls out of the
        // switch.
        case 0:
        default:
            {
                // This cast is valid only for Tag 0. A value with any other unmatched tag would
                // not be a Vperm2f128, so the cast would not succeed.
                var e =
                    ((X64instr.I_YsYsYd.Vperm2f128)
                     _arg174);
                var i = e.Item;
                // Vperm2f128 gets the same array-with-"K" shape as the other cases that carry an
                // item.
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vperm2f128"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        }
    }


    /// <summary>
    /// Handles the union whose first source is a 256-bit memory operand and whose other operands
    /// are YMM registers. Its tags, mnemonics and output shapes match ToJsonYmmBinary one for one.
    /// So an instruction in memory form and the same instruction in register form produce identical
    /// JSON here, and nothing in this value shows which operand form was used.
    /// </summary>
    internal static DataFormats.JSON.Value ToJsonM256Binary(X64instr.I_M256sYsYd _arg175)
    {
        // The tag values mirror the YMM register union. Tag 3 is "Vaddpd" in both methods and tag
        // 11 is Vblendpd in both, so a change to one table needs the same change in the other.
        switch (_arg175.Tag)
        {
        case 1:
            {
                return DataFormats.JSON.Value.String("Vpermilpd");
            }
        case 2:
            {
                return DataFormats.JSON.Value.String("Vpermilps");
            }
        case 3:
            {
                return DataFormats.JSON.Value.String("Vaddpd");
            }
        case 4:
            {
                return DataFormats.JSON.Value.String("Vaddps");
            }
        case 5:
            {
                return DataFormats.JSON.Value.String("Vaddsubpd");
            }
        case 6:
            {
                return DataFormats.JSON.Value.String("Vaddsubps");
            }
        case 7:
            {
                return DataFormats.JSON.Value.String("Vandnpd");
            }
        case 8:
            {
                return DataFormats.JSON.Value.String("Vandnps");
            }
        case 9:
            {
                return DataFormats.JSON.Value.String("Vandpd");
            }
        case 10:
            {
                return DataFormats.JSON.Value.String("Vandps");
            }
        case 11:
            {
                // The cast targets the memory-form union's own nested case type. The register-form
                // case type of the same name is a different type and would not work here.
                var e = ((X64instr.I_M256sYsYd.Vblendpd)_arg175);
                var i = e.Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vblendpd"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 12:
            {
                var e = ((X64instr.I_M256sYsYd.Vblendps)_arg175);
                var i = e.Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vblendps"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 13:
            {
                var e = ((X64instr.I_M256sYsYd.Vcmppd)_arg175);
                var i = e.Item;
                // As in the register form, only the K field is copied out of the payload. The
                // encoder ignores anything else the memory-form item may hold.
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vcmppd"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 14:
            {
                var e = ((X64instr.I_M256sYsYd.Vcmpps)_arg175);
                var i = e.Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vcmpps"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 15:
            {
                return DataFormats.JSON.Value.String("Vdivpd");
            }
        case 16:
            {
                return DataFormats.JSON.Value.String("Vdivps");
            }
        case 17:
            {
                var e = ((X64instr.I_M256sYsYd.Vdppd)_arg175);
                var i = e.Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vdppd"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 18:
            {
                var e = ((X64instr.I_M256sYsYd.Vdpps)_arg175);
                var i = e.Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vdpps"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 19:
            {
                return DataFormats.JSON.Value.String("Vhaddpd");
            }
        case 20:
            {
                return DataFormats.JSON.Value.String("Vhaddps");
            }
        case 21:
            {
                return DataFormats.JSON.Value.String("Vhsubpd");
            }
        case 22:
            {
                return DataFormats.JSON.Value.String("Vhsubps");
            }
        case 23:
            {
                return DataFormats.JSON.Value.String("Vmaxpd");
            }
        case 24:
            {
                return DataFormats.JSON.Value.String("Vmaxps");
            }
        case 25:
            {
                return DataFormats.JSON.Value.String("Vminpd");
            }
        case 26:
            {
                return DataFormats.JSON.Value.String("Vminps");
            }
        case 27:
            {
                return DataFormats.JSON.Value.String("Vmulpd");
            }
        case 28:
            {
                return DataFormats.JSON.Value.String("Vmulps");
            }
        case 29:
            {
                return DataFormats.JSON.Value.String("Vorpd");
            }
        case 30:
            {
                return DataFormats.JSON.Value.String("Vorps");
            }
        case 31:
            {
                var e = ((X64instr.I_M256sYsYd.Vshufpd)_arg175);
                var i = e.Item;
                // The shuffle payload is encoded with EncodeExpr, just like the blend and compare
                // payloads, so every array produced in this method has the same two-part layout.
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vshufpd"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 32:
            {
                var e = ((X64instr.I_M256sYsYd.Vshufps)_arg175);
                var i = e.Item;
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vshufps"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        case 33:
            {
                return DataFormats.JSON.Value.String("Vsubpd");
            }
        case 34:
            {
                return DataFormats.JSON.Value.String("Vsubps");
            }
        case 35:
            {
                return DataFormats.JSON.Value.String("Vunpckhpd");
            }
        case 36:
            {
                return DataFormats.JSON.Value.String("Vunpckhps");
            }
        case 37:
            {
                return DataFormats.JSON.Value.String("Vunpcklpd");
            }
        case 38:
            {
                return DataFormats.JSON.Value.String("Vunpcklps");
            }
        case 39:
            {
                return DataFormats.JSON.Value.String("Vxorpd");
            }
        case 40:
            {
                return DataFormats.JSON.Value.String("Vxorps");
            }
        // Tag 0 and any tag not matched above fall through to the Vperm2f128 cast. This matches
        // the fallback in the register-form method.
        case 0:
        default:
            {
                var e =
                    ((X64instr.I_M256sYsYd.Vperm2f128)
                     _arg175);
                var i = e.Item;
                // Produces ["Vperm2f128", {"K": <encoded K>}], the same result the register form
                // gives for this mnemonic.
                return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vperm2f128"),
                                             DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] {
                                                                   new System.Tuple<string, DataFormats.JSON.Value>("K",
                                                                                                             EncodeExpr(i.K)) }) });
            }
        }
    }


    /// <summary>
    /// The insert union is read through Item with no switch on Tag. The method therefore treats
    /// every value as one case, and its output is always an array beginning with "Vinsertf128".
    /// </summary>
    internal static DataFormats.JSON.Value ToJsonInsertF128(X64instr.I_XsYsYd _arg176)
    {
        {
            // Item gives the payload directly. Only its K field is used, and it goes into the
            // single-entry association below.
            var e = _arg176.Item;
            // The output follows the same layout as the payload cases in the switch-based methods,
            // so a consumer can decode it with the same rule: name first, then the association
            // keyed "K".
            return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vinsertf128"),
                                         DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(e.K)) }) });
        }
    }


    /// <summary>
    /// Handles the extract union in the same way as ToJsonInsertF128. There is no Tag dispatch, so
    /// every value becomes an array headed by "Vextractf128".
    /// </summary>
    internal static DataFormats.JSON.Value ToJsonExtractF128(X64instr.I_YsXd _arg177)
    {
        {
            // The payload is read directly from Item, and its K field supplies the only operand
            // that reaches the JSON.
            var e = _arg177.Item;
            // Returns ["Vextractf128", {"K": <encoded K>}]. Encoding K depends on EncodeExpr
            // alone, just as it does in the other three methods.
            return
                DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vextractf128"),
                                      DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(e.K)) }) });
        }
    }
}
