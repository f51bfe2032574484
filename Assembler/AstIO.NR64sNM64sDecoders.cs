/*
 * Decodes JSON values into x64 instruction cases for three operand families: 64-bit register
 * destinations, 64-bit register or memory call and jump targets, and 8-bit register operations.
 * Each family has a dispatcher that reads a tag, either as a bare JSON string or as element 0 of
 * an array. It looks the tag up in a dictionary that pairs an argument count with a case parser,
 * checks the element count, and passes the whole value to that case parser. Case parsers either
 * return a fixed case or read operands from fixed positions and keys, handing registers, memory
 * and expressions to injected parsers. On a count mismatch, an F# printf format is curried through
 * a chain of wrapper closures that ends in a closure which throws the formatted message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using static X64instr;
using DataFormats;
using static DataFormats.JSON;
using Literal2 = X64instr.Lit;
using Mem64 = X64instr.M64;
using NM64Operand = X64instr.NM64;
using NM64sInstr = X64instr.I_NM64s;
using NR64Operand = X64instr.NR64;
using NR64sInstr = X64instr.I_NR64s;
using R64DsInstr = X64instr.I_R64ds;
using R8sInstr = X64instr.I_R8s;
using Reg64 = X64instr.R64;

public static partial class AstIO {
    internal partial class R64JsonInstructionParser : FSharpFunc<Value, R64DsInstr> {
        /// <summary>
        /// Accepts two shapes: a bare string for an operand-less case, or an array whose element 0
        /// is the tag and whose later elements are the arguments.
        /// </summary>
        public override R64DsInstr Invoke(Value x) {
            Value v;
            if (!x.IsString)
                v = x[0];
            else
                v = x;
            // For a string input the value itself is the tag; for an array it is element 0,
            // converted to text here.
            String s = JSON.String_of_Value(v);
            // The Dictionary indexer throws KeyNotFoundException for an unregistered tag, so
            // unknown names fail before any count check.
            Tuple<int, FSharpFunc<Value, R64DsInstr>> t = M70_UCdict[s];
            int M66_n = t.Item1;
            FSharpFunc<Value, R64DsInstr> M67_f = t.Item2;
            // && binds tighter than ||, so the case parser runs when a bare string names a
            // zero-argument case, or when the element count equals the argument count plus one for
            // the tag. For example, an entry with count 1 accepts a two-element array [tag, arg].
            // Any other shape goes to the formatted error, which throws.
            if (x.IsString && M66_n == 0 || x.Length == M66_n + 1)
                return M67_f.Invoke(x);
            else
                return FSharpFunc<string, int>.InvokeFast(new R64StringIntIntValueInvoker(PrintfModule.PrintFormatToStringThen<R64DsInstr, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64DsInstr>>>>>(new ThrowingR64Parser(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R64DsInstr>>>>, Unit, string, R64DsInstr, Tuple<string, int, int, Value>>("parse error X64instr.I_R64ds.%s: wrong arity: got %d expected %d (%A)"))), s, x.Length, M66_n + 1, x);
        }
    }

    /// <summary>
    /// Decodes the argument record for the DS form by reading key "DS" and converting it through
    /// the supplied register parser.
    /// </summary>
    [Serializable]
    internal class R64DsArgsParser : FSharpFunc<Value, Iargs_DS<Reg64>> {
        /// <summary>
        /// Injected register decoder and the only state this closure holds.
        /// </summary>
        public FSharpFunc<Value, Reg64> RegisterParser;

        internal R64DsArgsParser(FSharpFunc<Value, Reg64> RegisterParser) {
            this.RegisterParser = RegisterParser;
        }

        public override Iargs_DS<Reg64> Invoke(Value x) {
            Value v3 = x["DS"];
            return new Iargs_DS<Reg64>(RegisterParser.Invoke(v3));
        }
    }

    /// <summary>
    /// Tag-only decoder: returns the Callq case without reading its input, so any extra content is
    /// ignored.
    /// </summary>
    [Serializable]
    internal class NR64CallqParser : FSharpFunc<Value, NR64sInstr> {
        internal NR64CallqParser() {
        }

        public override NR64sInstr Invoke(Value x) {
            return X64instr.I_NR64s.Callq;
        }
    }

    /// <summary>
    /// Tag-only decoder for Jmpq; like the Callq decoder, it never reads its input.
    /// </summary>
    [Serializable]
    internal class NR64JmpqParser : FSharpFunc<Value, NR64sInstr> {
        internal NR64JmpqParser() {
        }

        public override NR64sInstr Invoke(Value x) {
            return X64instr.I_NR64s.Jmpq;
        }
    }

    /// <summary>
    /// Continuation for the printf error formatter. It receives the finished message and throws it
    /// as a plain Exception, so no instruction value is ever returned.
    /// </summary>
    [Serializable]
    internal class NR64ParseError : FSharpFunc<String, NR64sInstr> {
        internal NR64ParseError() {
        }

        public override NR64sInstr Invoke(String message) {
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Last link of the curried error chain. It forwards the offending JSON value to the closure it
    /// wraps, and that closure completes the format and reaches NR64ParseError.
    /// </summary>
    [Serializable]
    internal class NR64PartialApply1 : FSharpFunc<Value, NR64sInstr> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, NR64sInstr> Inner;

        internal NR64PartialApply1(FSharpFunc<Value, NR64sInstr> Inner) {
            this.Inner = Inner;
        }

        public override NR64sInstr Invoke(Value arg40) {
            return Inner.Invoke(arg40);
        }
    }

    /// <summary>
    /// Applies the expected-count int, then wraps the remaining closure in NR64PartialApply1 so
    /// that the next call takes the Value.
    /// </summary>
    [Serializable]
    internal class NR64PartialApply2 : FSharpFunc<int, FSharpFunc<Value, NR64sInstr>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, NR64sInstr>> Inner;

        internal NR64PartialApply2(FSharpFunc<int, FSharpFunc<Value, NR64sInstr>> Inner) {
            this.Inner = Inner;
        }

        public override FSharpFunc<Value, NR64sInstr> Invoke(int arg30) {
            FSharpFunc<Value, NR64sInstr> clo4 = Inner.Invoke(arg30);
            return new NR64PartialApply1(clo4);
        }
    }

    /// <summary>
    /// Applies the received element count and wraps the remainder in NR64PartialApply2.
    /// </summary>
    [Serializable]
    internal class NR64PartialApply3 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NR64sInstr>>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NR64sInstr>>> Inner;

        internal NR64PartialApply3(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NR64sInstr>>> Inner) {
            this.Inner = Inner;
        }

        public override FSharpFunc<int, FSharpFunc<Value, NR64sInstr>> Invoke(int arg20) {
            FSharpFunc<int, FSharpFunc<Value, NR64sInstr>> clo3 = Inner.Invoke(arg20);
            return new NR64PartialApply2(clo3);
        }
    }

    /// <summary>
    /// Outermost link, which takes the tag string. InvokeFast supplies the tag, the received count,
    /// the expected count and the JSON value in that order, matching the %s, %d, %d and %A
    /// placeholders.
    /// </summary>
    [Serializable]
    internal class NR64PartialApply4 : FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NR64sInstr>>>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NR64sInstr>>>> Inner;

        internal NR64PartialApply4(FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NR64sInstr>>>> Inner) {
            this.Inner = Inner;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NR64sInstr>>> Invoke(String arg10) {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NR64sInstr>>> clo2 = Inner.Invoke(arg10);
            return new NR64PartialApply3(clo2);
        }
    }

    /// <summary>
    /// Dispatcher for NR64s cases. It uses the same tag extraction and count rule as the R64ds
    /// dispatcher but has its own dictionary.
    /// </summary>
    [Serializable]
    internal class NR64OpParser : FSharpFunc<Value, NR64sInstr> {
        /// <summary>
        /// Maps each tag to its argument count, which excludes the tag, and to the case parser that
        /// receives the whole JSON value.
        /// </summary>
        public Dictionary<String, Tuple<int, FSharpFunc<Value, NR64sInstr>>> M72_UCdict;

        internal NR64OpParser(Dictionary<String, Tuple<int, FSharpFunc<Value, NR64sInstr>>> M72_UCdict) {
            this.M72_UCdict = M72_UCdict;
        }

        public override NR64sInstr Invoke(Value x) {
            Value v;
            if (!x.IsString)
                v = x[0];
            else
                v = x;
            String s = JSON.String_of_Value(v);
            Tuple<int, FSharpFunc<Value, NR64sInstr>> t = M72_UCdict[s];
            int M66_n = t.Item1;
            FSharpFunc<Value, NR64sInstr> M67_f = t.Item2;
            // Worked error case: a tag registered with count 0 but given as the array [tag, arg]
            // has length 2 against an expected 1. The message then reads "got 2 expected 1", and
            // NR64ParseError throws it.
            if (x.IsString && M66_n == 0 || x.Length == M66_n + 1)
                return M67_f.Invoke(x);
            else
                return FSharpFunc<string, int>.InvokeFast(new NR64PartialApply4(PrintfModule.PrintFormatToStringThen<NR64sInstr, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NR64sInstr>>>>>(new NR64ParseError(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NR64sInstr>>>>, Unit, string, NR64sInstr, Tuple<string, int, int, Value>>("parse error X64instr.I_NR64s.%s: wrong arity: got %d expected %d (%A)"))), s, x.Length, M66_n + 1, x);
        }
    }

    /// <summary>
    /// Builds a single-source operand from a register found at the doubly nested key path "S" then
    /// "S".
    /// </summary>
    [Serializable]
    internal class NR64SArgsParser : FSharpFunc<Value, Iargs_S<NR64Operand>> {
        public FSharpFunc<Value, Reg64> RegisterParser;

        internal NR64SArgsParser(FSharpFunc<Value, Reg64> RegisterParser) {
            this.RegisterParser = RegisterParser;
        }

        public override Iargs_S<NR64Operand> Invoke(Value x) {
            Value x2 = x["S"];
            // The register sits one level below the outer "S" object, so both lookups are needed.
            Value v3 = x2["S"];
            // Wraps the decoded register twice: first in the NR64 operand case, then in the
            // single-source argument record.
            return new Iargs_S<NR64Operand>(new NR64Operand(RegisterParser.Invoke(v3)));
        }
    }

    /// <summary>
    /// Tag-only decoder returning the NM64s Callq case; its input is not read.
    /// </summary>
    [Serializable]
    internal class NM64CallqParser : FSharpFunc<Value, NM64sInstr> {
        internal NM64CallqParser() {
        }

        public override NM64sInstr Invoke(Value x) {
            return X64instr.I_NM64s.Callq;
        }
    }

    /// <summary>
    /// Tag-only decoder returning the NM64s Jmpq case.
    /// </summary>
    [Serializable]
    internal class NM64JmpqParser : FSharpFunc<Value, NM64sInstr> {
        internal NM64JmpqParser() {
        }

        public override NM64sInstr Invoke(Value x) {
            return X64instr.I_NM64s.Jmpq;
        }
    }

    /// <summary>
    /// Error continuation for the NM64s chain. It throws the formatted message as an Exception.
    /// </summary>
    [Serializable]
    internal class NM64ParseError : FSharpFunc<String, NM64sInstr> {
        internal NM64ParseError() {
        }

        public override NM64sInstr Invoke(String message) {
            throw new Exception(message);
        }
    }

    /// <summary>
    /// The next four classes repeat the NR64 currying chain for NM64s results: tag string, received
    /// count, expected count, then JSON value, each link wrapping the closure the previous one
    /// returned.
    /// </summary>
    [Serializable]
    internal class NM64PartialApply1 : FSharpFunc<Value, NM64sInstr> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, NM64sInstr> Inner;

        internal NM64PartialApply1(FSharpFunc<Value, NM64sInstr> Inner) {
            this.Inner = Inner;
        }

        public override NM64sInstr Invoke(Value arg40) {
            return Inner.Invoke(arg40);
        }
    }

    [Serializable]
    internal class NM64PartialApply2 : FSharpFunc<int, FSharpFunc<Value, NM64sInstr>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, NM64sInstr>> Inner;

        internal NM64PartialApply2(FSharpFunc<int, FSharpFunc<Value, NM64sInstr>> Inner) {
            this.Inner = Inner;
        }

        public override FSharpFunc<Value, NM64sInstr> Invoke(int arg30) {
            FSharpFunc<Value, NM64sInstr> clo4 = Inner.Invoke(arg30);
            return new NM64PartialApply1(clo4);
        }
    }

    [Serializable]
    internal class NM64PartialApply3 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NM64sInstr>>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NM64sInstr>>> Inner;

        internal NM64PartialApply3(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NM64sInstr>>> Inner) {
            this.Inner = Inner;
        }

        public override FSharpFunc<int, FSharpFunc<Value, NM64sInstr>> Invoke(int arg20) {
            FSharpFunc<int, FSharpFunc<Value, NM64sInstr>> clo3 = Inner.Invoke(arg20);
            return new NM64PartialApply2(clo3);
        }
    }

    [Serializable]
    internal class NM64PartialApply4 : FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NM64sInstr>>>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NM64sInstr>>>> Inner;

        internal NM64PartialApply4(FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NM64sInstr>>>> Inner) {
            this.Inner = Inner;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NM64sInstr>>> Invoke(String arg10) {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NM64sInstr>>> clo2 = Inner.Invoke(arg10);
            return new NM64PartialApply3(clo2);
        }
    }

    /// <summary>
    /// Dispatcher for NM64s cases. Tag extraction and the count rule match the other dispatchers;
    /// only the dictionary and the error text differ.
    /// </summary>
    [Serializable]
    internal class NM64OpParser : FSharpFunc<Value, NM64sInstr> {
        /// <summary>
        /// Maps each tag to its argument count (excluding the tag) and to the case parser for
        /// NM64s.
        /// </summary>
        public Dictionary<String, Tuple<int, FSharpFunc<Value, NM64sInstr>>> M74_UCdict;

        internal NM64OpParser(Dictionary<String, Tuple<int, FSharpFunc<Value, NM64sInstr>>> M74_UCdict) {
            this.M74_UCdict = M74_UCdict;
        }

        public override NM64sInstr Invoke(Value x) {
            Value v;
            if (!x.IsString)
                v = x[0];
            else
                v = x;
            String s = JSON.String_of_Value(v);
            Tuple<int, FSharpFunc<Value, NM64sInstr>> t = M74_UCdict[s];
            int M66_n = t.Item1;
            FSharpFunc<Value, NM64sInstr> M67_f = t.Item2;
            // Same check as the other dispatchers: a bare string with count 0, or an array of
            // exactly count plus one elements. Otherwise it throws through NM64ParseError.
            if (x.IsString && M66_n == 0 || x.Length == M66_n + 1)
                return M67_f.Invoke(x);
            else
                return FSharpFunc<string, int>.InvokeFast(new NM64PartialApply4(PrintfModule.PrintFormatToStringThen<NM64sInstr, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NM64sInstr>>>>>(new NM64ParseError(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, NM64sInstr>>>>, Unit, string, NM64sInstr, Tuple<string, int, int, Value>>("parse error X64instr.I_NM64s.%s: wrong arity: got %d expected %d (%A)"))), s, x.Length, M66_n + 1, x);
        }
    }

    /// <summary>
    /// Memory counterpart of NR64SArgsParser. It follows the same "S" then "S" path, but the inner
    /// value goes to the injected memory-operand parser.
    /// </summary>
    [Serializable]
    internal class NM64SArgsParser : FSharpFunc<Value, Iargs_S<NM64Operand>> {
        public FSharpFunc<Value, Mem64> M64Parser;

        internal NM64SArgsParser(FSharpFunc<Value, Mem64> M64Parser) {
            this.M64Parser = M64Parser;
        }

        public override Iargs_S<NM64Operand> Invoke(Value x) {
            Value x2 = x["S"];
            Value v3 = x2["S"];
            // Wraps the decoded memory operand in the NM64 operand case, then in the single-source
            // argument record.
            return new Iargs_S<NM64Operand>(new NM64Operand(M64Parser.Invoke(v3)));
        }
    }

    /// <summary>
    /// Decodes the byte-compare case with an immediate operand. It takes the first argument after
    /// the tag, reads its "K" key as an expression and wraps that as a literal.
    /// </summary>
    [Serializable]
    internal class R8CmpbParser : FSharpFunc<Value, R8sInstr> {
        public FSharpFunc<Value, Iexpr> ExprParser;

        internal R8CmpbParser(FSharpFunc<Value, Iexpr> ExprParser) {
            this.ExprParser = ExprParser;
        }

        public override R8sInstr Invoke(Value x) {
            // Element 0 holds the tag, so the first argument is at index 1.
            Value v2 = x[1];
            Value v3 = v2["K"];
            return R8sInstr.NewCmpb(new Literal2(ExprParser.Invoke(v3)));
        }
    }

    /// <summary>
    /// The Divb, Idivb, Imulb and Mulb decoders take no operands; each returns its fixed case and
    /// ignores the input.
    /// </summary>
    [Serializable]
    internal class R8DivbParser : FSharpFunc<Value, R8sInstr> {
        internal R8DivbParser() {
        }

        public override R8sInstr Invoke(Value x) {
            return X64instr.I_R8s.Divb;
        }
    }

    [Serializable]
    internal class R8IdivbParser : FSharpFunc<Value, R8sInstr> {
        internal R8IdivbParser() {
        }

        public override R8sInstr Invoke(Value x) {
            return X64instr.I_R8s.Idivb;
        }
    }

    [Serializable]
    internal class R8ImulbParser : FSharpFunc<Value, R8sInstr> {
        internal R8ImulbParser() {
        }

        public override R8sInstr Invoke(Value x) {
            return X64instr.I_R8s.Imulb;
        }
    }

    [Serializable]
    internal class R8MulbParser : FSharpFunc<Value, R8sInstr> {
        internal R8MulbParser() {
        }

        public override R8sInstr Invoke(Value x) {
            return X64instr.I_R8s.Mulb;
        }
    }

    /// <summary>
    /// Decodes the byte-test case with the same layout as Cmpb: the "K" key of array element 1 is
    /// parsed as an expression and wrapped as a literal.
    /// </summary>
    [Serializable]
    internal class R8TestbParser : FSharpFunc<Value, R8sInstr> {
        public FSharpFunc<Value, Iexpr> ExprParser;

        internal R8TestbParser(FSharpFunc<Value, Iexpr> ExprParser) {
            this.ExprParser = ExprParser;
        }

        public override R8sInstr Invoke(Value x) {
            Value v2 = x[1];
            Value v3 = v2["K"];
            return R8sInstr.NewTestb(new Literal2(ExprParser.Invoke(v3)));
        }
    }

    /// <summary>
    /// Error continuation for the R8s chain. It throws the formatted message as an Exception.
    /// </summary>
    [Serializable]
    internal class R8ParseError : FSharpFunc<String, R8sInstr> {
        internal R8ParseError() {
        }

        public override R8sInstr Invoke(String message) {
            throw new Exception(message);
        }
    }

    /// <summary>
    /// The R8 wrappers repeat the curried error chain for R8s results, with each link wrapping the
    /// closure the previous one returned.
    /// </summary>
    [Serializable]
    internal class R8PartialApply1 : FSharpFunc<Value, R8sInstr> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, R8sInstr> Inner;

        internal R8PartialApply1(FSharpFunc<Value, R8sInstr> Inner) {
            this.Inner = Inner;
        }

        public override R8sInstr Invoke(Value arg40) {
            return Inner.Invoke(arg40);
        }
    }

    [Serializable]
    internal class R8PartialApply2 : FSharpFunc<int, FSharpFunc<Value, R8sInstr>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, R8sInstr>> Inner;

        internal R8PartialApply2(FSharpFunc<int, FSharpFunc<Value, R8sInstr>> Inner) {
            this.Inner = Inner;
        }

        public override FSharpFunc<Value, R8sInstr> Invoke(int arg30) {
            FSharpFunc<Value, R8sInstr> clo4 = Inner.Invoke(arg30);
            return new R8PartialApply1(clo4);
        }
    }

    [Serializable]
    internal partial class R8PartialApply3 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8sInstr>>> {
        /// <summary>
        /// The wrapped closure that still expects the received and expected counts and then the
        /// JSON value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8sInstr>>> Inner;

        internal R8PartialApply3(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, R8sInstr>>> Inner) {
            this.Inner = Inner;
        }
    }
}
