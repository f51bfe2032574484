/*
 * Turns the parsed lines of an assembly listing into named sections of converted lines. main logs
 * an error for indirect branches and slices the input into sections. It drops .eh_frame and
 * .debug_line, merges sections that share both name and arguments, and checks that exactly one
 * non-empty .text section remains. It then converts every merged section's ELine array into an
 * ILine array. The error count read through nErrors decides whether that array is returned
 * directly or passed through a function from Global.LogError. SessionState.Initialize must run
 * first, since it creates that counter and reads the command line.
 */
#pragma warning disable 1591
#pragma warning disable 0219
#pragma warning disable 0643

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using CyteNia.Aux;
using static Ast;
using static AttParser;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class JaltaDex_parse {
  
  /// <summary>
  /// The fold's state begins as a .text section with no arguments and an empty line list. The state
  /// left after the last line is added here by hand. With an empty input the folder never runs, so
  /// the result is a single empty .text entry.
  /// </summary>
  public static Tuple<string, FSharpList<Item>, ELine[]>[] sliceSections(ELine[] lines) {
    var allSections = new List<Tuple<string, FSharpList<Item>, ELine[]>>();
    var last = Microsoft.FSharp.Collections.ArrayModule.Fold<ELine, Tuple<string, FSharpList<Item>, List<ELine>>>(
        new SectionAccumulatorFactory(allSections),
        new Tuple<string, FSharpList<Item>, List<ELine>>(".text", FSharpList<Item>.Empty, new List<ELine>()), lines);
    allSections.Add(new Tuple<string, FSharpList<Item>, ELine[]>(last.Item1, last.Item2, last.Item3.ToArray()));
    return allSections.ToArray();
  }

  /// <summary>
  /// Ref cell owned by SessionState; it stays null until Initialize runs, so reading contents
  /// before then throws NullReferenceException.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Value)]
  public static FSharpRef<int> nErrors => Session.SessionState.ErrorCount;

  /// <summary>
  /// Groups chunks by a tuple of name and argument list, and Tuple compares its parts with Equals.
  /// Chunks are appended in input order: for example .text, .data, .text gives the .text key two
  /// arrays, with the first one first.
  /// </summary>
  internal static void AddSectionLines(Dictionary<Tuple<string, FSharpList<Item>>, List<ELine[]>> sDict, string name, FSharpList<Item> args, ELine[] lines) {
    if (sDict.TryGetValue(new Tuple<string, FSharpList<Item>>(name, args), out var value)) {
      value.Add(lines);
    }
    else {
      sDict[new Tuple<string, FSharpList<Item>>(name, args)] = (new List<ELine[]> {
            lines
          });
    }
  }

  /// <summary>
  /// Concatenates one key's chunks in the order they were added and keeps the key's name and
  /// arguments.
  /// </summary>
  internal static Tuple<string, FSharpList<Item>, ELine[]> FlattenSection(KeyValuePair<Tuple<string, FSharpList<Item>>, List<ELine[]>> entry) {
    return new Tuple<string, FSharpList<Item>, ELine[]>(entry.Key.Item1, entry.Key.Item2,
      Microsoft.FSharp.Collections.ArrayModule.Concat(entry.Value.ToArray()));
  }

  /// <summary>
  /// Runs a LineCollector over the lines with an int state of 1 and keeps only the filled list; the
  /// final int is dropped.
  /// </summary>
  internal static Tuple<string, FSharpList<Item>, ILine[]> ConvertToILines(string name, FSharpList<Item> args, ELine[] lines0) {
    var lines = new List<ILine>();
    Microsoft.FSharp.Collections.ArrayModule.Fold<ELine, int>(new LineCollector(lines), 1, lines0);
    return new Tuple<string, FSharpList<Item>, ILine[]>(name, args, lines.ToArray());
  }

  [CompilationArgumentCounts(new[] { 1, 1, 1 })]
  public static Tuple<string, FSharpList<Item>, ILine[]>[] main(string logFile, string inFileName, ELine[] rlines) {
    if (Microsoft.FSharp.Collections.ArrayModule.Exists(new IsIndirectBranchLine(), rlines)) {
      Global.LogError<Unit>("indirect branches not supported");
    }
    var allSliced = Microsoft.FSharp.Collections.ArrayModule.Filter(new IsNonMetadataSection(), sliceSections(rlines));
    var sDict = new Dictionary<Tuple<string, FSharpList<Item>>, List<ELine[]>>();
    foreach (var section in allSliced)
      AddSectionLines(sDict, section.Item1, section.Item2, section.Item3);
    // Each distinct name and argument pair becomes one entry with all of its lines joined.
    var allMerged = ArrayMisc.array_of_collection(sDict).Select(FlattenSection).ToArray();
    var textSections = Microsoft.FSharp.Collections.ArrayModule.Filter(new IsTextSection(), allMerged);
    bool oneTextSection;
    if (textSections != null) {
      oneTextSection = textSections.Length == 1;
    }
    else
      oneTextSection = false;
    // Logs an error unless there is exactly one .text entry with at least one line; when the count
    // is not 1, the index is never read. Two .text sections with different argument lists stay as
    // two entries and fail here. An empty input also fails, because its only .text entry has no
    // lines.
    if (oneTextSection == true ? (textSections[0].Item3).Length <= 0 : true) {
      Global.LogError<Unit>(PrintfModule.PrintFormatToStringThen(
          new PrintfFormat<FSharpFunc<Tuple<string, FSharpList<Item>, ELine[]>[], string>, Unit, string, string, Tuple<string, FSharpList<Item>, ELine[]>[]>(
              "expected exactly one text section without any subsections %A"
          )).Invoke(textSections));
    }
    if (allMerged == null) {
      throw new System.ArgumentNullException("array");
    }

    // Converts each merged section at the same index. When count is 0, num2 is -1, so the body
    // never runs and the result is an empty array.
    int count = allMerged.Length;
    var resolvedArray = new Tuple<string, FSharpList<Item>, ILine[]>[count];
    int num = 0;
    int num2 = count - 1;
    if (num2 >= num) {
      do {
        var tupledArg = allMerged[num];
        resolvedArray[num] = ConvertToILines(tupledArg.Item1, tupledArg.Item2, tupledArg.Item3);
        num++;
      } while (num != num2 + 1);
    }
    Microsoft.FSharp.Core.FSharpFunc<Tuple<string, FSharpList<Item>, ILine[]>[], Tuple<string, FSharpList<Item>, ILine[]>[]> resultTransform;
    // With no errors counted, the converted array is returned as is; otherwise the function
    // returned by LogError, given a message with the count, is applied to it.
    if (nErrors.contents == 0) {
      resultTransform = new IdentityTransform();
    }
    else {
      resultTransform = Global.LogError<FSharpFunc<Tuple<string, FSharpList<Item>, ILine[]>[], Tuple<string, FSharpList<Item>, ILine[]>[]>>(
          PrintfModule.PrintFormatToStringThen(
              new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(
                  "%d input lines were unknown or not supported"
              )).Invoke(nErrors.contents));
    }
    return resultTransform.Invoke(resolvedArray);
  }

  /// <summary>
  /// Full command line from Environment.GetCommandLineArgs, whose first entry is the program name.
  /// </summary>
  [CompilationMapping(SourceConstructFlags.Value)]
  internal static string[] CommandLineArgs => Session.SessionState.RawCommandLine;

  [CompilationMapping(SourceConstructFlags.Value)]
  internal static string[] ProgramArgs => Session.SessionState.ProgramArgs;
}

namespace Session {
  /// <summary>
  /// Static storage for the parsing module; Initialize sets ErrorCount, RawCommandLine and
  /// ProgramArgs, which nErrors, CommandLineArgs and ProgramArgs then read.
  /// </summary>
  internal static class SessionState {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static FSharpRef<int> ErrorCount;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static string[] RawCommandLine;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static string[] ProgramArgs;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int SpareCounter;

    public static void Initialize() {
      ErrorCount = new FSharpRef<int>(0);
      RawCommandLine = System.Environment.GetCommandLineArgs();
      // ProgramArgs receives the same array as RawCommandLine, so the length test also counts the
      // program name: four entries means the three arguments of the usage line.
      ProgramArgs = JaltaDex_parse.CommandLineArgs;
      if (JaltaDex_parse.ProgramArgs != null ? JaltaDex_parse.ProgramArgs.Length == 4 : false) {
        new JaltaDex_parse.StartupAction().Invoke(null);
      }
      else {
        // Wrong argument count: the usage text goes to standard error and the process exits with
        // code 3, so StartupAction does not run.
        var format = new Microsoft.FSharp.Core.PrintfFormat<Unit, System.IO.TextWriter, Unit, Unit, Unit>(
            "usage: jaltadex_parse <logfile> <input.S> <output.jaltadex.JSON>"
        );
        Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Unit>(System.Console.Error, format);
        Microsoft.FSharp.Core.Operators.Exit<Unit>(3);
      }
    }
  }
}

#pragma warning restore 1591
#pragma warning restore 0219
#pragma warning restore 0643
