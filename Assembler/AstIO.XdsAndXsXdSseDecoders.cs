/*
 * Decodes JSON values into x64 SSE instruction cases for three instruction families: the
 * memory-source, the shift-style and the source-to-destination register form. An instruction
 * arrives either as a bare string naming a case with no operands, or as an array whose element 0
 * is the case name and whose later elements are operands. The dispatchers (M128SXdsParser.Invoke
 * and XdsParser) look the name up in a case table of (arity, parser) pairs, check the array length
 * against the arity, then hand the whole value to that case's parser. Per-case parsers either
 * return a fixed case or read immediates through a shared expression parser given at construction.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using JSON=DataFormats.JSON;
using Iexpr=X64instr.Iexpr;
using Literal2=X64instr.Lit;
using Xmm=X64instr.X;
using Mem128Operand=X64instr.M128;
using XsXdInstruction=X64instr.I_XsXd;
using VectorShiftInstr=X64instr.I_Xds;
using M128SXdsInstruction=X64instr.I_M128sXds;

public static partial class AstIO
{
    internal partial class M128SXdsParser : FSharpFunc<JSON.Value, M128SXdsInstruction>
    {
        /// <summary>
        /// Works out which case the value names, checks its operand count, and then delegates. On a
        /// count mismatch it builds an F# printf message that includes the name, the got and
        /// expected lengths and the value printed with %A.
        /// </summary>
        public override M128SXdsInstruction Invoke(JSON.Value x)
        {
            JSON.Value tag;
            // A bare JSON string is its own tag; otherwise the tag must sit at index 0 of an
            // array.
            if (x.IsString)
            {
                tag = x;
            }
            else
            {
                tag = x[0];
            }
            string caseName = JSON.String_of_Value(tag);
            // Every tag that can appear in input must have an entry here, because the lookup is by
            // indexer with no fallback.
            Tuple<int, FSharpFunc<JSON.Value, M128SXdsInstruction>> entry = CaseTable[caseName];
            int arity = entry.Item1;
            FSharpFunc<JSON.Value, M128SXdsInstruction> parser = entry.Item2;
            // The nullary shortcut applies only to a bare string whose case has arity 0. An array
            // input always goes through the length check, even for an arity-0 case.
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
                // The expected length is arity + 1 because element 0 holds the tag. For a case
                // recorded with arity 1, ["name", {...}] has length 2 and passes; adding one more
                // element gives length 3, which fails with "got 3 expected 2". An arity-0 case
                // also passes as a one-element array, since 1 == 0 + 1.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
                // The case parser receives the entire value, tag included, so operand parsers
                // index from 1.
                return parser.Invoke(x);
            }
            // PrintFormatToStringThen is F#'s ksprintf. The formatted message is passed to the
            // FailingFunc continuation, and its result becomes this method's return value. The
            // four placeholders match the four arguments applied on the next line.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, M128SXdsInstruction>>>> format = PrintfModule.PrintFormatToStringThen<M128SXdsInstruction, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, M128SXdsInstruction>>>>>(new FailingFunc(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, M128SXdsInstruction>>>>, Unit, string, M128SXdsInstruction, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_M128sXds.%s: wrong arity: got %d expected %d (%A)"));
            // InvokeFast applies the case name, x.Length, the expected length arity + 1, and the
            // value in one call through the curried wrapper chain.
            return FSharpFunc<string, int>.InvokeFast<int, JSON.Value, M128SXdsInstruction>(new CurriedWrapper32(format), caseName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Builds the two-operand argument record from a JSON object. The "S" field goes through the
    /// memory-operand parser and the "DS" field through the XMM register parser.
    /// </summary>
    [Serializable()]
    internal class SDsArgsParser : FSharpFunc<JSON.Value, X64instr.Iargs_S_DS<Mem128Operand, Xmm>>
    {
        public FSharpFunc<JSON.Value, Xmm> DsParser;
        public FSharpFunc<JSON.Value, Mem128Operand> SParser;

        internal SDsArgsParser(FSharpFunc<JSON.Value, Xmm> dsParser, FSharpFunc<JSON.Value, Mem128Operand> sParser)
        {
            this.DsParser = dsParser;
            this.SParser = sParser;
        }

        public override X64instr.Iargs_S_DS<Mem128Operand, Xmm> Invoke(JSON.Value x)
        {
            // C# evaluates arguments left to right, so "S" is parsed before "DS". If both are
            // malformed, the error from "S" is the one that surfaces.
            return new X64instr.Iargs_S_DS<Mem128Operand, Xmm>(SParser.Invoke(x["S"]), DsParser.Invoke(x["DS"]));
        }
    }

    /// <summary>
    /// Parses the Extrq case, which carries two immediates. It reads elements 1 and 2, so the case
    /// table must give this case arity 2 for the dispatcher's length check to guarantee both
    /// indices exist.
    /// </summary>
    [Serializable()]
    internal class ExtrqParser : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal ExtrqParser(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override VectorShiftInstr Invoke(JSON.Value x)
        {
            // Each immediate is stored in an object under "K". It is parsed as an expression, and
            // then the Literal2 constructor wraps it as a literal operand.
            return VectorShiftInstr.NewExtrq(new Literal2(this.ExprParser.Invoke(x[1]["K"])), new Literal2(this.ExprParser.Invoke(x[2]["K"])));
        }
    }

    /// <summary>
    /// Parses a shift case with a single immediate taken from element 1 of the tagged array. The
    /// same pattern repeats in each one-immediate parser below, which differ only in the case
    /// constructor they call.
    /// </summary>
    [Serializable()]
    internal class PslldParser2 : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PslldParser2(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override VectorShiftInstr Invoke(JSON.Value x)
        {
            // x[1] is the first operand after the tag. The dispatcher's length check, not this
            // method, ensures that index exists.
            return VectorShiftInstr.NewPslld(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// One-immediate parser for the Pslldq case, which reads the same x[1]["K"] shape.
    /// </summary>
    [Serializable()]
    internal class PslldqParser : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PslldqParser(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override VectorShiftInstr Invoke(JSON.Value x)
        {
            return VectorShiftInstr.NewPslldq(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// One-immediate parser for the Psllq case.
    /// </summary>
    [Serializable()]
    internal class PsllqParser2 : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PsllqParser2(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override VectorShiftInstr Invoke(JSON.Value x)
        {
            return VectorShiftInstr.NewPsllq(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// One-immediate parser for the Psllw case.
    /// </summary>
    [Serializable()]
    internal class PsllwParser2 : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PsllwParser2(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override VectorShiftInstr Invoke(JSON.Value x)
        {
            return VectorShiftInstr.NewPsllw(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// One-immediate parser for the Psrad case.
    /// </summary>
    [Serializable()]
    internal class PsradParser2 : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PsradParser2(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override VectorShiftInstr Invoke(JSON.Value x)
        {
            return VectorShiftInstr.NewPsrad(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// One-immediate parser for the Psraw case.
    /// </summary>
    [Serializable()]
    internal class PsrawParser2 : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PsrawParser2(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override VectorShiftInstr Invoke(JSON.Value x)
        {
            return VectorShiftInstr.NewPsraw(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// One-immediate parser for the Psrld case.
    /// </summary>
    [Serializable()]
    internal class PsrldParser2 : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PsrldParser2(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override VectorShiftInstr Invoke(JSON.Value x)
        {
            return VectorShiftInstr.NewPsrld(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// One-immediate parser for the Psrldq case.
    /// </summary>
    [Serializable()]
    internal class PsrldqParser : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PsrldqParser(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override VectorShiftInstr Invoke(JSON.Value x)
        {
            return VectorShiftInstr.NewPsrldq(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// One-immediate parser for the Psrlq case.
    /// </summary>
    [Serializable()]
    internal class PsrlqParser2 : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PsrlqParser2(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override VectorShiftInstr Invoke(JSON.Value x)
        {
            return VectorShiftInstr.NewPsrlq(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// One-immediate parser for the Psrlw case.
    /// </summary>
    [Serializable()]
    internal class PsrlwParser2 : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PsrlwParser2(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override VectorShiftInstr Invoke(JSON.Value x)
        {
            return VectorShiftInstr.NewPsrlw(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// The continuation given to ksprintf in XdsParser. It receives the finished arity-error text
    /// and throws it as a plain Exception, so XdsParser never returns normally on a mismatch. Its
    /// return type only exists to satisfy the continuation signature.
    /// </summary>
    [Serializable()]
    internal class ParseErrorThrower9 : FSharpFunc<string, VectorShiftInstr>
    {
        internal ParseErrorThrower9()
        {
        }

        public override VectorShiftInstr Invoke(string message)
        {
            // A plain System.Exception is thrown, so callers can tell this error apart only by its
            // message, which begins with "parse error X64instr.I_Xds.".
            throw new Exception(message);
        }
    }

    /// <summary>
    /// The last link in the curried chain. It receives the JSON value, the final printf argument,
    /// and passes it to the partially applied formatter, which in turn triggers the throwing
    /// continuation.
    /// </summary>
    [Serializable()]
    internal class ForwardingParser : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        public FSharpFunc<JSON.Value, VectorShiftInstr> Inner;

        internal ForwardingParser(FSharpFunc<JSON.Value, VectorShiftInstr> inner)
        {
            this.Inner = inner;
        }

        public override VectorShiftInstr Invoke(JSON.Value value)
        {
            return this.Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Curried wrapper for the expected-length argument. Applying it yields a ForwardingParser that
    /// waits for the JSON value.
    /// </summary>
    [Serializable()]
    internal class PartialApplication1 : FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>>
    {
        public FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>> Inner;

        internal PartialApplication1(FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<JSON.Value, VectorShiftInstr> Invoke(int expected)
        {
            return new ForwardingParser(this.Inner.Invoke(expected));
        }
    }

    /// <summary>
    /// Curried wrapper for the got-length argument. Applying it yields a PartialApplication1 for
    /// the expected length.
    /// </summary>
    [Serializable()]
    internal class PartialApplication2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>>>
    {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>>> Inner;

        internal PartialApplication2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>> Invoke(int got)
        {
            return new PartialApplication1(this.Inner.Invoke(got));
        }
    }

    /// <summary>
    /// Outermost curried wrapper, which takes the case name. XdsParser passes it to InvokeFast
    /// together with the three remaining arguments, peeling one wrapper per argument.
    /// </summary>
    [Serializable()]
    internal class PartialApplication3 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>>>>
    {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>>>> Inner;

        internal PartialApplication3(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>>>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>>> Invoke(string caseName)
        {
            return new PartialApplication2(this.Inner.Invoke(caseName));
        }
    }

    /// <summary>
    /// Dispatcher for the shift-style family. It uses the same tag, arity and delegate procedure as
    /// M128SXdsParser.Invoke, but over its own case table.
    /// </summary>
    [Serializable()]
    internal class XdsParser : FSharpFunc<JSON.Value, VectorShiftInstr>
    {
        /// <summary>
        /// Maps each case name to its operand count, not counting the tag, and to the parser for
        /// that case. It is supplied by the constructor and only read here.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, VectorShiftInstr>>> CaseTable;

        internal XdsParser(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, VectorShiftInstr>>> caseTable)
        {
            this.CaseTable = caseTable;
        }

        /// <summary>
        /// On success it returns the case parser's result. On an arity mismatch it formats the
        /// message and throws through ParseErrorThrower9.
        /// </summary>
        public override VectorShiftInstr Invoke(JSON.Value x)
        {
            JSON.Value tag;
            if (x.IsString)
            {
                tag = x;
            }
            else
            {
                tag = x[0];
            }
            string caseName = JSON.String_of_Value(tag);
            // The Dictionary indexer throws KeyNotFoundException for an unknown tag, before any
            // arity check runs.
            Tuple<int, FSharpFunc<JSON.Value, VectorShiftInstr>> entry = this.CaseTable[caseName];
            int arity = entry.Item1;
            FSharpFunc<JSON.Value, VectorShiftInstr> parser = entry.Item2;
            bool isNullary;
            if (x.IsString)
            {
                // Only a bare string whose case takes no operands skips the length comparison.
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
                // For an array, the length must equal arity + 1. For example, a case recorded with
                // arity 2 needs [tag, a, b], which has length 3.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
                return parser.Invoke(x);
            }
            // Builds the curried ksprintf formatter for the four values named in the format
            // string, with ParseErrorThrower9 as the continuation.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>>>> format = PrintfModule.PrintFormatToStringThen<VectorShiftInstr, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>>>>>(new ParseErrorThrower9(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, VectorShiftInstr>>>>, Unit, string, VectorShiftInstr, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_Xds.%s: wrong arity: got %d expected %d (%A)"));
            // Feeds the case name, got length, expected length and value through the
            // PartialApplication3 chain. The final application throws, so the return is never
            // reached normally.
            return FSharpFunc<string, int>.InvokeFast<int, JSON.Value, VectorShiftInstr>(new PartialApplication3(format), caseName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Builds the single-register argument record from the "DS" field of a JSON object.
    /// </summary>
    [Serializable()]
    internal class DsArgsParser3 : FSharpFunc<JSON.Value, X64instr.Iargs_DS<Xmm>>
    {
        public FSharpFunc<JSON.Value, Xmm> DsParser;

        internal DsArgsParser3(FSharpFunc<JSON.Value, Xmm> dsParser)
        {
            this.DsParser = dsParser;
        }

        public override X64instr.Iargs_DS<Xmm> Invoke(JSON.Value x)
        {
            return new X64instr.Iargs_DS<Xmm>(DsParser.Invoke(x["DS"]));
        }
    }

    /// <summary>
    /// Nullary case parser. It ignores the JSON value entirely and returns the fixed case, so the
    /// value may be a bare string or a one-element array. The same holds for every parameterless
    /// parser below.
    /// </summary>
    [Serializable()]
    internal class Cvtdq2pdParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal Cvtdq2pdParser()
        {
        }

        /// <summary>
        /// The argument is unused, because the dispatcher has already confirmed the tag and the
        /// arity.
        /// </summary>
        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Cvtdq2pd;
        }
    }

    [Serializable()]
    internal class Cvtdq2psParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal Cvtdq2psParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Cvtdq2ps;
        }
    }

    /// <summary>
    /// Nullary parser returning Cvtpd2dq.
    /// </summary>
    [Serializable()]
    internal class Cvtpd2dqParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal Cvtpd2dqParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Cvtpd2dq;
        }
    }

    [Serializable()]
    internal class Cvtpd2psParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal Cvtpd2psParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Cvtpd2ps;
        }
    }

    [Serializable()]
    internal class Cvtps2dqParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal Cvtps2dqParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Cvtps2dq;
        }
    }

    [Serializable()]
    internal class Cvtps2pdParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal Cvtps2pdParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Cvtps2pd;
        }
    }

    /// <summary>
    /// Nullary parser returning Cvttpd2dq.
    /// </summary>
    [Serializable()]
    internal class Cvttpd2dqParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal Cvttpd2dqParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Cvttpd2dq;
        }
    }

    [Serializable()]
    internal class Cvttps2dqParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal Cvttps2dqParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Cvttps2dq;
        }
    }

    /// <summary>
    /// Nullary parser returning Movapd.
    /// </summary>
    [Serializable()]
    internal class MovapdParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal MovapdParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Movapd;
        }
    }

    [Serializable()]
    internal class MovapsParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal MovapsParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Movaps;
        }
    }

    [Serializable()]
    internal class MovdqaParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal MovdqaParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Movdqa;
        }
    }

    [Serializable()]
    internal class MovdquParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal MovdquParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Movdqu;
        }
    }

    /// <summary>
    /// Nullary parser returning Movq, regardless of the input's content.
    /// </summary>
    [Serializable()]
    internal class MovqParser3 : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal MovqParser3()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Movq;
        }
    }

    [Serializable()]
    internal class MovupdParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal MovupdParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Movupd;
        }
    }

    [Serializable()]
    internal class MovupsParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal MovupsParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Movups;
        }
    }

    /// <summary>
    /// One-immediate parser for Pshufd. The immediate comes from x[1]["K"], as in the shift
    /// parsers.
    /// </summary>
    [Serializable()]
    internal class PshufdParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PshufdParser(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            // The immediate stays an unevaluated expression wrapped in Literal2, so no range check
            // on its value happens here.
            return XsXdInstruction.NewPshufd(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// One-immediate parser for Pshufhw.
    /// </summary>
    [Serializable()]
    internal class PshufhwParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PshufhwParser(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.NewPshufhw(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// One-immediate parser for Pshuflw.
    /// </summary>
    [Serializable()]
    internal class PshuflwParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal PshuflwParser(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.NewPshuflw(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Nullary parser returning Rcpps.
    /// </summary>
    [Serializable()]
    internal class RcppsParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal RcppsParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Rcpps;
        }
    }

    [Serializable()]
    internal class RsqrtpsParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal RsqrtpsParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Rsqrtps;
        }
    }

    /// <summary>
    /// Nullary parser returning Sqrtpd.
    /// </summary>
    [Serializable()]
    internal class SqrtpdParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal SqrtpdParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Sqrtpd;
        }
    }

    [Serializable()]
    internal class SqrtpsParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal SqrtpsParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Sqrtps;
        }
    }

    /// <summary>
    /// Nullary parser returning Aesimc.
    /// </summary>
    [Serializable()]
    internal class AesimcParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        internal AesimcParser()
        {
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            return XsXdInstruction.Aesimc;
        }
    }

    /// <summary>
    /// One-immediate parser for Aeskeygenassist. It reads element 1's "K" field through the shared
    /// expression parser.
    /// </summary>
    [Serializable()]
    internal class AeskeygenassistParser : FSharpFunc<JSON.Value, XsXdInstruction>
    {
        public FSharpFunc<JSON.Value, Iexpr> ExprParser;

        internal AeskeygenassistParser(FSharpFunc<JSON.Value, Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override XsXdInstruction Invoke(JSON.Value x)
        {
            // Only element 1 is read, so any validation of the array's length relies on the
            // dispatcher's arity check.
            return XsXdInstruction.NewAeskeygenassist(new Literal2(this.ExprParser.Invoke(x[1]["K"])));
        }
    }
}
