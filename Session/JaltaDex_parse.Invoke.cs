using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Text.Lexing;
using CyteNia.Aux;
using static Ast;

/// <summary>The Invoke halves of the closures that JaltaDex_parse.cs declares partial.</summary>
public static partial class JaltaDex_parse
{
  internal partial class SectionAccumulator {
    /// <summary>
    /// ".section NAME, args" and ".text"/".data"/".bss" (with their args) close the open section
    /// and open NAME (the directive itself when it names the section, dot kept); any other line
    /// joins the open section.
    /// </summary>
    public override Tuple<string, FSharpList<Item>, List<ELine>> Invoke(ELine line) {
      var tagged = line as ELine.Tagged;
      if (tagged != null) {
        string d = tagged.Item1;
        FSharpList<Item> args = tagged.Item2;
        bool section = string.Equals(d, ".section") && !args.IsEmpty;
        if (section || d.StartsWith(".") && IsNamedSection(d.Substring(1))) {
          allSections.Add(new Tuple<string, FSharpList<Item>, ELine[]>(SectionName, SectionArgs, SectionLines.ToArray()));
          return section
            ? new Tuple<string, FSharpList<Item>, List<ELine>>(args.Head.ToString(), args.Tail, new List<ELine>())
            : new Tuple<string, FSharpList<Item>, List<ELine>>(d, args, new List<ELine>());
        }
      }
      SectionLines.Add(line);
      return new Tuple<string, FSharpList<Item>, List<ELine>>(SectionName, SectionArgs, SectionLines);
    }
  }

  internal partial class LineCollector {
    /// <summary>
    /// Adds the line's ILine; a line that has none is counted in nErrors and logged with its
    /// number, and main reports the count.
    /// </summary>
    public override int Invoke(int i, ELine l) {
      FSharpOption<ILine> line = MoreAstIO.ILine_of_ELine(l);
      if (line != null) {
        lines.Add(line.Value);
        return i + 1;
      }
      nErrors.contents++;
      var w = new StringWriter();
      WriteELine_to(l, w);
      Global.LogInfo(string.Format("line {0} of its section not supported:{1}", i, w));
      return i + 1;
    }
  }

  internal partial class StartupAction {
    /// <summary>
    /// jaltadex_parse LOG IN.s OUT.json: parses IN.s, builds the sections (main) and writes their
    /// JSON form (AstIO) to OUT.json. A char is a byte of IN.s (Latin-1), as jaltadex_unparse writes.
    /// </summary>
    public override Unit Invoke(Unit unitVar) {
      string[] argv = ProgramArgs;
      Global.LogFileName.contents = argv[1];
      Global.InFileName.contents = argv[2];
      Global.OutFileName.contents = argv[3];
      LexBuffer<char> lexbuf = LexBuffer<char>.FromString(File.ReadAllText(argv[2], Encoding.Latin1));
      var sections = main(argv[1], argv[2], AttParser.ASTlines<char>(new TokenReader(), lexbuf));
      using (var w = new StreamWriter(argv[3])) {
        AstIO.EncodeTupleArray(sections).WriteLine(w);
      }
      return null;
    }
  }
}
