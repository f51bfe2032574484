using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using CyteNia.Aux;
using CCompilerDriver;

public static partial class Nxcc
{
    /// <summary>
    /// Holds the log path that main stores. Every reader relies on this property returning the same
    /// reference each time.
    /// </summary>
    public static FSharpRef<string> logfile
    {
        get
        {
            return Launcher.NullDevicePath;
        }
    }

    /// <summary>
    /// Options whose value is the next command-line token. ParseCcOptions consults this list.
    /// </summary>
    public static FSharpList<string> ccoptsTakingArgument
    {
        get
        {
            return Launcher.CompilerOptionsWithArgs;
        }
    }

    /// <summary>
    /// Pairs each option named in ccoptsTakingArgument with the following token, even if that token
    /// starts with "-". Example: ["-o"; "x"; "-g"] gives [("-o", Some "x"); ("-g", None)].
    /// </summary>
    static FSharpList<Tuple<string, FSharpOption<string>>> ParseCcOptions(FSharpList<Tuple<string, FSharpOption<string>>> bag, FSharpList<string> _arg1)
    {
        while (!_arg1.IsEmpty)
        {
            string c = _arg1.HeadOrDefault;

            if (!ListMisc.member_of<string>(c, ccoptsTakingArgument))
            {
                bag = FSharpList<Tuple<string, FSharpOption<string>>>.Cons(new Tuple<string, FSharpOption<string>>(c, null), bag);

                _arg1 = _arg1.TailOrNull;
            }
            else
            {
                FSharpList<string> r = _arg1.TailOrNull;

                if (r.IsEmpty)
                {
                    // The format continuation throws, so a missing argument aborts the parse.
                    return PrintfModule.PrintFormatToStringThen(new ThrowOnInvoke(), new PrintfFormat<FSharpFunc<string, FSharpList<Tuple<string, FSharpOption<string>>>>, Unit, string, FSharpList<Tuple<string, FSharpOption<string>>>, string>("missing argument to option '%s'")).Invoke(c);
                }

                bag = FSharpList<Tuple<string, FSharpOption<string>>>.Cons(new Tuple<string, FSharpOption<string>>(c, FSharpOption<string>.Some(r.HeadOrDefault)), bag);

                _arg1 = r.TailOrNull;
            }
        }

        // Entries were consed in reverse while scanning, so this restores command-line order.
        return ListModule.Reverse<Tuple<string, FSharpOption<string>>>(bag);
    }

    public static FSharpList<Tuple<string, FSharpOption<string>>> ccopts_of_ccargs(FSharpList<string> ccargs)
    {
        return ParseCcOptions(FSharpList<Tuple<string, FSharpOption<string>>>.Empty, ccargs);
    }

    /// <summary>
    /// Inverse of the option pairing: (o, Some v) becomes o then v, and (o, None) becomes o alone.
    /// Order is kept.
    /// </summary>
    public static FSharpList<a> ccargs_of_ccopts<a>(FSharpList<Tuple<a, FSharpOption<a>>> x)
    {
        return ListModule.Concat<a>(ListModule.Map<Tuple<a, FSharpOption<a>>, FSharpList<a>>(new CcOptionToArgs<a>(), x));
    }

    public static string[] cFileExtensions
    {
        get
        {
            return Launcher.CSourceExtensions;
        }
    }

    public static string[] sFileExtensions
    {
        get
        {
            return Launcher.AssemblySourceExtensions;
        }
    }

    public static string[] sourceFileExtensions
    {
        get
        {
            return Launcher.AllSourceExtensions;
        }
    }

    public static bool has_extension(string s, string[] extensions)
    {
        return ArrayModule.Exists<string>(new HasExtensionMatcher(s), extensions);
    }

    public static bool is_sourceFileName(string s)
    {
        return has_extension(s, sourceFileExtensions);
    }

    /// <summary>
    /// A C source by its -x language ("c", or "cpp-output" for preprocessed C) or, without one, by
    /// its extension.
    /// </summary>
    public static bool isCsource(string f, FSharpOption<string> langOpt)
    {
        if (langOpt != null)
        {
            return string.Equals(langOpt.Value, "c") || string.Equals(langOpt.Value, "cpp-output");
        }

        return ArrayModule.Exists<string>(new FileNameMatcher(f), cFileExtensions);
    }

    public static bool isSsource(string f, FSharpOption<string> langOpt)
    {
        if (langOpt != null)
        {
            return string.Equals(langOpt.Value, "assembler") || string.Equals(langOpt.Value, "assembler-with-cpp");
        }

        return ArrayModule.Exists<string>(new FileNameMatcher(f), sFileExtensions);
    }

    /// <summary>
    /// "none" clears the language set by an earlier -x. Any other value is kept as given.
    /// </summary>
    public static FSharpOption<string> langOpt_of_string(string s)
    {
        if (string.Equals(s, "none"))
        {
            return null;
        }

        return FSharpOption<string>.Some(s);
    }

    /// <summary>
    /// Splits options into source files, each tagged with the -x language in effect at that point,
    /// and all other options. Both lists keep command-line order.
    /// </summary>
    public static Tuple<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>> getSrcFiles(FSharpList<Tuple<string, FSharpOption<string>>> ccopts)
    {
        FSharpFunc<Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>, FSharpFunc<Tuple<string, FSharpOption<string>>, Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>>> a = new CcOptionSplitterFactory();

        Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>> c = ListModule.Fold<Tuple<string, FSharpOption<string>>, Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>>(a, new Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>(null, FSharpList<Tuple<string, FSharpOption<string>>>.Empty, FSharpList<Tuple<string, FSharpOption<string>>>.Empty), ccopts);

        FSharpList<Tuple<string, FSharpOption<string>>> f = c.Item2;

        FSharpList<Tuple<string, FSharpOption<string>>> r = c.Item3;

        return new Tuple<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>(ListModule.Reverse<Tuple<string, FSharpOption<string>>>(f), ListModule.Reverse<Tuple<string, FSharpOption<string>>>(r));
    }

    /// <summary>
    /// Precondition: both steps have the same tag, since CompareTo compares tags first. Strings
    /// compare ordinally.
    /// </summary>
    static int CompareBuildSteps(BuildStep @this, BuildStep obj, Unit unitVar)
    {
        int f;

        switch (@this.Tag)
        {
            case 1:
            {
                BuildStep.Asm2obj s = (BuildStep.Asm2obj)@this;

                BuildStep.Asm2obj w = (BuildStep.Asm2obj)obj;

                f = string.CompareOrdinal(s.item1, w.item1);

                if (f < 0)
                {
                    return f;
                }

                if (f > 0)
                {
                    return f;
                }

                return string.CompareOrdinal(s.item2, w.item2);
            }
            case 2:
            {
                BuildStep.Asm2asm x = (BuildStep.Asm2asm)@this;

                BuildStep.Asm2asm y = (BuildStep.Asm2asm)obj;

                f = string.CompareOrdinal(x.item1, y.item1);

                if (f < 0)
                {
                    return f;
                }

                if (f > 0)
                {
                    return f;
                }

                return string.CompareOrdinal(x.item2, y.item2);
            }
            case 3:
            {
                BuildStep.Obj2lib @as = (BuildStep.Obj2lib)@this;

                BuildStep.Obj2lib by = (BuildStep.Obj2lib)obj;

                f = @as.item1.CompareTo(by.item1, LanguagePrimitives.GenericComparer);

                if (f < 0)
                {
                    return f;
                }

                if (f > 0)
                {
                    return f;
                }

                return string.CompareOrdinal(@as.item2, by.item2);
            }
        }

        BuildStep.C2asm a = (BuildStep.C2asm)@this;

        BuildStep.C2asm c = (BuildStep.C2asm)obj;

        f = string.CompareOrdinal(a.item1, c.item1);

        if (f < 0)
        {
            return f;
        }

        if (f > 0)
        {
            return f;
        }

        return string.CompareOrdinal(a.item2, c.item2);
    }

    static int CompareBuildStepsWith(IComparer comp, BuildStep @this, BuildStep objCast, Unit unitVar)
    {
        int f;

        switch (@this.Tag)
        {
            case 1:
            {
                BuildStep.Asm2obj r = (BuildStep.Asm2obj)@this;

                BuildStep.Asm2obj s = (BuildStep.Asm2obj)objCast;

                f = string.CompareOrdinal(r.item1, s.item1);

                if (f < 0)
                {
                    return f;
                }

                if (f > 0)
                {
                    return f;
                }

                return string.CompareOrdinal(r.item2, s.item2);
            }
            case 2:
            {
                BuildStep.Asm2asm w = (BuildStep.Asm2asm)@this;

                BuildStep.Asm2asm x = (BuildStep.Asm2asm)objCast;

                f = string.CompareOrdinal(w.item1, x.item1);

                if (f < 0)
                {
                    return f;
                }

                if (f > 0)
                {
                    return f;
                }

                return string.CompareOrdinal(w.item2, x.item2);
            }
            case 3:
            {
                BuildStep.Obj2lib y = (BuildStep.Obj2lib)@this;

                BuildStep.Obj2lib @as = (BuildStep.Obj2lib)objCast;

                f = y.item1.CompareTo(@as.item1, comp);

                if (f < 0)
                {
                    return f;
                }

                if (f > 0)
                {
                    return f;
                }

                return string.CompareOrdinal(y.item2, @as.item2);
            }
        }

        BuildStep.C2asm a = (BuildStep.C2asm)@this;

        BuildStep.C2asm c = (BuildStep.C2asm)objCast;

        f = string.CompareOrdinal(a.item1, c.item1);

        if (f < 0)
        {
            return f;
        }

        if (f > 0)
        {
            return f;
        }

        return string.CompareOrdinal(a.item2, c.item2);
    }

    /// <summary>
    /// The tag (0 to 3) seeds the hash, so steps with equal strings but different cases hash
    /// differently. Fields are mixed last to first: item2, then item1. The arithmetic wraps
    /// silently in unchecked int.
    /// </summary>
    static int HashBuildStep(IEqualityComparer comp, BuildStep @this, Unit unitVar)
    {
        int a;

        string f;

        switch (@this.Tag)
        {
            case 1:
            {
                BuildStep.Asm2obj r = (BuildStep.Asm2obj)@this;

                a = 1;

                f = r.item2;

                // A null string contributes 0 rather than throwing.
                a = -1640531527 + ((f != null ? f.GetHashCode() : 0) + ((a << 6) + (a >> 2)));

                f = r.item1;

                a = -1640531527 + ((f != null ? f.GetHashCode() : 0) + ((a << 6) + (a >> 2)));

                return a;
            }
            case 2:
            {
                BuildStep.Asm2asm s = (BuildStep.Asm2asm)@this;

                a = 2;

                f = s.item2;

                a = -1640531527 + ((f != null ? f.GetHashCode() : 0) + ((a << 6) + (a >> 2)));

                f = s.item1;

                a = -1640531527 + ((f != null ? f.GetHashCode() : 0) + ((a << 6) + (a >> 2)));

                return a;
            }
            case 3:
            {
                BuildStep.Obj2lib w = (BuildStep.Obj2lib)@this;

                a = 3;

                f = w.item2;

                a = -1640531527 + ((f != null ? f.GetHashCode() : 0) + ((a << 6) + (a >> 2)));

                // The object list of Obj2lib is hashed through comp, the same comparer used for
                // its equality.
                a = -1640531527 + (w.item1.GetHashCode(comp) + ((a << 6) + (a >> 2)));

                return a;
            }
        }

        BuildStep.C2asm c = (BuildStep.C2asm)@this;

        a = 0;

        f = c.item2;

        a = -1640531527 + ((f != null ? f.GetHashCode() : 0) + ((a << 6) + (a >> 2)));

        f = c.item1;

        a = -1640531527 + ((f != null ? f.GetHashCode() : 0) + ((a << 6) + (a >> 2)));

        return a;
    }

    /// <summary>
    /// The caller has already checked that both tags match. This method only casts and compares
    /// fields.
    /// </summary>
    static bool EqualBuildStepsWith(BuildStep @this, BuildStep that, IEqualityComparer comp, Unit unitVar)
    {
        switch (@this.Tag)
        {
            case 1:
            {
                BuildStep.Asm2obj f = (BuildStep.Asm2obj)@this;

                BuildStep.Asm2obj r = (BuildStep.Asm2obj)that;

                if (string.Equals(f.item1, r.item1))
                {
                    return string.Equals(f.item2, r.item2);
                }

                return false;
            }
            case 2:
            {
                BuildStep.Asm2asm s = (BuildStep.Asm2asm)@this;

                BuildStep.Asm2asm w = (BuildStep.Asm2asm)that;

                if (string.Equals(s.item1, w.item1))
                {
                    return string.Equals(s.item2, w.item2);
                }

                return false;
            }
            case 3:
            {
                BuildStep.Obj2lib x = (BuildStep.Obj2lib)@this;

                BuildStep.Obj2lib y = (BuildStep.Obj2lib)that;

                if (x.item1.Equals(y.item1, comp))
                {
                    return string.Equals(x.item2, y.item2);
                }

                return false;
            }
        }

        BuildStep.C2asm a = (BuildStep.C2asm)@this;

        BuildStep.C2asm c = (BuildStep.C2asm)that;

        if (string.Equals(a.item1, c.item1))
        {
            return string.Equals(a.item2, c.item2);
        }

        return false;
    }

    /// <summary>
    /// Tags are checked here, so the casts below are valid for both operands.
    /// </summary>
    static bool EqualBuildSteps(BuildStep @this, BuildStep obj, Unit unitVar)
    {
        if (@this._tag != obj._tag)
        {
            return false;
        }

        switch (@this.Tag)
        {
            case 1:
            {
                BuildStep.Asm2obj s = (BuildStep.Asm2obj)@this;

                BuildStep.Asm2obj w = (BuildStep.Asm2obj)obj;

                if (string.Equals(s.item1, w.item1))
                {
                    return string.Equals(s.item2, w.item2);
                }

                return false;
            }
            case 2:
            {
                BuildStep.Asm2asm x = (BuildStep.Asm2asm)@this;

                BuildStep.Asm2asm y = (BuildStep.Asm2asm)obj;

                if (string.Equals(x.item1, y.item1))
                {
                    return string.Equals(x.item2, y.item2);
                }

                return false;
            }
            case 3:
            {
                BuildStep.Obj2lib @as = (BuildStep.Obj2lib)@this;

                BuildStep.Obj2lib by = (BuildStep.Obj2lib)obj;

                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<string>>(@as.item1, by.item1))
                {
                    return string.Equals(@as.item2, by.item2);
                }

                return false;
            }
        }

        BuildStep.C2asm f = (BuildStep.C2asm)@this;

        BuildStep.C2asm r = (BuildStep.C2asm)obj;

        if (string.Equals(f.item1, r.item1))
        {
            return string.Equals(f.item2, r.item2);
        }

        return false;
    }

    /// <summary>
    /// Without -o, the object goes next to the source, with its extension replaced by ".o".
    /// </summary>
    static string ChooseOutputFile(FSharpOption<string> outputFileNameOption, string filename)
    {
        if (outputFileNameOption == null)
        {
            return String.Concat(IOMisc.RemoveFileExtension(filename), ".o");
        }

        return outputFileNameOption.Value;
    }

    static FSharpFunc<Tuple<string, FSharpOption<string>>, a> MakeFileHandler<a>(FSharpFunc<string, FSharpFunc<string, Unit>> compileTo, FSharpFunc<string, FSharpFunc<string, Unit>> assembleTo, FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, FSharpFunc<string, a>> do1)
    {
        return new SourceFileDispatcher<a>(compileTo, assembleTo, do1);
    }

    /// <summary>
    /// Collects -D and -U flags verbatim, and -I directories made absolute against cwd. Every other
    /// option is skipped. Example: cwd C:\w with ["-DX"; "-I"; "inc"; "-O2"] writes "-DX -IC:\w\inc
    /// ".
    /// </summary>
    static void AppendIncludeFlags(string cwd, StringWriter w, FSharpList<string> _arg1)
    {
        while (!_arg1.IsEmpty)
        {
            string f = _arg1.HeadOrDefault;

            FSharpList<string> rest = _arg1.TailOrNull;

            // A trailing "-I" with nothing after it ends the scan. Nothing after it exists to
            // write.
            if (string.Equals(f, "-I") && rest.IsEmpty)
            {
                return;
            }

            if (f.StartsWith("-D") || f.StartsWith("-U"))
            {
                PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, Unit>>(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("%s ")).Invoke(f);

                _arg1 = rest;
            }
            else if (string.Equals(f, "-I"))
            {
                string dir = rest.HeadOrDefault;

                // Path.Combine returns the directory unchanged when it is already rooted.
                PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, Unit>>(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("-I%s ")).Invoke(Path.Combine(cwd, dir.Trim()));

                _arg1 = rest.TailOrNull;
            }
            else if (f.StartsWith("-I"))
            {
                PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, Unit>>(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("-I%s ")).Invoke(Path.Combine(cwd, f.Substring("-I".Length).Trim()));

                _arg1 = rest;
            }
            else
            {
                _arg1 = rest;
            }
        }
    }

    static FSharpFunc<a, Unit> AssertEqualTo<a>(a x)
    {
        return new EqualityAsserter<a>(x);
    }

    private static string EscapeAsciiString(string s)
    {
        return s.Replace("\\", "\\\\").Replace("\"", "\\\"");
    }

    /// <summary>
    /// Returns a size only when exactly one line mentions ".text" and its tokens begin "0 .text
    /// SIZE". The third token goes to base16bigintconv. Any other shape yields None.
    /// </summary>
    static FSharpOption<BigInteger> ParseTextSectionSize(string[] lines)
    {
        string[] a = ArrayModule.Filter<string>(new IsTextSectionLine(), lines);

        if ((a != null) && (a.Length == 1))
        {
            FSharpList<string> f = ArrayModule.ToList<string>(a[0].Split(new string[] { " ", "\t" }, StringSplitOptions.RemoveEmptyEntries));

            if (!f.IsEmpty)
            {
                if (string.Equals(f.HeadOrDefault, "0") && !f.TailOrNull.IsEmpty)
                {
                    FSharpList<string> s = f.TailOrNull;

                    if (string.Equals(s.HeadOrDefault, ".text") && !s.TailOrNull.IsEmpty)
                    {
                        return ConvertMisc.base16bigintconv.TryParse(s.TailOrNull.HeadOrDefault);
                    }
                }
            }

            return null;
        }

        return null;
    }

    /// <summary>
    /// Runs "cc modeFlags inputs ccargs -o output"; the inputs go before ccargs so that libraries
    /// named there follow the objects at the link. A non-zero exit throws, so main falls back.
    /// </summary>
    static void InvokeCcWith(string cc, FSharpList<string> ccargs, FSharpList<string> modeFlags, FSharpList<string> inputs, string output)
    {
        FSharpList<string> args = ListModule.Concat<string>(new FSharpList<string>[] { modeFlags, inputs, ccargs, FSharpList<string>.Cons("-o", FSharpList<string>.Cons(output, FSharpList<string>.Empty)) });

        AssertEqualTo<int>(0).Invoke(ProcessMisc.invoke_with_args(logfile.contents, cc, args));
    }

    static void AssembleTo(string cc, FSharpList<string> ccargs, FSharpList<string> inputs, string output)
    {
        InvokeCcWith(cc, ccargs, FSharpList<string>.Cons("-c", FSharpList<string>.Empty), inputs, output);
    }

    /// <summary>
    /// Writes the lines of the preprocessed inputs, one after the other, to output.
    /// </summary>
    static void PostprocessSource(FSharpList<string> inputs, string output)
    {
        List<string> lines = new List<string>();

        foreach (string input in inputs)
        {
            lines.AddRange(File.ReadAllLines(input));
        }

        File.WriteAllLines(output, lines);
    }

    /// <summary>
    /// Asm2asm pipeline: assemble and measure the input, parse it to JSON, optimize, write the
    /// output assembly, then assemble and measure again to log the size change.
    /// </summary>
    static void RunAsmPipeline(string cc, FSharpList<string> nxynargs, FSharpList<string> ccargs, BuildStep _arg1, Unit unitVar)
    {
        BuildStep.Asm2asm a = (BuildStep.Asm2asm)_arg1;

        string c = a.item2;

        string f = a.item1;

        // Every intermediate name is built from the input path f. When the input is an assembly
        // file given on the command line, the .json and .o files are written beside that file. The
        // second header dump alone is named after the output c.
        string r = String.Concat(f, ".jaltadex.json1");

        string s = String.Concat(f, ".jaltadex.json2");

        string w = String.Concat(f, ".jaltadex.1.o");

        string x = String.Concat(f, ".jaltadex.2.o");

        string y = String.Concat(f, ".jaltadex.1.objdump_hdr");

        string @as = String.Concat(c, ".jaltadex.2.objdump_hdr");

        // The unoptimized input is assembled first only to measure its .text size for the log line
        // at the end.
        AssembleTo(cc, ccargs, FSharpList<string>.Cons(f, FSharpList<string>.Empty), w);

        int by = ProcessMisc.invoke_with_args(logfile.contents, "cytenia_objdumphdr", FSharpList<string>.Cons(w, FSharpList<string>.Cons(y, FSharpList<string>.Empty)));

        // AssertEqualTo throws "assertEQ" on any non-zero exit code. The exception propagates to
        // main, which reruns the plain compiler.
        AssertEqualTo<int>(0).Invoke(by);

        by = ProcessMisc.invoke_with_args(logfile.contents, "jaltadex_parse", FSharpList<string>.Cons(logfile.contents, FSharpList<string>.Cons(f, FSharpList<string>.Cons(r, FSharpList<string>.Empty))));

        AssertEqualTo<int>(0).Invoke(by);

        by = ProcessMisc.invoke_with_args(logfile.contents, "jaltadex_opt", ListModule.Append<string>(FSharpList<string>.Cons(logfile.contents, FSharpList<string>.Cons(r, FSharpList<string>.Cons(s, FSharpList<string>.Empty))), nxynargs));

        AssertEqualTo<int>(0).Invoke(by);

        by = ProcessMisc.invoke_with_args(logfile.contents, "jaltadex_unparse", FSharpList<string>.Cons(logfile.contents, FSharpList<string>.Cons(s, FSharpList<string>.Cons(c, FSharpList<string>.Empty))));

        AssertEqualTo<int>(0).Invoke(by);

        AssembleTo(cc, ccargs, FSharpList<string>.Cons(c, FSharpList<string>.Empty), x);

        by = ProcessMisc.invoke_with_args(logfile.contents, "cytenia_objdumphdr", FSharpList<string>.Cons(x, FSharpList<string>.Cons(@as, FSharpList<string>.Empty)));

        AssertEqualTo<int>(0).Invoke(by);

        string[] cd = File.ReadAllLines(y);

        string[] ce = File.ReadAllLines(@as);

        FSharpOption<BigInteger> cf = ParseTextSectionSize(cd);

        FSharpOption<BigInteger> cg = ParseTextSectionSize(ce);

        string cn;

        if (cf != null && cg != null)
        {
            // The BigInteger-to-long conversion throws if a size exceeds the long range. Main then
            // treats the step as failed, like any other error.
            long cl = (long)cf.Value;

            long cm = (long)cg.Value;

            FSharpFunc<string, FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>>> co = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>>>, Unit, string, string, Tuple<string, long, long, double>>("%s: codesize %d => %d (%.2f %%)"));

            // Example: sizes 400 and 300 log "f: codesize 400 => 300 (75.00 %)". The division is
            // done in double, so an original size of 0 gives Infinity or NaN rather than an
            // exception.
            cn = FSharpFunc<string, long>.InvokeFast<long, double, string>(new FormatClosureStarter(co), f, cl, cm, cm * 100.0 / cl);

            by = ProcessMisc.append_line_to_file(cn, logfile.contents);

            return;
        }

        // When either header dump lacks a usable .text line, the step still succeeds and only logs
        // UNKNOWN.
        cn = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("%s: codesize UNKNOWN!")).Invoke(f);

        by = ProcessMisc.append_line_to_file(cn, logfile.contents);
    }

    /// <summary>
    /// C2asm step: compiles the source to assembly, then appends the flag string and the
    /// non-pointer void function definitions found in the preprocessed source.
    /// </summary>
    static void EmbedCcArgs(string cc, FSharpList<string> ccargs, string d_i_args, BuildStep _arg1, Unit unitVar)
    {
        BuildStep.C2asm a = (BuildStep.C2asm)_arg1;

        string c = a.item2;

        string f = a.item1;

        // Compiles to assembly with the language forced to C, because any "-x" given by the user
        // was dropped in getSrcFiles.
        InvokeCcWith(cc, ccargs, FSharpList<string>.Cons("-x", FSharpList<string>.Cons("c", FSharpList<string>.Cons("-S", FSharpList<string>.Empty))), FSharpList<string>.Cons(f, FSharpList<string>.Empty), c);

        string r = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".c", f);

        // Removes whatever sits at the temporary path before the compiler writes there.
        // File.Delete does not throw when the file is absent.
        File.Delete(r);

        // -Wp,-P asks the preprocessor to omit line markers. As a result, each output line starts
        // with source text, which IsVoidFunctionDecl matches by prefix.
        InvokeCcWith(cc, ccargs, FSharpList<string>.Cons("-E", FSharpList<string>.Cons("-Wp,-P", FSharpList<string>.Empty)), FSharpList<string>.Cons(f, FSharpList<string>.Empty), r);

        string s = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".c", f);

        PostprocessSource(FSharpList<string>.Cons(r, FSharpList<string>.Empty), s);

        string[] w = File.ReadAllLines(s);

        // The lines are already in memory, so both temporary files can go before filtering. If an
        // earlier step throws, they are left behind.
        File.Delete(r);

        File.Delete(s);

        string[] @as = ArrayModule.Filter<string>(new IsVoidFunctionDecl(), w);

        string[] y = new string[@as.Length];

        for (int cf = 0; cf < @as.Length; cf++)
        {
            // Each selected source line is embedded inside quotes, with backslashes and quotes
            // escaped.
            y[cf] = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("\t.ascii \"%s\"")).Invoke(EscapeAsciiString(@as[cf]));
        }

        // The new lines go after the whole assembly output. They open section .rodata.CyteNia, put
        // the flag string under CyteNiaCCargs, then one .ascii line per prototype under
        // CyteNiaFunProtos. .ascii adds no terminating zero, so only the labels mark where each part
        // begins.
        FSharpList<string[]> ch = FSharpList<string[]>.Cons(File.ReadAllLines(c), FSharpList<string[]>.Cons(new string[] { ".section .rodata.CyteNia" }, FSharpList<string[]>.Cons(new string[] { "CyteNiaCCargs:" }, FSharpList<string[]>.Cons(new string[] { PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("\t.ascii \"%s\"")).Invoke(EscapeAsciiString(d_i_args)) }, FSharpList<string[]>.Cons(new string[] { "CyteNiaFunProtos:" }, FSharpList<string[]>.Cons(y, FSharpList<string[]>.Empty))))));

        File.WriteAllLines(c, ArrayModule.Concat<string>(ch));
    }

    /// <summary>
    /// Tag 2 (Asm2asm) falls to the default branch.
    /// </summary>
    static void RunBuildStep(string cc, FSharpList<string> nxynargs, FSharpList<string> ccargs, string d_i_args, BuildStep _arg1)
    {
        switch (_arg1.Tag)
        {
            case 0:
                EmbedCcArgs(cc, ccargs, d_i_args, _arg1, null);

                return;
            case 1:
                BuildStep.Asm2obj c = (BuildStep.Asm2obj)_arg1;

                AssembleTo(cc, ccargs, FSharpList<string>.Cons(c.item1, FSharpList<string>.Empty), c.item2);

                return;
            case 3:
                BuildStep.Obj2lib r = (BuildStep.Obj2lib)_arg1;

                // Linking passes no mode flags of its own; the object list forms the inputs.
                InvokeCcWith(cc, ccargs, FSharpList<string>.Empty, r.item1, r.item2);

                return;
            default:
                RunAsmPipeline(cc, nxynargs, ccargs, _arg1, null);

                return;
        }
    }

    /// <summary>
    /// Returns 0 only when every step succeeds. Every failure surfaces as an exception for main to
    /// catch.
    /// </summary>
    public static int invoke_cc(string cc, FSharpList<string> nxynargs, FSharpList<string> ccargs)
    {
        FSharpList<Tuple<string, FSharpOption<string>>> a = ccopts_of_ccargs(ccargs);

        FSharpOption<string> f = null;

        Tuple<string, FSharpOption<string>> r = new Tuple<string, FSharpOption<string>>("-c", f);

        // Only a valueless "-c" is removed. Its presence selects compile-only mode, and it is not
        // passed to any later step.
        Tuple<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>> c = ListModule.Partition<Tuple<string, FSharpOption<string>>>(new IsDashCOption(f, r), a);

        FSharpList<Tuple<string, FSharpOption<string>>> s = c.Item1;

        FSharpList<Tuple<string, FSharpOption<string>>> w = c.Item2;

        bool x = !s.Equals(FSharpList<Tuple<string, FSharpOption<string>>>.Empty, LanguagePrimitives.GenericEqualityComparer);

        Tuple<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>> @as = getSrcFiles(w);

        FSharpList<Tuple<string, FSharpOption<string>>> y = @as.Item1;

        FSharpList<Tuple<string, FSharpOption<string>>> by = @as.Item2;

        // Only ("-", None) matches here. If a "-x" came earlier, the entry carries Some language
        // and gets past this check.
        if (ListMisc.member_of<Tuple<string, FSharpOption<string>>>(new Tuple<string, FSharpOption<string>>("-", null), y))
        {
            throw new Exception("-E or -x required when input is from standard input");
        }

        Tuple<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>> cd = ListModule.Partition<Tuple<string, FSharpOption<string>>>(new IsDashOOption(), by);

        FSharpList<Tuple<string, FSharpOption<string>>> ce = cd.Item1;

        FSharpList<Tuple<string, FSharpOption<string>>> cf = cd.Item2;

        FSharpOption<string> cy;

        if (ce.Equals(FSharpList<Tuple<string, FSharpOption<string>>>.Empty, LanguagePrimitives.GenericEqualityComparer))
        {
            cy = null;
        }
        else
        {
            // When -o appears more than once, the last one wins. Its value is always present
            // because ParseCcOptions pairs every option listed in ccoptsTakingArgument with the
            // token after it.
            cy = FSharpOption<string>.Some(OptionModule.GetValue<string>(ListModule.Head<Tuple<string, FSharpOption<string>>>(ListModule.Reverse<Tuple<string, FSharpOption<string>>>(ce)).Item2));
        }

        // With -c, one -o name cannot serve several sources.
        if (x && !LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpOption<string>>(cy, null) && y.Length > 1)
        {
            throw new Exception("cannot specify -o with -c or -S with multiple files");
        }

        List<BuildStep> ci = new List<BuildStep>();

        FSharpFunc<string, FSharpFunc<string, Unit>> cj = new CompileAndAssemblePlanner(ci);

        FSharpFunc<string, FSharpFunc<string, Unit>> ck = new AssembleOnlyPlanner(ci);

        FSharpFunc<FSharpList<Tuple<string, FSharpOption<string>>>, Unit> db;

        // With -c, each source becomes its own object, named by -o or after the source. Otherwise
        // each source gets a temporary object and one final link step is added.
        if (x)
        {
            db = new ListIterator(MakeFileHandler<Unit>(cj, ck, new OutputNamer(cy)));
        }
        else
        {
            db = new ObjLinkPlanner(cy, ci, new ListMapper(MakeFileHandler<string>(cj, ck, new ObjectFileNamer())));
        }

        db.Invoke(y);

        // These are the remaining options, with -c, -o, -x and sources removed. They are passed to
        // every step, including the link.
        FSharpList<string> co = ccargs_of_ccopts<string>(cf);

        string cq = Environment.CurrentDirectory;

        StringWriter cr = new StringWriter();

        AppendIncludeFlags(cq, cr, co);

        // The trimmed include and define string is what EmbedCcArgs stores under CyteNiaCCargs.
        string cp = cr.ToString().Trim();

        // Steps run in the order they were planned. Each step's output is the next step's input,
        // and the link step comes last.
        foreach (BuildStep cw in ci.ToArray())
        {
            RunBuildStep(cc, nxynargs, co, cp, cw);
        }

        return 0;
    }

    public static bool isWS(char c)
    {
        return char.IsWhiteSpace(c);
    }

    /// <summary>
    /// Splits on whitespace. A double quote starts a section that may hold spaces; the quotes stay
    /// in the token. The token ends at the closing quote, so "ab\"c d\"e" yields the tokens ab"c d"
    /// and e.
    /// </summary>
    static void ReadToken(TextReader r, StringWriter w, char c)
    {
        while (true)
        {
            w.Write(c);

            if (c == '"')
            {
                ReadQuotedString(r, w, null);

                return;
            }

            int a = r.Read();

            if (a < 0)
            {
                return;
            }

            char f = (char)a;

            if (char.IsWhiteSpace(f))
            {
                return;
            }

            c = f;
        }
    }

    static void ReadQuotedString(TextReader r, StringWriter w, Unit unitVar0)
    {
        while (true)
        {
            int a = r.Read();

            if (a < 0)
            {
                return;
            }

            char c = (char)a;

            w.Write(c);

            // A backslash is always written. If a quote follows, that quote is written too and
            // does not close the string. An unterminated quote runs to end of input.
            if (c == '\\')
            {
                if (r.Peek() == '"')
                {
                    r.Read();

                    w.Write('"');
                }
            }
            else if (c == '"')
            {
                return;
            }
        }
    }

    /// <summary>
    /// Whitespace between tokens is discarded. Empty input adds nothing.
    /// </summary>
    static void SplitArgs(TextReader r, List<string> args, Unit unitVar0)
    {
        while (true)
        {
            int a = r.Read();

            if (a < 0)
            {
                break;
            }

            char c = (char)a;

            if (!char.IsWhiteSpace(c))
            {
                StringWriter f = new StringWriter();

                ReadToken(r, f, c);

                args.Add(f.ToString());
            }
        }
    }

    public static string[] split(TextReader r)
    {
        List<string> args = new List<string>();

        SplitArgs(r, args, null);

        return args.ToArray();
    }

    static void ExpandArgList(List<string> all, FSharpList<string> preds, FSharpList<string> args)
    {
        ListModule.Iterate<string>(new ArgCollector(all, preds), args);
    }

    static FSharpFunc<string, Unit> MakeArgExpander(List<string> all, FSharpList<string> preds)
    {
        return new ParamFileReader(preds, new ArgExpanderLoop(all));
    }

    /// <summary>
    /// Replaces each @file argument by the tokens in that file, recursively.
    /// </summary>
    public static FSharpList<string> expandCommandLineArgs(FSharpList<string> args)
    {
        List<string> all = new List<string>();

        ExpandArgList(all, FSharpList<string>.Empty, args);

        return SeqModule.ToList<string>(all);
    }

    /// <summary>
    /// Modes that produce no object or program (preprocess, assembly output, dependency lists,
    /// queries) go straight to the compiler: invoke_cc only knows -c and linking.
    /// </summary>
    public static bool doBypass(FSharpList<string> args)
    {
        return ListModule.Exists<string>(FSharpFunc<string, bool>.FromConverter(a => ListMisc.member_of<string>(a, bypassOptions) || a.StartsWith("-print-") || a.StartsWith("--help")), args);
    }

    static readonly FSharpList<string> bypassOptions = ListModule.OfArray<string>(new string[] { "-E", "-S", "-M", "-MM", "-fsyntax-only", "-v", "-###", "--version", "-dumpversion", "-dumpmachine", "-dumpspecs" });

    /// <summary>
    /// Expects at least three elements: the first is skipped, then the compiler command, the log
    /// file, and the compiler arguments. Example: ["nxcc"; "cc"; "out.log"; "-c"; "a.c";
    /// "--cytenia-x"] runs cc, logs to out.log, and passes "--cytenia-x" only to the optimizer.
    /// </summary>
    public static a main<a>(FSharpList<string> _arg1)
    {
        if (!_arg1.IsEmpty && !_arg1.TailOrNull.IsEmpty && !_arg1.TailOrNull.TailOrNull.IsEmpty)
        {
            FSharpList<string> f = _arg1.TailOrNull;

            FSharpList<string> r = f.TailOrNull;

            string w = r.HeadOrDefault;

            string x = f.HeadOrDefault;

            FSharpList<string> y = r.TailOrNull;

            // Every later tool call reads the log path back from logfile.contents. It must be set
            // before anything is invoked.
            logfile.contents = w;

            // Options starting with --cytenia are removed from what the compiler sees in every path,
            // including bypass and fallback.
            Tuple<FSharpList<string>, FSharpList<string>> @as = ListModule.Partition<string>(new IsCyteniaOption(), y);

            FSharpList<string> by = @as.Item1;

            FSharpList<string> cc = @as.Item2;

            FSharpList<string> cd = expandCommandLineArgs(cc);

            int ci;

            if (doBypass(cd))
            {
                // Bypass and fallback pass the unexpanded arguments, so the real compiler handles
                // any @ files itself.
                ci = ProcessMisc.invoke_with_args(logfile.contents, x, cc);
            }
            else
            {
                try
                {
                    ci = invoke_cc(x, by, cd);
                }
                catch (Exception)
                {
                    ci = ProcessMisc.invoke_with_args(logfile.contents, x, cc);
                }
            }

            // Exit ends the process, so the generic return value is never produced.
            return Operators.Exit<a>(ci);
        }

        PrintfModule.PrintFormatLineToTextWriter<Unit>(Console.Error, new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>("usage: nxcc CC LOGFILE [CCargs]"));

        // Fewer than three elements prints usage and exits with 1.
        return Operators.Exit<a>(1);
    }

    /// <summary>
    /// Used as the continuation of a format call, so formatting the message raises it as an
    /// exception.
    /// </summary>
    [Serializable]
    internal class ThrowOnInvoke : FSharpFunc<string, FSharpList<Tuple<string, FSharpOption<string>>>>
    {
        internal ThrowOnInvoke()
        {
        }

        public override FSharpList<Tuple<string, FSharpOption<string>>> Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    [Serializable]
    internal class CcOptionToArgs<a> : FSharpFunc<Tuple<a, FSharpOption<a>>, FSharpList<a>>
    {
        internal CcOptionToArgs()
        {
        }

        public override FSharpList<a> Invoke(Tuple<a, FSharpOption<a>> tupledArg)
        {
            a c = tupledArg.Item1;

            FSharpOption<a> f = tupledArg.Item2;

            FSharpList<a> w;

            if (f != null)
            {
                w = FSharpList<a>.Cons(f.Value, FSharpList<a>.Empty);
            }
            else
            {
                w = FSharpList<a>.Empty;
            }

            return FSharpList<a>.Cons(c, w);
        }
    }

    [Serializable]
    internal partial class HasExtensionMatcher : FSharpFunc<string, bool>
    {
        public string s;

        internal HasExtensionMatcher(string s)
        {
            this.s = s;
        }

        public override bool Invoke(string extension)
        {
            return s.EndsWith(extension, StringComparison.Ordinal);
        }
    }

    [Serializable]
    internal partial class FileNameMatcher : FSharpFunc<string, bool>
    {
        public string f;

        internal FileNameMatcher(string f)
        {
            this.f = f;
        }

        public override bool Invoke(string extension)
        {
            return f.EndsWith(extension, StringComparison.Ordinal);
        }
    }

    [Serializable]
    internal class CcOptionSplitter : FSharpFunc<Tuple<string, FSharpOption<string>>, Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>>
    {
        public FSharpOption<string> langOpt;

        public FSharpList<Tuple<string, FSharpOption<string>>> srcs;

        public FSharpList<Tuple<string, FSharpOption<string>>> opts;

        internal CcOptionSplitter(FSharpOption<string> langOpt, FSharpList<Tuple<string, FSharpOption<string>>> srcs, FSharpList<Tuple<string, FSharpOption<string>>> opts)
        {
            this.langOpt = langOpt;

            this.srcs = srcs;

            this.opts = opts;
        }

        public override Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>> Invoke(Tuple<string, FSharpOption<string>> tupledArg)
        {
            string a = tupledArg.Item1;

            FSharpOption<string> c = tupledArg.Item2;

            Tuple<string, FSharpOption<string>> f = new Tuple<string, FSharpOption<string>>(a, c);

            // A "-x LANG" pair only sets the language for the source files that follow it. It is
            // added to neither list, so it never reaches any later compiler call. That is why
            // EmbedCcArgs passes "-x c" itself. The value "none" resets the language to no option.
            if (string.Equals(a, "-x") && c != null)
            {
                return new Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>(Nxcc.langOpt_of_string(c.Value), srcs, opts);
            }

            // Standard input is recorded as "-" with the current language. It is checked in
            // invoke_cc, where "-" with no language is rejected.
            if (string.Equals(a, "-") && c == null)
            {
                return new Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>(langOpt, FSharpList<Tuple<string, FSharpOption<string>>>.Cons(new Tuple<string, FSharpOption<string>>("-", langOpt), srcs), opts);
            }

            if (Nxcc.is_sourceFileName(a))
            {
                return new Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>(langOpt, FSharpList<Tuple<string, FSharpOption<string>>>.Cons(new Tuple<string, FSharpOption<string>>(a, langOpt), srcs), opts);
            }

            return new Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>(langOpt, srcs, FSharpList<Tuple<string, FSharpOption<string>>>.Cons(f, opts));
        }
    }

    [Serializable]
    internal class CcOptionSplitterFactory : FSharpFunc<Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>, FSharpFunc<Tuple<string, FSharpOption<string>>, Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>>>
    {
        internal CcOptionSplitterFactory()
        {
        }

        public override FSharpFunc<Tuple<string, FSharpOption<string>>, Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>> Invoke(Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>> tupledArg)
        {
            return new CcOptionSplitter(tupledArg.Item1, tupledArg.Item2, tupledArg.Item3);
        }
    }

    /// <summary>
    /// A step of the build plan. C2asm(source, asm), Asm2obj(asm, object) and Asm2asm(in, out) each
    /// hold input then output. Obj2lib holds the object list and the linked output.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public abstract class BuildStep : IEquatable<BuildStep>, IStructuralEquatable, IComparable<BuildStep>, IComparable, IStructuralComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        [DebuggerNonUserCode]
        internal BuildStep(int _tag)
        {
            this._tag = _tag;
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        public static BuildStep NewObj2lib(FSharpList<string> item1, string item2)
        {
            return new BuildStep.Obj2lib(item1, item2);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsObj2lib
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 3;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        public static BuildStep NewAsm2asm(string item1, string item2)
        {
            return new BuildStep.Asm2asm(item1, item2);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsAsm2asm
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 2;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static BuildStep NewAsm2obj(string item1, string item2)
        {
            return new BuildStep.Asm2obj(item1, item2);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsAsm2obj
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 1;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        public static BuildStep NewC2asm(string item1, string item2)
        {
            return new BuildStep.C2asm(item1, item2);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsC2asm
        {
            [DebuggerNonUserCode]
            get
            {
                return Tag == 0;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return _tag;
            }
        }

        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<BuildStep, string>>(new PrintfFormat<FSharpFunc<BuildStep, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Steps order by tag first (C2asm 0, Asm2obj 1, Asm2asm 2, Obj2lib 3), then by fields.
        /// This is not execution order: Asm2obj sorts before the Asm2asm that produces its input.
        /// Plans therefore run in insertion order.
        /// </summary>
        public int CompareTo(BuildStep obj)
        {
            if (this == null)
            {
                if (obj == null)
                {
                    return 0;
                }

                return -1;
            }

            if (obj == null)
            {
                return 1;
            }

            int a = _tag;

            int c = obj._tag;

            if (a == c)
            {
                return Nxcc.CompareBuildSteps(this, obj, null);
            }

            // Tags are 0 to 3, so the difference cannot overflow.
            return a - c;
        }

        public int CompareTo(object obj)
        {
            return CompareTo((BuildStep)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            BuildStep a = (BuildStep)obj;

            if (this == null)
            {
                if (a == null)
                {
                    return 0;
                }

                return -1;
            }

            if (a == null)
            {
                return 1;
            }

            int c = _tag;

            int f = a._tag;

            if (c == f)
            {
                return Nxcc.CompareBuildStepsWith(comp, this, a, null);
            }

            return c - f;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            if (this == null)
            {
                return 0;
            }
            else
            {
                return Nxcc.HashBuildStep(comp, this, null);
            }
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                BuildStep a = obj as BuildStep;

                if (a != null)
                {
                    int c = _tag;

                    int f = a._tag;

                    if (c == f)
                    {
                        return Nxcc.EqualBuildStepsWith(this, a, comp, null);
                    }

                    return false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return !(obj != null);
            }
        }

        public bool Equals(BuildStep obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return Nxcc.EqualBuildSteps(this, obj, null);
                }

                return false;
            }
            else
            {
                return !(obj != null);
            }
        }

        public sealed override bool Equals(object obj)
        {
            BuildStep a = obj as BuildStep;

            if (a != null)
            {
                return Equals(a);
            }

            return false;
        }

        [Serializable]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(BuildStep.C2asmProxy))]
        public class C2asm : BuildStep
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item2;

            [DebuggerNonUserCode]
            internal C2asm(string item1, string item2) : base(0)
            {
                this.item1 = item1;

                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public string Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            [DebuggerNonUserCode]
            public string Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return item2;
                }
            }
        }

        [Serializable]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(BuildStep.Asm2objProxy))]
        public class Asm2obj : BuildStep
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item2;

            [DebuggerNonUserCode]
            internal Asm2obj(string item1, string item2) : base(1)
            {
                this.item1 = item1;

                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public string Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
            [DebuggerNonUserCode]
            public string Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return item2;
                }
            }
        }

        [Serializable]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(BuildStep.Asm2asmProxy))]
        public class Asm2asm : BuildStep
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item2;

            [DebuggerNonUserCode]
            internal Asm2asm(string item1, string item2) : base(2)
            {
                this.item1 = item1;

                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public string Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 1)]
            [DebuggerNonUserCode]
            public string Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return item2;
                }
            }
        }

        [Serializable]
        [SpecialName]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(BuildStep.Obj2libProxy))]
        public class Obj2lib : BuildStep
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpList<string> item1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item2;

            [DebuggerNonUserCode]
            internal Obj2lib(FSharpList<string> item1, string item2) : base(3)
            {
                this.item1 = item1;

                this.item2 = item2;
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public FSharpList<string> Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 1)]
            [DebuggerNonUserCode]
            public string Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return item2;
                }
            }
        }

        [SpecialName]
        internal class C2asmProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal C2asm _obj;

            [DebuggerNonUserCode]
            public C2asmProxy(C2asm obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
            [DebuggerNonUserCode]
            public string Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
            [DebuggerNonUserCode]
            public string Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item2;
                }
            }
        }

        [SpecialName]
        internal class Asm2objProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Asm2obj _obj;

            [DebuggerNonUserCode]
            public Asm2objProxy(Asm2obj obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public string Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
            [DebuggerNonUserCode]
            public string Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item2;
                }
            }
        }

        [SpecialName]
        internal class Asm2asmProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Asm2asm _obj;

            [DebuggerNonUserCode]
            public Asm2asmProxy(Asm2asm obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            [DebuggerNonUserCode]
            public string Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 1)]
            [DebuggerNonUserCode]
            public string Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item2;
                }
            }
        }

        [SpecialName]
        internal class Obj2libProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Obj2lib _obj;

            [DebuggerNonUserCode]
            public Obj2libProxy(Obj2lib obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
            [DebuggerNonUserCode]
            public FSharpList<string> Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3, 1)]
            [DebuggerNonUserCode]
            public string Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item2;
                }
            }
        }
    }

    [Serializable]
    internal class IsDashCOption : FSharpFunc<Tuple<string, FSharpOption<string>>, bool>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpOption<string> x_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Tuple<string, FSharpOption<string>> x;

        internal IsDashCOption(FSharpOption<string> x_1, Tuple<string, FSharpOption<string>> x)
        {
            this.x_1 = x_1;

            this.x = x;
        }

        /// <summary>
        /// Matches "-c" only when its value equals x_1, which invoke_cc passes as None.
        /// </summary>
        public override bool Invoke(Tuple<string, FSharpOption<string>> y)
        {
            string a = y.Item1;

            FSharpOption<string> c = y.Item2;

            if (string.Equals("-c", a))
            {
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(LanguagePrimitives.GenericEqualityComparer, x_1, c);
            }

            return false;
        }
    }

    [Serializable]
    internal class IsDashOOption : FSharpFunc<Tuple<string, FSharpOption<string>>, bool>
    {
        internal IsDashOOption()
        {
        }

        public override bool Invoke(Tuple<string, FSharpOption<string>> tupledArg)
        {
            return string.Equals(tupledArg.Item1, "-o");
        }
    }

    [Serializable]
    internal class CompileAndAssemblePlanner : OptimizedClosures.FSharpFunc<string, string, Unit>
    {
        public List<BuildStep> plan;

        internal CompileAndAssemblePlanner(List<BuildStep> plan)
        {
            this.plan = plan;
        }

        /// <summary>
        /// A C source yields three steps. The compiled and the optimized assembly each get their
        /// own temporary file.
        /// </summary>
        public override Unit Invoke(string cFile, string oFile)
        {
            string a = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".S", cFile);

            // Both temporary names come from identical calls. The plan relies on them being
            // distinct: if they were the same, the Asm2asm step would read and write one file.
            string c = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".S", cFile);

            plan.Add(BuildStep.NewC2asm(cFile, a));

            plan.Add(BuildStep.NewAsm2asm(a, c));

            plan.Add(BuildStep.NewAsm2obj(c, oFile));

            return null;
        }
    }

    [Serializable]
    internal class AssembleOnlyPlanner : OptimizedClosures.FSharpFunc<string, string, Unit>
    {
        public List<BuildStep> plan;

        internal AssembleOnlyPlanner(List<BuildStep> plan)
        {
            this.plan = plan;
        }

        /// <summary>
        /// An assembly source is never modified. The optimized copy goes to a temporary file, and
        /// that copy is assembled.
        /// </summary>
        public override Unit Invoke(string sFile1, string oFile)
        {
            string a = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".S", sFile1);

            plan.Add(BuildStep.NewAsm2asm(sFile1, a));

            plan.Add(BuildStep.NewAsm2obj(a, oFile));

            return null;
        }
    }

    [Serializable]
    internal class ThrowOnInvoke2<a> : FSharpFunc<string, a>
    {
        internal ThrowOnInvoke2()
        {
        }

        public override a Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    [Serializable]
    internal class PartialApplier<a> : FSharpFunc<FSharpOption<string>, a>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<FSharpOption<string>, a> clo2;

        internal PartialApplier(FSharpFunc<FSharpOption<string>, a> clo2)
        {
            this.clo2 = clo2;
        }

        public override a Invoke(FSharpOption<string> arg20)
        {
            return clo2.Invoke(arg20);
        }
    }

    [Serializable]
    internal class CurriedApplier<a> : FSharpFunc<string, FSharpFunc<FSharpOption<string>, a>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<FSharpOption<string>, a>> clo1;

        internal CurriedApplier(FSharpFunc<string, FSharpFunc<FSharpOption<string>, a>> clo1)
        {
            this.clo1 = clo1;
        }

        public override FSharpFunc<FSharpOption<string>, a> Invoke(string arg10)
        {
            return new PartialApplier<a>(clo1.Invoke(arg10));
        }
    }

    [Serializable]
    internal class SourceFileDispatcher<a> : FSharpFunc<Tuple<string, FSharpOption<string>>, a>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<string, Unit>> compileTo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<string, Unit>> assembleTo;

        public FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, FSharpFunc<string, a>> do1;

        internal SourceFileDispatcher(FSharpFunc<string, FSharpFunc<string, Unit>> compileTo, FSharpFunc<string, FSharpFunc<string, Unit>> assembleTo, FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, FSharpFunc<string, a>> do1)
        {
            this.compileTo = compileTo;

            this.assembleTo = assembleTo;

            this.do1 = do1;
        }

        /// <summary>
        /// C sources go through compileTo and assembly sources through assembleTo, as decided by
        /// isCsource and isSsource with the file's -x language.
        /// </summary>
        public override a Invoke(Tuple<string, FSharpOption<string>> tupledArg)
        {
            string c = tupledArg.Item1;

            FSharpOption<string> f = tupledArg.Item2;

            if (Nxcc.isCsource(c, f))
            {
                return FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, string>.InvokeFast<a>(do1, compileTo, c);
            }

            if (Nxcc.isSsource(c, f))
            {
                return FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, string>.InvokeFast<a>(do1, assembleTo, c);
            }

            // The continuation throws, so any other file aborts planning despite the "ignoring"
            // wording. Main then falls back.
            FSharpFunc<string, FSharpFunc<FSharpOption<string>, a>> r = PrintfModule.PrintFormatToStringThen<a, FSharpFunc<string, FSharpFunc<FSharpOption<string>, a>>>(new ThrowOnInvoke2<a>(), new PrintfFormat<FSharpFunc<string, FSharpFunc<FSharpOption<string>, a>>, Unit, string, a, Tuple<string, FSharpOption<string>>>("nxcc: ignoring file %s (%A)"));

            return FSharpFunc<string, FSharpOption<string>>.InvokeFast<a>(new CurriedApplier<a>(r), c, f);
        }
    }

    [Serializable]
    internal class OutputNamer : OptimizedClosures.FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, string, Unit>
    {
        public FSharpOption<string> outputFileNameOption;

        internal OutputNamer(FSharpOption<string> outputFileNameOption)
        {
            this.outputFileNameOption = outputFileNameOption;
        }

        public override Unit Invoke(FSharpFunc<string, FSharpFunc<string, Unit>> doWhat, string file)
        {
            string a = ChooseOutputFile(outputFileNameOption, file);

            return doWhat.Invoke(file).Invoke(a);
        }
    }

    [Serializable]
    internal class ListIterator : FSharpFunc<FSharpList<Tuple<string, FSharpOption<string>>>, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Tuple<string, FSharpOption<string>>, Unit> action;

        internal ListIterator(FSharpFunc<Tuple<string, FSharpOption<string>>, Unit> action)
        {
            this.action = action;
        }

        public override Unit Invoke(FSharpList<Tuple<string, FSharpOption<string>>> list)
        {
            ListModule.Iterate<Tuple<string, FSharpOption<string>>>(action, list);

            return null;
        }
    }

    [Serializable]
    internal class ObjectFileNamer : OptimizedClosures.FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, string, string>
    {
        internal ObjectFileNamer()
        {
        }

        /// <summary>
        /// Link mode: each object goes to a temporary file whose name is returned for the link
        /// list.
        /// </summary>
        public override string Invoke(FSharpFunc<string, FSharpFunc<string, Unit>> doWhat, string file)
        {
            string a = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".o", file);

            FSharpFunc<string, string>.InvokeFast<Unit>(doWhat, file, a);

            return a;
        }
    }

    [Serializable]
    internal class ListMapper : FSharpFunc<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<string>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Tuple<string, FSharpOption<string>>, string> mapping;

        internal ListMapper(FSharpFunc<Tuple<string, FSharpOption<string>>, string> mapping)
        {
            this.mapping = mapping;
        }

        public override FSharpList<string> Invoke(FSharpList<Tuple<string, FSharpOption<string>>> list)
        {
            return ListModule.Map<Tuple<string, FSharpOption<string>>, string>(mapping, list);
        }
    }

    [Serializable]
    internal class ObjLinkPlanner : FSharpFunc<FSharpList<Tuple<string, FSharpOption<string>>>, Unit>
    {
        public FSharpOption<string> outputFileNameOption;

        public List<BuildStep> plan;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<string>> f;

        internal ObjLinkPlanner(FSharpOption<string> outputFileNameOption, List<BuildStep> plan, FSharpFunc<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<string>> f)
        {
            this.outputFileNameOption = outputFileNameOption;

            this.plan = plan;

            this.f = f;
        }

        /// <summary>
        /// Mapping the sources adds all their steps first, so the link step is always appended
        /// after them. Without -o, the output is "a.out".
        /// </summary>
        public override Unit Invoke(FSharpList<Tuple<string, FSharpOption<string>>> x)
        {
            plan.Add(BuildStep.NewObj2lib(f.Invoke(x), Operators.DefaultArg<string>(outputFileNameOption, "a.out")));

            return null;
        }
    }

    [Serializable]
    internal class EqualityAsserter<a> : FSharpFunc<a, Unit>
    {
        public a x;

        internal EqualityAsserter(a x)
        {
            this.x = x;
        }

        /// <summary>
        /// Throws "assertEQ" when the values differ; there is no other effect.
        /// </summary>
        public override Unit Invoke(a y)
        {
            if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<a>(x, y))
            {
                throw new Exception("assertEQ");
            }

            return null;
        }
    }

    [Serializable]
    internal class IsTextSectionLine : FSharpFunc<string, bool>
    {
        internal IsTextSectionLine()
        {
        }

        public override bool Invoke(string s)
        {
            // This is a plain substring test, so a line for a section such as ".text.startup" also
            // matches. That makes the count differ from one, and the size becomes None.
            return s.Contains(".text");
        }
    }

    [Serializable]
    internal class FormatClosure : FSharpFunc<double, string>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<double, string> clo4;

        internal FormatClosure(FSharpFunc<double, string> clo4)
        {
            this.clo4 = clo4;
        }

        public override string Invoke(double arg40)
        {
            return clo4.Invoke(arg40);
        }
    }

    [Serializable]
    internal class FormatClosureFactory : FSharpFunc<long, FSharpFunc<double, string>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<long, FSharpFunc<double, string>> clo3;

        internal FormatClosureFactory(FSharpFunc<long, FSharpFunc<double, string>> clo3)
        {
            this.clo3 = clo3;
        }

        public override FSharpFunc<double, string> Invoke(long arg30)
        {
            return new FormatClosure(clo3.Invoke(arg30));
        }
    }

    [Serializable]
    internal class FormatClosureFactory2 : FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>> clo2;

        internal FormatClosureFactory2(FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>> clo2)
        {
            this.clo2 = clo2;
        }

        public override FSharpFunc<long, FSharpFunc<double, string>> Invoke(long arg20)
        {
            return new FormatClosureFactory(clo2.Invoke(arg20));
        }
    }

    [Serializable]
    internal class FormatClosureStarter : FSharpFunc<string, FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>>> clo1;

        internal FormatClosureStarter(FSharpFunc<string, FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>>> clo1)
        {
            this.clo1 = clo1;
        }

        public override FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>> Invoke(string arg10)
        {
            return new FormatClosureFactory2(clo1.Invoke(arg10));
        }
    }

    [Serializable]
    internal class IsVoidFunctionDecl : FSharpFunc<string, bool>
    {
        internal IsVoidFunctionDecl()
        {
        }

        /// <summary>
        /// Keeps lines that start with "void" or "static void", do not end in ";", contain exactly
        /// one "(", and have no "*" before it. Example: "void f(int a) {" is kept. "void f(int
        /// a);", "void *g(int)" and "void h(void (*cb)(int))" are not.
        /// </summary>
        public override bool Invoke(string line)
        {
            bool w;

            if (line.StartsWith("void"))
            {
                w = true;
            }
            else
            {
                w = line.StartsWith("static void");
            }

            bool x;

            if (w)
            {
                x = !line.EndsWith(";");
            }
            else
            {
                x = false;
            }

            if (x)
            {
                // With RemoveEmptyEntries, a line such as "void(" splits into a single part and is
                // rejected.
                FSharpList<string> a = ArrayModule.ToList<string>(line.Split(new string[] { "(" }, StringSplitOptions.RemoveEmptyEntries));

                if (!a.IsEmpty)
                {
                    if (!a.TailOrNull.IsEmpty)
                    {
                        if (a.TailOrNull.TailOrNull.IsEmpty)
                        {
                            return !a.HeadOrDefault.Contains("*");
                        }
                    }
                }

                return false;
            }

            return false;
        }
    }

    [Serializable]
    internal class ArgCollector : FSharpFunc<string, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public List<string> all;

        public FSharpList<string> preds;

        internal ArgCollector(List<string> all, FSharpList<string> preds)
        {
            this.all = all;

            this.preds = preds;
        }

        /// <summary>
        /// An argument beginning with "@" is replaced by the tokens read from the named file.
        /// Nested @ references are expanded with the chain of files opened so far.
        /// </summary>
        public override Unit Invoke(string arg)
        {
            if (arg.StartsWith("@"))
            {
                return Nxcc.MakeArgExpander(all, preds).Invoke(arg.Substring(1));
            }

            all.Add(arg);

            return null;
        }
    }

    [Serializable]
    internal class ArgExpanderLoop : OptimizedClosures.FSharpFunc<FSharpList<string>, FSharpList<string>, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public List<string> all;

        internal ArgExpanderLoop(List<string> all)
        {
            this.all = all;
        }

        public override Unit Invoke(FSharpList<string> preds, FSharpList<string> args)
        {
            Nxcc.ExpandArgList(all, preds, args);

            return null;
        }
    }

    [Serializable]
    internal class ThrowOnInvokeUnit : FSharpFunc<string, Unit>
    {
        internal ThrowOnInvokeUnit()
        {
        }

        public override Unit Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    [Serializable]
    internal class ThrowOnInvokeUnitCycle : FSharpFunc<string, Unit>
    {
        internal ThrowOnInvokeUnitCycle()
        {
        }

        public override Unit Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    [Serializable]
    internal class UnitListApplier : FSharpFunc<FSharpList<string>, Unit>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<FSharpList<string>, Unit> clo2;

        internal UnitListApplier(FSharpFunc<FSharpList<string>, Unit> clo2)
        {
            this.clo2 = clo2;
        }

        public override Unit Invoke(FSharpList<string> arg20)
        {
            return clo2.Invoke(arg20);
        }
    }

    [Serializable]
    internal class UnitListCurryFactory : FSharpFunc<string, FSharpFunc<FSharpList<string>, Unit>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<FSharpList<string>, Unit>> clo1;

        internal UnitListCurryFactory(FSharpFunc<string, FSharpFunc<FSharpList<string>, Unit>> clo1)
        {
            this.clo1 = clo1;
        }

        public override FSharpFunc<FSharpList<string>, Unit> Invoke(string arg10)
        {
            return new UnitListApplier(clo1.Invoke(arg10));
        }
    }

    [Serializable]
    internal class ParamFileReader : FSharpFunc<string, Unit>
    {
        public FSharpList<string> preds;

        public FSharpFunc<FSharpList<string>, FSharpFunc<FSharpList<string>, Unit>> loop;

        internal ParamFileReader(FSharpList<string> preds, FSharpFunc<FSharpList<string>, FSharpFunc<FSharpList<string>, Unit>> loop)
        {
            this.preds = preds;

            this.loop = loop;
        }

        public override Unit Invoke(string filename)
        {
            // A missing parameter file throws immediately. The format function's continuation
            // raises the message.
            if (!File.Exists(filename))
            {
                PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new ThrowOnInvokeUnit(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>("nxcc: param file '%s' not found")).Invoke(filename);
            }

            FSharpFunc<string, FSharpFunc<FSharpList<string>, Unit>> a;

            // A file that is already in the chain is a cycle and throws. Comparison is by exact
            // string, so the same file reached through another spelling is not caught here.
            if (ListMisc.member_of<string>(filename, preds))
            {
                a = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, FSharpFunc<FSharpList<string>, Unit>>>(new ThrowOnInvokeUnitCycle(), new PrintfFormat<FSharpFunc<string, FSharpFunc<FSharpList<string>, Unit>>, Unit, string, Unit, Tuple<string, FSharpList<string>>>("nxcc: param file '%s' depends on %A (cycle)"));

                FSharpFunc<string, FSharpList<string>>.InvokeFast<Unit>(new UnitListCurryFactory(a), filename, preds);
            }

            FSharpList<string> c = ArrayModule.ToList<string>(Nxcc.split(new StringReader(File.ReadAllText(filename))));

            // This file is pushed onto the chain before its own tokens are expanded.
            return loop.Invoke(FSharpList<string>.Cons(filename, preds)).Invoke(c);
        }
    }

    [Serializable]
    internal partial class EmptyStringPredicate : FSharpFunc<string, bool>
    {
        internal EmptyStringPredicate()
        {
        }

        public override bool Invoke(string s)
        {
            return s.Length == 0;
        }
    }

    [Serializable]
    internal class IsCyteniaOption : FSharpFunc<string, bool>
    {
        internal IsCyteniaOption()
        {
        }

        /// <summary>
        /// Selects optimizer options, which are kept away from the compiler.
        /// </summary>
        public override bool Invoke(string s)
        {
            return s.StartsWith("--cytenia");
        }
    }
}
