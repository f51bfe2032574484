/*
 * Sets up shared driver state, then hands control to Nxcc.main. Run fills five static fields in
 * turn (the null device path, an option list and three extension arrays). It then turns the
 * process's full argument array into an F# list and passes it to Nxcc.main.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace CCompilerDriver
{
  static class Launcher
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static FSharpRef<string> NullDevicePath;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static FSharpList<string> CompilerOptionsWithArgs;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static string[] CSourceExtensions;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static string[] AssemblySourceExtensions;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static string[] AllSourceExtensions;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int PendingCount;
    public static void Run()
    {
      NullDevicePath = new FSharpRef<string>("/dev/null");
      // The nested Cons calls keep the written order, from "--param" first to "-x" last. In gcc,
      // each of these flags takes a value, as in "-o out".
      CompilerOptionsWithArgs = FSharpList<string>.Cons("--param", FSharpList<string>.Cons("-A", FSharpList<string>.Cons("-D", FSharpList<string>.Cons("-I", FSharpList<string>.Cons("-MF", FSharpList<string>.Cons("-MQ", FSharpList<string>.Cons("-MT", FSharpList<string>.Cons("-U", FSharpList<string>.Cons("-V", FSharpList<string>.Cons("-Xassembler", FSharpList<string>.Cons("-Xlinker", FSharpList<string>.Cons("-Xpreprocessor", FSharpList<string>.Cons("-aux-info", FSharpList<string>.Cons("-b", FSharpList<string>.Cons("-idirafter", FSharpList<string>.Cons("-imacros", FSharpList<string>.Cons("-imultilib", FSharpList<string>.Cons("-include", FSharpList<string>.Cons("-iprefix", FSharpList<string>.Cons("-iquote", FSharpList<string>.Cons("-isysroot", FSharpList<string>.Cons("-isystem", FSharpList<string>.Cons("-iwithprefix", FSharpList<string>.Cons("-iwithprefixbefore", FSharpList<string>.Cons("-l", FSharpList<string>.Cons("-o", FSharpList<string>.Cons("-u", FSharpList<string>.Cons("-x", FSharpList<string>.Empty))))))))))))))))))))))))))));
      CSourceExtensions = new string[]{".c", ".i"};
      AssemblySourceExtensions = new string[]{".S", ".s", ".sx"};
      // Joins Nxcc's C extensions, then its assembly extensions, rather than the two local arrays
      // above.
      AllSourceExtensions = ArrayModule.Concat<string>(new string[][]{Nxcc.cFileExtensions, Nxcc.sFileExtensions});
      // GetCommandLineArgs includes the executable path as its first element, so main gets it
      // ahead of the user's arguments.
      Nxcc.main<Unit>(ArrayModule.ToList<string>(System.Environment.GetCommandLineArgs()));
    }
  }
}
