using System;
using System.Collections;
using System.Numerics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Text.Lexing;
using Microsoft.FSharp.Text.Parsing;
public static partial class AttParser
{
  public partial class nonTerminalId : IEquatable<nonTerminalId>, IStructuralEquatable, IComparable<nonTerminalId>, IComparable, IStructuralComparable
  {
    public int GetHashCode(IEqualityComparer comp) {
      if (this == null) {
        return 0;
      }
      int num = 0;
      switch (this.Tag) {
        case 0:
          break;
        case 1:
          ++num;
          break;
        case 2:
          num += 2;
          break;
        case 3:
          num += 3;
          break;
        case 4:
          num += 4;
          break;
        case 5:
          num += 5;
          break;
        case 6:
          num += 6;
          break;
        case 7:
          num += 7;
          break;
        case 8:
          num += 8;
          break;
        case 9:
          num += 9;
          break;
        case 10:
          num += 10;
          break;
        case 11:
          num += 11;
          break;
        case 12:
          num += 12;
          break;
        case 13:
          num += 13;
          break;
        case 14:
          num += 14;
          break;
        case 15:
          num += 15;
          break;
        default:
          break;
      }
      return num;
    }
    public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    public bool Equals(object obj, IEqualityComparer comp)
    {
      if (this == null) {
        return obj == null;
      }
      nonTerminalId nonTerminalId1 = obj as nonTerminalId;
      if (nonTerminalId1 == null) {
        return false;
      }
      int tag = this._tag;
      int num = nonTerminalId1._tag;
      return tag == num;
    }
    public sealed override bool Equals(object obj) => obj is nonTerminalId && this.Equals((nonTerminalId) obj);
    public bool Equals(nonTerminalId obj)
    {
      if (this == null) {
        return obj == null;
      }
      if (obj == null) {
        return false;
      }
      int tag1 = this._tag;
      int tag2 = obj._tag;
      return tag1 == tag2;
    }
  }
  [Serializable]
  internal class AcceptItem : FSharpFunc<IParseState, object>
  {
    internal AcceptItem()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      Ast.Item obj = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Ast.Item>(parseState.GetInput(1));
      throw new Accept((object) obj);
    }
  }
  [Serializable]
  internal class AcceptLines : FSharpFunc<IParseState, object>
  {
    internal AcceptLines()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      Ast.ELine[] obj = (Ast.ELine[]) parseState.GetInput(1);
      throw new Accept((object) obj);
    }
  }
  [Serializable]
  internal class AcceptLine : FSharpFunc<IParseState, object>
  {
    internal AcceptLine()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      Ast.ELine obj = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Ast.ELine>(parseState.GetInput(1));
      throw new Accept((object) obj);
    }
  }
  [Serializable]
  internal class AstLinesReduction1 : FSharpFunc<IParseState, object>
  {
    internal AstLinesReduction1()
    {
    }
    public override object Invoke(IParseState parseState) => (object) new Ast.ELine[0];
  }
  [Serializable]
  internal class AstLinesReduction2 : FSharpFunc<IParseState, object>
  {
    internal AstLinesReduction2()
    {
    }
    public override object Invoke(IParseState parseState) => (object) ArrayModule.OfList<Ast.ELine>(ListModule.Reverse<Ast.ELine>(LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<FSharpList<Ast.ELine>>(parseState.GetInput(1))));
  }
  [Serializable]
  internal class AstLinesReduction3 : FSharpFunc<IParseState, object>
  {
    internal AstLinesReduction3()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      Unit unit = (Unit) parseState.GetInput(1);
      return (object) ArrayModule.OfList<Ast.ELine>(ListModule.Reverse<Ast.ELine>(LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<FSharpList<Ast.ELine>>(parseState.GetInput(2))));
    }
  }
  [Serializable]
  internal class AstItemReduction : FSharpFunc<IParseState, object>
  {
    internal AstItemReduction()
    {
    }
    public override object Invoke(IParseState parseState) => (object) LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Ast.Item>(parseState.GetInput(1));
  }
  [Serializable]
  internal class AstLineReduction : FSharpFunc<IParseState, object>
  {
    internal AstLineReduction()
    {
    }
    public override object Invoke(IParseState parseState) => (object) LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Ast.ELine>(parseState.GetInput(1));
  }
  [Serializable]
  internal class Lines1Reduction1 : FSharpFunc<IParseState, object>
  {
    internal Lines1Reduction1()
    {
    }
    public override object Invoke(IParseState parseState) => (object) FSharpList<Ast.ELine>.Cons(LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Ast.ELine>(parseState.GetInput(1)), FSharpList<Ast.ELine>.Empty);
  }
  [Serializable]
  internal class Lines1Reduction2 : FSharpFunc<IParseState, object>
  {
    internal Lines1Reduction2()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      FSharpList<Ast.ELine> obj = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<FSharpList<Ast.ELine>>(parseState.GetInput(1));
      Ast.ELine head = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Ast.ELine>(parseState.GetInput(2));
      return (object) FSharpList<Ast.ELine>.Cons(head, obj);
    }
  }
  [Serializable]
  internal class LabelLine : FSharpFunc<IParseState, object>
  {
    internal LabelLine()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      string blockLabel = (string) parseState.GetInput(1);
      return (object) Ast.ELine.NewLabel(blockLabel);
    }
  }
  [Serializable]
  internal class LabelLineAfterUnit : FSharpFunc<IParseState, object>
  {
    internal LabelLineAfterUnit()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      string blockLabel = (string) parseState.GetInput(1);
      Unit unit = (Unit) parseState.GetInput(2);
      return (object) Ast.ELine.NewLabel(blockLabel);
    }
  }
  [Serializable]
  internal class LineReduction3 : FSharpFunc<IParseState, object>
  {
    internal LineReduction3()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      string instrTag = (string) parseState.GetInput(1);
      return (object) Ast.ELine.NewTagged(instrTag, FSharpList<Ast.Item>.Empty);
    }
  }
  [Serializable]
  internal class LineReduction4 : FSharpFunc<IParseState, object>
  {
    internal LineReduction4()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      string instrTag = (string) parseState.GetInput(1);
      Unit unit = (Unit) parseState.GetInput(2);
      return (object) Ast.ELine.NewTagged(instrTag, FSharpList<Ast.Item>.Empty);
    }
  }
  [Serializable]
  internal class LineReduction5 : FSharpFunc<IParseState, object>
  {
    internal LineReduction5()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      string instrTag = (string) parseState.GetInput(1);
      Unit unit = (Unit) parseState.GetInput(2);
      return (object) Ast.ELine.NewTagged(instrTag, FSharpList<Ast.Item>.Empty);
    }
  }
  [Serializable]
  internal class LineReduction6 : FSharpFunc<IParseState, object>
  {
    internal LineReduction6()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      string instrTag = (string) parseState.GetInput(1);
      FSharpList<Ast.Item> items = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<FSharpList<Ast.Item>>(parseState.GetInput(2));
      return (object) Ast.ELine.NewTagged(instrTag, ListModule.Reverse<Ast.Item>(items));
    }
  }
  [Serializable]
  internal class LineReduction7 : FSharpFunc<IParseState, object>
  {
    internal LineReduction7()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      string instrTag = (string) parseState.GetInput(1);
      FSharpList<Ast.Item> items = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<FSharpList<Ast.Item>>(parseState.GetInput(2));
      Unit unit = (Unit) parseState.GetInput(3);
      return (object) Ast.ELine.NewTagged(instrTag, ListModule.Reverse<Ast.Item>(items));
    }
  }
  [Serializable]
  internal class Items1Reduction1 : FSharpFunc<IParseState, object>
  {
    internal Items1Reduction1()
    {
    }
    public override object Invoke(IParseState parseState) => (object) FSharpList<Ast.Item>.Cons(LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Ast.Item>(parseState.GetInput(1)), FSharpList<Ast.Item>.Empty);
  }
  [Serializable]
  internal class Items1Reduction2 : FSharpFunc<IParseState, object>
  {
    internal Items1Reduction2()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      FSharpList<Ast.Item> obj = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<FSharpList<Ast.Item>>(parseState.GetInput(1));
      Ast.Item head = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Ast.Item>(parseState.GetInput(3));
      return (object) FSharpList<Ast.Item>.Cons(head, obj);
    }
  }
  [Serializable]
  internal class Items1Reduction3 : FSharpFunc<IParseState, object>
  {
    internal Items1Reduction3()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      FSharpList<Ast.Item> obj = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<FSharpList<Ast.Item>>(parseState.GetInput(1));
      Ast.Item head = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Ast.Item>(parseState.GetInput(4));
      return (object) FSharpList<Ast.Item>.Cons(head, FSharpList<Ast.Item>.Cons(Ast.Item.Unit, obj));
    }
  }
  [Serializable]
  internal class EolsReduction1 : FSharpFunc<IParseState, object>
  {
    internal EolsReduction1()
    {
    }
    public override object Invoke(IParseState parseState) => (object) null;
  }
  [Serializable]
  internal class EolsReduction2 : FSharpFunc<IParseState, object>
  {
    internal EolsReduction2()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      Unit unit = (Unit) parseState.GetInput(1);
      return (object) null;
    }
  }
  [Serializable]
  internal class IdxReduction1 : FSharpFunc<IParseState, object>
  {
    internal IdxReduction1()
    {
    }
    public override object Invoke(IParseState parseState) => (object) (string) parseState.GetInput(1);
  }
  [Serializable]
  internal class IdxReduction2 : FSharpFunc<IParseState, object>
  {
    internal IdxReduction2()
    {
    }
    public override object Invoke(IParseState parseState) => (object) (string) parseState.GetInput(1);
  }
  [Serializable]
  internal class ItemReduction1 : FSharpFunc<IParseState, object>
  {
    internal ItemReduction1()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.R8 r8 = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R8>(parseState.GetInput(1));
      return (object) Ast.Item.NewR8reg(r8);
    }
  }
  [Serializable]
  internal class ItemReduction2 : FSharpFunc<IParseState, object>
  {
    internal ItemReduction2()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.R16 r16 = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R16>(parseState.GetInput(1));
      return (object) Ast.Item.NewR16reg(r16);
    }
  }
  [Serializable]
  internal class ItemReduction3 : FSharpFunc<IParseState, object>
  {
    internal ItemReduction3()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.R32 r32 = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(1));
      return (object) Ast.Item.NewR32reg(r32);
    }
  }
  [Serializable]
  internal class ItemReduction4 : FSharpFunc<IParseState, object>
  {
    internal ItemReduction4()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.R64 r64 = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(1));
      return (object) Ast.Item.NewR64reg(r64);
    }
  }
  [Serializable]
  internal class ItemReduction5 : FSharpFunc<IParseState, object>
  {
    internal ItemReduction5()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.X x = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.X>(parseState.GetInput(1));
      return (object) Ast.Item.NewXMMreg(x);
    }
  }
  [Serializable]
  internal class ItemReduction6 : FSharpFunc<IParseState, object>
  {
    internal ItemReduction6()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.Y y = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Y>(parseState.GetInput(1));
      return (object) Ast.Item.NewYMMreg(y);
    }
  }
  [Serializable]
  internal class ItemReduction7 : FSharpFunc<IParseState, object>
  {
    internal ItemReduction7()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.M m = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.M>(parseState.GetInput(1));
      return (object) Ast.Item.NewMem(m);
    }
  }
  [Serializable]
  internal class ItemReduction8 : FSharpFunc<IParseState, object>
  {
    internal ItemReduction8()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.M m = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.M>(parseState.GetInput(1));
      return (object) Ast.Item.NewMem(m);
    }
  }
  [Serializable]
  internal class FloatItem : FSharpFunc<IParseState, object>
  {
    internal FloatItem()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      double num = (double) parseState.GetInput(2);
      return (object) Ast.Item.NewFloat(num);
    }
  }
  [Serializable]
  internal class ItemReduction10 : FSharpFunc<IParseState, object>
  {
    internal ItemReduction10()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      double num = (double) parseState.GetInput(2);
      return (object) Ast.Item.NewFloat(-num);
    }
  }
  [Serializable]
  internal class FloatLiteralItem : FSharpFunc<IParseState, object>
  {
    internal FloatLiteralItem()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      double num = (double) parseState.GetInput(1);
      return (object) Ast.Item.NewFloat(num);
    }
  }
  [Serializable]
  internal class ItemReduction12 : FSharpFunc<IParseState, object>
  {
    internal ItemReduction12()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      string label = (string) parseState.GetInput(1);
      return (object) Ast.Item.NewString(label);
    }
  }
  [Serializable]
  internal class ItemReduction13 : FSharpFunc<IParseState, object>
  {
    internal ItemReduction13()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      string typ = (string) parseState.GetInput(2);
      return (object) Ast.Item.NewType(typ);
    }
  }
  [Serializable]
  internal class IndirectReg64Item : FSharpFunc<IParseState, object>
  {
    internal IndirectReg64Item()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.R64 r64 = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R64>(parseState.GetInput(2));
      return (object) Ast.Item.NewNR64reg(new X64instr.NR64(r64));
    }
  }
  [Serializable]
  internal class IndirectMemItem : FSharpFunc<IParseState, object>
  {
    internal IndirectMemItem()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.M m = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.M>(parseState.GetInput(2));
      return (object) Ast.Item.NewNMem(new X64instr.NM64(X64instr.M64.NewS(m)));
    }
  }
  [Serializable]
  internal class ItemReduction16 : FSharpFunc<IParseState, object>
  {
    internal ItemReduction16()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.Iexpr iexpr = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(2));
      return (object) Ast.Item.NewLiteral(iexpr.Simplify);
    }
  }
  [Serializable]
  internal class IexprItem : FSharpFunc<IParseState, object>
  {
    internal IexprItem()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.Iexpr iexpr = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
      return (object) Ast.Item.NewIexpr(iexpr.Simplify);
    }
  }
  [Serializable]
  internal class AbsoluteAddress32 : FSharpFunc<IParseState, object>
  {
    internal AbsoluteAddress32()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      BigInteger num = (BigInteger) parseState.GetInput(5);
      return (object) X64instr.M.NewEA32(X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>()), (FSharpOption<X64instr.EAbase<X64instr.R32>>) null, (FSharpOption<X64instr.EAscaledIndex<X64instr.R32>>) null);
    }
  }
  [Serializable]
  internal class Ea32Reduction2 : FSharpFunc<IParseState, object>
  {
    internal Ea32Reduction2()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.R32 r32 = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(3));
      BigInteger num = (BigInteger) parseState.GetInput(5);
      X64instr.EAscaledIndex<X64instr.R32> eaScaledIndex = new X64instr.EAscaledIndex<X64instr.R32>(r32, (long) num);
      return (object) X64instr.M.NewEA32(X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>()), (FSharpOption<X64instr.EAbase<X64instr.R32>>) null, FSharpOption<X64instr.EAscaledIndex<X64instr.R32>>.Some(eaScaledIndex));
    }
  }
  [Serializable]
  internal class BaseAddress32 : FSharpFunc<IParseState, object>
  {
    internal BaseAddress32()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.R32 r32 = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(2));
      FSharpOption<X64instr.EAbase<X64instr.R32>> some = FSharpOption<X64instr.EAbase<X64instr.R32>>.Some(new X64instr.EAbase<X64instr.R32>(r32));
      return (object) X64instr.M.NewEA32(X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>()), some, (FSharpOption<X64instr.EAscaledIndex<X64instr.R32>>) null);
    }
  }
  [Serializable]
  internal class BaseRegisterAddress32 : FSharpFunc<IParseState, object>
  {
    internal BaseRegisterAddress32()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.R32 r32 = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(2));
      FSharpOption<X64instr.EAbase<X64instr.R32>> some = FSharpOption<X64instr.EAbase<X64instr.R32>>.Some(new X64instr.EAbase<X64instr.R32>(r32));
      return (object) X64instr.M.NewEA32(X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>()), some, (FSharpOption<X64instr.EAscaledIndex<X64instr.R32>>) null);
    }
  }
  [Serializable]
  internal class BaseAddressWithDisplacement32 : FSharpFunc<IParseState, object>
  {
    internal BaseAddressWithDisplacement32()
    {
    }
    public override object Invoke(IParseState parseState)
    {
      X64instr.R32 r32 = LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.R32>(parseState.GetInput(2));
      BigInteger num = (BigInteger) parseState.GetInput(6);
      FSharpOption<X64instr.EAbase<X64instr.R32>> some = FSharpOption<X64instr.EAbase<X64instr.R32>>.Some(new X64instr.EAbase<X64instr.R32>(r32));
      return (object) X64instr.M.NewEA32(X64instr.Iexpr.NewInt(NumericLiterals.NumericLiteralI.FromZero<BigInteger>()), some, (FSharpOption<X64instr.EAscaledIndex<X64instr.R32>>) null);
    }
  }
  [Serializable]
  internal partial class Ea32BaseIndex : FSharpFunc<IParseState, object>
  {
    internal Ea32BaseIndex()
    {
    }
  }
}
