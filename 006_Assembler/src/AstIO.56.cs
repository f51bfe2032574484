using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System;
using System.Collections.Generic;
using System.Diagnostics;

public static partial class AstIO
{
    internal partial class R8sR16dsOpParser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR16>
    {
        /// <summary>
        /// Parses one I_R8sR16ds instruction from JSON: looks the case name up, checks the operand
        /// count against the table's arity, then hands the whole value to that case's parser.
        /// </summary>
        public override X64instr.InstrR8ToR16 Invoke(DataFormats.JSON.Value x)
        {
            // The case name is either the whole value, for a bare string, or the first element of
            // an array.
            DataFormats.JSON.Value caseNameValue;
            if (x.IsString)
            {
                caseNameValue = x;
            }
            else
            {
                caseNameValue = x[0];
            }
            string caseName = DataFormats.JSON.String_of_Value(caseNameValue);
            // An unknown case name is not reported through the arity message; the dictionary
            // lookup throws KeyNotFoundException first.
            System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR16>> entry = M182_UCdict[caseName];
            int arity = entry.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR16> parser = entry.Item2;
            bool nullaryString;
            if (x.IsString)
            {
                nullaryString = arity == 0;
            }
            else
            {
                nullaryString = false;
            }
            bool arityMatches;
            // A bare string is accepted only for a case that takes no operands; a bare string
            // naming a case with operands fails the length check instead.
            if (nullaryString)
            {
                arityMatches = true;
            }
            else
            {
                // An array form carries the case name at index 0 followed by the operands, so it
                // must hold exactly arity plus one elements. Example: a case of arity 1 needs a
                // two-element array such as [name, args].
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
                return parser.Invoke(x);
            }
            // Builds a printf-style formatter whose continuation receives the finished message and
            // throws it as an exception, so the return type can match the parser's result type.
            var formatter
                = PrintfModule.PrintFormatToStringThen<X64instr.InstrR8ToR16, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR16>>>>>(
                    new ThrowingWordOpParser(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR16>>>>, Unit, string, X64instr.InstrR8ToR16, System.Tuple<string, int, int, DataFormats.JSON.Value>>(
                            "parse error X64instr.I_R8sR16ds.%s: wrong arity: got %d expected %d (%A)")
                        );
            // Applies the error formatter to name, actual element count, expected count (arity
            // plus one) and the raw value; the last application throws, so this never returns
            // normally.
            return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.InstrR8ToR16>(new WordOpFormatCurry(formatter), caseName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Reads the source and destination operands of an 8-bit-to-16-bit instruction from the object
    /// fields "S" and "DS".
    /// </summary>
    [Serializable]
    internal class SrcDstArgsR8R16Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.Reg8, X64instr.Reg16>>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Reg8> SourceRegister8Parser;

        public FSharpFunc<DataFormats.JSON.Value, X64instr.Reg16> DestRegister16Parser;

        internal SrcDstArgsR8R16Parser(FSharpFunc<DataFormats.JSON.Value, X64instr.Reg8> SourceRegister8Parser, FSharpFunc<DataFormats.JSON.Value, X64instr.Reg16> DestRegister16Parser)
        {
            this.SourceRegister8Parser = SourceRegister8Parser;
            this.DestRegister16Parser = DestRegister16Parser;
        }

        public override X64instr.Iargs_S_DS<X64instr.Reg8, X64instr.Reg16> Invoke(DataFormats.JSON.Value x)
        {
            // The source is parsed before the destination, so a failure in "S" is raised before
            // "DS" is examined.
            return new X64instr.Iargs_S_DS<X64instr.Reg8, X64instr.Reg16>(SourceRegister8Parser.Invoke(x["S"]), DestRegister16Parser.Invoke(x["DS"]));
        }
    }

    /// <summary>
    /// Nullary case parsers ignore their input and return a fixed case; the arity check in the op
    /// parser has already validated the shape.
    /// </summary>
    [Serializable]
    internal class RotateCarryLeft32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>
    {
        internal RotateCarryLeft32Parser()
        {
        }

        public override X64instr.InstrR8ToR32 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR32.RotateCarryLeft32;
        }
    }

    [Serializable]
    internal class RotateCarryRight32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>
    {
        internal RotateCarryRight32Parser()
        {
        }

        public override X64instr.InstrR8ToR32 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR32.RotateCarryRight32;
        }
    }

    [Serializable]
    internal class RotateLeft32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>
    {
        internal RotateLeft32Parser()
        {
        }

        public override X64instr.InstrR8ToR32 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR32.Roll;
        }
    }

    [Serializable]
    internal class RotateRight32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>
    {
        internal RotateRight32Parser()
        {
        }

        public override X64instr.InstrR8ToR32 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR32.Rorl;
        }
    }

    [Serializable]
    internal class ShiftArithRight32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>
    {
        internal ShiftArithRight32Parser()
        {
        }

        public override X64instr.InstrR8ToR32 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR32.Sarl;
        }
    }

    [Serializable]
    internal class ShiftLeft32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>
    {
        internal ShiftLeft32Parser()
        {
        }

        public override X64instr.InstrR8ToR32 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR32.ShiftLeft32;
        }
    }

    [Serializable]
    internal class ShiftRight32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>
    {
        internal ShiftRight32Parser()
        {
        }

        public override X64instr.InstrR8ToR32 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR32.ShiftRight32;
        }
    }

    /// <summary>
    /// Continuation for the 32-bit arity error formatter; always throws with the formatted message
    /// and never returns a value.
    /// </summary>
    [Serializable]
    internal class ParseErrorThrower32 : FSharpFunc<string, X64instr.InstrR8ToR32>
    {
        internal ParseErrorThrower32()
        {
        }

        public override X64instr.InstrR8ToR32 Invoke(string message)
        {
            throw new System.Exception(message);
        }
    }

    /// <summary>
    /// Final link of the curried error formatter chain: passes the JSON value to the bound
    /// formatter, which triggers the throw.
    /// </summary>
    [Serializable]
    internal class ArityCheckedThunk32 : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32> BoundBody;

        internal ArityCheckedThunk32(FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32> BoundBody)
        {
            this.BoundBody = BoundBody;
        }

        public override X64instr.InstrR8ToR32 Invoke(DataFormats.JSON.Value value)
        {
            return this.BoundBody.Invoke(value);
        }
    }

    /// <summary>
    /// Curried step that receives the expected element count and wraps the remaining function
    /// taking the JSON value.
    /// </summary>
    [Serializable]
    internal class PartialApplyTwo32 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>> PartialOne;

        internal PartialApplyTwo32(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>> PartialOne)
        {
            this.PartialOne = PartialOne;
        }

        public override FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32> Invoke(int expected)
        {
            FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32> next = this.PartialOne.Invoke(expected);
            return new ArityCheckedThunk32(next);
        }
    }

    /// <summary>
    /// Curried step that receives the actual element count and wraps the next step.
    /// </summary>
    [Serializable]
    internal class PartialApplyOne32 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>> PartialTwo;

        internal PartialApplyOne32(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>> PartialTwo)
        {
            this.PartialTwo = PartialTwo;
        }

        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>> Invoke(int got)
        {
            FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>> next = this.PartialTwo.Invoke(got);
            return new PartialApplyTwo32(next);
        }
    }

    /// <summary>
    /// Entry of the curried error formatter chain: receives the case name and wraps the steps for
    /// the counts and the JSON value.
    /// </summary>
    [Serializable]
    internal class PartialApplyZero32 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>>> PartialThree;

        internal PartialApplyZero32(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>>> PartialThree)
        {
            this.PartialThree = PartialThree;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>> Invoke(string name)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>> next = this.PartialThree.Invoke(name);
            return new PartialApplyOne32(next);
        }
    }

    /// <summary>
    /// Parses one I_R8sR32ds instruction using a case table that maps each case name to its operand
    /// count and its parser.
    /// </summary>
    [Serializable]
    internal class R8sR32dsOpParser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>> CaseTable;

        internal R8sR32dsOpParser(
          Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>> CaseTable
        )
        {
            this.CaseTable = CaseTable;
        }

        public override X64instr.InstrR8ToR32 Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value caseNameValue;
            if (x.IsString)
            {
                caseNameValue = x;
            }
            else
            {
                // For a non-string value, index 0 must hold the case name; an empty array fails
                // here before any arity check.
                caseNameValue = x[0];
            }
            string caseName = DataFormats.JSON.String_of_Value(caseNameValue);
            // A name missing from the table throws KeyNotFoundException rather than the arity
            // message below.
            System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>> entry = CaseTable[caseName];
            int arity = entry.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32> parser = entry.Item2;
            bool nullaryString;
            if (x.IsString)
            {
                nullaryString = arity == 0;
            }
            else
            {
                nullaryString = false;
            }
            bool arityMatches;
            if (nullaryString)
            {
                arityMatches = true;
            }
            else
            {
                // Element count must equal arity plus one because the name occupies the first
                // slot.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
                return parser.Invoke(x);
            }
            var formatter
                = PrintfModule.PrintFormatToStringThen<X64instr.InstrR8ToR32, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>>>>(
                    new ParseErrorThrower32(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR32>>>>, Unit, string, X64instr.InstrR8ToR32, System.Tuple<string, int, int, DataFormats.JSON.Value>>(
                            "parse error X64instr.I_R8sR32ds.%s: wrong arity: got %d expected %d (%A)")
                        );
            // Arguments are supplied in format order: name, got, expected, value. Reordering them
            // would mismatch the %s %d %d %A placeholders.
            return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.InstrR8ToR32>(new PartialApplyZero32(formatter), caseName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Reads the 8-bit source from "S" and the 32-bit destination from "DS".
    /// </summary>
    [Serializable]
    internal class SrcDstArgsR8R32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.Reg8, X64instr.Reg32>>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Reg8> SourceRegister8Parser;

        public FSharpFunc<DataFormats.JSON.Value, X64instr.Reg32> DestRegister32Parser;

        internal SrcDstArgsR8R32Parser(FSharpFunc<DataFormats.JSON.Value, X64instr.Reg8> SourceRegister8Parser, FSharpFunc<DataFormats.JSON.Value, X64instr.Reg32> DestRegister32Parser)
        {
            this.SourceRegister8Parser = SourceRegister8Parser;
            this.DestRegister32Parser = DestRegister32Parser;
        }

        public override X64instr.Iargs_S_DS<X64instr.Reg8, X64instr.Reg32> Invoke(DataFormats.JSON.Value x)
        {
            return new X64instr.Iargs_S_DS<X64instr.Reg8, X64instr.Reg32>(SourceRegister8Parser.Invoke(x["S"]), DestRegister32Parser.Invoke(x["DS"]));
        }
    }

    [Serializable]
    internal class RotateCarryLeft64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>
    {
        internal RotateCarryLeft64Parser()
        {
        }

        public override X64instr.InstrR8ToR64 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR64.RotateCarryLeft64;
        }
    }

    [Serializable]
    internal class RotateCarryRight64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>
    {
        internal RotateCarryRight64Parser()
        {
        }

        public override X64instr.InstrR8ToR64 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR64.RotateCarryRight64;
        }
    }

    [Serializable]
    internal class RotateLeft64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>
    {
        internal RotateLeft64Parser()
        {
        }

        public override X64instr.InstrR8ToR64 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR64.RotateLeft64;
        }
    }

    [Serializable]
    internal class RotateRight64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>
    {
        internal RotateRight64Parser()
        {
        }

        public override X64instr.InstrR8ToR64 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR64.Rorq;
        }
    }

    [Serializable]
    internal class ShiftArithRight64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>
    {
        internal ShiftArithRight64Parser()
        {
        }

        public override X64instr.InstrR8ToR64 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR64.ShiftArithRight64;
        }
    }

    [Serializable]
    internal class ShiftLeft64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>
    {
        internal ShiftLeft64Parser()
        {
        }

        public override X64instr.InstrR8ToR64 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR64.ShiftLeft64;
        }
    }

    [Serializable]
    internal class ShiftRight64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>
    {
        internal ShiftRight64Parser()
        {
        }

        public override X64instr.InstrR8ToR64 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR8ToR64.ShiftRight64;
        }
    }

    /// <summary>
    /// Continuation for the 64-bit arity error formatter; always throws with the formatted message.
    /// </summary>
    [Serializable]
    internal class ParseErrorThrower64 : FSharpFunc<string, X64instr.InstrR8ToR64>
    {
        internal ParseErrorThrower64()
        {
        }

        public override X64instr.InstrR8ToR64 Invoke(string message)
        {
            throw new System.Exception(message);
        }
    }

    [Serializable]
    internal class ArityCheckedThunk64 : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64> BoundBody;

        internal ArityCheckedThunk64(FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64> BoundBody)
        {
            this.BoundBody = BoundBody;
        }

        public override X64instr.InstrR8ToR64 Invoke(DataFormats.JSON.Value value)
        {
            return this.BoundBody.Invoke(value);
        }
    }

    [Serializable]
    internal class PartialApplyTwo64 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>> PartialOne;

        internal PartialApplyTwo64(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>> PartialOne)
        {
            this.PartialOne = PartialOne;
        }

        public override FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64> Invoke(int expected)
        {
            FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64> next = this.PartialOne.Invoke(expected);
            return new ArityCheckedThunk64(next);
        }
    }

    [Serializable]
    internal class PartialApplyOne64 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>> PartialTwo;

        internal PartialApplyOne64(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>> PartialTwo)
        {
            this.PartialTwo = PartialTwo;
        }

        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>> Invoke(int got)
        {
            FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>> next = this.PartialTwo.Invoke(got);
            return new PartialApplyTwo64(next);
        }
    }

    [Serializable]
    internal class PartialApplyZero64 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>>> PartialThree;

        internal PartialApplyZero64(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>>> PartialThree)
        {
            this.PartialThree = PartialThree;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>> Invoke(string name)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>> next = this.PartialThree.Invoke(name);
            return new PartialApplyOne64(next);
        }
    }

    /// <summary>
    /// Parses one I_R8sR64ds instruction with the same rules as the 32-bit parser: a bare string
    /// only for zero-operand cases, otherwise an array of arity plus one elements.
    /// </summary>
    [Serializable]
    internal class R8sR64dsOpParser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>> CaseTable;

        internal R8sR64dsOpParser(
          Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>> CaseTable
        )
        {
            this.CaseTable = CaseTable;
        }

        public override X64instr.InstrR8ToR64 Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value caseNameValue;
            if (x.IsString)
            {
                caseNameValue = x;
            }
            else
            {
                caseNameValue = x[0];
            }
            string caseName = DataFormats.JSON.String_of_Value(caseNameValue);
            System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>> entry = CaseTable[caseName];
            int arity = entry.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64> parser = entry.Item2;
            bool nullaryString;
            if (x.IsString)
            {
                nullaryString = arity == 0;
            }
            else
            {
                nullaryString = false;
            }
            bool arityMatches;
            if (nullaryString)
            {
                arityMatches = true;
            }
            else
            {
                // Example: a case of arity 1 given [name] has length 1, not 2, so it falls through
                // to the error and reports got 1 expected 2.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
                return parser.Invoke(x);
            }
            var formatter
                = PrintfModule.PrintFormatToStringThen<X64instr.InstrR8ToR64, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>>>>(
                    new ParseErrorThrower64(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR8ToR64>>>>, Unit, string, X64instr.InstrR8ToR64, System.Tuple<string, int, int, DataFormats.JSON.Value>>(
                            "parse error X64instr.I_R8sR64ds.%s: wrong arity: got %d expected %d (%A)")
                        );
            // Throws through the formatter continuation; control never reaches a normal return
            // from this call.
            return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.InstrR8ToR64>(new PartialApplyZero64(formatter), caseName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Reads the 8-bit source from "S" and the 64-bit destination from "DS".
    /// </summary>
    [Serializable]
    internal class SrcDstArgsR8R64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.Reg8, X64instr.Reg64>>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Reg8> SourceRegister8Parser;

        public FSharpFunc<DataFormats.JSON.Value, X64instr.Reg64> DestRegister64Parser;

        internal SrcDstArgsR8R64Parser(FSharpFunc<DataFormats.JSON.Value, X64instr.Reg8> SourceRegister8Parser, FSharpFunc<DataFormats.JSON.Value, X64instr.Reg64> DestRegister64Parser)
        {
            this.SourceRegister8Parser = SourceRegister8Parser;
            this.DestRegister64Parser = DestRegister64Parser;
        }

        public override X64instr.Iargs_S_DS<X64instr.Reg8, X64instr.Reg64> Invoke(DataFormats.JSON.Value x)
        {
            return new X64instr.Iargs_S_DS<X64instr.Reg8, X64instr.Reg64>(SourceRegister8Parser.Invoke(x["S"]), DestRegister64Parser.Invoke(x["DS"]));
        }
    }

    /// <summary>
    /// Nullary parsers for the 16-bit-to-16-bit cases; each returns its fixed case and ignores the
    /// input.
    /// </summary>
    [Serializable]
    internal class AddWithCarry16Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR16ToR162>
    {
        internal AddWithCarry16Parser()
        {
        }

        public override X64instr.InstrR16ToR162 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR16ToR162.AddWithCarry16;
        }
    }

    [Serializable]
    internal class Add16Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR16ToR162>
    {
        internal Add16Parser()
        {
        }

        public override X64instr.InstrR16ToR162 Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.InstrR16ToR162.Add16;
        }
    }

    [Serializable]
    internal partial class AndwParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.InstrR16ToR162>
    {
        internal AndwParser2()
        {
        }
    }
}
