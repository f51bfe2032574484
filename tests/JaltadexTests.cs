using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Numerics;
using Microsoft.FSharp.Collections;
using Xunit;
using static X64instr;
using Item = Ast.Item;
using ILine = Ast.ILine;

// jaltadex_parse and jaltadex_unparse run as the built programs in bin/ (jaltadex_parse's start reads
// the process's own command line and ends the process), on assembly as gcc -S writes it.
public class JaltadexTests : IDisposable
{
    static readonly string Root = FindRoot(AppContext.BaseDirectory);
    readonly string dir = Directory.CreateTempSubdirectory("jaltadextest").FullName;

    public void Dispose() => Directory.Delete(dir, true);

    static string FindRoot(string d) => File.Exists(Path.Combine(d, "Toolchain.slnx")) ? d : FindRoot(Path.GetDirectoryName(d.TrimEnd('/')));

    int Run(string program, params string[] args)
    {
        var psi = new ProcessStartInfo(program.StartsWith("jaltadex") ? Path.Combine(Root, "bin", program) : program, args) { WorkingDirectory = dir, RedirectStandardError = true };
        using var p = Process.Start(psi);
        p.StandardError.ReadToEnd();
        p.WaitForExit();
        return p.ExitCode;
    }

    int Parse(string asm, string json = "a.json")
    {
        File.WriteAllText(Path.Combine(dir, "a.s"), asm);
        return Run("jaltadex_parse", "log", "a.s", json);
    }

    Tuple<string, FSharpList<Item>, ILine[]>[] Read(string json) =>
        AstIO.DecodeTupleArray(DataFormats.JSON.Value.Parse(File.ReadAllText(Path.Combine(dir, json))));

    // Two .text slices, .eh_frame and .debug_line among them.
    const string Asm = "\t.text\nf:\n\taddq\t%rax, %r13\n\tret\n\t.section\t.eh_frame,\"a\",@unwind\n\t.long\t1\n" +
        "\t.section\t.rodata.str1.1,\"aMS\",@progbits,1\n.LC0:\n\t.string\t\"a\\\\b\\303\\251\\001a\"\n" +
        "\t.text\ng:\n\tret\n\t.section\t.debug_line,\"\",@progbits\n\t.byte\t0\n";

    [Fact]
    public void Parse_writes_the_sections_merged_by_name_without_eh_frame_and_debug_line()
    {
        Assert.Equal(0, Parse(Asm));
        var ret = ILine.NewInstr(Instr.NewI0(I_I0.Retq));
        var addq = ILine.NewInstr(Instr.NewR64sR64ds(I_R64sR64ds.Addq, new Iargs_S_DS<R64, R64>(R64.NewQ(0), R64.NewQ(13))));
        var rodata = ListModule.OfArray(new[] { Item.NewString("aMS"), Item.NewType("progbits"), Item.NewIexpr(Iexpr.NewInt(BigInteger.One)) });
        var expected = new[] {
            Tuple.Create(".text", FSharpList<Item>.Empty, new[] { ILine.NewALabel("f", 1), addq, ret, ILine.NewALabel("g", 1), ret }),
            Tuple.Create(".rodata.str1.1", rodata, new[] { ILine.NewALabel(".LC0", 1),
                ILine.NewDirective("string", ListModule.OfArray(new[] { Item.NewString("a\\b\u00c3\u00a9\u0001a") })) }),
        };
        Assert.Equal(expected, Read("a.json"));
    }

    [Fact]
    public void Unparse_writes_assembly_that_as_accepts_and_parses_back_to_the_same_program()
    {
        Assert.Equal(0, Parse(Asm));
        Assert.Equal(0, Run("jaltadex_unparse", "log", "a.json", "b.s"));
        Assert.Equal(0, Run("x86_64-linux-gnu-as", "b.s", "-o", "b.o"));
        Assert.Equal(0, Run("jaltadex_parse", "log", "b.s", "b.json"));
        Assert.Equal(Read("a.json"), Read("b.json"));
    }

    [Theory]
    [InlineData("jaltadex_parse")]
    [InlineData("jaltadex_unparse")]
    public void Two_arguments_print_the_usage_and_exit_3(string program) => Assert.Equal(3, Run(program, "log", "a.s"));

    // The data directives in .text become the instructions they encode (as and cytenia_disass: . .ci/env).
    [Fact]
    public void DisassembleData_replaces_a_run_of_data_directives_in_text_by_its_instructions()
    {
        Assert.Equal(0, Parse("\t.text\n\t.globl\tf\nf:\n\tmovl\t%edi, %eax\n\t.byte\t0x48, 0x01, 0xd8\n\t.byte\t0xc3\n\taddl\t$1, %eax\n\tret\n"));
        var text = Read("a.json")[0].Item3;
        var addq = ILine.NewInstr(Instr.NewR64sR64ds(I_R64sR64ds.Addq, new Iargs_S_DS<R64, R64>(R64.NewQ(3), R64.NewQ(0))));
        var expected = text.Take(3).Append(addq).Append(ILine.NewInstr(Instr.NewI0(I_I0.Retq))).Concat(text.Skip(5));
        Assert.Equal(expected, Assert.Single(Disassembler.disassembleData_in_codeSections(Read("a.json"))).Item3);
    }

    [Theory]
    [InlineData("\t.data\nx:\n\t.long\t1\n")]              // no text
    [InlineData("\t.text\n\tret\n\t.text 1\n\tret\n")]     // .text and .text 1: two text sections
    [InlineData("\t.text\n\tfrobq\t%rax\n")]               // a line that is no instruction
    [InlineData("\t.text\nf:\n\tjmp\t*%rax\n")]             // an indirect branch
    public void Parse_refuses(string asm) => Assert.Equal(2, Parse(asm));
}
