/*
 * Turns JSON values into x64 instruction case values for the I_XsM8d, I_XsM16d and I_XsM32d
 * families and two I_XsM64d cases, and builds source/destination operand pairs for 8-, 16- and
 * 32-bit memory destinations. Each dispatcher reads a case tag, which is the whole value when it
 * is a string or else its first array element. It looks the tag up in a table of (arity, parser)
 * pairs and passes the whole value to that parser when the element count fits. Case parsers either
 * return a fixed case or read a "K" field from the second element and wrap the parsed expression
 * in Lit. On an arity mismatch, a chain of curried wrappers feeds the tag, the actual count, the
 * expected count and the value into an F# format string, and the finished message goes to a
 * thrower.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Value = DataFormats.JSON.Value;

public static partial class AstIO
{
    internal partial class ExtractParserDispatch : FSharpFunc<Value, X64instr.I_XsM8d>
    {
        /// <summary>
        /// A bare string passes only for a zero-arity case; otherwise the array length must count
        /// the tag plus one slot per argument, so an arity-2 case needs ["Tag", a, b] of length 3.
        /// A tag absent from UnionCases makes the Dictionary indexer throw KeyNotFoundException
        /// before any arity check runs.
        /// </summary>
        public override X64instr.I_XsM8d Invoke(Value x)
        {
            Value ctag = x.IsString ? x : x[0];
            string sub_ctag = DataFormats.JSON.String_of_Value(ctag);
            Tuple<int, FSharpFunc<Value, X64instr.I_XsM8d>> entry = UnionCases[sub_ctag];
            int arity = entry.Item1;
            FSharpFunc<Value, X64instr.I_XsM8d> func = entry.Item2;
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
            {
                return func.Invoke(x);
            }
            // The placeholders take, in order, the tag, the actual element count, the expected
            // count (arity plus one) and the offending value printed with %A.
            var format = new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM8d>>>>, Unit, string, X64instr.I_XsM8d, Tuple<string, int, int, Value>>("parse error X64instr.I_XsM8d.%s: wrong arity: got %d expected %d (%A)");
            // The formatted message is handed to ParseErrorThrowerExtract rather than returned, so
            // this curried function carries the error path.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM8d>>>> fail = PrintfModule.PrintFormatToStringThen(new ParseErrorThrowerExtract(), format);
            // InvokeFast supplies all four format arguments in one call; for example, a
            // three-element array for an arity-1 case yields "got 3 expected 2".
            return FSharpFunc<string, int>.InvokeFast<int, Value, X64instr.I_XsM8d>(new CurriedExtractParserThreeArgs(fail), sub_ctag, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Builds a source/destination pair from an object's "S" and "D" fields, using the two injected
    /// parsers, for 8-bit memory destinations.
    /// </summary>
    [Serializable]
    internal class OperandPairM8Parser : FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.M8>>
    {
        public FSharpFunc<Value, X64instr.X> sourceParser;
        public FSharpFunc<Value, X64instr.M8> destParser;

        internal OperandPairM8Parser(FSharpFunc<Value, X64instr.X> sourceParser, FSharpFunc<Value, X64instr.M8> destParser)
        {
            this.sourceParser = sourceParser;
            this.destParser = destParser;
        }

        public override X64instr.Iargs_S_D<X64instr.X, X64instr.M8> Invoke(Value x)
        {
            // C# evaluates arguments left to right, so "S" is parsed before "D" and a failure in
            // the source surfaces first.
            return new X64instr.Iargs_S_D<X64instr.X, X64instr.M8>(sourceParser.Invoke(x["S"]), destParser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Ignores the tag at x[0], which the dispatcher has already matched; the immediate comes from
    /// the "K" field of the second element.
    /// </summary>
    [Serializable]
    internal class PextrwParser3 : FSharpFunc<Value, X64instr.I_XsM16d>
    {
        public FSharpFunc<Value, X64instr.Iexpr> keyParser;

        internal PextrwParser3(FSharpFunc<Value, X64instr.Iexpr> keyParser)
        {
            this.keyParser = keyParser;
        }

        public override X64instr.I_XsM16d Invoke(Value x)
        {
            // The parsed expression is wrapped in Lit before becoming the case argument, so the
            // result always holds a literal operand.
            return X64instr.I_XsM16d.NewPextrw(new X64instr.Lit(keyParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Same shape as the Pextrw parser: reads x[1]["K"] and builds the Vpextrw case with the
    /// expression wrapped in Lit.
    /// </summary>
    [Serializable]
    internal class VpextrwParser3 : FSharpFunc<Value, X64instr.I_XsM16d>
    {
        public FSharpFunc<Value, X64instr.Iexpr> keyParser;

        internal VpextrwParser3(FSharpFunc<Value, X64instr.Iexpr> keyParser)
        {
            this.keyParser = keyParser;
        }

        public override X64instr.I_XsM16d Invoke(Value x)
        {
            return X64instr.I_XsM16d.NewVpextrw(new X64instr.Lit(keyParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Last step of the 16-bit error path: receives the formatted message and raises a plain
    /// Exception, so its I_XsM16d return type is never produced.
    /// </summary>
    [Serializable]
    internal class ParseErrorThrower16 : FSharpFunc<string, X64instr.I_XsM16d>
    {
        internal ParseErrorThrower16()
        {
        }

        public override X64instr.I_XsM16d Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Final link of the error chain: forwards the offending value to the function left after the
    /// tag and both counts are applied, which is when the message is completed and thrown.
    /// </summary>
    [Serializable]
    internal class ArgumentWrapper16 : FSharpFunc<Value, X64instr.I_XsM16d>
    {
        public FSharpFunc<Value, X64instr.I_XsM16d> innerParser;

        internal ArgumentWrapper16(FSharpFunc<Value, X64instr.I_XsM16d> innerParser)
        {
            this.innerParser = innerParser;
        }

        public override X64instr.I_XsM16d Invoke(Value value)
        {
            return innerParser.Invoke(value);
        }
    }

    /// <summary>
    /// Takes the expected count, the third format argument, and wraps what remains so only the
    /// value is still to be supplied.
    /// </summary>
    [Serializable]
    internal class Partial16Arg3 : FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>>
    {
        public FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>> innerCurried;

        internal Partial16Arg3(FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>> innerCurried)
        {
            this.innerCurried = innerCurried;
        }

        public override FSharpFunc<Value, X64instr.I_XsM16d> Invoke(int expected)
        {
            return new ArgumentWrapper16(innerCurried.Invoke(expected));
        }
    }

    /// <summary>
    /// Takes the actual element count, the second format argument, and passes the remainder on to
    /// Partial16Arg3.
    /// </summary>
    [Serializable]
    internal class Partial16Arg2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>>>
    {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>>> innerCurried;

        internal Partial16Arg2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>>> innerCurried)
        {
            this.innerCurried = innerCurried;
        }

        public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>> Invoke(int got)
        {
            return new Partial16Arg3(innerCurried.Invoke(got));
        }
    }

    /// <summary>
    /// Entry of the curried chain: takes the case tag for %s, so the wrappers apply the arguments
    /// in the order %s, %d, %d, %A.
    /// </summary>
    [Serializable]
    internal class Partial16Arg1 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>>>>
    {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>>>> innerCurried;

        internal Partial16Arg1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>>>> innerCurried)
        {
            this.innerCurried = innerCurried;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>>> Invoke(string caseName)
        {
            return new Partial16Arg2(innerCurried.Invoke(caseName));
        }
    }

    /// <summary>
    /// Same tag-then-arity dispatch as the extract dispatcher, but the case table is supplied at
    /// construction instead of read from a shared field.
    /// </summary>
    [Serializable]
    internal class OpcodeDispatch16 : FSharpFunc<Value, X64instr.I_XsM16d>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_XsM16d>>> CaseTable;

        internal OpcodeDispatch16(Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_XsM16d>>> caseTable)
        {
            this.CaseTable = caseTable;
        }

        /// <summary>
        /// Arity is stored without the tag, hence the plus-one comparison; an arity-0 case also
        /// accepts a one-element array such as ["Tag"].
        /// </summary>
        public override X64instr.I_XsM16d Invoke(Value x)
        {
            Value ctag = x.IsString ? x : x[0];
            string sub_ctag = DataFormats.JSON.String_of_Value(ctag);
            Tuple<int, FSharpFunc<Value, X64instr.I_XsM16d>> entry = CaseTable[sub_ctag];
            int arity = entry.Item1;
            FSharpFunc<Value, X64instr.I_XsM16d> func = entry.Item2;
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
            {
                return func.Invoke(x);
            }
            // Same message layout as the other dispatchers, differing only in the type name it
            // prints.
            var format = new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>>>>, Unit, string, X64instr.I_XsM16d, Tuple<string, int, int, Value>>("parse error X64instr.I_XsM16d.%s: wrong arity: got %d expected %d (%A)");
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM16d>>>> fail = PrintfModule.PrintFormatToStringThen(new ParseErrorThrower16(), format);
            // Written as a return only for typing; the thrower at the end of the chain raises
            // before any value comes back.
            return FSharpFunc<string, int>.InvokeFast<int, Value, X64instr.I_XsM16d>(new Partial16Arg1(fail), sub_ctag, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Same as the 8-bit pair parser but with a 16-bit memory destination; "S" is again parsed
    /// before "D".
    /// </summary>
    [Serializable]
    internal class OperandPairM16Parser : FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.M16>>
    {
        public FSharpFunc<Value, X64instr.X> sourceParser;
        public FSharpFunc<Value, X64instr.M16> destParser;

        internal OperandPairM16Parser(FSharpFunc<Value, X64instr.X> sourceParser, FSharpFunc<Value, X64instr.M16> destParser)
        {
            this.sourceParser = sourceParser;
            this.destParser = destParser;
        }

        public override X64instr.Iargs_S_D<X64instr.X, X64instr.M16> Invoke(Value x)
        {
            return new X64instr.Iargs_S_D<X64instr.X, X64instr.M16>(sourceParser.Invoke(x["S"]), destParser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Builds the Extractps case from the "K" field of the second array element, wrapped in Lit.
    /// </summary>
    [Serializable]
    internal class ExtractpsParser3 : FSharpFunc<Value, X64instr.I_XsM32d>
    {
        public FSharpFunc<Value, X64instr.Iexpr> keyParser;

        internal ExtractpsParser3(FSharpFunc<Value, X64instr.Iexpr> keyParser)
        {
            this.keyParser = keyParser;
        }

        public override X64instr.I_XsM32d Invoke(Value x)
        {
            return X64instr.I_XsM32d.NewExtractps(new X64instr.Lit(keyParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Vector-form twin of the Extractps parser, reading the same x[1]["K"] position.
    /// </summary>
    [Serializable]
    internal class VextractpsParser3 : FSharpFunc<Value, X64instr.I_XsM32d>
    {
        public FSharpFunc<Value, X64instr.Iexpr> keyParser;

        internal VextractpsParser3(FSharpFunc<Value, X64instr.Iexpr> keyParser)
        {
            this.keyParser = keyParser;
        }

        public override X64instr.I_XsM32d Invoke(Value x)
        {
            return X64instr.I_XsM32d.NewVextractps(new X64instr.Lit(keyParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Ignores its input entirely; the dispatcher has already checked the arity, so only the tag
    /// chose this case.
    /// </summary>
    [Serializable]
    internal class MovdParser2 : FSharpFunc<Value, X64instr.I_XsM32d>
    {
        internal MovdParser2()
        {
        }

        public override X64instr.I_XsM32d Invoke(Value x)
        {
            return X64instr.I_XsM32d.Movd;
        }
    }

    /// <summary>
    /// Returns the fixed Vmovd case without reading the value.
    /// </summary>
    [Serializable]
    internal class VmovdParser2 : FSharpFunc<Value, X64instr.I_XsM32d>
    {
        internal VmovdParser2()
        {
        }

        public override X64instr.I_XsM32d Invoke(Value x)
        {
            return X64instr.I_XsM32d.Vmovd;
        }
    }

    /// <summary>
    /// Returns the fixed Movntss case; nothing beyond the tag is consulted.
    /// </summary>
    [Serializable]
    internal class MovntssParser : FSharpFunc<Value, X64instr.I_XsM32d>
    {
        internal MovntssParser()
        {
        }

        public override X64instr.I_XsM32d Invoke(Value x)
        {
            return X64instr.I_XsM32d.Movntss;
        }
    }

    /// <summary>
    /// Returns the fixed Movss case without reading the value.
    /// </summary>
    [Serializable]
    internal class MovssParser : FSharpFunc<Value, X64instr.I_XsM32d>
    {
        internal MovssParser()
        {
        }

        public override X64instr.I_XsM32d Invoke(Value x)
        {
            return X64instr.I_XsM32d.Movss;
        }
    }

    /// <summary>
    /// Returns the fixed Vmovss case without reading the value.
    /// </summary>
    [Serializable]
    internal class VmovssParser : FSharpFunc<Value, X64instr.I_XsM32d>
    {
        internal VmovssParser()
        {
        }

        public override X64instr.I_XsM32d Invoke(Value x)
        {
            return X64instr.I_XsM32d.Vmovss;
        }
    }

    /// <summary>
    /// Reads the immediate from x[1]["K"], so a value shaped ["Tag", {"K": ...}] is expected; the
    /// result holds it as a Lit.
    /// </summary>
    [Serializable]
    internal class PextrdParser2 : FSharpFunc<Value, X64instr.I_XsM32d>
    {
        public FSharpFunc<Value, X64instr.Iexpr> keyParser;

        internal PextrdParser2(FSharpFunc<Value, X64instr.Iexpr> keyParser)
        {
            this.keyParser = keyParser;
        }

        public override X64instr.I_XsM32d Invoke(Value x)
        {
            return X64instr.I_XsM32d.NewPextrd(new X64instr.Lit(keyParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Vector-form twin of the Pextrd parser, reading the same x[1]["K"] position.
    /// </summary>
    [Serializable]
    internal class VpextrdParser2 : FSharpFunc<Value, X64instr.I_XsM32d>
    {
        public FSharpFunc<Value, X64instr.Iexpr> keyParser;

        internal VpextrdParser2(FSharpFunc<Value, X64instr.Iexpr> keyParser)
        {
            this.keyParser = keyParser;
        }

        public override X64instr.I_XsM32d Invoke(Value x)
        {
            return X64instr.I_XsM32d.NewVpextrd(new X64instr.Lit(keyParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Receives the finished 32-bit-family message and raises a plain Exception, so it never
    /// returns a case.
    /// </summary>
    [Serializable]
    internal class ParseErrorThrower323 : FSharpFunc<string, X64instr.I_XsM32d>
    {
        internal ParseErrorThrower323()
        {
        }

        public override X64instr.I_XsM32d Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Last link of the 32-bit error chain: supplying the value completes the message, which then
    /// reaches ParseErrorThrower323.
    /// </summary>
    [Serializable]
    internal class ArgumentWrapper32 : FSharpFunc<Value, X64instr.I_XsM32d>
    {
        public FSharpFunc<Value, X64instr.I_XsM32d> innerParser;

        internal ArgumentWrapper32(FSharpFunc<Value, X64instr.I_XsM32d> innerParser)
        {
            this.innerParser = innerParser;
        }

        public override X64instr.I_XsM32d Invoke(Value value)
        {
            return innerParser.Invoke(value);
        }
    }

    /// <summary>
    /// Applies the expected count and leaves only the value to be supplied.
    /// </summary>
    [Serializable]
    internal class Partial32Arg3 : FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>>
    {
        public FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>> innerCurried;

        internal Partial32Arg3(FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>> innerCurried)
        {
            this.innerCurried = innerCurried;
        }

        public override FSharpFunc<Value, X64instr.I_XsM32d> Invoke(int expected)
        {
            return new ArgumentWrapper32(innerCurried.Invoke(expected));
        }
    }

    /// <summary>
    /// Applies the actual element count, then hands the rest to Partial32Arg3.
    /// </summary>
    [Serializable]
    internal class Partial32Arg2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>>>
    {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>>> innerCurried;

        internal Partial32Arg2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>>> innerCurried)
        {
            this.innerCurried = innerCurried;
        }

        public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>> Invoke(int got)
        {
            return new Partial32Arg3(innerCurried.Invoke(got));
        }
    }

    /// <summary>
    /// Starts the 32-bit chain with the case tag, keeping the same argument order as the format
    /// string.
    /// </summary>
    [Serializable]
    internal class Partial32Arg1 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>>>>
    {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>>>> innerCurried;

        internal Partial32Arg1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>>>> innerCurried)
        {
            this.innerCurried = innerCurried;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>>> Invoke(string caseName)
        {
            return new Partial32Arg2(innerCurried.Invoke(caseName));
        }
    }

    /// <summary>
    /// Dispatcher for the 32-bit family; its table, given at construction, maps each tag to its
    /// arity and parser.
    /// </summary>
    [Serializable]
    internal class OpcodeDispatch32 : FSharpFunc<Value, X64instr.I_XsM32d>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_XsM32d>>> CaseTable;

        internal OpcodeDispatch32(Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_XsM32d>>> caseTable)
        {
            this.CaseTable = caseTable;
        }

        /// <summary>
        /// An unknown tag throws KeyNotFoundException from the table lookup; a known tag with a bad
        /// element count goes to the formatted-error path.
        /// </summary>
        public override X64instr.I_XsM32d Invoke(Value x)
        {
            Value ctag = x.IsString ? x : x[0];
            string sub_ctag = DataFormats.JSON.String_of_Value(ctag);
            Tuple<int, FSharpFunc<Value, X64instr.I_XsM32d>> entry = CaseTable[sub_ctag];
            int arity = entry.Item1;
            FSharpFunc<Value, X64instr.I_XsM32d> func = entry.Item2;
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
            {
                return func.Invoke(x);
            }
            // The message names I_XsM32d so the failing family can be told apart from the 8- and
            // 16-bit dispatchers.
            var format = new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>>>>, Unit, string, X64instr.I_XsM32d, Tuple<string, int, int, Value>>("parse error X64instr.I_XsM32d.%s: wrong arity: got %d expected %d (%A)");
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM32d>>>> fail = PrintfModule.PrintFormatToStringThen(new ParseErrorThrower323(), format);
            // Never returns normally; the chain ends in ParseErrorThrower323, which throws.
            return FSharpFunc<string, int>.InvokeFast<int, Value, X64instr.I_XsM32d>(new Partial32Arg1(fail), sub_ctag, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Same as the other pair parsers but with a 32-bit memory destination; "S" is parsed before
    /// "D".
    /// </summary>
    [Serializable]
    internal class OperandPairM32Parser : FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.M32>>
    {
        public FSharpFunc<Value, X64instr.X> sourceParser;
        public FSharpFunc<Value, X64instr.M32> destParser;

        internal OperandPairM32Parser(FSharpFunc<Value, X64instr.X> sourceParser, FSharpFunc<Value, X64instr.M32> destParser)
        {
            this.sourceParser = sourceParser;
            this.destParser = destParser;
        }

        public override X64instr.Iargs_S_D<X64instr.X, X64instr.M32> Invoke(Value x)
        {
            return new X64instr.Iargs_S_D<X64instr.X, X64instr.M32>(sourceParser.Invoke(x["S"]), destParser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Returns the fixed Movhpd case and ignores its input value.
    /// </summary>
    [Serializable]
    internal class MovhpdParser : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        internal MovhpdParser()
        {
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return X64instr.I_XsM64d.Movhpd;
        }
    }

    [Serializable]
    internal partial class MovhpsMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        /// <summary>
        /// Takes no arguments and stores nothing.
        /// </summary>
        internal MovhpsMapper()
        {
        }
    }
}
