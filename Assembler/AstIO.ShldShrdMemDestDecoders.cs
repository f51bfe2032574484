/*
 * Decodes JSON values into x64 instruction cases for three operand-width families (R8/R16/M16,
 * R8/R32/M32 and R8/R64/M64), and reads three-operand records from JSON objects. Each
 * OperandParser takes the case name from the JSON value: either the value itself when it is a bare
 * string, or element 0 of an array. It looks that name up in a dictionary of (field count, case
 * parser) and runs the case parser when the value has the right shape. On a shape mismatch it
 * builds an error message with F#'s ksprintf-style PrintFormatToStringThen and feeds the curried
 * format arguments through a chain of wrapper functions, one argument per link. The Shld/Shrd
 * decoders return a fixed case whatever their input, and the OperandReaders assemble operands from
 * the keys S1, S2 and DS.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;

public static partial class AstIO
{
    /// <summary>
    /// Second link of the 16-bit error chain. It receives the actual array length for the first %d,
    /// applies it to the formatter's curried function, and hands the remainder to R8R16IntPartial
    /// for the expected count and the JSON value.
    /// </summary>
    [Serializable]
    internal class PartialApplyInt2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>>> Wrapped;
        internal PartialApplyInt2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>>> Wrapped)
        {
            this.Wrapped = Wrapped;
        }
        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>> Invoke(int arg20)
        {
            FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>> partial = this.Wrapped.Invoke(arg20);
            // Wrapping the remainder keeps each step a separate FSharpFunc, so the parser can keep
            // applying exactly one argument per Invoke.
            return new R8R16IntPartial(partial);
        }
    }
    /// <summary>
    /// First link of the 16-bit error chain. It applies the case name for %s and passes the rest to
    /// PartialApplyInt2.
    /// </summary>
    [Serializable]
    internal class PartialApplyString : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>>>> Wrapped;
        internal PartialApplyString(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>>>> Wrapped)
        {
            this.Wrapped = Wrapped;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>>> Invoke(string arg10)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>>> partial = this.Wrapped.Invoke(arg10);
            return new PartialApplyInt2(partial);
        }
    }
    [Serializable]
    internal class OperandParser16 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>
    {
        /// <summary>
        /// Maps a case name to its field count and the parser for that case. The count excludes the
        /// tag, so an array encoding of the case holds count + 1 elements.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>>> UnionCases;
        internal OperandParser16(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>>> UnionCases)
        {
            this.UnionCases = UnionCases;
        }
        public override X64instr.I_R8sR16sM16ds Invoke(DataFormats.JSON.Value x)
        {
            // A bare JSON string names a case with no fields; any other value is indexed as an
            // array whose element 0 holds the name.
            DataFormats.JSON.Value tag;
            if (x.IsString)
            {
                tag = x;
            }
            else
            {
                tag = x[0];
            }
            string name = DataFormats.JSON.String_of_Value(tag);
            // An unknown name makes the Dictionary indexer throw KeyNotFoundException before any
            // arity check runs.
            Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>> tuple = this.UnionCases[name];
            int m = tuple.Item1;
            // Accepts either a bare string for a case with zero fields, or an array of exactly m +
            // 1 elements. For example, with m = 2 the value must be [name, a, b]. An array of
            // length 2 instead formats "got 2 expected 3" and applies name, length, m + 1 and x in
            // that order, matching %s %d %d %A, with R8R16ErrorThrower as the continuation.
            return ((x.IsString && m == 0) || x.Length == m + 1) ? tuple.Item2.Invoke(x) : new PartialApplyString(PrintfModule.PrintFormatToStringThen<X64instr.I_R8sR16sM16ds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>>>>>(new R8R16ErrorThrower(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds>>>>, Unit, string, X64instr.I_R8sR16sM16ds, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R8sR16sM16ds.%s: wrong arity: got %d expected %d (%A)"))).Invoke(name).Invoke(x.Length).Invoke(m + 1).Invoke(x);
        }
    }
    /// <summary>
    /// Builds an R8/R16/M16 operand record from a JSON object by passing the values under S1, S2
    /// and DS to the three injected readers.
    /// </summary>
    [Serializable]
    internal class OperandReader16 : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R16, X64instr.M16>>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.R8> S1Reader;
        public FSharpFunc<DataFormats.JSON.Value, X64instr.R16> S2Reader;
        public FSharpFunc<DataFormats.JSON.Value, X64instr.M16> DsReader;
        internal OperandReader16(FSharpFunc<DataFormats.JSON.Value, X64instr.R8> S1Reader, FSharpFunc<DataFormats.JSON.Value, X64instr.R16> S2Reader, FSharpFunc<DataFormats.JSON.Value, X64instr.M16> DsReader)
        {
            this.S1Reader = S1Reader;
            this.S2Reader = S2Reader;
            this.DsReader = DsReader;
        }
        public override X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R16, X64instr.M16> Invoke(DataFormats.JSON.Value x)
        {
            // C# evaluates arguments left to right, so S1 is read first, and an exception from an
            // earlier reader keeps the later readers from running.
            return new X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R16, X64instr.M16>(this.S1Reader.Invoke(x["S1"]), this.S2Reader.Invoke(x["S2"]), this.DsReader.Invoke(x["DS"]));
        }
    }
    /// <summary>
    /// Ignores its JSON argument and returns the Shldl case on every call, so it suits an entry
    /// whose case carries no fields.
    /// </summary>
    [Serializable]
    internal class ShldlDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>
    {
        internal ShldlDecoder()
        {
        }
        public override X64instr.I_R8sR32sM32ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR32sM32ds.Shldl;
        }
    }
    /// <summary>
    /// Like ShldlDecoder, it ignores the input and returns Shrdl on every call.
    /// </summary>
    [Serializable]
    internal class ShrdlDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>
    {
        internal ShrdlDecoder()
        {
        }
        public override X64instr.I_R8sR32sM32ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR32sM32ds.Shrdl;
        }
    }
    /// <summary>
    /// Continuation that the 32-bit parser hands to the formatter. It receives the finished message
    /// and throws a plain Exception carrying it, so its declared return value is never produced.
    /// </summary>
    [Serializable]
    internal class ErrorThrower3 : FSharpFunc<string, X64instr.I_R8sR32sM32ds>
    {
        internal ErrorThrower3()
        {
        }
        public override X64instr.I_R8sR32sM32ds Invoke(string message)
        {
            throw new Exception(message);
        }
    }
    /// <summary>
    /// Last link of the 32-bit error chain. It forwards the offending JSON value to the formatter's
    /// final function, which fills %A, completes the message and passes it to ErrorThrower3.
    /// </summary>
    [Serializable]
    internal class ParseInvoker : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds> Inner;
        internal ParseInvoker(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds> Inner)
        {
            this.Inner = Inner;
        }
        public override X64instr.I_R8sR32sM32ds Invoke(DataFormats.JSON.Value arg40)
        {
            return this.Inner.Invoke(arg40);
        }
    }
    /// <summary>
    /// Third link of the 32-bit error chain. It applies the expected count (m + 1) and wraps what
    /// remains in ParseInvoker.
    /// </summary>
    [Serializable]
    internal class PartialApplyInt32 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>> Wrapped;
        internal PartialApplyInt32(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>> Wrapped)
        {
            this.Wrapped = Wrapped;
        }
        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds> Invoke(int arg30)
        {
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds> partial = this.Wrapped.Invoke(arg30);
            return new ParseInvoker(partial);
        }
    }
    /// <summary>
    /// Second link of the 32-bit error chain. It applies the actual array length and wraps what
    /// remains in PartialApplyInt32.
    /// </summary>
    [Serializable]
    internal class PartialApplyIntPair : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>> Wrapped;
        internal PartialApplyIntPair(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>> Wrapped)
        {
            this.Wrapped = Wrapped;
        }
        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>> Invoke(int arg20)
        {
            FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>> partial = this.Wrapped.Invoke(arg20);
            return new PartialApplyInt32(partial);
        }
    }
    /// <summary>
    /// First link of the 32-bit error chain. It applies the case name and wraps what remains in
    /// PartialApplyIntPair.
    /// </summary>
    [Serializable]
    internal class PartialApplyStringTriple : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>>> Wrapped;
        internal PartialApplyStringTriple(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>>> Wrapped)
        {
            this.Wrapped = Wrapped;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>> Invoke(string arg10)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>> partial = this.Wrapped.Invoke(arg10);
            return new PartialApplyIntPair(partial);
        }
    }
    /// <summary>
    /// Performs the same name lookup and arity check as OperandParser16, but yields I_R8sR32sM32ds.
    /// On a mismatch the message passes through PartialApplyStringTriple, PartialApplyIntPair,
    /// PartialApplyInt32 and ParseInvoker in turn, and then ErrorThrower3 throws.
    /// </summary>
    [Serializable]
    internal class OperandParser32 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>
    {
        /// <summary>
        /// The case table from name to (field count, case parser). The parser relies on the count
        /// to decide whether the JSON value has the right shape.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>> UnionCases;
        internal OperandParser32(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>> UnionCases)
        {
            this.UnionCases = UnionCases;
        }
        public override X64instr.I_R8sR32sM32ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value tag;
            if (x.IsString)
            {
                tag = x;
            }
            else
            {
                // For a non-string value this indexing assumes an array; element 0 must convert to
                // a string through String_of_Value.
                tag = x[0];
            }
            string name = DataFormats.JSON.String_of_Value(tag);
            Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>> tuple = this.UnionCases[name];
            int m = tuple.Item1;
            // Example: for an entry with m = 0, both the bare string and a one-element array
            // [name] pass, since the length 1 equals 0 + 1. The array [name, extra] fails and
            // produces "got 2 expected 1" before ErrorThrower3 throws.
            return ((x.IsString && m == 0) || x.Length == m + 1) ? tuple.Item2.Invoke(x) : new PartialApplyStringTriple(PrintfModule.PrintFormatToStringThen<X64instr.I_R8sR32sM32ds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>>>>(new ErrorThrower3(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds>>>>, Unit, string, X64instr.I_R8sR32sM32ds, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R8sR32sM32ds.%s: wrong arity: got %d expected %d (%A)"))).Invoke(name).Invoke(x.Length).Invoke(m + 1).Invoke(x);
        }
    }
    /// <summary>
    /// Builds an R8/R32/M32 operand record from a JSON object, reading S1 as an 8-bit register, S2
    /// as a 32-bit register and DS as a 32-bit memory operand.
    /// </summary>
    [Serializable]
    internal class OperandReader32 : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R32, X64instr.M32>>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.R8> S1Reader;
        public FSharpFunc<DataFormats.JSON.Value, X64instr.R32> S2Reader;
        public FSharpFunc<DataFormats.JSON.Value, X64instr.M32> DsReader;
        internal OperandReader32(FSharpFunc<DataFormats.JSON.Value, X64instr.R8> S1Reader, FSharpFunc<DataFormats.JSON.Value, X64instr.R32> S2Reader, FSharpFunc<DataFormats.JSON.Value, X64instr.M32> DsReader)
        {
            this.S1Reader = S1Reader;
            this.S2Reader = S2Reader;
            this.DsReader = DsReader;
        }
        public override X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R32, X64instr.M32> Invoke(DataFormats.JSON.Value x)
        {
            // The readers run in argument order, S1, then S2, then DS, so an exception from one
            // stops the later reads.
            return new X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R32, X64instr.M32>(this.S1Reader.Invoke(x["S1"]), this.S2Reader.Invoke(x["S2"]), this.DsReader.Invoke(x["DS"]));
        }
    }
    /// <summary>
    /// Returns Shldq on every call and never looks at the JSON value.
    /// </summary>
    [Serializable]
    internal class ShldqDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>
    {
        internal ShldqDecoder()
        {
        }
        public override X64instr.I_R8sR64sM64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR64sM64ds.Shldq;
        }
    }
    /// <summary>
    /// Returns Shrdq on every call and never looks at the JSON value.
    /// </summary>
    [Serializable]
    internal class ShrdqDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>
    {
        internal ShrdqDecoder()
        {
        }
        public override X64instr.I_R8sR64sM64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR64sM64ds.Shrdq;
        }
    }
    /// <summary>
    /// Continuation for the 64-bit parser's error message. It throws an Exception with the
    /// formatted text, so no I_R8sR64sM64ds value ever comes back from it.
    /// </summary>
    [Serializable]
    internal class ErrorThrower64 : FSharpFunc<string, X64instr.I_R8sR64sM64ds>
    {
        internal ErrorThrower64()
        {
        }
        public override X64instr.I_R8sR64sM64ds Invoke(string message)
        {
            throw new Exception(message);
        }
    }
    /// <summary>
    /// Last link of the 64-bit error chain. It supplies the JSON value for %A, which completes the
    /// format and triggers ErrorThrower64.
    /// </summary>
    [Serializable]
    internal class ParseInvoker64 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds> Inner;
        internal ParseInvoker64(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds> Inner)
        {
            this.Inner = Inner;
        }
        public override X64instr.I_R8sR64sM64ds Invoke(DataFormats.JSON.Value arg40)
        {
            return this.Inner.Invoke(arg40);
        }
    }
    /// <summary>
    /// Third link of the 64-bit error chain. It applies the expected count and wraps the remainder
    /// in ParseInvoker64.
    /// </summary>
    [Serializable]
    internal class PartialApplyInt64 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>> Wrapped;
        internal PartialApplyInt64(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>> Wrapped)
        {
            this.Wrapped = Wrapped;
        }
        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds> Invoke(int arg30)
        {
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds> partial = this.Wrapped.Invoke(arg30);
            return new ParseInvoker64(partial);
        }
    }
    /// <summary>
    /// Second link of the 64-bit error chain. It applies the actual array length and wraps the
    /// remainder in PartialApplyInt64.
    /// </summary>
    [Serializable]
    internal class PartialApplyIntPair64 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>> Wrapped;
        internal PartialApplyIntPair64(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>> Wrapped)
        {
            this.Wrapped = Wrapped;
        }
        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>> Invoke(int arg20)
        {
            FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>> partial = this.Wrapped.Invoke(arg20);
            return new PartialApplyInt64(partial);
        }
    }
    /// <summary>
    /// First link of the 64-bit error chain. It applies the case name and wraps the remainder in
    /// PartialApplyIntPair64.
    /// </summary>
    [Serializable]
    internal class PartialApplyStringTriple64 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>>> Wrapped;
        internal PartialApplyStringTriple64(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>>> Wrapped)
        {
            this.Wrapped = Wrapped;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>> Invoke(string arg10)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>> partial = this.Wrapped.Invoke(arg10);
            return new PartialApplyIntPair64(partial);
        }
    }
    /// <summary>
    /// Dispatches JSON to I_R8sR64sM64ds cases using the same rules as the 16- and 32-bit parsers.
    /// A mismatch passes through PartialApplyStringTriple64, PartialApplyIntPair64,
    /// PartialApplyInt64 and ParseInvoker64 before ErrorThrower64 throws.
    /// </summary>
    [Serializable]
    internal class OperandParser64 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>
    {
        /// <summary>
        /// Case table from name to (field count, case parser); the count excludes the tag element.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>> UnionCases;
        internal OperandParser64(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>> UnionCases)
        {
            this.UnionCases = UnionCases;
        }
        public override X64instr.I_R8sR64sM64ds Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value tag;
            if (x.IsString)
            {
                tag = x;
            }
            else
            {
                tag = x[0];
            }
            string name = DataFormats.JSON.String_of_Value(tag);
            // A name that is missing from the table throws KeyNotFoundException here, with no
            // arity message.
            Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>> tuple = this.UnionCases[name];
            int m = tuple.Item1;
            // Example: for an entry with m = 1, the value [name, a] has length 2 = 1 + 1 and
            // reaches the case parser. A bare string fails, because the string branch allows only
            // m = 0 and the length test must then hold instead.
            return ((x.IsString && m == 0) || x.Length == m + 1) ? tuple.Item2.Invoke(x) : new PartialApplyStringTriple64(PrintfModule.PrintFormatToStringThen<X64instr.I_R8sR64sM64ds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>>>>(new ErrorThrower64(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds>>>>, Unit, string, X64instr.I_R8sR64sM64ds, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R8sR64sM64ds.%s: wrong arity: got %d expected %d (%A)"))).Invoke(name).Invoke(x.Length).Invoke(m + 1).Invoke(x);
        }
    }
}
