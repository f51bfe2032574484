// Pieces of AstIO that the first commit calls and does not hold: the top-level encoder and
// decoder of a program, the line, register, identifier, operator and address encoders, a generic
// case/record encoder for the field encoders of AstIO.Encoders.g.cs, the tag-table dispatcher for
// the unions that lost theirs, and a few closure classes and fields. The JSON shape is the one the
// decoders read: a case without fields is "Tag", one with fields ["Tag", f1, ...]; a record is an
// object keyed by field name.
using System;
using System.Linq;
using System.Numerics;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;
using static X64instr;
using static Ast;
using Value = DataFormats.JSON.Value;

public static partial class AstIO {
  // ---- program ----------------------------------------------------------------------------------
  internal static Value EncodeTuple(string name, FSharpList<Item> items, ILine[] lines) {
    return Value.Array(new Value[] { Value.String0(name), EncodeItemList(items), EncodeLineArray(lines) });
  }

  static FSharpFunc<Value, Tuple<string, FSharpList<Item>, ILine[]>> tupleParser;

  /// <summary>The decoder of EncodeTupleArray's output: an array of [name, items, lines].</summary>
  internal static Tuple<string, FSharpList<Item>, ILine[]>[] DecodeTupleArray(Value x) {
    if (tupleParser == null) tupleParser = BuildTupleParser();
    return DataFormats.JSON.MappedArray_of_Value(tupleParser, x);
  }

  internal static Value EncodeLine(ILine x) {
    switch (x) {
      case ILine.Instr i: return Value.Array(new Value[] { Value.String("Instr"), ToJson(i.Item) });
      case ILine.ALabel l: return Value.Array(new Value[] { Value.String("ALabel"), Value.String0(l.Item1), Value.BigInt(l.Item2) });
      case ILine.Directive d: return Value.Array(new Value[] { Value.String("Directive"), Value.String0(d.Item1), EncodeItemList(d.Item2) });
      default: throw new InvalidCastException();
    }
  }

  // ---- operands -----------------------------------------------------------------------------------
  internal static Value EncodeReg8(R8 x) { return EncodeCase(x); }
  internal static Value EncodeReg16(R16 x) { return EncodeCase(x); }
  internal static Value EncodeReg32(R32 x) { return EncodeCase(x); }
  internal static Value EncodeReg64(R64 x) { return EncodeCase(x); }
  internal static Value EncodeXmm(X x) { return EncodeCase(x); }
  internal static Value EncodeYmm(Y x) { return EncodeCase(x); }
  internal static Value EncodeNR64(NR64 x) { return EncodeRecord(x); }
  internal static Value EncodeNM64(NM64 x) { return EncodeRecord(x); }
  internal static Value EncodeIdentifier(Id x) { return EncodeRecord(x); }
  internal static Value EncodeUnaryOp(IunaryOp x) { return EncodeCase(x); }
  internal static Value EncodeBaseR32(EAbase<R32> x) { return EncodeRecord(x); }
  internal static Value EncodeBaseR64(EAbase<R64> x) { return EncodeRecord(x); }
  internal static Value EncodeScaledIndexR32(EAscaledIndex<R32> x) { return EncodeRecord(x); }
  internal static Value EncodeScaledIndexR64(EAscaledIndex<R64> x) { return EncodeRecord(x); }
  internal static Value eke(Lit x) { return EncodeRecord(x); }
  internal static Value ejh(R64 x) { return EncodeReg64(x); }
  internal static Value ejz(M64 x) { return EncodeCase(x); }

  /// <summary>A union value: "Tag" without fields, else ["Tag", field1, ...].</summary>
  internal static Value EncodeCase(object x) {
    var uc = FSharpValue.GetUnionFields(x, x.GetType(), FSharpOption<System.Reflection.BindingFlags>.None);
    if (uc.Item2.Length == 0) return Value.String(uc.Item1.Name);
    return Value.Array(new[] { Value.String(uc.Item1.Name) }.Concat(uc.Item2.Select(EncodeField)).ToArray());
  }

  /// <summary>A record value: an object keyed by its field names, in declaration order.</summary>
  internal static Value EncodeRecord(object x) {
    return Value.Assoc(FSharpType.GetRecordFields(x.GetType(), FSharpOption<System.Reflection.BindingFlags>.None)
      .Select(f => Tuple.Create(f.Name, EncodeField(f.GetValue(x)))).ToArray());
  }

  static Value EncodeField(object x) {
    switch (x) {
      case int n: return Value.BigInt(n);
      case long n: return Value.BigInt(n);
      case string s: return Value.String0(s);
      case Iexpr e: return EncodeExpr(e);
      case IbinaryOp o: return EncodeBinaryOp(o);
      case M m: return EncodeMemoryOperand(m);
      default: return FSharpType.IsRecord(x.GetType(), FSharpOption<System.Reflection.BindingFlags>.None) ? EncodeRecord(x) : EncodeCase(x);
    }
  }

  // ---- decoders ----------------------------------------------------------------------------------
  /// <summary>
  /// Tag-table dispatcher for the unions whose own dispatcher the first commit lacks; it reads and
  /// reports like the others ("parse error X64instr.T.%s: wrong arity: ...").
  /// </summary>
  [Serializable]
  internal class UCdictParser<T> : FSharpFunc<Value, T> {
    public string TypeName;
    public Dictionary<string, Tuple<int, FSharpFunc<Value, T>>> UCdict;
    internal UCdictParser(string typeName, Dictionary<string, Tuple<int, FSharpFunc<Value, T>>> ucDict) {
      this.TypeName = typeName;
      this.UCdict = ucDict;
    }
    public override T Invoke(Value x) {
      string tag = DataFormats.JSON.String_of_Value(x.IsString ? x : x[0]);
      Tuple<int, FSharpFunc<Value, T>> entry = UCdict[tag];
      if ((x.IsString && entry.Item1 == 0) || x.Length == entry.Item1 + 1) return entry.Item2.Invoke(x);
      throw new Exception(string.Format("parse error X64instr.{0}.{1}: wrong arity: got {2} expected {3} ({4})",
                                        TypeName, tag, x.Length, entry.Item1 + 1, x));
    }
  }

  internal partial class Instr64Parser {
    public Dictionary<string, Tuple<int, FSharpFunc<Value, I_R64dsM64ds>>> M178_UCdict;
    internal Instr64Parser(Dictionary<string, Tuple<int, FSharpFunc<Value, I_R64dsM64ds>>> ucDict) {
      this.M178_UCdict = ucDict;
    }
  }

  internal partial class OpcodeDispatcher32 {
    public Dictionary<string, Tuple<int, FSharpFunc<Value, I_M32dsR32ds>>> M162_UCdict;
    internal OpcodeDispatcher32(Dictionary<string, Tuple<int, FSharpFunc<Value, I_M32dsR32ds>>> ucDict) {
      this.M162_UCdict = ucDict;
    }
  }

  internal partial class M32sR32sApplier {
    public FSharpFunc<Value, I_M32sR32s> Inner;
  }

  /// <summary>The continuations of the arity messages: each throws the finished message.</summary>
  [Serializable]
  internal class ErrorRaiser<T> : FSharpFunc<string, T> {
    public override T Invoke(string message) { throw new Exception(message); }
  }
  [Serializable] internal class ParseErrorRaiser642 : ErrorRaiser<I_R64dsM64ds> { }
  [Serializable] internal class ThrowMessage322 : ErrorRaiser<I_M32sR32s> { }
  [Serializable] internal class ErrorThrower32 : ErrorRaiser<I_M32dsR32ds> { }

  /// <summary>A step of the curried arity message: applies one argument and passes the rest on.</summary>
  [Serializable]
  internal class ArgumentBinder<A, B> : FSharpFunc<A, B> {
    public FSharpFunc<A, B> Inner;
    internal ArgumentBinder(FSharpFunc<A, B> inner) { this.Inner = inner; }
    public override B Invoke(A arg) { return Inner.Invoke(arg); }
  }
  [Serializable]
  internal class NameArgumentBinder64 : ArgumentBinder<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R64dsM64ds>>>> {
    internal NameArgumentBinder64(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R64dsM64ds>>>> inner) : base(inner) { }
  }
  [Serializable]
  internal class CurriedWrapper32_1 : ArgumentBinder<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32dsR32ds>>>> {
    internal CurriedWrapper32_1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32dsR32ds>>>> inner) : base(inner) { }
  }

  // ---- identifiers in NMem items (AstIO.ItemIdWalkersAndItemParsers.cs walks Mem items the same way) ---
  internal static FSharpList<Id> CollectNMemIds(FSharpList<Id> s, NM64 x) {
    return CollectMemIds(s, x.S.Item);
  }

  internal static NM64 MapNMemIds(FSharpFunc<Id, Id> m, NM64 x) {
    return new NM64(M64.NewS(MapMemIds(m, x.S.Item)));
  }
}
