using System;
using System.Linq;

public static class PPrint
{
    public static void main(string[] args)
    {
        // Flags are checked in a fixed order, so when several are given the first match wins:
        // --print beats --compact, then --format, then --printjagged; with none, Compact is used.
        var outputStyle =
            args.Any(y => string.Equals("--print", y)) ? CyteNia.JSON.OutputStyle.Print :
            args.Any(y => string.Equals("--compact", y)) ? CyteNia.JSON.OutputStyle.Compact :
            args.Any(y => string.Equals("--format", y)) ? CyteNia.JSON.OutputStyle.Format :
            args.Any(y => string.Equals("--printjagged", y)) ? CyteNia.JSON.OutputStyle.PrintJagged :
            CyteNia.JSON.OutputStyle.Compact;
        // Each options object starts from its Default and takes its settings from the same args.
        var inputOptions  = CyteNia.JSON.InputOptions.Default .Set(args);
        var outputOptions = CyteNia.JSON.OutputOptions.Default.Set(args);
        CyteNia.JSON.Value.Read(inputOptions).WriteLine(outputStyle, outputOptions);
    }
}
