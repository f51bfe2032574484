/*
 * Wraps a C compiler command. main strips --cytenia options and expands @file arguments, then
 * either passes the command straight to the compiler or lets invoke_cc run it as a plan of
 * BuildStep values. invoke_cc parses the words into option/value pairs and splits out sources, -c
 * and -o. It then fills one list with steps that compile C to assembly, send each assembly file
 * through the external jaltadex parse/opt/unparse tools, assemble the result, and link if needed.
 * The steps run in list order, and any external program that exits non-zero throws, so main reruns
 * the user's arguments (minus --cytenia options) with the plain compiler. The shared logfile
 * reference cell is set by main, handed to the tools, and receives one code size line per
 * optimized file.
 */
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
    /// main writes the log path into the contents of the cell returned here, and every tool launch
    /// and log append below reads logfile.contents. Until main writes it, the contents are whatever
    /// Launcher.NullDevicePath's cell holds.
    /// </summary>
    public static FSharpRef<string> logfile
    {
        get
        {
            return Launcher.NullDevicePath;
        }
    }

    /// <summary>
    /// Options in this list take the following word as their value in ParseCcOptions. Any option
    /// not listed is parsed as standalone, so a value written after an unlisted option is read as a
    /// separate word.
    /// </summary>
    public static FSharpList<string> ccoptsTakingArgument
    {
        get
        {
            return Launcher.CompilerOptionsWithArgs;
        }
    }

    /// <summary>
    /// Walks the raw words left to right, consing (option, value) pairs onto bag and reversing once
    /// at the end, so the result keeps command-line order. Every other word, file names included,
    /// becomes a pair with None. Example, if -o is listed in ccoptsTakingArgument: ["-o"; "p";
    /// "a.c"] gives [("-o", Some "p"); ("a.c", None)].
    /// </summary>
    static FSharpList<Tuple<string, FSharpOption<string>>> ParseCcOptions(FSharpList<Tuple<string, FSharpOption<string>>> bag, FSharpList<string> _arg1)
    {
        while (!_arg1.IsEmpty)
        {
            string option = _arg1.HeadOrDefault;

            if (!ListMisc.member_of<string>(option, ccoptsTakingArgument))
            {
                bag = FSharpList<Tuple<string, FSharpOption<string>>>.Cons(new Tuple<string, FSharpOption<string>>(option, null), bag);

                _arg1 = _arg1.TailOrNull;
            }
            else
            {
                FSharpList<string> rest = _arg1.TailOrNull;

                // An option that needs a value but ends the list throws through ThrowOnInvoke with
                // the formatted message. invoke_cc calls this inside main's try, so that exception
                // leads to the plain compiler rerun.
                if (rest.IsEmpty)
                {
                    return PrintfModule.PrintFormatToStringThen(new ThrowOnInvoke(), new PrintfFormat<FSharpFunc<string, FSharpList<Tuple<string, FSharpOption<string>>>>, Unit, string, FSharpList<Tuple<string, FSharpOption<string>>>, string>("missing argument to option '%s'")).Invoke(option);
                }

                // The value word is taken with its option and never examined as an option itself,
                // so a value beginning with - is still stored as the value.
                bag = FSharpList<Tuple<string, FSharpOption<string>>>.Cons(new Tuple<string, FSharpOption<string>>(option, FSharpOption<string>.Some(rest.HeadOrDefault)), bag);

                _arg1 = rest.TailOrNull;
            }
        }

        return ListModule.Reverse<Tuple<string, FSharpOption<string>>>(bag);
    }

    /// <summary>
    /// Starts from an empty bag. ccargs_of_ccopts flattens the pairs back, so for input that
    /// parses, the two round-trip to the same word list.
    /// </summary>
    public static FSharpList<Tuple<string, FSharpOption<string>>> ccopts_of_ccargs(FSharpList<string> ccargs)
    {
        return ParseCcOptions(FSharpList<Tuple<string, FSharpOption<string>>>.Empty, ccargs);
    }

    /// <summary>
    /// Each pair becomes [option] or [option; value] through CcOptionToArgs, and the pieces are
    /// concatenated in order. invoke_cc uses this to turn the options left after removing sources,
    /// -c and -o back into the arguments for every build step.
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

    /// <summary>
    /// True when s ends with any of the extensions, compared ordinally and therefore
    /// case-sensitively. With an extension list of [".c"], "a.C" does not match.
    /// </summary>
    public static bool has_extension(string s, string[] extensions)
    {
        return ArrayModule.Exists<string>(new HasExtensionMatcher(s), extensions);
    }

    /// <summary>
    /// Decides which words getSrcFiles treats as sources. A word whose extension is not in
    /// sourceFileExtensions stays among the options, even when an -x language is in force.
    /// </summary>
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
        // An -x language overrides the extension completely. A .c file under -x assembler counts
        // as assembly, and under a language neither test accepts it is neither, which
        // SourceFileDispatcher turns into an exception.
        if (langOpt != null)
        {
            return string.Equals(langOpt.Value, "c") || string.Equals(langOpt.Value, "cpp-output");
        }

        return ArrayModule.Exists<string>(new FileNameMatcher(f), cFileExtensions);
    }

    /// <summary>
    /// Mirrors isCsource: -x assembler or assembler-with-cpp decides when present, otherwise the
    /// name is matched against sFileExtensions.
    /// </summary>
    public static bool isSsource(string f, FSharpOption<string> langOpt)
    {
        if (langOpt != null)
        {
            return string.Equals(langOpt.Value, "assembler") || string.Equals(langOpt.Value, "assembler-with-cpp");
        }

        return ArrayModule.Exists<string>(new FileNameMatcher(f), sFileExtensions);
    }

    /// <summary>
    /// "-x none" yields no language, so files after it are classified by extension again.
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
    /// Folds over the pairs with state (current -x language, sources, other options), starting with
    /// no language. Each source is stored with the language in force when it was seen. For example,
    /// in -x assembler a.s -x none b.c, a.s carries Some "assembler" and b.c carries None. -x pairs
    /// that carry a value only change the state and land in neither list. Both lists are built
    /// reversed and reversed once here, so they keep command-line order.
    /// </summary>
    public static Tuple<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>> getSrcFiles(FSharpList<Tuple<string, FSharpOption<string>>> ccopts)
    {
        FSharpFunc<Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>, FSharpFunc<Tuple<string, FSharpOption<string>>, Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>>> folder = new CcOptionSplitterFactory();

        Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>> folded = ListModule.Fold<Tuple<string, FSharpOption<string>>, Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>>(folder, new Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>(null, FSharpList<Tuple<string, FSharpOption<string>>>.Empty, FSharpList<Tuple<string, FSharpOption<string>>>.Empty), ccopts);

        FSharpList<Tuple<string, FSharpOption<string>>> srcs = folded.Item2;

        FSharpList<Tuple<string, FSharpOption<string>>> opts = folded.Item3;

        return new Tuple<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>(ListModule.Reverse<Tuple<string, FSharpOption<string>>>(srcs), ListModule.Reverse<Tuple<string, FSharpOption<string>>>(opts));
    }

    /// <summary>
    /// Ordinal comparison of the inputs (item1), then of the outputs (item2). CompareTo calls this
    /// only after finding both tags equal, so obj is cast to the same case as this.
    /// </summary>
    static int CompareBuildSteps(BuildStep @this, BuildStep obj, Unit unitVar)
    {
        int cmp;

        switch (@this.Tag)
        {
            case 1:
            {
                BuildStep.Asm2obj thisAsm2obj = (BuildStep.Asm2obj)@this;

                BuildStep.Asm2obj thatAsm2obj = (BuildStep.Asm2obj)obj;

                cmp = string.CompareOrdinal(thisAsm2obj.item1, thatAsm2obj.item1);

                if (cmp < 0)
                {
                    return cmp;
                }

                if (cmp > 0)
                {
                    return cmp;
                }

                return string.CompareOrdinal(thisAsm2obj.item2, thatAsm2obj.item2);
            }
            case 2:
            {
                BuildStep.Asm2asm thisAsm2asm = (BuildStep.Asm2asm)@this;

                BuildStep.Asm2asm thatAsm2asm = (BuildStep.Asm2asm)obj;

                cmp = string.CompareOrdinal(thisAsm2asm.item1, thatAsm2asm.item1);

                if (cmp < 0)
                {
                    return cmp;
                }

                if (cmp > 0)
                {
                    return cmp;
                }

                return string.CompareOrdinal(thisAsm2asm.item2, thatAsm2asm.item2);
            }
            case 3:
            {
                BuildStep.Obj2lib thisObj2lib = (BuildStep.Obj2lib)@this;

                BuildStep.Obj2lib thatObj2lib = (BuildStep.Obj2lib)obj;

                // Obj2lib holds a list of objects, compared element by element with the F# generic
                // comparer before the output names are compared.
                cmp = thisObj2lib.item1.CompareTo(thatObj2lib.item1, LanguagePrimitives.GenericComparer);

                if (cmp < 0)
                {
                    return cmp;
                }

                if (cmp > 0)
                {
                    return cmp;
                }

                return string.CompareOrdinal(thisObj2lib.item2, thatObj2lib.item2);
            }
        }

        // Tag 0, C2asm, has no case in the switch and is handled here.
        BuildStep.C2asm thisC2asm = (BuildStep.C2asm)@this;

        BuildStep.C2asm thatC2asm = (BuildStep.C2asm)obj;

        cmp = string.CompareOrdinal(thisC2asm.item1, thatC2asm.item1);

        if (cmp < 0)
        {
            return cmp;
        }

        if (cmp > 0)
        {
            return cmp;
        }

        return string.CompareOrdinal(thisC2asm.item2, thatC2asm.item2);
    }

    /// <summary>
    /// Same ordering as CompareBuildSteps, except that the Obj2lib object lists are compared with
    /// the comparer passed in through IStructuralComparable.
    /// </summary>
    static int CompareBuildStepsWith(IComparer comp, BuildStep @this, BuildStep objCast, Unit unitVar)
    {
        int cmp;

        switch (@this.Tag)
        {
            case 1:
            {
                BuildStep.Asm2obj thisAsm2obj = (BuildStep.Asm2obj)@this;

                BuildStep.Asm2obj thatAsm2obj = (BuildStep.Asm2obj)objCast;

                cmp = string.CompareOrdinal(thisAsm2obj.item1, thatAsm2obj.item1);

                if (cmp < 0)
                {
                    return cmp;
                }

                if (cmp > 0)
                {
                    return cmp;
                }

                return string.CompareOrdinal(thisAsm2obj.item2, thatAsm2obj.item2);
            }
            case 2:
            {
                BuildStep.Asm2asm thisAsm2asm = (BuildStep.Asm2asm)@this;

                BuildStep.Asm2asm thatAsm2asm = (BuildStep.Asm2asm)objCast;

                cmp = string.CompareOrdinal(thisAsm2asm.item1, thatAsm2asm.item1);

                if (cmp < 0)
                {
                    return cmp;
                }

                if (cmp > 0)
                {
                    return cmp;
                }

                return string.CompareOrdinal(thisAsm2asm.item2, thatAsm2asm.item2);
            }
            case 3:
            {
                BuildStep.Obj2lib thisObj2lib = (BuildStep.Obj2lib)@this;

                BuildStep.Obj2lib thatObj2lib = (BuildStep.Obj2lib)objCast;

                cmp = thisObj2lib.item1.CompareTo(thatObj2lib.item1, comp);

                if (cmp < 0)
                {
                    return cmp;
                }

                if (cmp > 0)
                {
                    return cmp;
                }

                return string.CompareOrdinal(thisObj2lib.item2, thatObj2lib.item2);
            }
        }

        BuildStep.C2asm thisC2asm = (BuildStep.C2asm)@this;

        BuildStep.C2asm thatC2asm = (BuildStep.C2asm)objCast;

        cmp = string.CompareOrdinal(thisC2asm.item1, thatC2asm.item1);

        if (cmp < 0)
        {
            return cmp;
        }

        if (cmp > 0)
        {
            return cmp;
        }

        return string.CompareOrdinal(thisC2asm.item2, thatC2asm.item2);
    }

    /// <summary>
    /// Seeds the hash with the case tag (0 to 3), then folds in item2 and then item1. Each field
    /// uses hash = -1640531527 + field hash + (hash &lt;&lt; 6) + (hash &gt;&gt; 2), and a null
    /// string contributes 0. Steps that are equal under EqualBuildStepsWith get equal hashes,
    /// because the same fields feed both.
    /// </summary>
    static int HashBuildStep(IEqualityComparer comp, BuildStep @this, Unit unitVar)
    {
        int hash;

        string field;

        switch (@this.Tag)
        {
            case 1:
            {
                BuildStep.Asm2obj asm2obj = (BuildStep.Asm2obj)@this;

                hash = 1;

                field = asm2obj.item2;

                hash = -1640531527 + ((field != null ? field.GetHashCode() : 0) + ((hash << 6) + (hash >> 2)));

                field = asm2obj.item1;

                hash = -1640531527 + ((field != null ? field.GetHashCode() : 0) + ((hash << 6) + (hash >> 2)));

                return hash;
            }
            case 2:
            {
                BuildStep.Asm2asm asm2asm = (BuildStep.Asm2asm)@this;

                hash = 2;

                field = asm2asm.item2;

                hash = -1640531527 + ((field != null ? field.GetHashCode() : 0) + ((hash << 6) + (hash >> 2)));

                field = asm2asm.item1;

                hash = -1640531527 + ((field != null ? field.GetHashCode() : 0) + ((hash << 6) + (hash >> 2)));

                return hash;
            }
            case 3:
            {
                BuildStep.Obj2lib obj2lib = (BuildStep.Obj2lib)@this;

                hash = 3;

                field = obj2lib.item2;

                hash = -1640531527 + ((field != null ? field.GetHashCode() : 0) + ((hash << 6) + (hash >> 2)));

                // Only the Obj2lib list is hashed through comp; the strings always use
                // string.GetHashCode.
                hash = -1640531527 + (obj2lib.item1.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));

                return hash;
            }
        }

        BuildStep.C2asm c2asm = (BuildStep.C2asm)@this;

        hash = 0;

        field = c2asm.item2;

        hash = -1640531527 + ((field != null ? field.GetHashCode() : 0) + ((hash << 6) + (hash >> 2)));

        field = c2asm.item1;

        hash = -1640531527 + ((field != null ? field.GetHashCode() : 0) + ((hash << 6) + (hash >> 2)));

        return hash;
    }

    /// <summary>
    /// Assumes the tags already match, which Equals(object, IEqualityComparer) checks before
    /// calling. Strings compare ordinally with string.Equals, and only the Obj2lib list goes
    /// through comp.
    /// </summary>
    static bool EqualBuildStepsWith(BuildStep @this, BuildStep that, IEqualityComparer comp, Unit unitVar)
    {
        switch (@this.Tag)
        {
            case 1:
            {
                BuildStep.Asm2obj thisAsm2obj = (BuildStep.Asm2obj)@this;

                BuildStep.Asm2obj thatAsm2obj = (BuildStep.Asm2obj)that;

                if (string.Equals(thisAsm2obj.item1, thatAsm2obj.item1))
                {
                    return string.Equals(thisAsm2obj.item2, thatAsm2obj.item2);
                }

                return false;
            }
            case 2:
            {
                BuildStep.Asm2asm thisAsm2asm = (BuildStep.Asm2asm)@this;

                BuildStep.Asm2asm thatAsm2asm = (BuildStep.Asm2asm)that;

                if (string.Equals(thisAsm2asm.item1, thatAsm2asm.item1))
                {
                    return string.Equals(thisAsm2asm.item2, thatAsm2asm.item2);
                }

                return false;
            }
            case 3:
            {
                BuildStep.Obj2lib thisObj2lib = (BuildStep.Obj2lib)@this;

                BuildStep.Obj2lib thatObj2lib = (BuildStep.Obj2lib)that;

                if (thisObj2lib.item1.Equals(thatObj2lib.item1, comp))
                {
                    return string.Equals(thisObj2lib.item2, thatObj2lib.item2);
                }

                return false;
            }
        }

        BuildStep.C2asm thisC2asm = (BuildStep.C2asm)@this;

        BuildStep.C2asm thatC2asm = (BuildStep.C2asm)that;

        if (string.Equals(thisC2asm.item1, thatC2asm.item1))
        {
            return string.Equals(thisC2asm.item2, thatC2asm.item2);
        }

        return false;
    }

    /// <summary>
    /// Unlike EqualBuildStepsWith, this checks the tags itself before casting, so steps of
    /// different cases come out unequal rather than failing a cast.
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
                BuildStep.Asm2obj thisAsm2obj = (BuildStep.Asm2obj)@this;

                BuildStep.Asm2obj thatAsm2obj = (BuildStep.Asm2obj)obj;

                if (string.Equals(thisAsm2obj.item1, thatAsm2obj.item1))
                {
                    return string.Equals(thisAsm2obj.item2, thatAsm2obj.item2);
                }

                return false;
            }
            case 2:
            {
                BuildStep.Asm2asm thisAsm2asm = (BuildStep.Asm2asm)@this;

                BuildStep.Asm2asm thatAsm2asm = (BuildStep.Asm2asm)obj;

                if (string.Equals(thisAsm2asm.item1, thatAsm2asm.item1))
                {
                    return string.Equals(thisAsm2asm.item2, thatAsm2asm.item2);
                }

                return false;
            }
            case 3:
            {
                BuildStep.Obj2lib thisObj2lib = (BuildStep.Obj2lib)@this;

                BuildStep.Obj2lib thatObj2lib = (BuildStep.Obj2lib)obj;

                // Object lists are equal only when they hold the same names in the same order,
                // under F# structural equality.
                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<string>>(thisObj2lib.item1, thatObj2lib.item1))
                {
                    return string.Equals(thisObj2lib.item2, thatObj2lib.item2);
                }

                return false;
            }
        }

        BuildStep.C2asm thisC2asm = (BuildStep.C2asm)@this;

        BuildStep.C2asm thatC2asm = (BuildStep.C2asm)obj;

        if (string.Equals(thisC2asm.item1, thatC2asm.item1))
        {
            return string.Equals(thisC2asm.item2, thatC2asm.item2);
        }

        return false;
    }

    /// <summary>
    /// In compile-only mode each source's object gets the -o name if one was given. Otherwise it is
    /// the source name with its extension removed by IOMisc.RemoveFileExtension, plus .o. invoke_cc
    /// rejects -o with -c and more than one source, so a given -o names a single object.
    /// </summary>
    static string ChooseOutputFile(FSharpOption<string> outputFileNameOption, string filename)
    {
        if (outputFileNameOption == null)
        {
            return String.Concat(IOMisc.RemoveFileExtension(filename), ".o");
        }

        return outputFileNameOption.Value;
    }

    /// <summary>
    /// Builds the per-source function used in both modes. SourceFileDispatcher picks compileTo or
    /// assembleTo by language and passes it, with the file, to do1, which chooses the output name
    /// and records the steps. The result type a is Unit in compile-only mode and the object name in
    /// link mode.
    /// </summary>
    static FSharpFunc<Tuple<string, FSharpOption<string>>, a> MakeFileHandler<a>(FSharpFunc<string, FSharpFunc<string, Unit>> compileTo, FSharpFunc<string, FSharpFunc<string, Unit>> assembleTo, FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, FSharpFunc<string, a>> do1)
    {
        return new SourceFileDispatcher<a>(compileTo, assembleTo, do1);
    }

    /// <summary>
    /// Writes only define, undefine and include options, each followed by a space, and skips every
    /// other word. Relative include directories are made absolute against cwd; Path.Combine leaves
    /// an absolute one unchanged. Example with cwd /src: ["-DX=1"; "-I"; "inc"; "-O2"; "-I/opt/h"]
    /// writes "-DX=1 -I/src/inc -I/opt/h ".
    /// </summary>
    static void AppendIncludeFlags(string cwd, StringWriter w, FSharpList<string> _arg1)
    {
        while (!_arg1.IsEmpty)
        {
            string arg = _arg1.HeadOrDefault;

            FSharpList<string> rest = _arg1.TailOrNull;

            // A final bare -I with no directory after it ends the walk instead of reading past the
            // list.
            if (string.Equals(arg, "-I") && rest.IsEmpty)
            {
                return;
            }

            // A -D or -U word is copied alone. If the value sits in the next word, the final
            // branch skips it.
            if (arg.StartsWith("-D") || arg.StartsWith("-U"))
            {
                PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, Unit>>(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("%s ")).Invoke(arg);

                _arg1 = rest;
            }
            else if (string.Equals(arg, "-I"))
            {
                string dir = rest.HeadOrDefault;

                // Whitespace around the directory is trimmed before it is joined to cwd, in both
                // the separate-word and the attached form.
                PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, Unit>>(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("-I%s ")).Invoke(Path.Combine(cwd, dir.Trim()));

                _arg1 = rest.TailOrNull;
            }
            else if (arg.StartsWith("-I"))
            {
                PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, Unit>>(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("-I%s ")).Invoke(Path.Combine(cwd, arg.Substring("-I".Length).Trim()));

                _arg1 = rest;
            }
            else
            {
                _arg1 = rest;
            }
        }
    }

    /// <summary>
    /// Returns a checker that throws Exception("assertEQ") when its argument differs from x. Every
    /// exit code goes through one of these, so any tool or compiler run that does not return 0
    /// stops the plan and sends main to the plain compiler rerun.
    /// </summary>
    static FSharpFunc<a, Unit> AssertEqualTo<a>(a x)
    {
        return new EqualityAsserter<a>(x);
    }

    /// <summary>
    /// Backslashes are doubled before quotes are escaped. In the other order, the backslash added
    /// before each quote would itself be doubled. Example: the text a"b\c becomes a\"b\\c.
    /// </summary>
    private static string EscapeAsciiString(string s)
    {
        return s.Replace("\\", "\\\\").Replace("\"", "\\\"");
    }

    /// <summary>
    /// Looks for the one header line mentioning .text and reads its size column. That line must
    /// split on spaces and tabs into 0, .text and then the size token, which
    /// ConvertMisc.base16bigintconv.TryParse converts. The result is None when no line matches,
    /// when two or more do (a .text.startup line also contains .text), or when the layout differs.
    /// RunAsmPipeline logs None as UNKNOWN.
    /// </summary>
    static FSharpOption<BigInteger> ParseTextSectionSize(string[] lines)
    {
        string[] textLines = ArrayModule.Filter<string>(new IsTextSectionLine(), lines);

        if ((textLines != null) && (textLines.Length == 1))
        {
            FSharpList<string> tokens = ArrayModule.ToList<string>(textLines[0].Split(new string[] { " ", "\t" }, StringSplitOptions.RemoveEmptyEntries));

            if (!tokens.IsEmpty)
            {
                if (string.Equals(tokens.HeadOrDefault, "0") && !tokens.TailOrNull.IsEmpty)
                {
                    FSharpList<string> afterZero = tokens.TailOrNull;

                    if (string.Equals(afterZero.HeadOrDefault, ".text") && !afterZero.TailOrNull.IsEmpty)
                    {
                        return ConvertMisc.base16bigintconv.TryParse(afterZero.TailOrNull.HeadOrDefault);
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
        // Example: modeFlags [-c], inputs [x.s], ccargs [-O2] and output x.o run cc -c x.s -O2 -o
        // x.o.
        FSharpList<string> args = ListModule.Concat<string>(new FSharpList<string>[] { modeFlags, inputs, ccargs, FSharpList<string>.Cons("-o", FSharpList<string>.Cons(output, FSharpList<string>.Empty)) });

        AssertEqualTo<int>(0).Invoke(ProcessMisc.invoke_with_args(logfile.contents, cc, args));
    }

    /// <summary>
    /// Runs cc with -c on the inputs to produce an object. It serves both the plan's Asm2obj steps
    /// and the two measurement objects inside RunAsmPipeline.
    /// </summary>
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
            // All lines are held in memory before anything is written, so output could also be one
            // of the inputs: its old lines are read before File.WriteAllLines replaces it.
            lines.AddRange(File.ReadAllLines(input));
        }

        File.WriteAllLines(output, lines);
    }

    /// <summary>
    /// Runs an Asm2asm step. jaltadex_parse turns the assembly in item1 into JSON, jaltadex_opt
    /// rewrites it with the --cytenia arguments appended, and jaltadex_unparse writes the result to
    /// item2. The input and the result are each assembled and their section headers dumped, only to
    /// compare .text sizes for the log. Every exit code is checked, so any failure throws before
    /// the size line is written.
    /// </summary>
    static void RunAsmPipeline(string cc, FSharpList<string> nxynargs, FSharpList<string> ccargs, BuildStep _arg1, Unit unitVar)
    {
        BuildStep.Asm2asm step = (BuildStep.Asm2asm)_arg1;

        string output = step.item2;

        string input = step.item1;

        // Every intermediate name is built from the input path. When the input is an assembly
        // file given on the command line, the .json and .o files are written beside that file. The
        // second header dump alone is named after the output.
        string json1 = String.Concat(input, ".jaltadex.json1");

        string json2 = String.Concat(input, ".jaltadex.json2");

        string obj1 = String.Concat(input, ".jaltadex.1.o");

        string obj2 = String.Concat(input, ".jaltadex.2.o");

        string hdr1 = String.Concat(input, ".jaltadex.1.objdump_hdr");

        string hdr2 = String.Concat(output, ".jaltadex.2.objdump_hdr");

        // Assembling the unoptimized input first gives the baseline object. It also stops the step
        // before the optimizer runs if the input does not assemble.
        AssembleTo(cc, ccargs, FSharpList<string>.Cons(input, FSharpList<string>.Empty), obj1);

        // cytenia_objdumphdr gets only the object and the header file to write; the three jaltadex
        // tools get the log path as their first argument.
        int rc = ProcessMisc.invoke_with_args(logfile.contents, "cytenia_objdumphdr", FSharpList<string>.Cons(obj1, FSharpList<string>.Cons(hdr1, FSharpList<string>.Empty)));

        AssertEqualTo<int>(0).Invoke(rc);

        rc = ProcessMisc.invoke_with_args(logfile.contents, "jaltadex_parse", FSharpList<string>.Cons(logfile.contents, FSharpList<string>.Cons(input, FSharpList<string>.Cons(json1, FSharpList<string>.Empty))));

        AssertEqualTo<int>(0).Invoke(rc);

        // nxynargs, the --cytenia words main split off, come after the fixed arguments and reach
        // only this tool.
        rc = ProcessMisc.invoke_with_args(logfile.contents, "jaltadex_opt", ListModule.Append<string>(FSharpList<string>.Cons(logfile.contents, FSharpList<string>.Cons(json1, FSharpList<string>.Cons(json2, FSharpList<string>.Empty))), nxynargs));

        AssertEqualTo<int>(0).Invoke(rc);

        rc = ProcessMisc.invoke_with_args(logfile.contents, "jaltadex_unparse", FSharpList<string>.Cons(logfile.contents, FSharpList<string>.Cons(json2, FSharpList<string>.Cons(output, FSharpList<string>.Empty))));

        AssertEqualTo<int>(0).Invoke(rc);

        // The optimized output is assembled to obj2 only for measurement. The object the plan
        // keeps is built from the same output file by the Asm2obj step that follows.
        AssembleTo(cc, ccargs, FSharpList<string>.Cons(output, FSharpList<string>.Empty), obj2);

        rc = ProcessMisc.invoke_with_args(logfile.contents, "cytenia_objdumphdr", FSharpList<string>.Cons(obj2, FSharpList<string>.Cons(hdr2, FSharpList<string>.Empty)));

        AssertEqualTo<int>(0).Invoke(rc);

        string[] hdrLines1 = File.ReadAllLines(hdr1);

        string[] hdrLines2 = File.ReadAllLines(hdr2);

        FSharpOption<BigInteger> oldSize = ParseTextSectionSize(hdrLines1);

        FSharpOption<BigInteger> newSize = ParseTextSectionSize(hdrLines2);

        string logLine;

        // The ratio line is written only when both sizes were read; otherwise the UNKNOWN line
        // below records the input name.
        if (oldSize != null && newSize != null)
        {
            // The explicit BigInteger-to-long conversion throws OverflowException for a size
            // outside the long range. That exception leaves invoke_cc like any other.
            long oldBytes = (long)oldSize.Value;

            long newBytes = (long)newSize.Value;

            FSharpFunc<string, FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<long, FSharpFunc<long, FSharpFunc<double, string>>>>, Unit, string, string, Tuple<string, long, long, double>>("%s: codesize %d => %d (%.2f %%)"));

            // Example: sizes 400 and 300 log "<input>: codesize 400 => 300 (75.00 %)". The division is
            // done in double, so an original size of 0 gives Infinity or NaN rather than an
            // exception.
            logLine = FSharpFunc<string, long>.InvokeFast<long, double, string>(new FormatClosureStarter(format), input, oldBytes, newBytes, newBytes * 100.0 / oldBytes);

            // The return code of the append is stored but not checked, so the step ends normally
            // whatever the append returns.
            rc = ProcessMisc.append_line_to_file(logLine, logfile.contents);

            return;
        }

        logLine = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("%s: codesize UNKNOWN!")).Invoke(input);

        rc = ProcessMisc.append_line_to_file(logLine, logfile.contents);
    }

    /// <summary>
    /// Runs a C2asm step. The C file is compiled to assembly with -x c -S and, separately,
    /// preprocessed with -E -Wp,-P into a temporary file. That file is copied through
    /// PostprocessSource into a second temporary, and lines selected from it are appended as data
    /// to the assembly. d_i_args is the include and define string built in invoke_cc. The
    /// temporaries are deleted only after their lines are read, so an exception from a compiler run
    /// leaves any already created one on disk.
    /// </summary>
    static void EmbedCcArgs(string cc, FSharpList<string> ccargs, string d_i_args, BuildStep _arg1, Unit unitVar)
    {
        BuildStep.C2asm step = (BuildStep.C2asm)_arg1;

        string asmFile = step.item2;

        string cFile = step.item1;

        // -x c compiles the file as C whatever language selected it (c or cpp-output); getSrcFiles
        // removed every -x pair with a value from ccargs.
        InvokeCcWith(cc, ccargs, FSharpList<string>.Cons("-x", FSharpList<string>.Cons("c", FSharpList<string>.Cons("-S", FSharpList<string>.Empty))), FSharpList<string>.Cons(cFile, FSharpList<string>.Empty), asmFile);

        string preprocessed = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".c", cFile);

        // Any file already at the name returned by GetBasedTempFileName is removed before the
        // compiler writes there.
        File.Delete(preprocessed);

        // -Wp,-P asks the preprocessor to leave out line markers, so the filtered lines are source
        // text rather than # line directives.
        InvokeCcWith(cc, ccargs, FSharpList<string>.Cons("-E", FSharpList<string>.Cons("-Wp,-P", FSharpList<string>.Empty)), FSharpList<string>.Cons(cFile, FSharpList<string>.Empty), preprocessed);

        string postprocessed = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".c", cFile);

        PostprocessSource(FSharpList<string>.Cons(preprocessed, FSharpList<string>.Empty), postprocessed);

        string[] lines = File.ReadAllLines(postprocessed);

        File.Delete(preprocessed);

        File.Delete(postprocessed);

        // IsVoidFunctionDecl keeps lines shaped like the first line of a void function definition;
        // each one becomes one .ascii line below.
        string[] protos = ArrayModule.Filter<string>(new IsVoidFunctionDecl(), lines);

        string[] asciiLines = new string[protos.Length];

        for (int i = 0; i < protos.Length; i++)
        {
            // Each selected source line is embedded inside quotes, with backslashes and quotes
            // escaped.
            asciiLines[i] = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("\t.ascii \"%s\"")).Invoke(EscapeAsciiString(protos[i]));
        }

        // The new lines go after the whole assembly output. They open section .rodata.CyteNia, put
        // the flag string under CyteNiaCCargs, then one .ascii line per prototype under
        // CyteNiaFunProtos. .ascii adds no terminating zero, so only the labels mark where each part
        // begins.
        FSharpList<string[]> parts = FSharpList<string[]>.Cons(File.ReadAllLines(asmFile), FSharpList<string[]>.Cons(new string[] { ".section .rodata.CyteNia" }, FSharpList<string[]>.Cons(new string[] { "CyteNiaCCargs:" }, FSharpList<string[]>.Cons(new string[] { PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("\t.ascii \"%s\"")).Invoke(EscapeAsciiString(d_i_args)) }, FSharpList<string[]>.Cons(new string[] { "CyteNiaFunProtos:" }, FSharpList<string[]>.Cons(asciiLines, FSharpList<string[]>.Empty))))));

        // The assembly file is rewritten in place, with its original lines first and the appended
        // section after them.
        File.WriteAllLines(asmFile, ArrayModule.Concat<string>(parts));
    }

    /// <summary>
    /// Dispatches on the tag. 0 (C2asm) goes to EmbedCcArgs, 1 (Asm2obj) is a plain -c assembly, 3
    /// (Obj2lib) is a link with no mode flags, and the remaining tag 2 (Asm2asm) goes to
    /// RunAsmPipeline. Every case gets the same ccargs, including words such as object files or -l
    /// options that only the link uses.
    /// </summary>
    static void RunBuildStep(string cc, FSharpList<string> nxynargs, FSharpList<string> ccargs, string d_i_args, BuildStep _arg1)
    {
        switch (_arg1.Tag)
        {
            case 0:
                EmbedCcArgs(cc, ccargs, d_i_args, _arg1, null);

                return;
            case 1:
                BuildStep.Asm2obj asm2obj = (BuildStep.Asm2obj)_arg1;

                AssembleTo(cc, ccargs, FSharpList<string>.Cons(asm2obj.item1, FSharpList<string>.Empty), asm2obj.item2);

                return;
            case 3:
                BuildStep.Obj2lib obj2lib = (BuildStep.Obj2lib)_arg1;

                // With no mode flags cc links: the object list comes first, then ccargs, then -o
                // item2.
                InvokeCcWith(cc, ccargs, FSharpList<string>.Empty, obj2lib.item1, obj2lib.item2);

                return;
            default:
                RunAsmPipeline(cc, nxynargs, ccargs, _arg1, null);

                return;
        }
    }

    /// <summary>
    /// Turns the words into a plan and runs it. -c pairs without a value are removed and mark
    /// compile-only mode. Sources are split from the rest, each tagged with its -x language, and -o
    /// pairs are removed, with the last one naming the output. The remaining options become the
    /// ccargs of every step. Returns 0 whenever it returns at all; every failure, the explicit
    /// checks below included, is an exception for main to catch.
    /// </summary>
    public static int invoke_cc(string cc, FSharpList<string> nxynargs, FSharpList<string> ccargs)
    {
        FSharpList<Tuple<string, FSharpOption<string>>> ccopts = ccopts_of_ccargs(ccargs);

        FSharpOption<string> noValue = null;

        Tuple<string, FSharpOption<string>> dashC = new Tuple<string, FSharpOption<string>>("-c", noValue);

        Tuple<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>> dashCSplit = ListModule.Partition<Tuple<string, FSharpOption<string>>>(new IsDashCOption(noValue, dashC), ccopts);

        FSharpList<Tuple<string, FSharpOption<string>>> dashCs = dashCSplit.Item1;

        FSharpList<Tuple<string, FSharpOption<string>>> otherOpts = dashCSplit.Item2;

        // Any bare -c makes the run compile-only; repeated -c options count once.
        bool compileOnly = !dashCs.Equals(FSharpList<Tuple<string, FSharpOption<string>>>.Empty, LanguagePrimitives.GenericEqualityComparer);

        Tuple<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>> srcSplit = getSrcFiles(otherOpts);

        FSharpList<Tuple<string, FSharpOption<string>>> srcFiles = srcSplit.Item1;

        FSharpList<Tuple<string, FSharpOption<string>>> nonSrcOpts = srcSplit.Item2;

        // Only standard input with no -x language is rejected. After an -x, "-" stays in the
        // source list and is dispatched by that language.
        if (ListMisc.member_of<Tuple<string, FSharpOption<string>>>(new Tuple<string, FSharpOption<string>>("-", null), srcFiles))
        {
            throw new Exception("-E or -x required when input is from standard input");
        }

        Tuple<FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>> dashOSplit = ListModule.Partition<Tuple<string, FSharpOption<string>>>(new IsDashOOption(), nonSrcOpts);

        FSharpList<Tuple<string, FSharpOption<string>>> dashOs = dashOSplit.Item1;

        FSharpList<Tuple<string, FSharpOption<string>>> restOpts = dashOSplit.Item2;

        FSharpOption<string> outputFileNameOption;

        if (dashOs.Equals(FSharpList<Tuple<string, FSharpOption<string>>>.Empty, LanguagePrimitives.GenericEqualityComparer))
        {
            outputFileNameOption = null;
        }
        else
        {
            // With several -o options the last one wins: the list is reversed and its head taken.
            // GetValue needs -o to have been parsed with a value.
            outputFileNameOption = FSharpOption<string>.Some(OptionModule.GetValue<string>(ListModule.Head<Tuple<string, FSharpOption<string>>>(ListModule.Reverse<Tuple<string, FSharpOption<string>>>(dashOs)).Item2));
        }

        // Rejected only with -c, -o and two or more sources, where every object would get the same
        // name. In link mode, -o names only the final output and any number of sources is allowed.
        if (compileOnly && !LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<FSharpOption<string>>(outputFileNameOption, null) && srcFiles.Length > 1)
        {
            throw new Exception("cannot specify -o with -c or -S with multiple files");
        }

        // plan is shared by reference with the planner closures below, which append to it while
        // sources are walked. Each source's steps therefore sit together in source order, and the
        // link step, if any, comes last.
        List<BuildStep> plan = new List<BuildStep>();

        FSharpFunc<string, FSharpFunc<string, Unit>> compileTo = new CompileAndAssemblePlanner(plan);

        FSharpFunc<string, FSharpFunc<string, Unit>> assembleTo = new AssembleOnlyPlanner(plan);

        FSharpFunc<FSharpList<Tuple<string, FSharpOption<string>>>, Unit> planSources;

        if (compileOnly)
        {
            planSources = new ListIterator(MakeFileHandler<Unit>(compileTo, assembleTo, new OutputNamer(outputFileNameOption)));
        }
        else
        {
            // Link mode maps every source to a temporary object in source order, then
            // ObjLinkPlanner adds one Obj2lib step linking them into -o or a.out.
            planSources = new ObjLinkPlanner(outputFileNameOption, plan, new ListMapper(MakeFileHandler<string>(compileTo, assembleTo, new ObjectFileNamer())));
        }

        // A source of a language neither test accepts throws here, before any step has run.
        planSources.Invoke(srcFiles);

        // restOpts still holds non-source words such as object files and libraries, so they reach
        // every step, the final link included.
        FSharpList<string> stepArgs = ccargs_of_ccopts<string>(restOpts);

        string cwd = Environment.CurrentDirectory;

        StringWriter flagsWriter = new StringWriter();

        // Only the -D, -U and -I words of the step arguments reach flagsWriter, with include paths
        // made absolute against the current directory.
        AppendIncludeFlags(cwd, flagsWriter, stepArgs);

        // The trimmed include and define string is what EmbedCcArgs stores under CyteNiaCCargs.
        string includeFlags = flagsWriter.ToString().Trim();

        // Steps run strictly in plan order. Each Asm2asm reads the file its preceding C2asm wrote,
        // each Asm2obj reads the optimizer's output, and the link reads objects written earlier.
        foreach (BuildStep step in plan.ToArray())
        {
            RunBuildStep(cc, nxynargs, stepArgs, includeFlags, step);
        }

        return 0;
    }

    public static bool isWS(char c)
    {
        return char.IsWhiteSpace(c);
    }

    /// <summary>
    /// Appends characters to w, starting with c, until whitespace or end of input; the whitespace
    /// that ends a token is consumed. A double quote anywhere in the token hands over to
    /// ReadQuotedString, and the token ends at the closing quote, so text right after it starts a
    /// new token. Quote characters are kept. Example: the input a"b c"d gives the tokens a"b c" and
    /// d.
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

            int read = r.Read();

            if (read < 0)
            {
                return;
            }

            char next = (char)read;

            if (char.IsWhiteSpace(next))
            {
                return;
            }

            c = next;
        }
    }

    /// <summary>
    /// Copies characters up to and including the closing quote; ReadToken already wrote the opening
    /// one. End of input inside the quotes simply ends the token.
    /// </summary>
    static void ReadQuotedString(TextReader r, StringWriter w, Unit unitVar0)
    {
        while (true)
        {
            int read = r.Read();

            if (read < 0)
            {
                return;
            }

            char c = (char)read;

            w.Write(c);

            if (c == '\\')
            {
                // A backslash directly before a quote is copied together with that quote, so the
                // pair does not close the string. Any other backslash is copied alone.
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
    /// Skips whitespace between tokens and adds each token from ReadToken in input order. Empty or
    /// all-whitespace input gives no tokens.
    /// </summary>
    static void SplitArgs(TextReader r, List<string> args, Unit unitVar0)
    {
        while (true)
        {
            int read = r.Read();

            if (read < 0)
            {
                break;
            }

            char c = (char)read;

            if (!char.IsWhiteSpace(c))
            {
                StringWriter token = new StringWriter();

                ReadToken(r, token, c);

                args.Add(token.ToString());
            }
        }
    }

    /// <summary>
    /// Tokenizes the text of an @ parameter file for ParamFileReader. Quotes and backslashes stay
    /// in the words, so a quoted word is still quoted in the expanded argument list.
    /// </summary>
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

    /// <summary>
    /// Returns a reader for one parameter file name. It checks the name against preds and feeds the
    /// file's tokens back into ExpandArgList through ArgExpanderLoop, so nested @ words expand
    /// recursively into the same list.
    /// </summary>
    static FSharpFunc<string, Unit> MakeArgExpander(List<string> all, FSharpList<string> preds)
    {
        return new ParamFileReader(preds, new ArgExpanderLoop(all));
    }

    /// <summary>
    /// Replaces each @file argument by the tokens in that file, recursively.
    /// </summary>
    public static FSharpList<string> expandCommandLineArgs(FSharpList<string> args)
    {
        // Starts with no enclosing files. Example: ["-c"; "@r"], where file r holds "-O2 a.c",
        // gives ["-c"; "-O2"; "a.c"]. A missing or cyclic file throws.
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
        // The test runs on the expanded words, so a mode option inside an @ file also bypasses.
        // The -print- and --help prefixes cover every option starting with them.
        return ListModule.Exists<string>(FSharpFunc<string, bool>.FromConverter(a => ListMisc.member_of<string>(a, bypassOptions) || a.StartsWith("-print-") || a.StartsWith("--help")), args);
    }

    /// <summary>
    /// Matched exactly, so options such as -MD or -MMD are not in the list and go through
    /// invoke_cc.
    /// </summary>
    static readonly FSharpList<string> bypassOptions = ListModule.OfArray<string>(new string[] { "-E", "-S", "-M", "-MM", "-fsyntax-only", "-v", "-###", "--version", "-dumpversion", "-dumpmachine", "-dumpspecs" });

    /// <summary>
    /// Expects at least three elements: the first is skipped, then the compiler command, the log
    /// file, and the compiler arguments. Example: ["nxcc"; "cc"; "out.log"; "-c"; "a.c";
    /// "--cytenia-x"] runs cc, logs to out.log, and passes "--cytenia-x" only to the optimizer.
    /// </summary>
    public static a main<a>(FSharpList<string> _arg1)
    {
        // Fewer than three elements prints the usage line and exits with 1.
        if (!_arg1.IsEmpty && !_arg1.TailOrNull.IsEmpty && !_arg1.TailOrNull.TailOrNull.IsEmpty)
        {
            FSharpList<string> afterProgram = _arg1.TailOrNull;

            FSharpList<string> afterCompiler = afterProgram.TailOrNull;

            string logPath = afterCompiler.HeadOrDefault;

            string compiler = afterProgram.HeadOrDefault;

            FSharpList<string> userArgs = afterCompiler.TailOrNull;

            // Set before anything below reads logfile.contents, including the bypass run and the
            // rerun in the catch block.
            logfile.contents = logPath;

            // Options starting with --cytenia are removed from what the compiler sees in every path,
            // including bypass and fallback.
            Tuple<FSharpList<string>, FSharpList<string>> cyteniaSplit = ListModule.Partition<string>(new IsCyteniaOption(), userArgs);

            FSharpList<string> cyteniaArgs = cyteniaSplit.Item1;

            FSharpList<string> compilerArgs = cyteniaSplit.Item2;

            // Called outside the try, so a missing or cyclic @ file throws out of main instead of
            // leading to the rerun.
            FSharpList<string> expandedArgs = expandCommandLineArgs(compilerArgs);

            int exitCode;

            if (doBypass(expandedArgs))
            {
                // The bypass run gets compilerArgs, in which @ words are still unexpanded.
                exitCode = ProcessMisc.invoke_with_args(logfile.contents, compiler, compilerArgs);
            }
            else
            {
                try
                {
                    // The --cytenia words reach invoke_cc as nxynargs, and the expanded words as
                    // its compiler arguments.
                    exitCode = invoke_cc(compiler, cyteniaArgs, expandedArgs);
                }
                catch (Exception)
                {
                    // Any exception from parsing, planning, a tool or a compiler run ends up here.
                    // The compiler is then run on the unexpanded arguments without the --cytenia
                    // words, and its exit code becomes main's.
                    exitCode = ProcessMisc.invoke_with_args(logfile.contents, compiler, compilerArgs);
                }
            }

            // Operators.Exit ends the process with the exit code, so the generic return type never
            // carries a value.
            return Operators.Exit<a>(exitCode);
        }

        PrintfModule.PrintFormatLineToTextWriter<Unit>(Console.Error, new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>("usage: nxcc CC LOGFILE [CCargs]"));

        return Operators.Exit<a>(1);
    }

    /// <summary>
    /// Continuation for the format in ParseCcOptions. It receives the finished message and throws
    /// it as an Exception, so its declared list result is never produced.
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

    /// <summary>
    /// Flattens one pair: a None value drops out, and a Some value follows its option.
    /// </summary>
    [Serializable]
    internal class CcOptionToArgs<a> : FSharpFunc<Tuple<a, FSharpOption<a>>, FSharpList<a>>
    {
        internal CcOptionToArgs()
        {
        }

        public override FSharpList<a> Invoke(Tuple<a, FSharpOption<a>> tupledArg)
        {
            a option = tupledArg.Item1;

            FSharpOption<a> value = tupledArg.Item2;

            FSharpList<a> valueArgs;

            if (value != null)
            {
                valueArgs = FSharpList<a>.Cons(value.Value, FSharpList<a>.Empty);
            }
            else
            {
                valueArgs = FSharpList<a>.Empty;
            }

            return FSharpList<a>.Cons(option, valueArgs);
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

        /// <summary>
        /// Ordinal suffix test of the captured name against one extension. ArrayModule.Exists stops
        /// at the first match.
        /// </summary>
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

    /// <summary>
    /// One step of the getSrcFiles fold: it holds the current state (langOpt, srcs, opts) and
    /// returns the next state for one pair. The tests run in this order: -x with a value sets the
    /// language, a bare - is a source, a word with a source extension is a source, and anything
    /// else is kept as an option.
    /// </summary>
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
            string option = tupledArg.Item1;

            FSharpOption<string> value = tupledArg.Item2;

            Tuple<string, FSharpOption<string>> pair = new Tuple<string, FSharpOption<string>>(option, value);

            // An -x pair without a value fails this test and goes on to the later tests.
            if (string.Equals(option, "-x") && value != null)
            {
                return new Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>(Nxcc.langOpt_of_string(value.Value), srcs, opts);
            }

            if (string.Equals(option, "-") && value == null)
            {
                return new Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>(langOpt, FSharpList<Tuple<string, FSharpOption<string>>>.Cons(new Tuple<string, FSharpOption<string>>("-", langOpt), srcs), opts);
            }

            if (Nxcc.is_sourceFileName(option))
            {
                return new Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>(langOpt, FSharpList<Tuple<string, FSharpOption<string>>>.Cons(new Tuple<string, FSharpOption<string>>(option, langOpt), srcs), opts);
            }

            return new Tuple<FSharpOption<string>, FSharpList<Tuple<string, FSharpOption<string>>>, FSharpList<Tuple<string, FSharpOption<string>>>>(langOpt, srcs, FSharpList<Tuple<string, FSharpOption<string>>>.Cons(pair, opts));
        }
    }

    /// <summary>
    /// Curried form of the folder: ListModule.Fold calls it with the state, then calls the returned
    /// CcOptionSplitter with the pair.
    /// </summary>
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
    /// One unit of work in the plan; item1 is the input and item2 the output. The tags are 0 C2asm,
    /// 1 Asm2obj, 2 Asm2asm and 3 Obj2lib. RunBuildStep and the comparison, hashing and equality
    /// helpers switch on these numbers, so they must stay in step with the constructors of the
    /// cases.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public abstract class BuildStep : IEquatable<BuildStep>, IStructuralEquatable, IComparable<BuildStep>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Set once by each case's constructor and never changed, so a step's case is fixed.
        /// </summary>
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

            int thisTag = _tag;

            int objTag = obj._tag;

            if (thisTag == objTag)
            {
                return Nxcc.CompareBuildSteps(this, obj, null);
            }

            // Steps of different cases are ordered by tag, so C2asm < Asm2obj < Asm2asm < Obj2lib.
            // With tags 0 to 3 the subtraction cannot overflow.
            return thisTag - objTag;
        }

        public int CompareTo(object obj)
        {
            return CompareTo((BuildStep)obj);
        }

        /// <summary>
        /// Uses CompareBuildStepsWith, so the Obj2lib list comparison follows comp. An obj that is
        /// not a BuildStep fails the cast.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            BuildStep that = (BuildStep)obj;

            if (this == null)
            {
                if (that == null)
                {
                    return 0;
                }

                return -1;
            }

            if (that == null)
            {
                return 1;
            }

            int thisTag = _tag;

            int thatTag = that._tag;

            if (thisTag == thatTag)
            {
                return Nxcc.CompareBuildStepsWith(comp, this, that, null);
            }

            return thisTag - thatTag;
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

        /// <summary>
        /// Defined through the generic equality comparer so that it agrees with the structural
        /// Equals overloads.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Returns false for null, for anything that is not a BuildStep, and for a different case,
        /// all before EqualBuildStepsWith casts.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                BuildStep that = obj as BuildStep;

                if (that != null)
                {
                    int thisTag = _tag;

                    int thatTag = that._tag;

                    if (thisTag == thatTag)
                    {
                        return Nxcc.EqualBuildStepsWith(this, that, comp, null);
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

        /// <summary>
        /// Delegates to the typed Equals for BuildStep arguments; anything else, null included, is
        /// unequal.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            BuildStep that = obj as BuildStep;

            if (that != null)
            {
                return Equals(that);
            }

            return false;
        }

        /// <summary>
        /// item1 is the C source; item2 is the assembly file that EmbedCcArgs writes and then
        /// extends.
        /// </summary>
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

        /// <summary>
        /// item1 is the assembly to assemble; item2 is the object produced by cc -c.
        /// </summary>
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

        /// <summary>
        /// item1 is the assembly to optimize; item2 receives the optimized assembly from
        /// jaltadex_unparse.
        /// </summary>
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

        /// <summary>
        /// item1 lists the objects to link in source order; item2 is the -o name or a.out.
        /// </summary>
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

        /// <summary>
        /// Debugger type proxies for the four cases. They show the hidden item fields as Item1 and
        /// Item2 when a step is inspected.
        /// </summary>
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

    /// <summary>
    /// Matches a -c pair whose value equals x_1. invoke_cc passes None, so only a bare -c matches.
    /// </summary>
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

        public override bool Invoke(Tuple<string, FSharpOption<string>> y)
        {
            string option = y.Item1;

            FSharpOption<string> value = y.Item2;

            if (string.Equals("-c", option))
            {
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(LanguagePrimitives.GenericEqualityComparer, x_1, value);
            }

            return false;
        }
    }

    /// <summary>
    /// Matches every -o pair, whatever its value.
    /// </summary>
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

    /// <summary>
    /// compileTo for C sources. For one file it appends three steps: C to a temporary assembly
    /// file, that file through the optimizer to a second temporary, and the second to the object
    /// oFile. They are appended together and in this order because each reads the file the one
    /// before it writes.
    /// </summary>
    [Serializable]
    internal class CompileAndAssemblePlanner : OptimizedClosures.FSharpFunc<string, string, Unit>
    {
        public List<BuildStep> plan;

        internal CompileAndAssemblePlanner(List<BuildStep> plan)
        {
            this.plan = plan;
        }

        public override Unit Invoke(string cFile, string oFile)
        {
            string asmFile = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".S", cFile);

            string optAsmFile = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".S", cFile);

            plan.Add(BuildStep.NewC2asm(cFile, asmFile));

            plan.Add(BuildStep.NewAsm2asm(asmFile, optAsmFile));

            plan.Add(BuildStep.NewAsm2obj(optAsmFile, oFile));

            return null;
        }
    }

    /// <summary>
    /// assembleTo for assembly sources. The user's file goes straight into the optimizer pipeline,
    /// and the optimized temporary is assembled to oFile.
    /// </summary>
    [Serializable]
    internal class AssembleOnlyPlanner : OptimizedClosures.FSharpFunc<string, string, Unit>
    {
        public List<BuildStep> plan;

        internal AssembleOnlyPlanner(List<BuildStep> plan)
        {
            this.plan = plan;
        }

        public override Unit Invoke(string sFile1, string oFile)
        {
            string optAsmFile = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".S", sFile1);

            plan.Add(BuildStep.NewAsm2asm(sFile1, optAsmFile));

            plan.Add(BuildStep.NewAsm2obj(optAsmFile, oFile));

            return null;
        }
    }

    /// <summary>
    /// Continuation for SourceFileDispatcher's message: it throws the formatted text as an
    /// Exception, so no result of type a is ever returned.
    /// </summary>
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

    /// <summary>
    /// PartialApplier and CurriedApplier wrap the curried format function so that InvokeFast can
    /// apply the file name and then the language.
    /// </summary>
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

    /// <summary>
    /// Routes one (file, language) source. C goes to do1 with compileTo and assembly to do1 with
    /// assembleTo; C is tested first. Anything else is formatted as "nxcc: ignoring file" with the
    /// file and language, then thrown through ThrowOnInvoke2, which ends invoke_cc.
    /// </summary>
    [Serializable]
    internal class SourceFileDispatcher<a> : FSharpFunc<Tuple<string, FSharpOption<string>>, a>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<string, Unit>> compileTo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<string, Unit>> assembleTo;

        /// <summary>
        /// The output-naming handler: OutputNamer in compile-only mode, ObjectFileNamer in link
        /// mode.
        /// </summary>
        public FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, FSharpFunc<string, a>> do1;

        internal SourceFileDispatcher(FSharpFunc<string, FSharpFunc<string, Unit>> compileTo, FSharpFunc<string, FSharpFunc<string, Unit>> assembleTo, FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, FSharpFunc<string, a>> do1)
        {
            this.compileTo = compileTo;

            this.assembleTo = assembleTo;

            this.do1 = do1;
        }

        public override a Invoke(Tuple<string, FSharpOption<string>> tupledArg)
        {
            string file = tupledArg.Item1;

            FSharpOption<string> langOpt = tupledArg.Item2;

            if (Nxcc.isCsource(file, langOpt))
            {
                return FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, string>.InvokeFast<a>(do1, compileTo, file);
            }

            if (Nxcc.isSsource(file, langOpt))
            {
                return FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, string>.InvokeFast<a>(do1, assembleTo, file);
            }

            FSharpFunc<string, FSharpFunc<FSharpOption<string>, a>> ignoreFormat = PrintfModule.PrintFormatToStringThen<a, FSharpFunc<string, FSharpFunc<FSharpOption<string>, a>>>(new ThrowOnInvoke2<a>(), new PrintfFormat<FSharpFunc<string, FSharpFunc<FSharpOption<string>, a>>, Unit, string, a, Tuple<string, FSharpOption<string>>>("nxcc: ignoring file %s (%A)"));

            return FSharpFunc<string, FSharpOption<string>>.InvokeFast<a>(new CurriedApplier<a>(ignoreFormat), file, langOpt);
        }
    }

    /// <summary>
    /// Compile-only handler: names the object with ChooseOutputFile and records the steps through
    /// doWhat.
    /// </summary>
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
            string outputFile = ChooseOutputFile(outputFileNameOption, file);

            return doWhat.Invoke(file).Invoke(outputFile);
        }
    }

    /// <summary>
    /// Applies the per-source handler to each source in order, for its effect on the plan.
    /// </summary>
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

    /// <summary>
    /// Link-mode handler: each source gets a temporary .o name from GetBasedTempFileName, the steps
    /// that build it are recorded, and the name is returned for the link list.
    /// </summary>
    [Serializable]
    internal class ObjectFileNamer : OptimizedClosures.FSharpFunc<FSharpFunc<string, FSharpFunc<string, Unit>>, string, string>
    {
        internal ObjectFileNamer()
        {
        }

        public override string Invoke(FSharpFunc<string, FSharpFunc<string, Unit>> doWhat, string file)
        {
            string objFile = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".o", file);

            FSharpFunc<string, string>.InvokeFast<Unit>(doWhat, file, objFile);

            return objFile;
        }
    }

    /// <summary>
    /// Maps sources to object names. ListModule.Map runs the handler on each element in list order,
    /// so steps are also recorded in source order.
    /// </summary>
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

    /// <summary>
    /// Runs the mapper first, so every per-source step is in the plan before the single Obj2lib
    /// step. With no sources the link step gets an empty object list, and cc links only what ccargs
    /// names, such as object files given on the command line.
    /// </summary>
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

        public override Unit Invoke(FSharpList<Tuple<string, FSharpOption<string>>> x)
        {
            plan.Add(BuildStep.NewObj2lib(f.Invoke(x), Operators.DefaultArg<string>(outputFileNameOption, "a.out")));

            return null;
        }
    }

    /// <summary>
    /// Compares with F# generic equality and throws Exception("assertEQ") on a mismatch; the
    /// message does not include either value.
    /// </summary>
    [Serializable]
    internal class EqualityAsserter<a> : FSharpFunc<a, Unit>
    {
        public a x;

        internal EqualityAsserter(a x)
        {
            this.x = x;
        }

        public override Unit Invoke(a y)
        {
            if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<a>(x, y))
            {
                throw new Exception("assertEQ");
            }

            return null;
        }
    }

    /// <summary>
    /// Plain substring test, so it also matches longer names that contain .text;
    /// ParseTextSectionSize then requires exactly one matching line.
    /// </summary>
    [Serializable]
    internal class IsTextSectionLine : FSharpFunc<string, bool>
    {
        internal IsTextSectionLine()
        {
        }

        public override bool Invoke(string s)
        {
            return s.Contains(".text");
        }
    }

    /// <summary>
    /// FormatClosure, FormatClosureFactory, FormatClosureFactory2 and FormatClosureStarter wrap the
    /// code size format one argument at a time: input name, old size, new size, percentage.
    /// </summary>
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

    /// <summary>
    /// Keeps lines that start with void or static void and do not end with a semicolon, which
    /// leaves prototypes out. The line must also split on ( into exactly two non-empty parts, and
    /// the part before ( must contain no *. Example: "void f(int a) {" passes with parts "void f"
    /// and "int a) {". "void *g(int a) {" fails on the *, "void h(void (*cb)(int)) {" splits into
    /// four parts, and "void k(int);" ends with a semicolon.
    /// </summary>
    [Serializable]
    internal class IsVoidFunctionDecl : FSharpFunc<string, bool>
    {
        internal IsVoidFunctionDecl()
        {
        }

        public override bool Invoke(string line)
        {
            bool startsWithVoid;

            if (line.StartsWith("void"))
            {
                startsWithVoid = true;
            }
            else
            {
                startsWithVoid = line.StartsWith("static void");
            }

            bool maybeDefinition;

            if (startsWithVoid)
            {
                maybeDefinition = !line.EndsWith(";");
            }
            else
            {
                maybeDefinition = false;
            }

            if (maybeDefinition)
            {
                // RemoveEmptyEntries drops an empty piece, for example the one after a line that
                // ends in (, before the parts are counted.
                FSharpList<string> parts = ArrayModule.ToList<string>(line.Split(new string[] { "(" }, StringSplitOptions.RemoveEmptyEntries));

                if (!parts.IsEmpty)
                {
                    if (!parts.TailOrNull.IsEmpty)
                    {
                        if (parts.TailOrNull.TailOrNull.IsEmpty)
                        {
                            return !parts.HeadOrDefault.Contains("*");
                        }
                    }
                }

                return false;
            }

            return false;
        }
    }

    /// <summary>
    /// Handles one word for ExpandArgList. A word starting with @ loses the @ and the named file is
    /// expanded within the current chain preds; every other word is appended to all. A lone @ gives
    /// an empty file name, which ParamFileReader reports as not found.
    /// </summary>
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

    /// <summary>
    /// Curried bridge from ParamFileReader back into ExpandArgList that keeps the same all list, so
    /// nested expansions append in place.
    /// </summary>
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

    /// <summary>
    /// ThrowOnInvokeUnit and ThrowOnInvokeUnitCycle are continuations that throw the formatted
    /// not-found and cycle messages as Exceptions.
    /// </summary>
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

    /// <summary>
    /// UnitListApplier and UnitListCurryFactory let InvokeFast apply the cycle message's file name
    /// and then the chain.
    /// </summary>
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
            // The name is checked as written, so a relative name is resolved against the process's
            // current directory. A missing file throws the not-found message.
            if (!File.Exists(filename))
            {
                PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new ThrowOnInvokeUnit(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>("nxcc: param file '%s' not found")).Invoke(filename);
            }

            FSharpFunc<string, FSharpFunc<FSharpList<string>, Unit>> cycleFormat;

            // A file already in the chain throws, naming the chain, before the file is read again.
            if (ListMisc.member_of<string>(filename, preds))
            {
                cycleFormat = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, FSharpFunc<FSharpList<string>, Unit>>>(new ThrowOnInvokeUnitCycle(), new PrintfFormat<FSharpFunc<string, FSharpFunc<FSharpList<string>, Unit>>, Unit, string, Unit, Tuple<string, FSharpList<string>>>("nxcc: param file '%s' depends on %A (cycle)"));

                FSharpFunc<string, FSharpList<string>>.InvokeFast<Unit>(new UnitListCurryFactory(cycleFormat), filename, preds);
            }

            FSharpList<string> tokens = ArrayModule.ToList<string>(Nxcc.split(new StringReader(File.ReadAllText(filename))));

            return loop.Invoke(FSharpList<string>.Cons(filename, preds)).Invoke(tokens);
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

    /// <summary>
    /// Prefix test: any word beginning with --cytenia, such as --cytenia-x, is taken from the
    /// compiler's arguments and given to jaltadex_opt.
    /// </summary>
    [Serializable]
    internal class IsCyteniaOption : FSharpFunc<string, bool>
    {
        internal IsCyteniaOption()
        {
        }

        public override bool Invoke(string s)
        {
            return s.StartsWith("--cytenia");
        }
    }
}
