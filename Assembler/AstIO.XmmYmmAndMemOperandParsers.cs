/*
 * Decodes parsed JSON values into the 64-bit register, Xmm, Ymm and memory operand cases of
 * X64instr. Each dispatcher takes the case tag from a bare string or from element 0 of an array.
 * It looks the tag up in a table of arity and parser, and passes the whole value to that parser
 * when the arity fits. On a mismatch it builds an F# printf format and feeds the tag, the actual
 * length, the expected length and the value through a chain of curried wrappers. The chain ends in
 * a continuation that throws with the formatted text. The single-case builders read their
 * arguments by position from x[1] onward, because x[0] holds the tag.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using static X64instr;
using N = DataFormats.JSON;
using Ymm = X64instr.Y;
using Xmm = X64instr.X;
using Reg32 = X64instr.R32;
using Reg64 = X64instr.R64;

public static partial class AstIO
{
    internal partial class QuadOperandDispatcher : FSharpFunc<N.Value, Reg64>
    {
        /// <summary>
        /// Uses the same tag lookup and arity test as XNameDispatcher, but the table is M7_UCdict
        /// and the error path runs through QuadErrorHandler and QuadParserCurry1. An unknown tag
        /// makes the Dictionary indexer throw KeyNotFoundException before any arity check.
        /// </summary>
        public override Reg64 Invoke(N.Value x)
        {
            N.Value tagValue = x.IsString ? x : x[0];
            string tag = N.String_of_Value(tagValue);
            Tuple<int, FSharpFunc<N.Value, Reg64>> entry = M7_UCdict[tag];
            int arity = entry.Item1;
            FSharpFunc<N.Value, Reg64> parser = entry.Item2;
            // A bare string is accepted only for zero-argument cases. Otherwise the array must
            // hold the tag plus exactly arity arguments, so an arity-1 case needs length 2 and an
            // arity-3 case needs length 4.
            bool arityMatches = (x.IsString && arity == 0) || x.Length == arity + 1;
            if (arityMatches)
                return parser.Invoke(x);

            // PrintFormatToStringThen formats the text and hands it to a continuation instead of
            // returning it. The format's type parameters fix the argument order as string, int,
            // int, value.
            var format = new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Reg64>>>>, Unit, string, Reg64, Tuple<string, int, int, N.Value>>(
                "parse error X64instr.R64.%s: wrong arity: got %d expected %d (%A)");
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Reg64>>>> report =
                PrintfModule.PrintFormatToStringThen<Reg64, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Reg64>>>>>(
                    new QuadErrorHandler(), format);
            // Arguments are applied in the format's order, %s then %d, %d, %A, so got is the raw
            // length and expected is arity + 1. The handler throws, so this return never produces
            // a register.
            return new QuadParserCurry1(report).Invoke(tag).Invoke(x.Length).Invoke(arity + 1).Invoke(x);
        }
    }

    /// <summary>
    /// Builds X128 from the integer at x[1], relying on the dispatcher's length check having
    /// already confirmed that x[0] is the tag and x[1] the only argument.
    /// </summary>
    [Serializable]
    internal class X128Builder : FSharpFunc<N.Value, Xmm>
    {
        internal X128Builder()
        {
        }

        public override Xmm Invoke(N.Value x)
        {
            return Xmm.NewX128(N.Int32_of_Value(x[1]));
        }
    }

    [Serializable]
    internal class XArityError : FSharpFunc<string, Xmm>
    {
        internal XArityError()
        {
        }

        public override Xmm Invoke(string message)
        {
            // This is the continuation that receives the formatted arity message. It always
            // throws, so it never produces an Xmm.
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Last link of the error chain: it forwards the N.Value to the function left after name, got
    /// and expected were applied, which completes the format and runs the throwing continuation.
    /// </summary>
    [Serializable]
    internal class XPartialApply1 : FSharpFunc<N.Value, Xmm>
    {
        public FSharpFunc<N.Value, Xmm> Inner;

        internal XPartialApply1(FSharpFunc<N.Value, Xmm> inner)
        {
            Inner = inner;
        }

        public override Xmm Invoke(N.Value value)
        {
            return Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Applies the expected length, the second %d, and wraps the remainder so that the value can be
    /// supplied last.
    /// </summary>
    [Serializable]
    internal class XCurriedInt1 : FSharpFunc<int, FSharpFunc<N.Value, Xmm>>
    {
        public FSharpFunc<int, FSharpFunc<N.Value, Xmm>> Inner;

        internal XCurriedInt1(FSharpFunc<int, FSharpFunc<N.Value, Xmm>> inner)
        {
            Inner = inner;
        }

        public override FSharpFunc<N.Value, Xmm> Invoke(int expected)
        {
            return new XPartialApply1(Inner.Invoke(expected));
        }
    }

    /// <summary>
    /// Applies the actual array length, the first %d, to the function left after the case name was
    /// applied.
    /// </summary>
    [Serializable]
    internal class XCurriedInt2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Xmm>>>
    {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Xmm>>> Inner;

        internal XCurriedInt2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Xmm>>> inner)
        {
            Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<N.Value, Xmm>> Invoke(int got)
        {
            return new XCurriedInt1(Inner.Invoke(got));
        }
    }

    /// <summary>
    /// Entry of the X error chain, which applies the case name for %s. Each wrapper keeps the
    /// partially applied remainder in Inner, so the four Invoke calls must come in the order name,
    /// got, expected, value.
    /// </summary>
    [Serializable]
    internal class XCurriedName : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Xmm>>>>
    {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Xmm>>>> Inner;

        internal XCurriedName(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Xmm>>>> inner)
        {
            Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Xmm>>> Invoke(string caseName)
        {
            return new XCurriedInt2(Inner.Invoke(caseName));
        }
    }

    [Serializable]
    internal class XNameDispatcher : FSharpFunc<N.Value, Xmm>
    {
        /// <summary>
        /// Maps each X case name to its argument count and to the parser for that case. A tag that
        /// is not in the table makes the indexer throw KeyNotFoundException.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<N.Value, Xmm>>> CaseTable;

        internal XNameDispatcher(Dictionary<string, Tuple<int, FSharpFunc<N.Value, Xmm>>> caseTable)
        {
            CaseTable = caseTable;
        }

        public override Xmm Invoke(N.Value x)
        {
            // When x is a string it is itself the tag, which covers cases with no arguments;
            // otherwise the tag is the array's first element.
            N.Value tagValue = x.IsString ? x : x[0];
            string tag = N.String_of_Value(tagValue);
            Tuple<int, FSharpFunc<N.Value, Xmm>> entry = CaseTable[tag];
            int arity = entry.Item1;
            FSharpFunc<N.Value, Xmm> parser = entry.Item2;
            // For an array such as ["X128", 5] the length is 2, so a table arity of 1 matches and
            // the parser receives the whole array, tag included.
            bool arityMatches = (x.IsString && arity == 0) || x.Length == arity + 1;
            if (arityMatches)
                return parser.Invoke(x);

            var format = new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Xmm>>>>, Unit, string, Xmm, Tuple<string, int, int, N.Value>>(
                "parse error X64instr.X.%s: wrong arity: got %d expected %d (%A)");
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Xmm>>>> report =
                PrintfModule.PrintFormatToStringThen<Xmm, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Xmm>>>>>(
                    new XArityError(), format);
            // A length-3 array for an arity-1 case yields the message "got 3 expected 2", which
            // XArityError throws as a plain Exception.
            return new XCurriedName(report).Invoke(tag).Invoke(x.Length).Invoke(arity + 1).Invoke(x);
        }
    }

    /// <summary>
    /// Ymm counterpart of X128Builder, reading the integer at x[1] into Y256.
    /// </summary>
    [Serializable]
    internal class Y256Builder : FSharpFunc<N.Value, Ymm>
    {
        internal Y256Builder()
        {
        }

        public override Ymm Invoke(N.Value x)
        {
            return Ymm.NewY256(N.Int32_of_Value(x[1]));
        }
    }

    [Serializable]
    internal class YArityError : FSharpFunc<string, Ymm>
    {
        internal YArityError()
        {
        }

        public override Ymm Invoke(string message)
        {
            // This is the continuation that receives the formatted arity message. It always
            // throws, so it never produces a Ymm.
            throw new Exception(message);
        }
    }

    /// <summary>
    /// The Y chain mirrors the X chain with Ymm as the final result type. Only YArityError affects
    /// the outcome, by throwing.
    /// </summary>
    [Serializable]
    internal class YPartialApply1 : FSharpFunc<N.Value, Ymm>
    {
        public FSharpFunc<N.Value, Ymm> Inner;

        internal YPartialApply1(FSharpFunc<N.Value, Ymm> inner)
        {
            Inner = inner;
        }

        public override Ymm Invoke(N.Value value)
        {
            return Inner.Invoke(value);
        }
    }

    [Serializable]
    internal class YCurriedInt1 : FSharpFunc<int, FSharpFunc<N.Value, Ymm>>
    {
        public FSharpFunc<int, FSharpFunc<N.Value, Ymm>> Inner;

        internal YCurriedInt1(FSharpFunc<int, FSharpFunc<N.Value, Ymm>> inner)
        {
            Inner = inner;
        }

        public override FSharpFunc<N.Value, Ymm> Invoke(int expected)
        {
            return new YPartialApply1(Inner.Invoke(expected));
        }
    }

    [Serializable]
    internal class YCurriedInt2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Ymm>>>
    {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Ymm>>> Inner;

        internal YCurriedInt2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Ymm>>> inner)
        {
            Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<N.Value, Ymm>> Invoke(int got)
        {
            return new YCurriedInt1(Inner.Invoke(got));
        }
    }

    [Serializable]
    internal class YCurriedName : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Ymm>>>>
    {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Ymm>>>> Inner;

        internal YCurriedName(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Ymm>>>> inner)
        {
            Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Ymm>>> Invoke(string caseName)
        {
            return new YCurriedInt2(Inner.Invoke(caseName));
        }
    }

    [Serializable]
    internal class YNameDispatcher : FSharpFunc<N.Value, Ymm>
    {
        /// <summary>
        /// Same shape as XNameDispatcher.CaseTable, but keyed by Y case names and producing Ymm
        /// parsers.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<N.Value, Ymm>>> CaseTable;

        internal YNameDispatcher(Dictionary<string, Tuple<int, FSharpFunc<N.Value, Ymm>>> caseTable)
        {
            CaseTable = caseTable;
        }

        /// <summary>
        /// Follows the X dispatcher step for step. Its message carries the X64instr.Y prefix, so
        /// errors name the union that failed.
        /// </summary>
        public override Ymm Invoke(N.Value x)
        {
            N.Value tagValue = x.IsString ? x : x[0];
            string tag = N.String_of_Value(tagValue);
            Tuple<int, FSharpFunc<N.Value, Ymm>> entry = CaseTable[tag];
            int arity = entry.Item1;
            FSharpFunc<N.Value, Ymm> parser = entry.Item2;
            bool arityMatches = (x.IsString && arity == 0) || x.Length == arity + 1;
            if (arityMatches)
                return parser.Invoke(x);

            var format = new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Ymm>>>>, Unit, string, Ymm, Tuple<string, int, int, N.Value>>(
                "parse error X64instr.Y.%s: wrong arity: got %d expected %d (%A)");
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Ymm>>>> report =
                PrintfModule.PrintFormatToStringThen<Ymm, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, Ymm>>>>>(
                    new YArityError(), format);
            return new YCurriedName(report).Invoke(tag).Invoke(x.Length).Invoke(arity + 1).Invoke(x);
        }
    }

    /// <summary>
    /// Parses the single argument at x[1] with the shared Operand parser and wraps the result as K.
    /// Eip32OperandBuilder and Rip64OperandBuilder follow the same pattern for K32eip and K64rip.
    /// </summary>
    [Serializable]
    internal class KOperandBuilder : FSharpFunc<N.Value, X64instr.M>
    {
        public FSharpFunc<N.Value, Iexpr> Operand;

        internal KOperandBuilder(FSharpFunc<N.Value, Iexpr> operand)
        {
            Operand = operand;
        }

        public override X64instr.M Invoke(N.Value x)
        {
            return X64instr.M.NewK(Operand.Invoke(x[1]));
        }
    }

    /// <summary>
    /// Like KOperandBuilder, but the parsed x[1] expression becomes a K32eip case.
    /// </summary>
    [Serializable]
    internal class Eip32OperandBuilder : FSharpFunc<N.Value, X64instr.M>
    {
        public FSharpFunc<N.Value, Iexpr> Operand;

        internal Eip32OperandBuilder(FSharpFunc<N.Value, Iexpr> operand)
        {
            Operand = operand;
        }

        public override X64instr.M Invoke(N.Value x)
        {
            return X64instr.M.NewK32eip(Operand.Invoke(x[1]));
        }
    }

    /// <summary>
    /// Like KOperandBuilder, but the parsed x[1] expression becomes a K64rip case.
    /// </summary>
    [Serializable]
    internal class Rip64OperandBuilder : FSharpFunc<N.Value, X64instr.M>
    {
        public FSharpFunc<N.Value, Iexpr> Operand;

        internal Rip64OperandBuilder(FSharpFunc<N.Value, Iexpr> operand)
        {
            Operand = operand;
        }

        public override X64instr.M Invoke(N.Value x)
        {
            return X64instr.M.NewK64rip(Operand.Invoke(x[1]));
        }
    }

    /// <summary>
    /// Reads three positional arguments, x[1] through Operand, x[2] through BaseParser and x[3]
    /// through IndexParser, so the array must have length 4. Base and index come back as options,
    /// so either one can be None.
    /// </summary>
    [Serializable]
    internal class EA32Builder : FSharpFunc<N.Value, X64instr.M>
    {
        public FSharpFunc<N.Value, Iexpr> Operand;
        public FSharpFunc<N.Value, FSharpOption<EAbase<Reg32>>> BaseParser;
        public FSharpFunc<N.Value, FSharpOption<EAscaledIndex<Reg32>>> IndexParser;

        internal EA32Builder(
            FSharpFunc<N.Value, Iexpr> operand,
            FSharpFunc<N.Value, FSharpOption<EAbase<Reg32>>> baseParser,
            FSharpFunc<N.Value, FSharpOption<EAscaledIndex<Reg32>>> indexParser)
        {
            Operand = operand;
            BaseParser = baseParser;
            IndexParser = indexParser;
        }

        public override X64instr.M Invoke(N.Value x)
        {
            // The three parsers run left to right, so a failure in Operand is raised before the
            // base or index is examined.
            return X64instr.M.NewEA32(Operand.Invoke(x[1]), BaseParser.Invoke(x[2]), IndexParser.Invoke(x[3]));
        }
    }

    /// <summary>
    /// Same layout as EA32Builder, with Reg64 base and index parsers, producing EA64.
    /// </summary>
    [Serializable]
    internal class EA64Builder : FSharpFunc<N.Value, X64instr.M>
    {
        public FSharpFunc<N.Value, Iexpr> Operand;
        public FSharpFunc<N.Value, FSharpOption<EAbase<Reg64>>> BaseParser;
        public FSharpFunc<N.Value, FSharpOption<EAscaledIndex<Reg64>>> IndexParser;

        internal EA64Builder(
            FSharpFunc<N.Value, Iexpr> operand,
            FSharpFunc<N.Value, FSharpOption<EAbase<Reg64>>> baseParser,
            FSharpFunc<N.Value, FSharpOption<EAscaledIndex<Reg64>>> indexParser)
        {
            Operand = operand;
            BaseParser = baseParser;
            IndexParser = indexParser;
        }

        public override X64instr.M Invoke(N.Value x)
        {
            return X64instr.M.NewEA64(Operand.Invoke(x[1]), BaseParser.Invoke(x[2]), IndexParser.Invoke(x[3]));
        }
    }

    [Serializable]
    internal class MArityError : FSharpFunc<string, X64instr.M>
    {
        internal MArityError()
        {
        }

        /// <summary>
        /// Ends the M error chain by throwing the formatted arity message as a plain Exception. The
        /// M return type exists only to match the printf continuation signature.
        /// </summary>
        public override X64instr.M Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    /// <summary>
    /// The M chain of MCurriedName, MCurriedInt2, MCurriedInt1 and MPartialApply1 mirrors the X and
    /// Y chains for memory operands.
    /// </summary>
    [Serializable]
    internal class MPartialApply1 : FSharpFunc<N.Value, X64instr.M>
    {
        public FSharpFunc<N.Value, X64instr.M> Inner;

        internal MPartialApply1(FSharpFunc<N.Value, X64instr.M> inner)
        {
            Inner = inner;
        }

        public override X64instr.M Invoke(N.Value value)
        {
            return Inner.Invoke(value);
        }
    }

    [Serializable]
    internal class MCurriedInt1 : FSharpFunc<int, FSharpFunc<N.Value, X64instr.M>>
    {
        public FSharpFunc<int, FSharpFunc<N.Value, X64instr.M>> Inner;

        internal MCurriedInt1(FSharpFunc<int, FSharpFunc<N.Value, X64instr.M>> inner)
        {
            Inner = inner;
        }

        /// <summary>
        /// Applies the expected length and wraps the remainder so that the final N.Value goes
        /// through MPartialApply1.
        /// </summary>
        public override FSharpFunc<N.Value, X64instr.M> Invoke(int expected)
        {
            return new MPartialApply1(Inner.Invoke(expected));
        }
    }

    [Serializable]
    internal class MCurriedInt2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, X64instr.M>>>
    {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, X64instr.M>>> Inner;

        internal MCurriedInt2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, X64instr.M>>> inner)
        {
            Inner = inner;
        }

        /// <summary>
        /// Applies the actual length and returns MCurriedInt1, which waits for the expected length.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<N.Value, X64instr.M>> Invoke(int got)
        {
            return new MCurriedInt1(Inner.Invoke(got));
        }
    }

    /// <summary>
    /// Applies the case name first and returns MCurriedInt2, which then takes got, then expected,
    /// then the value.
    /// </summary>
    [Serializable]
    internal class MCurriedName : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, X64instr.M>>>>
    {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, X64instr.M>>>> Inner;

        internal MCurriedName(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, X64instr.M>>>> inner)
        {
            Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<N.Value, X64instr.M>>> Invoke(string caseName)
        {
            return new MCurriedInt2(Inner.Invoke(caseName));
        }
    }
}
