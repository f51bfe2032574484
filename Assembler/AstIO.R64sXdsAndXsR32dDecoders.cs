/*
 * Decodes JSON `Value` trees into the instruction cases of `I_R32sXds`, `I_R64sXds` and
 * `I_XsR32d`, each as a small serializable F# function object. A tag-dispatch parser reads the
 * instruction tag from the input. The input is either a bare JSON string or an array whose first
 * element is the tag. The parser looks the tag up in a case table of (arity, parser) pairs, checks
 * the operand count and hands the whole value to that parser. On a count mismatch it builds an
 * error message with F# printf and feeds the arguments through a chain of curried wrapper classes,
 * one per argument. The remaining classes either return a fixed case regardless of input, read an
 * immediate from `x[1]["K"]`, or read an `S`/`DS` operand object.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using static X64instr;
using static DataFormats.JSON;
using Literal2 = X64instr.Lit;
using Xmm = X64instr.X;
using PinsrdInstr = X64instr.I_R32sXds;
using R64XmmDstInstr = X64instr.I_R64sXds;
using Reg32 = X64instr.R32;
using Reg64 = X64instr.R64;
using XmmToR32Instr = X64instr.I_XsR32d;

public static partial class AstIO
{
    internal partial class IntCurry32 : FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>>
    {
        /// <summary>
        /// Last integer stage of the R32 error-message chain: applying the expected count here
        /// leaves only the `Value` argument, so the result is wrapped in `DelegatingParser32` for
        /// that final step.
        /// </summary>
        public override FSharpFunc<Value, PinsrdInstr> Invoke(int arg30)
        {
            FSharpFunc<Value, PinsrdInstr> inner = InnerIntFunc.Invoke(arg30);
            return new AstIO.DelegatingParser32(inner);
        }
    }
    /// <summary>
    /// Second stage of the R32 error-message chain: it receives the actual array length and passes
    /// the partly applied function on to `IntCurry32`.
    /// </summary>
    [Serializable]
    internal class IntPairToR32sXdsApplier : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>>> InnerPairFunc;

        internal IntPairToR32sXdsApplier(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>>> innerPairFunc)
        {
            this.InnerPairFunc = innerPairFunc;
        }

        /// <summary>
        /// Each stage wraps the inner result in the next stage class, so the argument order must
        /// stay string, int, int, `Value` to match the format string's `%s %d %d %A`.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>> Invoke(int arg20)
        {
            FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>> inner = InnerPairFunc.Invoke(arg20);
            return new AstIO.IntCurry32(inner);
        }
    }
    /// <summary>
    /// First stage of the R32 error-message chain: it receives the tag string and returns a wrapper
    /// expecting the two counts.
    /// </summary>
    [Serializable]
    internal class StringToR32sXdsApplier : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>>>> InnerStringFunc;

        internal StringToR32sXdsApplier(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>>>> innerStringFunc)
        {
            this.InnerStringFunc = innerStringFunc;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>>> Invoke(string arg10)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>>> inner = InnerStringFunc.Invoke(arg10);
            return new AstIO.IntPairToR32sXdsApplier(inner);
        }
    }
    /// <summary>
    /// Dispatches a `Value` to the `I_R32sXds` case parser registered for its tag, after checking
    /// that the operand count fits.
    /// </summary>
    [Serializable]
    internal class R32sXdsOpcodeParser : FSharpFunc<Value, PinsrdInstr>
    {
        /// <summary>
        /// Maps each tag to (arity, parser), where arity counts operands after the tag; it is
        /// filled by the caller and only read here.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, PinsrdInstr>>> CaseTable;

        internal R32sXdsOpcodeParser(Dictionary<string, Tuple<int, FSharpFunc<Value, PinsrdInstr>>> caseTable)
        {
            this.CaseTable = caseTable;
        }

        public override PinsrdInstr Invoke(Value x)
        {
            // A bare JSON string is itself the tag; otherwise the first array element is taken as
            // the tag.
            Value tagValue;
            if (x.IsString)
            {
                tagValue = x;
            }
            else
            {
                tagValue = x[0];
            }
            string tag = DataFormats.JSON.String_of_Value(tagValue);
            // An unknown tag throws from the dictionary indexer before any arity check runs, so it
            // never reaches the formatted arity error.
            Tuple<int, FSharpFunc<Value, PinsrdInstr>> entry = CaseTable[tag];
            int arity = entry.Item1;
            FSharpFunc<Value, PinsrdInstr> parser = entry.Item2;
            bool nullary;
            // A bare string passes without a length check only when its entry has arity 0; a
            // string for an entry with operands falls through to the length comparison.
            if (x.IsString)
            {
                nullary = arity == 0;
            }
            else
            {
                nullary = false;
            }
            bool arityMatches;
            if (nullary)
            {
                arityMatches = true;
            }
            else
            {
                // An array must hold the tag plus exactly `arity` operands, e.g. arity 1 needs
                // length 2 as in `[tag, {"K": ...}]`, while length 1 or 3 fails.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
                // The parser receives the whole value including the tag, which is why operand
                // parsers read from index 1.
                return parser.Invoke(x);
            }
            // `PrintFormatToStringThen` renders the message and hands the finished string to
            // `ThrowOnParse32` as its continuation, rather than returning the string.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>>>> formatter = PrintfModule.PrintFormatToStringThen<PinsrdInstr, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>>>>>(new AstIO.ThrowOnParse32(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, PinsrdInstr>>>>, Unit, string, PinsrdInstr, Tuple<string, int, int, Value>>("parse error X64instr.I_R32sXds.%s: wrong arity: got %d expected %d (%A)"));
            // The expected value is passed as `arity + 1` so it is compared like for like with the
            // array length; e.g. arity 1 with a 3-element array reports "got 3 expected 2".
            return FSharpFunc<string, int>.InvokeFast<int, Value, PinsrdInstr>(new AstIO.StringToR32sXdsApplier(formatter), tag, x.Length, arity + 1, x);
        }
    }
    /// <summary>
    /// Parses an operand object whose `S` field is a 32-bit register and whose `DS` field is an `X`
    /// operand, using the two parsers given at construction.
    /// </summary>
    [Serializable]
    internal class R32XArgsParser : FSharpFunc<Value, Iargs_S_DS<Reg32, Xmm>>
    {
        public FSharpFunc<Value, Reg32> RegisterParser;

        public FSharpFunc<Value, Xmm> XParser;

        internal R32XArgsParser(FSharpFunc<Value, Reg32> registerParser, FSharpFunc<Value, Xmm> xParser)
        {
            this.RegisterParser = registerParser;
            this.XParser = xParser;
        }

        public override Iargs_S_DS<Reg32, Xmm> Invoke(Value x)
        {
            // The `S` parser runs before the `DS` parser. A missing field fails at the indexer, so
            // neither half is built on its own.
            return new Iargs_S_DS<Reg32, Xmm>(RegisterParser.Invoke(x["S"]), XParser.Invoke(x["DS"]));
        }
    }
    /// <summary>
    /// Returns the fixed `Cvtsi2sdq` case; the input is not read, so only the dispatcher's arity
    /// check constrains its shape.
    /// </summary>
    [Serializable]
    internal class Cvtsi2sdqMapper : FSharpFunc<Value, R64XmmDstInstr>
    {
        internal Cvtsi2sdqMapper()
        {
        }

        public override R64XmmDstInstr Invoke(Value x)
        {
            return R64XmmDstInstr.Cvtsi2sdq;
        }
    }
    /// <summary>
    /// Returns the fixed `Cvtsi2ssq` case and ignores its input in the same way.
    /// </summary>
    [Serializable]
    internal class Cvtsi2ssqMapper : FSharpFunc<Value, R64XmmDstInstr>
    {
        internal Cvtsi2ssqMapper()
        {
        }

        public override R64XmmDstInstr Invoke(Value x)
        {
            return R64XmmDstInstr.Cvtsi2ssq;
        }
    }
    /// <summary>
    /// Builds `Pinsrq` from an immediate, expecting the dispatcher to have passed an array shaped
    /// `[tag, {"K": expr}]`.
    /// </summary>
    [Serializable]
    internal class PinsrqParser : FSharpFunc<Value, R64XmmDstInstr>
    {
        public FSharpFunc<Value, Iexpr> ImmediateParser;

        internal PinsrqParser(FSharpFunc<Value, Iexpr> immediateParser)
        {
            this.ImmediateParser = immediateParser;
        }

        public override R64XmmDstInstr Invoke(Value x)
        {
            Value operand = x[1];
            // The parsed expression is wrapped in `Lit` before building the case, so the immediate
            // is carried as a literal operand.
            return R64XmmDstInstr.NewPinsrq(new Literal2(ImmediateParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// Continuation for the R64 arity error. It throws a plain `Exception` carrying the formatted
    /// message, so its declared return type is never produced.
    /// </summary>
    [Serializable]
    internal class ParseErrorThrower6 : FSharpFunc<string, R64XmmDstInstr>
    {
        internal ParseErrorThrower6()
        {
        }

        public override R64XmmDstInstr Invoke(string message)
        {
            throw new Exception(message);
        }
    }
    /// <summary>
    /// Final stage of the R64 error-message chain: it forwards the offending `Value` to the partly
    /// applied formatter, whose continuation then throws.
    /// </summary>
    [Serializable]
    internal class ForwardingR64sXdsParser : FSharpFunc<Value, R64XmmDstInstr>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, R64XmmDstInstr> InnerFunc;

        internal ForwardingR64sXdsParser(FSharpFunc<Value, R64XmmDstInstr> innerFunc)
        {
            this.InnerFunc = innerFunc;
        }

        public override R64XmmDstInstr Invoke(Value arg40)
        {
            return InnerFunc.Invoke(arg40);
        }
    }
    /// <summary>
    /// Third stage of the R64 chain: it takes the expected count and wraps the remaining `Value`
    /// function in `ForwardingR64sXdsParser`.
    /// </summary>
    [Serializable]
    internal class IntToR64sXdsApplier : FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>> InnerIntFunc;

        internal IntToR64sXdsApplier(FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>> innerIntFunc)
        {
            this.InnerIntFunc = innerIntFunc;
        }

        public override FSharpFunc<Value, R64XmmDstInstr> Invoke(int arg30)
        {
            FSharpFunc<Value, R64XmmDstInstr> inner = InnerIntFunc.Invoke(arg30);
            return new AstIO.ForwardingR64sXdsParser(inner);
        }
    }
    /// <summary>
    /// Second stage of the R64 chain: it takes the actual array length and passes on to
    /// `IntToR64sXdsApplier`.
    /// </summary>
    [Serializable]
    internal class IntPairToR64sXdsApplier : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>>> InnerPairFunc;

        internal IntPairToR64sXdsApplier(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>>> innerPairFunc)
        {
            this.InnerPairFunc = innerPairFunc;
        }

        public override FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>> Invoke(int arg20)
        {
            FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>> inner = InnerPairFunc.Invoke(arg20);
            return new AstIO.IntToR64sXdsApplier(inner);
        }
    }
    /// <summary>
    /// First stage of the R64 chain: it takes the tag string; `InvokeFast` then supplies the two
    /// counts and the value in order.
    /// </summary>
    [Serializable]
    internal class StringToR64sXdsApplier : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>>>> InnerStringFunc;

        internal StringToR64sXdsApplier(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>>>> innerStringFunc)
        {
            this.InnerStringFunc = innerStringFunc;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>>> Invoke(string arg10)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>>> inner = InnerStringFunc.Invoke(arg10);
            return new AstIO.IntPairToR64sXdsApplier(inner);
        }
    }
    /// <summary>
    /// Tag dispatcher for `I_R64sXds`, following the same tag, arity and error rules as the R32
    /// dispatcher above.
    /// </summary>
    [Serializable]
    internal class R64sXdsOpcodeParser : FSharpFunc<Value, R64XmmDstInstr>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<Value, R64XmmDstInstr>>> CaseTable;

        internal R64sXdsOpcodeParser(Dictionary<string, Tuple<int, FSharpFunc<Value, R64XmmDstInstr>>> caseTable)
        {
            this.CaseTable = caseTable;
        }

        public override R64XmmDstInstr Invoke(Value x)
        {
            Value tagValue;
            if (x.IsString)
            {
                tagValue = x;
            }
            else
            {
                tagValue = x[0];
            }
            string tag = DataFormats.JSON.String_of_Value(tagValue);
            // An absent tag throws from the dictionary lookup, not from the arity error path.
            Tuple<int, FSharpFunc<Value, R64XmmDstInstr>> entry = CaseTable[tag];
            int arity = entry.Item1;
            FSharpFunc<Value, R64XmmDstInstr> parser = entry.Item2;
            bool nullary;
            if (x.IsString)
            {
                nullary = arity == 0;
            }
            else
            {
                nullary = false;
            }
            bool arityMatches;
            if (nullary)
            {
                arityMatches = true;
            }
            else
            {
                // For example, a tag registered with arity 1, such as an immediate form, must
                // arrive as a two-element array.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
                return parser.Invoke(x);
            }
            // The error text names `I_R64sXds` and the tag, and `ParseErrorThrower6` raises it
            // once all four arguments are applied.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>>>> formatter = PrintfModule.PrintFormatToStringThen<R64XmmDstInstr, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>>>>>(new AstIO.ParseErrorThrower6(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64XmmDstInstr>>>>, Unit, string, R64XmmDstInstr, Tuple<string, int, int, Value>>("parse error X64instr.I_R64sXds.%s: wrong arity: got %d expected %d (%A)"));
            return FSharpFunc<string, int>.InvokeFast<int, Value, R64XmmDstInstr>(new AstIO.StringToR64sXdsApplier(formatter), tag, x.Length, arity + 1, x);
        }
    }
    /// <summary>
    /// Parses an `S` field as a 64-bit register and a `DS` field as an `X` operand into an
    /// `Iargs_S_DS` pair.
    /// </summary>
    [Serializable]
    internal class R64XArgsParser : FSharpFunc<Value, Iargs_S_DS<Reg64, Xmm>>
    {
        public FSharpFunc<Value, Reg64> RegisterParser;

        public FSharpFunc<Value, Xmm> XParser;

        internal R64XArgsParser(FSharpFunc<Value, Reg64> registerParser, FSharpFunc<Value, Xmm> xParser)
        {
            this.RegisterParser = registerParser;
            this.XParser = xParser;
        }

        public override Iargs_S_DS<Reg64, Xmm> Invoke(Value x)
        {
            return new Iargs_S_DS<Reg64, Xmm>(RegisterParser.Invoke(x["S"]), XParser.Invoke(x["DS"]));
        }
    }
    /// <summary>
    /// This and the following mapper classes each return one fixed `I_XsR32d` case and never read
    /// `x`.
    /// </summary>
    [Serializable]
    internal class MovdMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal MovdMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Movd;
        }
    }
    [Serializable]
    internal class VmovdMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal VmovdMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Vmovd;
        }
    }
    [Serializable]
    internal class Cvtsd2silMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal Cvtsd2silMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Cvtsd2sil;
        }
    }
    [Serializable]
    internal class Cvttsd2silMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal Cvttsd2silMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Cvttsd2sil;
        }
    }
    [Serializable]
    internal class Cvtss2silMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal Cvtss2silMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Cvtss2sil;
        }
    }
    [Serializable]
    internal class Cvttss2silMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal Cvttss2silMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Cvttss2sil;
        }
    }
    [Serializable]
    internal class VCvtsd2silMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal VCvtsd2silMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Vcvtsd2sil;
        }
    }
    [Serializable]
    internal class VCvttsd2silMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal VCvttsd2silMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Vcvttsd2sil;
        }
    }
    [Serializable]
    internal class VCvtss2silMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal VCvtss2silMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Vcvtss2sil;
        }
    }
    [Serializable]
    internal class VCvttss2silMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal VCvttss2silMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Vcvttss2sil;
        }
    }
    /// <summary>
    /// Builds `Extractpsl` from the immediate found at `x[1]["K"]`. An array shorter than two
    /// elements, or a missing `K`, fails at the indexer.
    /// </summary>
    [Serializable]
    internal class ExtractpsParser : FSharpFunc<Value, XmmToR32Instr>
    {
        public FSharpFunc<Value, Iexpr> ImmediateParser;

        internal ExtractpsParser(FSharpFunc<Value, Iexpr> immediateParser)
        {
            this.ImmediateParser = immediateParser;
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            Value operand = x[1];
            return XmmToR32Instr.NewExtractpsl(new Literal2(ImmediateParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// Same shape as `ExtractpsParser` but builds `Vextractpsl`; the immediate is again wrapped in
    /// `Lit`.
    /// </summary>
    [Serializable]
    internal class VextractpsParser : FSharpFunc<Value, XmmToR32Instr>
    {
        public FSharpFunc<Value, Iexpr> ImmediateParser;

        internal VextractpsParser(FSharpFunc<Value, Iexpr> immediateParser)
        {
            this.ImmediateParser = immediateParser;
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            Value operand = x[1];
            return XmmToR32Instr.NewVextractpsl(new Literal2(ImmediateParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// Returns the fixed `Movmskpdl` case without reading the input.
    /// </summary>
    [Serializable]
    internal class MovmskpdMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal MovmskpdMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Movmskpdl;
        }
    }
    [Serializable]
    internal class MovmskpsMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal MovmskpsMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Movmskpsl;
        }
    }
    [Serializable]
    internal class VmovmskpdMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal VmovmskpdMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Vmovmskpdl;
        }
    }
    [Serializable]
    internal class VmovmskpsMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal VmovmskpsMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Vmovmskpsl;
        }
    }
    /// <summary>
    /// Builds `Pextrb` from the `K` immediate of the second array element, which the dispatcher
    /// guarantees exists when the arity is 1.
    /// </summary>
    [Serializable]
    internal class PextrbParser : FSharpFunc<Value, XmmToR32Instr>
    {
        public FSharpFunc<Value, Iexpr> ImmediateParser;

        internal PextrbParser(FSharpFunc<Value, Iexpr> immediateParser)
        {
            this.ImmediateParser = immediateParser;
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            Value operand = x[1];
            return XmmToR32Instr.NewPextrb(new Literal2(ImmediateParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// Builds `Pextrd` from the `K` immediate at `x[1]`, wrapped in `Lit`.
    /// </summary>
    [Serializable]
    internal class PextrdParser : FSharpFunc<Value, XmmToR32Instr>
    {
        public FSharpFunc<Value, Iexpr> ImmediateParser;

        internal PextrdParser(FSharpFunc<Value, Iexpr> immediateParser)
        {
            this.ImmediateParser = immediateParser;
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            Value operand = x[1];
            return XmmToR32Instr.NewPextrd(new Literal2(ImmediateParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// Builds `Pextrw` from the `K` immediate at `x[1]`, wrapped in `Lit`.
    /// </summary>
    [Serializable]
    internal class PextrwParser : FSharpFunc<Value, XmmToR32Instr>
    {
        public FSharpFunc<Value, Iexpr> ImmediateParser;

        internal PextrwParser(FSharpFunc<Value, Iexpr> immediateParser)
        {
            this.ImmediateParser = immediateParser;
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            Value operand = x[1];
            return XmmToR32Instr.NewPextrw(new Literal2(ImmediateParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// Builds `Vpextrb` from the same `x[1]["K"]` immediate layout as `PextrbParser`.
    /// </summary>
    [Serializable]
    internal class VpextrbParser : FSharpFunc<Value, XmmToR32Instr>
    {
        public FSharpFunc<Value, Iexpr> ImmediateParser;

        internal VpextrbParser(FSharpFunc<Value, Iexpr> immediateParser)
        {
            this.ImmediateParser = immediateParser;
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            Value operand = x[1];
            return XmmToR32Instr.NewVpextrb(new Literal2(ImmediateParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// Builds `Vpextrd` from the `x[1]["K"]` immediate.
    /// </summary>
    [Serializable]
    internal class VpextrdParser : FSharpFunc<Value, XmmToR32Instr>
    {
        public FSharpFunc<Value, Iexpr> ImmediateParser;

        internal VpextrdParser(FSharpFunc<Value, Iexpr> immediateParser)
        {
            this.ImmediateParser = immediateParser;
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            Value operand = x[1];
            return XmmToR32Instr.NewVpextrd(new Literal2(ImmediateParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// Builds `Vpextrw` from the `x[1]["K"]` immediate; this is the last of the immediate-taking
    /// `I_XsR32d` parsers here.
    /// </summary>
    [Serializable]
    internal class VpextrwParser : FSharpFunc<Value, XmmToR32Instr>
    {
        public FSharpFunc<Value, Iexpr> ImmediateParser;

        internal VpextrwParser(FSharpFunc<Value, Iexpr> immediateParser)
        {
            this.ImmediateParser = immediateParser;
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            Value operand = x[1];
            return XmmToR32Instr.NewVpextrw(new Literal2(ImmediateParser.Invoke(operand["K"])));
        }
    }
    /// <summary>
    /// Returns the fixed `Pmovmskbl` case; its input is ignored.
    /// </summary>
    [Serializable]
    internal class PmovmskbMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        internal PmovmskbMapper()
        {
        }

        public override XmmToR32Instr Invoke(Value x)
        {
            return XmmToR32Instr.Pmovmskbl;
        }
    }
    [Serializable]
    internal partial class VpmovmskblMapper : FSharpFunc<Value, XmmToR32Instr>
    {
        /// <summary>
        /// Holds no fields, so the constructor takes and sets nothing.
        /// </summary>
        internal VpmovmskblMapper()
        {
        }
    }
}
