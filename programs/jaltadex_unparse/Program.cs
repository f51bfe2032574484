using System;
using System.IO;
using System.Text;
using Microsoft.FSharp.Collections;
using CyteNia.Aux;
using DataFormats;
using static Ast;

// jaltadex_unparse LOG IN.json OUT.s: the first commit has no start for it, so this is the shortest
// one. It reads the sections that jaltadex_parse (and jaltadex_opt) write (AstIO's JSON form) and
// writes them back as assembly: each section's directive with its arguments, then its lines.
static class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: jaltadex_unparse <logfile> <input.jaltadex.JSON> <output.S>");
            return 3;
        }
        Global.LogFileName.contents = args[0];
        Global.InFileName.contents = args[1];
        Global.OutFileName.contents = args[2];
        var sections = AstIO.DecodeTupleArray(JSON.Value.Read(JSON.InputOptions.Default.Set(new[] { "--in:" + args[1] })));
        using var w = new StreamWriter(args[2], false, Encoding.Latin1);  // one byte a char: strings hold bytes (gcc writes \ooo)
        foreach (var (name, items, lines) in sections)
        {
            // .text/.data/.bss stand alone (a subsection number may follow); other names, and these
            // with flags, follow .section.
            bool plain = IsNamedSection(name.Substring(1)) && (items.IsEmpty || !items.Head.IsString);
            var id = Item.NewIexpr(X64instr.Iexpr.NewId(new X64instr.Id(name)));
            WriteELine_to(plain ? ELine.NewTagged(name, items) : ELine.NewTagged(".section", FSharpList<Item>.Cons(id, items)), w);
            w.WriteLine();
            foreach (var line in lines)
            {
                MoreAstIO.WriteILine_to(line, w);
                w.WriteLine();
            }
        }
        return 0;
    }
}
