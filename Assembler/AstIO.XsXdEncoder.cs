public static partial class AstIO {
    /// <summary>
    /// Encodes one instruction value as a JSON value, choosing the shape from the integer Tag.
    /// Variants without a payload become a bare JSON string holding the name. Variants with a
    /// payload become a two-element array: the name string, then an association holding exactly one
    /// pair under the key "K". Any consumer of this output must therefore accept either a string or
    /// an array for the same field. EncodeExpr is used only for the K payload; every other part is
    /// a fixed literal.
    /// </summary>
    internal static DataFormats.JSON.Value XsXdToJson(X64instr.I_XsXd instruction) {
        // The switch works on the numeric Tag, not on the runtime type. Payload cases cast only
        // after the tag has picked them, so the tag and the concrete subclass must agree. The
        // labels run from 0 through 124 with no gaps, one output name for each tag.
        switch (instruction.Tag) {

  // The default label shares this body with tag 0. Any tag outside 0..124, such as a variant added
  // later without a case here, comes out as the string "Cvtdq2pd". Nothing in the output then
  // marks it as different from a real tag 0.
  case 0:
  default:
    {return DataFormats.JSON.Value.String("Cvtdq2pd");
}

  // Tags 1 through 14 carry no payload: each returns its name as a plain string and reads nothing
  // else from the instruction.
  case 1:
    {return DataFormats.JSON.Value.String("Cvtdq2ps");
}

  case 2:
    {return DataFormats.JSON.Value.String("Cvtpd2dq");
}

  case 3:
    {return DataFormats.JSON.Value.String("Cvtpd2ps");
}

  case 4:
    {return DataFormats.JSON.Value.String("Cvtps2dq");
}

  case 5:
    {return DataFormats.JSON.Value.String("Cvtps2pd");
}

  case 6:
    {return DataFormats.JSON.Value.String("Cvttpd2dq");
}

  case 7:
    {return DataFormats.JSON.Value.String("Cvttps2dq");
}

  case 8:
    {return DataFormats.JSON.Value.String("Movapd");
}

  case 9:
    {return DataFormats.JSON.Value.String("Movaps");
}

  case 10:
    {return DataFormats.JSON.Value.String("Movdqa");
}

  case 11:
    {return DataFormats.JSON.Value.String("Movdqu");
}

  case 12:
    {return DataFormats.JSON.Value.String("Movq");
}

  case 13:
    {return DataFormats.JSON.Value.String("Movupd");
}

  case 14:
    {return DataFormats.JSON.Value.String("Movups");
}

  // First payload case. Tag 15 produces ["Pshufd", {"K": e}], where e is whatever EncodeExpr
  // returns for the instruction's K. For example, if EncodeExpr(K) gives a JSON number 27, the
  // result is ["Pshufd", {"K": 27}].
  case 15: {
      // An explicit cast is used, so if an instruction reports tag 15 but is not of type Pshufd at
      // runtime, the cast throws InvalidCastException instead of producing output.
      var instr = (X64instr.I_XsXd.Pshufd)instruction;

    // The payload sits in Item, and K is read from it. The association array is built with a
    // single tuple, so K is the only key ever written for this variant.
    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Pshufd"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  // Tags 16 and 17 repeat the tag 15 pattern with the names "Pshufhw" and "Pshuflw". Only the name
  // string and the cast target change from case to case.
  case 16: {
      var instr = (X64instr.I_XsXd.Pshufhw)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Pshufhw"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  // Each payload case has its own cast target, matched to its tag. Copying a case without updating
  // both the type and the name string would either throw on the cast or emit the wrong name for a
  // correctly typed value.
  case 17: {
      var instr = (X64instr.I_XsXd.Pshuflw)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Pshuflw"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  // Tags 18 through 22 go back to bare strings. Note that tag 22, "Aesimc", has no payload, while
  // its neighbour at tag 23 does.
  case 18:
    {return DataFormats.JSON.Value.String("Rcpps");
}

  case 19:
    {return DataFormats.JSON.Value.String("Rsqrtps");
}

  case 20:
    {return DataFormats.JSON.Value.String("Sqrtpd");
}

  case 21:
    {return DataFormats.JSON.Value.String("Sqrtps");
}

  case 22:
    {return DataFormats.JSON.Value.String("Aesimc");
}

  // Tag 23 gives ["Aeskeygenassist", {"K": e}]. Its V-prefixed counterpart at tag 80 has the same
  // payload shape, so both encode K the same way.
  case 23: {
      var instr = (X64instr.I_XsXd.Aeskeygenassist)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Aeskeygenassist"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  // Tags 24 through 44 are all bare strings. Many repeat a name from tags 0 to 14 with a "V"
  // prefix; those keep the payload-free shape of their unprefixed forms.
  case 24:
    {return DataFormats.JSON.Value.String("Vcvtdq2pd");
}

  case 25:
    {return DataFormats.JSON.Value.String("Vcvtdq2ps");
}

  case 26:
    {return DataFormats.JSON.Value.String("Vcvtpd2dq");
}

  case 27:
    {return DataFormats.JSON.Value.String("Vcvtpd2ps");
}

  case 28:
    {return DataFormats.JSON.Value.String("Vcvtps2dq");
}

  case 29:
    {return DataFormats.JSON.Value.String("Vcvtps2pd");
}

  case 30:
    {return DataFormats.JSON.Value.String("Vcvttpd2dq");
}

  case 31:
    {return DataFormats.JSON.Value.String("Vcvttps2dq");
}

  case 32:
    {return DataFormats.JSON.Value.String("Vmovapd");
}

  case 33:
    {return DataFormats.JSON.Value.String("Vmovaps");
}

  case 34:
    {return DataFormats.JSON.Value.String("Vmovddup");
}

  case 35:
    {return DataFormats.JSON.Value.String("Vmovdqa");
}

  case 36:
    {return DataFormats.JSON.Value.String("Vmovdqu");
}

  case 37:
    {return DataFormats.JSON.Value.String("Vmovq");
}

  case 38:
    {return DataFormats.JSON.Value.String("Vmovshdup");
}

  case 39:
    {return DataFormats.JSON.Value.String("Vmovsldup");
}

  case 40:
    {return DataFormats.JSON.Value.String("Vmovupd");
}

  case 41:
    {return DataFormats.JSON.Value.String("Vmovups");
}

  case 42:
    {return DataFormats.JSON.Value.String("Vpabsb");
}

  case 43:
    {return DataFormats.JSON.Value.String("Vpabsd");
}

  case 44:
    {return DataFormats.JSON.Value.String("Vpabsw");
}

  // Tags 45 and 46, "Vpermilpd" and "Vpermilps", take a K payload. No unprefixed counterpart of
  // these names appears anywhere in this switch.
  case 45: {
      var instr = (X64instr.I_XsXd.Vpermilpd)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpermilpd"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 46: {
      var instr = (X64instr.I_XsXd.Vpermilps)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpermilps"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  // Tags 47 through 59 are bare strings. The sign- and zero-extension names here have unprefixed
  // twins at tags 85 through 96, which are also bare strings.
  case 47:
    {return DataFormats.JSON.Value.String("Vphminposuw");
}

  case 48:
    {return DataFormats.JSON.Value.String("Vpmovsxbd");
}

  case 49:
    {return DataFormats.JSON.Value.String("Vpmovsxbq");
}

  case 50:
    {return DataFormats.JSON.Value.String("Vpmovsxbw");
}

  case 51:
    {return DataFormats.JSON.Value.String("Vpmovsxdq");
}

  case 52:
    {return DataFormats.JSON.Value.String("Vpmovsxwd");
}

  case 53:
    {return DataFormats.JSON.Value.String("Vpmovsxwq");
}

  case 54:
    {return DataFormats.JSON.Value.String("Vpmovzxbd");
}

  case 55:
    {return DataFormats.JSON.Value.String("Vpmovzxbq");
}

  case 56:
    {return DataFormats.JSON.Value.String("Vpmovzxbw");
}

  case 57:
    {return DataFormats.JSON.Value.String("Vpmovzxdq");
}

  case 58:
    {return DataFormats.JSON.Value.String("Vpmovzxwd");
}

  case 59:
    {return DataFormats.JSON.Value.String("Vpmovzxwq");
}

  // Tags 60 through 62 are the V-prefixed forms of tags 15 through 17. They use the same
  // two-element array with a single "K" pair.
  case 60: {
      var instr = (X64instr.I_XsXd.Vpshufd)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpshufd"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 61: {
      var instr = (X64instr.I_XsXd.Vpshufhw)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpshufhw"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 62: {
      var instr = (X64instr.I_XsXd.Vpshuflw)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpshuflw"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  // Tags 63 through 72 form one run of payload cases, all encoded as [name, {"K": EncodeExpr(K)}].
  // A name with no K payload placed inside this run would need the bare-string form instead.
  case 63: {
      var instr = (X64instr.I_XsXd.Vpslld)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpslld"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 64: {
      var instr = (X64instr.I_XsXd.Vpslldq)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpslldq"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 65: {
      var instr = (X64instr.I_XsXd.Vpsllq)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpsllq"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 66: {
      var instr = (X64instr.I_XsXd.Vpsllw)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpsllw"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 67: {
      var instr = (X64instr.I_XsXd.Vpsrad)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpsrad"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  // Tags 67 and 68 differ only in the cast type and the name string. The JSON structure is
  // identical to every other payload case.
  case 68: {
      var instr = (X64instr.I_XsXd.Vpsraw)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpsraw"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 69: {
      var instr = (X64instr.I_XsXd.Vpsrld)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpsrld"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 70: {
      var instr = (X64instr.I_XsXd.Vpsrldq)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpsrldq"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 71: {
      var instr = (X64instr.I_XsXd.Vpsrlq)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpsrlq"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 72: {
      var instr = (X64instr.I_XsXd.Vpsrlw)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vpsrlw"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  // Tag 73 breaks the payload run: "Vrcpps" returns a plain string. Tags 74 and 75 after it carry
  // K again.
  case 73:
    {return DataFormats.JSON.Value.String("Vrcpps");
}

  // Tags 74 and 75, "Vroundpd" and "Vroundps", encode K. Their unprefixed forms at tags 97 and 98
  // encode it in the same way.
  case 74: {
      var instr = (X64instr.I_XsXd.Vroundpd)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vroundpd"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 75: {
      var instr = (X64instr.I_XsXd.Vroundps)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vroundps"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  // Tags 76 through 79 are bare strings. "Vaesimc" at tag 79 matches "Aesimc" at tag 22 in having
  // no payload.
  case 76:
    {return DataFormats.JSON.Value.String("Vrsqrtps");
}

  case 77:
    {return DataFormats.JSON.Value.String("Vsqrtpd");
}

  case 78:
    {return DataFormats.JSON.Value.String("Vsqrtps");
}

  case 79:
    {return DataFormats.JSON.Value.String("Vaesimc");
}

  // Tag 80 mirrors tag 23: ["Vaeskeygenassist", {"K": e}].
  case 80: {
      var instr = (X64instr.I_XsXd.Vaeskeygenassist)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vaeskeygenassist"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  // Tags 81 through 96 are bare strings. These are unprefixed names whose V forms appear in tags
  // 34 through 59.
  case 81:
    {return DataFormats.JSON.Value.String("Movddup");
}

  case 82:
    {return DataFormats.JSON.Value.String("Movshdup");
}

  case 83:
    {return DataFormats.JSON.Value.String("Movsldup");
}

  case 84:
    {return DataFormats.JSON.Value.String("Phminposuw");
}

  case 85:
    {return DataFormats.JSON.Value.String("Pmovsxbd");
}

  case 86:
    {return DataFormats.JSON.Value.String("Pmovsxbq");
}

  case 87:
    {return DataFormats.JSON.Value.String("Pmovsxbw");
}

  case 88:
    {return DataFormats.JSON.Value.String("Pmovsxdq");
}

  case 89:
    {return DataFormats.JSON.Value.String("Pmovsxwd");
}

  case 90:
    {return DataFormats.JSON.Value.String("Pmovsxwq");
}

  case 91:
    {return DataFormats.JSON.Value.String("Pmovzxbd");
}

  case 92:
    {return DataFormats.JSON.Value.String("Pmovzxbq");
}

  case 93:
    {return DataFormats.JSON.Value.String("Pmovzxbw");
}

  case 94:
    {return DataFormats.JSON.Value.String("Pmovzxdq");
}

  case 95:
    {return DataFormats.JSON.Value.String("Pmovzxwd");
}

  case 96:
    {return DataFormats.JSON.Value.String("Pmovzxwq");
}

  // Tags 97 and 98 carry K, matching the V-prefixed cases at tags 74 and 75.
  case 97: {
      var instr = (X64instr.I_XsXd.Roundpd)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Roundpd"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 98: {
      var instr = (X64instr.I_XsXd.Roundps)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Roundps"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  // Tags 99 through 101 are bare strings, the unprefixed twins of tags 42 through 44.
  case 99:
    {return DataFormats.JSON.Value.String("Pabsb");
}

  case 100:
    {return DataFormats.JSON.Value.String("Pabsd");
}

  case 101:
    {return DataFormats.JSON.Value.String("Pabsw");
}

  // Tags 102 through 105 are bare strings and have no unprefixed counterpart in this switch.
  case 102:
    {return DataFormats.JSON.Value.String("Vfrczpd");
}

  case 103:
    {return DataFormats.JSON.Value.String("Vfrczps");
}

  case 104:
    {return DataFormats.JSON.Value.String("Vfrczsd");
}

  case 105:
    {return DataFormats.JSON.Value.String("Vfrczss");
}

  // Tags 106 through 120 are all bare strings: twelve "Vphadd…" names followed by three "Vphsub…"
  // names, none reading any payload.
  case 106:
    {return DataFormats.JSON.Value.String("Vphaddbd");
}

  case 107:
    {return DataFormats.JSON.Value.String("Vphaddbq");
}

  case 108:
    {return DataFormats.JSON.Value.String("Vphaddbw");
}

  case 109:
    {return DataFormats.JSON.Value.String("Vphadddq");
}

  case 110:
    {return DataFormats.JSON.Value.String("Vphaddubd");
}

  case 111:
    {return DataFormats.JSON.Value.String("Vphaddubq");
}

  case 112:
    {return DataFormats.JSON.Value.String("Vphaddubw");
}

  case 113:
    {return DataFormats.JSON.Value.String("Vphaddudq");
}

  case 114:
    {return DataFormats.JSON.Value.String("Vphadduwd");
}

  case 115:
    {return DataFormats.JSON.Value.String("Vphadduwq");
}

  case 116:
    {return DataFormats.JSON.Value.String("Vphaddwd");
}

  case 117:
    {return DataFormats.JSON.Value.String("Vphaddwq");
}

  case 118:
    {return DataFormats.JSON.Value.String("Vphsubbw");
}

  case 119:
    {return DataFormats.JSON.Value.String("Vphsubdq");
}

  case 120:
    {return DataFormats.JSON.Value.String("Vphsubwd");
}

  // Tags 121 through 124 are the last cases, and each takes a K payload. Tag 124 is the highest
  // value handled explicitly; anything above it reaches the shared default body at tag 0.
  case 121: {
      var instr = (X64instr.I_XsXd.Vprotb)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vprotb"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 122: {
      var instr = (X64instr.I_XsXd.Vprotd)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vprotd"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  case 123: {
      var instr = (X64instr.I_XsXd.Vprotq)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vprotq"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

  // The last case follows the same cast, read-Item, one-pair pattern. A new variant added after it
  // needs its own label, or it falls into default and encodes as "Cvtdq2pd".
  case 124: {
      var instr = (X64instr.I_XsXd.Vprotw)instruction;

    var literal = instr.Item;

    {return DataFormats.JSON.Value.Array(new DataFormats.JSON.Value[] { DataFormats.JSON.Value.String("Vprotw"), DataFormats.JSON.Value.Assoc(new System.Tuple<string, DataFormats.JSON.Value>[] { new System.Tuple<string, DataFormats.JSON.Value>("K", EncodeExpr(literal.K)) }) });
}

}

}
    }
}
