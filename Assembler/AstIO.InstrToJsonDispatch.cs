/*
 * Turns an instruction value into JSON by matching its runtime case type. The result is an array
 * whose first element is a string tag spelled like the matched case name, followed by the case's
 * fields, each run through a helper chosen for that case. Cases I0 and V0 carry a single Item and
 * produce two-element arrays. Every other case carries Item1 and Item2 and produces three-element
 * arrays in that order. All dispatch happens in one switch, and a value that matches no case,
 * including null, ends in an ArgumentException.
 */
using static X64instr;
using static DataFormats.JSON;

public static partial class AstIO {
  /// <summary>
  /// Each call builds and returns a new array; nothing is cached or shared between calls. Element 0
  /// is the only part of the output that says which case matched, so it is what tells elements 1
  /// and 2 apart across forms. Two cases must never emit the same tag, or their arrays could not be
  /// told apart by the first element.
  /// </summary>
  internal static Value ToJson(Instr instr) {
    // A type pattern never matches null, so a null instr skips every case and reaches default.
    // Each case binds the matched value to its own variable, and the first matching case returns
    // at once, so at most one array is built per call.
    switch (instr) {
      // Worked example: an I0 holding value v yields the two-element array ["I0", I0ToJson(v)].
      // There is no third slot because this form exposes one Item, not Item1 and Item2.
      case Instr.I0 _input36: return Value.Array(new Value[]{Value.String("I0"), I0ToJson(_input36.Item)});
      // V0 is the only other single-field form: its Item goes through ekf, and the output has two
      // elements like I0's. Code reading these arrays by position cannot assume three elements for
      // every tag.
      case Instr.V0 _input37: return Value.Array(new Value[]{Value.String("V0"), ekf(_input37.Item)});
      // Worked example: a C holding a and b yields ["C", ControlFlowToJson(a), ekh(b)], three
      // elements. C# evaluates array initializer elements left to right, so the Item1 helper runs
      // before the Item2 helper. An exception thrown by the first means the second is never
      // called.
      case Instr.C _input38: return Value.Array(new Value[]{Value.String("C"), ControlFlowToJson(_input38.Item1), ekh(_input38.Item2)});
      // The tag is a string literal, not nameof of the case type. Renaming the case type alone
      // leaves the old tag in the output, so the literal has to be edited along with it.
      case Instr.M8d _input39: return Value.Array(new Value[]{Value.String("M8d"), SetByteToJson(_input39.Item1), ekj(_input39.Item2)});
      case Instr.M16d _input40: return Value.Array(new Value[]{Value.String("M16d"), MoveWordToJson(_input40.Item1), ekm(_input40.Item2)});
      case Instr.M32d _input41: return Value.Array(new Value[]{Value.String("M32d"), MoveDwordToJson(_input41.Item1), ekp(_input41.Item2)});
      case Instr.M64d _input42: return Value.Array(new Value[]{Value.String("M64d"), MoveQwordToJson(_input42.Item1), eks(_input42.Item2)});
      // M8ds and M8d differ only in their suffix, but they are separate literals. Outputs for
      // these paired forms always differ in element 0 even where their payload helpers produce
      // similar JSON.
      case Instr.M8ds _input43: return Value.Array(new Value[]{Value.String("M8ds"), ByteOpToJson(_input43.Item1), eku(_input43.Item2)});
      case Instr.M16ds _input44: return Value.Array(new Value[]{Value.String("M16ds"), WordOpToJson(_input44.Item1), ekw(_input44.Item2)});
      case Instr.M32ds _input45: return Value.Array(new Value[]{Value.String("M32ds"), Mem32ToJson(_input45.Item1), eky(_input45.Item2)});
      case Instr.M64ds _input46: return Value.Array(new Value[]{Value.String("M64ds"), Mem64ToJson(_input46.Item1), ela(_input46.Item2)});
      // M128ds has no named helper for either field. The JSON for this form rests entirely on elb
      // and elc, and changing either one changes only element 1 or element 2 respectively.
      case Instr.M128ds _input47: return Value.Array(new Value[]{Value.String("M128ds"), elb(_input47.Item1), elc(_input47.Item2)});
      // From R8d through R64d, the width written in the tag matches the width in the Item1
      // helper's name. Keeping the two aligned when editing a line keeps element 0 consistent with
      // how element 1 was produced.
      case Instr.R8d _input48: return Value.Array(new Value[]{Value.String("R8d"), Reg8ToJson(_input48.Item1), elf(_input48.Item2)});
      case Instr.R16d _input49: return Value.Array(new Value[]{Value.String("R16d"), Reg16ToJson(_input49.Item1), elh(_input49.Item2)});
      case Instr.R32d _input50: return Value.Array(new Value[]{Value.String("R32d"), Reg32ToJson(_input50.Item1), elj(_input50.Item2)});
      case Instr.R64d _input51: return Value.Array(new Value[]{Value.String("R64d"), Reg64ToJson(_input51.Item1), ell(_input51.Item2)});
      // R8ds uses Reg8StoreToJson, while R16ds through R64ds use Encode-named helpers for Item1.
      // Despite the naming difference, all four produce the same tag-Item1-Item2 layout.
      case Instr.R8ds _input52: return Value.Array(new Value[]{Value.String("R8ds"), Reg8StoreToJson(_input52.Item1), eln(_input52.Item2)});
      case Instr.R16ds _input53: return Value.Array(new Value[]{Value.String("R16ds"), EncodeR16Op(_input53.Item1), elp(_input53.Item2)});
      case Instr.R32ds _input54: return Value.Array(new Value[]{Value.String("R32ds"), EncodeR32Op(_input54.Item1), elr(_input54.Item2)});
      case Instr.R64ds _input55: return Value.Array(new Value[]{Value.String("R64ds"), EncodeR64Op(_input55.Item1), elt(_input55.Item2)});
      // Here the roles flip: the short-named helper elu takes Item1 and the named EncodeNR64Args
      // takes Item2. The array order is still tag, Item1, Item2, so the fields stay in place even
      // though the helpers are swapped. NM64s on the next line follows the same pattern.
      case Instr.NR64s _input56: return Value.Array(new Value[]{Value.String("NR64s"), elu(_input56.Item1), EncodeNR64Args(_input56.Item2)});
      case Instr.NM64s _input57: return Value.Array(new Value[]{Value.String("NM64s"), elw(_input57.Item1), EncodeNM64Args(_input57.Item2)});
      case Instr.R8s _input58: return Value.Array(new Value[]{Value.String("R8s"), EncodeR8Op(_input58.Item1), elz(_input58.Item2)});
      case Instr.R16s _input59: return Value.Array(new Value[]{Value.String("R16s"), ToJsonR16s(_input59.Item1), emb(_input59.Item2)});
      case Instr.R32s _input60: return Value.Array(new Value[]{Value.String("R32s"), ToJsonR32s(_input60.Item1), emd(_input60.Item2)});
      case Instr.R64s _input61: return Value.Array(new Value[]{Value.String("R64s"), ToJsonR64s(_input61.Item1), emf(_input61.Item2)});
      // Both fields of R8sR8s go through short-named helpers. Among the two-register tags, this
      // form alone has no descriptively named converter for Item1.
      case Instr.R8sR8s _input62: return Value.Array(new Value[]{Value.String("R8sR8s"), emg(_input62.Item1), emh(_input62.Item2)});
      case Instr.R16sR16s _input63: return Value.Array(new Value[]{Value.String("R16sR16s"), ToJsonR16sR16sName(_input63.Item1), emj(_input63.Item2)});
      case Instr.R32sR32s _input64: return Value.Array(new Value[]{Value.String("R32sR32s"), ToJsonR32sR32sName(_input64.Item1), eml(_input64.Item2)});
      case Instr.R64sR64s _input65: return Value.Array(new Value[]{Value.String("R64sR64s"), ToJsonR64sR64sName(_input65.Item1), emn(_input65.Item2)});
      case Instr.M8s _input66: return Value.Array(new Value[]{Value.String("M8s"), ToJsonM8s(_input66.Item1), emp(_input66.Item2)});
      case Instr.M16s _input67: return Value.Array(new Value[]{Value.String("M16s"), ToJsonM16s(_input67.Item1), emr(_input67.Item2)});
      case Instr.M32s _input68: return Value.Array(new Value[]{Value.String("M32s"), ToJsonM32s(_input68.Item1), emt(_input68.Item2)});
      case Instr.M64s _input69: return Value.Array(new Value[]{Value.String("M64s"), ToJsonM64s(_input69.Item1), emv(_input69.Item2)});
      // The R8sR8d to R8sR64d block uses short-named helpers for both fields. Each tag in the
      // block has its own pair, so the four forms share no converter even though their tags share
      // the R8s prefix.
      case Instr.R8sR8d _input70: return Value.Array(new Value[]{Value.String("R8sR8d"), emw(_input70.Item1), emx(_input70.Item2)});
      case Instr.R8sR16d _input71: return Value.Array(new Value[]{Value.String("R8sR16d"), emy(_input71.Item1), emz(_input71.Item2)});
      case Instr.R8sR32d _input72: return Value.Array(new Value[]{Value.String("R8sR32d"), ena(_input72.Item1), enb(_input72.Item2)});
      case Instr.R8sR64d _input73: return Value.Array(new Value[]{Value.String("R8sR64d"), enc(_input73.Item1), end(_input73.Item2)});
      case Instr.R16sR16d _input74: return Value.Array(new Value[]{Value.String("R16sR16d"), ToJsonR16sR16d(_input74.Item1), enf(_input74.Item2)});
      case Instr.R16sR32d _input75: return Value.Array(new Value[]{Value.String("R16sR32d"), eng(_input75.Item1), enh(_input75.Item2)});
      case Instr.R16sR64d _input76: return Value.Array(new Value[]{Value.String("R16sR64d"), eni(_input76.Item1), enj(_input76.Item2)});
      case Instr.R32sR32d _input77: return Value.Array(new Value[]{Value.String("R32sR32d"), ToJsonR32sR32d(_input77.Item1), enl(_input77.Item2)});
      case Instr.R32sR64d _input78: return Value.Array(new Value[]{Value.String("R32sR64d"), enm(_input78.Item1), enn(_input78.Item2)});
      case Instr.R64sR64d _input79: return Value.Array(new Value[]{Value.String("R64sR64d"), ToJsonR64sR64d(_input79.Item1), enp(_input79.Item2)});
      // For compound tags such as R8sM8d, the whole case payload is still only Item1 and Item2.
      // The switch never splits a compound form into more than two converted elements, however
      // many parts its tag names.
      case Instr.R8sM8d _input80: return Value.Array(new Value[]{Value.String("R8sM8d"), enq(_input80.Item1), enr(_input80.Item2)});
      case Instr.R16sM16d _input81: return Value.Array(new Value[]{Value.String("R16sM16d"), ens(_input81.Item1), ent(_input81.Item2)});
      case Instr.R32sM32d _input82: return Value.Array(new Value[]{Value.String("R32sM32d"), ToJsonR32sM32d(_input82.Item1), env(_input82.Item2)});
      case Instr.R64sM64d _input83: return Value.Array(new Value[]{Value.String("R64sM64d"), ToJsonR64sM64d(_input83.Item1), enx(_input83.Item2)});
      // A case arm depends on three things: a matching case type, a unique tag literal, and two
      // helpers that accept the field types. Leaving out any one of them either fails to compile
      // or sends that form to default.
      case Instr.R8dsR8ds _input84: return Value.Array(new Value[]{Value.String("R8dsR8ds"), eny(_input84.Item1), enz(_input84.Item2)});
      case Instr.R16dsR16ds _input85: return Value.Array(new Value[]{Value.String("R16dsR16ds"), eoa(_input85.Item1), eob(_input85.Item2)});
      case Instr.R32dsR32ds _input86: return Value.Array(new Value[]{Value.String("R32dsR32ds"), eoc(_input86.Item1), eod(_input86.Item2)});
      case Instr.R64dsR64ds _input87: return Value.Array(new Value[]{Value.String("R64dsR64ds"), eoe(_input87.Item1), eof(_input87.Item2)});
      case Instr.M8sR8ds _input88: return Value.Array(new Value[]{Value.String("M8sR8ds"), ToJsonM8sR8ds(_input88.Item1), eoh(_input88.Item2)});
      case Instr.M16sR16ds _input89: return Value.Array(new Value[]{Value.String("M16sR16ds"), ToJsonM16sR16ds(_input89.Item1), eoj(_input89.Item2)});
      case Instr.M32sR32ds _input90: return Value.Array(new Value[]{Value.String("M32sR32ds"), ToJsonM32sR32ds(_input90.Item1), eol(_input90.Item2)});
      case Instr.M64sR64ds _input91: return Value.Array(new Value[]{Value.String("M64sR64ds"), ToJsonM64sR64ds(_input91.Item1), eon(_input91.Item2)});
      case Instr.R8sM8ds _input92: return Value.Array(new Value[]{Value.String("R8sM8ds"), ToJsonR8sM8ds(_input92.Item1), eop(_input92.Item2)});
      case Instr.R16sM16ds _input93: return Value.Array(new Value[]{Value.String("R16sM16ds"), RegMem16ToJson(_input93.Item1), eor(_input93.Item2)});
      case Instr.R32sM32ds _input94: return Value.Array(new Value[]{Value.String("R32sM32ds"), RegMem32ToJson(_input94.Item1), eot(_input94.Item2)});
      case Instr.R64sM64ds _input95: return Value.Array(new Value[]{Value.String("R64sM64ds"), RegMem64ToJson(_input95.Item1), eov(_input95.Item2)});
      // The three-part tags starting here, such as R8sR16sM16ds, still produce three-element
      // arrays. The extra operand parts named in the tag live inside Item1 and Item2, not in extra
      // array slots.
      case Instr.R8sR16sM16ds _input96: return Value.Array(new Value[]{Value.String("R8sR16sM16ds"), eow(_input96.Item1), eox(_input96.Item2)});
      case Instr.R8sR32sM32ds _input97: return Value.Array(new Value[]{Value.String("R8sR32sM32ds"), eoy(_input97.Item1), eoz(_input97.Item2)});
      case Instr.R8sR64sM64ds _input98: return Value.Array(new Value[]{Value.String("R8sR64sM64ds"), epa(_input98.Item1), epb(_input98.Item2)});
      case Instr.M8dsR8ds _input99: return Value.Array(new Value[]{Value.String("M8dsR8ds"), epc(_input99.Item1), epd(_input99.Item2)});
      case Instr.M16dsR16ds _input100: return Value.Array(new Value[]{Value.String("M16dsR16ds"), epe(_input100.Item1), epf(_input100.Item2)});
      case Instr.M32dsR32ds _input101: return Value.Array(new Value[]{Value.String("M32dsR32ds"), epg(_input101.Item1), eph(_input101.Item2)});
      case Instr.M64dsR64ds _input102: return Value.Array(new Value[]{Value.String("M64dsR64ds"), epi(_input102.Item1), epj(_input102.Item2)});
      case Instr.R8sR16sR16ds _input103: return Value.Array(new Value[]{Value.String("R8sR16sR16ds"), epk(_input103.Item1), epl(_input103.Item2)});
      case Instr.R8sR32sR32ds _input104: return Value.Array(new Value[]{Value.String("R8sR32sR32ds"), epm(_input104.Item1), epn(_input104.Item2)});
      case Instr.R8sR64sR64ds _input105: return Value.Array(new Value[]{Value.String("R8sR64sR64ds"), epo(_input105.Item1), epp(_input105.Item2)});
      case Instr.R8dsM8ds _input106: return Value.Array(new Value[]{Value.String("R8dsM8ds"), epq(_input106.Item1), epr(_input106.Item2)});
      case Instr.R16dsM16ds _input107: return Value.Array(new Value[]{Value.String("R16dsM16ds"), eps(_input107.Item1), ept(_input107.Item2)});
      case Instr.R32dsM32ds _input108: return Value.Array(new Value[]{Value.String("R32dsM32ds"), epu(_input108.Item1), epv(_input108.Item2)});
      case Instr.R64dsM64ds _input109: return Value.Array(new Value[]{Value.String("R64dsM64ds"), epw(_input109.Item1), epx(_input109.Item2)});
      // Reg8Reg8ToJson through Reg64Reg64ToJson give these forms named Item1 converters, unlike
      // the neighbouring two-register blocks above, which use short-named helpers.
      case Instr.R8sR8ds _input110: return Value.Array(new Value[]{Value.String("R8sR8ds"), Reg8Reg8ToJson(_input110.Item1), epz(_input110.Item2)});
      case Instr.R8sR16ds _input111: return Value.Array(new Value[]{Value.String("R8sR16ds"), Reg8Reg16ToJson(_input111.Item1), eqb(_input111.Item2)});
      case Instr.R8sR32ds _input112: return Value.Array(new Value[]{Value.String("R8sR32ds"), Reg8Reg32ToJson(_input112.Item1), eqd(_input112.Item2)});
      case Instr.R8sR64ds _input113: return Value.Array(new Value[]{Value.String("R8sR64ds"), Reg8Reg64ToJson(_input113.Item1), eqf(_input113.Item2)});
      case Instr.R16sR16ds _input114: return Value.Array(new Value[]{Value.String("R16sR16ds"), Reg16Reg16ToJson(_input114.Item1), eqh(_input114.Item2)});
      case Instr.R32sR32ds _input115: return Value.Array(new Value[]{Value.String("R32sR32ds"), Reg32Reg32ToJson(_input115.Item1), eqj(_input115.Item2)});
      case Instr.R64sR64ds _input116: return Value.Array(new Value[]{Value.String("R64sR64ds"), Reg64Reg64ToJson(_input116.Item1), eql(_input116.Item2)});
      case Instr.M8sR8d _input117: return Value.Array(new Value[]{Value.String("M8sR8d"), eqm(_input117.Item1), eqn(_input117.Item2)});
      case Instr.M8sR16d _input118: return Value.Array(new Value[]{Value.String("M8sR16d"), eqo(_input118.Item1), eqp(_input118.Item2)});
      case Instr.M8sR32d _input119: return Value.Array(new Value[]{Value.String("M8sR32d"), eqq(_input119.Item1), eqr(_input119.Item2)});
      case Instr.M8sR64d _input120: return Value.Array(new Value[]{Value.String("M8sR64d"), eqs(_input120.Item1), eqt(_input120.Item2)});
      case Instr.M16sR16d _input121: return Value.Array(new Value[]{Value.String("M16sR16d"), MemReg16ToJson(_input121.Item1), eqv(_input121.Item2)});
      case Instr.M16sR32d _input122: return Value.Array(new Value[]{Value.String("M16sR32d"), eqw(_input122.Item1), eqx(_input122.Item2)});
      case Instr.M16sR64d _input123: return Value.Array(new Value[]{Value.String("M16sR64d"), eqy(_input123.Item1), eqz(_input123.Item2)});
      case Instr.M32sR32d _input124: return Value.Array(new Value[]{Value.String("M32sR32d"), MemReg32ToJson(_input124.Item1), erb(_input124.Item2)});
      case Instr.M32sR64d _input125: return Value.Array(new Value[]{Value.String("M32sR64d"), erc(_input125.Item1), erd(_input125.Item2)});
      case Instr.M64sR64d _input126: return Value.Array(new Value[]{Value.String("M64sR64d"), MemReg64ToJson(_input126.Item1), erf(_input126.Item2)});
      case Instr.R8sM8s _input127: return Value.Array(new Value[]{Value.String("R8sM8s"), erg(_input127.Item1), erh(_input127.Item2)});
      case Instr.R16sM16s _input128: return Value.Array(new Value[]{Value.String("R16sM16s"), Reg16MemTestToJson(_input128.Item1), erj(_input128.Item2)});
      case Instr.R32sM32s _input129: return Value.Array(new Value[]{Value.String("R32sM32s"), Reg32MemTestToJson(_input129.Item1), erl(_input129.Item2)});
      case Instr.R64sM64s _input130: return Value.Array(new Value[]{Value.String("R64sM64s"), Reg64MemTestToJson(_input130.Item1), ern(_input130.Item2)});
      case Instr.M8sR8s _input131: return Value.Array(new Value[]{Value.String("M8sR8s"), ero(_input131.Item1), erp(_input131.Item2)});
      case Instr.M16sR16s _input132: return Value.Array(new Value[]{Value.String("M16sR16s"), erq(_input132.Item1), err(_input132.Item2)});
      case Instr.M32sR32s _input133: return Value.Array(new Value[]{Value.String("M32sR32s"), ers(_input133.Item1), ert(_input133.Item2)});
      case Instr.M64sR64s _input134: return Value.Array(new Value[]{Value.String("M64sR64s"), eru(_input134.Item1), erv(_input134.Item2)});
      // Forms whose tags include Xs, Xd or Xds start here. Their Item1 helpers are named after
      // specific instructions, but the switch handles them exactly like every earlier case.
      case Instr.R8sXsXd _input135: return Value.Array(new Value[]{Value.String("R8sXsXd"), VpinsrbToJson(_input135.Item1), erx(_input135.Item2)});
      case Instr.R16sXsXd _input136: return Value.Array(new Value[]{Value.String("R16sXsXd"), VpinsrwToJson(_input136.Item1), erz(_input136.Item2)});
      // EncodeVcvtsi2lOrVpinsrd receives the whole Item1. Any choice between the alternatives its
      // name lists is made inside that helper, not by this switch, which picks the helper by case
      // type alone.
      case Instr.R32sXsXd _input137: return Value.Array(new Value[]{Value.String("R32sXsXd"), EncodeVcvtsi2lOrVpinsrd(_input137.Item1), esb(_input137.Item2)});
      case Instr.R64sXsXd _input138: return Value.Array(new Value[]{Value.String("R64sXsXd"), EncodeVcvtsi2qOrVpinsrq(_input138.Item1), esd(_input138.Item2)});
      case Instr.R8sXds _input139: return Value.Array(new Value[]{Value.String("R8sXds"), EncodePinsrb(_input139.Item1), esf(_input139.Item2)});
      case Instr.R16sXds _input140: return Value.Array(new Value[]{Value.String("R16sXds"), EncodePinsrw(_input140.Item1), esh(_input140.Item2)});
      // EncodePinsrdOrCvtsi2l and EncodePinsrqOrCvtsi2q on the next line are separate helpers.
      // Swapping which case calls which would change the element-1 JSON for R32sXds and R64sXds
      // while leaving their tags untouched.
      case Instr.R32sXds _input141: return Value.Array(new Value[]{Value.String("R32sXds"), EncodePinsrdOrCvtsi2l(_input141.Item1), esj(_input141.Item2)});
      case Instr.R64sXds _input142: return Value.Array(new Value[]{Value.String("R64sXds"), EncodePinsrqOrCvtsi2q(_input142.Item1), esl(_input142.Item2)});
      case Instr.XsR32d _input143: return Value.Array(new Value[]{Value.String("XsR32d"), EncodeXmmToR32Op(_input143.Item1), esn(_input143.Item2)});
      case Instr.XsR64d _input144: return Value.Array(new Value[]{Value.String("XsR64d"), EncodeXmmToR64Op(_input144.Item1), esp(_input144.Item2)});
      case Instr.R32sXd _input145: return Value.Array(new Value[]{Value.String("R32sXd"), esq(_input145.Item1), esr(_input145.Item2)});
      case Instr.R64sXd _input146: return Value.Array(new Value[]{Value.String("R64sXd"), EncodeR64ToXmmMoveOp(_input146.Item1), est(_input146.Item2)});
      case Instr.M16sXd _input147: return Value.Array(new Value[]{Value.String("M16sXd"), EncodeM16ToXmmOp(_input147.Item1), esv(_input147.Item2)});
      case Instr.M32sXd _input148: return Value.Array(new Value[]{Value.String("M32sXd"), EncodeM32ToXmmOp(_input148.Item1), esx(_input148.Item2)});
      case Instr.M64sXd _input149: return Value.Array(new Value[]{Value.String("M64sXd"), EncodeM64ToXmmOp(_input149.Item1), esz(_input149.Item2)});
      // The Describe-named helpers from here through M16sXds are each called from exactly one case
      // in this switch. Changing one of them affects only the form whose line calls it.
      case Instr.M128sXd _input150: return Value.Array(new Value[]{Value.String("M128sXd"), DescribeM128ToXmm(_input150.Item1), etb(_input150.Item2)});
      case Instr.XsM8d _input151: return Value.Array(new Value[]{Value.String("XsM8d"), DescribeXmmToM8(_input151.Item1), etd(_input151.Item2)});
      case Instr.XsM16d _input152: return Value.Array(new Value[]{Value.String("XsM16d"), DescribeXmmToM16(_input152.Item1), etf(_input152.Item2)});
      case Instr.XsM32d _input153: return Value.Array(new Value[]{Value.String("XsM32d"), DescribeXmmToM32(_input153.Item1), eth(_input153.Item2)});
      case Instr.XsM64d _input154: return Value.Array(new Value[]{Value.String("XsM64d"), DescribeXmmToM64(_input154.Item1), etj(_input154.Item2)});
      case Instr.XsM128d _input155: return Value.Array(new Value[]{Value.String("XsM128d"), DescribeXmmToM128(_input155.Item1), etl(_input155.Item2)});
      // M32sXs and M64sXs each call their own compare-named helper. Their tags differ only in
      // width, so the tag literal alone separates their outputs.
      case Instr.M32sXs _input156: return Value.Array(new Value[]{Value.String("M32sXs"), DescribeM32XmmCompare(_input156.Item1), etn(_input156.Item2)});
      case Instr.M64sXs _input157: return Value.Array(new Value[]{Value.String("M64sXs"), DescribeM64XmmCompare(_input157.Item1), etp(_input157.Item2)});
      case Instr.M128sXs _input158: return Value.Array(new Value[]{Value.String("M128sXs"), DescribeM128ToXmmTest(_input158.Item1), etr(_input158.Item2)});
      case Instr.M8sXds _input159: return Value.Array(new Value[]{Value.String("M8sXds"), DescribePinsrb(_input159.Item1), ett(_input159.Item2)});
      case Instr.M16sXds _input160: return Value.Array(new Value[]{Value.String("M16sXds"), DescribePinsrw(_input160.Item1), etv(_input160.Item2)});
      case Instr.M32sXds _input161: return Value.Array(new Value[]{Value.String("M32sXds"), SingleScalarToJson(_input161.Item1), etx(_input161.Item2)});
      case Instr.M64sXds _input162: return Value.Array(new Value[]{Value.String("M64sXds"), DoubleScalarToJson(_input162.Item1), etz(_input162.Item2)});
      case Instr.M128sXds _input163: return Value.Array(new Value[]{Value.String("M128sXds"), PackedVectorToJson(_input163.Item1), eub(_input163.Item2)});
      // For Xds the array layout is the same as for every two-field case, with VectorShiftToJson
      // supplying element 1 and eud supplying element 2.
      case Instr.Xds _input164: return Value.Array(new Value[]{Value.String("Xds"), VectorShiftToJson(_input164.Item1), eud(_input164.Item2)});
      // XsXd passes its Item1 through XsXdToJson, its own converter; I0 uses I0ToJson.
      case Instr.XsXd _input165: return Value.Array(new Value[]{Value.String("XsXd"), XsXdToJson(_input165.Item1), euf(_input165.Item2)});
      case Instr.XsXds _input166: return Value.Array(new Value[]{Value.String("XsXds"), SseOperationToJson(_input166.Item1), euh(_input166.Item2)});
      case Instr.XsXs _input167: return Value.Array(new Value[]{Value.String("XsXs"), CompareOperationToJson(_input167.Item1), euj(_input167.Item2)});
      // XsXsM128ds uses short-named helpers for both fields, unlike its neighbours, which have
      // named Item1 converters.
      case Instr.XsXsM128ds _input168: return Value.Array(new Value[]{Value.String("XsXsM128ds"), euk(_input168.Item1), eul(_input168.Item2)});
      case Instr.XsXsXd _input169: return Value.Array(new Value[]{Value.String("XsXsXd"), ToJsonVexInstruction(_input169.Item1), eun(_input169.Item2)});
      case Instr.M8sXsXd _input170: return Value.Array(new Value[]{Value.String("M8sXsXd"), ToJsonVpinsrbInstruction(_input170.Item1), eup(_input170.Item2)});
      case Instr.M16sXsXd _input171: return Value.Array(new Value[]{Value.String("M16sXsXd"), ToJsonVpinsrwInstruction(_input171.Item1), eur(_input171.Item2)});
      case Instr.M32sXsXd _input172: return Value.Array(new Value[]{Value.String("M32sXsXd"), SingleScalarInstrToJson(_input172.Item1), eut(_input172.Item2)});
      case Instr.M64sXsXd _input173: return Value.Array(new Value[]{Value.String("M64sXsXd"), DoubleScalarInstrToJson(_input173.Item1), euv(_input173.Item2)});
      case Instr.M128sXsXd _input174: return Value.Array(new Value[]{Value.String("M128sXsXd"), PackedInstrToJson(_input174.Item1), eux(_input174.Item2)});
      case Instr.XsM128sXd _input175: return Value.Array(new Value[]{Value.String("XsM128sXd"), XopShiftToJson(_input175.Item1), euz(_input175.Item2)});
      // FourOperandOpToJson takes only Item1. Even a form whose tag names four operand parts emits
      // a three-element array, so array length does not reflect the number of operands.
      case Instr.XsXsXsXd _input176: return Value.Array(new Value[]{Value.String("XsXsXsXd"), FourOperandOpToJson(_input176.Item1), evb(_input176.Item2)});
      case Instr.M32sXsXsXd _input177: return Value.Array(new Value[]{Value.String("M32sXsXsXd"), ScalarFmaSingleToJson(_input177.Item1), evd(_input177.Item2)});
      case Instr.M64sXsXsXd _input178: return Value.Array(new Value[]{Value.String("M64sXsXsXd"), ScalarFmaDoubleToJson(_input178.Item1), evf(_input178.Item2)});
      case Instr.M128sXsXsXd _input179: return Value.Array(new Value[]{Value.String("M128sXsXsXd"), PackedFmaMemToJson(_input179.Item1), evh(_input179.Item2)});
      // The Xs-prefixed FMA-named helpers here are distinct from the M-prefixed ones just above.
      // ScalarFmaSingleXmmToJson and ScalarFmaSingleToJson are not interchangeable, because each
      // matches the Item1 type of its own case.
      case Instr.XsM32sXsXd _input180: return Value.Array(new Value[]{Value.String("XsM32sXsXd"), ScalarFmaSingleXmmToJson(_input180.Item1), evj(_input180.Item2)});
      case Instr.XsM64sXsXd _input181: return Value.Array(new Value[]{Value.String("XsM64sXsXd"), ScalarFmaDoubleXmmToJson(_input181.Item1), evl(_input181.Item2)});
      case Instr.XsM128sXsXd _input182: return Value.Array(new Value[]{Value.String("XsM128sXsXd"), FourOperandMemOpToJson(_input182.Item1), evn(_input182.Item2)});
      // The Y-tagged forms start here and keep the same layout. A tag such as "YsYd" is the only
      // record in the output that this form, rather than another, was serialized.
      case Instr.YsYd _input183: return Value.Array(new Value[]{Value.String("YsYd"), YmmUnaryOpToJson(_input183.Item1), evp(_input183.Item2)});
      case Instr.M32sYd _input184: return Value.Array(new Value[]{Value.String("M32sYd"), evq(_input184.Item1), evr(_input184.Item2)});
      case Instr.M64sYd _input185: return Value.Array(new Value[]{Value.String("M64sYd"), evs(_input185.Item1), evt(_input185.Item2)});
      case Instr.M128sYd _input186: return Value.Array(new Value[]{Value.String("M128sYd"), evu(_input186.Item1), evv(_input186.Item2)});
      case Instr.M256sYd _input187: return Value.Array(new Value[]{Value.String("M256sYd"), YmmMemUnaryOpToJson(_input187.Item1), evx(_input187.Item2)});
      // ExtractF128ToJson serves YsM128d, while the similarly named ToJsonExtractF128 serves YsXd
      // further down. They are different helpers bound to different case types, so they must not
      // be swapped.
      case Instr.YsM128d _input188: return Value.Array(new Value[]{Value.String("YsM128d"), ExtractF128ToJson(_input188.Item1), ewa(_input188.Item2)});
      case Instr.YsM256d _input189: return Value.Array(new Value[]{Value.String("YsM256d"), YmmStoreOpToJson(_input189.Item1), ewc(_input189.Item2)});
      case Instr.YsYsYd _input190: return Value.Array(new Value[]{Value.String("YsYsYd"), ToJsonYmmBinary(_input190.Item1), ewe(_input190.Item2)});
      case Instr.M256sYsYd _input191: return Value.Array(new Value[]{Value.String("M256sYsYd"), ToJsonM256Binary(_input191.Item1), ewg(_input191.Item2)});
      case Instr.XsYsYd _input192: return Value.Array(new Value[]{Value.String("XsYsYd"), ToJsonInsertF128(_input192.Item1), ewi(_input192.Item2)});
      case Instr.YsXd _input193: return Value.Array(new Value[]{Value.String("YsXd"), ToJsonExtractF128(_input193.Item1), ewk(_input193.Item2)});
      // YsR32d and YsR64d, the last two cases, use short-named helpers for both fields and produce
      // ordinary three-element arrays.
      case Instr.YsR32d _input194: return Value.Array(new Value[]{Value.String("YsR32d"), ewl(_input194.Item1), ewm(_input194.Item2)});
      case Instr.YsR64d _input195: return Value.Array(new Value[]{Value.String("YsR64d"), ewn(_input195.Item1), ewo(_input195.Item2)});
      // Reached for null and for any Instr value whose type has no case above. Adding a new form
      // without a matching case here still compiles but throws at runtime, with the exception's
      // ParamName set to "instr".
      default: throw new System.ArgumentException("Unknown instruction form", nameof(instr));
    }
  }
}
