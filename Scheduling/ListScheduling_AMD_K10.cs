using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static X64instr;
using static ListScheduling;
using static InstrKind;

/// <summary>
/// What the machine tables need to know of an instruction: its kind (by mnemonic family) and
/// whether its form reads or writes memory (by the form's name, e.g. M64sR64ds reads memory,
/// R64sM64d writes it).
/// </summary>
internal static class InstrKind
{
  internal enum K { Branch, Move, Alu, Shift, Lea, IMul, IDiv, Micro, FAdd, FMul, FDiv, FSqrt, FCvt, VShuf, VLogic, VInt, Nop }

  internal struct Info { public K Kind; public bool Load, Store, Wide; }

  static readonly ConcurrentDictionary<InstrIO.Opcode, Info> cache = new ConcurrentDictionary<InstrIO.Opcode, Info>();
  static readonly Regex operands = new Regex("(?:R|M|X|Y|NR|NM)\\d*(ds|s|d)");

  internal static XUse Take(XRes r, int n) => XUse.NewTAKE(r, n);
  internal static XUse First(params XUse[] xs) => XUse.NewFIRST(ListModule.OfArray(xs));
  internal static XUse All(params XUse[] xs) => XUse.NewALL(ListModule.OfArray(xs));

  internal static Info Of(Instr i)
  {
    return cache.GetOrAdd(InstrIO.OpcodeOf(i), op => Classify(InstrIO.FormOf(i).Case.Name, op.Case.Name.ToLowerInvariant()));
  }

  static Info Classify(string form, string m)
  {
    var info = new Info { Wide = form.Contains("64") || form.Contains("Y") };
    foreach (Match x in operands.Matches(form))
      if (x.Value.StartsWith("M") || x.Value.StartsWith("NM"))
      {
        info.Load |= x.Groups[1].Value != "d";
        info.Store |= x.Groups[1].Value != "s";
      }
    bool vec = form.Contains("X") || form.Contains("Y");
    string v = m.StartsWith("v") && vec ? m.Substring(1) : m;
    K k;
    if (form == "C" || form.StartsWith("N") || m.StartsWith("ret") || m.StartsWith("leave")) k = K.Branch;
    else if (m.StartsWith("nop") || m.StartsWith("prefetch")) k = K.Nop;
    else if (!vec && (m.StartsWith("imul") || m.StartsWith("mul"))) k = K.IMul;
    else if (!vec && (m.StartsWith("div") || m.StartsWith("idiv"))) k = K.IDiv;
    else if (!vec && m.StartsWith("lea")) k = K.Lea;
    else if (!vec && Regex.IsMatch(m, "^(sh[lr]d?|sa[lr]|ro[lr]|rc[lr])")) k = K.Shift;
    else if (!vec && Regex.IsMatch(m, "^(cpuid|rep|cmps|stos|lods|scas|movs[bwlq]?$|cl[id]|std|sti|xadd|cmpxchg|lock|bs[fr]|popcnt|crc32|rd)")) k = K.Micro;
    else if (!vec && Regex.IsMatch(m, "^(mov|push|pop|xchg|cmov|set|bswap|cbw|cwd|cdq|clt|cqt|cwt)")) k = K.Move;
    else if (!vec) k = K.Alu;
    else if (v.StartsWith("sqrt") || v.StartsWith("rsqrt")) k = K.FSqrt;
    else if (v.StartsWith("div") || v.StartsWith("rcp")) k = K.FDiv;
    else if (v.StartsWith("cvt") || v.StartsWith("round")) k = K.FCvt;
    else if (v.StartsWith("fm") || v.StartsWith("fnm") || Regex.IsMatch(v, "^(mul|pmul|pmadd|dp|psad)")) k = K.FMul;
    else if (Regex.IsMatch(v, "^(add|sub|min|max|cmp|comi|ucomi|hadd|hsub|addsub)")) k = K.FAdd;
    else if (Regex.IsMatch(v, "^(and|or|xor|pand|por|pxor|ptest)")) k = K.VLogic;
    else if (Regex.IsMatch(v, "^(mov|shuf|unpck|pshuf|perm|blend|pblend|insert|extract|pinsr|pextr|broad|punpck|pack|palignr|psll|psrl|psra|pslld|movmsk|pmovmsk|lddqu)")) k = K.VShuf;
    else k = K.VInt;
    info.Kind = k;
    return info;
  }
}

/// <summary>
/// AMD K10 (family 10h) tables for SchedulerDefaults: three decoders, three integer pipes (ALU0
/// also multiplies and divides), two load ports, and the FADD / FMUL / FSTORE floating-point pipes.
/// The class names are those SchedulerDefaults constructs; their roles are XUse, latency and the
/// per-cycle resource map, in the order of Parameters' fields.
/// </summary>
[CompilationMapping(SourceConstructFlags.Module)]
public static class ListScheduling_AMD_K10
{
  /// <summary>Instr -> XUse: a decoder slot, a load port per memory read, and the execution pipe.</summary>
  [Serializable]
  public sealed class AmdK10LatencyTable : FSharpFunc<Instr, XUse>
  {
    public override XUse Invoke(Instr i)
    {
      var c = InstrKind.Of(i);
      XUse alu = First(Take(XRes.Alu0, 1), Take(XRes.Alu1, 1), Take(XRes.ArithmeticUnit2, 1));
      XUse fany = First(Take(XRes.Fadd, 1), Take(XRes.Fmul, 1), Take(XRes.Fstore, 1));
      XUse exec;
      switch (c.Kind)
      {
        case InstrKind.K.IMul: exec = Take(XRes.Alu0, c.Wide ? 2 : 1); break;
        case InstrKind.K.IDiv: exec = Take(XRes.Alu0, c.Wide ? 71 : 40); break;
        case InstrKind.K.Micro: exec = All(Take(XRes.Alu0, 2), Take(XRes.Alu1, 2), Take(XRes.ArithmeticUnit2, 2)); break;
        case InstrKind.K.FAdd: exec = Take(XRes.Fadd, 1); break;
        case InstrKind.K.FMul: exec = Take(XRes.Fmul, c.Wide ? 2 : 1); break;
        case InstrKind.K.FDiv: exec = Take(XRes.Fmul, c.Wide ? 24 : 16); break;
        case InstrKind.K.FSqrt: exec = Take(XRes.Fmul, c.Wide ? 35 : 18); break;
        case InstrKind.K.FCvt: exec = Take(XRes.Fstore, 1); break;
        case InstrKind.K.VLogic: case InstrKind.K.VInt: exec = First(Take(XRes.Fadd, 1), Take(XRes.Fmul, 1)); break;
        case InstrKind.K.VShuf: exec = fany; break;
        case InstrKind.K.Nop: exec = XUse.TRUE; break;
        default: exec = alu; break;
      }
      XUse mem = c.Load || c.Store ? Take(XRes.Load, 1) : XUse.TRUE;
      return All(Take(XRes.Dcod, 1), mem, exec);
    }
  }

  /// <summary>Instr -> latency in cycles (load-to-use 3 more for a memory source).</summary>
  [Serializable]
  public sealed class AmdK10ThroughputTable : FSharpFunc<Instr, int>
  {
    public override int Invoke(Instr i)
    {
      var c = InstrKind.Of(i);
      int lat;
      switch (c.Kind)
      {
        case InstrKind.K.Lea: lat = 2; break;
        case InstrKind.K.IMul: lat = c.Wide ? 4 : 3; break;
        case InstrKind.K.IDiv: lat = c.Wide ? 71 : 40; break;
        case InstrKind.K.Micro: lat = 6; break;
        case InstrKind.K.FAdd: case InstrKind.K.FMul: case InstrKind.K.FCvt: lat = 4; break;
        case InstrKind.K.FDiv: lat = c.Wide ? 20 : 16; break;
        case InstrKind.K.FSqrt: lat = c.Wide ? 27 : 19; break;
        case InstrKind.K.VShuf: case InstrKind.K.VLogic: case InstrKind.K.VInt: lat = 2; break;
        default: lat = 1; break;
      }
      return c.Load ? lat + 3 : lat;
    }
  }

  /// <summary>XRes -> XRes at each cycle end: K10's units stay what they are.</summary>
  [Serializable]
  public sealed class AmdK10DispatchTable : FSharpFunc<XRes, XRes>
  {
    public override XRes Invoke(XRes r) => r;
  }
}

/// <summary>
/// Intel Core 2 (Conroe): 4-wide issue from 16 fetch bytes a cycle, issue ports 0, 1, 5 (ALU and
/// vector), 2 (load), 3 (store address), 4 (store data), and at most 3 register reads a cycle from
/// the register file (values written in the last few cycles come from the bypass).
/// </summary>
[CompilationMapping(SourceConstructFlags.Module)]
public static class ListScheduling_Intel_Core2_Conroe
{
  static XUse XUseOf(Instr i)
  {
    var c = InstrKind.Of(i);
    XUse p0 = Take(XRes.NewP0(0), 1), p1 = Take(XRes.NewP1(0), 1), p5 = Take(XRes.NewP5(0), 1);
    XUse exec;
    switch (c.Kind)
    {
      case InstrKind.K.Branch: exec = p5; break;
      case InstrKind.K.Shift: exec = First(p0, p5); break;
      case InstrKind.K.Lea: exec = p0; break;
      case InstrKind.K.IMul: case InstrKind.K.FAdd: exec = p1; break;
      case InstrKind.K.FMul: exec = Take(XRes.NewP0(0), c.Wide ? 2 : 1); break;
      case InstrKind.K.IDiv: exec = Take(XRes.NewP0(0), c.Wide ? 40 : 22); break;
      case InstrKind.K.FDiv: exec = Take(XRes.NewP0(0), c.Wide ? 31 : 17); break;
      case InstrKind.K.FSqrt: exec = Take(XRes.NewP0(0), c.Wide ? 31 : 18); break;
      case InstrKind.K.FCvt: exec = First(p1, p0); break;
      case InstrKind.K.VShuf: exec = First(p5, p0); break;
      case InstrKind.K.Micro: exec = All(p0, p1, p5); break;
      case InstrKind.K.Nop: exec = XUse.TRUE; break;
      default: exec = First(p0, p1, p5); break;
    }
    XUse load = c.Load ? Take(XRes.NewP2(0), 1) : XUse.TRUE;
    XUse store = c.Store ? All(Take(XRes.NewP3(0), 1), Take(XRes.NewP4(0), 1)) : XUse.TRUE;
    return All(load, store, c.Load && !c.Store && c.Kind == InstrKind.K.Move ? XUse.TRUE : exec);
  }

  static int LatencyOf(Instr i)
  {
    var c = InstrKind.Of(i);
    int lat;
    switch (c.Kind)
    {
      case InstrKind.K.IMul: case InstrKind.K.FAdd: lat = 3; break;
      case InstrKind.K.IDiv: lat = c.Wide ? 40 : 22; break;
      case InstrKind.K.Micro: lat = 5; break;
      case InstrKind.K.FMul: lat = c.Wide ? 5 : 4; break;
      case InstrKind.K.FCvt: lat = 4; break;
      case InstrKind.K.FDiv: lat = c.Wide ? 32 : 18; break;
      case InstrKind.K.FSqrt: lat = c.Wide ? 31 : 18; break;
      default: lat = 1; break;
    }
    return c.Load ? lat + 3 : lat;
  }

  /// <summary>
  /// Core 2 parameters; n is the out-of-order window in cycles (how far ahead of its operands an
  /// instruction may issue). Thruput search, 4 instructions and 16 bytes a cycle, 3 read ports, an
  /// operand written in the last 2 cycles needs none.
  /// </summary>
  public static Parameters schedParams_(int n)
  {
    var res = ListModule.OfArray(new[] { XRes.NewP0(0), XRes.NewP1(0), XRes.NewP2(0), XRes.NewP3(0), XRes.NewP4(0), XRes.NewP5(0) });
    return new Parameters(res, 4, 16, 3, 2, Algorithm.Thruput, n,
      FSharpFunc<Instr, XUse>.FromConverter(XUseOf), FSharpFunc<Instr, int>.FromConverter(LatencyOf), FSharpFunc<XRes, XRes>.FromConverter(r => r));
  }
}
