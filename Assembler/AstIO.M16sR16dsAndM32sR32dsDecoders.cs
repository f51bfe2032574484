/*
 * Turns JSON values into instruction-operation cases and operand records for the memory-source,
 * register-destination forms at 16 and 32 bits, and supplies constant converters for the 64-bit
 * form. A tag parser reads a case name from a bare string or from the first element of an array.
 * It looks that name up in a name-to-(arity, parser) table, checks the element count, and hands
 * the whole value to that case's parser. On a count mismatch, a chain of curried wrappers feeds
 * the case name, the actual and expected lengths and the value into an F# format whose
 * continuation throws instead of returning. Operand parsers read the "S" and "DS" members and
 * delegate to the memory and register parsers they were built with.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using static X64instr;
using Value = DataFormats.JSON.Value;
using Mem16 = X64instr.M16;
using MemOperand32 = X64instr.M32;
using Op16Mem16Reg = X64instr.I_M16sR16ds;
using Op32Mem32Reg = X64instr.I_M32sR32ds;
using Op64Mem64Reg = X64instr.I_M64sR64ds;
using Reg16 = X64instr.R16;
using Reg32 = X64instr.R32;


public static partial class AstIO
{
    /// <summary>
    /// Ignores its argument and always yields the Crc32w case, so it fits as the parser entry for a
    /// case that carries no fields: whatever value reached it has already passed the tag lookup and
    /// arity check.
    /// </summary>
    internal class Crc32wConverter
        : FSharpFunc<Value, Op16Mem16Reg>
    {
        internal Crc32wConverter()
        {
        }
        public override Op16Mem16Reg Invoke(Value x)
        {
            return Op16Mem16Reg.Crc32w;
        }
    }
    internal class ParseErrorThrower2
        : FSharpFunc<string, Op16Mem16Reg>
    {
        internal ParseErrorThrower2()
        {
        }
        public override Op16Mem16Reg Invoke(string message)
        {
            // Throwing here is what ends parsing on a bad arity; the formatter's return path is
            // only there to satisfy the types.
            throw new Exception(message);
        }
    }
    /// <summary>
    /// Last link of the curried error chain: it takes the offending JSON value, the fourth format
    /// argument, and passes it to the stage that formats and then throws.
    /// </summary>
    internal class ForwardInvoker
        : FSharpFunc<Value, Op16Mem16Reg>
    {
        /// <summary>
        /// Hidden from the debugger view so stepping through the chain does not expand every nested
        /// stage.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, Op16Mem16Reg> Inner;
        internal ForwardInvoker(FSharpFunc<Value, Op16Mem16Reg> inner)
        {
            this.Inner = inner;
        }
        public override Op16Mem16Reg Invoke(Value value)
        {
            return Inner.Invoke(value);
        }
    }
    /// <summary>
    /// Third link of the chain: it supplies the expected element count and wraps what comes back in
    /// a ForwardInvoker, so each argument is applied through its own wrapper type.
    /// </summary>
    internal class IntPartialApplier
        : FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>> Inner;
        internal IntPartialApplier(FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>> inner)
        {
            this.Inner = inner;
        }
        /// <summary>
        /// The int here is the expected count, arity + 1, because it is the third argument
        /// InvokeFast passes along.
        /// </summary>
        public override FSharpFunc<Value, Op16Mem16Reg> Invoke(int expected)
        {
            FSharpFunc<Value, Op16Mem16Reg> next = this.Inner.Invoke(expected);
            return new ForwardInvoker(next);
        }
    }
    /// <summary>
    /// Second link of the chain: it takes the actual element count of the value and wraps the
    /// resulting stage in an IntPartialApplier.
    /// </summary>
    internal class TwoIntPartialApplier
        : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>> Inner;
        internal TwoIntPartialApplier(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>> Invoke(int actual)
        {
            FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>> next = this.Inner.Invoke(actual);
            return new IntPartialApplier(next);
        }
    }
    /// <summary>
    /// Outermost link of the chain: it takes the case name, the first %s argument, and returns the
    /// two-int stage. Together the four wrappers let InvokeFast apply name, actual length, expected
    /// length and value in one call.
    /// </summary>
    internal class NamedPartialApplier
        : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>>> Inner;
        internal NamedPartialApplier(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>> Invoke(string name)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>> next = this.Inner.Invoke(name);
            return new TwoIntPartialApplier(next);
        }
    }
    /// <summary>
    /// Parses a JSON value into an I_M16sR16ds case by dispatching on its tag through the
    /// UnionCases table.
    /// </summary>
    internal class InstrM16Parser
        : FSharpFunc<Value, Op16Mem16Reg>
    {
        /// <summary>
        /// Maps each case name to its field count and the parser for that case; the parser receives
        /// the whole JSON value, tag included.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, Op16Mem16Reg>>> UnionCases;
        internal InstrM16Parser(Dictionary<string, Tuple<int, FSharpFunc<Value, Op16Mem16Reg>>> unionCases)
        {
            this.UnionCases = unionCases;
        }
        public override Op16Mem16Reg Invoke(Value x)
        {
            // A bare string names a case directly; any other value is indexed at position 0 to get
            // the tag, so an array such as ["Crc32w"] also works.
            Value tagValue;
            if (x.IsString)
            {
                tagValue = x;
            }
            else
            {
                tagValue = x[0];
            }
            string caseName = DataFormats.JSON.String_of_Value(tagValue);
            // Dictionary indexer: an unknown case name throws KeyNotFoundException here, before
            // any arity check runs.
            Tuple<int, FSharpFunc<Value, Op16Mem16Reg>> tuple = this.UnionCases[caseName];
            int arity = tuple.Item1;
            FSharpFunc<Value, Op16Mem16Reg> parser = tuple.Item2;
            bool isNullary;
            // Only a bare string naming a zero-field case skips the length test. A bare string
            // naming a case with fields, and every array, falls through to the length comparison
            // below.
            if (x.IsString)
            {
                isNullary = arity == 0;
            }
            else
            {
                isNullary = false;
            }
            bool arityMatches;
            if (isNullary)
            {
                arityMatches = true;
            }
            else
            {
                // An array must hold the tag plus one element per field. For example, a case of
                // arity 2 needs ["Name", a, b], so Length 3 == 2 + 1, while ["Name"] matches only
                // an arity-0 case.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
                // The case parser gets the original value, not a slice, so it must skip index 0
                // itself if it reads fields.
                return parser.Invoke(x);
            }
            else
            {
                // Builds a curried formatter for the message. The format's %s, %d, %d and %A slots
                // line up with case name, actual length, expected length and the value, and
                // ParseErrorThrower2 is the continuation that turns the finished text into an
                // exception.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Op16Mem16Reg, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>>>>(new ParseErrorThrower2(), (Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>>>, Unit, string, Op16Mem16Reg>)new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op16Mem16Reg>>>>, Unit, string, Op16Mem16Reg, Tuple<string, int, int, Value>>("parse error X64instr.I_M16sR16ds.%s: wrong arity: got %d expected %d (%A)"));
                // Applies all four arguments at once. With ["Name", a] against arity 2, the
                // message reports got 2 expected 3 and then throws, so this return never completes
                // normally.
                return FSharpFunc<string, int>.InvokeFast<int, Value, Op16Mem16Reg>(new NamedPartialApplier(formatter), caseName, x.Length, arity + 1, x);
            }
        }
    }
    /// <summary>
    /// Builds the operand record for the 16-bit memory-source, register-destination forms from a
    /// JSON object.
    /// </summary>
    internal class ArgsM16R16Parser
        : FSharpFunc<Value, Iargs_S_DS<Mem16, Reg16>>
    {
        /// <summary>
        /// Register parser for the destination, read from the "DS" member.
        /// </summary>
        public FSharpFunc<Value, Reg16> DestRegParser;
        /// <summary>
        /// Memory parser for the source, read from the "S" member.
        /// </summary>
        public FSharpFunc<Value, Mem16> SourceMemParser;
        /// <summary>
        /// The constructor takes the destination parser first, but the record below is built source
        /// first; keep both orders in mind when wiring a new instance.
        /// </summary>
        internal ArgsM16R16Parser(FSharpFunc<Value, Reg16> destRegParser, FSharpFunc<Value, Mem16> sourceMemParser)
        {
            this.DestRegParser = destRegParser;
            this.SourceMemParser = sourceMemParser;
        }
        public override Iargs_S_DS<Mem16, Reg16> Invoke(Value x)
        {
            // C# evaluates arguments left to right, so "S" is parsed before "DS", and a failure in
            // the source operand is the one reported when both are bad.
            return new Iargs_S_DS<Mem16, Reg16>(this.SourceMemParser.Invoke(x["S"]), this.DestRegParser.Invoke(x["DS"]));
        }
    }
    /// <summary>
    /// One of a run of constant converters for the 32-bit form. Each ignores its input and returns
    /// a single fixed I_M32sR32ds case, matching a table entry of arity 0.
    /// </summary>
    internal class AdclConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal AdclConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Adcl;
        }
    }
    internal class AddlConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal AddlConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Addl;
        }
    }
    internal class AndlConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal AndlConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Andl;
        }
    }
    /// <summary>
    /// The conditional-move converters follow the same pattern: one class per condition case, none
    /// inspecting the value.
    /// </summary>
    internal class CmovalConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovalConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmoval;
        }
    }
    internal class CmovclConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovclConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovcl;
        }
    }
    internal class CmovglConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovglConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovgl;
        }
    }
    internal class CmovllConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovllConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovll;
        }
    }
    internal class CmovnalConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovnalConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovnal;
        }
    }
    internal class CmovnclConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovnclConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovncl;
        }
    }
    internal class CmovnglConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovnglConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovngl;
        }
    }
    internal class CmovnllConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovnllConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovnll;
        }
    }
    internal class CmovnolConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovnolConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovnol;
        }
    }
    internal class CmovnplConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovnplConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovnpl;
        }
    }
    internal class CmovnslConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovnslConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovnsl;
        }
    }
    internal class CmovnzlConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovnzlConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovnzl;
        }
    }
    internal class CmovolConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovolConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovol;
        }
    }
    internal class CmovplConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovplConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovpl;
        }
    }
    internal class CmovslConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovslConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovsl;
        }
    }
    internal class CmovzlConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal CmovzlConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Cmovzl;
        }
    }
    /// <summary>
    /// Signed multiply case, again a fixed result that ignores the JSON value passed in.
    /// </summary>
    internal class ImullConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal ImullConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Imull;
        }
    }
    internal class OrlConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal OrlConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Orl;
        }
    }
    internal class SbblConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal SbblConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Sbbl;
        }
    }
    internal class SublConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal SublConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Subl;
        }
    }
    internal class XorlConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal XorlConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Xorl;
        }
    }
    /// <summary>
    /// Last constant converter of the 32-bit group; the classes after it mirror the 16-bit error
    /// chain for I_M32sR32ds.
    /// </summary>
    internal class Crc32lConverter
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        internal Crc32lConverter()
        {
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            return Op32Mem32Reg.Crc32l;
        }
    }
    /// <summary>
    /// Format continuation for the 32-bit parser: it throws the formatted arity message as an
    /// Exception rather than returning a case.
    /// </summary>
    internal class ParseError32Thrower
        : FSharpFunc<string, Op32Mem32Reg>
    {
        internal ParseError32Thrower()
        {
        }
        public override Op32Mem32Reg Invoke(string message)
        {
            throw new Exception(message);
        }
    }
    /// <summary>
    /// Final stage of the 32-bit error chain: it forwards the JSON value into the formatter, which
    /// then throws.
    /// </summary>
    internal class ForwardInvoker32
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, Op32Mem32Reg> Inner;
        internal ForwardInvoker32(FSharpFunc<Value, Op32Mem32Reg> inner)
        {
            this.Inner = inner;
        }
        public override Op32Mem32Reg Invoke(Value value)
        {
            return Inner.Invoke(value);
        }
    }
    /// <summary>
    /// Applies the expected count, arity + 1, and wraps the result in ForwardInvoker32.
    /// </summary>
    internal class IntPartialApplier32
        : FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>> Inner;
        internal IntPartialApplier32(FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<Value, Op32Mem32Reg> Invoke(int expected)
        {
            FSharpFunc<Value, Op32Mem32Reg> next = this.Inner.Invoke(expected);
            return new ForwardInvoker32(next);
        }
    }
    /// <summary>
    /// Applies the actual element count and wraps the next stage in IntPartialApplier32.
    /// </summary>
    internal class TwoIntPartialApplier32
        : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>> Inner;
        internal TwoIntPartialApplier32(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>> Invoke(int actual)
        {
            FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>> next = this.Inner.Invoke(actual);
            return new IntPartialApplier32(next);
        }
    }
    /// <summary>
    /// Applies the case name and returns the two-int stage, so InvokeFast can feed all four format
    /// arguments in order.
    /// </summary>
    internal class NamedPartialApplier32
        : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>>> Inner;
        internal NamedPartialApplier32(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>> Invoke(string name)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>> next = this.Inner.Invoke(name);
            return new TwoIntPartialApplier32(next);
        }
    }
    /// <summary>
    /// Same tag dispatch and arity rule as the 16-bit parser, but over I_M32sR32ds cases and its
    /// own name table.
    /// </summary>
    internal class InstrM32Parser
        : FSharpFunc<Value, Op32Mem32Reg>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<Value, Op32Mem32Reg>>> UnionCases;
        internal InstrM32Parser(Dictionary<string, Tuple<int, FSharpFunc<Value, Op32Mem32Reg>>> unionCases)
        {
            this.UnionCases = unionCases;
        }
        public override Op32Mem32Reg Invoke(Value x)
        {
            // A bare string is its own tag; otherwise element 0 holds it.
            Value tagValue;
            if (x.IsString)
            {
                tagValue = x;
            }
            else
            {
                tagValue = x[0];
            }
            string caseName = DataFormats.JSON.String_of_Value(tagValue);
            // An unknown name throws from the dictionary lookup before arity is considered.
            Tuple<int, FSharpFunc<Value, Op32Mem32Reg>> tuple = this.UnionCases[caseName];
            int arity = tuple.Item1;
            FSharpFunc<Value, Op32Mem32Reg> parser = tuple.Item2;
            // A bare string passes without a length test only when the case has no fields.
            bool isNullary;
            if (x.IsString)
            {
                isNullary = arity == 0;
            }
            else
            {
                isNullary = false;
            }
            bool arityMatches;
            if (isNullary)
            {
                arityMatches = true;
            }
            else
            {
                // An array needs exactly one more element than the arity, for the leading tag. For
                // example, arity 0 accepts ["Addl"] (Length 1), and arity 1 needs two elements.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
                // The selected parser receives the full value, tag included.
                return parser.Invoke(x);
            }
            else
            {
                // Formatter for the 32-bit message, with the same four slots in the same order as
                // the 16-bit version and ParseError32Thrower as the continuation.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Op32Mem32Reg, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>>>>(new ParseError32Thrower(), (Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>>>, Unit, string, Op32Mem32Reg>)new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Op32Mem32Reg>>>>, Unit, string, Op32Mem32Reg, Tuple<string, int, int, Value>>("parse error X64instr.I_M32sR32ds.%s: wrong arity: got %d expected %d (%A)"));
                // Passes case name, actual length, expected length and value; the continuation
                // throws, so control never returns from here.
                return FSharpFunc<string, int>.InvokeFast<int, Value, Op32Mem32Reg>(new NamedPartialApplier32(formatter), caseName, x.Length, arity + 1, x);
            }
        }
    }
    /// <summary>
    /// Builds the 32-bit operand record from the "S" (memory) and "DS" (register) members using the
    /// injected parsers.
    /// </summary>
    internal class ArgsM32R32Parser
        : FSharpFunc<Value, Iargs_S_DS<MemOperand32, Reg32>>
    {
        public FSharpFunc<Value, Reg32> DestRegParser;
        public FSharpFunc<Value, MemOperand32> SourceMemParser;
        /// <summary>
        /// As in the 16-bit version, the destination parser comes first in the constructor while
        /// the record takes the source first.
        /// </summary>
        internal ArgsM32R32Parser(FSharpFunc<Value, Reg32> destRegParser, FSharpFunc<Value, MemOperand32> sourceMemParser)
        {
            this.DestRegParser = destRegParser;
            this.SourceMemParser = sourceMemParser;
        }
        public override Iargs_S_DS<MemOperand32, Reg32> Invoke(Value x)
        {
            // The source is parsed before the destination because arguments are evaluated left to
            // right.
            return new Iargs_S_DS<MemOperand32, Reg32>(this.SourceMemParser.Invoke(x["S"]), this.DestRegParser.Invoke(x["DS"]));
        }
    }
    /// <summary>
    /// Constant converters for the 64-bit form. Each ignores its input and returns one fixed
    /// I_M64sR64ds case, so it suits an arity-0 entry.
    /// </summary>
    internal class AdcqConverter
        : FSharpFunc<Value, Op64Mem64Reg>
    {
        internal AdcqConverter()
        {
        }
        public override Op64Mem64Reg Invoke(Value x)
        {
            return Op64Mem64Reg.Adcq;
        }
    }
    internal class AddqConverter
        : FSharpFunc<Value, Op64Mem64Reg>
    {
        internal AddqConverter()
        {
        }
        public override Op64Mem64Reg Invoke(Value x)
        {
            return Op64Mem64Reg.Addq;
        }
    }
    internal class AndqConverter
        : FSharpFunc<Value, Op64Mem64Reg>
    {
        internal AndqConverter()
        {
        }
        public override Op64Mem64Reg Invoke(Value x)
        {
            return Op64Mem64Reg.Andq;
        }
    }
    /// <summary>
    /// Conditional-move case for the 64-bit form, returned unconditionally like the others.
    /// </summary>
    internal class CmovaqConverter
        : FSharpFunc<Value, Op64Mem64Reg>
    {
        internal CmovaqConverter()
        {
        }
        public override Op64Mem64Reg Invoke(Value x)
        {
            return Op64Mem64Reg.Cmovaq;
        }
    }
}
