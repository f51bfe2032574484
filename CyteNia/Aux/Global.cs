/*
 * Exposes the shared settings cells from AppStateHolder and writes formatted error and info lines
 * to the log file they name. Each logger builds a curried four-string printf formatter and wraps
 * it in a chain of one-argument function objects. It then applies the program name, input path,
 * output path and message, in that order. LogError always ends the process afterward, while
 * LogInfo returns to its caller. In the nested classes, each link peels off one argument: the quad
 * link returns a triple, which returns a pair, which returns the final string function.
 */
using System;
using Microsoft.FSharp.Core;
using AppState;

namespace CyteNia.Aux
{
  public static class Global
  {
    /// <summary>
    /// These return the same cells on every call, so assigning .contents through them changes what
    /// every later log line reports.
    /// </summary>
    public static FSharpRef<string> AppName => AppStateHolder.AppNameRef;
    public static FSharpRef<string> InFileName => AppStateHolder.InFileNameRef;
    public static FSharpRef<string> OutFileName => AppStateHolder.OutFileNameRef;
    public static FSharpRef<string> LogFileName => AppStateHolder.LogFileNameRef;

    /// <summary>
    /// This method never returns normally. The type parameter lets a call stand in any expression
    /// position, for example as the failing branch of a match that must yield a value.
    /// </summary>
    public static a LogError<a>(string s)
    {
      // An empty log file name, which is the initial value, skips writing, but the exit below
      // still happens.
      if (!string.Equals(Global.LogFileName.contents, ""))
      {
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, string, string, string>>("[CyteNia error] module=%s, inFile='%s', outfile='%s', error=%s"));
        // The arguments fill the four %s slots from left to right, giving for example "[CyteNia
        // error] module=app, inFile='in.txt', outfile='out.txt', error=bad header".
        string line = FSharpFunc<string, string>.InvokeFast<string, string, string>(new PartialApplyStringQuad(format), Global.AppName.contents, Global.InFileName.contents, Global.OutFileName.contents, s);
        ProcessMisc.append_line_to_file(line, Global.LogFileName.contents);
      }
      // The process exits with code 2 whether or not a line was written, so the generic result is
      // never produced.
      return Operators.Exit<a>(2);
    }

    /// <summary>
    /// Builds the same line shape as LogError with an info tag, but control comes back to the
    /// caller and the process keeps running.
    /// </summary>
    public static void LogInfo(string s)
    {
      // Nothing is written while no log file name has been set.
      if (!string.Equals(Global.LogFileName.contents, ""))
      {
        FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>, Unit, string, string, Tuple<string, string, string, string>>("[CyteNia info] module=%s, inFile='%s', outfile='%s', info=%s"));
        string line = FSharpFunc<string, string>.InvokeFast<string, string, string>(new PartialApplyStringQuadOuter(format), Global.AppName.contents, Global.InFileName.contents, Global.OutFileName.contents, s);
        ProcessMisc.append_line_to_file(line, Global.LogFileName.contents);
      }
    }

    /// <summary>
    /// Innermost link of the error-line chain: it receives the message and forwards it to the
    /// formatter's last stage, which yields the finished line.
    /// </summary>
    [System.Serializable]
    internal class PartialApplyString : FSharpFunc<string, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;

      internal PartialApplyString(FSharpFunc<string, string> inner)
      {
        this.Inner = inner;
      }

      public override string Invoke(string arg40)
      {
        return this.Inner.Invoke(arg40);
      }
    }

    /// <summary>
    /// Takes the output path and returns the innermost link wrapped around the formatter's
    /// remaining one-argument function.
    /// </summary>
    [System.Serializable]
    internal class PartialApplyStringPair : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> Inner;

      internal PartialApplyStringPair(FSharpFunc<string, FSharpFunc<string, string>> inner)
      {
        this.Inner = inner;
      }

      public override FSharpFunc<string, string> Invoke(string arg30)
      {
        return new PartialApplyString(this.Inner.Invoke(arg30));
      }
    }

    /// <summary>
    /// Takes the input path and returns a pair link for the two arguments still to come.
    /// </summary>
    [System.Serializable]
    internal class PartialApplyStringTriple : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;

      internal PartialApplyStringTriple(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
      {
        this.Inner = inner;
      }

      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg20)
      {
        return new PartialApplyStringPair(this.Inner.Invoke(arg20));
      }
    }

    /// <summary>
    /// Outermost link used by LogError. It takes the program name first, so a full application
    /// passes through Quad, Triple and Pair and ends in this chain's single-string class.
    /// </summary>
    [System.Serializable]
    internal class PartialApplyStringQuad : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;

      internal PartialApplyStringQuad(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> inner)
      {
        this.Inner = inner;
      }

      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(string arg10)
      {
        return new PartialApplyStringTriple(this.Inner.Invoke(arg10));
      }
    }

    /// <summary>
    /// The Outer classes repeat the four links above for LogInfo's formatter, with the same
    /// one-argument-per-step behaviour.
    /// </summary>
    [System.Serializable]
    internal class PartialApplyStringOuter : FSharpFunc<string, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, string> Inner;

      internal PartialApplyStringOuter(FSharpFunc<string, string> inner)
      {
        this.Inner = inner;
      }

      public override string Invoke(string arg40)
      {
        return this.Inner.Invoke(arg40);
      }
    }

    [System.Serializable]
    internal class PartialApplyStringPairOuter : FSharpFunc<string, FSharpFunc<string, string>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, string>> Inner;

      internal PartialApplyStringPairOuter(FSharpFunc<string, FSharpFunc<string, string>> inner)
      {
        this.Inner = inner;
      }

      public override FSharpFunc<string, string> Invoke(string arg30)
      {
        return new PartialApplyStringOuter(this.Inner.Invoke(arg30));
      }
    }

    [System.Serializable]
    internal class PartialApplyStringTripleOuter : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;

      internal PartialApplyStringTripleOuter(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner)
      {
        this.Inner = inner;
      }

      public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg20)
      {
        return new PartialApplyStringPairOuter(this.Inner.Invoke(arg20));
      }
    }

    /// <summary>
    /// Entry link for LogInfo; its Invoke returns the Outer triple, which keeps the info chain
    /// separate from the error chain.
    /// </summary>
    [System.Serializable]
    internal class PartialApplyStringQuadOuter : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> Inner;

      internal PartialApplyStringQuadOuter(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>> inner)
      {
        this.Inner = inner;
      }

      public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(string arg10)
      {
        return new PartialApplyStringTripleOuter(this.Inner.Invoke(arg10));
      }
    }
  }
}
