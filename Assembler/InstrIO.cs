using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using static X64instr;
using Item = Ast.Item;

/// <summary>
/// The instruction functions that the InstrGen generator wrote into InstrIO.fs, computed here from
/// X64instr's cases and attributes through FSharp.Reflection. An Instr case holds an opcode union
/// (whose case may carry Lit or M fields written first) and an Iargs record whose fields carry
/// S/D/DS and AttPos; the opcode cases carry AKA, the implicit registers Rs/Rds/Rd, Xs/Xds/Xd,
/// Ys/Yds/Yd, the flags Fs/Fd and the kind flags (Jthru, Jfollow, Mem, Nop, ...).
/// </summary>
public static class InstrIO {
    internal sealed class Opcode {
        internal UnionCaseInfo Case;
        internal object[] Attributes;
        internal Dictionary<Type, FSharpList<R>> FixedR = new Dictionary<Type, FSharpList<R>>();
        internal Dictionary<Type, Operand[]> Fixed = new Dictionary<Type, Operand[]>();
        internal FSharpFunc<object, object[]> Read;
        internal FSharpFunc<object[], object> Make;
        internal PropertyInfo[] Fields;
        internal bool Has(Type flag) { return Attributes.Any(flag.IsInstanceOfType); }
        /// The reader and constructor, made on first use (FSharp.Reflection takes about 1 ms a case).
        internal Opcode Ready() {
            lock (this) if (Read == null) {
                Fields = Case.GetFields();
                Make = FSharpValue.PreComputeUnionConstructor(Case, null);
                Read = FSharpValue.PreComputeUnionReader(Case, null); }
            return this;
        }
    }

    /// One Instr case: its opcode cases and its operand fields in AT&T order (AttPos), with the
    /// S, D or DS attribute of each.
    internal sealed class Form {
        internal UnionCaseInfo Case;
        internal Type OpType, Args;
        internal Opcode[] Opcodes;
        internal FSharpFunc<object, object[]> Read;
        internal FSharpFunc<object[], object> Make;
        internal FSharpFunc<object, int> OpcodeTag;
        internal PropertyInfo[] Fields = new PropertyInfo[0];
        internal Type[] Kinds = new Type[0];
        internal int[] Order = new int[0];
        internal FSharpFunc<object, object[]> ReadArgs;
        internal FSharpFunc<object[], object> MakeArgs;
        internal Form Ready() {
            lock (this) if (Read == null) {
                Make = FSharpValue.PreComputeUnionConstructor(Case, null);
                OpcodeTag = FSharpValue.PreComputeUnionTagReader(OpType, null);
                if (Args != null) {
                    Fields = FSharpType.GetRecordFields(Args, null);
                    Kinds = Fields.Select(p => p.IsDefined(typeof(SAttribute)) ? typeof(SAttribute) : p.IsDefined(typeof(DAttribute)) ? typeof(DAttribute) : typeof(DSAttribute)).ToArray();
                    Order = Enumerable.Range(0, Fields.Length).OrderBy(i => Fields[i].GetCustomAttribute<AttPosAttribute>().GetValue).ToArray();
                    ReadArgs = FSharpValue.PreComputeRecordReader(Args, null);
                    MakeArgs = FSharpValue.PreComputeRecordConstructor(Args, null);
                }
                Read = FSharpValue.PreComputeUnionReader(Case, null); }
            return this;
        }
    }

    static readonly FSharpFunc<object, int> InstrTag = FSharpValue.PreComputeUnionTagReader(typeof(Instr), null);
    internal static readonly Form[] Forms = FSharpType.GetUnionCases(typeof(Instr), null).Select(MakeForm).ToArray();
    static readonly Dictionary<string, R> RegNames = new Dictionary<string, R>();
    static readonly Dictionary<string, Operand> VecNames = new Dictionary<string, Operand>();
    static readonly Dictionary<string, List<Tuple<Form, Opcode>>> Handlers = new Dictionary<string, List<Tuple<Form, Opcode>>>();

    static InstrIO() {
        for (var n = 0; n < 16; n++) {
            foreach (var r in new[] { R.NewRbyte(R8.NewLo(n)), R.NewRword(R16.NewW(n)), R.NewRlong(R32.NewL(n)), R.NewRquad(R64.NewQ(n)) })
                RegNames[r.ToString().TrimStart('%')] = r;
            if (n < 4) RegNames[R8.NewHi(n).ToString().TrimStart('%')] = R.NewRbyte(R8.NewHi(n));
            VecNames[X.NewX128(n).ToString().TrimStart('%')] = Operand.NewVector(n);
            VecNames[Y.NewY256(n).ToString().TrimStart('%')] = Operand.NewVector(n);
        }
        foreach (var f in Forms)
            foreach (var op in f.Opcodes) {
                foreach (var a in new[] { typeof(RsAttribute), typeof(RdsAttribute), typeof(RdAttribute) })
                    op.FixedR[a] = ListModule.OfSeq(Names(op, a).Select(s => RegNames[s]));
                foreach (var a in new[] { typeof(XsAttribute), typeof(XdsAttribute), typeof(XdAttribute), typeof(YsAttribute), typeof(YdsAttribute), typeof(YdAttribute) })
                    op.Fixed[a] = Names(op, a).Select(s => VecNames[s]).ToArray();
                foreach (var m in new[] { op.Case.Name }.Concat(Names(op, typeof(AKAAttribute)))) {
                    List<Tuple<Form, Opcode>> l;
                    if (!Handlers.TryGetValue(m.ToLower(), out l)) Handlers[m.ToLower()] = l = new List<Tuple<Form, Opcode>>();
                    l.Insert(0, Tuple.Create(f, op));
                }
            }
    }

    static Form MakeForm(UnionCaseInfo uc) {
        var fs = uc.GetFields();
        var f = new Form { Case = uc, OpType = fs[0].PropertyType, Args = fs.Length > 1 ? fs[1].PropertyType : null };
        f.Opcodes = FSharpType.GetUnionCases(f.OpType, null).Select(c => new Opcode { Case = c, Attributes = AttributesOf(c) }).ToArray();
        return f;
    }

    /// What UnionCaseInfo.GetCustomAttributes reads (the case's New or get_ method), found directly.
    static object[] AttributesOf(UnionCaseInfo c) {
        var m = c.DeclaringType.GetMethod("New" + c.Name, BindingFlags.Static | BindingFlags.Public) ?? c.DeclaringType.GetMethod("get_" + c.Name, BindingFlags.Static | BindingFlags.Public);
        return m.GetCustomAttributes(false);
    }

    static IEnumerable<string> Names(Opcode op, Type attribute) {
        return op.Attributes.Where(attribute.IsInstanceOfType).SelectMany(a =>
            ((string)attribute.GetProperty("GetValue").GetValue(a)).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
    }

    internal static Form FormOf(Instr i) { return Forms[InstrTag.Invoke(i)].Ready(); }
    internal static Opcode OpcodeOf(Instr i) { var f = FormOf(i); return f.Opcodes[f.OpcodeTag.Invoke(f.Read.Invoke(i)[0])]; }

    /// The operands of i in AT&T order: the opcode case's own fields (Lit, M), then the Iargs
    /// fields by AttPos, each with its S, D or DS attribute type (null for the opcode's fields).
    internal static IEnumerable<Tuple<Type, object>> Operands(Instr i) {
        var f = FormOf(i);
        var parts = f.Read.Invoke(i);
        foreach (var v in f.Opcodes[f.OpcodeTag.Invoke(parts[0])].Ready().Read.Invoke(parts[0])) yield return Tuple.Create((Type)null, v);
        if (f.Args == null) yield break;
        var vs = f.ReadArgs.Invoke(parts[1]);
        foreach (var k in f.Order) yield return Tuple.Create(f.Kinds[k], vs[k]);
    }

    /// Rebuilds i with every Iargs field of type t that passes keep replaced by m of its value.
    static Instr MapIn(Instr i, Type t, Type[] kinds, Func<object, object> m) {
        var f = FormOf(i);
        Func<int, bool> keep = k => f.Fields[k].PropertyType == t && (kinds.Length == 0 || kinds.Contains(f.Kinds[k]));
        if (!Enumerable.Range(0, f.Fields.Length).Any(keep)) return i;
        var parts = f.Read.Invoke(i);
        var vs = f.ReadArgs.Invoke(parts[1]);
        for (var k = 0; k < vs.Length; k++)
            if (keep(k)) vs[k] = m(vs[k]);
        return (Instr)f.Make.Invoke(new[] { parts[0], f.MakeArgs.Invoke(vs) });
    }

    static FSharpFunc<Instr, Instr> Mapper<T>(FSharpFunc<T, T> m, params Type[] kinds) {
        return FSharpFunc<Instr, Instr>.FromConverter(i => MapIn(i, typeof(T), kinds, v => m.Invoke((T)v)));
    }

    public static FSharpFunc<Instr, Instr> Map_X_in_Instr(FSharpFunc<X, X> m) { return Mapper(m); }
    public static FSharpFunc<Instr, Instr> Map_Xd_in_Instr(FSharpFunc<X, X> m) { return Mapper(m, typeof(DAttribute)); }
    public static FSharpFunc<Instr, Instr> Map_Xds_and_Xs_in_Instr(FSharpFunc<X, X> m) { return Mapper(m, typeof(SAttribute), typeof(DSAttribute)); }
    public static FSharpFunc<Instr, Instr> Map_Y_in_Instr(FSharpFunc<Y, Y> m) { return Mapper(m); }
    public static FSharpFunc<Instr, Instr> Map_Yd_in_Instr(FSharpFunc<Y, Y> m) { return Mapper(m, typeof(DAttribute)); }
    public static FSharpFunc<Instr, Instr> Map_Yds_and_Ys_in_Instr(FSharpFunc<Y, Y> m) { return Mapper(m, typeof(SAttribute), typeof(DSAttribute)); }

    /// A general register operand as R (null for other operands).
    internal static R R_of_value(object v) {
        if (v is R8) return R.NewRbyte((R8)v);
        if (v is R16) return R.NewRword((R16)v);
        if (v is R32) return R.NewRlong((R32)v);
        if (v is R64) return R.NewRquad((R64)v);
        return null;
    }

    /// The explicit register operands of one kind, 8-bit ones first, then 16, 32 and 64 bits.
    static FSharpList<R> Regs_of_Instr(Instr i, Type kind) {
        return ListModule.OfSeq(Operands(i).Where(o => o.Item1 == kind)
            .Select(o => R_of_value(o.Item2)).Where(r => r != null).OrderBy(r => r.Tag));
    }

    public static FSharpList<R> Rs_of_Instr(Instr i) { return Regs_of_Instr(i, typeof(SAttribute)); }
    public static FSharpList<R> Rds_of_Instr(Instr i) { return Regs_of_Instr(i, typeof(DSAttribute)); }
    public static FSharpList<R> Rd_of_Instr(Instr i) { return Regs_of_Instr(i, typeof(DAttribute)); }

    static FSharpFunc<Instr, FSharpList<R>> FixedR(Type attribute) {
        return FSharpFunc<Instr, FSharpList<R>>.FromConverter(i => OpcodeOf(i).FixedR[attribute]);
    }

    /// The registers an instruction reads (Rs), reads and writes (Rds) or writes (Rd) implicitly.
    public static FSharpFunc<Instr, FSharpList<R>> FixedRs_of_Instr { get { return FixedR(typeof(RsAttribute)); } }
    public static FSharpFunc<Instr, FSharpList<R>> FixedRds_of_Instr { get { return FixedR(typeof(RdsAttribute)); } }
    public static FSharpFunc<Instr, FSharpList<R>> FixedRd_of_Instr { get { return FixedR(typeof(RdAttribute)); } }

    static Item Item_of_value(object v) {
        if (v is Lit) return Item.NewLiteral(((Lit)v).K);
        if (v is X64instr.Iexpr) return Item.NewIexpr((X64instr.Iexpr)v);
        if (v is M) return Item.NewMem((M)v);
        if (R_of_value(v) != null) return Ast.Item_of_R(R_of_value(v));
        if (v is X) return Item.NewXMMreg((X)v);
        if (v is Y) return Item.NewYMMreg((Y)v);
        if (v is NR64) return Item.NewNR64reg((NR64)v);
        if (v is NM64) return Item.NewNMem((NM64)v);
        // M8 .. M256: the single case S of M
        return Item.NewMem((M)FSharpValue.GetUnionFields(v, v.GetType(), null).Item2[0]);
    }

    /// The operand value of type t that an item stands for (Ast's As* readers), or null when it
    /// does not fit; an expression item is also an absolute memory operand.
    static object Value_of_Item(Type t, Item it) {
        if (t == typeof(Lit)) return Val(Ast.AsLiteral(it));
        if (t == typeof(X64instr.Iexpr)) return Val(Ast.AsIexpr(it));
        if (t == typeof(R8)) return Val(Ast.AsR8reg(it));
        if (t == typeof(R16)) return Val(Ast.AsR16reg(it));
        if (t == typeof(R32)) return Val(Ast.AsR32reg(it));
        if (t == typeof(R64)) return Val(Ast.AsR64reg(it));
        if (t == typeof(X)) return Val(Ast.AsXmmReg(it));
        if (t == typeof(Y)) return Val(Ast.AsYmmReg(it));
        if (t == typeof(NR64)) return Val(Ast.AsNR64reg(it));
        if (t == typeof(NM64)) return Val(Ast.AsNMem(it));
        var m = Ast.AsMem(it);
        if (m == null) return null;
        return t == typeof(M) ? m.Value : FSharpValue.MakeUnion(FSharpType.GetUnionCases(t, null)[0], new object[] { m.Value }, null);
    }

    static object Val<T>(FSharpOption<T> o) { return o == null ? null : (object)o.Value; }

    static FSharpOption<Instr> Match(Form f, Opcode op, FSharpList<Item> items) {
        f.Ready();
        var opFields = op.Ready().Fields;
        if (items.Length != opFields.Length + f.Fields.Length) return null;
        var its = items.ToArray();
        var opVals = new object[opFields.Length];
        var vals = new object[f.Fields.Length];
        for (var k = 0; k < opVals.Length; k++)
            if ((opVals[k] = Value_of_Item(opFields[k].PropertyType, its[k])) == null) return null;
        for (var k = 0; k < vals.Length; k++)
            if ((vals[f.Order[k]] = Value_of_Item(f.Fields[f.Order[k]].PropertyType, its[opVals.Length + k])) == null) return null;
        var opcode = op.Make.Invoke(opVals);
        return FSharpOption<Instr>.Some((Instr)f.Make.Invoke(f.Args == null ? new[] { opcode } : new[] { opcode, f.MakeArgs.Invoke(vals) }));
    }

    /// (mnemonic, operands in AT&T order) to the instruction, when some form of the mnemonic (its
    /// case name or an AKA spelling, lower case) takes these operands; otherwise None.
    public static FSharpFunc<Tuple<string, FSharpList<Item>>, FSharpOption<Instr>> Instr_of_ELine {
        get {
            return FSharpFunc<Tuple<string, FSharpList<Item>>, FSharpOption<Instr>>.FromConverter(line => {
                List<Tuple<Form, Opcode>> hs;
                if (!Handlers.TryGetValue(line.Item1, out hs)) return null;
                foreach (var h in hs) {
                    var r = Match(h.Item1, h.Item2, line.Item2);
                    if (r != null) return r;
                }
                return null;
            });
        }
    }

    /// The instruction as a tagged line: the opcode case's name in lower case, then its operands.
    public static Ast.ELine ELine_of_Instr(Instr i) {
        return Ast.ELine.NewTagged(OpcodeOf(i).Case.Name.Replace("_", "").ToLower(), ListModule.OfSeq(Operands(i).Select(o => Item_of_value(o.Item2))));
    }
}
