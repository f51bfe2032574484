/*
 * Checks the AT&T lexer and parser against gcc output. Single lines must parse to the expected
 * ELine trees, operand expressions must follow GNU as precedence and the $ literal marker, and
 * malformed lines must throw. A whole gcc -O2 file must parse to one ELine per nonblank line.
 * Small helpers build the expected trees. Line gives each input a fresh LexBuffer and parses it
 * with ASTline.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text.Lexing;
using Xunit;
using static Ast;
using static X64instr;

public class ParserTests
{
    /// <summary>
    /// The parser entry points take the lexer as an F# function value, so AttLexer.token is wrapped
    /// once and shared by every test.
    /// </summary>
    static readonly FSharpFunc<LexBuffer<char>, AttParser.token> Lexer =
        FSharpFunc<LexBuffer<char>, AttParser.token>.FromConverter(AttLexer.token);

    static ELine Line(string s) => AttParser.ASTline(Lexer, LexBuffer<char>.FromString(s));
    static ELine Tagged(string op, params Item[] items) => ELine.NewTagged(op, ListModule.OfArray(items));
    static Item Q(int n) => Item.NewR64reg(R64.NewQ(n));
    static Iexpr Int(int n) => Iexpr.NewInt(new BigInteger(n));
    static Iexpr Sym(string s) => Iexpr.NewId(new Id(s));
    /// <summary>
    /// A null base or index stands for F# None. With Q(0) as %rax and Q(3) as %rbx, Ea64(Int(8), 0,
    /// 3, 4) is 8(%rax,%rbx,4).
    /// </summary>
    static Item Ea64(Iexpr d, int? b, int? i = null, long scale = 1) => Item.NewMem(M.NewEA64(d,
        b is int r ? FSharpOption<EAbase<R64>>.Some(new EAbase<R64>(R64.NewQ(r))) : null,
        i is int x ? FSharpOption<EAscaledIndex<R64>>.Some(new EAscaledIndex<R64>(R64.NewQ(x), scale)) : null));

    /// <summary>
    /// The addl case expects the displacement as the simplified negation of 4, so the parser must
    /// fold -4 the same way. In '.p2align 4,,10' the empty middle argument is expected as
    /// Item.Unit, and a trailing '# done' comment leaves a bare ret.
    /// </summary>
    public static TheoryData<string, ELine> Lines => new TheoryData<string, ELine>
    {
        { "\tmovq\t%rsp, %rbp\n", Tagged("movq", Q(4), Q(5)) },
        { "addl $1, -4(%rbp)\n", Tagged("addl", Item.NewLiteral(Int(1)),
            Ea64(Iexpr.NewUnary(IunaryOp.A_NEG, Int(4)).Simplify, 5)) },
        { "vmovaps .LC0(%rip), %xmm0\n", Tagged("vmovaps", Item.NewMem(M.NewK64rip(Sym(".LC0"))),
            Item.NewXMMreg(X.NewX128(0))) },
        { "leaq 8(%rax,%rbx,4), %rcx\n", Tagged("leaq", Ea64(Int(8), 0, 3, 4), Q(1)) },
        { "\tcall\tfoo@PLT\n", Tagged("call", Item.NewIexpr(Sym("foo@PLT"))) },
        { "\t.section\t.rodata.str1.1,\"aMS\",@progbits,1\n", Tagged(".section",
            Item.NewIexpr(Sym(".rodata.str1.1")), Item.NewString("aMS"), Item.NewType("progbits"),
            Item.NewIexpr(Int(1))) },
        { "\t.string\t\"a\\tb\\n\"\n", Tagged(".string", Item.NewString("a\tb\n")) },
        { "\t.p2align 4,,10\n", Tagged(".p2align", Item.NewIexpr(Int(4)), Item.Unit, Item.NewIexpr(Int(10))) },
        { "main:\n", ELine.NewLabel("main") },
        { "\tret\t# done\n", Tagged("ret") },
    };

    [Theory, MemberData(nameof(Lines))]
    public void ASTline_parses_gcc_lines(string text, ELine expected) => Assert.Equal(expected, Line(text));

    [Theory]
    [InlineData("$(1<<4)|3", true)]
    [InlineData("1|2+3", false)]   // GNU as: | binds tighter than +, so (1|2)+3
    public void ASTitem_parses_expressions(string text, bool literal)
    {
        // A $-prefixed operand is expected as Item.Literal and a bare one as Item.Iexpr. Both
        // trees are simplified first because the test expects ASTitem to return the simplified
        // form.
        var tree = literal
            ? Iexpr.NewBinary(IbinaryOp.B_IOR, Iexpr.NewBinary(IbinaryOp.A_SHL, Int(1), Int(4)), Int(3))
            : Iexpr.NewBinary(IbinaryOp.A_ADD, Iexpr.NewBinary(IbinaryOp.B_IOR, Int(1), Int(2)), Int(3));
        var expected = literal ? Item.NewLiteral(tree.Simplify) : Item.NewIexpr(tree.Simplify);
        Assert.Equal(expected, AttParser.ASTitem(Lexer, LexBuffer<char>.FromString(text)));
    }

    /// <summary>
    /// Each input lacks a comma or a closing parenthesis. Any exception type passes, since only the
    /// failure itself is checked.
    /// </summary>
    [Theory]
    [InlineData("movq %rsp %rbp\n")]
    [InlineData("addl $1,\n")]
    [InlineData("leaq 8(%rax,%rbx,4, %rcx\n")]
    public void Malformed_line_is_a_parse_error(string text) => Assert.ThrowsAny<Exception>(() => Line(text));

    [Fact]
    public void ASTlines_parses_a_gcc_O2_file()
    {
        var text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "loop.s"));
        // The prepended comment line must yield no ELine, because the count compares against the
        // nonblank lines of the file alone.
        var lines = AttParser.ASTlines(Lexer, LexBuffer<char>.FromString("# loop.c\n" + text));
        Assert.Equal(text.Split('\n').Count(l => l.Trim() != ""), lines.Length);
        Assert.Contains(ELine.NewLabel("main"), lines);
        Assert.Contains(Tagged("call", Item.NewIexpr(Sym("printf@PLT"))), lines);
    }
}
