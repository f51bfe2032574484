using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static X64instr;

/// <summary>
/// What an instruction reads and writes, for the schedulers and the vector register
/// reassignment, and the helpers InstrSize uses. An operand is a general register (any width:
/// Greg n), an xmm/ymm register (Vector n), the flags (Gflags) or memory as a whole (Gmemory).
/// </summary>
public static class MoreInstrIO {
    /// <summary>
    /// The operands by their marks. S: the operands marked S (and the opcode case's own operands),
    /// the address registers of every memory operand (and the register of an indirect jump or
    /// call), the implicit registers Rs, Xs, Ys and the flags when Fs is given. DS: the operands
    /// marked DS, Rds, Xds, Yds and memory when Mem is given. D: the operands marked D, Rd, Xd, Yd
    /// and the flags when Fd is given. A register in an S and a D operand is in both S and D. A
    /// read of memory at a label in kDict (constant data) is no read of Gmemory. A no-op reads
    /// and writes nothing.
    /// </summary>
    static FSharpSet<Operand>[] SDsD(Dictionary<string, int> kDict, Instr i) {
        var s = new HashSet<Operand>();
        var ds = new HashSet<Operand>();
        var d = new HashSet<Operand>();
        var op = InstrIO.OpcodeOf(i);
        if (!op.Has(typeof(NopAttribute))) {
            foreach (var o in InstrIO.Operands(i)) {
                var kind = o.Item1 ?? typeof(SAttribute);
                var v = o.Item2;
                var m = MemOf(v);
                Operand x = null;
                if (InstrIO.R_of_value(v) != null) x = Operand_of_R(InstrIO.R_of_value(v));
                else if (v is X) x = Operand.NewVector(((X)v).Item);
                else if (v is Y) x = Operand.NewVector(((Y)v).Item);
                else if (v is NR64) s.Add(Operand_of_R(R.NewRquad(((NR64)v).S)));
                else if (m != null && o.Item1 != null && !(kind == typeof(SAttribute) && IsConstant(kDict, m))) x = Operand.Gmemory;
                if (m != null) foreach (var r in AddressRegisters(m)) s.Add(Operand_of_R(r));
                if (x != null) (kind == typeof(DAttribute) ? d : kind == typeof(SAttribute) ? s : ds).Add(x);
            }
            s.UnionWith(op.FixedR[typeof(RsAttribute)].Select(Operand_of_R));
            ds.UnionWith(op.FixedR[typeof(RdsAttribute)].Select(Operand_of_R));
            d.UnionWith(op.FixedR[typeof(RdAttribute)].Select(Operand_of_R));
            s.UnionWith(op.Fixed[typeof(XsAttribute)].Concat(op.Fixed[typeof(YsAttribute)]));
            ds.UnionWith(op.Fixed[typeof(XdsAttribute)].Concat(op.Fixed[typeof(YdsAttribute)]));
            d.UnionWith(op.Fixed[typeof(XdAttribute)].Concat(op.Fixed[typeof(YdAttribute)]));
            if (op.Has(typeof(FsAttribute))) s.Add(Operand.Gflags);
            if (op.Has(typeof(FdAttribute))) d.Add(Operand.Gflags);
            if (op.Has(typeof(MemAttribute))) ds.Add(Operand.Gmemory);
        }
        return new[] { s, ds, d }.Select(SetModule.OfSeq).ToArray();
    }

    static M MemOf(object v) {
        if (v is M) return (M)v;
        if (v is NM64) return ((NM64)v).S.Item;
        var t = v.GetType();
        return t == typeof(M8) || t == typeof(M16) || t == typeof(M32) || t == typeof(M64) || t == typeof(M128) || t == typeof(M256)
            ? (M)t.GetProperty("Item").GetValue(v) : null;
    }

    static IEnumerable<R> AddressRegisters(M m) {
        var ea32 = m as M.EA32;
        if (ea32 != null) {
            if (ea32.Item2 != null) yield return R.NewRlong(ea32.Item2.Value.Base);
            if (ea32.Item3 != null) yield return R.NewRlong(ea32.Item3.Value.Index);
        }
        var ea64 = m as M.EA64;
        if (ea64 != null) {
            if (ea64.Item2 != null) yield return R.NewRquad(ea64.Item2.Value.Base);
            if (ea64.Item3 != null) yield return R.NewRquad(ea64.Item3.Value.Index);
        }
    }

    /// True when the address is a label of kDict, plus or minus a constant.
    static bool IsConstant(Dictionary<string, int> kDict, M m) {
        var e = m.IsK ? ((M.K)m).Item : m.IsK32eip ? ((M.K32eip)m).Item : m.IsK64rip ? ((M.K64rip)m).Item
              : m.IsEA32 ? ((M.EA32)m).Item1 : ((M.EA64)m).Item1;
        var b = e as Iexpr.Binary;
        if (b != null && (b.Item1.IsA_ADD || b.Item1.IsA_SUB) && b.Item3.IsInt) e = b.Item2;
        if (b != null && b.Item1.IsA_ADD && b.Item2.IsInt) e = b.Item3;
        return e.IsId && kDict != null && kDict.ContainsKey(((Iexpr.Id)e).Item.Name);
    }

    /// The operands i reads (marked S). aie, the block's flag, does not change the result.
    public static FSharpSet<Operand> S_of_Instr(Dictionary<string, int> kDict, bool aie, Instr i) {
        return SDsD(kDict, i)[0];
    }

    /// The operands i reads and writes (marked DS).
    public static FSharpSet<Operand> DS_of_Instr(Instr i) {
        return SDsD(null, i)[1];
    }

    /// The operands i writes (marked D).
    public static FSharpSet<Operand> D_of_Instr(Instr i) {
        return SDsD(null, i)[2];
    }

    /// A jump, call or return (Jthru or Jfollow on its opcode case).
    public static bool Instr_is_J(Instr i) {
        var op = InstrIO.OpcodeOf(i);
        return op.Has(typeof(JthruAttribute)) || op.Has(typeof(JfollowAttribute));
    }

    static readonly FSharpFunc<Instr, Instr> MapX08 = InstrIO.Map_X_in_Instr(FSharpFunc<X, X>.FromConverter(x => X.NewX128(x.Item < 8 ? 0 : 8)));
    static readonly FSharpFunc<Instr, Instr> MapY08 = InstrIO.Map_Y_in_Instr(FSharpFunc<Y, Y>.FromConverter(y => Y.NewY256(y.Item < 8 ? 0 : 8)));

    /// Every xmm/ymm register numbered below 8 becomes number 0, the others number 8: the
    /// encoded size depends only on that choice.
    public static Instr Map_XYto08_in_Instr(Instr i) {
        return MapY08.Invoke(MapX08.Invoke(i));
    }

    /// The instruction as a line of AT&T assembly (no line end).
    public static void WriteInstr_to(Instr i, TextWriter w) {
        Ast.WriteELine_to(InstrIO.ELine_of_Instr(i), w);
    }
}
