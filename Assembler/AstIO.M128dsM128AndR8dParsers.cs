/*
 * Converts JSON values into X64instr syntax-tree values for three union types (I_M128ds
 * instructions, M128 operands and I_R8d instructions) and for the one-field records Iargs_DS and
 * Iargs_D. The three union parsers read a constructor name either from a bare JSON string or from
 * element 0 of an array. They look that name up in a caller-supplied dictionary of arity and case
 * parser, and hand the whole value to the case parser when its length fits. On a length mismatch
 * they build an F# printf format whose continuation receives the finished message, and the chain
 * of small closure classes feeds it name, actual length, expected length and value one curried
 * argument at a time. Case parsers such as MovbParser2 and the Set* classes then read fields from
 * a value whose shape has already been checked.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using static X64instr;
using Value = DataFormats.JSON.Value;
using DsInstruction = X64instr.I_M128ds;
using Literal2 = X64instr.Lit;
using Mem128Operand = X64instr.M128;
using Operand = X64instr.M;
using R8dInstruction = X64instr.I_R8d;
using Reg8 = X64instr.R8;

public static partial class AstIO
{
    /// <summary>
    /// Outermost layer of the curried error-format function for I_M128ds: applying the constructor
    /// name yields the rest of the chain, wrapped in CurriedCapture128b.
    /// </summary>
    [Serializable]
    internal class ParseStringClosure : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DsInstruction>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DsInstruction>>>> Inner;

        internal ParseStringClosure(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DsInstruction>>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DsInstruction>>> Invoke(string arg10)
        {
            return new CurriedCapture128b(Inner.Invoke(arg10));
        }
    }

    [Serializable]
    internal class I128dsParser : FSharpFunc<Value, DsInstruction>
    {
        /// <summary>
        /// Keyed by constructor name; Item1 is the number of fields that case carries and Item2
        /// parses the entire JSON value (name included) into that case.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, DsInstruction>>> M53_UCdict;
        internal I128dsParser(Dictionary<string, Tuple<int, FSharpFunc<Value, DsInstruction>>> M53_UCdict)
        {
            this.M53_UCdict = M53_UCdict;
        }
        public override DsInstruction Invoke(Value x)
        {
            // Nullary cases arrive as a bare JSON string, while cases with fields arrive as an
            // array whose element 0 is the name, so both forms yield the lookup key here.
            Value conName = x.IsString ? x : x[0];

            var conName_ = DataFormats.JSON.String_of_Value(conName);
            // The Dictionary indexer throws KeyNotFoundException for a name not present, so
            // unknown constructors fail before any arity check.
            Tuple<int, FSharpFunc<Value, DsInstruction>> entry = M53_UCdict[conName_];
            int arity = entry.Item1;
            FSharpFunc<Value, DsInstruction> cons = entry.Item2;
            // A bare string only fits a case with no fields, and an array must hold the name plus
            // one element per field, so arity 1 needs Length 2.
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
                return cons.Invoke(x);
            // The format is built only on the mismatch path; its continuation,
            // ArityErrorThrower128, receives the fully formatted message string.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DsInstruction>>>> format =
                PrintfModule.PrintFormatToStringThen<DsInstruction, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DsInstruction>>>>>(
                new ArityErrorThrower128(),
                new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, DsInstruction>>>>, Unit, string, DsInstruction, Tuple<string, int, int, Value>>("parse error X64instr.I_M128ds.%s: wrong arity: got %d expected %d (%A)"));
            // InvokeFast supplies all four format arguments in one call: the name for %s, the
            // actual length and expected length (arity + 1) for the two %d, and the value itself
            // for %A.
            return FSharpFunc<string, int>.InvokeFast<int, Value, DsInstruction>(new ParseStringClosure(format), conName_, x.Length, arity + 1, x);
        }
    }

    [Serializable]
    internal class DsOperandParser2 : FSharpFunc<Value, Iargs_DS<Mem128Operand>>
    {
        /// <summary>
        /// Parser for the single operand stored under the object's "DS" key.
        /// </summary>
        public FSharpFunc<Value, Mem128Operand> ParseDs;
        internal DsOperandParser2(FSharpFunc<Value, Mem128Operand> parseDs) : base()
        {
            this.ParseDs = parseDs;
        }
        /// <summary>
        /// Expects a JSON object, reads its "DS" member and wraps the parsed M128 in the record.
        /// </summary>
        public override Iargs_DS<Mem128Operand> Invoke(Value x)
        {
            return new Iargs_DS<Mem128Operand>(ParseDs.Invoke(x["DS"]));
        }
    }

    [Serializable]
    internal class SourceOperandParser2 : FSharpFunc<Value, Mem128Operand>
    {
        /// <summary>
        /// Parser for the general M operand carried by the S case.
        /// </summary>
        public FSharpFunc<Value, Operand> ParseSource;
        internal SourceOperandParser2(FSharpFunc<Value, Operand> parseSource) : base()
        {
            this.ParseSource = parseSource;
        }
        /// <summary>
        /// Element 1 is the first field after the constructor name at element 0, so this assumes
        /// M128Parser has already confirmed the array has length 2.
        /// </summary>
        public override Mem128Operand Invoke(Value x)
        {
            return Mem128Operand.NewS(ParseSource.Invoke(x[1]));
        }
    }

    [Serializable]
    internal class M128ParseErrorThrower : FSharpFunc<string, Mem128Operand>
    {
        internal M128ParseErrorThrower() : base()
        {
        }
        /// <summary>
        /// Continuation for the M128 error format: it always throws, so the declared return type
        /// only satisfies the FSharpFunc signature.
        /// </summary>
        public override Mem128Operand Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Innermost layer of the M128 error chain; it forwards the value argument (printed by %A) to
    /// the function it wraps.
    /// </summary>
    [Serializable]
    internal class M128ValueForwarder : FSharpFunc<Value, Mem128Operand>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, Mem128Operand> Inner;
        internal M128ValueForwarder(FSharpFunc<Value, Mem128Operand> inner)
        {
            this.Inner = inner;
        }
        public override Mem128Operand Invoke(Value arg40)
        {
            return Inner.Invoke(arg40);
        }
    }

    /// <summary>
    /// Second-to-last layer: after the expected length is applied, the remaining function is
    /// wrapped in M128ValueForwarder.
    /// </summary>
    [Serializable]
    internal class IntArgClosure3 : FSharpFunc<int, FSharpFunc<Value, Mem128Operand>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, Mem128Operand>> Inner;
        internal IntArgClosure3(FSharpFunc<int, FSharpFunc<Value, Mem128Operand>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<Value, Mem128Operand> Invoke(int arg30)
        {
            return new M128ValueForwarder(Inner.Invoke(arg30));
        }
    }

    /// <summary>
    /// Wraps the result of applying the actual length in IntArgClosure3, keeping the chain shaped
    /// like the format's remaining arguments.
    /// </summary>
    [Serializable]
    internal class IntIntArgClosure2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem128Operand>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem128Operand>>> Inner;
        internal IntIntArgClosure2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem128Operand>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<Value, Mem128Operand>> Invoke(int arg20)
        {
            return new IntArgClosure3(Inner.Invoke(arg20));
        }
    }

    /// <summary>
    /// Outermost M128 error layer: applying the constructor name yields IntIntArgClosure2 around
    /// the rest of the format.
    /// </summary>
    [Serializable]
    internal class M128StringArgClosure : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem128Operand>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem128Operand>>>> Inner;
        internal M128StringArgClosure(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem128Operand>>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem128Operand>>> Invoke(string arg10)
        {
            return new IntIntArgClosure2(Inner.Invoke(arg10));
        }
    }

    [Serializable]
    internal class M128Parser : FSharpFunc<Value, Mem128Operand>
    {
        /// <summary>
        /// Same shape as the I_M128ds table: constructor name to field count and whole-value parser
        /// for that M128 case.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, Mem128Operand>>> M55_UCdict;
        internal M128Parser(Dictionary<string, Tuple<int, FSharpFunc<Value, Mem128Operand>>> M55_UCdict)
            : base()
        {
            this.M55_UCdict = M55_UCdict;
        }
        /// <summary>
        /// Same lookup and arity scheme as I128dsParser. For example, ["S"] when S has arity 1
        /// gives Length 1 against 2, so M128ParseErrorThrower raises "parse error X64instr.M128.S:
        /// wrong arity: got 1 expected 2 (...)".
        /// </summary>
        public override Mem128Operand Invoke(Value x)
        {
            Value conName = x.IsString ? x : x[0];

            var conName_ = DataFormats.JSON.String_of_Value(conName);
            Tuple<int, FSharpFunc<Value, Mem128Operand>> entry = M55_UCdict[conName_];
            int arity = entry.Item1;
            FSharpFunc<Value, Mem128Operand> cons = entry.Item2;
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
                return cons.Invoke(x);
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem128Operand>>>> format =
                PrintfModule.PrintFormatToStringThen<Mem128Operand, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem128Operand>>>>>(
                new M128ParseErrorThrower(),
                new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Mem128Operand>>>>, Unit, string, Mem128Operand, Tuple<string, int, int, Value>>("parse error X64instr.M128.%s: wrong arity: got %d expected %d (%A)"));
            return FSharpFunc<string, int>.InvokeFast<int, Value, Mem128Operand>(new M128StringArgClosure(format), conName_, x.Length, arity + 1, x);
        }
    }

    [Serializable]
    internal class MovbParser2 : FSharpFunc<Value, R8dInstruction>
    {
        /// <summary>
        /// Parser for the expression placed inside the literal operand.
        /// </summary>
        public FSharpFunc<Value, Iexpr> ParseExpr;
        internal MovbParser2(FSharpFunc<Value, Iexpr> parseExpr) : base()
        {
            this.ParseExpr = parseExpr;
        }
        public override R8dInstruction Invoke(Value x)
        {
            // x[1] is the payload object after the name; its "K" member is parsed as an Iexpr,
            // wrapped in Lit and returned as the Movb case.
            return R8dInstruction.NewMovb(new Literal2(ParseExpr.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Nullary case parser: the input was already matched by name and arity in R8dParser, so it is
    /// ignored and the fixed Setab case is returned.
    /// </summary>
    [Serializable]
    internal class SetAboveParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetAboveParser()
        {
        }
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setab;
        }
    }

    [Serializable]
    internal class SetCarryParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetCarryParser()
        {
        }
        /// <summary>
        /// Ignores its input like the other nullary parsers and returns Setcb.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setcb;
        }
    }

    [Serializable]
    internal class SetGreaterParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetGreaterParser()
        {
        }
        /// <summary>
        /// Returns Setgb regardless of x; only the dictionary entry decides when it runs.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setgb;
        }
    }

    [Serializable]
    internal class SetLessParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetLessParser()
        {
        }
        /// <summary>
        /// Returns Setlb regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setlb;
        }
    }

    [Serializable]
    internal class SetNotAboveParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetNotAboveParser()
        {
        }
        /// <summary>
        /// Returns Setnab regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setnab;
        }
    }

    [Serializable]
    internal class SetNotCarryParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetNotCarryParser()
        {
        }
        /// <summary>
        /// Returns Setncb regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setncb;
        }
    }

    [Serializable]
    internal class SetNotGreaterParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetNotGreaterParser()
        {
        }
        /// <summary>
        /// Returns Setngb regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setngb;
        }
    }

    [Serializable]
    internal class SetNotLessParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetNotLessParser()
        {
        }
        /// <summary>
        /// Returns Setnlb regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setnlb;
        }
    }

    [Serializable]
    internal class SetNotParityParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetNotParityParser()
        {
        }
        /// <summary>
        /// Returns Setnpb regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setnpb;
        }
    }

    [Serializable]
    internal class SetParityParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetParityParser()
        {
        }
        /// <summary>
        /// Returns Setpb regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setpb;
        }
    }

    [Serializable]
    internal class SetZeroParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetZeroParser()
        {
        }
        /// <summary>
        /// Returns Setzb regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setzb;
        }
    }

    [Serializable]
    internal class SetNotZeroParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetNotZeroParser()
        {
        }
        /// <summary>
        /// Returns Setnzb regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setnzb;
        }
    }

    [Serializable]
    internal class SetNotOverflowParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetNotOverflowParser()
        {
        }
        /// <summary>
        /// Returns Setnob regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setnob;
        }
    }

    [Serializable]
    internal class SetNotSignParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetNotSignParser()
        {
        }
        /// <summary>
        /// Returns Setnsb regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setnsb;
        }
    }

    [Serializable]
    internal class SetOverflowParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetOverflowParser()
        {
        }
        /// <summary>
        /// Returns Setob regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setob;
        }
    }

    [Serializable]
    internal class SetSignParser : FSharpFunc<Value, R8dInstruction>
    {
        internal SetSignParser()
        {
        }
        /// <summary>
        /// Returns Setsb regardless of x.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            return R8dInstruction.Setsb;
        }
    }

    [Serializable]
    internal class R8dParseErrorThrower : FSharpFunc<string, R8dInstruction>
    {
        internal R8dParseErrorThrower() : base()
        {
        }
        /// <summary>
        /// Continuation for the I_R8d error format; it throws the formatted message and never
        /// returns a value.
        /// </summary>
        public override R8dInstruction Invoke(string message)
        {
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Innermost I_R8d error layer, forwarding the value argument printed with %A.
    /// </summary>
    [Serializable]
    internal class R8dValueForwarder : FSharpFunc<Value, R8dInstruction>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, R8dInstruction> Inner;
        internal R8dValueForwarder(FSharpFunc<Value, R8dInstruction> inner)
        {
            this.Inner = inner;
        }
        public override R8dInstruction Invoke(Value arg40)
        {
            return Inner.Invoke(arg40);
        }
    }

    /// <summary>
    /// Applies the expected length and wraps the remainder in R8dValueForwarder.
    /// </summary>
    [Serializable]
    internal class R8dIntArgClosure : FSharpFunc<int, FSharpFunc<Value, R8dInstruction>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, R8dInstruction>> Inner;
        internal R8dIntArgClosure(FSharpFunc<int, FSharpFunc<Value, R8dInstruction>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<Value, R8dInstruction> Invoke(int arg30)
        {
            return new R8dValueForwarder(Inner.Invoke(arg30));
        }
    }

    /// <summary>
    /// Applies the actual length and wraps the remainder in R8dIntArgClosure.
    /// </summary>
    [Serializable]
    internal class R8dIntIntArgClosure : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8dInstruction>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8dInstruction>>> Inner;
        internal R8dIntIntArgClosure(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8dInstruction>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<Value, R8dInstruction>> Invoke(int arg20)
        {
            return new R8dIntArgClosure(Inner.Invoke(arg20));
        }
    }

    /// <summary>
    /// Outermost I_R8d error layer; applying the constructor name starts the wrapped chain.
    /// </summary>
    [Serializable]
    internal class R8dStringArgClosure : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8dInstruction>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8dInstruction>>>> Inner;
        internal R8dStringArgClosure(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8dInstruction>>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8dInstruction>>> Invoke(string arg10)
        {
            return new R8dIntIntArgClosure(Inner.Invoke(arg10));
        }
    }

    [Serializable]
    internal class R8dParser : FSharpFunc<Value, R8dInstruction>
    {
        /// <summary>
        /// Constructor name to field count and whole-value parser for I_R8d cases, such as the
        /// nullary Set* parsers and MovbParser2.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, R8dInstruction>>> M56_UCdict;
        internal R8dParser(Dictionary<string, Tuple<int, FSharpFunc<Value, R8dInstruction>>> M56_UCdict)
        {
            this.M56_UCdict = M56_UCdict;
        }
        /// <summary>
        /// Same lookup and arity scheme as the other union parsers. For example, "Setzb" as a bare
        /// string with arity 0 goes straight to its case parser, while ["Movb"] with arity 1 gives
        /// got 1 expected 2 and throws through R8dParseErrorThrower.
        /// </summary>
        public override R8dInstruction Invoke(Value x)
        {
            Value conName = x.IsString ? x : x[0];

            var conName_ = DataFormats.JSON.String_of_Value(conName);
            Tuple<int, FSharpFunc<Value, R8dInstruction>> entry = M56_UCdict[conName_];
            int arity = entry.Item1;
            FSharpFunc<Value, R8dInstruction> cons = entry.Item2;
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
                return cons.Invoke(x);
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8dInstruction>>>> format =
                PrintfModule.PrintFormatToStringThen<R8dInstruction, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8dInstruction>>>>>(
                new R8dParseErrorThrower(),
                new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8dInstruction>>>>, Unit, string, R8dInstruction, Tuple<string, int, int, Value>>("parse error X64instr.I_R8d.%s: wrong arity: got %d expected %d (%A)"));
            return FSharpFunc<string, int>.InvokeFast<int, Value, R8dInstruction>(new R8dStringArgClosure(format), conName_, x.Length, arity + 1, x);
        }
    }

    [Serializable]
    internal class DOperandParser : FSharpFunc<Value, Iargs_D<Reg8>>
    {
        /// <summary>
        /// Parser for the 8-bit register operand stored under "D".
        /// </summary>
        public FSharpFunc<Value, Reg8> ParseOperand;
        internal DOperandParser(FSharpFunc<Value, Reg8> parseOperand) : base()
        {
            this.ParseOperand = parseOperand;
        }
        /// <summary>
        /// Expects a JSON object, reads its "D" member and wraps the parsed R8 in the Iargs_D
        /// record.
        /// </summary>
        public override Iargs_D<Reg8> Invoke(Value x)
        {
            return new Iargs_D<Reg8>(ParseOperand.Invoke(x["D"]));
        }
    }
}
