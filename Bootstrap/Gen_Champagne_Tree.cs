/*
 * Builds a champagne tree value of a size taken from the command-line arguments and writes it out.
 * For each option, main scans the arguments with TryPick, so the first argument a parser accepts
 * wins. The random flag takes precedence over shared, and main picks one of three function objects
 * that each forward the size to a tree builder. With an out argument the result goes to that file,
 * except "/dev/null"; without one, WriteLine is called with no writer.
 */
using System;
using Microsoft.FSharp.Core;
using CyteNia.Aux;
using static DataFormats.JSON;
using StringMisc = CyteNia.Aux.StringMisc;

public static partial class Gen_Champagne_Tree {
  /// <summary>
  /// Reads the generator that Startup.Start assigns; it is null until Start has run.
  /// </summary>
  public static Random SharedRandom {
    get { return Bootstrap.Startup.Generator; }
  }
  public static void main (string[] args) {
    // The size falls back to 0 when no argument yields one.
    var n = Microsoft.FSharp.Core.Operators.DefaultArg(
      Microsoft.FSharp.Collections.ArrayModule.TryPick(new ParseSizeArg(), args), 0);
    var out0 = Microsoft.FSharp.Collections.ArrayModule.TryPick(new ParseOutputArg(), args);
    // These flags matter only by their presence; a null option means that no argument matched.
    var random = Microsoft.FSharp.Collections.ArrayModule.TryPick(new ParseRandomFlag(), args) != null;
    var shared = Microsoft.FSharp.Collections.ArrayModule.TryPick(new ParseSharedFlag(), args) != null;
    // When neither flag is set, the nonshared builder is used.
    Microsoft.FSharp.Core.FSharpFunc<int, Value> fn = random ? 
      (FSharpFunc<int, Value>)new NonsharedRandomTree() : 
        shared ? (FSharpFunc<int, Value>)new SharedTree() : (FSharpFunc<int, Value>)new NonsharedTree();
    var v = fn.Invoke(n);
    if (out0 != null) {
      var fn0 = out0.Value;
      if (fn0 == "/dev/null") {
        // Waits 100000 ms (100 seconds) and writes nothing.
        System.Threading.Thread.Sleep(100000);
      }
      else {
        var s = new System.IO.StreamWriter(fn0);
        v.WriteLine(s);
        s.Close();
      }
    }
    else v.WriteLine();
  }

  /// <summary>
  /// Each parser is handed to TryPick and returns the option that StringMisc produces for one
  /// argument.
  /// </summary>
  [Serializable]
  internal class ParseSizeArg : FSharpFunc<string, FSharpOption<int>> {
    internal ParseSizeArg() {
    }
    public override FSharpOption<int> Invoke(string x) {
      return TryParseSize(StringMisc.TryParseNamedValue("n", x));
    }
  }

  [Serializable]
  internal class ParseOutputArg : FSharpFunc<string, FSharpOption<string>> {
    internal ParseOutputArg() {
    }
    public override FSharpOption<string> Invoke(string s) {
      return StringMisc.TryParseNamedValue("out", s);
    }
  }

  [Serializable]
  internal class ParseRandomFlag : FSharpFunc<string, FSharpOption<Unit>> {
    internal ParseRandomFlag() {
    }
    public override FSharpOption<Unit> Invoke(string s) {
      return StringMisc.TryParseFlag("random", s);
    }
  }

  [Serializable]
  internal class ParseSharedFlag : FSharpFunc<string, FSharpOption<Unit>> {
    internal ParseSharedFlag() {
    }
    public override FSharpOption<Unit> Invoke(string s) {
      return StringMisc.TryParseFlag("shared", s);
    }
  }

  /// <summary>
  /// These wrappers let main hold any builder as one FSharpFunc&lt;int, Value&gt; and call Invoke
  /// once.
  /// </summary>
  [Serializable]
  internal class NonsharedRandomTree : FSharpFunc<int, Value> {
    internal NonsharedRandomTree() {
    }
    public override Value Invoke(int n) {
      return champagneTree_of_size_nonshared_random(n);
    }
  }

  [Serializable]
  internal class SharedTree : FSharpFunc<int, Value> {
    internal SharedTree() {
    }
    public override Value Invoke(int n) {
      return champagneTree_of_size_shared(n);
    }
  }

  [Serializable]
  internal class NonsharedTree : FSharpFunc<int, Value> {
    internal NonsharedTree() {
    }
    public override Value Invoke(int n) {
      return champagneTree_of_size_nonshared(n);
    }
  }
}
