/*
 * Turns JSON values into x64 instruction cases for four operand-width families: 8-bit to 64-bit,
 * 16-bit to 16-bit, 16-bit to 32-bit and 16-bit to 64-bit registers. Each dispatcher reads the
 * instruction name from a bare string or from element 0 of an array, looks up that name's arity
 * and case parser, and runs the parser when the value's shape fits. On a shape mismatch it builds
 * an F# printf formatter whose last step receives the formatted message, then feeds it name,
 * actual length, expected length and the value through a chain of one-argument wrappers. Operand
 * readers build source/destination pairs from the "S" and "D" fields, and the nullary opcode
 * parsers ignore their input and return one fixed case.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using static DataFormats.JSON;
using static X64instr;
using Instr16To64 = X64instr.I_R16sR64d;
using Instr8To64 = X64instr.I_R8sR64d;
using InstrR16ToR16 = X64instr.I_R16sR16d;
using InstrR16ToR32 = X64instr.I_R16sR32d;
using Literal2 = X64instr.Lit;
using Reg16 = X64instr.R16;
using Reg32 = X64instr.R32;
using Reg64 = X64instr.R64;
using Reg8 = X64instr.R8;

public static partial class AstIO
{
    /// <summary>
    /// First link of the arity-error chain for the 8-bit-to-64-bit family: it takes the instruction
    /// name and wraps the rest of the curried formatter, so an optimized multi-argument call can
    /// still reach every stage one argument at a time.
    /// </summary>
    [Serializable]
    internal class PartialOpcodeR8ToR64Parser :
        FSharpFunc<string,
            FSharpFunc<int,
                FSharpFunc<int,
                    FSharpFunc<Value,
                        Instr8To64>>>>
    {
        /// <summary>
        /// The curried formatter produced by the printf call; it expects name, actual length,
        /// expected length and the offending value, in that order.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string,
            FSharpFunc<int,
                FSharpFunc<int,
                    FSharpFunc<Value,
                        Instr8To64>>>>
            Inner;

        internal PartialOpcodeR8ToR64Parser(FSharpFunc<string,
            FSharpFunc<int,
                FSharpFunc<int,
                    FSharpFunc<Value,
                        Instr8To64>>>>
            inner)
        {
            this.Inner = inner;
        }

        /// <summary>
        /// Applies only the name and hands the remaining three-argument function to the next
        /// wrapper, keeping the chain's argument order intact.
        /// </summary>
        public override FSharpFunc<int,
            FSharpFunc<int,
                FSharpFunc<Value,
                    Instr8To64>>>
            Invoke(string name)
        {
            var e = Inner.Invoke(name);
            return new AstIO.PartialBinder64Level2(e);
        }
    }

    /// <summary>
    /// Maps a JSON value to an 8-bit-source, 64-bit-destination instruction by name lookup,
    /// checking the element count before the case parser runs.
    /// </summary>
    [Serializable]
    internal class R8ToR64Dispatcher :
        FSharpFunc<Value,
            Instr8To64>
    {
        /// <summary>
        /// Keyed by case name; each entry holds the number of operands the case takes and the
        /// function that builds the case from the whole JSON value.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, Instr8To64>>> UnionCases;

        internal R8ToR64Dispatcher(Dictionary<string, Tuple<int, FSharpFunc<Value, Instr8To64>>> unionCases)
        {
            this.UnionCases = unionCases;
        }

        public override Instr8To64 Invoke(Value x)
        {
            // A case with no operands may be written as a bare string; any other case is an array
            // whose element 0 is the name, so the name comes from whichever form was given.
            Value z = x.IsString ? x : x[0];
            string instrName = String_of_Value(z);
            // The Dictionary indexer throws KeyNotFoundException when the name is not a known
            // case, so unknown names fail here before any arity check.
            var tuple = UnionCases[instrName];
            var arity = tuple.Item1;
            var cont = tuple.Item2;
            // The array counts the name plus its operands, so a case with arity 1 needs length 2,
            // as in a name followed by one operand object. A bare string only passes when the case
            // takes no operands.
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
                return cont.Invoke(x);
            // Builds a formatter for the message with four holes (%s, %d, %d, %A); once all four
            // are filled, the finished string goes to the continuation object given as the first
            // argument.
            var reportError =
                PrintfModule.PrintFormatToStringThen<Instr8To64,
                    FSharpFunc<string,
                        FSharpFunc<int,
                            FSharpFunc<int,
                                FSharpFunc<Value,
                                    Instr8To64>>>>>(
                    new ParseErrorRaiser64(),
                    new PrintfFormat<FSharpFunc<string,
                        FSharpFunc<int,
                            FSharpFunc<int,
                                FSharpFunc<Value,
                                    Instr8To64>>>>,
                        Unit,
                        string,
                        Instr8To64,
                        Tuple<string, int, int, Value>>(
                        "parse error X64instr.I_R8sR64d.%s: wrong arity: got %d expected %d (%A)"));
            // Supplies, in order, the name, the actual length, the expected length (arity + 1) and
            // the value, so the message reads as got versus expected.
            return FSharpFunc<string, int>.InvokeFast<int, Value, Instr8To64>(
                new PartialOpcodeR8ToR64Parser(reportError), instrName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Builds the source/destination operand pair for the 8-bit-to-64-bit family from one JSON
    /// object, reading each side with its own register reader.
    /// </summary>
    [Serializable]
    internal class
        R8R64OperandsReader :
            FSharpFunc<Value,
                Iargs_S_D
                    <Reg8,
                        Reg64>>
    {
        public FSharpFunc<Value, Reg8> SourceReader;

        public FSharpFunc<Value, Reg64> DestinationReader;

        internal R8R64OperandsReader(FSharpFunc<Value, Reg8> sourceReader, FSharpFunc<Value, Reg64> destinationReader)
        {
            this.SourceReader = sourceReader;
            this.DestinationReader = destinationReader;
        }

        /// <summary>
        /// Reads field "S" as the 8-bit source and field "D" as the 64-bit destination; the two
        /// field names must both be present in the object.
        /// </summary>
        public override Iargs_S_D<Reg8, Reg64> Invoke(Value x)
        {
            return new Iargs_S_D<Reg8,
                Reg64>(SourceReader.Invoke(x["S"]), DestinationReader.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Parser for a case that carries no operands: the JSON value is not inspected, and the same
    /// case value is returned for every input.
    /// </summary>
    [Serializable]
    internal class BsfwOpcodeParser :
        FSharpFunc<Value,
            InstrR16ToR16>
    {
        internal BsfwOpcodeParser()
        {
            //Nothing
        }

        public override InstrR16ToR16 Invoke(Value x)
        {
            return InstrR16ToR16.Bsfw;
        }
    }

    [Serializable]
    internal class BsrwOpcodeParser :
        FSharpFunc<Value,
            InstrR16ToR16>
    {
        internal BsrwOpcodeParser()
        {
            //Nothing
        }

        public override InstrR16ToR16 Invoke(Value x)
        {
            return InstrR16ToR16.Bsrw;
        }
    }

    /// <summary>
    /// Parser for the 16-bit multiply case that carries a literal; it is meant for the array form,
    /// where element 1 holds the operand object.
    /// </summary>
    [Serializable]
    internal class ImulwLiteralParser :
        FSharpFunc<Value,
            InstrR16ToR16>
    {
        /// <summary>
        /// Turns the JSON under key "K" into the expression that becomes the literal.
        /// </summary>
        public FSharpFunc<Value, Iexpr> ValueReader;

        internal ImulwLiteralParser(FSharpFunc<Value, Iexpr> valueReader)
        {
            this.ValueReader = valueReader;
        }

        public override InstrR16ToR16 Invoke(Value x)
        {
            // Element 0 is the name, so the operand object sits at index 1; this relies on the
            // dispatcher having already confirmed the array length.
            var item = x[1];
            // The expression read from "K" is wrapped in a literal before it becomes the case's
            // payload, so the case holds a literal rather than a bare expression.
            return InstrR16ToR16.NewImulw(new Literal2(
                ValueReader.Invoke(item["K"])));
        }
    }

    [Serializable]
    internal class LzcntwOpcodeParser :
        FSharpFunc<Value,
            InstrR16ToR16>
    {
        internal LzcntwOpcodeParser()
        {
            //Nothing
        }

        public override InstrR16ToR16 Invoke(Value x)
        {
            return InstrR16ToR16.Lzcntw;
        }
    }

    [Serializable]
    internal class MovwOpcodeParser :
        FSharpFunc<Value,
            InstrR16ToR16>
    {
        internal MovwOpcodeParser()
        {
            //Nothing
        }

        public override InstrR16ToR16 Invoke(Value x)
        {
            return InstrR16ToR16.Movw;
        }
    }

    [Serializable]
    internal class PopcntwOpcodeParser :
        FSharpFunc<Value,
            InstrR16ToR16>
    {
        internal PopcntwOpcodeParser()
        {
            //Nothing
        }

        public override InstrR16ToR16 Invoke(Value x)
        {
            return InstrR16ToR16.Popcntw;
        }
    }

    [Serializable]
    internal class ParseErrorThrower :
        FSharpFunc<string,
            InstrR16ToR16>
    {
        internal ParseErrorThrower()
        {
            //Nothing
        }

        public override InstrR16ToR16 Invoke(string message)
        {
            // The declared return type only satisfies the formatter's signature; control always
            // leaves by this exception, whose message is the formatted parse-error text.
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Last wrapper in the chain: it takes the offending JSON value and passes it to the formatter
    /// stage that completes the message.
    /// </summary>
    [Serializable]
    internal class ForwardingR16ToR16Parser :
        FSharpFunc<Value,
            InstrR16ToR16>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value,
            InstrR16ToR16>
            Inner;

        internal ForwardingR16ToR16Parser(FSharpFunc<Value,
            InstrR16ToR16>
            inner)
        {
            this.Inner = inner;
        }

        public override InstrR16ToR16 Invoke(Value value)
        {
            return Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Third wrapper: it takes the expected element count and wraps what remains in the forwarding
    /// parser.
    /// </summary>
    [Serializable]
    internal class PartialR16ToR16Argument :
        FSharpFunc<int,
            FSharpFunc<Value,
                InstrR16ToR16>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int,
            FSharpFunc<Value,
                InstrR16ToR16>>
            Inner;

        internal PartialR16ToR16Argument(FSharpFunc<int,
            FSharpFunc<Value,
                InstrR16ToR16>>
            inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<Value,
            InstrR16ToR16>
            Invoke(int expected)
        {
            // Applying the expected count leaves a function of the value alone, which the
            // forwarding wrapper then receives.
            var e = Inner.Invoke(expected);
            return new AstIO.ForwardingR16ToR16Parser(e);
        }
    }

    /// <summary>
    /// Second wrapper: it takes the actual element count and passes the remaining two-argument
    /// stage to the next wrapper.
    /// </summary>
    [Serializable]
    internal class
        PartialR16ToR16ArgumentPair :
            FSharpFunc<int,
                FSharpFunc<int,
                    FSharpFunc<Value,
                        InstrR16ToR16>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int,
            FSharpFunc<int,
                FSharpFunc<Value,
                    InstrR16ToR16>>>
            Inner;

        internal PartialR16ToR16ArgumentPair(FSharpFunc<int,
            FSharpFunc<int,
                FSharpFunc<Value,
                    InstrR16ToR16>>>
            inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int,
            FSharpFunc<Value,
                InstrR16ToR16>>
            Invoke(int actual)
        {
            var e = Inner.Invoke(actual);
            return new AstIO.PartialR16ToR16Argument(e);
        }
    }

    /// <summary>
    /// Entry of the 16-bit-to-16-bit error chain; the four wrapper classes each peel off one
    /// argument, in order name, actual, expected, value, and match the formatter's four holes.
    /// </summary>
    [Serializable]
    internal class
        PartialNamedR16ToR16Parser :
            FSharpFunc<string,
                FSharpFunc<int,
                    FSharpFunc<int,
                        FSharpFunc<Value,
                            InstrR16ToR16>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string,
            FSharpFunc<int,
                FSharpFunc<int,
                    FSharpFunc<Value,
                        InstrR16ToR16>>>>
            Inner;

        internal PartialNamedR16ToR16Parser(FSharpFunc<string,
            FSharpFunc<int,
                FSharpFunc<int,
                    FSharpFunc<Value,
                        InstrR16ToR16>>>>
            inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int,
            FSharpFunc<int,
                FSharpFunc<Value,
                    InstrR16ToR16>>>
            Invoke(string name)
        {
            var e = Inner.Invoke(name);
            return new AstIO.PartialR16ToR16ArgumentPair(e);
        }
    }

    /// <summary>
    /// Same name-lookup and arity check as the 8-bit-to-64-bit dispatcher, but producing
    /// 16-bit-source, 16-bit-destination cases and reporting errors through this family's thrower.
    /// </summary>
    [Serializable]
    internal class
        R16ToR16Dispatcher :
            FSharpFunc<Value,
                InstrR16ToR16>
    {
        public Dictionary<string,
            Tuple<int,
                FSharpFunc<Value,
                    InstrR16ToR16>>>
            UnionCases;

        internal R16ToR16Dispatcher(
            Dictionary<string,
                Tuple<int,
                    FSharpFunc<Value,
                        InstrR16ToR16>>>
                unionCases)
        {
            this.UnionCases = unionCases;
        }

        public override InstrR16ToR16 Invoke(Value x)
        {
            // A bare string is taken as the name itself; otherwise element 0 of the array is read
            // as the name.
            Value z = x.IsString ? x : x[0];
            string instrName = String_of_Value(z);
            var tuple = UnionCases[instrName];
            var arity = tuple.Item1;
            var cont = tuple.Item2;
            // Example: a case with arity 0 passes either as a bare string or as a one-element
            // array holding only its name, since 0 + 1 = 1.
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
                return cont.Invoke(x);
            // The message names this family's case type so the error shows which decoder rejected
            // the value; the formatted text ends up in the thrower, which raises it.
            var reportError =
                PrintfModule.PrintFormatToStringThen<InstrR16ToR16,
                    FSharpFunc<string,
                        FSharpFunc<int,
                            FSharpFunc<int,
                                FSharpFunc<Value,
                                    InstrR16ToR16>>>>>(
                    new ParseErrorThrower(),
                    new PrintfFormat<
                        FSharpFunc<string,
                            FSharpFunc<int,
                                FSharpFunc<int,
                                    FSharpFunc<Value,
                                        InstrR16ToR16>>>>,
                        Unit,
                        string,
                        InstrR16ToR16,
                        Tuple<string, int, int, Value>>(
                        "parse error X64instr.I_R16sR16d.%s: wrong arity: got %d expected %d (%A)"));
            // The optimized call applies the four arguments to the wrapper chain, which receives
            // them one at a time through its single-argument Invoke methods.
            return FSharpFunc<string, int>.InvokeFast<int, Value, InstrR16ToR16>(
                new PartialNamedR16ToR16Parser(reportError), instrName, x.Length,
                arity + 1, x);
        }
    }

    /// <summary>
    /// Builds a source/destination pair where both sides are 16-bit registers, so one reader serves
    /// both fields.
    /// </summary>
    [Serializable]
    internal class
        R16PairOperandsReader :
            FSharpFunc<Value,
                Iargs_S_D
                    <Reg16,
                        Reg16>>
    {
        public FSharpFunc<Value, Reg16> OperandReader;

        internal R16PairOperandsReader(FSharpFunc<Value, Reg16> operandReader)
        {
            this.OperandReader = operandReader;
        }

        /// <summary>
        /// Reads "S" first and then "D" with the same reader; each field must hold a 16-bit
        /// register value.
        /// </summary>
        public override Iargs_S_D<Reg16, Reg16> Invoke(Value x)
        {
            return new Iargs_S_D<Reg16,
                Reg16>(OperandReader.Invoke(x["S"]), OperandReader.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Nullary case of the 16-bit-to-32-bit family; the input is ignored and the same fixed case
    /// comes back each time.
    /// </summary>
    [Serializable]
    internal class MovswlOpcodeParser :
        FSharpFunc<Value,
            InstrR16ToR32>
    {
        internal MovswlOpcodeParser()
        {
            //Nothing
        }

        public override InstrR16ToR32 Invoke(Value x)
        {
            return InstrR16ToR32.Movswl;
        }
    }

    [Serializable]
    internal class MovzwlOpcodeParser :
        FSharpFunc<Value,
            InstrR16ToR32>
    {
        internal MovzwlOpcodeParser()
        {
            //Nothing
        }

        public override InstrR16ToR32 Invoke(Value x)
        {
            return InstrR16ToR32.Movzwl;
        }
    }

    /// <summary>
    /// Final continuation for the 16-bit-to-32-bit arity-error formatter; like the 16-bit-to-16-bit
    /// thrower, it exists only to raise the formatted message.
    /// </summary>
    [Serializable]
    internal class ArityErrorThrowerR16ToR32 :
        FSharpFunc<string,
            InstrR16ToR32>
    {
        internal ArityErrorThrowerR16ToR32()
        {
            //Nothing
        }

        public override InstrR16ToR32 Invoke(string message)
        {
            // Always throws, so the declared return type is never produced.
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Last wrapper of the 16-bit-to-32-bit error chain; it applies the JSON value to the stage
    /// that completes the message.
    /// </summary>
    [Serializable]
    internal class ForwardingR16ToR32Parser :
        FSharpFunc<Value,
            InstrR16ToR32>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value,
            InstrR16ToR32>
            Inner;

        internal ForwardingR16ToR32Parser(FSharpFunc<Value,
            InstrR16ToR32>
            inner)
        {
            this.Inner = inner;
        }

        public override InstrR16ToR32 Invoke(Value value)
        {
            return Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Takes the expected element count, the third argument in the chain.
    /// </summary>
    [Serializable]
    internal class PartialR16ToR32Argument :
        FSharpFunc<int,
            FSharpFunc<Value,
                InstrR16ToR32>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int,
            FSharpFunc<Value,
                InstrR16ToR32>>
            Inner;

        internal PartialR16ToR32Argument(FSharpFunc<int,
            FSharpFunc<Value,
                InstrR16ToR32>>
            inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<Value,
            InstrR16ToR32>
            Invoke(int expected)
        {
            var e = Inner.Invoke(expected);
            return new AstIO.ForwardingR16ToR32Parser(e);
        }
    }

    /// <summary>
    /// Takes the actual element count, the second argument in the chain.
    /// </summary>
    [Serializable]
    internal class
        PartialR16ToR32ArgumentPair :
            FSharpFunc<int,
                FSharpFunc<int,
                    FSharpFunc<Value,
                        InstrR16ToR32>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int,
            FSharpFunc<int,
                FSharpFunc<Value,
                    InstrR16ToR32>>>
            Inner;

        internal PartialR16ToR32ArgumentPair(FSharpFunc<int,
            FSharpFunc<int,
                FSharpFunc<Value,
                    InstrR16ToR32>>>
            inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int,
            FSharpFunc<Value,
                InstrR16ToR32>>
            Invoke(int actual)
        {
            var e = Inner.Invoke(actual);
            return new AstIO.PartialR16ToR32Argument(e);
        }
    }

    /// <summary>
    /// Entry wrapper: it takes the instruction name and starts the four-stage chain for the
    /// 16-bit-to-32-bit family.
    /// </summary>
    [Serializable]
    internal class
        PartialNamedR16ToR32Parser :
            FSharpFunc<string,
                FSharpFunc<int,
                    FSharpFunc<int,
                        FSharpFunc<Value,
                            InstrR16ToR32>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string,
            FSharpFunc<int,
                FSharpFunc<int,
                    FSharpFunc<Value,
                        InstrR16ToR32>>>>
            Inner;

        internal PartialNamedR16ToR32Parser(FSharpFunc<string,
            FSharpFunc<int,
                FSharpFunc<int,
                    FSharpFunc<Value,
                        InstrR16ToR32>>>>
            inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int,
            FSharpFunc<int,
                FSharpFunc<Value,
                    InstrR16ToR32>>>
            Invoke(string name)
        {
            var e = Inner.Invoke(name);
            return new AstIO.PartialR16ToR32ArgumentPair(e);
        }
    }

    /// <summary>
    /// Decodes 16-bit-source, 32-bit-destination cases with the same name lookup, arity rule and
    /// error path as the other dispatchers here.
    /// </summary>
    [Serializable]
    internal class
        R16ToR32Dispatcher :
            FSharpFunc<Value,
                InstrR16ToR32>
    {
        public Dictionary<string,
            Tuple<int,
                FSharpFunc<Value,
                    InstrR16ToR32>>>
            UnionCases;

        internal R16ToR32Dispatcher(
            Dictionary<string,
                Tuple<int,
                    FSharpFunc<Value,
                        InstrR16ToR32>>>
                unionCases)
        {
            this.UnionCases = unionCases;
        }

        public override InstrR16ToR32 Invoke(Value x)
        {
            Value z = x.IsString ? x : x[0];
            string instrName = String_of_Value(z);
            var tuple = UnionCases[instrName];
            var arity = tuple.Item1;
            var cont = tuple.Item2;
            // A value passes when it is a bare string for a case with no operands, or an array
            // whose length is the operand count plus one for the name.
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
                return cont.Invoke(x);
            // Formats the wrong-arity message for this family and hands it to the 16-bit-to-32-bit
            // thrower, so a mismatch ends in an exception, not a result.
            var reportError =
                PrintfModule.PrintFormatToStringThen<InstrR16ToR32,
                    FSharpFunc<string,
                        FSharpFunc<int,
                            FSharpFunc<int,
                                FSharpFunc<Value,
                                    InstrR16ToR32>>>>>(
                    new ArityErrorThrowerR16ToR32(),
                    new PrintfFormat<
                        FSharpFunc<string,
                            FSharpFunc<int,
                                FSharpFunc<int,
                                    FSharpFunc<Value,
                                        InstrR16ToR32>>>>,
                        Unit,
                        string,
                        InstrR16ToR32,
                        Tuple<string, int, int, Value>>(
                        "parse error X64instr.I_R16sR32d.%s: wrong arity: got %d expected %d (%A)"));
            // Arguments go in the order the format string expects: name, actual length, expected
            // length, value.
            return FSharpFunc<string, int>.InvokeFast<int, Value, InstrR16ToR32>(
                new PartialNamedR16ToR32Parser(reportError), instrName, x.Length,
                arity + 1, x);
        }
    }

    /// <summary>
    /// Builds the operand pair for the 16-bit-to-32-bit family, with separate readers because the
    /// two sides have different register widths.
    /// </summary>
    [Serializable]
    internal class
        R16R32OperandsReader :
            FSharpFunc<Value,
                Iargs_S_D
                    <Reg16,
                        Reg32>>
    {
        public FSharpFunc<Value, Reg16> SourceReader;

        public FSharpFunc<Value, Reg32> DestinationReader;

        internal R16R32OperandsReader(FSharpFunc<Value, Reg16> sourceReader, FSharpFunc<Value, Reg32> destinationReader)
        {
            this.SourceReader = sourceReader;
            this.DestinationReader = destinationReader;
        }

        /// <summary>
        /// "S" is read as a 16-bit register and "D" as a 32-bit register.
        /// </summary>
        public override Iargs_S_D<Reg16, Reg32> Invoke(Value x)
        {
            return new Iargs_S_D<Reg16,
                Reg32>(SourceReader.Invoke(x["S"]), DestinationReader.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Nullary case of the 16-bit-to-64-bit family; it returns one fixed case whatever JSON it is
    /// given.
    /// </summary>
    [Serializable]
    internal class MovswqOpcodeParser :
        FSharpFunc<Value,
            Instr16To64>
    {
        internal MovswqOpcodeParser()
        {
            //Nothing
        }

        public override Instr16To64 Invoke(Value x)
        {
            return Instr16To64.Movswq;
        }
    }

    [Serializable]
    internal class MovzwqOpcodeParser :
        FSharpFunc<Value,
            Instr16To64>
    {
        internal MovzwqOpcodeParser()
        {
            //Nothing
        }

        public override Instr16To64 Invoke(Value x)
        {
            return Instr16To64.Movzwq;
        }
    }

    /// <summary>
    /// Final continuation for the 16-bit-to-64-bit family's arity-error formatter.
    /// </summary>
    [Serializable]
    internal class ArityErrorThrowerR16ToR64 :
        FSharpFunc<string,
            Instr16To64>
    {
        internal ArityErrorThrowerR16ToR64()
        {
            //Nothing
        }

        /// <summary>
        /// Always throws with the formatted message as its text, so it never returns a case.
        /// </summary>
        public override Instr16To64 Invoke(string message)
        {
            throw new Exception(message);
        }
    }
}
