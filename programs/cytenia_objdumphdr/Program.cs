using System;
using System.Diagnostics;
using System.IO;

// cytenia_objdumphdr OBJ OUT: `objdump -h OBJ` (section headers) written to OUT.
// cytenia_disass OBJ OUT (this file, built under that name): `objdump -d --no-show-raw-insn -M suffix OBJ`
// (every mnemonic with its size suffix, as X64instr's cases spell them).
// Both exit with objdump's code.
static class Program
{
    static int Main(string[] args)
    {
        string name = typeof(Program).Assembly.GetName().Name;
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: " + name + " OBJ OUT");
            return 1;
        }
        string[] flags = name == "cytenia_disass" ? new[] { "-d", "--no-show-raw-insn", "-M", "suffix" } : new[] { "-h" };
        using var p = Process.Start(new ProcessStartInfo("objdump", [.. flags, args[0]]) { RedirectStandardOutput = true });
        File.WriteAllText(args[1], p.StandardOutput.ReadToEnd());
        p.WaitForExit();
        return p.ExitCode;
    }
}
