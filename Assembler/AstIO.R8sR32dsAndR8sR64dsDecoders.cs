/*
 * Turns JSON values into x64 instruction operator cases and their register arguments for the
 * families that take an 8-bit source register and a 16-, 32- or 64-bit destination, and begins the
 * 16-bit to 16-bit family. A case value is either a bare string naming the case or an array whose
 * first element is the name. An op parser looks the name up in a table of (arity, case parser)
 * pairs, checks the element count, and hands the whole value to that case parser. On a count
 * mismatch it formats an error through F# printf, feeding the arguments through a chain of
 * one-argument wrappers that ends in a thrower raising System.Exception. Argument parsers read the
 * "S" and "DS" members and pass each to a register parser given at construction.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System;
using System.Collections.Generic;
using System.Diagnostics;

public static partial class AstIO
{
    internal partial class R8sR16dsOpParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16ds>
    {
        /// <summary>
        /// Chooses the case by name, then checks the count before delegating. For example, with x =
        /// ["Name", a, b] and table arity 2, Length 3 equals 2 + 1 and the case parser receives all
        /// of x. With x = "Name" and arity 0, the nullary shortcut accepts it. A bare string whose
        /// case has a nonzero arity misses the shortcut and goes to the length comparison.
        /// </summary>
        public override X64instr.I_R8sR16ds Invoke(DataFormats.JSON.Value x)
        {
            // For an array the name sits at index 0; for a bare string the value itself is the
            // name.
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
            // Each table entry pairs the number of payload elements the case expects with the
            // function that builds the case.
            System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16ds>> entry = M182_UCdict[caseName];
            int arity = entry.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16ds> parser = entry.Item2;
            // Only a bare string naming a zero-arity case takes this shortcut; an array always
            // goes through the length check, even for a zero-arity case.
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
                // The + 1 counts the leading name element, so a zero-arity case sent as an array
                // must be the one-element array ["Name"].
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
                // The case parser receives the value with its name element still in place, not
                // just the payload.
                return parser.Invoke(x);
            }
            // PrintFormatToStringThen renders the format and passes the resulting string to the
            // continuation given first, and that continuation's return value becomes the result.
            // The format's %s, %d, %d and %A take, in that order, the case name, the count found,
            // the count expected and the raw value.
            var formatter
                = PrintfModule.PrintFormatToStringThen<X64instr.I_R8sR16ds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16ds>>>>>(
                    new ThrowingWordOpParser(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16ds>>>>, Unit, string, X64instr.I_R8sR16ds, System.Tuple<string, int, int, DataFormats.JSON.Value>>(
                            "parse error X64instr.I_R8sR16ds.%s: wrong arity: got %d expected %d (%A)")
                        );
            // InvokeFast applies the four arguments to the curried formatter, after it is wrapped
            // in WordOpFormatCurry. The expected count passed is arity + 1, matching the length
            // test, so arity 2 given a two-element array reports got 2 expected 3.
            return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R8sR16ds>(new WordOpFormatCurry(formatter), caseName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Builds the source/destination argument record for an 8-bit source and 16-bit destination
    /// from a JSON object, using the register parsers given to the constructor.
    /// </summary>
    [Serializable]
    internal class SrcDstArgsR8R16Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.R16>>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.R8> SourceRegister8Parser;

        public FSharpFunc<DataFormats.JSON.Value, X64instr.R16> DestRegister16Parser;

        internal SrcDstArgsR8R16Parser(FSharpFunc<DataFormats.JSON.Value, X64instr.R8> SourceRegister8Parser, FSharpFunc<DataFormats.JSON.Value, X64instr.R16> DestRegister16Parser)
        {
            this.SourceRegister8Parser = SourceRegister8Parser;
            this.DestRegister16Parser = DestRegister16Parser;
        }

        public override X64instr.Iargs_S_DS<X64instr.R8, X64instr.R16> Invoke(DataFormats.JSON.Value x)
        {
            // The "S" member is parsed before "DS", so an exception from the source register
            // parser stops the destination from being read.
            return new X64instr.Iargs_S_DS<X64instr.R8, X64instr.R16>(SourceRegister8Parser.Invoke(x["S"]), DestRegister16Parser.Invoke(x["DS"]));
        }
    }

    /// <summary>
    /// Builds the data-free Rcll case. The JSON argument is ignored, so any input that passes the
    /// op parser's arity check yields the same case.
    /// </summary>
    [Serializable]
    internal class RotateCarryLeft32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>
    {
        internal RotateCarryLeft32Parser()
        {
        }

        public override X64instr.I_R8sR32ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR32ds.Rcll;
        }
    }

    [Serializable]
    internal class RotateCarryRight32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>
    {
        internal RotateCarryRight32Parser()
        {
        }

        public override X64instr.I_R8sR32ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR32ds.Rcrl;
        }
    }

    [Serializable]
    internal class RotateLeft32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>
    {
        internal RotateLeft32Parser()
        {
        }

        public override X64instr.I_R8sR32ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR32ds.Roll;
        }
    }

    [Serializable]
    internal class RotateRight32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>
    {
        internal RotateRight32Parser()
        {
        }

        public override X64instr.I_R8sR32ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR32ds.Rorl;
        }
    }

    [Serializable]
    internal class ShiftArithRight32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>
    {
        internal ShiftArithRight32Parser()
        {
        }

        public override X64instr.I_R8sR32ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR32ds.Sarl;
        }
    }

    [Serializable]
    internal class ShiftLeft32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>
    {
        internal ShiftLeft32Parser()
        {
        }

        public override X64instr.I_R8sR32ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR32ds.Shll;
        }
    }

    [Serializable]
    internal class ShiftRight32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>
    {
        internal ShiftRight32Parser()
        {
        }

        public override X64instr.I_R8sR32ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR32ds.Shrl;
        }
    }

    /// <summary>
    /// Continuation for the arity error formatter. It takes the finished message and throws, so its
    /// declared result type is never produced; the type only lets it fit where an instruction is
    /// expected.
    /// </summary>
    [Serializable]
    internal class ParseErrorThrower32 : FSharpFunc<string, X64instr.I_R8sR32ds>
    {
        internal ParseErrorThrower32()
        {
        }

        public override X64instr.I_R8sR32ds Invoke(string message)
        {
            throw new System.Exception(message);
        }
    }

    /// <summary>
    /// Last layer of the error-formatting chain. Invoke passes the JSON value unchanged to the
    /// wrapped function and adds no check of its own.
    /// </summary>
    [Serializable]
    internal class ArityCheckedThunk32 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds> BoundBody;

        internal ArityCheckedThunk32(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds> BoundBody)
        {
            this.BoundBody = BoundBody;
        }

        public override X64instr.I_R8sR32ds Invoke(DataFormats.JSON.Value value)
        {
            return this.BoundBody.Invoke(value);
        }
    }

    /// <summary>
    /// Applies the expected count and wraps what remains in ArityCheckedThunk32.
    /// </summary>
    [Serializable]
    internal class PartialApplyTwo32 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>> PartialOne;

        internal PartialApplyTwo32(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>> PartialOne)
        {
            this.PartialOne = PartialOne;
        }

        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds> Invoke(int expected)
        {
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds> next = this.PartialOne.Invoke(expected);
            return new ArityCheckedThunk32(next);
        }
    }

    /// <summary>
    /// Applies the found count and wraps what remains in PartialApplyTwo32.
    /// </summary>
    [Serializable]
    internal class PartialApplyOne32 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>> PartialTwo;

        internal PartialApplyOne32(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>> PartialTwo)
        {
            this.PartialTwo = PartialTwo;
        }

        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>> Invoke(int got)
        {
            FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>> next = this.PartialTwo.Invoke(got);
            return new PartialApplyTwo32(next);
        }
    }

    /// <summary>
    /// First layer of the chain. It applies the case name, then hands off to PartialApplyOne32,
    /// PartialApplyTwo32 and ArityCheckedThunk32 in turn. This order matches the %s %d %d %A order
    /// of the format.
    /// </summary>
    [Serializable]
    internal class PartialApplyZero32 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>>> PartialThree;

        internal PartialApplyZero32(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>>> PartialThree)
        {
            this.PartialThree = PartialThree;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>> Invoke(string name)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>> next = this.PartialThree.Invoke(name);
            return new PartialApplyOne32(next);
        }
    }

    /// <summary>
    /// Op parser for the 8-bit source, 32-bit destination family. It follows the same name lookup,
    /// arity check and error path as the 16-bit parser above, but reads from the table passed to
    /// its constructor.
    /// </summary>
    [Serializable]
    internal class R8sR32dsOpParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>
    {
        /// <summary>
        /// Maps each case name to its payload arity and the function that builds that case. It is
        /// held by reference, so changes made to the dictionary later are seen by this parser.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>> CaseTable;

        internal R8sR32dsOpParser(
          Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>> CaseTable
        )
        {
            this.CaseTable = CaseTable;
        }

        public override X64instr.I_R8sR32ds Invoke(DataFormats.JSON.Value x)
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
            // Dictionary's indexer throws KeyNotFoundException for an unknown name, so an
            // unrecognised case fails before any arity check or formatted message.
            System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>> entry = CaseTable[caseName];
            int arity = entry.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds> parser = entry.Item2;
            bool nullaryString;
            if (x.IsString)
            {
                // A bare string is accepted without a length test only when its case takes no
                // payload.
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
                // For example, a one-payload case needs a two-element array: the name followed by
                // its single argument.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
                // The returned case is whatever the table's function builds; for data-free cases
                // such as Shll that function ignores x.
                return parser.Invoke(x);
            }
            // Uses the same format as the other families except for the type name in the message,
            // so errors show which family failed.
            var formatter
                = PrintfModule.PrintFormatToStringThen<X64instr.I_R8sR32ds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>>>>(
                    new ParseErrorThrower32(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds>>>>, Unit, string, X64instr.I_R8sR32ds, System.Tuple<string, int, int, DataFormats.JSON.Value>>(
                            "parse error X64instr.I_R8sR32ds.%s: wrong arity: got %d expected %d (%A)")
                        );
            // Example: a zero-arity case sent as ["Name", v] has Length 2 against an expected 1.
            // The message then reads "... .Name: wrong arity: got 2 expected 1 (...)", and
            // ParseErrorThrower32 raises it.
            return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R8sR32ds>(new PartialApplyZero32(formatter), caseName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// 32-bit destination counterpart of the argument parser above: "S" goes to the 8-bit register
    /// parser and "DS" to the 32-bit one.
    /// </summary>
    [Serializable]
    internal class SrcDstArgsR8R32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.R32>>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.R8> SourceRegister8Parser;

        public FSharpFunc<DataFormats.JSON.Value, X64instr.R32> DestRegister32Parser;

        internal SrcDstArgsR8R32Parser(FSharpFunc<DataFormats.JSON.Value, X64instr.R8> SourceRegister8Parser, FSharpFunc<DataFormats.JSON.Value, X64instr.R32> DestRegister32Parser)
        {
            this.SourceRegister8Parser = SourceRegister8Parser;
            this.DestRegister32Parser = DestRegister32Parser;
        }

        public override X64instr.Iargs_S_DS<X64instr.R8, X64instr.R32> Invoke(DataFormats.JSON.Value x)
        {
            // As in the 16-bit version, the source member is read and parsed before the
            // destination member.
            return new X64instr.Iargs_S_DS<X64instr.R8, X64instr.R32>(SourceRegister8Parser.Invoke(x["S"]), DestRegister32Parser.Invoke(x["DS"]));
        }
    }

    /// <summary>
    /// Builds the data-free Rclq case of the 64-bit destination family. Like the 32-bit constant
    /// parsers, it ignores its JSON input.
    /// </summary>
    [Serializable]
    internal class RotateCarryLeft64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>
    {
        internal RotateCarryLeft64Parser()
        {
        }

        public override X64instr.I_R8sR64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR64ds.Rclq;
        }
    }

    [Serializable]
    internal class RotateCarryRight64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>
    {
        internal RotateCarryRight64Parser()
        {
        }

        public override X64instr.I_R8sR64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR64ds.Rcrq;
        }
    }

    [Serializable]
    internal class RotateLeft64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>
    {
        internal RotateLeft64Parser()
        {
        }

        public override X64instr.I_R8sR64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR64ds.Rolq;
        }
    }

    [Serializable]
    internal class RotateRight64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>
    {
        internal RotateRight64Parser()
        {
        }

        public override X64instr.I_R8sR64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR64ds.Rorq;
        }
    }

    [Serializable]
    internal class ShiftArithRight64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>
    {
        internal ShiftArithRight64Parser()
        {
        }

        public override X64instr.I_R8sR64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR64ds.Sarq;
        }
    }

    [Serializable]
    internal class ShiftLeft64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>
    {
        internal ShiftLeft64Parser()
        {
        }

        public override X64instr.I_R8sR64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR64ds.Shlq;
        }
    }

    [Serializable]
    internal class ShiftRight64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>
    {
        internal ShiftRight64Parser()
        {
        }

        public override X64instr.I_R8sR64ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R8sR64ds.Shrq;
        }
    }

    /// <summary>
    /// Error continuation for the 64-bit family. It receives the formatted arity message and throws
    /// it as a plain System.Exception.
    /// </summary>
    [Serializable]
    internal class ParseErrorThrower64 : FSharpFunc<string, X64instr.I_R8sR64ds>
    {
        internal ParseErrorThrower64()
        {
        }

        public override X64instr.I_R8sR64ds Invoke(string message)
        {
            throw new System.Exception(message);
        }
    }

    /// <summary>
    /// Forwards the JSON value to the fully applied formatter, which ends by throwing through
    /// ParseErrorThrower64.
    /// </summary>
    [Serializable]
    internal class ArityCheckedThunk64 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds> BoundBody;

        internal ArityCheckedThunk64(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds> BoundBody)
        {
            this.BoundBody = BoundBody;
        }

        public override X64instr.I_R8sR64ds Invoke(DataFormats.JSON.Value value)
        {
            return this.BoundBody.Invoke(value);
        }
    }

    /// <summary>
    /// Applies the expected element count and wraps what remains in ArityCheckedThunk64.
    /// </summary>
    [Serializable]
    internal class PartialApplyTwo64 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>> PartialOne;

        internal PartialApplyTwo64(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>> PartialOne)
        {
            this.PartialOne = PartialOne;
        }

        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds> Invoke(int expected)
        {
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds> next = this.PartialOne.Invoke(expected);
            return new ArityCheckedThunk64(next);
        }
    }

    /// <summary>
    /// Applies the element count found and wraps what remains in PartialApplyTwo64.
    /// </summary>
    [Serializable]
    internal class PartialApplyOne64 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>> PartialTwo;

        internal PartialApplyOne64(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>> PartialTwo)
        {
            this.PartialTwo = PartialTwo;
        }

        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>> Invoke(int got)
        {
            FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>> next = this.PartialTwo.Invoke(got);
            return new PartialApplyTwo64(next);
        }
    }

    /// <summary>
    /// Entry to the 64-bit error chain. It takes the case name and returns the next wrapper, which
    /// waits for the found count.
    /// </summary>
    [Serializable]
    internal class PartialApplyZero64 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>>> PartialThree;

        internal PartialApplyZero64(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>>> PartialThree)
        {
            this.PartialThree = PartialThree;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>> Invoke(string name)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>> next = this.PartialThree.Invoke(name);
            return new PartialApplyOne64(next);
        }
    }

    /// <summary>
    /// Op parser for the 8-bit source, 64-bit destination family, working like the 32-bit one with
    /// I_R8sR64ds types.
    /// </summary>
    [Serializable]
    internal class R8sR64dsOpParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>> CaseTable;

        internal R8sR64dsOpParser(
          Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>> CaseTable
        )
        {
            this.CaseTable = CaseTable;
        }

        public override X64instr.I_R8sR64ds Invoke(DataFormats.JSON.Value x)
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
            // Dictionary's indexer throws KeyNotFoundException here when the name is absent,
            // before any arity check.
            System.Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>> entry = CaseTable[caseName];
            int arity = entry.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds> parser = entry.Item2;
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
                // Reached for every array input, and for a bare string whose case needs a payload.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
                return parser.Invoke(x);
            }
            var formatter
                = PrintfModule.PrintFormatToStringThen<X64instr.I_R8sR64ds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>>>>(
                    new ParseErrorThrower64(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds>>>>, Unit, string, X64instr.I_R8sR64ds, System.Tuple<string, int, int, DataFormats.JSON.Value>>(
                            "parse error X64instr.I_R8sR64ds.%s: wrong arity: got %d expected %d (%A)")
                        );
            // Supplies the name, the count found, the count expected (arity + 1) and the raw value
            // to the curried formatter, in the order the format string consumes them.
            return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R8sR64ds>(new PartialApplyZero64(formatter), caseName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Builds the argument record for an 8-bit source and 64-bit destination from the object's "S"
    /// and "DS" members.
    /// </summary>
    [Serializable]
    internal class SrcDstArgsR8R64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.R64>>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.R8> SourceRegister8Parser;

        public FSharpFunc<DataFormats.JSON.Value, X64instr.R64> DestRegister64Parser;

        internal SrcDstArgsR8R64Parser(FSharpFunc<DataFormats.JSON.Value, X64instr.R8> SourceRegister8Parser, FSharpFunc<DataFormats.JSON.Value, X64instr.R64> DestRegister64Parser)
        {
            this.SourceRegister8Parser = SourceRegister8Parser;
            this.DestRegister64Parser = DestRegister64Parser;
        }

        public override X64instr.Iargs_S_DS<X64instr.R8, X64instr.R64> Invoke(DataFormats.JSON.Value x)
        {
            // A missing "S" or "DS" member surfaces as whatever the JSON indexer does for an
            // absent key, before any register parser runs.
            return new X64instr.Iargs_S_DS<X64instr.R8, X64instr.R64>(SourceRegister8Parser.Invoke(x["S"]), DestRegister64Parser.Invoke(x["DS"]));
        }
    }

    /// <summary>
    /// First of the constant parsers for the 16-bit source, 16-bit destination family. It returns
    /// Adcw and ignores its input.
    /// </summary>
    [Serializable]
    internal class AddWithCarry16Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sR16ds>
    {
        internal AddWithCarry16Parser()
        {
        }

        public override X64instr.I_R16sR16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R16sR16ds.Adcw;
        }
    }

    [Serializable]
    internal class Add16Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sR16ds>
    {
        internal Add16Parser()
        {
        }

        public override X64instr.I_R16sR16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_R16sR16ds.Addw;
        }
    }

    [Serializable]
    internal partial class AndwParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sR16ds>
    {
        internal AndwParser2()
        {
        }
    }
}
