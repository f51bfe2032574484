/*
 * Builds a two-section assembly program by hand, encodes it with AstIO.EncodeTupleArray, writes
 * the JSON as text, then parses and decodes it back, checking that each section's name, argument
 * items and lines come out equal. The other tests feed in malformed JSON and check three things:
 * that arity errors name the constructor and give the counts, that the 64-bit compare table parser
 * accepts both of its names, and that an unknown instruction tag surfaces as KeyNotFoundException.
 * The small helpers shorten the F# union constructors used to build the program.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using static X64instr;
using Value = DataFormats.JSON.Value;

/// Assembler's AstIO: a program encoded to JSON, written as text, read back and decoded.
public class AstIOTests {
  static Iexpr Int(long n) => Iexpr.NewInt(new BigInteger(n));
  static Iexpr Sym(string s) => Iexpr.NewId(new Id(s));
  static R64 Q(int n) => R64.NewQ(n);
  static FSharpOption<T> Some<T>(T x) => FSharpOption<T>.Some(x);
  static Ast.ILine I(Instr i) => Ast.ILine.NewInstr(i);
  static Ast.ILine Dir(string d, params Ast.Item[] items) => Ast.ILine.NewDirective(d, ListModule.OfArray(items));

  /// <summary>
  /// The text section mixes register, memory, immediate, vector and jump operand shapes. The data
  /// section has a label, a symbol difference, a string with an escape and a type item, so the
  /// round trip exercises many decoder cases.
  /// </summary>
  static Tuple<string, FSharpList<Ast.Item>, Ast.ILine[]>[] Program() {
    // 8(%rax,%rbx,4), x+4(%rip), -16(%ebp)
    var ea = M.NewEA64(Int(8), Some(new EAbase<R64>(Q(0))), Some(new EAscaledIndex<R64>(Q(3), 4)));
    var rip = M.NewK64rip(Iexpr.NewBinary(IbinaryOp.A_ADD, Sym("x"), Int(4)));
    // The trailing null passes None for the scaled index, because F# represents None as null.
    var ea32 = M.NewEA32(Iexpr.NewUnary(IunaryOp.A_NEG, Int(16)), Some(new EAbase<R32>(R32.NewL(5))), null);
    var text = new[] {
      Dir(".globl", Ast.Item.NewIexpr(Sym("f"))),
      Ast.ILine.NewALabel("f", 1),
      I(Instr.NewR64sR64ds(I_R64sR64ds.Addq, new Iargs_S_DS<R64, R64>(Q(0), Q(13)))),
      I(Instr.NewR64ds(I_R64ds.NewAddq(new Lit(Int(5))), new Iargs_DS<R64>(Q(0)))),
      I(Instr.NewR32sM32d(I_R32sM32d.Movl, new Iargs_S_D<R32, M32>(R32.NewL(1), M32.NewS(ea)))),
      I(Instr.NewM64sR64ds(I_M64sR64ds.Addq, new Iargs_S_DS<M64, R64>(M64.NewS(rip), Q(2)))),
      I(Instr.NewM32ds(I_M32ds.Incl, new Iargs_DS<M32>(M32.NewS(ea32)))),
      I(Instr.NewR16sR16d(I_R16sR16d.NewImulw(new Lit(Int(3))), new Iargs_S_D<R16, R16>(R16.NewW(1), R16.NewW(2)))),
      I(Instr.NewR8sR8d(I_R8sR8d.Movb, new Iargs_S_D<R8, R8>(R8.NewHi(0), R8.NewLo(12)))),
      I(Instr.NewXsXd(I_XsXd.Movaps, new Iargs_S_D<X, X>(X.NewX128(1), X.NewX128(15)))),
      I(Instr.NewXsXsXd(I_XsXsXd.Vpxor, new Iargs_S_S_D<X, X, X>(X.NewX128(2), X.NewX128(3), X.NewX128(4)))),
      I(Instr.NewYsYsYd(I_YsYsYd.Vaddpd, new Iargs_S_S_D<Y, Y, Y>(Y.NewY256(0), Y.NewY256(1), Y.NewY256(2)))),
      I(Instr.NewC(I_C.Jmp, new Iargs_S<Iexpr>(Iexpr.NewBinary(IbinaryOp.A_SUB, Sym(".L1"), Int(2))))),
      I(Instr.NewI0(I_I0.Retq)),
    };
    var data = new[] {
      Ast.ILine.NewALabel("x", 1),
      Dir(".quad", Ast.Item.NewIexpr(Iexpr.NewBinary(IbinaryOp.A_SUB, Sym("f"), Sym("x")))),
      Dir(".ascii", Ast.Item.NewString("hi\n")),
      Dir(".type", Ast.Item.NewIexpr(Sym("x")), Ast.Item.NewType("@object")),
    };
    // The second section carries its own argument items, so Item2 is not empty in every section.
    return new[] {
      Tuple.Create(".text", FSharpList<Ast.Item>.Empty, text),
      Tuple.Create(".section", ListModule.OfArray(new[] { Ast.Item.NewString(".rodata.x"), Ast.Item.NewString("a") }), data),
    };
  }

  static Tuple<string, FSharpList<Ast.Item>, Ast.ILine[]>[] Decode(string json) =>
    AstIO.DecodeTupleArray(Value.Parse(json));

  [Fact]
  public void A_program_survives_JSON_text() {
    var program = Program();
    // Going through ToString and Value.Parse tests the written text as well as the in-memory JSON
    // value.
    var back = Decode(AstIO.EncodeTupleArray(program).ToString());
    Assert.Equal(program.Length, back.Length);
    for (int i = 0; i < program.Length; i++) {
      Assert.Equal(program[i].Item1, back[i].Item1);
      Assert.Equal(program[i].Item2, back[i].Item2);
      // The line arrays are compared element by element, which relies on the structural equality
      // of the F# union values.
      Assert.Equal(program[i].Item3, back[i].Item3);
    }
  }

  /// <summary>
  /// Each case is one element short. ALabel takes two fields, so the name plus two arguments would
  /// be 3 elements, but ["ALabel","f"] has 2. That gives "got 2 expected 3", matching the arity
  /// check in AstIO, where arity plus the name slot is reported.
  /// </summary>
  [Theory]
  [InlineData("[[\".text\", [], [[\"ALabel\", \"f\"]]]]", "parse error Ast.ILine.ALabel: wrong arity: got 2 expected 3")]
  [InlineData("[[\".text\", [], [[\"Instr\", [\"R64sR64ds\", \"Addq\"]]]]]", "parse error X64instr.Instr.R64sR64ds: wrong arity: got 2 expected 3")]
  [InlineData("[[\".text\", [], []], [\"x\", []]]", "parse error tuple (string * list<Ast.Item> * Ast.ILine []): wrong arity")]
  public void A_wrong_arity_is_reported(string json, string message) {
    // StartsWith ignores whatever the message appends after the counts.
    Assert.StartsWith(message, Assert.Throws<Exception>(() => Decode(json)).Message);
  }

  [Fact]
  public void The_table_parser_of_64_bit_compares_takes_the_name_and_its_two_operands() {
    const string operands = ", [\"Q\", 3], [\"S\", [\"EA64\", [\"Int\", 0], [], []]]]";
    // The name plus two operands makes the three-element array the table entry requires. The case
    // parser checks only the length and the name, so the operand values are never decoded here.
    Assert.Equal(I_R64sM64s.Cmpq, AstIO.I_R64sM64s_of_JSON(Value.Parse("[\"Cmpq\"" + operands)));
    Assert.Equal(I_R64sM64s.Testq, AstIO.I_R64sM64s_of_JSON(Value.Parse("[\"Testq\"" + operands)));
  }

  [Fact]
  public void An_unknown_tag_is_not_in_the_table() {
    // Assert.Throws matches the exact exception type, so a plain Exception, like the table
    // parsers' unknown constructor error, would fail this test.
    Assert.Throws<KeyNotFoundException>(() => Decode("[[\".text\", [], [[\"Instr\", [\"R64sR64ds\", \"Frobq\", {\"S\": [\"Q\", 0], \"DS\": [\"Q\", 1]}]]]]]"));
  }
}
