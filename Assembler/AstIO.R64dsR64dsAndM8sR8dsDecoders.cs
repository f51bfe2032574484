/*
 * Turns parsed JSON Values into x64 instruction AST cases for the 32-bit and 64-bit register-pair
 * forms, the byte memory/register forms and the 16-bit memory/register opcodes. The opcode parsers
 * read an opcode name from a Value that is either a bare string or an array headed by the name.
 * They look the name up in a dictionary of (operand count, builder) pairs, check the array length,
 * and then either run the builder or build a printf-style error message that ends in a thrown
 * Exception. The operand parsers pull named fields out of an object and hand each one to an
 * injected element parser. The many small classes each return one fixed opcode case.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using static DataFormats.JSON;
using static X64instr;
using ByteMemory = X64instr.M8;
using Op16Mem16Reg = X64instr.I_M16sR16ds;
using Reg32 = X64instr.R32;
using Reg64 = X64instr.R64;
using Reg8 = X64instr.R8;

public static partial class AstIO
{
        internal partial class R32ArityChecker : FSharpFunc<Value, I_R32dsR32ds>
        {
                /// <summary>
                /// Checks and dispatches an R32 register-pair instruction the same way
                /// R64OpcodeParser2.Invoke does, using the shared M132_UCdict table and the
                /// R32ErrorFunc and R32Partial3 helpers for the error path.
                /// </summary>
                public override I_R32dsR32ds Invoke(Value x)
                {
                        // A bare string carries only the opcode name; otherwise the name is
                        // element 0 and the operands follow it.
                        Value value = ((!x.IsString) ? x[0] : x);
                        string key = String_of_Value(value);
                        // The dictionary indexer throws KeyNotFoundException for a name that is
                        // not in the table, so unknown opcodes fail here, before any arity check.
                        Tuple<int, FSharpFunc<Value, I_R32dsR32ds>> tuple = M132_UCdict[key];
                        int item = tuple.Item1;
                        FSharpFunc<Value, I_R32dsR32ds> item2 = tuple.Item2;
                        // Item1 is the number of operands after the name: a nullary case may be a
                        // plain string, and any other case needs exactly Item1 + 1 array elements.
                        if (((x.IsString && item == 0) || x.Length == item + 1) ? true : false)
                        {
                                return item2.Invoke(x);
                        }
                        // The format string needs a string and then two ints and a Value, in that
                        // order; the continuation receives the finished message.
                        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R32dsR32ds>>>> formatter = PrintfModule.PrintFormatToStringThen(new R32ErrorFunc(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R32dsR32ds>>>>, Unit, string, I_R32dsR32ds, Tuple<string, int, int, Value>>("parse error X64instr.I_R32dsR32ds.%s: wrong arity: got %d expected %d (%A)"));
                        // Supplies the name, the actual length, the expected length and the whole
                        // input in one call, so the formatted message reaches the error
                        // continuation.
                        return FSharpFunc<string, int>.InvokeFast(new R32Partial3(formatter), key, x.Length, item + 1, x);
                }
        }

        /// <summary>
        /// Decodes the operand part of a two-register 32-bit instruction from an object with fields
        /// "DS1" and "DS2".
        /// </summary>
        [Serializable]
        internal class R32OperandPairParser2 : FSharpFunc<Value, Iargs_DS_DS<Reg32, Reg32>>
        {
                /// <summary>
                /// Element parser for a single 32-bit register Value, applied to each of the two
                /// fields in turn.
                /// </summary>
                public FSharpFunc<Value, Reg32> Operand32Parser;

                internal R32OperandPairParser2(FSharpFunc<Value, Reg32> Operand32Parser)
                {
                        this.Operand32Parser = Operand32Parser;
                }

                public override Iargs_DS_DS<Reg32, Reg32> Invoke(Value x)
                {
                        // "DS1" is parsed before "DS2", so when both fields are bad the error
                        // comes from the first one.
                        return new Iargs_DS_DS<Reg32, Reg32>(Operand32Parser.Invoke(x["DS1"]), Operand32Parser.Invoke(x["DS2"]));
                }
        }

        /// <summary>
        /// Builder for a nullary table entry: it ignores its Value and always yields the Xaddq
        /// case, so the input shape has already been checked by the dispatcher.
        /// </summary>
        [Serializable]
        internal class XaddqOpcode : FSharpFunc<Value, I_R64dsR64ds>
        {
                internal XaddqOpcode()
                {
                }

                public override I_R64dsR64ds Invoke(Value x)
                {
                        return I_R64dsR64ds.Xaddq;
                }
        }

        /// <summary>
        /// Same pattern as XaddqOpcode, yielding Xchgq whatever the input.
        /// </summary>
        [Serializable]
        internal class XchgqOpcode : FSharpFunc<Value, I_R64dsR64ds>
        {
                internal XchgqOpcode()
                {
                }

                public override I_R64dsR64ds Invoke(Value x)
                {
                        return I_R64dsR64ds.Xchgq;
                }
        }

        /// <summary>
        /// End of the error chain for I_R64dsR64ds parsing: it receives the formatted message and
        /// never returns normally.
        /// </summary>
        [Serializable]
        internal class Raise64ParseError : FSharpFunc<string, I_R64dsR64ds>
        {
                internal Raise64ParseError()
                {
                }

                public override I_R64dsR64ds Invoke(string message)
                {
                        // The declared return type only satisfies the continuation signature;
                        // every call exits through this throw.
                        throw new Exception(message);
                }
        }

        [Serializable]
        internal class Wrap64Parser : FSharpFunc<Value, I_R64dsR64ds>
        {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<Value, I_R64dsR64ds> WrappedFn;

                internal Wrap64Parser(FSharpFunc<Value, I_R64dsR64ds> WrappedFn)
                {
                        this.WrappedFn = WrappedFn;
                }

                /// <summary>
                /// Forwarding the Value finishes the format, and the finished text then goes to
                /// Raise64ParseError.
                /// </summary>
                public override I_R64dsR64ds Invoke(Value arg40)
                {
                        return WrappedFn.Invoke(arg40);
                }
        }

        [Serializable]
        internal class Curry64IntParser : FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>>
        {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>> WrappedCurry;

                internal Curry64IntParser(FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>> WrappedCurry)
                {
                        this.WrappedCurry = WrappedCurry;
                }

                public override FSharpFunc<Value, I_R64dsR64ds> Invoke(int arg30)
                {
                        // Applies the wrapped stage first, so each argument is consumed in format
                        // order before the next wrapper is built.
                        FSharpFunc<Value, I_R64dsR64ds> arg40 = WrappedCurry.Invoke(arg30);
                        return new Wrap64Parser(arg40);
                }
        }

        /// <summary>
        /// Second stage: it takes the actual-length int and returns a Curry64IntParser for the
        /// remaining arguments.
        /// </summary>
        [Serializable]
        internal class Curry64IntPairParser : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>>>
        {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>>> WrappedCurry2;

                internal Curry64IntPairParser(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>>> WrappedCurry2)
                {
                        this.WrappedCurry2 = WrappedCurry2;
                }

                public override FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>> Invoke(int arg20)
                {
                        FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>> arg30 = WrappedCurry2.Invoke(arg20);
                        return new Curry64IntParser(arg30);
                }
        }

        /// <summary>
        /// First stage, fed the opcode name for %s; with the next three stages it turns the
        /// formatter into a chain that InvokeFast can call with four arguments.
        /// </summary>
        [Serializable]
        internal class Curry64TextParser : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>>>>
        {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>>>> WrappedCurry1;

                internal Curry64TextParser(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>>>> WrappedCurry1)
                {
                        this.WrappedCurry1 = WrappedCurry1;
                }

                /// <summary>
                /// Consumes the name and wraps the rest of the formatter. For example, "Xaddq" then
                /// 1, 2 and the Value gives "got 1 expected 2" before the throw.
                /// </summary>
                public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>>> Invoke(string arg10)
                {
                        FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>>> arg20 = WrappedCurry1.Invoke(arg10);
                        return new Curry64IntPairParser(arg20);
                }
        }

        /// <summary>
        /// Dispatcher for I_R64dsR64ds opcodes, driven by the arity/builder table passed in at
        /// construction.
        /// </summary>
        [Serializable]
        internal class R64OpcodeParser2 : FSharpFunc<Value, I_R64dsR64ds>
        {
                /// <summary>
                /// Maps an opcode name to its operand count and the builder that makes the case;
                /// the table is shared by reference, not copied.
                /// </summary>
                public Dictionary<string, Tuple<int, FSharpFunc<Value, I_R64dsR64ds>>> M134_UCdict;

                internal R64OpcodeParser2(Dictionary<string, Tuple<int, FSharpFunc<Value, I_R64dsR64ds>>> M134_UCdict)
                {
                        this.M134_UCdict = M134_UCdict;
                }

                public override I_R64dsR64ds Invoke(Value x)
                {
                        // Strings go through whole and arrays give up their first element, so
                        // String_of_Value always gets the name Value.
                        Value value = ((!x.IsString) ? x[0] : x);
                        string key = String_of_Value(value);
                        // A missing name raises the dictionary's KeyNotFoundException rather than
                        // the wrong-arity message.
                        Tuple<int, FSharpFunc<Value, I_R64dsR64ds>> tuple = M134_UCdict[key];
                        int item = tuple.Item1;
                        FSharpFunc<Value, I_R64dsR64ds> item2 = tuple.Item2;
                        // Arity 1 example: ["Xaddq", ops] has length 2, which equals 1 + 1, so the
                        // builder runs; ["Xaddq"] alone has length 1 and falls through.
                        if (((x.IsString && item == 0) || x.Length == item + 1) ? true : false)
                        {
                                // The builder gets the whole Value, name included, so operand
                                // parsing must skip element 0.
                                return item2.Invoke(x);
                        }
                        // Binds Raise64ParseError as the continuation, so the text produced by the
                        // format is thrown rather than returned.
                        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>>>> formatter = PrintfModule.PrintFormatToStringThen(new Raise64ParseError(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_R64dsR64ds>>>>, Unit, string, I_R64dsR64ds, Tuple<string, int, int, Value>>("parse error X64instr.I_R64dsR64ds.%s: wrong arity: got %d expected %d (%A)"));
                        // The reported expected count is Item1 + 1 because the name is counted in
                        // the array length.
                        return FSharpFunc<string, int>.InvokeFast(new Curry64TextParser(formatter), key, x.Length, item + 1, x);
                }
        }

        /// <summary>
        /// Decodes two 64-bit register operands from the "DS1" and "DS2" fields of an object.
        /// </summary>
        [Serializable]
        internal class R64OperandPairParser2 : FSharpFunc<Value, Iargs_DS_DS<Reg64, Reg64>>
        {
                public FSharpFunc<Value, Reg64> Operand64Parser;

                internal R64OperandPairParser2(FSharpFunc<Value, Reg64> Operand64Parser)
                {
                        this.Operand64Parser = Operand64Parser;
                }

                public override Iargs_DS_DS<Reg64, Reg64> Invoke(Value x)
                {
                        // Both fields go through the same element parser, first "DS1" and then
                        // "DS2"; a missing field fails on the Value indexer.
                        return new Iargs_DS_DS<Reg64, Reg64>(Operand64Parser.Invoke(x["DS1"]), Operand64Parser.Invoke(x["DS2"]));
                }
        }

        /// <summary>
        /// Nullary builder for the byte-sized memory/register table, returning Adcb for any input.
        /// </summary>
        [Serializable]
        internal class AdcbOpcode : FSharpFunc<Value, I_M8sR8ds>
        {
                internal AdcbOpcode()
                {
                }

                public override I_M8sR8ds Invoke(Value x)
                {
                        return I_M8sR8ds.Adcb;
                }
        }

        [Serializable]
        internal class AddbOpcode : FSharpFunc<Value, I_M8sR8ds>
        {
                internal AddbOpcode()
                {
                }

                public override I_M8sR8ds Invoke(Value x)
                {
                        return I_M8sR8ds.Addb;
                }
        }

        [Serializable]
        internal class AndbOpcode : FSharpFunc<Value, I_M8sR8ds>
        {
                internal AndbOpcode()
                {
                }

                public override I_M8sR8ds Invoke(Value x)
                {
                        return I_M8sR8ds.Andb;
                }
        }

        [Serializable]
        internal class OrbOpcode : FSharpFunc<Value, I_M8sR8ds>
        {
                internal OrbOpcode()
                {
                }

                public override I_M8sR8ds Invoke(Value x)
                {
                        return I_M8sR8ds.Orb;
                }
        }

        [Serializable]
        internal class SbbbOpcode : FSharpFunc<Value, I_M8sR8ds>
        {
                internal SbbbOpcode()
                {
                }

                public override I_M8sR8ds Invoke(Value x)
                {
                        return I_M8sR8ds.Sbbb;
                }
        }

        [Serializable]
        internal class SubbOpcode : FSharpFunc<Value, I_M8sR8ds>
        {
                internal SubbOpcode()
                {
                }

                public override I_M8sR8ds Invoke(Value x)
                {
                        return I_M8sR8ds.Subb;
                }
        }

        [Serializable]
        internal class XorbOpcode : FSharpFunc<Value, I_M8sR8ds>
        {
                internal XorbOpcode()
                {
                }

                public override I_M8sR8ds Invoke(Value x)
                {
                        return I_M8sR8ds.Xorb;
                }
        }

        /// <summary>
        /// Returns Crc32b whatever the input, like the other byte-width opcode builders above it.
        /// </summary>
        [Serializable]
        internal class Crc32bOpcode : FSharpFunc<Value, I_M8sR8ds>
        {
                internal Crc32bOpcode()
                {
                }

                public override I_M8sR8ds Invoke(Value x)
                {
                        return I_M8sR8ds.Crc32b;
                }
        }

        /// <summary>
        /// Throwing continuation for the I_M8sR8ds error path; it matches Raise64ParseError but has
        /// the byte result type.
        /// </summary>
        [Serializable]
        internal class Raise8ParseError : FSharpFunc<string, I_M8sR8ds>
        {
                internal Raise8ParseError()
                {
                }

                public override I_M8sR8ds Invoke(string message)
                {
                        throw new Exception(message);
                }
        }

        /// <summary>
        /// Final formatter stage for the byte family: it forwards the Value that fills %A.
        /// </summary>
        [Serializable]
        internal class Wrap8Parser : FSharpFunc<Value, I_M8sR8ds>
        {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<Value, I_M8sR8ds> WrappedFn;

                internal Wrap8Parser(FSharpFunc<Value, I_M8sR8ds> WrappedFn)
                {
                        this.WrappedFn = WrappedFn;
                }

                public override I_M8sR8ds Invoke(Value arg40)
                {
                        return WrappedFn.Invoke(arg40);
                }
        }

        /// <summary>
        /// Takes the expected-length int and wraps the stage that waits for the Value.
        /// </summary>
        [Serializable]
        internal class Curry8IntParser : FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>>
        {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>> WrappedCurry;

                internal Curry8IntParser(FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>> WrappedCurry)
                {
                        this.WrappedCurry = WrappedCurry;
                }

                public override FSharpFunc<Value, I_M8sR8ds> Invoke(int arg30)
                {
                        FSharpFunc<Value, I_M8sR8ds> arg40 = WrappedCurry.Invoke(arg30);
                        return new Wrap8Parser(arg40);
                }
        }

        /// <summary>
        /// Takes the actual-length int and builds a Curry8IntParser for the rest.
        /// </summary>
        [Serializable]
        internal class Curry8IntPairParser : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>>>
        {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>>> WrappedCurry2;

                internal Curry8IntPairParser(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>>> WrappedCurry2)
                {
                        this.WrappedCurry2 = WrappedCurry2;
                }

                public override FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>> Invoke(int arg20)
                {
                        FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>> arg30 = WrappedCurry2.Invoke(arg20);
                        return new Curry8IntParser(arg30);
                }
        }

        /// <summary>
        /// Entry stage fed the opcode name; together these four stages give the byte dispatcher its
        /// four-argument formatter.
        /// </summary>
        [Serializable]
        internal class Curry8TextParser : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>>>>
        {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>>>> WrappedCurry1;

                internal Curry8TextParser(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>>>> WrappedCurry1)
                {
                        this.WrappedCurry1 = WrappedCurry1;
                }

                public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>>> Invoke(string arg10)
                {
                        FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>>> arg20 = WrappedCurry1.Invoke(arg10);
                        return new Curry8IntPairParser(arg20);
                }
        }

        /// <summary>
        /// Dispatcher for I_M8sR8ds opcodes, with the same string-or-array, lookup and arity rules
        /// as R64OpcodeParser2.
        /// </summary>
        [Serializable]
        internal class M8OpcodeParser : FSharpFunc<Value, I_M8sR8ds>
        {
                /// <summary>
                /// Name → (operand count, builder) table for the byte memory/register forms.
                /// </summary>
                public Dictionary<string, Tuple<int, FSharpFunc<Value, I_M8sR8ds>>> M136_UCdict;

                internal M8OpcodeParser(Dictionary<string, Tuple<int, FSharpFunc<Value, I_M8sR8ds>>> M136_UCdict)
                {
                        this.M136_UCdict = M136_UCdict;
                }

                public override I_M8sR8ds Invoke(Value x)
                {
                        Value value = ((!x.IsString) ? x[0] : x);
                        string key = String_of_Value(value);
                        Tuple<int, FSharpFunc<Value, I_M8sR8ds>> tuple = M136_UCdict[key];
                        int item = tuple.Item1;
                        FSharpFunc<Value, I_M8sR8ds> item2 = tuple.Item2;
                        // A string input passes only for arity 0. An array passes when its length
                        // is the arity plus one for the name, so ["Addb", a] passes with arity 1.
                        if (((x.IsString && item == 0) || x.Length == item + 1) ? true : false)
                        {
                                return item2.Invoke(x);
                        }
                        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>>>> formatter = PrintfModule.PrintFormatToStringThen(new Raise8ParseError(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, I_M8sR8ds>>>>, Unit, string, I_M8sR8ds, Tuple<string, int, int, Value>>("parse error X64instr.I_M8sR8ds.%s: wrong arity: got %d expected %d (%A)"));
                        // Reaches Raise8ParseError through the curried chain, so a wrong arity
                        // ends in an Exception carrying the name, both counts and the input.
                        return FSharpFunc<string, int>.InvokeFast(new Curry8TextParser(formatter), key, x.Length, item + 1, x);
                }
        }

        /// <summary>
        /// Decodes the operands of a byte memory/register instruction: a memory source under "S"
        /// and a register under "DS".
        /// </summary>
        [Serializable]
        internal class M8RegisterOperandParser : FSharpFunc<Value, Iargs_S_DS<ByteMemory, Reg8>>
        {
                /// <summary>
                /// Parses the register operand taken from the "DS" field.
                /// </summary>
                public FSharpFunc<Value, Reg8> RegisterParser;

                /// <summary>
                /// Parses the byte memory operand taken from the "S" field.
                /// </summary>
                public FSharpFunc<Value, ByteMemory> MemoryParser;

                internal M8RegisterOperandParser(FSharpFunc<Value, Reg8> RegisterParser, FSharpFunc<Value, ByteMemory> MemoryParser)
                {
                        this.RegisterParser = RegisterParser;
                        this.MemoryParser = MemoryParser;
                }

                public override Iargs_S_DS<ByteMemory, Reg8> Invoke(Value x)
                {
                        // The memory operand is parsed before the register, so a bad "S" is
                        // reported even if "DS" is also bad.
                        return new Iargs_S_DS<ByteMemory, Reg8>(MemoryParser.Invoke(x["S"]), RegisterParser.Invoke(x["DS"]));
                }
        }

        /// <summary>
        /// Nullary builder for the Op16Mem16Reg table, returning Adcw and ignoring its input Value.
        /// </summary>
        [Serializable]
        internal class AdcwOpcode : FSharpFunc<Value, Op16Mem16Reg>
        {
                internal AdcwOpcode()
                {
                }

                public override Op16Mem16Reg Invoke(Value x)
                {
                        return Op16Mem16Reg.Adcw;
                }
        }

        [Serializable]
        internal class AddwOpcode : FSharpFunc<Value, Op16Mem16Reg>
        {
                internal AddwOpcode()
                {
                }

                public override Op16Mem16Reg Invoke(Value x)
                {
                        return Op16Mem16Reg.Addw;
                }
        }

        [Serializable]
        internal class AndwOpcode : FSharpFunc<Value, Op16Mem16Reg>
        {
                internal AndwOpcode()
                {
                }

                public override Op16Mem16Reg Invoke(Value x)
                {
                        return Op16Mem16Reg.Andw;
                }
        }

        /// <summary>
        /// Returns Imulw whatever it is given; the builders do no operand checks of their own.
        /// </summary>
        [Serializable]
        internal class ImulwOpcode : FSharpFunc<Value, Op16Mem16Reg>
        {
                internal ImulwOpcode()
                {
                }

                public override Op16Mem16Reg Invoke(Value x)
                {
                        return Op16Mem16Reg.Imulw;
                }
        }

        [Serializable]
        internal class OrwOpcode : FSharpFunc<Value, Op16Mem16Reg>
        {
                internal OrwOpcode()
                {
                }

                public override Op16Mem16Reg Invoke(Value x)
                {
                        return Op16Mem16Reg.Orw;
                }
        }

        [Serializable]
        internal class SbbwOpcode : FSharpFunc<Value, Op16Mem16Reg>
        {
                internal SbbwOpcode()
                {
                }

                public override Op16Mem16Reg Invoke(Value x)
                {
                        return Op16Mem16Reg.Sbbw;
                }
        }

        [Serializable]
        internal class SubwOpcode : FSharpFunc<Value, Op16Mem16Reg>
        {
                internal SubwOpcode()
                {
                }

                public override Op16Mem16Reg Invoke(Value x)
                {
                        return Op16Mem16Reg.Subw;
                }
        }

        [Serializable]
        internal class XorwOpcode : FSharpFunc<Value, Op16Mem16Reg>
        {
                internal XorwOpcode()
                {
                }

                /// <summary>
                /// The last builder in this group, returning Xorw regardless of the Value passed
                /// in.
                /// </summary>
                public override Op16Mem16Reg Invoke(Value x)
                {
                        return Op16Mem16Reg.Xorw;
                }
        }
}
