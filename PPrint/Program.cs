/*
 * Reads one JSON value using input options taken from the command-line arguments and writes it
 * back in a style chosen by flag.
 */
using System;
using System.Linq;

public static class PPrint
{
    public static void main(string[] args)
    {
        // Flags are tested in this fixed order, so passing both --print and --format gives Print;
        // with no matching flag the style is Compact.
        var outputStyle =
            args.Any(y => string.Equals("--print", y)) ? DataFormats.JSON.OutputStyle.Print :
            args.Any(y => string.Equals("--compact", y)) ? DataFormats.JSON.OutputStyle.Compact :
            args.Any(y => string.Equals("--format", y)) ? DataFormats.JSON.OutputStyle.Format :
            args.Any(y => string.Equals("--printjagged", y)) ? DataFormats.JSON.OutputStyle.PrintJagged :
            DataFormats.JSON.OutputStyle.Compact;
        var inputOptions  = DataFormats.JSON.InputOptions.Default .Set(args);
        var outputOptions = DataFormats.JSON.OutputOptions.Default.Set(args);
        DataFormats.JSON.Value.Read(inputOptions).WriteLine(outputStyle, outputOptions);
    }
}
