using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.FSharp.Collections;
using Xunit;

// nxcc and the objdump programs run as the built executables in bin/ (their Main is how the driver
// joins its code; main ends the process). CC is x86_64-linux-gnu-gcc. The log file shows each
// command nxcc ran, so it tells nxcc's own pipeline (first line "CC -x c -S ...") from the fall-back
// to the plain compiler (one line: CC and the arguments as given).
public class NxccTests : IDisposable
{
    const string CC = "x86_64-linux-gnu-gcc";
    static readonly string Root = FindRoot(AppContext.BaseDirectory);
    readonly string dir = Directory.CreateTempSubdirectory("nxcctest").FullName;

    public NxccTests()
    {
        File.WriteAllText(Path.Combine(dir, "a.c"), "int twice(int x);\nint main(void) { return twice(ANSWER); }\n");
        File.WriteAllText(Path.Combine(dir, "b.c"), "int twice(int x) { return 2 * x; }\n");
        File.WriteAllText(Path.Combine(dir, "h.c"), "#define ANSWER 21\n");
    }

    public void Dispose() => Directory.Delete(dir, true);

    static string FindRoot(string d) => File.Exists(Path.Combine(d, "Toolchain.slnx")) ? d : FindRoot(Path.GetDirectoryName(d.TrimEnd('/')));

    (int code, string stdout, string stderr) Run(string program, params string[] args)
    {
        var psi = new ProcessStartInfo(Path.Combine(Root, "bin", program), args) { WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardError = true };
        psi.Environment["PATH"] = Path.Combine(Root, "bin") + ":" + Path.Combine(Root, "pathbin") + ":" + psi.Environment["PATH"];
        using var p = Process.Start(psi);
        var err = p.StandardError.ReadToEndAsync();
        string outText = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return (p.ExitCode, outText, err.Result);
    }

    (int code, string stdout, string[] log) Nxcc(params string[] args)
    {
        var (code, stdout, _) = Run("nxcc", new[] { CC, "log" }.Concat(args).ToArray());
        string log = Path.Combine(dir, "log");
        return (code, stdout, File.Exists(log) ? File.ReadAllLines(log) : new string[0]);
    }

    void AssertX64Elf(string file)
    {
        byte[] b = File.ReadAllBytes(Path.Combine(dir, file));
        Assert.Equal("\x7f" + "ELF", System.Text.Encoding.ASCII.GetString(b, 0, 4));
        Assert.Equal(0x3e, b[18]);  // e_machine: x86-64
    }

    [Fact]
    public void CompileOnlyRunsTheCompileStepsThenWritesTheObject()
    {
        var (code, _, log) = Nxcc("-c", "a.c", "-include", "h.c", "-o", "a.o");
        Assert.Equal(0, code);
        AssertX64Elf("a.o");
        // -include takes a value, so h.c is no second source (which -c with -o would refuse).
        Assert.StartsWith(CC + " -x c -S a.c -include h.c -o ", log[0]);
        Assert.Contains(log, l => l.StartsWith("cytenia_objdumphdr "));
    }

    [Fact]
    public void LinksTwoSourcesIntoOneProgram()
    {
        var (code, _, log) = Nxcc("a.c", "b.c", "-DANSWER=4", "-o", "prog");
        Assert.Equal(0, code);
        AssertX64Elf("prog");
        Assert.StartsWith(CC + " -x c -S a.c -DANSWER=4 -o ", log[0]);
    }

    [Fact]
    public void PreprocessingIsBypassedAndPrintsTheSource()
    {
        var (code, stdout, log) = Nxcc("-E", "-include", "h.c", "a.c");
        Assert.Equal(0, code);
        Assert.Contains("return twice(21);", stdout);
        Assert.Equal(new[] { CC + " -E -include h.c a.c" }, log);
    }

    [Fact]
    public void ArgumentsFromAnAtFileAreExpanded()
    {
        File.WriteAllText(Path.Combine(dir, "args"), "-O2 \"-DANSWER=5\" -c a.c\n  -o a.o\n");
        var (code, _, log) = Nxcc("@args");
        Assert.Equal(0, code);
        AssertX64Elf("a.o");
        // The quotes go when the step runs (a quoted word would be a second input): the pipeline ran.
        Assert.StartsWith(CC + " -x c -S a.c -O2 \"-DANSWER=5\" -o ", log[0]);
        Assert.Contains(log, l => l.Contains(": codesize "));
    }

    [Fact]
    public void ADefineWithQuotesIsStoredInTheObjectAsGiven()
    {
        var (code, _, log) = Nxcc("-c", "a.c", "-DANSWER=\"21\"", "-o", "a.o");
        Assert.Equal(0, code);
        Assert.Contains("-DANSWER=\"21\"", File.ReadAllText(Path.Combine(dir, "a.o"), System.Text.Encoding.Latin1));
    }

    [Fact]
    public void TooFewArgumentsPrintUsageAndExit1()
    {
        var (code, _, stderr) = Run("nxcc", CC);
        Assert.Equal(1, code);
        Assert.Equal("usage: nxcc CC LOGFILE [CCargs]", stderr.Trim());
    }

    [Theory]
    [InlineData("-c", "a.c", "b.c", "-o", "x.o")]  // one -o cannot name the objects of two sources
    [InlineData("-c", "b.c", "-o")]                 // -o without its value
    public void RefusedArgumentsFallBackToThePlainCompiler(params string[] args)
    {
        var (code, _, log) = Nxcc(args);
        Assert.NotEqual(0, code);
        Assert.Equal(new[] { CC + " " + string.Join(" ", args) }, log);
    }

    [Fact]
    public void ObjdumpProgramsWriteHeadersAndDisassembly()
    {
        Assert.Equal(0, Run("nxcc", CC, "log", "-c", "b.c").code);
        Assert.Equal(0, Run("cytenia_objdumphdr", "b.o", "hdr").code);
        string text = Assert.Single(File.ReadAllLines(Path.Combine(dir, "hdr")), l => l.Contains(".text"));
        Assert.Equal(new[] { "0", ".text" }, text.Split(' ', StringSplitOptions.RemoveEmptyEntries).Take(2));
        Assert.Equal(0, Run("cytenia_disass", "b.o", "dis").code);
        Assert.Contains(File.ReadAllLines(Path.Combine(dir, "dis")), l => l.Trim().StartsWith("0:\tpushq  %rbp"));
    }

    [Theory]
    [InlineData("a  \"b c\"\n-D\"x\\\"y\"", new[] { "a", "\"b c\"", "-D\"x\\\"y\"" })]  // quotes group words and stay
    [InlineData("f\"g h\"i \"open", new[] { "f\"g h\"", "i", "\"open" })]                 // a token ends at its closing quote
    public void AtFileSplitting(string text, string[] tokens)
    {
        Assert.Equal(tokens, global::Nxcc.split(new StringReader(text)));
    }

    [Fact]
    public void AtFilesNestAndACycleOrAMissingFileIsAnError()
    {
        string f1 = Path.Combine(dir, "f1"), f2 = Path.Combine(dir, "f2");
        File.WriteAllText(f1, "-c @" + f2 + " a.c");
        File.WriteAllText(f2, "-O2 -g");
        Assert.Equal(new[] { "x", "-c", "-O2", "-g", "a.c" }, global::Nxcc.expandCommandLineArgs(ListModule.OfArray(new[] { "x", "@" + f1 })));
        File.WriteAllText(f2, "@" + f1);
        Assert.Contains("(cycle)", Assert.Throws<Exception>(() => global::Nxcc.expandCommandLineArgs(ListModule.OfArray(new[] { "@" + f1 }))).Message);
        Assert.Contains("not found", Assert.Throws<Exception>(() => global::Nxcc.expandCommandLineArgs(ListModule.OfArray(new[] { "@nothere" }))).Message);
    }

    [Fact]
    public void QueriesAreBypassedByTheirPrefix()
    {
        Assert.True(global::Nxcc.doBypass(ListModule.OfArray(new[] { "-print-prog-name=as" })));
    }
}
