/*
 * Converts SSE-family operation values from the two X64instr union types into DataFormats.JSON
 * Value trees, one method per union type. Each method switches on the union case's integer Tag. A
 * case with no data becomes a bare Value.String holding the case name. An I_XsXds case that
 * carries an X64instr.Lit becomes a Value.Array: the name comes first, followed by one Assoc
 * object per literal holding that literal's K expression as encoded by AstIO.EncodeExpr. The
 * methods share no state and need no particular call order. Both depend on each listed tag number
 * matching the union case it names.
 */
using System;
using Microsoft.FSharp.Core;
using static DataFormats.JSON;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class AstIO
{
  /// <summary>
  /// Returns one of two JSON shapes for the same type: a plain string for data-free cases, or a
  /// two- or three-element array for cases that carry immediates. Anything reading this output must
  /// accept both. The quoted names are what gets written, so changing a string changes the
  /// serialized form even if the union case keeps its name.
  /// </summary>
  internal static Value SseOperationToJson(X64instr.I_XsXds operation)
  {
    // Tags 0 to 159 are matched explicitly. Tag 160 and any other unlisted tag fall to the default
    // branch and are written as Psignw. A union case added without its own branch here would take
    // that name.
    switch (operation.Tag)
    {
      // Data-free case: only the name is written. For example, an Addpd operation becomes the JSON
      // string "Addpd".
      case 0:
        return Value.String("Addpd");
      case 1:
        return Value.String("Addps");
      case 2:
        return Value.String("Addsd");
      case 3:
        return Value.String("Addss");
      case 4:
        return Value.String("Andnpd");
      case 5:
        return Value.String("Andnps");
      case 6:
        return Value.String("Andpd");
      case 7:
        return Value.String("Andps");
      case 8:
        // The cast is sound only because tag 8 is the Cmppd case; if the tag
        // numbering drifts, this throws InvalidCastException instead of producing wrong output.
        X64instr.I_XsXds.Cmppd cmppd = (X64instr.I_XsXds.Cmppd) operation;
        // Item is the case's single Lit payload. Only its K field is read here.
        X64instr.Lit cmppdLiteral = cmppd.Item;
        // Shape for single-immediate cases is ["Cmppd", {"K": EncodeExpr(K)}], with the name at
        // element 0 and the one-key Assoc object at element 1.
        return Value.Array(new Value[]
        {Value.String("Cmppd"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(cmppdLiteral.K))})});
      // Cmpps, Cmpsd and Cmpss repeat the Cmppd pattern exactly, each with its own cast to the
      // matching case type and the same single key K.
      case 9:
        X64instr.I_XsXds.Cmpps cmpps = (X64instr.I_XsXds.Cmpps) operation;
        X64instr.Lit cmppsLiteral = cmpps.Item;
        return Value.Array(new Value[]
        {Value.String("Cmpps"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(cmppsLiteral.K))})});
      case 10:
        X64instr.I_XsXds.Cmpsd cmpsd = (X64instr.I_XsXds.Cmpsd) operation;
        X64instr.Lit cmpsdLiteral = cmpsd.Item;
        return Value.Array(new Value[]
        {Value.String("Cmpsd"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(cmpsdLiteral.K))})});
      case 11:
        X64instr.I_XsXds.Cmpss cmpss = (X64instr.I_XsXds.Cmpss) operation;
        X64instr.Lit cmpssLiteral = cmpss.Item;
        return Value.Array(new Value[]
        {Value.String("Cmpss"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(cmpssLiteral.K))})});
      // From here through tag 94 the cases are data-free again. The next literal-carrying cases
      // are Shufpd and Shufps at 95 and 96.
      case 12:
        return Value.String("Cvtsd2ss");
      case 13:
        return Value.String("Cvtss2sd");
      case 14:
        return Value.String("Divpd");
      case 15:
        return Value.String("Divps");
      case 16:
        return Value.String("Divsd");
      case 17:
        return Value.String("Divss");
      case 18:
        return Value.String("Maxpd");
      case 19:
        return Value.String("Maxps");
      case 20:
        return Value.String("Maxsd");
      case 21:
        return Value.String("Maxss");
      case 22:
        return Value.String("Minpd");
      case 23:
        return Value.String("Minps");
      case 24:
        return Value.String("Minsd");
      case 25:
        return Value.String("Minss");
      case 26:
        return Value.String("Movhlps");
      case 27:
        return Value.String("Movlhps");
      case 28:
        return Value.String("Movsd");
      case 29:
        return Value.String("Movss");
      case 30:
        return Value.String("Mulpd");
      case 31:
        return Value.String("Mulps");
      // Shufpd uses the same name-plus-K array shape as the compare cases, with the literal as its
      // only payload.
      case 32:
        return Value.String("Mulsd");
      case 33:
        return Value.String("Mulss");
      case 34:
        return Value.String("Orpd");
      case 35:
        return Value.String("Orps");
      case 36:
        return Value.String("Packssdw");
      case 37:
        return Value.String("Packsswb");
      case 38:
        return Value.String("Packuswb");
      // Tags 109 to 112 carry no data and are written as bare names.
      case 39:
        return Value.String("Paddb");
      case 40:
        return Value.String("Paddd");
      // Pclmulqdq is the only literal-carrying case between tags 97 and 119.
      case 41:
        return Value.String("Paddq");
      case 42:
        return Value.String("Paddsb");
      case 43:
        return Value.String("Paddsw");
      case 44:
        // Tags 120 through 125 all carry one literal and share the two-element array shape.
        return Value.String("Paddusb");
      case 45:
        return Value.String("Paddusw");
      case 46:
        return Value.String("Paddw");
      case 47:
        return Value.String("Pand");
      case 48:
        return Value.String("Pandn");
      case 49:
        return Value.String("Pavgb");
      case 50:
        return Value.String("Pavgw");
      case 51:
        return Value.String("Pcmpeqb");
      case 52:
        return Value.String("Pcmpeqd");
      case 53:
        return Value.String("Pcmpeqw");
      // Roundsd and Roundss are the last single-literal cases before Palignr at tag 148.
      case 54:
        return Value.String("Pcmpgtb");
      case 55:
        return Value.String("Pcmpgtd");
      case 56:
        return Value.String("Pcmpgtw");
      // Extrq and Insertq carry no literal and are written as bare names. The immediate-carrying
      // variant is Insertq_ at tag 147, and its trailing underscore is kept in the JSON name, so
      // the two stay distinct.
      case 57:
        return Value.String("Pmaddwd");
      case 58:
        return Value.String("Pmaxsw");
      case 59:
        return Value.String("Pmaxub");
      case 60:
        return Value.String("Pminsw");
      case 61:
        return Value.String("Pminub");
      case 62:
        return Value.String("Pmulhuw");
      case 63:
        return Value.String("Pmulhw");
      case 64:
        return Value.String("Pmullw");
      case 65:
        return Value.String("Pmuludq");
      case 66:
        return Value.String("Por");
      case 67:
        return Value.String("Psadbw");
      case 68:
        return Value.String("Pslld");
      case 69:
        return Value.String("Psllq");
      case 70:
        return Value.String("Psllw");
      case 71:
        return Value.String("Psrad");
      case 72:
        return Value.String("Psraw");
      case 73:
        return Value.String("Psrld");
      case 74:
        return Value.String("Psrlq");
      case 75:
        return Value.String("Psrlw");
      case 76:
        return Value.String("Psubb");
      case 77:
        return Value.String("Psubd");
      case 78:
        return Value.String("Psubq");
      case 79:
        return Value.String("Psubsb");
      case 80:
        return Value.String("Psubsw");
      case 81:
        return Value.String("Psubusb");
      case 82:
        return Value.String("Psubusw");
      case 83:
        return Value.String("Psubw");
      case 84:
        return Value.String("Punpckhbw");
      case 85:
        return Value.String("Punpckhdq");
      case 86:
        return Value.String("Punpckhqdq");
      case 87:
        return Value.String("Punpckhwd");
      case 88:
        return Value.String("Punpcklbw");
      case 89:
        return Value.String("Punpckldq");
      case 90:
        return Value.String("Punpcklqdq");
      case 91:
        return Value.String("Punpcklwd");
      case 92:
        return Value.String("Pxor");
      case 93:
        return Value.String("Rcpss");
      case 94:
        return Value.String("Rsqrtss");
      case 95:
        X64instr.I_XsXds.Shufpd shufpd = (X64instr.I_XsXds.Shufpd) operation;
        X64instr.Lit shufpdLiteral = shufpd.Item;
        return Value.Array(new Value[]
        {Value.String("Shufpd"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(shufpdLiteral.K))})});
      case 96:
        X64instr.I_XsXds.Shufps shufps = (X64instr.I_XsXds.Shufps) operation;
        X64instr.Lit shufpsLiteral = shufps.Item;
        return Value.Array(new Value[]
        {Value.String("Shufps"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(shufpsLiteral.K))})});
      case 97:
        return Value.String("Sqrtsd");
      case 98:
        return Value.String("Sqrtss");
      case 99:
        return Value.String("Subpd");
      case 100:
        return Value.String("Subps");
      case 101:
        return Value.String("Subsd");
      case 102:
        return Value.String("Subss");
      case 103:
        return Value.String("Unpckhpd");
      case 104:
        return Value.String("Unpckhps");
      case 105:
        return Value.String("Unpcklpd");
      case 106:
        return Value.String("Unpcklps");
      case 107:
        return Value.String("Xorpd");
      case 108:
        return Value.String("Xorps");
      case 109:
        return Value.String("Aesdec");
      case 110:
        return Value.String("Aesdeclast");
      case 111:
        return Value.String("Aesenc");
      case 112:
        return Value.String("Aesenclast");
      case 113:
        X64instr.I_XsXds.Pclmulqdq pclmulqdq = (X64instr.I_XsXds.Pclmulqdq) operation;
        X64instr.Lit pclmulqdqLiteral = pclmulqdq.Item;
        return Value.Array(new Value[]
        {Value.String("Pclmulqdq"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(pclmulqdqLiteral.K))})});
      case 114:
        return Value.String("Addsubpd");
      case 115:
        return Value.String("Addsubps");
      case 116:
        return Value.String("Haddpd");
      case 117:
        return Value.String("Haddps");
      case 118:
        return Value.String("Hsubpd");
      case 119:
        return Value.String("Hsubps");
      case 120:
        X64instr.I_XsXds.Blendpd blendpd = (X64instr.I_XsXds.Blendpd) operation;
        X64instr.Lit blendpdLiteral = blendpd.Item;
        return Value.Array(new Value[]
        {Value.String("Blendpd"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(blendpdLiteral.K))})});
      case 121:
        X64instr.I_XsXds.Blendps blendps = (X64instr.I_XsXds.Blendps) operation;
        X64instr.Lit blendpsLiteral = blendps.Item;
        return Value.Array(new Value[]
        {Value.String("Blendps"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(blendpsLiteral.K))})});
      case 122:
        X64instr.I_XsXds.Dppd dppd = (X64instr.I_XsXds.Dppd) operation;
        X64instr.Lit dppdLiteral = dppd.Item;
        return Value.Array(new Value[]
        {Value.String("Dppd"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(dppdLiteral.K))})});
      case 123:
        X64instr.I_XsXds.Dpps dpps = (X64instr.I_XsXds.Dpps) operation;
        X64instr.Lit dppsLiteral = dpps.Item;
        return Value.Array(new Value[]
        {Value.String("Dpps"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(dppsLiteral.K))})});
      case 124:
        X64instr.I_XsXds.Insertps insertps = (X64instr.I_XsXds.Insertps) operation;
        X64instr.Lit insertpsLiteral = insertps.Item;
        return Value.Array(new Value[]
        {Value.String("Insertps"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(insertpsLiteral.K))})});
      case 125:
        // "Psadbw" at tag 67 has no literal and stays a bare string.
        X64instr.I_XsXds.Mpsadbw mpsadbw = (X64instr.I_XsXds.Mpsadbw) operation;
        X64instr.Lit mpsadbwLiteral = mpsadbw.Item;
        return Value.Array(new Value[]
        {Value.String("Mpsadbw"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(mpsadbwLiteral.K))})});
      case 126:
        return Value.String("Packusdw");
      case 127:
        X64instr.I_XsXds.Pblendw pblendw = (X64instr.I_XsXds.Pblendw) operation;
        X64instr.Lit pblendwLiteral = pblendw.Item;
        return Value.Array(new Value[]
        {Value.String("Pblendw"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(pblendwLiteral.K))})});
      case 128:
        return Value.String("Pcmpeqq");
      case 129:
        return Value.String("Pmaxsb");
      case 130:
        return Value.String("Pmaxsd");
      case 131:
        return Value.String("Pmaxud");
      case 132:
        return Value.String("Pmaxuw");
      case 133:
        return Value.String("Pminsb");
      case 134:
        return Value.String("Pminsd");
      case 135:
        return Value.String("Pminud");
      case 136:
        return Value.String("Pminuw");
      case 137:
        return Value.String("Pmuldq");
      case 138:
        return Value.String("Pmulld");
      case 139:
        X64instr.I_XsXds.Roundsd roundsd = (X64instr.I_XsXds.Roundsd) operation;
        X64instr.Lit roundsdLiteral = roundsd.Item;
        return Value.Array(new Value[]
        {Value.String("Roundsd"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(roundsdLiteral.K))})});
      case 140:
        X64instr.I_XsXds.Roundss roundss = (X64instr.I_XsXds.Roundss) operation;
        X64instr.Lit roundssLiteral = roundss.Item;
        return Value.Array(new Value[]
        {Value.String("Roundss"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(roundssLiteral.K))})});
      case 141:
        return Value.String("Blendvpd");
      case 142:
        return Value.String("Blendvps");
      case 143:
        return Value.String("Pblendvb");
      case 144:
        return Value.String("Pcmpgtq");
      case 145:
        return Value.String("Extrq");
      case 146:
        return Value.String("Insertq");
      case 147:
        X64instr.I_XsXds.Insertq_ insertq = (X64instr.I_XsXds.Insertq_) operation;
        // Insertq_ is the only case in this switch with two literals, read from Item1 and Item2 in
        // that order.
        X64instr.Lit insertqFirst = insertq.Item1;
        X64instr.Lit insertqSecond = insertq.Item2;
        // Produces a three-element array: ["Insertq_", {"K": EncodeExpr(first K)}, {"K":
        // EncodeExpr(second K)}]. Both objects use the same key K, so only their position in the
        // array tells the first literal from the second.
        return Value.Array(new Value[]
        {Value.String("Insertq_"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(insertqFirst.K))}), Value.Assoc(new
        Tuple<string, Value>[]{new Tuple<string, Value>("K",
        AstIO.EncodeExpr(insertqSecond.K))})});
      case 148:
        X64instr.I_XsXds.Palignr palignr = (X64instr.I_XsXds.Palignr) operation;
        X64instr.Lit palignrLiteral = palignr.Item;
        return Value.Array(new Value[]
        {Value.String("Palignr"), Value.Assoc(new Tuple<string, Value>[]
        {new Tuple<string, Value>("K", AstIO.EncodeExpr(palignrLiteral.K))})});
      // Tags 149 to 159 and the default are all data-free bare names.
      case 149:
        return Value.String("Phaddd");
      case 150:
        return Value.String("Phaddsw");
      case 151:
        return Value.String("Phaddw");
      case 152:
        return Value.String("Phsubd");
      case 153:
        return Value.String("Phsubsw");
      case 154:
        return Value.String("Phsubw");
      case 155:
        return Value.String("Pmaddubsw");
      case 156:
        return Value.String("Pmulhrsw");
      case 157:
        return Value.String("Pshufb");
      case 158:
        return Value.String("Psignb");
      case 159:
        return Value.String("Psignd");
      // Reached by tag 160 and by any tag not listed above, so this branch alone stands for the
      // final Psignw case.
      default:
        return Value.String("Psignw");
    }
  }

  /// <summary>
  /// Maps each I_XsXs operation to a bare JSON string. No case here reads a payload, so the result
  /// is never an array and EncodeExpr is not called.
  /// </summary>
  internal static Value CompareOperationToJson(X64instr.I_XsXs operation)
  {
    // Tags 0 to 20 are matched explicitly. Tag 21 and any other unlisted tag fall to the default,
    // which writes Pcmpestrm.
    switch (operation.Tag)
    {
      // Output is exactly the case name; for example, tag 2 yields the string "Ucomisd".
      case 0:
        return Value.String("Comisd");
      case 1:
        return Value.String("Comiss");
      case 2:
        return Value.String("Ucomisd");
      case 3:
        return Value.String("Ucomiss");
      case 4:
        return Value.String("Maskmovdqu");
      // The V-prefixed names at tags 5 to 16 are written as separate strings from the unprefixed
      // forms at tag 4 and tags 17 onward, so the JSON keeps the two encodings apart.
      case 5:
        return Value.String("Vptest");
      case 6:
        return Value.String("Vtestpd");
      case 7:
        return Value.String("Vtestps");
      case 8:
        return Value.String("Vcomisd");
      case 9:
        return Value.String("Vcomiss");
      case 10:
        return Value.String("Vucomisd");
      case 11:
        return Value.String("Vucomiss");
      case 12:
        return Value.String("Vpcmpistri");
      case 13:
        return Value.String("Vpcmpistrm");
      case 14:
        return Value.String("Vpcmpestri");
      case 15:
        return Value.String("Vpcmpestrm");
      case 16:
        return Value.String("Vmaskmovdqu");
      case 17:
        return Value.String("Ptest");
      case 18:
        return Value.String("Pcmpistri");
      case 19:
        return Value.String("Pcmpistrm");
      case 20:
        return Value.String("Pcmpestri");
      default:
        return Value.String("Pcmpestrm");
    }
  }
}
