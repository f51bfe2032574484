/*
 * Holds the program-wide mutable settings as F# reference cells that Global exposes for reading
 * and overwriting: the program name, the input, output and log file paths, and a counter.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace AppState
{
  internal static class AppStateHolder
  {
    /// <summary>
    /// This is set once, when the class is first used, to the first command-line element, which is
    /// the running program's name or path.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpRef<string> AppNameRef = new FSharpRef<string>(Environment.GetCommandLineArgs()[0]);
    /// <summary>
    /// These are empty until something assigns them, and Global treats an empty log file name as
    /// logging turned off.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpRef<string> InFileNameRef = new FSharpRef<string>("");
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpRef<string> OutFileNameRef = new FSharpRef<string>("");
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpRef<string> LogFileNameRef = new FSharpRef<string>("");
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static int PendingCount;
  }
}
