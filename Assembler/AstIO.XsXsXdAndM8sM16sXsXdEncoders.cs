/*
 * Turns x64 instruction values of three tagged types into JSON values. ToJsonVexInstruction
 * switches on the instruction's Tag across 176 labels, 0 to 175. In 152 of those cases the result
 * is a bare JSON string holding the instruction's name. In the other 24 cases the variant carries
 * a K field, and the result is a two-element array: the name first, then a one-key association
 * whose value comes from AstIO.EncodeExpr. ToJsonVpinsrbInstruction and ToJsonVpinsrwInstruction
 * each build that same array shape for their single instruction, with no switch. The methods keep
 * no state of their own and need no particular call order.
 */
using System;
using Microsoft.FSharp.Core;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class AstIO
{
  /// <summary>
  /// The result depends only on instruction.Tag and, in the K-carrying cases, on what EncodeExpr
  /// returns for K. A null instruction fails at the Tag read with a NullReferenceException, before
  /// any JSON is built. Callers can tell the two output shapes apart by checking whether the
  /// returned value is a string or an array.
  /// </summary>
  internal static global::DataFormats.JSON.Value ToJsonVexInstruction(global::X64instr.I_XsXsXd instruction)
  {
    // Each case label is tied to one Tag value and hard-codes the name written for it. If the Tag
    // numbering of I_XsXsXd shifted, a label here would silently emit another instruction's name.
    // Labels and names therefore have to be changed together.
    switch (instruction.Tag)
    {
    // Tag 0 shares its branch with default, so any Tag outside 0 to 175 is also written as Vaddpd
    // instead of raising an error. For example, a Tag of 176 or of -1 yields the plain string
    // Vaddpd.
    case 0:
    default:
      return global::DataFormats.JSON.Value.String("Vaddpd");
    case 1:
      return global::DataFormats.JSON.Value.String("Vaddps");
    case 2:
      return global::DataFormats.JSON.Value.String("Vaddsd");
    case 3:
      return global::DataFormats.JSON.Value.String("Vaddss");
    case 4:
      return global::DataFormats.JSON.Value.String("Vaddsubpd");
    case 5:
      return global::DataFormats.JSON.Value.String("Vaddsubps");
    case 6:
      return global::DataFormats.JSON.Value.String("Vandnpd");
    case 7:
      return global::DataFormats.JSON.Value.String("Vandnps");
    case 8:
      return global::DataFormats.JSON.Value.String("Vandpd");
    case 9:
      return global::DataFormats.JSON.Value.String("Vandps");
    // This is the first of the 24 cases whose variant carries K, and its output is an array rather
    // than a string. For a Vblendpd instruction the result is the name Vblendpd followed by an
    // association with the single key K, whose value is EncodeExpr applied to that instruction's
    // K.
    case 10:
      {
        global::DataFormats.JSON.Value[] parts = null;
        // The array has exactly two slots: the name at index 0 and the field association at index
        // 1. Every K-carrying case and both Vpinsr methods use this order. Both slots are filled
        // before the return, so no null entry from this allocation leaves the method.
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vblendpd");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        // The size is one because only Item.K is read from the variant; nothing else from it
        // reaches the JSON.
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        // The cast to the Vblendpd subtype is what gives access to Item. It holds because this
        // branch is reached only for Tag 10; if the runtime type disagreed with the Tag, the cast
        // would throw InvalidCastException here. K is not written raw but through
        // AstIO.EncodeExpr, so its JSON form, and any failure while encoding it, come from that
        // method.
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vblendpd) instruction).Item.K));
        // Assoc wraps the one-entry key/value array. The key is written exactly as the string K
        // shown here.
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        // The built array is returned directly. Each call allocates its own parts and fields
        // arrays, so nothing is shared between calls.
        return global::DataFormats.JSON.Value.Array(parts);
      }
    // This case repeats the construction for Tag 10, with the name and the cast changed to
    // Vblendps. In every case shown, the string in parts[0] and the subtype in the cast name the
    // same instruction, and edits must keep that pairing.
    case 11:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vblendps");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vblendps) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    // Tags 12 to 15 continue the K-carrying run that began at Tag 10, so every tag from 10 to 15
    // yields an array.
    case 12:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vcmppd");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        // For Tag 12 the cast goes to Vcmppd. A mismatch between this cast and the case label
        // would throw at run time rather than produce wrong JSON.
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vcmppd) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 13:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vcmpps");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vcmpps) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 14:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vcmpsd");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vcmpsd) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 15:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vcmpss");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vcmpss) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    // From Tag 16 the output returns to plain strings. For Vcvtsd2ss the JSON holds only the name,
    // and nothing from the instruction beyond its Tag is read.
    case 16:
      return global::DataFormats.JSON.Value.String("Vcvtsd2ss");
    case 17:
      return global::DataFormats.JSON.Value.String("Vcvtss2sd");
    case 18:
      return global::DataFormats.JSON.Value.String("Vdivpd");
    case 19:
      return global::DataFormats.JSON.Value.String("Vdivps");
    case 20:
      return global::DataFormats.JSON.Value.String("Vdivsd");
    case 21:
      return global::DataFormats.JSON.Value.String("Vdivss");
    // Tags 22 and 23 carry K again. For example, an instruction with Tag 22 is cast to Vdppd, its
    // Item.K is passed to EncodeExpr, and the result is a two-element array starting with Vdppd.
    case 22:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vdppd");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vdppd) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 23:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vdpps");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vdpps) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    // Tags 24 to 27 go back to bare names.
    case 24:
      return global::DataFormats.JSON.Value.String("Vhaddpd");
    case 25:
      return global::DataFormats.JSON.Value.String("Vhaddps");
    case 26:
      return global::DataFormats.JSON.Value.String("Vhsubpd");
    case 27:
      return global::DataFormats.JSON.Value.String("Vhsubps");
    // Tag 28 is the only K-carrying case between Tags 24 and 40; the cases on both sides of it
    // return strings.
    case 28:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vinsertps");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vinsertps) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    // Tags 29 to 40 all produce bare names. No cast is needed here because nothing but the Tag is
    // consulted.
    case 29:
      return global::DataFormats.JSON.Value.String("Vmaxpd");
    case 30:
      return global::DataFormats.JSON.Value.String("Vmaxps");
    case 31:
      return global::DataFormats.JSON.Value.String("Vmaxsd");
    case 32:
      return global::DataFormats.JSON.Value.String("Vmaxss");
    case 33:
      return global::DataFormats.JSON.Value.String("Vminpd");
    case 34:
      return global::DataFormats.JSON.Value.String("Vminps");
    case 35:
      return global::DataFormats.JSON.Value.String("Vminsd");
    case 36:
      return global::DataFormats.JSON.Value.String("Vminss");
    case 37:
      return global::DataFormats.JSON.Value.String("Vmovhlps");
    case 38:
      return global::DataFormats.JSON.Value.String("Vmovlhps");
    case 39:
      return global::DataFormats.JSON.Value.String("Vmovsd");
    case 40:
      return global::DataFormats.JSON.Value.String("Vmovss");
    // Tag 41 uses the same two-slot pattern as Tag 10. It is the only K-carrying case between Tags
    // 29 and 59.
    case 41:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vmpsadbw");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vmpsadbw) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    // Tags 42 to 59 each map straight to one name string.
    case 42:
      return global::DataFormats.JSON.Value.String("Vmulpd");
    case 43:
      return global::DataFormats.JSON.Value.String("Vmulps");
    case 44:
      return global::DataFormats.JSON.Value.String("Vmulsd");
    case 45:
      return global::DataFormats.JSON.Value.String("Vmulss");
    case 46:
      return global::DataFormats.JSON.Value.String("Vorpd");
    case 47:
      return global::DataFormats.JSON.Value.String("Vorps");
    case 48:
      return global::DataFormats.JSON.Value.String("Vpackssdw");
    case 49:
      return global::DataFormats.JSON.Value.String("Vpacksswb");
    case 50:
      return global::DataFormats.JSON.Value.String("Vpackusdw");
    case 51:
      return global::DataFormats.JSON.Value.String("Vpackuswb");
    case 52:
      return global::DataFormats.JSON.Value.String("Vpaddb");
    case 53:
      return global::DataFormats.JSON.Value.String("Vpaddd");
    case 54:
      return global::DataFormats.JSON.Value.String("Vpaddq");
    case 55:
      return global::DataFormats.JSON.Value.String("Vpaddsb");
    case 56:
      return global::DataFormats.JSON.Value.String("Vpaddsw");
    case 57:
      return global::DataFormats.JSON.Value.String("Vpaddusb");
    case 58:
      return global::DataFormats.JSON.Value.String("Vpaddusw");
    case 59:
      return global::DataFormats.JSON.Value.String("Vpaddw");
    // Tag 60 builds an array for Vpalignr. After it, Tags 61 to 133 form the longest run of plain
    // strings in the switch, 73 cases in all.
    case 60:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vpalignr");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vpalignr) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    // Each of these cases returns immediately, so their order inside the switch has no effect on
    // the result; only the pairing of label and name matters.
    case 61:
      return global::DataFormats.JSON.Value.String("Vpand");
    case 62:
      return global::DataFormats.JSON.Value.String("Vpandn");
    case 63:
      return global::DataFormats.JSON.Value.String("Vpavgb");
    case 64:
      return global::DataFormats.JSON.Value.String("Vpavgw");
    case 65:
      return global::DataFormats.JSON.Value.String("Vpcmpeqb");
    case 66:
      return global::DataFormats.JSON.Value.String("Vpcmpeqd");
    case 67:
      return global::DataFormats.JSON.Value.String("Vpcmpeqq");
    case 68:
      return global::DataFormats.JSON.Value.String("Vpcmpeqw");
    case 69:
      return global::DataFormats.JSON.Value.String("Vpcmpgtb");
    case 70:
      return global::DataFormats.JSON.Value.String("Vpcmpgtd");
    case 71:
      return global::DataFormats.JSON.Value.String("Vpcmpgtq");
    case 72:
      return global::DataFormats.JSON.Value.String("Vpcmpgtw");
    case 73:
      return global::DataFormats.JSON.Value.String("Vpermilpd");
    case 74:
      return global::DataFormats.JSON.Value.String("Vpermilps");
    case 75:
      return global::DataFormats.JSON.Value.String("Vphaddd");
    case 76:
      return global::DataFormats.JSON.Value.String("Vphaddsw");
    case 77:
      return global::DataFormats.JSON.Value.String("Vphaddw");
    case 78:
      return global::DataFormats.JSON.Value.String("Vphsubd");
    case 79:
      return global::DataFormats.JSON.Value.String("Vphsubsw");
    case 80:
      return global::DataFormats.JSON.Value.String("Vphsubw");
    case 81:
      return global::DataFormats.JSON.Value.String("Vpmaddubsw");
    case 82:
      return global::DataFormats.JSON.Value.String("Vpmaddwd");
    case 83:
      return global::DataFormats.JSON.Value.String("Vpmaxsb");
    case 84:
      return global::DataFormats.JSON.Value.String("Vpmaxsd");
    case 85:
      return global::DataFormats.JSON.Value.String("Vpmaxsw");
    case 86:
      return global::DataFormats.JSON.Value.String("Vpmaxub");
    case 87:
      return global::DataFormats.JSON.Value.String("Vpmaxud");
    case 88:
      return global::DataFormats.JSON.Value.String("Vpmaxuw");
    case 89:
      return global::DataFormats.JSON.Value.String("Vpminsb");
    case 90:
      return global::DataFormats.JSON.Value.String("Vpminsd");
    case 91:
      return global::DataFormats.JSON.Value.String("Vpminsw");
    case 92:
      return global::DataFormats.JSON.Value.String("Vpminub");
    case 93:
      return global::DataFormats.JSON.Value.String("Vpminud");
    case 94:
      return global::DataFormats.JSON.Value.String("Vpminuw");
    case 95:
      return global::DataFormats.JSON.Value.String("Vpmuldq");
    case 96:
      return global::DataFormats.JSON.Value.String("Vpmulhrsw");
    case 97:
      return global::DataFormats.JSON.Value.String("Vpmulhuw");
    case 98:
      return global::DataFormats.JSON.Value.String("Vpmulhw");
    case 99:
      return global::DataFormats.JSON.Value.String("Vpmulld");
    case 100:
      return global::DataFormats.JSON.Value.String("Vpmullw");
    case 101:
      return global::DataFormats.JSON.Value.String("Vpmuludq");
    case 102:
      return global::DataFormats.JSON.Value.String("Vpor");
    case 103:
      return global::DataFormats.JSON.Value.String("Vpsadbw");
    case 104:
      return global::DataFormats.JSON.Value.String("Vpshufb");
    case 105:
      return global::DataFormats.JSON.Value.String("Vpsignb");
    case 106:
      return global::DataFormats.JSON.Value.String("Vpsignd");
    case 107:
      return global::DataFormats.JSON.Value.String("Vpsignw");
    case 108:
      return global::DataFormats.JSON.Value.String("Vpslld");
    case 109:
      return global::DataFormats.JSON.Value.String("Vpsllq");
    case 110:
      return global::DataFormats.JSON.Value.String("Vpsllw");
    case 111:
      return global::DataFormats.JSON.Value.String("Vpsrad");
    case 112:
      return global::DataFormats.JSON.Value.String("Vpsraw");
    case 113:
      return global::DataFormats.JSON.Value.String("Vpsrld");
    case 114:
      return global::DataFormats.JSON.Value.String("Vpsrlq");
    case 115:
      return global::DataFormats.JSON.Value.String("Vpsrlw");
    case 116:
      return global::DataFormats.JSON.Value.String("Vpsubb");
    case 117:
      return global::DataFormats.JSON.Value.String("Vpsubd");
    case 118:
      return global::DataFormats.JSON.Value.String("Vpsubq");
    case 119:
      return global::DataFormats.JSON.Value.String("Vpsubsb");
    case 120:
      return global::DataFormats.JSON.Value.String("Vpsubsw");
    case 121:
      return global::DataFormats.JSON.Value.String("Vpsubusb");
    case 122:
      return global::DataFormats.JSON.Value.String("Vpsubusw");
    case 123:
      return global::DataFormats.JSON.Value.String("Vpsubw");
    case 124:
      return global::DataFormats.JSON.Value.String("Vpunpckhbw");
    case 125:
      return global::DataFormats.JSON.Value.String("Vpunpckhdq");
    case 126:
      return global::DataFormats.JSON.Value.String("Vpunpckhqdq");
    case 127:
      return global::DataFormats.JSON.Value.String("Vpunpckhwd");
    case 128:
      return global::DataFormats.JSON.Value.String("Vpunpcklbw");
    case 129:
      return global::DataFormats.JSON.Value.String("Vpunpckldq");
    case 130:
      return global::DataFormats.JSON.Value.String("Vpunpcklqdq");
    case 131:
      return global::DataFormats.JSON.Value.String("Vpunpcklwd");
    case 132:
      return global::DataFormats.JSON.Value.String("Vpxor");
    case 133:
      return global::DataFormats.JSON.Value.String("Vrcpss");
    // Tags 134 and 135 carry K. Tag 136 is plain, and Tags 137 and 138 carry K again, so the
    // output shape alternates within this range.
    case 134:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vroundsd");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vroundsd) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 135:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vroundss");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vroundss) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    // This plain string sits between K-carrying cases, so neighbouring tags in 134 to 138 cannot
    // be assumed to share an output shape.
    case 136:
      return global::DataFormats.JSON.Value.String("Vrsqrtss");
    // Worked example for Tag 137: a Vshufpd instruction becomes an array whose first element is
    // Vshufpd and whose second is the association with K set to EncodeExpr of its Item.K.
    case 137:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vshufpd");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vshufpd) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 138:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vshufps");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vshufps) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    // Tags 139 to 154 are all plain names, including the four at 151 to 154 that come after
    // Vxorps.
    case 139:
      return global::DataFormats.JSON.Value.String("Vsqrtsd");
    case 140:
      return global::DataFormats.JSON.Value.String("Vsqrtss");
    case 141:
      return global::DataFormats.JSON.Value.String("Vsubpd");
    case 142:
      return global::DataFormats.JSON.Value.String("Vsubps");
    case 143:
      return global::DataFormats.JSON.Value.String("Vsubsd");
    case 144:
      return global::DataFormats.JSON.Value.String("Vsubss");
    case 145:
      return global::DataFormats.JSON.Value.String("Vunpckhpd");
    case 146:
      return global::DataFormats.JSON.Value.String("Vunpckhps");
    case 147:
      return global::DataFormats.JSON.Value.String("Vunpcklpd");
    case 148:
      return global::DataFormats.JSON.Value.String("Vunpcklps");
    case 149:
      return global::DataFormats.JSON.Value.String("Vxorpd");
    case 150:
      return global::DataFormats.JSON.Value.String("Vxorps");
    case 151:
      return global::DataFormats.JSON.Value.String("Vaesdec");
    case 152:
      return global::DataFormats.JSON.Value.String("Vaesdeclast");
    case 153:
      return global::DataFormats.JSON.Value.String("Vaesenc");
    case 154:
      return global::DataFormats.JSON.Value.String("Vaesenclast");
    // Tag 155 starts the last K-carrying run, which continues through Tags 156 to 163 with no
    // plain case in between, nine array cases in a row.
    case 155:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vpclmulqdq");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vpclmulqdq) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    // Tags 156 to 163 share identical code apart from the name and the cast. Each one must keep
    // its string and its cast type naming the same variant.
    case 156:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vpcomb");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vpcomb) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 157:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vpcomd");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vpcomd) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 158:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vpcomq");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vpcomq) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 159:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vpcomub");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vpcomub) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 160:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vpcomud");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vpcomud) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 161:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vpcomuq");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vpcomuq) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 162:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vpcomuw");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vpcomuw) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    case 163:
      {
        global::DataFormats.JSON.Value[] parts = null;
        parts = new global::DataFormats.JSON.Value[2];
        parts[0] = global::DataFormats.JSON.Value.String("Vpcomw");
        Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
        fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
        fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(((global::X64instr.I_XsXsXd.Vpcomw) instruction).Item.K));
        parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
        return global::DataFormats.JSON.Value.Array(parts);
      }
    // Tags 164 to 175 close the switch with plain names. Tag 175 is the highest label, which is
    // why the default branch covers every Tag from 176 upward as well as negative ones.
    case 164:
      return global::DataFormats.JSON.Value.String("Vprotb");
    case 165:
      return global::DataFormats.JSON.Value.String("Vprotd");
    case 166:
      return global::DataFormats.JSON.Value.String("Vprotq");
    case 167:
      return global::DataFormats.JSON.Value.String("Vprotw");
    case 168:
      return global::DataFormats.JSON.Value.String("Vpshab");
    case 169:
      return global::DataFormats.JSON.Value.String("Vpshad");
    case 170:
      return global::DataFormats.JSON.Value.String("Vpshaq");
    case 171:
      return global::DataFormats.JSON.Value.String("Vpshaw");
    case 172:
      return global::DataFormats.JSON.Value.String("Vpshlb");
    case 173:
      return global::DataFormats.JSON.Value.String("Vpshld");
    case 174:
      return global::DataFormats.JSON.Value.String("Vpshlq");
    case 175:
      return global::DataFormats.JSON.Value.String("Vpshlw");
    }
  }

  /// <summary>
  /// I_M8sXsXd is read through instruction.Item directly, with no Tag test or cast. Its output is
  /// therefore always the array of Vpinsrb and an association with K, the same shape as the
  /// K-carrying cases of ToJsonVexInstruction. A null instruction fails at the Item access with a
  /// NullReferenceException.
  /// </summary>
  internal static global::DataFormats.JSON.Value ToJsonVpinsrbInstruction(global::X64instr.I_M8sXsXd instruction)
  {
    global::DataFormats.JSON.Value[] parts = null;
    parts = new global::DataFormats.JSON.Value[2];
    parts[0] = global::DataFormats.JSON.Value.String("Vpinsrb");
    Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
    fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
    // No cast is needed because Item is read straight from the parameter's declared type.
    fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(instruction.Item.K));
    parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
    return global::DataFormats.JSON.Value.Array(parts);
  }

  /// <summary>
  /// This mirrors ToJsonVpinsrbInstruction for I_M16sXsXd. The two differ only in the parameter
  /// type and in the name written, Vpinsrw instead of Vpinsrb.
  /// </summary>
  internal static global::DataFormats.JSON.Value ToJsonVpinsrwInstruction(global::X64instr.I_M16sXsXd instruction)
  {
    global::DataFormats.JSON.Value[] parts = null;
    parts = new global::DataFormats.JSON.Value[2];
    parts[0] = global::DataFormats.JSON.Value.String("Vpinsrw");
    Tuple<string, global::DataFormats.JSON.Value>[] fields = null;
    fields = new Tuple<string, global::DataFormats.JSON.Value>[1];
    // As in the other methods, K goes through AstIO.EncodeExpr, so its JSON form and any failure
    // come from that method.
    fields[0] = new Tuple<string, global::DataFormats.JSON.Value>("K", AstIO.EncodeExpr(instruction.Item.K));
    parts[1] = global::DataFormats.JSON.Value.Assoc(fields);
    // The result is always an array, never a bare string. Unlike ToJsonVexInstruction, this method
    // has no path that writes only a name.
    return global::DataFormats.JSON.Value.Array(parts);
  }
}
