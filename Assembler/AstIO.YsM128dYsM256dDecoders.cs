/*
 * Decodes JSON values into x64 instruction cases for the I_YsM128d, I_YsM256d and I_YsYsYd
 * families, and into M256 memory operands. Each dispatcher reads a case name, either from a bare
 * string or from index 0 of an array. It looks the name up in a table of (arity, parser) pairs
 * and, if the argument count matches, runs that parser on the whole value. On a mismatch it builds
 * a printf-style message through a chain of one-argument wrappers that take the name, the got
 * count, the expected count and the value in turn, and the last step throws. Per-case parsers
 * either return a fixed union case or read an immediate from the "K" field, and the
 * source/destination parsers read the "S" and "D" fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using static X64instr;
using Value = DataFormats.JSON.Value;
using YsYsYdInstr = X64instr.I_YsYsYd;
using Ymm = X64instr.Y;
using Instr128d = X64instr.I_YsM128d;
using Instr256d = X64instr.I_YsM256d;
using Literal2 = X64instr.Lit;
using Mem128Operand = X64instr.M128;
using Operand256 = X64instr.M256;

public static partial class AstIO
{
    /// <summary>
    /// Curried wrapper around the formatted M256 parse-error reporter; it takes the case name first
    /// and hands back the stage that takes the counts.
    /// </summary>
    [Serializable]
    internal class Operand256NamedCurry : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Operand256>>>>
    {
        /// <summary>
        /// The reporter whose last stage renders the arity message and then throws; this wrapper
        /// only feeds it the case name.
        /// </summary>
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Operand256>>>> Inner;

        internal Operand256NamedCurry(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Operand256>>>> inner)
        {
            this.Inner = inner;
        }

        /// <summary>
        /// Applies the name to the reporter and wraps the remaining stages, so the got count is
        /// applied next.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Operand256>>> Invoke(string opcode)
        {
            return new AstIO.Operand256TwoIntCurry(Inner.Invoke(opcode));
        }
    }

    /// <summary>
    /// Maps the JSON form of an M256 memory operand to Operand256 by looking up its case name,
    /// checking argument count, and running the entry's parser on the whole value.
    /// </summary>
    [Serializable]
    internal class M256OperandDispatcher : FSharpFunc<Value, Operand256>
    {
        /// <summary>
        /// Keyed by case name; Item1 is the number of arguments after the name and Item2 parses the
        /// entire JSON value, name included.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, Operand256>>> OpcodeTable;

        internal M256OperandDispatcher(Dictionary<string, Tuple<int, FSharpFunc<Value, Operand256>>> opcodeTable)
        {
            this.OpcodeTable = opcodeTable;
        }

        public override Operand256 Invoke(Value x)
        {
            // A nullary case may appear as a bare string such as "X", while a case with arguments
            // is an array whose element 0 is the name, such as ["X", {...}].
            string opcode = DataFormats.JSON.String_of_Value(x.IsString ? x : x[0]);
            // The Dictionary indexer throws KeyNotFoundException for a name absent from the table,
            // before any arity check runs.
            Tuple<int, FSharpFunc<Value, Operand256>> entry = OpcodeTable[opcode];
            int arity = entry.Item1;
            // The bare string form is accepted only when the arity is 0; otherwise the array must
            // hold the name plus exactly arity arguments, so arity 1 needs length 2.
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
            {
                return entry.Item2.Invoke(x);
            }
            // The format has four holes, filled in order: case name (%s), actual length (%d),
            // required length (%d) and the offending value (%A).
            PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Operand256>>>>, Unit, string, Operand256> format =
                new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Operand256>>>>, Unit, string, Operand256, Tuple<string, int, int, Value>>(
                    "parse error X64instr.M256.%s: wrong arity: got %d expected %d (%A)");
            // PrintFormatToStringThen renders the message and passes the string to the thrower, so
            // calling the resulting function always ends in an exception rather than a returned
            // operand.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Operand256>>>> report =
                PrintfModule.PrintFormatToStringThen(new AstIO.ThrowOperand256ParseError(), format);
            // InvokeFast supplies all four arguments in one call. Traced example: a one-argument
            // case given as ["X"] reports got 1 expected 2, because expected is arity + 1 and
            // counts the name slot.
            return FSharpFunc<string, int>.InvokeFast<int, Value, Operand256>(new AstIO.Operand256NamedCurry(report), opcode, x.Length, arity + 1, x);
        }
    }

    [Serializable]
    internal class VextractCall : FSharpFunc<Value, Instr128d>
    {
        /// <summary>
        /// Turns the JSON under the "K" key into an Iexpr, which becomes the immediate of the
        /// extract case.
        /// </summary>
        public FSharpFunc<Value, Iexpr> KOperandParser;

        internal VextractCall(FSharpFunc<Value, Iexpr> kOperandParser)
        {
            this.KOperandParser = kOperandParser;
        }

        public override Instr128d Invoke(Value x)
        {
            // The arguments object sits at index 1, after the opcode name; the dispatcher's arity
            // check guarantees it exists for arity 1.
            // The immediate is read from the "K" field and wrapped as Literal2 before building the
            // extract instruction.
            return Instr128d.NewVextractf128(new Literal2(KOperandParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Final consumer of the formatted I_YsM128d arity message.
    /// </summary>
    [Serializable]
    internal class ThrowingFailure128d : FSharpFunc<string, Instr128d>
    {
        internal ThrowingFailure128d()
        {
        }

        public override Instr128d Invoke(string message)
        {
            // Throws a plain Exception carrying the rendered message; the Instr128d return type
            // exists only to fit the function signature.
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Last stage of the I_YsM128d error chain: it receives the offending JSON value and forwards
    /// it to the reporter, which then throws.
    /// </summary>
    [Serializable]
    internal class ValueClosure128d : FSharpFunc<Value, Instr128d>
    {
        public FSharpFunc<Value, Instr128d> Inner;

        internal ValueClosure128d(FSharpFunc<Value, Instr128d> inner)
        {
            this.Inner = inner;
        }

        public override Instr128d Invoke(Value value)
        {
            return Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Takes the expected length (arity + 1) and wraps the stage that still needs the value.
    /// </summary>
    [Serializable]
    internal class IntClosure128d : FSharpFunc<int, FSharpFunc<Value, Instr128d>>
    {
        public FSharpFunc<int, FSharpFunc<Value, Instr128d>> Inner;

        internal IntClosure128d(FSharpFunc<int, FSharpFunc<Value, Instr128d>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<Value, Instr128d> Invoke(int expected)
        {
            return new AstIO.ValueClosure128d(Inner.Invoke(expected));
        }
    }

    /// <summary>
    /// Takes the got length (the array's actual length) and wraps the stage that still needs the
    /// expected length.
    /// </summary>
    [Serializable]
    internal class IntIntClosure128d : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr128d>>>
    {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr128d>>> Inner;

        internal IntIntClosure128d(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr128d>>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<Value, Instr128d>> Invoke(int got)
        {
            return new AstIO.IntClosure128d(Inner.Invoke(got));
        }
    }

    /// <summary>
    /// First stage of the chain: takes the case name. The four wrappers mirror the format's holes,
    /// so the stages must be applied as name, got, expected, value.
    /// </summary>
    [Serializable]
    internal class OpcodeNameClosure128d : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr128d>>>>
    {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr128d>>>> Inner;

        internal OpcodeNameClosure128d(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr128d>>>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr128d>>> Invoke(string opcode)
        {
            return new AstIO.IntIntClosure128d(Inner.Invoke(opcode));
        }
    }

    [Serializable]
    internal class Opcode128dDispatcher : FSharpFunc<Value, Instr128d>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<Value, Instr128d>>> OpcodeTable;

        internal Opcode128dDispatcher(Dictionary<string, Tuple<int, FSharpFunc<Value, Instr128d>>> opcodeTable)
        {
            this.OpcodeTable = opcodeTable;
        }

        /// <summary>
        /// Follows the same lookup and arity protocol as the M256 operand dispatcher; only the
        /// result type and the error message prefix differ.
        /// </summary>
        public override Instr128d Invoke(Value x)
        {
            string opcode = DataFormats.JSON.String_of_Value(x.IsString ? x : x[0]);
            Tuple<int, FSharpFunc<Value, Instr128d>> entry = OpcodeTable[opcode];
            int arity = entry.Item1;
            // Example: a nullary case sent as "X" passes on the IsString branch, while a
            // one-argument case sent as ["X", {...}] passes because its length is 2.
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
            {
                return entry.Item2.Invoke(x);
            }
            PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr128d>>>>, Unit, string, Instr128d> format =
                new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr128d>>>>, Unit, string, Instr128d, Tuple<string, int, int, Value>>(
                    "parse error X64instr.I_YsM128d.%s: wrong arity: got %d expected %d (%A)");
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr128d>>>> report =
                PrintfModule.PrintFormatToStringThen(new AstIO.ThrowingFailure128d(), format);
            return FSharpFunc<string, int>.InvokeFast<int, Value, Instr128d>(new AstIO.OpcodeNameClosure128d(report), opcode, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Builds the argument record for I_YsM128d instructions: a Y register source and an M128
    /// memory destination.
    /// </summary>
    [Serializable]
    internal class SourceDestParser128d : FSharpFunc<Value, Iargs_S_D<Ymm, Mem128Operand>>
    {
        public FSharpFunc<Value, Ymm> SourceParser;
        public FSharpFunc<Value, Mem128Operand> DestParser;

        internal SourceDestParser128d(FSharpFunc<Value, Ymm> sourceParser, FSharpFunc<Value, Mem128Operand> destParser)
        {
            this.SourceParser = sourceParser;
            this.DestParser = destParser;
        }

        public override Iargs_S_D<Ymm, Mem128Operand> Invoke(Value x)
        {
            // The source is parsed from the "S" field and the destination from the "D" field; both
            // parsers receive only their own sub-value.
            return new Iargs_S_D<Ymm, Mem128Operand>(SourceParser.Invoke(x["S"]), DestParser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Nullary I_YsM256d case; the JSON value is ignored because the case carries no data. The
    /// dispatcher lets such cases arrive as bare strings.
    /// </summary>
    [Serializable]
    internal class VmovapdParser : FSharpFunc<Value, Instr256d>
    {
        internal VmovapdParser()
        {
        }

        public override Instr256d Invoke(Value x)
        {
            // Returns the same union case for every input, so any content beyond the name has no
            // effect.
            return Instr256d.Vmovapd;
        }
    }

    /// <summary>
    /// Nullary case with the same shape as the parser above; it returns a fixed case and ignores
    /// its input.
    /// </summary>
    [Serializable]
    internal class VmovapsParser : FSharpFunc<Value, Instr256d>
    {
        internal VmovapsParser()
        {
        }

        public override Instr256d Invoke(Value x)
        {
            return Instr256d.Vmovaps;
        }
    }

    /// <summary>
    /// Nullary I_YsM256d case; no fields of the value are read.
    /// </summary>
    [Serializable]
    internal class VmovdqaParser : FSharpFunc<Value, Instr256d>
    {
        internal VmovdqaParser()
        {
        }

        public override Instr256d Invoke(Value x)
        {
            return Instr256d.Vmovdqa;
        }
    }

    /// <summary>
    /// Nullary I_YsM256d case; the result does not depend on the input.
    /// </summary>
    [Serializable]
    internal class VmovdquParser : FSharpFunc<Value, Instr256d>
    {
        internal VmovdquParser()
        {
        }

        public override Instr256d Invoke(Value x)
        {
            return Instr256d.Vmovdqu;
        }
    }

    /// <summary>
    /// Nullary I_YsM256d case; input ignored.
    /// </summary>
    [Serializable]
    internal class VmovntdqParser : FSharpFunc<Value, Instr256d>
    {
        internal VmovntdqParser()
        {
        }

        public override Instr256d Invoke(Value x)
        {
            return Instr256d.Vmovntdq;
        }
    }

    /// <summary>
    /// Nullary I_YsM256d case; input ignored.
    /// </summary>
    [Serializable]
    internal class VmovntpdParser : FSharpFunc<Value, Instr256d>
    {
        internal VmovntpdParser()
        {
        }

        public override Instr256d Invoke(Value x)
        {
            return Instr256d.Vmovntpd;
        }
    }

    /// <summary>
    /// Nullary I_YsM256d case; input ignored.
    /// </summary>
    [Serializable]
    internal class VmovntpsParser : FSharpFunc<Value, Instr256d>
    {
        internal VmovntpsParser()
        {
        }

        public override Instr256d Invoke(Value x)
        {
            return Instr256d.Vmovntps;
        }
    }

    /// <summary>
    /// Nullary I_YsM256d case; input ignored.
    /// </summary>
    [Serializable]
    internal class VmovupdParser : FSharpFunc<Value, Instr256d>
    {
        internal VmovupdParser()
        {
        }

        public override Instr256d Invoke(Value x)
        {
            return Instr256d.Vmovupd;
        }
    }

    /// <summary>
    /// Nullary I_YsM256d case; input ignored.
    /// </summary>
    [Serializable]
    internal class VmovupsParser : FSharpFunc<Value, Instr256d>
    {
        internal VmovupsParser()
        {
        }

        public override Instr256d Invoke(Value x)
        {
            return Instr256d.Vmovups;
        }
    }

    /// <summary>
    /// Final consumer of the formatted I_YsM256d arity message.
    /// </summary>
    [Serializable]
    internal class ThrowingFailure256d : FSharpFunc<string, Instr256d>
    {
        internal ThrowingFailure256d()
        {
        }

        public override Instr256d Invoke(string message)
        {
            // Throws with the rendered text, so a wrong argument count for an I_YsM256d case
            // surfaces as a plain Exception.
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Last stage of the I_YsM256d error chain: it forwards the offending value to the reporter.
    /// </summary>
    [Serializable]
    internal class ValueClosure256d : FSharpFunc<Value, Instr256d>
    {
        public FSharpFunc<Value, Instr256d> Inner;

        internal ValueClosure256d(FSharpFunc<Value, Instr256d> inner)
        {
            this.Inner = inner;
        }

        public override Instr256d Invoke(Value value)
        {
            return Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Receives the expected length and wraps the value stage.
    /// </summary>
    [Serializable]
    internal class IntClosure256d : FSharpFunc<int, FSharpFunc<Value, Instr256d>>
    {
        public FSharpFunc<int, FSharpFunc<Value, Instr256d>> Inner;

        internal IntClosure256d(FSharpFunc<int, FSharpFunc<Value, Instr256d>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<Value, Instr256d> Invoke(int expected)
        {
            return new AstIO.ValueClosure256d(Inner.Invoke(expected));
        }
    }

    /// <summary>
    /// Receives the actual length and wraps the expected-length stage.
    /// </summary>
    [Serializable]
    internal class IntIntClosure256d : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr256d>>>
    {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr256d>>> Inner;

        internal IntIntClosure256d(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr256d>>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<Value, Instr256d>> Invoke(int got)
        {
            return new AstIO.IntClosure256d(Inner.Invoke(got));
        }
    }

    /// <summary>
    /// Receives the case name first, matching the %s hole at the start of the I_YsM256d format.
    /// </summary>
    [Serializable]
    internal class OpcodeNameClosure256d : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr256d>>>>
    {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr256d>>>> Inner;

        internal OpcodeNameClosure256d(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr256d>>>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr256d>>> Invoke(string opcode)
        {
            return new AstIO.IntIntClosure256d(Inner.Invoke(opcode));
        }
    }

    [Serializable]
    internal class Opcode256dDispatcher : FSharpFunc<Value, Instr256d>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<Value, Instr256d>>> OpcodeTable;

        internal Opcode256dDispatcher(Dictionary<string, Tuple<int, FSharpFunc<Value, Instr256d>>> opcodeTable)
        {
            this.OpcodeTable = opcodeTable;
        }

        /// <summary>
        /// Same decoding steps as the I_YsM128d dispatcher; lookup failure and arity mismatch both
        /// throw, in that order.
        /// </summary>
        public override Instr256d Invoke(Value x)
        {
            string opcode = DataFormats.JSON.String_of_Value(x.IsString ? x : x[0]);
            Tuple<int, FSharpFunc<Value, Instr256d>> entry = OpcodeTable[opcode];
            int arity = entry.Item1;
            // A nullary case such as the move cases above may come as a bare string; any case with
            // arguments must come as an array of length arity + 1.
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
            {
                return entry.Item2.Invoke(x);
            }
            PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr256d>>>>, Unit, string, Instr256d> format =
                new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr256d>>>>, Unit, string, Instr256d, Tuple<string, int, int, Value>>(
                    "parse error X64instr.I_YsM256d.%s: wrong arity: got %d expected %d (%A)");
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Instr256d>>>> report =
                PrintfModule.PrintFormatToStringThen(new AstIO.ThrowingFailure256d(), format);
            return FSharpFunc<string, int>.InvokeFast<int, Value, Instr256d>(new AstIO.OpcodeNameClosure256d(report), opcode, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Builds the argument record for I_YsM256d instructions: a Y register source and an M256
    /// memory destination.
    /// </summary>
    [Serializable]
    internal class SourceDestParser256 : FSharpFunc<Value, Iargs_S_D<Ymm, Operand256>>
    {
        public FSharpFunc<Value, Ymm> SourceParser;
        public FSharpFunc<Value, Operand256> DestParser;

        internal SourceDestParser256(FSharpFunc<Value, Ymm> sourceParser, FSharpFunc<Value, Operand256> destParser)
        {
            this.SourceParser = sourceParser;
            this.DestParser = destParser;
        }

        public override Iargs_S_D<Ymm, Operand256> Invoke(Value x)
        {
            // Each field parser gets only its own sub-value, so a memory operand in "D" goes
            // through its own dispatcher, including that dispatcher's arity check.
            return new Iargs_S_D<Ymm, Operand256>(SourceParser.Invoke(x["S"]), DestParser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Builds the Vperm2f128 case of I_YsYsYd, which carries an immediate.
    /// </summary>
    [Serializable]
    internal class Vperm2f128Call : FSharpFunc<Value, YsYsYdInstr>
    {
        public FSharpFunc<Value, Iexpr> KOperandParser;

        internal Vperm2f128Call(FSharpFunc<Value, Iexpr> kOperandParser)
        {
            this.KOperandParser = kOperandParser;
        }

        public override YsYsYdInstr Invoke(Value x)
        {
            // The immediate is read from the "K" field of the object at index 1, after the name,
            // and is wrapped as a literal.
            return YsYsYdInstr.NewVperm2f128(new Literal2(KOperandParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Nullary I_YsYsYd case; the input is ignored.
    /// </summary>
    [Serializable]
    internal class VpermilpdParser : FSharpFunc<Value, YsYsYdInstr>
    {
        internal VpermilpdParser()
        {
        }

        public override YsYsYdInstr Invoke(Value x)
        {
            return YsYsYdInstr.Vpermilpd;
        }
    }

    /// <summary>
    /// Nullary I_YsYsYd case; the input is ignored.
    /// </summary>
    [Serializable]
    internal class VpermilpsParser : FSharpFunc<Value, YsYsYdInstr>
    {
        internal VpermilpsParser()
        {
        }

        public override YsYsYdInstr Invoke(Value x)
        {
            return YsYsYdInstr.Vpermilps;
        }
    }

    [Serializable]
    internal partial class VaddpdParser : FSharpFunc<Value, YsYsYdInstr>
    {
        /// <summary>
        /// Captures no parsers, so every instance holds no state.
        /// </summary>
        internal VaddpdParser()
        {
        }
    }
}
