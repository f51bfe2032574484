/*
 * Decodes JSON values into X64 instruction cases for three operand families whose source is a 16-,
 * 32- or 64-bit register followed by two X operands, and decodes the matching S1/S2/D operand
 * records for 8-, 16- and 32-bit register forms. Each dispatcher reads a case name from a bare
 * string or from element 0 of an array. It looks the name up in a table of (argument count, case
 * parser) pairs. On a match it calls the case parser with the whole value; otherwise it throws an
 * arity error. That error message is built by an F# printf chain, where wrapper classes each apply
 * one argument (name, actual length, expected length, value) and the final continuation throws.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

static public partial class AstIO
{
    /// <summary>
    /// Builds a three-operand record from a JSON object: "S1" goes through the 8-bit register
    /// parser, while "S2" and "D" both go through the one shared X operand parser.
    /// </summary>
    [Serializable]
    internal class R8OperandsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_D<X64instr.R8, X64instr.X, X64instr.X>> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.R8> Reg8Parser;
        /// <summary>
        /// One instance decodes both S2 and D, so replacing it changes how both operands are read.
        /// </summary>
        public FSharpFunc<DataFormats.JSON.Value, X64instr.X> OperandParser;
    
        internal R8OperandsParser(FSharpFunc<DataFormats.JSON.Value, X64instr.R8> reg8Parser, FSharpFunc<DataFormats.JSON.Value, X64instr.X> operandParser) {
            this.Reg8Parser = reg8Parser;
            this.OperandParser = operandParser;
        }
    
        /// <summary>
        /// C# evaluates constructor arguments left to right, so S1 is parsed first; an exception
        /// there means S2 and D are never read.
        /// </summary>
        public override X64instr.Iargs_S_S_D<X64instr.R8, X64instr.X, X64instr.X> Invoke(DataFormats.JSON.Value x) {
            return new X64instr.Iargs_S_S_D<X64instr.R8, X64instr.X, X64instr.X>(this.Reg8Parser.Invoke(x["S1"]), this.OperandParser.Invoke(x["S2"]), this.OperandParser.Invoke(x["D"]));
        }
    }
    
    
    /// <summary>
    /// Decodes the Vpinsrw case from an array whose element 0 is the case name and element 1 is an
    /// object holding the immediate under key "K"; the name is not checked again here.
    /// </summary>
    [Serializable]
    internal class VpinsrwParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    
        internal VpinsrwParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> immediateParser) {
            this.ImmediateParser = immediateParser;
        }
    
        public override X64instr.I_R16sXsXd Invoke(DataFormats.JSON.Value x) {
            // Index 1 is the first argument after the case name. When this parser sits in the
            // dispatcher table with arity 1, the dispatcher lets only two-element arrays through,
            // such as ["Vpinsrw", {"K": ...}].
            DataFormats.JSON.Value v = x[1];
            // The parsed immediate expression is wrapped in Lit before it becomes the case
            // payload.
            return X64instr.I_R16sXsXd.NewVpinsrw(new X64instr.Lit(this.ImmediateParser.Invoke(v["K"])));
        }
    }
    
    [Serializable]
    internal class ParseErrorThrower5 : FSharpFunc<string, X64instr.I_R16sXsXd> {
        internal ParseErrorThrower5() {}
        public override X64instr.I_R16sXsXd Invoke(string message) {
            throw new Exception(message);
        }
    }
    
    /// <summary>
    /// Last link of the R16 error chain. Name, actual count and expected count are already bound,
    /// so passing the JSON value fills the %A slot, completes the message and triggers the throw.
    /// </summary>
    [Serializable]
    internal class DeferredR16Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd> Inner;
    
        internal DeferredR16Parser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd> inner) {
            this.Inner = inner;
        }
    
        public override X64instr.I_R16sXsXd Invoke(DataFormats.JSON.Value value) {
            return Inner.Invoke(value);
        }
    }
    
    /// <summary>
    /// Binds the expected count (the second %d) and wraps what remains so that the JSON value can
    /// be supplied last.
    /// </summary>
    [Serializable]
    internal class R16PartialOne : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>> Inner;
    
        internal R16PartialOne(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>> inner) {
            this.Inner = inner;
        }
    
        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd> Invoke(int expected) {
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd> next = this.Inner.Invoke(expected);
            return new DeferredR16Parser(next);
        }
    }
    
    /// <summary>
    /// Binds the actual array length (the first %d) and passes the rest to R16PartialOne.
    /// </summary>
    [Serializable]
    internal class R16PartialTwo : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>> Inner;
    
        internal R16PartialTwo(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>> inner) {
            this.Inner = inner;
        }
    
        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>> Invoke(int actual) {
            FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>> next = this.Inner.Invoke(actual);
            return new R16PartialOne(next);
        }
    }
    
    /// <summary>
    /// Binds the case name (%s); the dispatcher builds its error chain starting from this wrapper.
    /// </summary>
    [Serializable]
    internal class R16PartialThree : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>>> Inner;
    
        internal R16PartialThree(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>>> inner) {
            this.Inner = inner;
        }
    
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>> Invoke(string name) {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>> next = this.Inner.Invoke(name);
            return new R16PartialTwo(next);
        }
    }
    
    /// <summary>
    /// Dispatches a JSON value to the I_R16sXsXd case parser named by the value, after checking
    /// that the argument count fits that case.
    /// </summary>
    [Serializable]
    internal class R16OpcodeParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd> {
        /// <summary>
        /// Maps each case name to its argument count and to the parser that builds that case from
        /// the whole JSON value.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>> CaseTable;
    
        internal R16OpcodeParser(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>> caseTable) {
            this.CaseTable = caseTable;
        }
    
        public override X64instr.I_R16sXsXd Invoke(DataFormats.JSON.Value x) {
            // A bare string names a case with no arguments; any other value is indexed as an array
            // with the case name first.
            DataFormats.JSON.Value v = ((x).IsString ? x : x[0]);
            string name = DataFormats.JSON.String_of_Value(v);
            // The Dictionary indexer throws KeyNotFoundException for an unknown name, before any
            // arity check runs.
            Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>> v1 = CaseTable[name];
            int tsize = v1.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd> f = v1.Item2;
            // Passes when a bare string meets a zero-argument case, or when the array length
            // equals the name plus tsize arguments. Example: tsize 1 needs length 2, so
            // ["Vpinsrw", {...}] passes and ["Vpinsrw"] fails. A zero-argument case also passes as
            // the one-element array ["Name"].
            if (((x).IsString && tsize == 0) || x.Length == tsize + 1) {
                // The case parser receives the whole value, name included, so it reads its first
                // argument at index 1.
                return f.Invoke(x);
            }
            else {
                // Formats the message into a string and hands it to ParseErrorThrower5, which
                // throws. The %s, %d, %d and %A slots are filled by the four curried applications
                // on the next line.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>>> format = PrintfModule.PrintFormatToStringThen<X64instr.I_R16sXsXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>>>>(new ParseErrorThrower5(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sXsXd>>>>, Unit, string, X64instr.I_R16sXsXd, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R16sXsXd.%s: wrong arity: got %d expected %d (%A)"));
                // Arguments go in format order: case name, actual length, expected length tsize +
                // 1, then the whole value. For ["Vpinsrw"] with tsize 1, the exception reads
                // "parse error X64instr.I_R16sXsXd.Vpinsrw: wrong arity: got 1 expected 2"
                // followed by the value.
                return new R16PartialThree(format).Invoke(name).Invoke(x.Length).Invoke(tsize + 1).Invoke(x);
            }
        }
    }
    
    /// <summary>
    /// Same construction as R8OperandsParser, except that S1 is decoded as a 16-bit register; S2
    /// and D still share one operand parser.
    /// </summary>
    [Serializable]
    internal class R16OperandsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_D<X64instr.R16, X64instr.X, X64instr.X>> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.R16> Reg16Parser;
        public FSharpFunc<DataFormats.JSON.Value, X64instr.X> OperandParser;
    
        internal R16OperandsParser(FSharpFunc<DataFormats.JSON.Value, X64instr.R16> reg16Parser, FSharpFunc<DataFormats.JSON.Value, X64instr.X> operandParser) {
            this.Reg16Parser = reg16Parser;
            this.OperandParser = operandParser;
        }
    
        public override X64instr.Iargs_S_S_D<X64instr.R16, X64instr.X, X64instr.X> Invoke(DataFormats.JSON.Value x) {
            // Left-to-right evaluation means S1 is parsed before S2, and S2 before D.
            return new X64instr.Iargs_S_S_D<X64instr.R16, X64instr.X, X64instr.X>(this.Reg16Parser.Invoke(x["S1"]), this.OperandParser.Invoke(x["S2"]), this.OperandParser.Invoke(x["D"]));
        }
    }
    
    
    /// <summary>
    /// Decodes the Vpinsrd case the same way Vpinsrw is decoded: it reads the "K" immediate from
    /// array element 1 and wraps it in Lit.
    /// </summary>
    [Serializable]
    internal class VpinsrdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    
        internal VpinsrdParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> immediateParser) {
            this.ImmediateParser = immediateParser;
        }
    
        public override X64instr.I_R32sXsXd Invoke(DataFormats.JSON.Value x) {
            // Element 1 exists only if the array has at least two entries, which the dispatcher
            // guarantees for a table arity of 1.
            DataFormats.JSON.Value v = x[1];
            return X64instr.I_R32sXsXd.NewVpinsrd(new X64instr.Lit(this.ImmediateParser.Invoke(v["K"])));
        }
    }
    
    
    /// <summary>
    /// Returns the fixed Vcvtsi2sdl case and ignores the JSON value entirely, so any shape the
    /// dispatcher accepts gives the same result.
    /// </summary>
    [Serializable]
    internal class Vcvtsi2sdlParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd> {
        internal Vcvtsi2sdlParser() {}
        public override X64instr.I_R32sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R32sXsXd.Vcvtsi2sdl;
        }
    }
    
    
    /// <summary>
    /// Like Vcvtsi2sdlParser: returns the fixed Vcvtsi2ssl case without reading its input.
    /// </summary>
    [Serializable]
    internal class Vcvtsi2sslParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd> {
        internal Vcvtsi2sslParser() {}
        public override X64instr.I_R32sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R32sXsXd.Vcvtsi2ssl;
        }
    }
    
    [Serializable]
    internal class R32ErrorThrower : FSharpFunc<string, X64instr.I_R32sXsXd> {
        internal R32ErrorThrower() {}
        public override X64instr.I_R32sXsXd Invoke(string message) {
            throw new Exception(message);
        }
    }
    
    /// <summary>
    /// Final R32 error-chain link: applying the JSON value fills the %A slot and causes
    /// R32ErrorThrower to throw.
    /// </summary>
    [Serializable]
    internal class DeferredR32Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd> Inner;
    
        internal DeferredR32Parser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd> inner) {
            this.Inner = inner;
        }
    
        public override X64instr.I_R32sXsXd Invoke(DataFormats.JSON.Value value) {
            return Inner.Invoke(value);
        }
    }
    
    /// <summary>
    /// Binds the expected count (second %d), then defers the JSON value to DeferredR32Parser.
    /// </summary>
    [Serializable]
    internal class R32PartialOne : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>> Inner;
    
        internal R32PartialOne(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>> inner) {
            this.Inner = inner;
        }
    
        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd> Invoke(int expected) {
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd> next = this.Inner.Invoke(expected);
            return new DeferredR32Parser(next);
        }
    }
    
    /// <summary>
    /// Binds the actual array length (first %d) and hands the rest to R32PartialOne.
    /// </summary>
    [Serializable]
    internal class R32PartialTwo : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>> Inner;
    
        internal R32PartialTwo(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>> inner) {
            this.Inner = inner;
        }
    
        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>> Invoke(int actual) {
            FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>> next = this.Inner.Invoke(actual);
            return new R32PartialOne(next);
        }
    }
    
    /// <summary>
    /// Binds the case name (%s); the R32 dispatcher's error chain starts here.
    /// </summary>
    [Serializable]
    internal class R32PartialThree : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>>> Inner;
    
        internal R32PartialThree(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>>> inner) {
            this.Inner = inner;
        }
    
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>> Invoke(string name) {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>> next = this.Inner.Invoke(name);
            return new R32PartialTwo(next);
        }
    }
    
    /// <summary>
    /// Uses the same lookup, arity rule and error path as R16OpcodeParser; only the result type and
    /// the type name in the error message differ.
    /// </summary>
    [Serializable]
    internal class R32OpcodeParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd> {
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>> CaseTable;
    
        internal R32OpcodeParser2(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>> caseTable) {
            this.CaseTable = caseTable;
        }
    
        public override X64instr.I_R32sXsXd Invoke(DataFormats.JSON.Value x) {
            // A bare string means a zero-argument case; otherwise the name is read from element 0.
            DataFormats.JSON.Value v = ((x).IsString ? x : x[0]);
            string name = DataFormats.JSON.String_of_Value(v);
            // An unknown case name throws KeyNotFoundException here, before the arity check.
            Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>> v1 = CaseTable[name];
            int tsize = v1.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd> f = v1.Item2;
            // Example: a case with tsize 2 needs a three-element array such as [name, a, b]; any
            // other length goes to the error path.
            if (((x).IsString && tsize == 0) || x.Length == tsize + 1) {
                return f.Invoke(x);
            }
            else {
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>>> format = PrintfModule.PrintFormatToStringThen<X64instr.I_R32sXsXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>>>>(new R32ErrorThrower(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sXsXd>>>>, Unit, string, X64instr.I_R32sXsXd, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R32sXsXd.%s: wrong arity: got %d expected %d (%A)"));
                // Applies case name, actual length, expected length (tsize + 1) and the value, in
                // the order the format string consumes them, and ends by throwing.
                return new R32PartialThree(format).Invoke(name).Invoke(x.Length).Invoke(tsize + 1).Invoke(x);
            }
        }
    }
    
    /// <summary>
    /// Builds the S1/S2/D record with S1 decoded as a 32-bit register and both S2 and D decoded by
    /// the shared operand parser.
    /// </summary>
    [Serializable]
    internal class R32OperandsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_D<X64instr.R32, X64instr.X, X64instr.X>> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.R32> Reg32Parser;
        public FSharpFunc<DataFormats.JSON.Value, X64instr.X> OperandParser;
    
        internal R32OperandsParser(FSharpFunc<DataFormats.JSON.Value, X64instr.R32> reg32Parser, FSharpFunc<DataFormats.JSON.Value, X64instr.X> operandParser) {
            this.Reg32Parser = reg32Parser;
            this.OperandParser = operandParser;
        }
    
        public override X64instr.Iargs_S_S_D<X64instr.R32, X64instr.X, X64instr.X> Invoke(DataFormats.JSON.Value x) {
            // Keys are looked up by exact name; S1 is parsed first because arguments evaluate left
            // to right.
            return new X64instr.Iargs_S_S_D<X64instr.R32, X64instr.X, X64instr.X>(this.Reg32Parser.Invoke(x["S1"]), this.OperandParser.Invoke(x["S2"]), this.OperandParser.Invoke(x["D"]));
        }
    }
    
    
    /// <summary>
    /// Decodes Vpinsrq for the 64-bit register family: reads the "K" immediate from array element 1
    /// and wraps it in Lit.
    /// </summary>
    [Serializable]
    internal class VpinsrqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    
        internal VpinsrqParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> immediateParser) {
            this.ImmediateParser = immediateParser;
        }
    
        public override X64instr.I_R64sXsXd Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value v = x[1];
            // The immediate parser decides how the "K" value is read; this line only wraps its
            // result in Lit and builds the case.
            return X64instr.I_R64sXsXd.NewVpinsrq(new X64instr.Lit(this.ImmediateParser.Invoke(v["K"])));
        }
    }
    
    
    /// <summary>
    /// Returns the fixed Vcvtsi2sdq case and never reads the JSON value.
    /// </summary>
    [Serializable]
    internal class Vcvtsi2sdqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd> {
        internal Vcvtsi2sdqParser() {}
        public override X64instr.I_R64sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R64sXsXd.Vcvtsi2sdq;
        }
    }
    
    
    /// <summary>
    /// Returns the fixed Vcvtsi2ssq case and never reads the JSON value.
    /// </summary>
    [Serializable]
    internal class Vcvtsi2ssqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd> {
        internal Vcvtsi2ssqParser() {}
        public override X64instr.I_R64sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R64sXsXd.Vcvtsi2ssq;
        }
    }
    
    [Serializable]
    internal class R64ErrorThrower3 : FSharpFunc<string, X64instr.I_R64sXsXd> {
        internal R64ErrorThrower3() {}
        public override X64instr.I_R64sXsXd Invoke(string message) {
            throw new Exception(message);
        }
    }
    
    /// <summary>
    /// Forwards the JSON value to the formatter stage that already holds name and both counts,
    /// which completes and throws the message.
    /// </summary>
    [Serializable]
    internal class DeferredR64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd> Inner;
    
        internal DeferredR64Parser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd> inner) {
            this.Inner = inner;
        }
    
        public override X64instr.I_R64sXsXd Invoke(DataFormats.JSON.Value value) {
            return Inner.Invoke(value);
        }
    }
    
    /// <summary>
    /// Binds the expected count and wraps what remains in DeferredR64Parser so that the value comes
    /// last.
    /// </summary>
    [Serializable]
    internal class R64PartialOne : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>> Inner;
    
        internal R64PartialOne(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>> inner) {
            this.Inner = inner;
        }
    
        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd> Invoke(int expected) {
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd> next = this.Inner.Invoke(expected);
            return new DeferredR64Parser(next);
        }
    }
    
    /// <summary>
    /// Binds the actual array length and hands the remaining stages to R64PartialOne.
    /// </summary>
    [Serializable]
    internal class R64PartialTwo : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>> Inner;
    
        internal R64PartialTwo(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>> inner) {
            this.Inner = inner;
        }
    
        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>> Invoke(int actual) {
            FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>> next = this.Inner.Invoke(actual);
            return new R64PartialOne(next);
        }
    }
    
    [Serializable]
    internal partial class CurriedSsd64Builder : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>>> {
        /// <summary>
        /// Holds a curried function that takes a string, two ints and then a JSON value. It has the
        /// same shape as the class itself and as the name-binding stages R16PartialThree and
        /// R32PartialThree.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>>> ArgumentBinder;
    
        internal CurriedSsd64Builder(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sXsXd>>>> argumentBinder) {
            this.ArgumentBinder = argumentBinder;
        }
    }
}
