using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using CyteNia.Aux;

namespace DataFormats
{
  public static partial class JSON
  {
    /// <summary>
    /// Options are read from a whole command line, written --name:value or --name=value; the first
    /// one of a name counts and every other argument is ignored.
    /// </summary>
    static FSharpOption<string> NamedArg(string name, string[] args) =>
      ArrayModule.TryPick(FSharpFunc<string, FSharpOption<string>>.FromConverter(a => StringMisc.TryParseNamedValue(name, a)), args);

    public sealed class InputOptions
    {
      /// <summary>--in: the file to read; null reads stdin.</summary>
      public readonly string In;

      InputOptions(string inFile) { In = inFile; }

      public static readonly InputOptions Default = new InputOptions(null);

      public InputOptions Set(string[] args) =>
        new InputOptions(OptionModule.DefaultValue(In, NamedArg("in", args)));
    }

    public sealed class OutputOptions
    {
      /// <summary>--out: the file to write; null writes stdout.</summary>
      public readonly string Out;
      /// <summary>--width: the line width that Format fills (80).</summary>
      public readonly int Width;

      OutputOptions(string outFile, int width) { Out = outFile; Width = width; }

      public static readonly OutputOptions Default = new OutputOptions(null, 80);

      public OutputOptions Set(string[] args) =>
        new OutputOptions(OptionModule.DefaultValue(Out, NamedArg("out", args)),
                          OptionModule.DefaultValue(Width, OptionModule.Bind(
                            FSharpFunc<string, FSharpOption<int>>.FromConverter(StringMisc.TryParseInt), NamedArg("width", args))));
    }
  }
}
