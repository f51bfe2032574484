using System;
using System.Collections.Generic;
using System.Numerics;
using Microsoft.FSharp.Text.Lexing;
using Xunit;
using T = AttParser.token;

public class LexerTests
{
    static List<T> Lex(string s)
    {
        var lexbuf = LexBuffer<char>.FromString(s);
        var tokens = new List<T>();
        // The lexer runs at least once, so even empty input yields EOF. The loop stops once the
        // buffer is past its end, so EOF closes every expected list.
        do tokens.Add(AttLexer.token(lexbuf)); while (!lexbuf.IsPastEndOfStream);
        return tokens;
    }

    static T Int(int n) => T.NewINT(new BigInteger(n));

    [Fact]
    public void RegistersOfEachWidth()
    {
        Assert.Equal(new List<T> {
            T.NewR8reg(X64instr.R8.NewLo(0)), T.NewR8reg(X64instr.R8.NewLo(15)), T.NewR8reg(X64instr.R8.NewHi(0)),
            T.NewR16reg(X64instr.R16.NewW(9)), T.NewR32reg(X64instr.R32.NewL(10)), T.NewR64reg(X64instr.R64.NewQ(4)),
            T.NewR64reg(X64instr.R64.NewQ(15)), T.R32ip, T.R64ip, T.R32iz, T.R64iz,
            T.NewXMMreg(X64instr.X.NewX128(9)), T.NewYMMreg(X64instr.Y.NewY256(15)), T.PERCENT, T.NewID("st"), T.EOF },
            Lex("%al %r15b %ah %r9w %r10d %rsp %r15 %eip %rip %eiz %riz %xmm9 %ymm15 %st"));
    }

    [Fact]
    public void NumbersInEveryBase()
    {
        // 0x, 0b and 0o give hex, binary and octal, as in 0b101 = 5 and 0o17 = 15. An exponent or
        // a point makes a FLOAT, as in 1.5e3 = 1500.0.
        Assert.Equal(new List<T> { Int(12), Int(0x1f), Int(5), Int(15), Int(0), T.NewFLOAT(1500.0), T.NewFLOAT(2.5), T.EOF },
            Lex("12 0x1F 0b101 0o17 0 1.5e3 2.5"));
    }

    [Fact]
    public void StringsWithEscapes()
    {
        // \101 (octal) and \x41 (hex) both give 'A', and \0 gives a NUL. An unknown escape such as
        // \q keeps the letter.
        Assert.Equal(new List<T> { T.NewID(".string"), T.NewSTR("a\tb\n\"\\AA\0q"), T.EOL, T.EOF },
            Lex(".string \"a\\tb\\n\\\"\\\\\\101\\x41\\0\\q\"\n"));
        Assert.Contains("end-of-file in string", Assert.Throws<Exception>(() => Lex("\"abc")).Message);
    }

    [Fact]
    public void CommentsEndOrSkip()
    {
        // An identifier followed only by the line end lexes as one IDeol. Before a "#" comment it
        // stays ID, and the comment's newline gives EOL. A newline inside a block comment gives
        // nothing, and ';' gives EOL.
        Assert.Equal(new List<T> { T.NewID("movl"), T.EOL, T.NewID("ret"), T.EOL, T.NewIDeol("nop"), T.EOF },
            Lex("movl # a comment\nret /* a\nblock */;nop\n"));
        // A "#" comment that runs to the end of input yields no EOL.
        Assert.Equal(new List<T> { T.EOF }, Lex("# comment at the end"));
        Assert.Contains("end-of-file in comment", Assert.Throws<Exception>(() => Lex("/* open")).Message);
    }

    [Fact]
    public void LabelsAndIdentifiers()
    {
        // A blank before the colon still makes one LABEL. "foo@PLT" is one identifier, and "\r\n"
        // ends a line like "\n".
        Assert.Equal(new List<T> { T.NewLABEL(".L2"), T.NewID("call"), T.NewIDeol("foo@PLT"),
            T.NewID(".section"), T.NewID(".rodata.str1.1"), T.COMMA, T.AT, T.NewID("progbits"), T.EOF },
            Lex(".L2 :\tcall foo@PLT \r\n.section .rodata.str1.1,@progbits"));
    }

    [Fact]
    public void OperatorsOfExpressions()
    {
        // "<>" lexes as L_NEQ just as "!=" does. A lone '<' or '>' is a comparison, while a
        // doubled one is a shift.
        Assert.Equal(new List<T> { T.DOLLAR, T.LPAREN, Int(1), T.A_SHL, Int(4), T.RPAREN, T.PIPE, T.L_OR, T.L_AND,
            T.L_LEQ, T.L_GEQ, T.L_GT, T.L_LT, T.L_NEQ, T.L_NEQ, T.L_EQ, T.AMPERSAND, T.HAT, T.BANG, T.TILDE,
            T.PLUS, T.MINUS, T.STAR, T.SLASH, T.PERCENT, T.A_SHR, T.EOF },
            Lex("$(1<<4)| || && <= >= > < != <> == & ^ ! ~ + - * / % >>"));
    }

    [Fact]
    public void UnrecognisedInputRaises()
    {
        // The message carries the lexer's full type name, so it changes with that name.
        Assert.Equal("CyteNia.JaltaDex.AttLexer: unrecognized input '?'",
            Assert.Throws<Exception>(() => Lex("movl ?")).Message);
    }
}
