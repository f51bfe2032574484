using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static partial class Disassembler {
  internal partial class GroupStep {
    /// <summary>
    /// A data directive (.byte, .long, .quad, ...) joins the current run, newest first. Any other
    /// line ends the run: finish gets it, then add gets the line, and the run starts empty.
    /// </summary>
    public override Tuple<string, FSharpList<Ast.ILine>> Invoke(Ast.ILine line) {
      if (Ast.AsDataDirective(line) != null)
        return new Tuple<string, FSharpList<Ast.ILine>>(FirstLabel, FSharpList<Ast.ILine>.Cons(line, ddLines));
      finish.Invoke(ddLines);
      add.Invoke(line);
      return new Tuple<string, FSharpList<Ast.ILine>>("", FSharpList<Ast.ILine>.Empty);
    }
  }
}
