/*
 * Turns JSON values into x64 instruction cases for four instruction families that share a YMM
 * register destination: register source (I_YsYd), 32-bit memory source, 64-bit memory source and
 * 128-bit memory source. Each Case parser reads the case name from the JSON and looks it up in a
 * table of expected argument count and per-case parser. It checks the arity, then either runs that
 * per-case parser or builds a "wrong arity" message through an F# printf format. The binder
 * classes wrap each curried stage of that format function, and the last stage hands the formatted
 * message to a thrower. Operand-pair parsers build source/destination argument records from the
 * "S" and "D" fields.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Value = DataFormats.JSON.Value;
using YmmInstr = X64instr.I_YsYd;
using I_M32sYd = X64instr.I_M32sYd;
using I_M64sYd = X64instr.I_M64sYd;
using IOp128Instr = X64instr.I_M128sYd;
using Ymm = X64instr.Y;
using MemOperand32 = X64instr.M32;
using Mem64 = X64instr.M64;

public static partial class AstIO
{
    /// <summary>
    /// First-argument stage of the curried error formatter for I_YsYd; it is reached after the
    /// string and the two ints have already been bound.
    /// </summary>
    [Serializable]
    internal class IntArgBinderYsYd : FSharpFunc<int, FSharpFunc<Value, YmmInstr>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, YmmInstr>> InnerBinder;

        internal IntArgBinderYsYd(FSharpFunc<int, FSharpFunc<Value, YmmInstr>> innerBinder)
        {
            this.InnerBinder = innerBinder;
        }

        /// <summary>
        /// Binds the expected arity, which is the last integer in the format. It returns the stage
        /// that still awaits the offending Value, wrapped in a WrappedYmmParser.
        /// </summary>
        public override FSharpFunc<Value, YmmInstr> Invoke(int arg30)
        {
            FSharpFunc<Value, YmmInstr> clo30 = this.InnerBinder.Invoke(arg30);
            return new AstIO.WrappedYmmParser(clo30);
        }
    }

    /// <summary>
    /// Middle stage of the I_YsYd error formatter; it consumes the first %d (the received length).
    /// </summary>
    [Serializable]
    internal class TwoIntArgBinderYsYd : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, YmmInstr>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, YmmInstr>>> InnerBinder;

        internal TwoIntArgBinderYsYd(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, YmmInstr>>> innerBinder)
        {
            this.InnerBinder = innerBinder;
        }

        /// <summary>
        /// Applying the received length yields the next curried stage, which is wrapped so the
        /// chain keeps the same class shape all the way to the final Value argument.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<Value, YmmInstr>> Invoke(int arg20)
        {
            FSharpFunc<int, FSharpFunc<Value, YmmInstr>> clo20 = this.InnerBinder.Invoke(arg20);
            return new AstIO.IntArgBinderYsYd(clo20);
        }
    }

    /// <summary>
    /// Outermost stage of the I_YsYd error formatter; it is the object that InvokeFast feeds all
    /// four arguments to, starting with the case name for %s.
    /// </summary>
    [Serializable]
    internal class StringArgBinderYsYd : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, YmmInstr>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, YmmInstr>>>> InnerBinder;

        internal StringArgBinderYsYd(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, YmmInstr>>>> innerBinder)
        {
            this.InnerBinder = innerBinder;
        }

        /// <summary>
        /// Applying the case name leaves a function of two ints and a Value, which is then wrapped
        /// by TwoIntArgBinderYsYd.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, YmmInstr>>> Invoke(string arg10)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, YmmInstr>>> clo20 = this.InnerBinder.Invoke(arg10);
            return new AstIO.TwoIntArgBinderYsYd(clo20);
        }
    }

    /// <summary>
    /// Parses a JSON value into an I_YsYd case by dispatching on the case name.
    /// </summary>
    [Serializable]
    internal class CaseParserYsYd : FSharpFunc<Value, YmmInstr>
    {
        /// <summary>
        /// Maps each case name to its number of arguments and the parser that builds that case from
        /// the whole JSON value, name element included.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, YmmInstr>>> CaseTable;

        internal CaseParserYsYd(Dictionary<string, Tuple<int, FSharpFunc<Value, YmmInstr>>> caseTable)
        {
            this.CaseTable = caseTable;
        }

        public override YmmInstr Invoke(Value x)
        {
            // A case can be written as a bare JSON string or as an array whose first element is
            // the name. For example, ["X", {...}] yields key "X".
            string key = DataFormats.JSON.String_of_Value(x.IsString ? x : x[0]);
            // The Dictionary indexer throws KeyNotFoundException for a name that is not in the
            // table, so unknown names never reach the arity check.
            Tuple<int, FSharpFunc<Value, YmmInstr>> tuple = this.CaseTable[key];
            int item = tuple.Item1;
            FSharpFunc<Value, YmmInstr> item2 = tuple.Item2;
            bool num;
            // A bare string is only accepted outright when the case takes no arguments.
            if (x.IsString)
            {
                num = (item == 0);
            }
            else
            {
                num = false;
            }
            bool flag;
            if (num)
            {
                flag = true;
            }
            else
            {
                // An array must hold the name plus exactly `item` arguments. For example, arity 1
                // needs Length 2, and ["X"] with arity 0 passes because 1 == 0 + 1.
                flag = (x.Length == item + 1);
            }
            if (flag)
            {
                // The per-case parser receives the original value, not the arguments stripped of
                // the name, so it indexes past element 0 itself.
                return item2.Invoke(x);
            }
            // PrintFormatToStringThen yields a curried function of string, int, int and Value;
            // once all four are applied, it formats the message and passes it to
            // ParseErrorThrower12.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, YmmInstr>>>> _arg = PrintfModule.PrintFormatToStringThen<YmmInstr, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, YmmInstr>>>>>(new AstIO.ParseErrorThrower12(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, YmmInstr>>>>, Unit, string, YmmInstr, Tuple<string, int, int, Value>>("parse error X64instr.I_YsYd.%s: wrong arity: got %d expected %d (%A)"));
            // Supplies case name, received length, expected length and the value for %s, %d, %d
            // and %A. For example, ["X"] with arity 1 reports got 1, expected 2.
            return FSharpFunc<string, int>.InvokeFast<int, Value, YmmInstr>(new AstIO.StringArgBinderYsYd(_arg), key, x.Length, item + 1, x);
        }
    }

    /// <summary>
    /// Builds register-to-register argument records, applying the same register parser to both
    /// fields.
    /// </summary>
    [Serializable]
    internal class OperandPairYParser : FSharpFunc<Value, X64instr.Iargs_S_D<Ymm, Ymm>>
    {
        public FSharpFunc<Value, Ymm> OperandParser;

        internal OperandPairYParser(FSharpFunc<Value, Ymm> operandParser)
        {
            this.OperandParser = operandParser;
        }

        public override X64instr.Iargs_S_D<Ymm, Ymm> Invoke(Value x)
        {
            // Requires the object to carry both "S" and "D" fields. The source is parsed before
            // the destination, so a bad "S" is reported first.
            return new X64instr.Iargs_S_D<Ymm, Ymm>(this.OperandParser.Invoke(x["S"]), this.OperandParser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Per-case parser for the Vbroadcastss case. It ignores the JSON entirely, because the case
    /// carries no data of its own.
    /// </summary>
    [Serializable]
    internal class BroadcastssParser : FSharpFunc<Value, I_M32sYd>
    {
        internal BroadcastssParser()
        {
        }

        public override I_M32sYd Invoke(Value x)
        {
            return I_M32sYd.Vbroadcastss;
        }
    }

    /// <summary>
    /// Continuation for the I_M32sYd error formatter; it turns the finished message into an
    /// exception.
    /// </summary>
    [Serializable]
    internal class ParseFailureThrowerM32sYd : FSharpFunc<string, I_M32sYd>
    {
        internal ParseFailureThrowerM32sYd()
        {
        }

        public override I_M32sYd Invoke(string message)
        {
            // Throwing here means the error path of CaseParserM32sYd never returns a value, even
            // though its signature requires an I_M32sYd.
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Final stage of the I_M32sYd error chain; it receives the offending JSON value for %A and
    /// triggers the format and throw.
    /// </summary>
    [Serializable]
    internal class ForwardingParserM32sYd : FSharpFunc<Value, I_M32sYd>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, I_M32sYd> InnerParser;

        internal ForwardingParserM32sYd(FSharpFunc<Value, I_M32sYd> innerParser)
        {
            this.InnerParser = innerParser;
        }

        /// <summary>
        /// Delegates directly, so any exception from the inner function propagates unchanged.
        /// </summary>
        public override I_M32sYd Invoke(Value arg40)
        {
            return this.InnerParser.Invoke(arg40);
        }
    }

    /// <summary>
    /// Binds the expected-arity int for the I_M32sYd error chain, then wraps the remaining Value
    /// stage.
    /// </summary>
    [Serializable]
    internal class IntArgBinderM32sYd : FSharpFunc<int, FSharpFunc<Value, I_M32sYd>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, I_M32sYd>> InnerBinder;

        internal IntArgBinderM32sYd(FSharpFunc<int, FSharpFunc<Value, I_M32sYd>> innerBinder)
        {
            this.InnerBinder = innerBinder;
        }

        public override FSharpFunc<Value, I_M32sYd> Invoke(int arg30)
        {
            FSharpFunc<Value, I_M32sYd> clo30 = this.InnerBinder.Invoke(arg30);
            return new AstIO.ForwardingParserM32sYd(clo30);
        }
    }

    /// <summary>
    /// Binds the received-length int for the I_M32sYd error chain.
    /// </summary>
    [Serializable]
    internal class TwoIntArgBinderM32sYd : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32sYd>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32sYd>>> InnerBinder;

        internal TwoIntArgBinderM32sYd(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32sYd>>> innerBinder)
        {
            this.InnerBinder = innerBinder;
        }

        public override FSharpFunc<int, FSharpFunc<Value, I_M32sYd>> Invoke(int arg20)
        {
            FSharpFunc<int, FSharpFunc<Value, I_M32sYd>> clo20 = this.InnerBinder.Invoke(arg20);
            return new AstIO.IntArgBinderM32sYd(clo20);
        }
    }

    /// <summary>
    /// Entry stage of the I_M32sYd error chain; it binds the case name, and InvokeFast drives it
    /// with all four arguments in one call.
    /// </summary>
    [Serializable]
    internal class StringArgBinderM32sYd : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32sYd>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32sYd>>>> InnerBinder;

        internal StringArgBinderM32sYd(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32sYd>>>> innerBinder)
        {
            this.InnerBinder = innerBinder;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32sYd>>> Invoke(string arg10)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32sYd>>> clo20 = this.InnerBinder.Invoke(arg10);
            return new AstIO.TwoIntArgBinderM32sYd(clo20);
        }
    }

    /// <summary>
    /// Same name lookup and arity rule as CaseParserYsYd, applied to the 32-bit-memory-source
    /// instruction family.
    /// </summary>
    [Serializable]
    internal class CaseParserM32sYd : FSharpFunc<Value, I_M32sYd>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<Value, I_M32sYd>>> CaseTable;

        internal CaseParserM32sYd(Dictionary<string, Tuple<int, FSharpFunc<Value, I_M32sYd>>> caseTable)
        {
            this.CaseTable = caseTable;
        }

        public override I_M32sYd Invoke(Value x)
        {
            // For a non-string value, element 0 must exist and hold a string name, otherwise the
            // lookup cannot proceed.
            string key = DataFormats.JSON.String_of_Value(x.IsString ? x : x[0]);
            Tuple<int, FSharpFunc<Value, I_M32sYd>> tuple = this.CaseTable[key];
            int item = tuple.Item1;
            FSharpFunc<Value, I_M32sYd> item2 = tuple.Item2;
            bool num;
            if (x.IsString)
            {
                num = (item == 0);
            }
            else
            {
                num = false;
            }
            bool flag;
            if (num)
            {
                flag = true;
            }
            else
            {
                // Expected array length is the table arity plus one for the name element.
                flag = (x.Length == item + 1);
            }
            if (flag)
            {
                return item2.Invoke(x);
            }
            // The format text names I_M32sYd so that error messages identify which instruction
            // family failed.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32sYd>>>> _arg = PrintfModule.PrintFormatToStringThen<I_M32sYd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32sYd>>>>>(new AstIO.ParseFailureThrowerM32sYd(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M32sYd>>>>, Unit, string, I_M32sYd, Tuple<string, int, int, Value>>("parse error X64instr.I_M32sYd.%s: wrong arity: got %d expected %d (%A)"));
            // Control does not come back from this call, since ParseFailureThrowerM32sYd throws
            // once the last argument is applied.
            return FSharpFunc<string, int>.InvokeFast<int, Value, I_M32sYd>(new AstIO.StringArgBinderM32sYd(_arg), key, x.Length, item + 1, x);
        }
    }

    /// <summary>
    /// Builds memory-to-register argument records: "S" goes through the 32-bit memory parser and
    /// "D" through the register parser.
    /// </summary>
    [Serializable]
    internal class OperandPairM32Parser2 : FSharpFunc<Value, X64instr.Iargs_S_D<MemOperand32, Ymm>>
    {
        public FSharpFunc<Value, Ymm> OperandParser;

        public FSharpFunc<Value, MemOperand32> SourceM32Parser;

        internal OperandPairM32Parser2(FSharpFunc<Value, Ymm> operandParser, FSharpFunc<Value, MemOperand32> sourceM32Parser)
        {
            this.OperandParser = operandParser;
            this.SourceM32Parser = sourceM32Parser;
        }

        public override X64instr.Iargs_S_D<MemOperand32, Ymm> Invoke(Value x)
        {
            // The record's first slot is the memory source and the second is the YMM destination,
            // matching Iargs_S_D<MemOperand32, Ymm>.
            return new X64instr.Iargs_S_D<MemOperand32, Ymm>(this.SourceM32Parser.Invoke(x["S"]), this.OperandParser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Per-case parser for Vbroadcastsd; it returns the fixed case without reading the JSON.
    /// </summary>
    [Serializable]
    internal class BroadcastsdParser : FSharpFunc<Value, I_M64sYd>
    {
        internal BroadcastsdParser()
        {
        }

        public override I_M64sYd Invoke(Value x)
        {
            return I_M64sYd.Vbroadcastsd;
        }
    }

    /// <summary>
    /// Continuation for the I_M64sYd error formatter; it converts the formatted message into an
    /// exception.
    /// </summary>
    [Serializable]
    internal class ParseFailureThrowerM64sYd : FSharpFunc<string, I_M64sYd>
    {
        internal ParseFailureThrowerM64sYd()
        {
        }

        public override I_M64sYd Invoke(string message)
        {
            // A plain Exception is thrown, so callers cannot tell an arity failure from other
            // failures by exception type alone.
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Last link of the I_M64sYd error chain; applying the offending Value here completes the
    /// format.
    /// </summary>
    [Serializable]
    internal class ForwardingParserM64sYd : FSharpFunc<Value, I_M64sYd>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, I_M64sYd> InnerParser;

        internal ForwardingParserM64sYd(FSharpFunc<Value, I_M64sYd> innerParser)
        {
            this.InnerParser = innerParser;
        }

        public override I_M64sYd Invoke(Value arg40)
        {
            return this.InnerParser.Invoke(arg40);
        }
    }

    /// <summary>
    /// Binds the expected arity for the I_M64sYd error chain.
    /// </summary>
    [Serializable]
    internal class IntArgBinderM64sYd : FSharpFunc<int, FSharpFunc<Value, I_M64sYd>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, I_M64sYd>> InnerBinder;

        internal IntArgBinderM64sYd(FSharpFunc<int, FSharpFunc<Value, I_M64sYd>> innerBinder)
        {
            this.InnerBinder = innerBinder;
        }

        public override FSharpFunc<Value, I_M64sYd> Invoke(int arg30)
        {
            FSharpFunc<Value, I_M64sYd> clo30 = this.InnerBinder.Invoke(arg30);
            return new AstIO.ForwardingParserM64sYd(clo30);
        }
    }

    /// <summary>
    /// Binds the received length for the I_M64sYd error chain, then hands over to
    /// IntArgBinderM64sYd.
    /// </summary>
    [Serializable]
    internal class TwoIntArgBinderM64sYd : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M64sYd>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M64sYd>>> InnerBinder;

        internal TwoIntArgBinderM64sYd(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M64sYd>>> innerBinder)
        {
            this.InnerBinder = innerBinder;
        }

        public override FSharpFunc<int, FSharpFunc<Value, I_M64sYd>> Invoke(int arg20)
        {
            FSharpFunc<int, FSharpFunc<Value, I_M64sYd>> clo20 = this.InnerBinder.Invoke(arg20);
            return new AstIO.IntArgBinderM64sYd(clo20);
        }
    }

    /// <summary>
    /// Entry stage of the I_M64sYd error chain, starting from the case name.
    /// </summary>
    [Serializable]
    internal class StringArgBinderM64sYd : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M64sYd>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M64sYd>>>> InnerBinder;

        internal StringArgBinderM64sYd(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M64sYd>>>> innerBinder)
        {
            this.InnerBinder = innerBinder;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M64sYd>>> Invoke(string arg10)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M64sYd>>> clo20 = this.InnerBinder.Invoke(arg10);
            return new AstIO.TwoIntArgBinderM64sYd(clo20);
        }
    }

    /// <summary>
    /// Dispatches I_M64sYd cases through the same name, arity and per-case parser procedure as the
    /// other two Case parsers.
    /// </summary>
    [Serializable]
    internal class CaseParserM64sYd : FSharpFunc<Value, I_M64sYd>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<Value, I_M64sYd>>> CaseTable;

        internal CaseParserM64sYd(Dictionary<string, Tuple<int, FSharpFunc<Value, I_M64sYd>>> caseTable)
        {
            this.CaseTable = caseTable;
        }

        public override I_M64sYd Invoke(Value x)
        {
            // Whether the name comes from a bare string or from element 0 decides which arity rule
            // applies below.
            string key = DataFormats.JSON.String_of_Value(x.IsString ? x : x[0]);
            Tuple<int, FSharpFunc<Value, I_M64sYd>> tuple = this.CaseTable[key];
            int item = tuple.Item1;
            FSharpFunc<Value, I_M64sYd> item2 = tuple.Item2;
            bool num;
            if (x.IsString)
            {
                num = (item == 0);
            }
            else
            {
                num = false;
            }
            bool flag;
            if (num)
            {
                flag = true;
            }
            else
            {
                flag = (x.Length == item + 1);
            }
            if (flag)
            {
                return item2.Invoke(x);
            }
            // The message template differs from its siblings only in the instruction family name.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M64sYd>>>> _arg = PrintfModule.PrintFormatToStringThen<I_M64sYd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M64sYd>>>>>(new AstIO.ParseFailureThrowerM64sYd(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M64sYd>>>>, Unit, string, I_M64sYd, Tuple<string, int, int, Value>>("parse error X64instr.I_M64sYd.%s: wrong arity: got %d expected %d (%A)"));
            // Arguments are applied in format order: name, got, expected, value.
            return FSharpFunc<string, int>.InvokeFast<int, Value, I_M64sYd>(new AstIO.StringArgBinderM64sYd(_arg), key, x.Length, item + 1, x);
        }
    }

    /// <summary>
    /// Builds 64-bit-memory-to-register argument records from the "S" and "D" fields.
    /// </summary>
    [Serializable]
    internal class OperandPairM64Parser : FSharpFunc<Value, X64instr.Iargs_S_D<Mem64, Ymm>>
    {
        public FSharpFunc<Value, Ymm> OperandParser;

        public FSharpFunc<Value, Mem64> SourceM64Parser;

        internal OperandPairM64Parser(FSharpFunc<Value, Ymm> operandParser, FSharpFunc<Value, Mem64> sourceM64Parser)
        {
            this.OperandParser = operandParser;
            this.SourceM64Parser = sourceM64Parser;
        }

        public override X64instr.Iargs_S_D<Mem64, Ymm> Invoke(Value x)
        {
            // The source comes from SourceM64Parser and the destination from OperandParser, each
            // reading its own field of the same object.
            return new X64instr.Iargs_S_D<Mem64, Ymm>(this.SourceM64Parser.Invoke(x["S"]), this.OperandParser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Per-case parser for Vbroadcastf128; the result depends only on the case name, never on the
    /// JSON content.
    /// </summary>
    [Serializable]
    internal class Broadcastf128Parser : FSharpFunc<Value, IOp128Instr>
    {
        internal Broadcastf128Parser()
        {
        }

        public override IOp128Instr Invoke(Value x)
        {
            return IOp128Instr.Vbroadcastf128;
        }
    }

    /// <summary>
    /// Continuation for the I_M128sYd error formatter; it receives the finished message.
    /// </summary>
    [Serializable]
    internal class ParseFailureThrowerM128sYd : FSharpFunc<string, IOp128Instr>
    {
        internal ParseFailureThrowerM128sYd()
        {
        }

        public override IOp128Instr Invoke(string message)
        {
            // Raises the formatted parse error as a general Exception carrying the message text.
            throw new Exception(message);
        }
    }
}
