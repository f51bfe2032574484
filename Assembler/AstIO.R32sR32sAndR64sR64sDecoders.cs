/*
 * Decodes JSON values into x64 instructions whose two operands are registers of the same width,
 * with one set of types each for the 16-, 32- and 64-bit forms. Each opcode parser takes the case
 * name from a bare string or from element 0 of an array. It looks the name up in a table of
 * operand counts and case decoders, and calls the decoder when the element count matches. On a
 * mismatch it builds an F# printf format whose final continuation throws, then feeds in the name,
 * the counts and the value through a chain of one-argument closures, each applying one argument
 * and wrapping the rest. The constant classes act as decoders for operand-free cases, and the
 * operand-pair parsers read fields S1 and S2 with a shared register parser.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using JSON = DataFormats.JSON;

public static partial class AstIO
{
    internal partial class R16ArityClosureLevel3 : FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>
    {
        /// <summary>
        /// Stores the rest of the 16-bit arity-error formatter after the case name and the element
        /// count found have been applied; it still needs the expected count and the JSON value.
        /// </summary>
        internal R16ArityClosureLevel3(FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>> inner)
        {
            this.Inner = inner;
        }

        /// <summary>
        /// Applies the expected count and wraps what remains, a function of the JSON value alone,
        /// in R16ArityWrapper, so the last argument is also supplied through a closure object.
        /// </summary>
        public override FSharpFunc<JSON.Value, X64instr.I_R16sR16s> Invoke(int expected)
        {
            FSharpFunc<JSON.Value, X64instr.I_R16sR16s> next = Inner.Invoke(expected);
            return new AstIO.R16ArityWrapper(next);
        }
    }

    /// <summary>
    /// Second stage of the 16-bit arity-error chain: it holds the formatter with the case name
    /// already applied, and each Invoke fixes the element count actually found.
    /// </summary>
    [Serializable]
    internal class R16sPartialWithTwoInts : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>> Inner;

        internal R16sPartialWithTwoInts(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>> inner)
        {
            this.Inner = inner;
        }

        /// <summary>
        /// Applies the count found and passes the rest to R16ArityClosureLevel3, which takes the
        /// expected count next.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>> Invoke(int got)
        {
            FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>> next = Inner.Invoke(got);
            return new AstIO.R16ArityClosureLevel3(next);
        }
    }

    /// <summary>
    /// Entry stage of the 16-bit arity-error chain, built around the whole formatter; the
    /// InvokeFast call in R16sOpcodeParser drives it with all four arguments in order.
    /// </summary>
    [Serializable]
    internal class R16sArityErrorNameStage : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>>> Inner;

        internal R16sArityErrorNameStage(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>>> inner)
        {
            this.Inner = inner;
        }

        /// <summary>
        /// Fixes the case name, which fills the %s of the message, and hands the rest to
        /// R16sPartialWithTwoInts.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>> Invoke(string caseName)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>> next = Inner.Invoke(caseName);
            return new AstIO.R16sPartialWithTwoInts(next);
        }
    }

    /// <summary>
    /// Top-level decoder for the 16-bit register-pair instruction type; CaseTable maps each case
    /// name to its operand count and to the decoder that builds that case from the full JSON value.
    /// </summary>
    [Serializable]
    internal class R16sOpcodeParser : FSharpFunc<JSON.Value, X64instr.I_R16sR16s>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>> CaseTable;

        internal R16sOpcodeParser(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>> caseTable)
        {
            this.CaseTable = caseTable;
        }

        public override X64instr.I_R16sR16s Invoke(JSON.Value x)
        {
            // A bare JSON string names a case with no operands; any other value is indexed as an
            // array whose element 0 holds the case name.
            JSON.Value tag = x.IsString ? x : x[0];
            string caseName = JSON.String_of_Value(tag);
            // The Dictionary indexer throws KeyNotFoundException for a name with no entry, so an
            // unknown case fails here, before any arity check.
            Tuple<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>> matchValue = CaseTable[caseName];
            int arity = matchValue.Item1;
            FSharpFunc<JSON.Value, X64instr.I_R16sR16s> f = matchValue.Item2;
            // The array holds the name plus one element per operand. For a case listed with arity
            // 1, [name, args] has Length 2, which equals 1 + 1, and is accepted; [name] alone has
            // Length 1 and falls through to the error. A bare string passes only when the listed
            // arity is 0.
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
            {
                // The case decoder receives the whole value, name included, not just the operand
                // elements.
                return f.Invoke(x);
            }
            // PrintFormatToStringThen renders the message and passes the string to the
            // R16ErrorThrower continuation; the instruction type appears as the result type only
            // so the chain matches this method's return type.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>>> format =
                PrintfModule.PrintFormatToStringThen<X64instr.I_R16sR16s, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>>>>(
                    new AstIO.R16ErrorThrower(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R16sR16s>>>>, Unit, string, X64instr.I_R16sR16s, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_R16sR16s.%s: wrong arity: got %d expected %d (%A)"));
            // Supplies the name, the count found, the expected count and the value, in the order
            // of %s %d %d %A. Expected is arity + 1 so that it counts the name just as Length
            // does; a one-operand case given [name] reports got 1 expected 2.
            return FSharpFunc<string, int>.InvokeFast<int, JSON.Value, X64instr.I_R16sR16s>(new AstIO.R16sArityErrorNameStage(format), caseName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Decodes the operand object of a 16-bit two-register instruction by reading fields S1 and S2
    /// and parsing each with the same register parser.
    /// </summary>
    [Serializable]
    internal class R16sOperandPairParser : FSharpFunc<JSON.Value, X64instr.Iargs_S_S<X64instr.R16, X64instr.R16>>
    {
        public FSharpFunc<JSON.Value, X64instr.R16> ParseRegister;

        internal R16sOperandPairParser(FSharpFunc<JSON.Value, X64instr.R16> parseRegister)
        {
            this.ParseRegister = parseRegister;
        }

        public override X64instr.Iargs_S_S<X64instr.R16, X64instr.R16> Invoke(JSON.Value x)
        {
            // C# evaluates arguments left to right, so S1 is parsed first and any exception it
            // raises comes before S2 is read.
            return new X64instr.Iargs_S_S<X64instr.R16, X64instr.R16>(this.ParseRegister.Invoke(x["S1"]), this.ParseRegister.Invoke(x["S2"]));
        }
    }

    /// <summary>
    /// Case decoder for an operand-free case; it ignores the JSON value and returns the Btl case,
    /// so it fits the zero-arity path in R32OpcodeParser.
    /// </summary>
    [Serializable]
    internal class R32BtlConstant : FSharpFunc<JSON.Value, X64instr.I_R32sR32s>
    {
        internal R32BtlConstant()
        {
        }

        public override X64instr.I_R32sR32s Invoke(JSON.Value x)
        {
            return X64instr.I_R32sR32s.Btl;
        }
    }

    /// <summary>
    /// Same pattern as R32BtlConstant, returning Cmpl whatever the input.
    /// </summary>
    [Serializable]
    internal class R32CmplConstant : FSharpFunc<JSON.Value, X64instr.I_R32sR32s>
    {
        internal R32CmplConstant()
        {
        }

        public override X64instr.I_R32sR32s Invoke(JSON.Value x)
        {
            return X64instr.I_R32sR32s.Cmpl;
        }
    }

    /// <summary>
    /// Same pattern, returning Testl whatever the input.
    /// </summary>
    [Serializable]
    internal class R32TestlConstant : FSharpFunc<JSON.Value, X64instr.I_R32sR32s>
    {
        internal R32TestlConstant()
        {
        }

        public override X64instr.I_R32sR32s Invoke(JSON.Value x)
        {
            return X64instr.I_R32sR32s.Testl;
        }
    }

    [Serializable]
    internal class R32ArityErrorThrower : FSharpFunc<string, X64instr.I_R32sR32s>
    {
        internal R32ArityErrorThrower()
        {
        }

        public override X64instr.I_R32sR32s Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Last link of the 32-bit chain; it forwards the JSON value to a formatter that already has
    /// every other argument, and that call ends in R32ArityErrorThrower.
    /// </summary>
    [Serializable]
    internal class R32Passthrough : FSharpFunc<JSON.Value, X64instr.I_R32sR32s>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<JSON.Value, X64instr.I_R32sR32s> Inner;

        internal R32Passthrough(FSharpFunc<JSON.Value, X64instr.I_R32sR32s> inner)
        {
            this.Inner = inner;
        }

        public override X64instr.I_R32sR32s Invoke(JSON.Value value)
        {
            return Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Third link of the 32-bit chain, holding the formatter that still needs the expected count
    /// and the value.
    /// </summary>
    [Serializable]
    internal class R32PartialWithInt : FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>> Inner;

        internal R32PartialWithInt(FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>> inner)
        {
            this.Inner = inner;
        }

        /// <summary>
        /// Applies the expected count, which is arity + 1, and wraps the remaining function in
        /// R32Passthrough.
        /// </summary>
        public override FSharpFunc<JSON.Value, X64instr.I_R32sR32s> Invoke(int expected)
        {
            FSharpFunc<JSON.Value, X64instr.I_R32sR32s> next = Inner.Invoke(expected);
            return new AstIO.R32Passthrough(next);
        }
    }

    /// <summary>
    /// Second link of the 32-bit chain, holding the formatter with the case name already applied.
    /// </summary>
    [Serializable]
    internal class R32PartialWithTwoInts : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>> Inner;

        internal R32PartialWithTwoInts(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>> inner)
        {
            this.Inner = inner;
        }

        /// <summary>
        /// Applies the element count found and passes on to R32PartialWithInt.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>> Invoke(int got)
        {
            FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>> next = Inner.Invoke(got);
            return new AstIO.R32PartialWithInt(next);
        }
    }

    /// <summary>
    /// Entry link of the 32-bit arity-error chain, wrapping the whole formatter.
    /// </summary>
    [Serializable]
    internal class R32ArityErrorNameStage : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>>> Inner;

        internal R32ArityErrorNameStage(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>>> inner)
        {
            this.Inner = inner;
        }

        /// <summary>
        /// Fixes the case name and hands the rest to R32PartialWithTwoInts.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>> Invoke(string caseName)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>> next = Inner.Invoke(caseName);
            return new AstIO.R32PartialWithTwoInts(next);
        }
    }

    /// <summary>
    /// Top-level decoder for the 32-bit register-pair instruction type, with the same lookup and
    /// arity rule as R16sOpcodeParser; CaseTable supplies each name's operand count and case
    /// decoder.
    /// </summary>
    [Serializable]
    internal class R32OpcodeParser : FSharpFunc<JSON.Value, X64instr.I_R32sR32s>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>> CaseTable;

        internal R32OpcodeParser(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>> caseTable)
        {
            this.CaseTable = caseTable;
        }

        public override X64instr.I_R32sR32s Invoke(JSON.Value x)
        {
            // A bare string is its own tag; any other value is read as an array whose element 0
            // names the case.
            JSON.Value tag = x.IsString ? x : x[0];
            string caseName = JSON.String_of_Value(tag);
            Tuple<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>> matchValue = CaseTable[caseName];
            int arity = matchValue.Item1;
            FSharpFunc<JSON.Value, X64instr.I_R32sR32s> f = matchValue.Item2;
            // For example, a case listed with arity 0 may arrive as a bare string, and a case
            // listed with arity 2 needs an array of Length 3.
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
            {
                return f.Invoke(x);
            }
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>>> format =
                PrintfModule.PrintFormatToStringThen<X64instr.I_R32sR32s, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>>>>(
                    new AstIO.R32ArityErrorThrower(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R32sR32s>>>>, Unit, string, X64instr.I_R32sR32s, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_R32sR32s.%s: wrong arity: got %d expected %d (%A)"));
            // Drives the chain with the name, Length, arity + 1 and the value; the formatter's
            // continuation throws, so this return completes only through an exception.
            return FSharpFunc<string, int>.InvokeFast<int, JSON.Value, X64instr.I_R32sR32s>(new AstIO.R32ArityErrorNameStage(format), caseName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Operand decoder for 32-bit register pairs; it reads S1 and S2 from the operand object with
    /// one shared register parser.
    /// </summary>
    [Serializable]
    internal class R32OperandPairParser : FSharpFunc<JSON.Value, X64instr.Iargs_S_S<X64instr.R32, X64instr.R32>>
    {
        public FSharpFunc<JSON.Value, X64instr.R32> ParseRegister;

        internal R32OperandPairParser(FSharpFunc<JSON.Value, X64instr.R32> parseRegister)
        {
            this.ParseRegister = parseRegister;
        }

        public override X64instr.Iargs_S_S<X64instr.R32, X64instr.R32> Invoke(JSON.Value x)
        {
            // S1 is parsed before S2 because arguments evaluate left to right, so a failure in S1
            // surfaces first.
            return new X64instr.Iargs_S_S<X64instr.R32, X64instr.R32>(this.ParseRegister.Invoke(x["S1"]), this.ParseRegister.Invoke(x["S2"]));
        }
    }

    /// <summary>
    /// Operand-free case decoder that ignores the JSON value and returns Btq.
    /// </summary>
    [Serializable]
    internal class R64BtqConstant : FSharpFunc<JSON.Value, X64instr.I_R64sR64s>
    {
        internal R64BtqConstant()
        {
        }

        public override X64instr.I_R64sR64s Invoke(JSON.Value x)
        {
            return X64instr.I_R64sR64s.Btq;
        }
    }

    /// <summary>
    /// Same pattern, returning Cmpq whatever the input.
    /// </summary>
    [Serializable]
    internal class R64CmpqConstant : FSharpFunc<JSON.Value, X64instr.I_R64sR64s>
    {
        internal R64CmpqConstant()
        {
        }

        public override X64instr.I_R64sR64s Invoke(JSON.Value x)
        {
            return X64instr.I_R64sR64s.Cmpq;
        }
    }

    /// <summary>
    /// Same pattern, returning Testq whatever the input.
    /// </summary>
    [Serializable]
    internal class R64TestqConstant : FSharpFunc<JSON.Value, X64instr.I_R64sR64s>
    {
        internal R64TestqConstant()
        {
        }

        public override X64instr.I_R64sR64s Invoke(JSON.Value x)
        {
            return X64instr.I_R64sR64s.Testq;
        }
    }

    /// <summary>
    /// Final continuation of the 64-bit arity-error formatter; it throws the rendered message as a
    /// plain Exception and never returns a value.
    /// </summary>
    [Serializable]
    internal class R64ArityErrorThrower : FSharpFunc<string, X64instr.I_R64sR64s>
    {
        internal R64ArityErrorThrower()
        {
        }

        public override X64instr.I_R64sR64s Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Last link of the 64-bit chain; it forwards the JSON value to the fully applied formatter.
    /// </summary>
    [Serializable]
    internal class R64Passthrough : FSharpFunc<JSON.Value, X64instr.I_R64sR64s>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<JSON.Value, X64instr.I_R64sR64s> Inner;

        internal R64Passthrough(FSharpFunc<JSON.Value, X64instr.I_R64sR64s> inner)
        {
            this.Inner = inner;
        }

        public override X64instr.I_R64sR64s Invoke(JSON.Value value)
        {
            return Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Third link of the 64-bit chain; it takes the expected count.
    /// </summary>
    [Serializable]
    internal class R64PartialWithInt : FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>> Inner;

        internal R64PartialWithInt(FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>> inner)
        {
            this.Inner = inner;
        }

        /// <summary>
        /// Applies the expected count and wraps the remaining function in R64Passthrough.
        /// </summary>
        public override FSharpFunc<JSON.Value, X64instr.I_R64sR64s> Invoke(int expected)
        {
            FSharpFunc<JSON.Value, X64instr.I_R64sR64s> next = Inner.Invoke(expected);
            return new AstIO.R64Passthrough(next);
        }
    }

    /// <summary>
    /// Second link of the 64-bit chain; it takes the element count found.
    /// </summary>
    [Serializable]
    internal class R64PartialWithTwoInts : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>> Inner;

        internal R64PartialWithTwoInts(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>> inner)
        {
            this.Inner = inner;
        }

        /// <summary>
        /// Applies the count found and passes on to R64PartialWithInt.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>> Invoke(int got)
        {
            FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>> next = Inner.Invoke(got);
            return new AstIO.R64PartialWithInt(next);
        }
    }

    /// <summary>
    /// Entry link of the 64-bit arity-error chain, wrapping the whole formatter.
    /// </summary>
    [Serializable]
    internal class R64ArityErrorNameStage : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>>> Inner;

        internal R64ArityErrorNameStage(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>>> inner)
        {
            this.Inner = inner;
        }

        /// <summary>
        /// Fixes the case name and hands the rest to R64PartialWithTwoInts.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>> Invoke(string caseName)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>> next = Inner.Invoke(caseName);
            return new AstIO.R64PartialWithTwoInts(next);
        }
    }

    /// <summary>
    /// Top-level decoder for the 64-bit register-pair instruction type; it follows the same steps
    /// as R32OpcodeParser, with its own CaseTable of operand counts and case decoders.
    /// </summary>
    [Serializable]
    internal class R64OpcodeParser : FSharpFunc<JSON.Value, X64instr.I_R64sR64s>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>> CaseTable;

        internal R64OpcodeParser(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>> caseTable)
        {
            this.CaseTable = caseTable;
        }

        public override X64instr.I_R64sR64s Invoke(JSON.Value x)
        {
            JSON.Value tag = x.IsString ? x : x[0];
            string caseName = JSON.String_of_Value(tag);
            // An unknown name throws KeyNotFoundException from the indexer, not the arity message.
            Tuple<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>> matchValue = CaseTable[caseName];
            int arity = matchValue.Item1;
            FSharpFunc<JSON.Value, X64instr.I_R64sR64s> f = matchValue.Item2;
            // Accepts either a bare string for a zero-arity case or an array whose Length is one
            // more than the listed arity.
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
            {
                return f.Invoke(x);
            }
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>>> format =
                PrintfModule.PrintFormatToStringThen<X64instr.I_R64sR64s, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>>>>(
                    new AstIO.R64ArityErrorThrower(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_R64sR64s>>>>, Unit, string, X64instr.I_R64sR64s, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_R64sR64s.%s: wrong arity: got %d expected %d (%A)"));
            // Builds the wrong-arity message through the 64-bit closure chain; for a two-operand
            // case given [name, a], it reports got 2 expected 3.
            return FSharpFunc<string, int>.InvokeFast<int, JSON.Value, X64instr.I_R64sR64s>(new AstIO.R64ArityErrorNameStage(format), caseName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Operand decoder for 64-bit register pairs; it reads S1 and S2 with one shared register
    /// parser.
    /// </summary>
    [Serializable]
    internal class R64OperandPairParser : FSharpFunc<JSON.Value, X64instr.Iargs_S_S<X64instr.R64, X64instr.R64>>
    {
        public FSharpFunc<JSON.Value, X64instr.R64> ParseRegister;

        internal R64OperandPairParser(FSharpFunc<JSON.Value, X64instr.R64> parseRegister)
        {
            this.ParseRegister = parseRegister;
        }

        public override X64instr.Iargs_S_S<X64instr.R64, X64instr.R64> Invoke(JSON.Value x)
        {
            // S1 is parsed first because arguments evaluate left to right, so an exception there
            // comes before S2 is read.
            return new X64instr.Iargs_S_S<X64instr.R64, X64instr.R64>(this.ParseRegister.Invoke(x["S1"]), this.ParseRegister.Invoke(x["S2"]));
        }
    }

    [Serializable]
    internal partial class ClflushParser : FSharpFunc<JSON.Value, X64instr.I_M8s>
    {
        /// <summary>
        /// Takes no arguments and stores no state in this declaration.
        /// </summary>
        internal ClflushParser()
        {
        }
    }
}
