/*
 * Holds the function objects that the parsing module hands to F# array folds, filters and maps. A
 * section fold starts from SectionAccumulatorFactory, which turns each state tuple of name,
 * arguments and line list into a SectionAccumulator that holds the shared allSections list. The
 * predicates pick out indirect branches, metadata sections and the .text section. LineCollector
 * carries the list that ConvertToILines reads after its fold. The remaining classes wrap a lexer
 * call, a curried exception formatter, the identity function and a startup action.
 */
#pragma warning disable 1591
#pragma warning disable 1573
#pragma warning disable 1570
#pragma warning disable 1584
#pragma warning disable 1571
#pragma warning disable 1587
#pragma warning disable 0169

using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using CyteNia.Aux;
using static Ast;
using static AttParser;

public static partial class JaltaDex_parse
{
  [Serializable]
  internal partial class SectionAccumulator : FSharpFunc<ELine, Tuple<string, FSharpList<Item>, List<ELine>>> {
    /// <summary>
    /// Same list instance that sliceSections creates and the factory passes on, so every
    /// accumulator made during one fold refers to one list.
    /// </summary>
    public List<Tuple<string, FSharpList<Item>, ELine[]>> allSections;

    /// <summary>
    /// SectionName, SectionArgs and SectionLines hold the state tuple this closure was made from:
    /// the current section's name, its argument items and its lines so far.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public string SectionName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpList<Item> SectionArgs;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public List<ELine> SectionLines;

    internal SectionAccumulator(List<Tuple<string, FSharpList<Item>, ELine[]>> allSections, string SectionName, FSharpList<Item> SectionArgs, List<ELine> SectionLines) {
      this.allSections = allSections;
      this.SectionName = SectionName;
      this.SectionArgs = SectionArgs;
      this.SectionLines = SectionLines;
    }
  }

  /// <summary>
  /// Folder for ArrayModule.Fold: the fold calls Invoke with the current state, then calls the
  /// returned closure with the next ELine, so one SectionAccumulator is created per input line.
  /// </summary>
  [Serializable]
  internal class SectionAccumulatorFactory : FSharpFunc<Tuple<string, FSharpList<Item>, List<ELine>>, FSharpFunc<ELine, Tuple<string, FSharpList<Item>, List<ELine>>>> {
    public List<Tuple<string, FSharpList<Item>, ELine[]>> allSections;

    internal SectionAccumulatorFactory(List<Tuple<string, FSharpList<Item>, ELine[]>> allSections) {
      this.allSections = allSections;
    }

    /// <summary>
    /// Unpacks the tuple into the constructor; the List in Item3 is passed as the same reference,
    /// not copied into a new list.
    /// </summary>
    public override FSharpFunc<ELine, Tuple<string, FSharpList<Item>, List<ELine>>> Invoke(Tuple<string, FSharpList<Item>, List<ELine>> tupledArg) {
      return new SectionAccumulator(allSections, tupledArg.Item1, tupledArg.Item2, tupledArg.Item3);
    }
  }

  [Serializable]
  internal class IsIndirectBranchLine : FSharpFunc<ELine, bool> {
    internal IsIndirectBranchLine() {
    }

    /// <summary>
    /// True for lines flagged as using indirect addressing; main uses it with Exists, so one error
    /// is logged however many lines match.
    /// </summary>
    public override bool Invoke(ELine line) {
      return line.UsesIndirectAddressing;
    }
  }

  [Serializable]
  internal class IsNonMetadataSection : FSharpFunc<Tuple<string, FSharpList<Item>, ELine[]>, bool> {
    internal IsNonMetadataSection() {
    }

    /// <summary>
    /// Keeps every section except ones named exactly .eh_frame or .debug_line; static string.Equals
    /// is ordinal and case-sensitive, so a name such as .EH_FRAME is kept.
    /// </summary>
    public override bool Invoke(Tuple<string, FSharpList<Item>, ELine[]> tupledArg) {
      var name = tupledArg.Item1;
      if (string.Equals(name, ".eh_frame") == false) {
        return string.Equals(name, ".debug_line") == false;
      }
      return false;
    }
  }

  [Serializable]
  internal class IsTextSection : FSharpFunc<Tuple<string, FSharpList<Item>, ELine[]>, bool> {
    internal IsTextSection() {
    }

    /// <summary>
    /// Matches only the exact name .text; a name such as .text.startup does not count toward main's
    /// single-text-section check.
    /// </summary>
    public override bool Invoke(Tuple<string, FSharpList<Item>, ELine[]> tupledArg) {
      return string.Equals(tupledArg.Item1, ".text");
    }
  }

  [Serializable]
  internal partial class LineCollector : OptimizedClosures.FSharpFunc<int, ELine, int> {
    /// <summary>
    /// ConvertToILines reads this list after its fold; the fold's int state, which starts at 1, is
    /// discarded.
    /// </summary>
    public List<ILine> lines;

    internal LineCollector(List<ILine> lines) {
      this.lines = lines;
    }
  }

  [Serializable]
  internal class IdentityTransform : FSharpFunc<Tuple<string, FSharpList<Item>, ILine[]>[], Tuple<string, FSharpList<Item>, ILine[]>[]> {
    internal IdentityTransform() {
    }

    /// <summary>
    /// Returns its argument; main picks this when the error count is zero, so the converted
    /// sections pass through.
    /// </summary>
    public override Tuple<string, FSharpList<Item>, ILine[]>[] Invoke(Tuple<string, FSharpList<Item>, ILine[]>[] x) => 
      Microsoft.FSharp.Core.Operators.Identity(x);
  }

  [Serializable]
  internal class TokenReader : FSharpFunc<Microsoft.FSharp.Text.Lexing.LexBuffer<char>, token> {
    internal TokenReader() {
    }

    public override token Invoke(Microsoft.FSharp.Text.Lexing.LexBuffer<char> lexbuf) {
      // Reads the next token from the buffer by calling the lexer's token rule with a fixed first
      // argument.
      return AttLexer._fslex_token(44, lexbuf);
    }
  }

  [Serializable]
  internal class ExceptionMessageFunc : FSharpFunc<Exception, string> {
    /// <summary>
    /// Function already applied to the int argument; Invoke forwards each exception to it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Exception, string> clo2;

    internal ExceptionMessageFunc(FSharpFunc<Exception, string> clo2) {
      this.clo2 = clo2;
    }

    public override string Invoke(Exception arg20) => 
      clo2.Invoke(arg20);
  }

  [Serializable]
  internal class ExceptionMessageFactory : FSharpFunc<int, FSharpFunc<Exception, string>> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Exception, string>> clo1;

    internal ExceptionMessageFactory(FSharpFunc<int, FSharpFunc<Exception, string>> clo1) {
      this.clo1 = clo1;
    }

    /// <summary>
    /// Applies clo1 to the int, then wraps the function it returns, so a two-argument curried call
    /// goes through two Invoke calls.
    /// </summary>
    public override FSharpFunc<Exception, string> Invoke(int arg10) {
      return new ExceptionMessageFunc(clo1.Invoke(arg10));
    }
  }

  [Serializable]
  internal partial class StartupAction : FSharpFunc<Unit, Unit> {
    /// <summary>
    /// SessionState.Initialize creates and invokes this only when the argument count matches the
    /// usage line.
    /// </summary>
    internal StartupAction() {
    }
  }
}

#pragma warning restore 1584
#pragma warning restore 1587
#pragma warning restore 1571
#pragma warning restore 1570
#pragma warning restore 1573
#pragma warning restore 1591
#pragma warning restore 0169
