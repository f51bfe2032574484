/*
 * Converts three families of x64 vector instruction values into JSON, one method per family:
 * single-precision scalar, double-precision scalar and packed forms. Each method switches on the
 * value's Tag, and for most tags it returns a bare JSON string holding the case name. Tags whose
 * case carries a Lit are cast to that case class, and the Lit's K is passed to EncodeExpr. Those
 * tags give a two-element array: the name, then an object with the single key K. The methods keep
 * no state and can be called in any order, but they rely on the case numbers here matching the Tag
 * values of the union types.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

public static partial class AstIO
{
    /// <summary>
    /// Maps an I_M32sXsXd value to JSON by its Tag. Tags 1, 7, 11 and 12 carry a Lit and produce
    /// the array form, and the other listed tags produce a plain string. Tags 0 to 14 are matched
    /// explicitly, and any other tag goes to the default and is written as Vcvtsi2ssl, so the
    /// switch itself never raises an error for an unlisted tag.
    /// </summary>
    internal static DataFormats.JSON.Value SingleScalarInstrToJson(X64instr.I_M32sXsXd _arg155) {
		// Each case number must equal the Tag of the case class named in its string. The cases
		// that carry a Lit cast to that class, and a mismatch would throw InvalidCastException.
		switch(_arg155.Tag) {
			// Cases without an operand return just the name. For example, tag 0 gives the JSON
			// string Vaddss, with no array around it.
			case 0: {
				return DataFormats.JSON.Value.String( "Vaddss");
			}
			case 1: {
				// The cast succeeds only because tag 1 identifies this case, and it is needed to
				// reach Item on the case class.
				X64instr.I_M32sXsXd.Vcmpss expr = (X64instr.I_M32sXsXd.Vcmpss)(_arg155);
				// Item is the Lit this case holds, and only its K member is read here.
				X64instr.Lit i = expr.Item;
				// Builds the two-element form: first the name, then an object with the single key
				// K. If EncodeExpr(i.K) returns v, the result is ["Vcmpss", {"K": v}], so a reader
				// of this JSON must check for an array before treating the value as a plain name.
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vcmpss"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			// Tags 2 to 6 are plain names, and only the blocks that cast read any operand.
			case 2: {
				return DataFormats.JSON.Value.String( "Vdivss");
			}
			case 3: {
				return DataFormats.JSON.Value.String(
				                              "Vmaxss");
			}
			case 4: {
				return DataFormats.JSON.Value.String(
				                              "Vminss");
			}
			case 5: {
				return DataFormats.JSON.Value.String(
				                              "Vmulss");
			}
			case 6: {
				return DataFormats.JSON.Value.String(
				                              "Vrcpss");
			}
			case 7: {
				// Tag 7 repeats the Lit pattern of tag 1. Each block builds its own array inline,
				// so any change to the array layout has to be made in every such block.
				X64instr.I_M32sXsXd.Vroundss expr = (X64instr.I_M32sXsXd.Vroundss)(_arg155);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vroundss"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 8: {
				return DataFormats.JSON.Value.String(
				                              "Vrsqrtss");
			}
			case 9: {
				return DataFormats.JSON.Value.String(
				                              "Vsqrtss");
			}
			case 10: {
				return DataFormats.JSON.Value.String(
				                              "Vsubss");
			}
			case 11: {
				X64instr.I_M32sXsXd.Vinsertps expr = (X64instr.I_M32sXsXd.Vinsertps)(_arg155);
				X64instr.Lit i = expr.Item;
				// Tag 11 also emits the array form, and the extra whitespace inside the
				// initialiser does not change the value built.
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{	                                                                                                                                   DataFormats.JSON.Value.String("Vinsertps"),
				                           DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 12: {
				// Tag 12 is the last case in this method that carries an operand; tags 13, 14 and
				// the default return plain strings.
				X64instr.I_M32sXsXd.Vpinsrd expr = (X64instr.I_M32sXsXd.Vpinsrd)(_arg155);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vpinsrd"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 13: {
				// Tag 13 writes the l-suffixed Vcvtsi2sdl, which is a different string from the
				// q-suffixed Vcvtsi2sdq that the double-precision method writes for its tag 15.
				return DataFormats.JSON.Value.String("Vcvtsi2sdl");
			}
			case 14: {
				return DataFormats.JSON.Value.String("Vcvtss2sd");
			}
			// Reached by every tag other than 0 to 14. Tag 15 returns Vcvtsi2ssl, and so does any
			// larger tag, because nothing narrows the default.
			default: {
				return DataFormats.JSON.Value.String("Vcvtsi2ssl");
			}
		}    
    }
    
    /// <summary>
    /// Maps an I_M64sXsXd value to JSON in the same way as the single-precision method. Tags 1, 10
    /// and 13 carry a Lit and produce [name, {"K": ...}]. The other tags from 0 to 15 return a
    /// string, and any tag outside that range returns Vcvtsi2ssq from the default.
    /// </summary>
    internal static DataFormats.JSON.Value DoubleScalarInstrToJson(X64instr.I_M64sXsXd _arg156) {
		// Tag numbers here are separate from those in SingleScalarInstrToJson. Tags 0 to 5 hold
		// matching operations in both methods, but they differ from tag 6 onward, where this
		// method lists the move-low and move-high names.
		switch(_arg156.Tag) {
			case 0: {
				return DataFormats.JSON.Value.String("Vaddsd");
			}
			case 1: {
				X64instr.I_M64sXsXd.Vcmpsd expr = (X64instr.I_M64sXsXd.Vcmpsd)(_arg156);
				X64instr.Lit i = expr.Item;
				// For a Lit whose K encodes to v, this returns ["Vcmpsd", {"K": v}], the same
				// layout as Vcmpss.
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vcmpsd"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 2: {
				return DataFormats.JSON.Value.String("Vdivsd");
			}
			case 3: {
				return DataFormats.JSON.Value.String("Vmaxsd");
			}
			case 4: {
				return DataFormats.JSON.Value.String("Vminsd");
			}
			case 5: {
				return DataFormats.JSON.Value.String("Vmulsd");
			}
			case 6: {
				// Tags 6 to 9 are plain names with no operand, even though they include both ps
				// and pd forms.
				return DataFormats.JSON.Value.String("Vmovlps");
			}
			case 7: {
				return DataFormats.JSON.Value.String("Vmovlpd");
			}
			case 8: {
				return DataFormats.JSON.Value.String("Vmovhps");
			}
			case 9: {
				return DataFormats.JSON.Value.String("Vmovhpd");
			}
			case 10: {
				// Tag 10 is the rounding form and carries a Lit, as Vroundss does at tag 7 in the
				// single-precision method.
				X64instr.I_M64sXsXd.Vroundsd expr = (X64instr.I_M64sXsXd.Vroundsd)(_arg156);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vroundsd"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 11: {
				return DataFormats.JSON.Value.String("Vsqrtsd");
			}
			case 12: {
				return DataFormats.JSON.Value.String("Vsubsd");
			}
			case 13: {
				// Tag 13 carries a Lit and writes the quadword insert name, following the same
				// pattern as Vpinsrd at tag 12 of the single-precision method.
				X64instr.I_M64sXsXd.Vpinsrq expr = (X64instr.I_M64sXsXd.Vpinsrq)(_arg156);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vpinsrq"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 14: {
				return DataFormats.JSON.Value.String("Vcvtsd2ss");
			}
			case 15: {
				// Tag 15 is the last explicit case here.
				return DataFormats.JSON.Value.String("Vcvtsi2sdq");
			}
			// Every tag other than 0 to 15 returns Vcvtsi2ssq, so tag 16 and any larger tag
			// produce the same string.
			default: {
				return DataFormats.JSON.Value.String("Vcvtsi2ssq");
			}
		}   
    }
    
    /// <summary>
    /// Maps an I_M128sXsXd value to JSON. Of the explicit tags 0 to 149, those that carry a Lit are
    /// 12 to 15, 18, 19, 30, 47, 52, 61 to 68, 133 and 134, and they return [name, {"K": ...}].
    /// Every other listed tag returns a bare string, and any tag outside 0 to 149 returns Vpsrlw
    /// from the default.
    /// </summary>
    internal static DataFormats.JSON.Value PackedInstrToJson(X64instr.I_M128sXsXd _arg157) {
		// The switch is a linear table from tag to name. If a case is inserted, every later case
		// here must be renumbered so that the Lit-carrying blocks still cast to the class they
		// expect.
		switch(_arg157.Tag) {
			case 0: {
				return DataFormats.JSON.Value.String("Vaddpd");
			}
			case 1: {
				return DataFormats.JSON.Value.String("Vaddps");
			}
			case 2: {
				return DataFormats.JSON.Value.String("Vaddsubpd");
			}
			case 3: {
				return DataFormats.JSON.Value.String("Vaddsubps");
			}
			case 4: {
				return DataFormats.JSON.Value.String("Vaesdec");
			}
			case 5: {
				return DataFormats.JSON.Value.String("Vaesdeclast");
			}
			case 6: {
				return DataFormats.JSON.Value.String("Vaesenc");
			}
			case 7: {
				return DataFormats.JSON.Value.String("Vaesenclast");
			}
			case 8: {
				return DataFormats.JSON.Value.String("Vandnpd");
			}
			case 9: {
				return DataFormats.JSON.Value.String("Vandnps");
			}
			case 10: {
				return DataFormats.JSON.Value.String("Vandpd");
			}
			case 11: {
				return DataFormats.JSON.Value.String("Vandps");
			}
			// This is the first Lit-carrying block of the packed method; tags 12 and 13 both cast
			// and read Item.K. When EncodeExpr returns v, tag 12 produces ["Vblendpd", {"K": v}].
			case 12: {
				X64instr.I_M128sXsXd.Vblendpd expr = (X64instr.I_M128sXsXd.Vblendpd)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vblendpd"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 13: {
				X64instr.I_M128sXsXd.Vblendps expr = (X64instr.I_M128sXsXd.Vblendps)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vblendps"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 14: {
				// The packed compare forms carry a Lit like their scalar counterparts, so Vcmppd
				// and Vcmpps share the array layout of Vcmpss and Vcmpsd.
				X64instr.I_M128sXsXd.Vcmppd expr = (X64instr.I_M128sXsXd.Vcmppd)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vcmppd"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 15: {
				X64instr.I_M128sXsXd.Vcmpps expr = (X64instr.I_M128sXsXd.Vcmpps)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vcmpps"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 16: {
				return DataFormats.JSON.Value.String("Vdivpd");
			}
			case 17: {
				return DataFormats.JSON.Value.String("Vdivps");
			}
			case 18: {
				// Tags 18 and 19 carry a Lit, while the cases around them at 16, 17 and 20 to 29
				// are plain names.
				X64instr.I_M128sXsXd.Vdppd expr = (X64instr.I_M128sXsXd.Vdppd)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vdppd"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 19: {
				X64instr.I_M128sXsXd.Vdpps expr = (X64instr.I_M128sXsXd.Vdpps)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vdpps"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 20: {
				return DataFormats.JSON.Value.String("Vhaddpd");
			}
			case 21: {
				return DataFormats.JSON.Value.String("Vhaddps");
			}
			case 22: {
				return DataFormats.JSON.Value.String("Vhsubpd");
			}
			case 23: {
				return DataFormats.JSON.Value.String("Vhsubps");
			}
			case 24: {
				return DataFormats.JSON.Value.String("Vmaskmovpd");
			}
			case 25: {
				return DataFormats.JSON.Value.String("Vmaskmovps");
			}
			case 26: {
				return DataFormats.JSON.Value.String("Vmaxpd");
			}
			case 27: {
				return DataFormats.JSON.Value.String("Vmaxps");
			}
			case 28: {
				return DataFormats.JSON.Value.String("Vminpd");
			}
			case 29: {
				return DataFormats.JSON.Value.String("Vminps");
			}
			case 30: {
				// Tag 30 is the only Lit-carrying case between tags 20 and 46.
				X64instr.I_M128sXsXd.Vmpsadbw expr = (X64instr.I_M128sXsXd.Vmpsadbw)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vmpsadbw"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 31: {
				return DataFormats.JSON.Value.String("Vmulpd");
			}
			case 32: {
				return DataFormats.JSON.Value.String("Vmulps");
			}
			case 33: {
				return DataFormats.JSON.Value.String("Vorpd");
			}
			case 34: {
				return DataFormats.JSON.Value.String("Vorps");
			}
			case 35: {
				return DataFormats.JSON.Value.String("Vpackssdw");
			}
			case 36: {
				return DataFormats.JSON.Value.String("Vpacksswb");
			}
			case 37: {
				return DataFormats.JSON.Value.String("Vpackusdw");
			}
			case 38: {
				return DataFormats.JSON.Value.String("Vpackuswb");
			}
			case 39: {
				return DataFormats.JSON.Value.String("Vpaddb");
			}
			case 40: {
				return DataFormats.JSON.Value.String("Vpaddd");
			}
			case 41: {
				return DataFormats.JSON.Value.String("Vpaddq");
			}
			case 42: {
				return DataFormats.JSON.Value.String("Vpaddsb");
			}
			case 43: {
				return DataFormats.JSON.Value.String("Vpaddsw");
			}
			case 44: {
				return DataFormats.JSON.Value.String("Vpaddusb");
			}
			case 45: {
				return DataFormats.JSON.Value.String("Vpaddusw");
			}
			case 46: {
				return DataFormats.JSON.Value.String("Vpaddw");
			}
			case 47: {
				// Tag 47 carries a Lit; it sits between the plain add names and the plain logical
				// names.
				X64instr.I_M128sXsXd.Vpalignr expr = (X64instr.I_M128sXsXd.Vpalignr)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vpalignr"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 48: {
				return DataFormats.JSON.Value.String("Vpand");
			}
			case 49: {
				return DataFormats.JSON.Value.String("Vpandn");
			}
			case 50: {
				return DataFormats.JSON.Value.String("Vpavgb");
			}
			case 51: {
				return DataFormats.JSON.Value.String("Vpavgw");
			}
			case 52: {
				// Tag 52 carries a Lit, and the compare-equal and compare-greater cases at 53 to
				// 60 that follow it are plain strings.
				X64instr.I_M128sXsXd.Vpclmulqdq expr = (X64instr.I_M128sXsXd.Vpclmulqdq)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vpclmulqdq"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 53: {
				return DataFormats.JSON.Value.String("Vpcmpeqb");
			}
			case 54: {
				return DataFormats.JSON.Value.String("Vpcmpeqd");
			}
			case 55: {
				return DataFormats.JSON.Value.String("Vpcmpeqq");
			}
			case 56: {
				return DataFormats.JSON.Value.String("Vpcmpeqw");
			}
			case 57: {
				return DataFormats.JSON.Value.String("Vpcmpgtb");
			}
			case 58: {
				return DataFormats.JSON.Value.String("Vpcmpgtd");
			}
			case 59: {
				return DataFormats.JSON.Value.String("Vpcmpgtq");
			}
			case 60: {
				return DataFormats.JSON.Value.String("Vpcmpgtw");
			}
			case 61: {
				// Tags 61 to 68 form a run of eight Lit-carrying cases that differ only in the
				// cast class and the name string. Each tag must stay paired with its own class, or
				// the cast throws.
				X64instr.I_M128sXsXd.Vpcomb expr = (X64instr.I_M128sXsXd.Vpcomb)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vpcomb"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 62: {
				X64instr.I_M128sXsXd.Vpcomd expr = (X64instr.I_M128sXsXd.Vpcomd)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vpcomd"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 63: {
				X64instr.I_M128sXsXd.Vpcomq expr = (X64instr.I_M128sXsXd.Vpcomq)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vpcomq"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 64: {
				X64instr.I_M128sXsXd.Vpcomub expr = (X64instr.I_M128sXsXd.Vpcomub)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vpcomub"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 65: {
				X64instr.I_M128sXsXd.Vpcomud expr = (X64instr.I_M128sXsXd.Vpcomud)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vpcomud"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 66: {
				X64instr.I_M128sXsXd.Vpcomuq expr = (X64instr.I_M128sXsXd.Vpcomuq)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vpcomuq"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 67: {
				X64instr.I_M128sXsXd.Vpcomuw expr = (X64instr.I_M128sXsXd.Vpcomuw)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vpcomuw"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 68: {
				X64instr.I_M128sXsXd.Vpcomw expr = (X64instr.I_M128sXsXd.Vpcomw)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vpcomw"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 69: {
				// From tag 69 to tag 132 every case is a plain string; the next Lit-carrying case
				// is tag 133.
				return DataFormats.JSON.Value.String("Vpermilpd");
			}
			case 70: {
				return DataFormats.JSON.Value.String("Vpermilps");
			}
			case 71: {
				return DataFormats.JSON.Value.String("Vphaddd");
			}
			case 72: {
				return DataFormats.JSON.Value.String("Vphaddsw");
			}
			case 73: {
				return DataFormats.JSON.Value.String("Vphaddw");
			}
			case 74: {
				return DataFormats.JSON.Value.String("Vphsubd");
			}
			case 75: {
				return DataFormats.JSON.Value.String("Vphsubsw");
			}
			case 76: {
				return DataFormats.JSON.Value.String("Vphsubw");
			}
			case 77: {
				return DataFormats.JSON.Value.String("Vpmaddubsw");
			}
			case 78: {
				return DataFormats.JSON.Value.String("Vpmaddwd");
			}
			case 79: {
				return DataFormats.JSON.Value.String("Vpmaxsb");
			}
			case 80: {
				return DataFormats.JSON.Value.String("Vpmaxsd");
			}
			case 81: {
				return DataFormats.JSON.Value.String("Vpmaxsw");
			}
			case 82: {
				return DataFormats.JSON.Value.String("Vpmaxub");
			}
			case 83: {
				return DataFormats.JSON.Value.String("Vpmaxud");
			}
			case 84: {
				return DataFormats.JSON.Value.String("Vpmaxuw");
			}
			case 85: {
				return DataFormats.JSON.Value.String("Vpminsb");
			}
			case 86: {
				return DataFormats.JSON.Value.String("Vpminsd");
			}
			case 87: {
				return DataFormats.JSON.Value.String("Vpminsw");
			}
			case 88: {
				return DataFormats.JSON.Value.String("Vpminub");
			}
			case 89: {
				return DataFormats.JSON.Value.String("Vpminud");
			}
			case 90: {
				return DataFormats.JSON.Value.String("Vpminuw");
			}
			case 91: {
				return DataFormats.JSON.Value.String("Vpmuldq");
			}
			case 92: {
				return DataFormats.JSON.Value.String("Vpmulhrsw");
			}
			case 93: {
				return DataFormats.JSON.Value.String("Vpmulhuw");
			}
			case 94: {
				return DataFormats.JSON.Value.String("Vpmulhw");
			}
			case 95: {
				return DataFormats.JSON.Value.String("Vpmulld");
			}
			case 96: {
				return DataFormats.JSON.Value.String("Vpmullw");
			}
			case 97: {
				return DataFormats.JSON.Value.String("Vpmuludq");
			}
			case 98: {
				return DataFormats.JSON.Value.String("Vpor");
			}
			case 99: {
				return DataFormats.JSON.Value.String("Vprotb");
			}
			case 100: {
				return DataFormats.JSON.Value.String("Vprotd");
			}
			case 101: {
				return DataFormats.JSON.Value.String("Vprotq");
			}
			case 102: {
				return DataFormats.JSON.Value.String("Vprotw");
			}
			case 103: {
				return DataFormats.JSON.Value.String("Vpsadbw");
			}
			case 104: {
				return DataFormats.JSON.Value.String("Vpshab");
			}
			case 105: {
				return DataFormats.JSON.Value.String("Vpshad");
			}
			case 106: {
				return DataFormats.JSON.Value.String("Vpshaq");
			}
			case 107: {
				return DataFormats.JSON.Value.String("Vpshaw");
			}
			case 108: {
				return DataFormats.JSON.Value.String("Vpshlb");
			}
			case 109: {
				return DataFormats.JSON.Value.String("Vpshld");
			}
			case 110: {
				return DataFormats.JSON.Value.String("Vpshlq");
			}
			case 111: {
				return DataFormats.JSON.Value.String("Vpshlw");
			}
			case 112: {
				return DataFormats.JSON.Value.String("Vpshufb");
			}
			case 113: {
				return DataFormats.JSON.Value.String("Vpsignb");
			}
			case 114: {
				return DataFormats.JSON.Value.String("Vpsignd");
			}
			case 115: {
				return DataFormats.JSON.Value.String("Vpsignw");
			}
			case 116: {
				return DataFormats.JSON.Value.String("Vpsubb");
			}
			case 117: {
				return DataFormats.JSON.Value.String("Vpsubd");
			}
			case 118: {
				return DataFormats.JSON.Value.String("Vpsubq");
			}
			case 119: {
				return DataFormats.JSON.Value.String("Vpsubsb");
			}
			case 120: {
				return DataFormats.JSON.Value.String("Vpsubsw");
			}
			case 121: {
				return DataFormats.JSON.Value.String("Vpsubusb");
			}
			case 122: {
				return DataFormats.JSON.Value.String("Vpsubusw");
			}
			case 123: {
				return DataFormats.JSON.Value.String("Vpsubw");
			}
			case 124: {
				return DataFormats.JSON.Value.String("Vpunpckhbw");
			}
			case 125: {
				return DataFormats.JSON.Value.String("Vpunpckhdq");
			}
			case 126: {
				return DataFormats.JSON.Value.String("Vpunpckhqdq");
			}
			case 127: {
				return DataFormats.JSON.Value.String("Vpunpckhwd");
			}
			case 128: {
				return DataFormats.JSON.Value.String("Vpunpcklbw");
			}
			case 129: {
				return DataFormats.JSON.Value.String("Vpunpckldq");
			}
			case 130: {
				return DataFormats.JSON.Value.String("Vpunpcklqdq");
			}
			case 131: {
				return DataFormats.JSON.Value.String("Vpunpcklwd");
			}
			case 132: {
				return DataFormats.JSON.Value.String("Vpxor");
			}
			case 133: {
				// Tags 133 and 134 are the last Lit-carrying cases of the packed method, and both
				// use the same [name, {"K": ...}] layout.
				X64instr.I_M128sXsXd.Vshufpd expr = (X64instr.I_M128sXsXd.Vshufpd)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vshufpd"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{
				                                                new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 134: {
				X64instr.I_M128sXsXd.Vshufps expr = (X64instr.I_M128sXsXd.Vshufps)(_arg157);
				X64instr.Lit i = expr.Item;
				return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[]{
				                             DataFormats.JSON.Value.String("Vshufps"),
				                             DataFormats.JSON.Value.Assoc(new System.Tuple<string,DataFormats.JSON.Value>[]{													new System.Tuple<string,DataFormats.JSON.Value>("K",
				                                                         EncodeExpr(i.K))})});
			}
			case 135: {
				return DataFormats.JSON.Value.String("Vsubpd");
			}
			case 136: {
				return DataFormats.JSON.Value.String("Vsubps");
			}
			case 137: {
				return DataFormats.JSON.Value.String("Vunpckhpd");
			}
			case 138: {
				return DataFormats.JSON.Value.String("Vunpckhps");
			}
			case 139: {
				return DataFormats.JSON.Value.String("Vunpcklpd");
			}
			case 140: {
				return DataFormats.JSON.Value.String("Vunpcklps");
			}
			case 141: {
				return DataFormats.JSON.Value.String("Vxorpd");
			}
			case 142: {
				return DataFormats.JSON.Value.String("Vxorps");
			}
			case 143: {
				// Tags 143 to 149 come after the xor names and are plain strings. They break the
				// alphabetical order of the cases before them, so the tag order here cannot be
				// inferred from the names.
				return DataFormats.JSON.Value.String("Vpslld");
			}
			case 144: {
				return DataFormats.JSON.Value.String("Vpsllq");
			}
			case 145: {
				return DataFormats.JSON.Value.String("Vpsllw");
			}
			case 146: {
				return DataFormats.JSON.Value.String("Vpsrad");
			}
			case 147: {
				return DataFormats.JSON.Value.String("Vpsraw");
			}
			case 148: {
				return DataFormats.JSON.Value.String("Vpsrld");
			}
			case 149: {
				return DataFormats.JSON.Value.String("Vpsrlq");
			}
			default: {
				// Any tag other than 0 to 149 returns Vpsrlw, including tag 150 and any larger
				// tag, because the default has no range check.
				return DataFormats.JSON.Value.String("Vpsrlw");
			}
		}   
    }
}
