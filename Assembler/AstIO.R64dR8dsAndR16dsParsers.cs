/*
 * Turns JSON Value trees into instruction cases for three groups: I_R64d, I_R8ds and I_R16ds. A
 * dispatcher takes the case name either from the whole value, when it is a string, or from element
 * 0 of an array. It looks up an arity and a per-case parser in a dictionary, requires the array
 * length to equal arity + 1, and then hands the whole value to that parser. On a mismatch it
 * formats a message through F# printf and passes it to a continuation. Per-case parsers read their
 * single operand from x[1]["K"] through an injected expression parser and wrap it in Literal2.
 * Operand-free cases ignore their input. Argument parsers read the named fields "D" or "DS".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using DataFormats;
using static DataFormats.JSON;

using static X64instr;

using Microsoft.FSharp;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Linq;
using Literal2 = X64instr.Lit;
using Reg64 = X64instr.R64;
using Reg64Instruction = X64instr.I_R64d;
using Reg8 = X64instr.R8;
using Reg8StoreInstruction = X64instr.I_R8ds;

public static partial class AstIO
{

        internal partial class R64ArityTable : FSharpFunc<Value,Reg64Instruction>
        {
        /// <summary>
        /// Dispatches one I_R64d value through M62_UCdict. It uses the same name lookup and arity
        /// rule as R8dsParser.Invoke; only the dictionary, the message prefix and the continuation
        /// differ.
        /// </summary>
        public override Reg64Instruction Invoke(Value x)
        {
            // p is the value that holds the case name: the value itself for a bare string such as
            // "Decb", otherwise the array head, as in ["Adcb", {...}].
            Value p;
            if (x.IsString) {
                p = x;
            } else {
                p = x[0];
            }
            string caseName = String_of_Value(p);
            // Each entry pairs the number of operands the case expects with the parser that builds
            // it.
            Tuple<int,FSharpFunc<Value,Reg64Instruction>> tupledArg = this.M62_UCdict[caseName];
            int arity = tupledArg.Item1;
            FSharpFunc<Value,Reg64Instruction> parser = tupledArg.Item2;
            // A bare string is accepted without a length check only when the case takes no
            // operands. For a string naming a case that needs operands, nullary stays false and
            // the length comparison below decides.
            bool nullary;
            if (x.IsString) {
                nullary = 0 == arity;
            } else {
                nullary = false;
            }
            bool arityMatches;
            if (nullary) {
                arityMatches = true;
            } else {
                // The array form counts the case name itself, so arity 1 needs Length 2. For
                // example, ["Adcb", {"K": ...}] gives 2 == 1 + 1. ["Decb"] with arity 0 also
                // passes, because 1 == 0 + 1.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches) {
                // The parser receives the whole value, not only the operands, which is why the
                // operand parsers index from 1.
                return parser.Invoke(x);
            } else {
                // Builds a curried formatter that takes the case name, the actual length, the
                // expected length and the value. It passes the finished string to
                // R64ParseErrorThrower2, whose result becomes this method's return value.
                FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg64Instruction>>>> formatter = PrintfModule.PrintFormatToStringThen<Reg64Instruction,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg64Instruction>>>>>(new R64ParseErrorThrower2(),new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg64Instruction>>>>,Unit,string,Reg64Instruction,Tuple<string,int,int,Value>>("parse error X64instr.I_R64d.%s: wrong arity: got %d expected %d (%A)"));
                // Supplies all four format arguments at once. R64StringArgCurry adapts the
                // formatter so InvokeFast can apply them in sequence.
                return FSharpFunc<string,int>.InvokeFast<int,Value,Reg64Instruction>(new R64StringArgCurry(formatter),caseName,x.Length,arity + 1,x);
            }
        }
        }

        /// <summary>
        /// Builds the argument record for the 64-bit destination group by running the injected
        /// register parser on the "D" field.
        /// </summary>
        [Serializable]
        internal class DArgsParser : FSharpFunc<Value,Iargs_D<Reg64>>
        {
        public FSharpFunc<Value,Reg64> ParseR64;
        internal DArgsParser(FSharpFunc<Value,Reg64> parseR64)
        {
            this.ParseR64 = parseR64;
        }
        public override Iargs_D<Reg64> Invoke(Value x) {
            // Only the "D" field is read; any other fields in x are ignored.
            return new Iargs_D<Reg64>(this.ParseR64.Invoke(x["D"]));
        }
        }

        /// <summary>
        /// Builds an Adcb case. Like the sibling operand parsers below, it reads the operand from
        /// the second array element's "K" field and wraps the parsed expression as a literal.
        /// </summary>
        [Serializable]
        internal class AdcbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal AdcbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            // Index 1 skips the case name at index 0. The dispatcher's arity check is what
            // guarantees this element exists when a one-operand case arrives through it.
            return Reg8StoreInstruction.NewAdcb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Same shape as AdcbParser, but produces the Addb case.
        /// </summary>
        [Serializable]
        internal class AddbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal AddbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewAddb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Same shape as AdcbParser, but produces the Andb case.
        /// </summary>
        [Serializable]
        internal class AndbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal AndbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewAndb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }

        /// <summary>
        /// Handles the operand-free Decb case. Whatever the value holds, the same case is returned.
        /// </summary>
        [Serializable]
        internal class DecbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        internal DecbParser() { }
        /// <summary>
        /// x is not inspected, so both "Decb" and ["Decb"] yield Decb once the dispatcher has
        /// accepted them.
        /// </summary>
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.Decb;
        }
        }
        /// <summary>
        /// Operand-free parser returning Incb regardless of input.
        /// </summary>
        [Serializable]
        internal class IncbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        internal IncbParser() { }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.Incb;
        }
        }
        /// <summary>
        /// Operand-free parser returning Negb regardless of input.
        /// </summary>
        [Serializable]
        internal class NegbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        internal NegbParser() { }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.Negb;
        }
        }
        /// <summary>
        /// Operand-free parser returning Notb regardless of input.
        /// </summary>
        [Serializable]
        internal class NotbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        internal NotbParser() { }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.Notb;
        }
        }

        /// <summary>
        /// Produces the Orb case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class OrbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal OrbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewOrb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Rclb case; the rotate count comes from x[1]["K"] as a literal expression.
        /// </summary>
        [Serializable]
        internal class RclbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal RclbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewRclb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Rcrb case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class RcrbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal RcrbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewRcrb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Rolb case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class RolbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal RolbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewRolb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Rorb case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class RorbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal RorbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewRorb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Sarb case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class SarbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal SarbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewSarb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Sbbb case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class SbbbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal SbbbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewSbbb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Shlb case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class ShlbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal ShlbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewShlb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Shrb case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class ShrbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal ShrbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewShrb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Subb case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class SubbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal SubbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewSubb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Xorb case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class XorbParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal XorbParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override Reg8StoreInstruction Invoke(Value x) {
            return Reg8StoreInstruction.NewXorb(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }

        /// <summary>
        /// Continuation for the I_R8ds arity error. It receives the fully formatted message and
        /// never returns normally.
        /// </summary>
        [Serializable]
        internal class ErrorThrower : FSharpFunc<string,Reg8StoreInstruction>
        {
        internal ErrorThrower() { }
        public override Reg8StoreInstruction Invoke(string message) {
            // Because it always throws, its declared return type exists only to match the
            // formatter's result type.
            throw new Exception(message);
        }
        }
        /// <summary>
        /// Last link of the curried chain: it forwards the final Value argument to the function
        /// produced after the three earlier arguments were applied.
        /// </summary>
        [Serializable]
        internal class ArgBinder : FSharpFunc<Value,Reg8StoreInstruction>
        {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value,Reg8StoreInstruction> Inner;
        internal ArgBinder(FSharpFunc<Value,Reg8StoreInstruction> inner)
        {
            this.Inner = inner;
        }
        public override Reg8StoreInstruction Invoke(Value arg40)
        {
            return this.Inner.Invoke(arg40);
        }
        }
        /// <summary>
        /// Takes the expected length, then wraps the remaining Value-taking function in an
        /// ArgBinder.
        /// </summary>
        [Serializable]
        internal class PartialApplier1 : FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>>
        {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>> Inner;
        internal PartialApplier1(FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<Value,Reg8StoreInstruction> Invoke(int arg30)
        {
            return new ArgBinder(this.Inner.Invoke(arg30));
        }
        }
        /// <summary>
        /// Takes the actual length, then hands the rest of the chain to PartialApplier1.
        /// </summary>
        [Serializable]
        internal class PartialApplier2 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>>>
        {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>>> Inner;
        internal PartialApplier2(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>> Invoke(int arg20)
        {
            return new PartialApplier1(this.Inner.Invoke(arg20));
        }
        }
        /// <summary>
        /// Entry of the chain used by R8dsParser: it takes the case name and wraps the remainder in
        /// PartialApplier2. Applying string, int, int and Value in that order peels one wrapper per
        /// argument until the formatter's continuation runs.
        /// </summary>
        [Serializable]
        internal class PartialApplier3 : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>>>>
        {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>>>> Inner;
        internal PartialApplier3(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>>> Invoke(string arg10)
        {
            return new PartialApplier2(this.Inner.Invoke(arg10));
        }
        }

        /// <summary>
        /// Dispatcher for I_R8ds values. It maps a case name to an arity and a per-case parser such
        /// as AdcbParser or DecbParser.
        /// </summary>
        [Serializable]
        internal class R8dsParser : FSharpFunc<Value,Reg8StoreInstruction>
        {
        /// <summary>
        /// Keyed by case name. Each value pairs the operand count with the parser for that case.
        /// </summary>
        public Dictionary<string,Tuple<int,FSharpFunc<Value,Reg8StoreInstruction>>> M64_UCdict;
        internal R8dsParser(Dictionary<string,Tuple<int,FSharpFunc<Value,Reg8StoreInstruction>>> M64_UCdict)
        {
            this.M64_UCdict = M64_UCdict;
        }
        public override Reg8StoreInstruction Invoke(Value x)
        {
            Value p;
            if (x.IsString) {
                p = x;
            } else {
                p = x[0];
            }
            string caseName = String_of_Value(p);
            // A name that is not a key makes the Dictionary indexer throw KeyNotFoundException
            // before any arity check is made.
            Tuple<int,FSharpFunc<Value,Reg8StoreInstruction>> tupledArg = this.M64_UCdict[caseName];
            int arity = tupledArg.Item1;
            FSharpFunc<Value,Reg8StoreInstruction> parser = tupledArg.Item2;
            bool nullary;
            // Only a bare string can skip the length check, and only for a zero-operand case.
            if (x.IsString) {
                nullary = 0 == arity;
            } else {
                nullary = false;
            }
            bool arityMatches;
            if (nullary) {
                arityMatches = true;
            } else {
                // Expected length is arity + 1 because element 0 is the case name.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches) {
                return parser.Invoke(x);
            } else {
                // On mismatch the message reads, for example, "parse error X64instr.I_R8ds.Adcb:
                // wrong arity: got 3 expected 2 (...)". The %A slot prints the offending value,
                // and ErrorThrower then throws it as an Exception.
                FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>>>> formatter = PrintfModule.PrintFormatToStringThen<Reg8StoreInstruction,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>>>>>(new ErrorThrower(),new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,Reg8StoreInstruction>>>>,Unit,string,Reg8StoreInstruction,Tuple<string,int,int,Value>>("parse error X64instr.I_R8ds.%s: wrong arity: got %d expected %d (%A)"));
                // Passes the case name, x.Length, arity + 1 and x, matching the four format
                // placeholders in order.
                return FSharpFunc<string,int>.InvokeFast<int,Value,Reg8StoreInstruction>(new PartialApplier3(formatter),caseName,x.Length,arity + 1,x);
            }
        }
        }

        /// <summary>
        /// Builds the argument record for the 8-bit group from the "DS" field, using the injected
        /// register parser.
        /// </summary>
        [Serializable]
        internal class R8ArgsParser : FSharpFunc<Value,Iargs_DS<Reg8>>
        {
        public FSharpFunc<Value,Reg8> ParseR8;
        internal R8ArgsParser(FSharpFunc<Value,Reg8> parseR8)
        {
            this.ParseR8 = parseR8;
        }
        public override Iargs_DS<Reg8> Invoke(Value x) {
            // Only "DS" is read; a missing field fails inside the Value indexer, not here.
            return new Iargs_DS<Reg8>(this.ParseR8.Invoke(x["DS"]));
        }
        }

        /// <summary>
        /// Start of the I_R16ds parsers. Each one mirrors its 8-bit counterpart: operand from
        /// x[1]["K"] wrapped as a literal. This one produces Adcw.
        /// </summary>
        [Serializable]
        internal class AdcwParser : FSharpFunc<Value,I_R16ds>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal AdcwParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override I_R16ds Invoke(Value x) {
            return I_R16ds.NewAdcw(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Addw case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class AddwParser : FSharpFunc<Value,I_R16ds>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal AddwParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override I_R16ds Invoke(Value x) {
            return I_R16ds.NewAddw(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Andw case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class AndwParser : FSharpFunc<Value,I_R16ds>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal AndwParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override I_R16ds Invoke(Value x) {
            return I_R16ds.NewAndw(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Btcw case; the bit index is the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class BtcwParser : FSharpFunc<Value,I_R16ds>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal BtcwParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override I_R16ds Invoke(Value x) {
            return I_R16ds.NewBtcw(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Btrw case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class BtrwParser : FSharpFunc<Value,I_R16ds>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal BtrwParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override I_R16ds Invoke(Value x) {
            return I_R16ds.NewBtrw(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Produces the Btsw case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class BtswParser : FSharpFunc<Value,I_R16ds>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal BtswParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override I_R16ds Invoke(Value x) {
            return I_R16ds.NewBtsw(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Operand-free parser that always returns Decw without reading x.
        /// </summary>
        [Serializable]
        internal class DecwParser : FSharpFunc<Value,I_R16ds>
        {
        internal DecwParser() { }
        public override I_R16ds Invoke(Value x) {
            return I_R16ds.Decw;
        }
        }
        /// <summary>
        /// Produces the Imulw case from the literal in x[1]["K"].
        /// </summary>
        [Serializable]
        internal class ImulwParser : FSharpFunc<Value,I_R16ds>
        {
        public FSharpFunc<Value,Iexpr> ParseExpr;
        internal ImulwParser(FSharpFunc<Value,Iexpr> parseExpr)
        {
            this.ParseExpr = parseExpr;
        }
        public override I_R16ds Invoke(Value x) {
            return I_R16ds.NewImulw(new Literal2(this.ParseExpr.Invoke(
                    x[1]["K"])));
        }
        }
        /// <summary>
        /// Operand-free parser that always returns Incw without reading x.
        /// </summary>
        [Serializable]
        internal class IncwParser : FSharpFunc<Value,I_R16ds>
        {
        internal IncwParser() { }
        public override I_R16ds Invoke(Value x) {
            return I_R16ds.Incw;
        }
        }
        /// <summary>
        /// Operand-free parser that always returns Negw without reading x.
        /// </summary>
        [Serializable]
        internal class NegwParser : FSharpFunc<Value,I_R16ds>
        {
        internal NegwParser() { }
        public override I_R16ds Invoke(Value x) {
            return I_R16ds.Negw;
        }
        }
        /// <summary>
        /// Operand-free parser that always returns Notw without reading x.
        /// </summary>
        [Serializable]
        internal class NotwParser : FSharpFunc<Value,I_R16ds>
        {
        internal NotwParser() { }
        public override I_R16ds Invoke(Value x) {
            return I_R16ds.Notw;
        }
        }

        [Serializable]
        internal partial class OrwLitParser : FSharpFunc<Value,I_R16ds>
        {
        /// <summary>
        /// Expression parser for the Orw operand, supplied once through the constructor and kept
        /// for each call.
        /// </summary>
        public FSharpFunc<Value,Iexpr> ExprParser;
        internal OrwLitParser(FSharpFunc<Value,Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }
        }
}
