/*
 * Decodes JSON `Value` trees into the x64 instruction AST: binary operators, identifiers, 32- and
 * 64-bit effective-address parts, `M64` operands and assembly lines. Each parser is a function
 * object that holds, in fields, the parsers it delegates to, so a line parser calls instruction or
 * item parsers, which in turn call register parsers. A union value arrives either as a bare tag
 * string or as an array whose first element is the tag and whose remaining elements are its
 * fields. The union parsers look the tag up in a case table to get the field count and the reader,
 * check the arity, and throw an `Exception` with a formatted message on a mismatch. An option is
 * read from an array of zero or one element, and a record is read from an object by field name.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Reflection;
using static DataFormats.JSON;
using static X64instr;
using static Ast;
using System.Numerics;
using Identifier = X64instr.Id;
using Mem64 = X64instr.M64;
using NM64Operand = X64instr.NM64;
using NR64Operand = X64instr.NR64;
using Operand = X64instr.M;
using Reg32 = X64instr.R32;
using Reg64 = X64instr.R64;

public static partial class AstIO
{
  /// <summary>
  /// Ignores the value it receives and always yields `L_OR`, so only the tag matters for this case
  /// and no fields are read.
  /// </summary>
  [Serializable] internal class ReturnOrOp : FSharpFunc<Value, IbinaryOp> { internal ReturnOrOp(){} public override IbinaryOp Invoke(Value x)
  {
    return IbinaryOp.L_OR;
  }
}
  /// <summary>
  /// Error continuation for the arity check: it receives the fully formatted message and throws it
  /// as a plain `Exception`, so the failing path never produces an operator.
  /// </summary>
  [Serializable] internal class ThrowParseError2 : FSharpFunc<string, IbinaryOp> { internal ThrowParseError2(){} public override IbinaryOp Invoke(string message)
  {
    throw new Exception(message);
  }
}
  /// <summary>
  /// BinaryOpBind1 to BinaryOpBind4 peel one curried argument each and wrap the remainder, letting
  /// InvokeFast feed the four format arguments in order.
  /// </summary>
  [Serializable] internal class BinaryOpBind1 : FSharpFunc<Value, IbinaryOp> { public FSharpFunc<Value, IbinaryOp> Inner;
  internal BinaryOpBind1(FSharpFunc<Value, IbinaryOp> Inner){ this.Inner = Inner; }
  public override IbinaryOp Invoke(Value arg40)
  {
    return Inner.Invoke(arg40);
  }
}
  [Serializable] internal class BinaryOpBind2 : FSharpFunc<int, FSharpFunc<Value, IbinaryOp>> { public FSharpFunc<int, FSharpFunc<Value, IbinaryOp>> Inner;
  internal BinaryOpBind2(FSharpFunc<int, FSharpFunc<Value, IbinaryOp>> Inner){ this.Inner = Inner; }
  /// <summary>
  /// Passes the got-length argument through, then wraps the result so that the final `Value`
  /// argument still goes through `BinaryOpBind1`.
  /// </summary>
  public override FSharpFunc<Value, IbinaryOp> Invoke(int arg30)
  {
    return new BinaryOpBind1(Inner.Invoke(arg30));
  }
}
  [Serializable] internal class BinaryOpBind3 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IbinaryOp>>> { public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IbinaryOp>>> Inner;
  internal BinaryOpBind3(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IbinaryOp>>> Inner){ this.Inner = Inner; }
  public override FSharpFunc<int, FSharpFunc<Value, IbinaryOp>> Invoke(int arg20)
  {
    return new BinaryOpBind2(Inner.Invoke(arg20));
  }
}
  [Serializable] internal class BinaryOpBind4 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IbinaryOp>>>> { public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IbinaryOp>>>> Inner;
  internal BinaryOpBind4(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IbinaryOp>>>> Inner){ this.Inner = Inner; }
  public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IbinaryOp>>> Invoke(string arg10)
  {
    return new BinaryOpBind3(Inner.Invoke(arg10));
  }
}
  /// <summary>
  /// `CaseTable` maps each tag string to a pair of its field count and the reader that builds that
  /// case from the whole input value.
  /// </summary>
  [Serializable] internal class BinaryOpUnionParser : FSharpFunc<Value, IbinaryOp> { public Dictionary<string, Tuple<int, FSharpFunc<Value, IbinaryOp>>> CaseTable;
  internal BinaryOpUnionParser(Dictionary<string, Tuple<int, FSharpFunc<Value, IbinaryOp>>> CaseTable){ this.CaseTable = CaseTable; }
  public override IbinaryOp Invoke(Value x)
  {
    Value s;
    // A bare string is a tag with no fields; otherwise the tag sits at index 0, ahead of the
    // fields.
    if (x.IsString) { s = x; } else { s = x[0]; };
    string tag = String_of_Value(s);
    // An unknown tag is not handled here, so the `Dictionary` indexer throws
    // `KeyNotFoundException` before any arity check.
    Tuple<int, FSharpFunc<Value, IbinaryOp>> t = CaseTable[tag];
    int arity = t.Item1; FSharpFunc<Value, IbinaryOp> r = t.Item2;
    bool b_1;
    // A bare string is accepted only when the case has zero fields; any other form must have a
    // length of fields plus one for the tag.
    if (x.IsString) { b_1 = arity == 0; } else { b_1 = false; };
    bool b_2;
    // For example, a two-field case needs an array of length 3, such as `[tag, a, b]`, and a
    // zero-field case is accepted either as `"tag"` or as `[tag]`.
    if (b_1) { b_2 = true; } else { b_2 = x.Length == arity + 1; };
    // The reader receives the whole value, tag included, so it indexes fields from position 1.
    if (b_2) return r.Invoke(x);
    else
    {
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IbinaryOp>>>> k = PrintfModule.PrintFormatToStringThen<IbinaryOp, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IbinaryOp>>>>>(new ThrowParseError2() , new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IbinaryOp>>>>, Unit, string, IbinaryOp, Tuple<string, int, int, Value>>("parse error X64instr.IbinaryOp.%s: wrong arity: got %d expected %d (%A)"));
      // Feeds, in order, the tag, the actual length, the expected length and the raw value into
      // the format. For example, `[tag, 1]` for a zero-field case yields "got 2 expected 1", and
      // the continuation then throws.
      return FSharpFunc<string,int>.InvokeFast<int,Value,IbinaryOp>(new BinaryOpBind4(k), tag, x.Length, arity + 1, x);
    };
  }
}
  [Serializable] internal class IdentifierParser : FSharpFunc<Value, Identifier> { internal IdentifierParser(){} public override Identifier Invoke(Value x)
  {
    // The identifier comes only from the object's "Name" field; other fields of the object are not
    // read.
    return new Identifier(String0_of_Value(x["Name"]));
  }
}
  [Serializable] internal class OptionalBaseParser : FSharpFunc<Value, FSharpOption<EAbase<Reg32>>> { public FSharpFunc<Value, EAbase<Reg32>> BaseParser;
  internal OptionalBaseParser(FSharpFunc<Value, EAbase<Reg32>> BaseParser){ this.BaseParser = BaseParser; }
  public override FSharpOption<EAbase<Reg32>> Invoke(Value x)
  {
    // An option is an array: with no elements it gives `None`, which F# represents as null, and
    // otherwise only element 0 is parsed and wrapped in `Some`. Extra elements are ignored.
    if (x.Length < 1) return null;
    return FSharpOption<EAbase<Reg32>>.Some(BaseParser.Invoke(x[0]));
  }
}
  [Serializable] internal class Reg32BaseParser : FSharpFunc<Value, EAbase<Reg32>> { public FSharpFunc<Value, Reg32> RegisterParser;
  internal Reg32BaseParser(FSharpFunc<Value, Reg32> RegisterParser){ this.RegisterParser = RegisterParser; }
  public override EAbase<Reg32> Invoke(Value x)
  {
    // The base register is read from the object's "Base" field by the register parser this
    // instance was built with.
    return new EAbase<Reg32>(RegisterParser.Invoke(x["Base"]));
  }
}
  [Serializable] internal class OptionalScaledIndexParser : FSharpFunc<Value, FSharpOption<EAscaledIndex<Reg32>>> { public FSharpFunc<Value, EAscaledIndex<Reg32>> ScaledIndexParser;
  internal OptionalScaledIndexParser(FSharpFunc<Value, EAscaledIndex<Reg32>> ScaledIndexParser){ this.ScaledIndexParser = ScaledIndexParser; }
  public override FSharpOption<EAscaledIndex<Reg32>> Invoke(Value x)
  {
    if (x.Length < 1) return null;
    return FSharpOption<EAscaledIndex<Reg32>>.Some(ScaledIndexParser.Invoke(x[0]));
  }
}
  [Serializable] internal class Reg32ScaledIndexParser : FSharpFunc<Value, EAscaledIndex<Reg32>> { public FSharpFunc<Value, Reg32> RegisterParser;
  internal Reg32ScaledIndexParser(FSharpFunc<Value, Reg32> RegisterParser){ this.RegisterParser = RegisterParser; }
  public override EAscaledIndex<Reg32> Invoke(Value x)
  {
    // The index register comes from "Index" and the scale from "Scale", read as a 64-bit integer;
    // no range check on the scale happens here.
    return new EAscaledIndex<Reg32>(RegisterParser.Invoke(x["Index"]), Int64_of_Value(x["Scale"]));
  }
}
  [Serializable] internal class OptionalBase64Parser : FSharpFunc<Value, FSharpOption<EAbase<Reg64>>> { public FSharpFunc<Value, EAbase<Reg64>> BaseParser;
  internal OptionalBase64Parser(FSharpFunc<Value, EAbase<Reg64>> BaseParser){ this.BaseParser = BaseParser; }
  public override FSharpOption<EAbase<Reg64>> Invoke(Value x)
  {
    // Same zero-or-one-element option rule as the 32-bit variant, applied to 64-bit bases.
    if (x.Length < 1) return null;
    return FSharpOption<EAbase<Reg64>>.Some(BaseParser.Invoke(x[0]));
  }
}
  [Serializable] internal class Reg64BaseParser : FSharpFunc<Value, EAbase<Reg64>> { public FSharpFunc<Value, Reg64> RegisterParser;
  internal Reg64BaseParser(FSharpFunc<Value, Reg64> RegisterParser){ this.RegisterParser = RegisterParser; }
  public override EAbase<Reg64> Invoke(Value x)
  {
    // Reads "Base", as the 32-bit form does, but with the 64-bit register parser.
    return new EAbase<Reg64>(RegisterParser.Invoke(x["Base"]));
  }
}
  [Serializable] internal class OptionalScaledIndex64Parser : FSharpFunc<Value, FSharpOption<EAscaledIndex<Reg64>>> { public FSharpFunc<Value, EAscaledIndex<Reg64>> ScaledIndexParser;
  internal OptionalScaledIndex64Parser(FSharpFunc<Value, EAscaledIndex<Reg64>> ScaledIndexParser){ this.ScaledIndexParser = ScaledIndexParser; }
  public override FSharpOption<EAscaledIndex<Reg64>> Invoke(Value x)
  {
    // The option rule again, for 64-bit scaled indexes.
    if (x.Length < 1) return null;
    return FSharpOption<EAscaledIndex<Reg64>>.Some(ScaledIndexParser.Invoke(x[0]));
  }
}
  [Serializable] internal class Reg64ScaledIndexParser : FSharpFunc<Value, EAscaledIndex<Reg64>> { public FSharpFunc<Value, Reg64> RegisterParser;
  internal Reg64ScaledIndexParser(FSharpFunc<Value, Reg64> RegisterParser){ this.RegisterParser = RegisterParser; }
  public override EAscaledIndex<Reg64> Invoke(Value x)
  {
    // "Index" and "Scale" are read as in the 32-bit form; only the register type differs.
    return new EAscaledIndex<Reg64>(RegisterParser.Invoke(x["Index"]), Int64_of_Value(x["Scale"]));
  }
}
  [Serializable] internal class NamedReg64Parser : FSharpFunc<Value, NR64Operand> { public FSharpFunc<Value, Reg64> RegisterParser;
  internal NamedReg64Parser(FSharpFunc<Value, Reg64> RegisterParser){ this.RegisterParser = RegisterParser; }
  public override NR64Operand Invoke(Value x)
  {
    // The wrapped register is taken from the object's "S" field.
    return new NR64Operand(RegisterParser.Invoke(x["S"]));
  }
}
  [Serializable] internal class NamedMem64Parser : FSharpFunc<Value, NM64Operand> { public FSharpFunc<Value, Mem64> MemParser;
  internal NamedMem64Parser(FSharpFunc<Value, Mem64> MemParser){ this.MemParser = MemParser; }
  public override NM64Operand Invoke(Value x)
  {
    // The wrapped memory operand is taken from "S" and decoded by the `M64` parser this instance
    // holds.
    return new NM64Operand(MemParser.Invoke(x["S"]));
  }
}
  [Serializable] internal class Mem64NewParser : FSharpFunc<Value, Mem64> { public FSharpFunc<Value, Operand> OperandParser;
  internal Mem64NewParser(FSharpFunc<Value, Operand> OperandParser){ this.OperandParser = OperandParser; }
  public override Mem64 Invoke(Value x)
  {
    // Reads the single field at index 1, since index 0 holds the tag. It depends on the union
    // parser's arity check having confirmed that the array has two elements.
    return Mem64.NewS(OperandParser.Invoke(x[1]));
  }
}
  [Serializable] internal class ThrowMem64Error : FSharpFunc<string, Mem64> { internal ThrowMem64Error(){} public override Mem64 Invoke(string message)
  {
    // Throws the formatted `M64` arity message, ending `Mem64UnionCaseParser` on a mismatch.
    throw new Exception(message);
  }
}
  /// <summary>
  /// `Mem64Bind1` to `Mem64Bind4` mirror the operator binders: each peels one curried argument and
  /// wraps the rest, so `InvokeFast` can supply tag, got, expected and value in that order.
  /// </summary>
  [Serializable] internal class Mem64Bind1 : FSharpFunc<Value, Mem64> { public FSharpFunc<Value, Mem64> Inner;
  internal Mem64Bind1(FSharpFunc<Value, Mem64> Inner){ this.Inner = Inner; }
  public override Mem64 Invoke(Value arg40)
  {
    return Inner.Invoke(arg40);
  }
}
  [Serializable] internal class Mem64Bind2 : FSharpFunc<int, FSharpFunc<Value, Mem64>> { public FSharpFunc<int, FSharpFunc<Value, Mem64>> Inner;
  internal Mem64Bind2(FSharpFunc<int, FSharpFunc<Value, Mem64>> Inner){ this.Inner = Inner; }
  public override FSharpFunc<Value, Mem64> Invoke(int arg30)
  {
    return new Mem64Bind1(Inner.Invoke(arg30));
  }
}
  [Serializable] internal class Mem64Bind3 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem64>>> { public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem64>>> Inner;
  internal Mem64Bind3(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem64>>> Inner){ this.Inner = Inner; }
  public override FSharpFunc<int, FSharpFunc<Value, Mem64>> Invoke(int arg20)
  {
    return new Mem64Bind2(Inner.Invoke(arg20));
  }
}
  [Serializable] internal class Mem64Bind4 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem64>>>> { public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem64>>>> Inner;
  internal Mem64Bind4(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem64>>>> Inner){ this.Inner = Inner; }
  public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem64>>> Invoke(string arg10)
  {
    return new Mem64Bind3(Inner.Invoke(arg10));
  }
}
  /// <summary>
  /// Same decoding and arity rules as BinaryOpUnionParser, applied to Mem64; error text names the
  /// case under M64.
  /// </summary>
  [Serializable] internal class Mem64UnionCaseParser : FSharpFunc<Value, Mem64> { public Dictionary<string, Tuple<int, FSharpFunc<Value, Mem64>>> CaseTable;
  internal Mem64UnionCaseParser(Dictionary<string, Tuple<int, FSharpFunc<Value, Mem64>>> CaseTable){ this.CaseTable = CaseTable; }
  public override Mem64 Invoke(Value x)
  {
    Value s;
    if (x.IsString) { s = x; } else { s = x[0]; };
    string tag = String_of_Value(s);
    // As for operators, an unknown tag throws `KeyNotFoundException` from the dictionary lookup.
    Tuple<int, FSharpFunc<Value, Mem64>> t = CaseTable[tag];
    int arity = t.Item1; FSharpFunc<Value, Mem64> r = t.Item2;
    bool b_1;
    if (x.IsString) { b_1 = arity == 0; } else { b_1 = false; };
    bool b_2;
    if (b_1) { b_2 = true; } else { b_2 = x.Length == arity + 1; };
    if (b_2) return r.Invoke(x);
    else
    {
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem64>>>> k = PrintfModule.PrintFormatToStringThen<Mem64, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem64>>>>>(new ThrowMem64Error() , new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem64>>>>, Unit, string, Mem64, Tuple<string, int, int, Value>>("parse error X64instr.M64.%s: wrong arity: got %d expected %d (%A)"));
      // Produces "got N expected arity+1" using the raw value; the thrown message ends the parse.
      return FSharpFunc<string,int>.InvokeFast<int,Value,Mem64>(new Mem64Bind4(k), tag, x.Length, arity + 1, x);
    };
  }
}
  [Serializable] internal class LineArrayParser : FSharpFunc<Value, ILine[]> { public FSharpFunc<Value, ILine> LineParser;
  internal LineArrayParser(FSharpFunc<Value, ILine> LineParser){ this.LineParser = LineParser; }
  public override ILine[] Invoke(Value x)
  {
    // Applies the held line parser to each element of the array value, keeping the input order in
    // the result.
    return MappedArray_of_Value<ILine>(LineParser, x);
  }
}
  [Serializable] internal class InstrLineParser : FSharpFunc<Value, ILine> { public FSharpFunc<Value, Instr> InstrParser;
  internal InstrLineParser(FSharpFunc<Value, Instr> InstrParser){ this.InstrParser = InstrParser; }
  public override ILine Invoke(Value x)
  {
    // The instruction is element 1; element 0 is the case tag already checked by the caller.
    return ILine.NewInstr(InstrParser.Invoke(x[1]));
  }
}
  [Serializable] internal class LabelLineParser : FSharpFunc<Value, ILine> { internal LabelLineParser(){} public override ILine Invoke(Value x)
  {
    // A label line carries its name at index 1 and an integer at index 2.
    return ILine.NewALabel(String0_of_Value(x[1]), Int32_of_Value(x[2]));
  }
}
  [Serializable] internal class DirectiveLineParser : FSharpFunc<Value, ILine> { public FSharpFunc<Value, Item> ItemParser;
  internal DirectiveLineParser(FSharpFunc<Value, Item> ItemParser){ this.ItemParser = ItemParser; }
  public override ILine Invoke(Value x)
  {
    // The directive name is read first; its items at index 2 are then decoded one by one and
    // turned from an array into an F# list, keeping their order.
    string s = String0_of_Value(x[1]);
    return ILine.NewDirective(s, ArrayModule.ToList<Item>(MappedArray_of_Value<Item>(ItemParser, x[2])));
  }
}
  [Serializable] internal class ThrowLineError : FSharpFunc<string, ILine> { internal ThrowLineError(){} public override ILine Invoke(string message)
  {
    // Throws the formatted message from an arity mismatch on a line, so no `ILine` is produced.
    throw new Exception(message);
  }
}
  [Serializable] internal class LineBind1 : FSharpFunc<Value, ILine> { public FSharpFunc<Value, ILine> Inner;
  internal LineBind1(FSharpFunc<Value, ILine> Inner){ this.Inner = Inner; }
  public override ILine Invoke(Value arg40)
  {
    // Last step of the line binders: it forwards the final `Value` argument to the function built
    // from the earlier arguments.
    return Inner.Invoke(arg40);
  }
}
  [Serializable] internal partial class LastArgBinder : FSharpFunc<int, FSharpFunc<Value, ILine>> { public FSharpFunc<int, FSharpFunc<Value, ILine>> Captured3;
  /// <summary>
  /// `Captured3` stores the function that still expects the int and then the `Value`, so those
  /// remaining arguments can be bound one at a time.
  /// </summary>
  internal LastArgBinder(FSharpFunc<int, FSharpFunc<Value, ILine>> Captured3){ this.Captured3 = Captured3; }
}
}
