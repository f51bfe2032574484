/*
 * Tests instruction-level pieces of X64instr and Ast. AddImpliedLiteral must insert the implicit
 * count 1 into one-operand shifts and rotates, and WriteELine_to must print operands in GNU as
 * syntax, parenthesizing where precedence needs it. The Operand helpers used by the scheduler are
 * checked, along with the union tags of two instruction cases. Helpers build expressions,
 * registers and memory operands, and Text captures a printed line as a string so lines are
 * compared as text.
 */
using System;
using System.IO;
using System.Numerics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using static X64instr;

/// X64instr through AsmDirectives' Ast: implied literals, AT&T text of operands, and the scheduler's Operand.
public class X64instrTests {
  static Iexpr Int(long n) => Iexpr.NewInt(new BigInteger(n));
  static Iexpr Sym(string s) => Iexpr.NewId(new Id(s));
  static Iexpr Bin(IbinaryOp op, Iexpr a, Iexpr b) => Iexpr.NewBinary(op, a, b);
  static Ast.Item Q(int n) => Ast.Item.NewR64reg(R64.NewQ(n));
  static Ast.Item Lit(Iexpr e) => Ast.Item.NewLiteral(e);
  static Ast.ELine Line(string m, params Ast.Item[] args) => Ast.ELine.NewTagged(m, ListModule.OfArray(args));
  static M Mem(Iexpr d, int? b, int? i = null, long scale = 1) => M.NewEA64(d,
      b.HasValue ? FSharpOption<EAbase<R64>>.Some(new EAbase<R64>(R64.NewQ(b.Value))) : null,
      i.HasValue ? FSharpOption<EAscaledIndex<R64>>.Some(new EAscaledIndex<R64>(R64.NewQ(i.Value), scale)) : null);
  static string Text(Ast.ELine line) { var w = new StringWriter(); Ast.WriteELine_to(line, w); return w.ToString(); }
  /// <summary>
  /// Mirrors the printer's layout: a tab, the mnemonic padded to 16 columns, then the operands. For
  /// example, movq is followed by 12 spaces.
  /// </summary>
  static string Tab(string m, string args) => "\t" + m.PadRight(16) + args;

  [Fact]
  public void AddImpliedLiteral_gives_a_one_operand_shift_its_count() {
    var eax = Ast.Item.NewR32reg(R32.NewL(0));
    // The result must print like shll with $1 first, so the sal spelling is expected to come out
    // as shl.
    Assert.Equal(Text(Line("shll", Lit(Int(1)), eax)), Text(Line("sall", eax).AddImpliedLiteral));
    Assert.Equal(Text(Line("rorb", Lit(Int(1)), Ast.Item.NewR8reg(R8.NewHi(0)))), Text(Line("rorb", Ast.Item.NewR8reg(R8.NewHi(0))).AddImpliedLiteral));
    // Assert.Same demands the very same object when nothing is implied. The cases are a non-shift,
    // a shift whose count is already in %cl, and an operand-less ret.
    foreach (var same in new[] { Line("addl", eax), Line("shlq", Ast.Item.NewR8reg(R8.NewLo(1)), Q(0)), Line("ret") })
      Assert.Same(same, same.AddImpliedLiteral);
  }

  [Fact]
  public void WriteELine_to_prints_operands_as_gnu_as_reads_them() {
    // expr is (a+b)*2-c. The printer must keep the parentheses around a+b and add none around the
    // product.
    var expr = Bin(IbinaryOp.A_SUB, Bin(IbinaryOp.A_MUL, Bin(IbinaryOp.A_ADD, Sym("a"), Sym("b")), Int(2)), Sym("c"));
    Assert.Equal(Tab("movq", "-8(%rbp,%rcx,4), %rax"), Text(Line("movq", Ast.Item.NewMem(Mem(Int(-8), 5, 1, 4)), Q(0))));
    Assert.Equal(Tab("leaq", ".LC0(%rip), %rdi"), Text(Line("leaq", Ast.Item.NewMem(M.NewK64rip(Sym(".LC0"))), Q(7))));
    // With no base register the memory operand prints an empty base slot, as x+4(,%rdx,8).
    Assert.Equal(Tab("movl", "$(a+b)*2-c, x+4(,%rdx,8)"), Text(Line("movl", Lit(expr), Ast.Item.NewMem(Mem(Bin(IbinaryOp.A_ADD, Sym("x"), Int(4)), null, 2, 8)))));
    // Subtraction is left-associative, so the right-nested a-(b-c) keeps its parentheses.
    Assert.Equal(Tab("subq", "$a-(b-c), %r12"), Text(Line("subq", Lit(Bin(IbinaryOp.A_SUB, Sym("a"), Bin(IbinaryOp.A_SUB, Sym("b"), Sym("c")))), Q(12))));
    Assert.Equal(Tab("movq", "$-(x+1), (%rsp)"), Text(Line("movq", Lit(Iexpr.NewUnary(IunaryOp.A_NEG, Bin(IbinaryOp.A_ADD, Sym("x"), Int(1)))), Ast.Item.NewMem(Mem(Int(0), 4)))));
    Assert.Equal(Tab("movsd", "%xmm3, 16(%rsp)"), Text(Line("movsd", Ast.Item.NewXMMreg(X.NewX128(3)), Ast.Item.NewMem(Mem(Int(16), 4)))));
    Assert.Equal(Tab("vmovaps", "%ymm15, %ymm1"), Text(Line("vmovaps", Ast.Item.NewYMMreg(Y.NewY256(15)), Ast.Item.NewYMMreg(Y.NewY256(1)))));
    Assert.Equal(Tab("movb", "%ah, %cl"), Text(Line("movb", Ast.Item.NewR8reg(R8.NewHi(0)), Ast.Item.NewR8reg(R8.NewLo(1)))));
    Assert.Equal(Tab("movzbl", "%sil, %r8d"), Text(Line("movzbl", Ast.Item.NewR8reg(R8.NewLo(6)), Ast.Item.NewR32reg(R32.NewL(8)))));
    Assert.Equal(Tab("movw", "%r9w, %ax"), Text(Line("movw", Ast.Item.NewR16reg(R16.NewW(9)), Ast.Item.NewR16reg(R16.NewW(0)))));
    // NR64 and NM64 mark indirect targets, which print with a leading asterisk.
    Assert.Equal(Tab("jmp", "*%r11"), Text(Line("jmp", Ast.Item.NewNR64reg(new NR64(R64.NewQ(11))))));
    Assert.Equal(Tab("call", "*8(%rax)"), Text(Line("call", Ast.Item.NewNMem(new NM64(M64.NewS(Mem(Int(8), 0)))))));
    Assert.Equal("main:", Text(Ast.ELine.NewLabel("main")));
  }

  [Fact]
  public void Operand_functions_for_a_register_a_vector_register_and_memory() {
    // Any width of a register maps to the same operand, so %ah equals %rax while the 32-bit
    // register with index 4 differs.
    var ah = Operand_of_R(R.NewRbyte(R8.NewHi(0)));
    Assert.Equal(Operand_of_R(R.NewRquad(R64.NewQ(0))), ah);   // %ah is part of %rax
    Assert.NotEqual(Operand_of_R(R.NewRlong(R32.NewL(4))), ah);
    Assert.True(Operand_needs_ReadPort(ah));
    Assert.False(Operand_is_Vector(ah));
    var xmm5 = Operand.NewVector(5);
    Assert.True(Operand_needs_ReadPort(xmm5));
    Assert.True(Operand_is_Vector(xmm5));
    Assert.Equal(5, Int32_of_VectorOperand(xmm5));
    // Memory needs no register read port and is not a vector. Asking for its vector number throws
    // ArgumentException.
    Assert.False(Operand_needs_ReadPort(Operand.Gmemory));
    Assert.False(Operand_is_Vector(Operand.Gmemory));
    Assert.Throws<ArgumentException>(() => Int32_of_VectorOperand(Operand.Gmemory));
  }

  [Fact]
  public void Scheduler_tags_119_and_130_are_the_xmm_store_and_the_xmm_operation() {
    // Tag is expected to be 119 for the xmm-to-memory store and 130 for the xmm register add. Only
    // the store counts as a memory load or store.
    var store = Instr.NewXsM128d(I_XsM128d.Movaps, new Iargs_S_D<X, M128>(X.NewX128(0), M128.NewS(Mem(Int(0), 0))));
    var add = Instr.NewXsXds(I_XsXds.Addps, new Iargs_S_DS<X, X>(X.NewX128(1), X.NewX128(0)));
    Assert.Equal(119, store.Tag);
    Assert.Equal(130, add.Tag);
    Assert.True(store.IsLoadOrStoreMem);
    Assert.False(add.IsLoadOrStoreMem);
  }
}
