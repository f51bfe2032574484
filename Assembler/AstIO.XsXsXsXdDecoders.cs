/*
 * Decodes JSON values into cases of the X64instr four-operand union I_XsXsXsXd and into operand
 * records, with a few matching pieces for the I_M32sXsXsXd union. Each class is an F# function
 * object whose Invoke takes one JSON Value. Most instruction parsers ignore their input and return
 * a fixed case. Vpblendw, Vpermil2pd and Vpermil2ps instead read an immediate from key K of the
 * array's second element through an injected expression parser. ArityCheckedParser3 looks the case
 * name up in a table of (arity, parser) pairs and checks the element count; it then runs the
 * parser or formats an error through a chain of curried stages that ends in a thrown failure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using DataFormats;
using static X64instr;
using Value = DataFormats.JSON.Value;
using FourOperandFormat = X64instr.I_XsXsXsXd;
using Instruction32 = X64instr.I_M32sXsXsXd;
using Literal2 = X64instr.Lit;
using Mem128Operand = X64instr.M128;
using Xmm = X64instr.X;

public static partial class AstIO
{
    /// <summary>
    /// Builds an Iargs_S_S_D record from a JSON object. S1 and D are decoded with the same Xmm
    /// parser and S2 with the M128 parser. Both parsers are supplied by the caller, so this class
    /// only routes keys to them.
    /// </summary>
    [Serializable]
    internal class ThreeOperandArgsParser2 : FSharpFunc<Value, Iargs_S_S_D<Xmm, Mem128Operand, Xmm>>
    {
        /// <summary>
        /// Shared by S1 and D; the caller decides how an Xmm is decoded from JSON.
        /// </summary>
        public FSharpFunc<Value, Xmm> OperandParser;
        /// <summary>
        /// Used only for the S2 slot.
        /// </summary>
        public FSharpFunc<Value, Mem128Operand> Mem128Parser;
        internal ThreeOperandArgsParser2(
          FSharpFunc<Value, Xmm> operandParser,
          FSharpFunc<Value, Mem128Operand> mem128Parser
        ) : base() {
            this.OperandParser = operandParser;
            this.Mem128Parser = mem128Parser;
        }
        public override Iargs_S_S_D<Xmm, Mem128Operand, Xmm> Invoke(
          Value x
        ) {
            // C# evaluates the arguments left to right, so S1 is parsed before S2 and D. An
            // exception from the S1 parser means the later keys are never read. Keys other than
            // S1, S2 and D are not read.
            return new Iargs_S_S_D<Xmm, Mem128Operand, Xmm>(OperandParser.Invoke(x["S1"]), Mem128Parser.Invoke(x["S2"]), OperandParser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Returns the Vblendvpd case without reading the JSON value. Whatever x contains beyond what a
    /// caller checks is dropped, and the returned value depends only on the class, so one instance
    /// can serve every input.
    /// </summary>
    [Serializable]
    internal class VblendvpdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VblendvpdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vblendvpd;
        }
    }

    [Serializable]
    internal class VblendvpsParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VblendvpsParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vblendvps;
        }
    }

    [Serializable]
    internal class VpblendvbParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpblendvbParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpblendvb;
        }
    }

    /// <summary>
    /// One of three parsers here that carries a payload. The injected expression parser decodes the
    /// immediate, which is wrapped in Literal2 before it becomes the Vpblendw case.
    /// </summary>
    [Serializable]
    internal class VpblendwParser : FSharpFunc<Value, FourOperandFormat>
    {
        /// <summary>
        /// Decodes the JSON under key K into an Iexpr; it is set once in the constructor and reused
        /// by every call.
        /// </summary>
        public FSharpFunc<Value, Iexpr> ExprParser;
        internal VpblendwParser(
          FSharpFunc<Value, Iexpr> exprParser
        ) : base() {
            this.ExprParser = exprParser;
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            // Index 1 is the first field, after the name at index 0. The arity check in
            // ArityCheckedParser3 makes sure the array has exactly two elements before this runs.
            // Only key K is read and wrapped as Literal2, and other keys in the object are
            // ignored. A missing K fails in the JSON indexer.
            return FourOperandFormat.NewVpblendw(new Literal2(ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Like the other parameterless cases in this group, x is ignored and the same case comes back
    /// for any input.
    /// </summary>
    [Serializable]
    internal class VfmaddpdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfmaddpdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfmaddpd;
        }
    }

    [Serializable]
    internal class VfmaddpsParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfmaddpsParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfmaddps;
        }
    }

    /// <summary>
    /// Scalar and packed variants each get their own class; the only difference between them is the
    /// case returned.
    /// </summary>
    [Serializable]
    internal class VfmaddsdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfmaddsdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfmaddsd;
        }
    }

    [Serializable]
    internal class VfmaddssParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfmaddssParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfmaddss;
        }
    }

    [Serializable]
    internal class VfmaddsubpdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfmaddsubpdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfmaddsubpd;
        }
    }

    [Serializable]
    internal class VfmaddsubpsParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfmaddsubpsParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfmaddsubps;
        }
    }

    [Serializable]
    internal class VfmsubaddpdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfmsubaddpdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfmsubaddpd;
        }
    }

    [Serializable]
    internal class VfmsubaddpsParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfmsubaddpsParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfmsubaddps;
        }
    }

    [Serializable]
    internal class VfmsubpdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfmsubpdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfmsubpd;
        }
    }

    [Serializable]
    internal class VfmsubpsParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfmsubpsParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfmsubps;
        }
    }

    [Serializable]
    internal class VfmsubsdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfmsubsdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfmsubsd;
        }
    }

    [Serializable]
    internal class VfmsubssParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfmsubssParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfmsubss;
        }
    }

    [Serializable]
    internal class VfnmaddpdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfnmaddpdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfnmaddpd;
        }
    }

    [Serializable]
    internal class VfnmaddpsParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfnmaddpsParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfnmaddps;
        }
    }

    [Serializable]
    internal class VfnmaddsdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfnmaddsdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfnmaddsd;
        }
    }

    [Serializable]
    internal class VfnmaddssParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfnmaddssParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfnmaddss;
        }
    }

    [Serializable]
    internal class VfnmsubpdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfnmsubpdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfnmsubpd;
        }
    }

    [Serializable]
    internal class VfnmsubpsParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfnmsubpsParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfnmsubps;
        }
    }

    [Serializable]
    internal class VfnmsubsdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfnmsubsdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfnmsubsd;
        }
    }

    [Serializable]
    internal class VfnmsubssParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VfnmsubssParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vfnmsubss;
        }
    }

    /// <summary>
    /// Returns the Vpcmov case; no operand or immediate is read from x.
    /// </summary>
    [Serializable]
    internal class VpcmovParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpcmovParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpcmov;
        }
    }

    /// <summary>
    /// Same shape as VpblendwParser: element 1 of the array must be an object with key K, whose
    /// value becomes an Iexpr and then a Literal2 for the Vpermil2pd case.
    /// </summary>
    [Serializable]
    internal class Vpermil2pdParser : FSharpFunc<Value, FourOperandFormat>
    {
        public FSharpFunc<Value, Iexpr> ExprParser;
        internal Vpermil2pdParser(
          FSharpFunc<Value, Iexpr> exprParser
        ) : base() {
            this.ExprParser = exprParser;
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            // x[1] is read without a length check here. The index is valid only when a caller has
            // already confirmed a two-element array of the form [name, {K: ...}].
            return FourOperandFormat.NewVpermil2pd(new Literal2(ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Mirror of Vpermil2pdParser for the Vpermil2ps case, with its own expression parser field.
    /// </summary>
    [Serializable]
    internal class Vpermil2psParser : FSharpFunc<Value, FourOperandFormat>
    {
        public FSharpFunc<Value, Iexpr> ExprParser;
        internal Vpermil2psParser(
          FSharpFunc<Value, Iexpr> exprParser
        ) : base() {
            this.ExprParser = exprParser;
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.NewVpermil2ps(new Literal2(ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// The Vpmacs family below follows the same pattern: a fixed case per class, with x unused.
    /// </summary>
    [Serializable]
    internal class VpmacsddParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpmacsddParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpmacsdd;
        }
    }

    [Serializable]
    internal class VpmacsdqhParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpmacsdqhParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpmacsdqh;
        }
    }

    [Serializable]
    internal class VpmacsdqlParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpmacsdqlParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpmacsdql;
        }
    }

    [Serializable]
    internal class VpmacssddParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpmacssddParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpmacssdd;
        }
    }

    [Serializable]
    internal class VpmacssdqhParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpmacssdqhParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpmacssdqh;
        }
    }

    [Serializable]
    internal class VpmacssdqlParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpmacssdqlParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpmacssdql;
        }
    }

    [Serializable]
    internal class VpmacsswdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpmacsswdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpmacsswd;
        }
    }

    [Serializable]
    internal class VpmacsswwParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpmacsswwParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpmacssww;
        }
    }

    [Serializable]
    internal class VpmacswdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpmacswdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpmacswd;
        }
    }

    [Serializable]
    internal class VpmacswwParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpmacswwParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpmacsww;
        }
    }

    /// <summary>
    /// Vpmadcsswd and Vpmadcswd differ only in the case returned; neither reads x.
    /// </summary>
    [Serializable]
    internal class VpmadcsswdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpmadcsswdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpmadcsswd;
        }
    }

    [Serializable]
    internal class VpmadcswdParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VpmadcswdParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpmadcswd;
        }
    }

    /// <summary>
    /// Returns the Vpperm case; the input is not read.
    /// </summary>
    [Serializable]
    internal class VppermParser : FSharpFunc<Value, FourOperandFormat>
    {
        internal VppermParser(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            return FourOperandFormat.Vpperm;
        }
    }

    /// <summary>
    /// Continuation for the printf call in ArityCheckedParser3. It receives the fully formatted
    /// wrong-arity message and throws it, so its declared FourOperandFormat result is never
    /// produced.
    /// </summary>
    [Serializable]
    internal class ArityErrorThrower2 : FSharpFunc<string, FourOperandFormat>
    {
        internal ArityErrorThrower2(
        ) : base() {
        }
        public override FourOperandFormat Invoke(
          string message
        ) {
            // Operators.Failure builds an Exception carrying the message. Throwing here turns a
            // failed arity check into an exception for whoever called ArityCheckedParser3.
            throw Operators.Failure(message);
        }
    }

    /// <summary>
    /// Last stage of the curried error reporter: it takes the JSON value for %A and forwards it to
    /// the inner function, which finishes formatting and calls the throwing continuation.
    /// </summary>
    [Serializable]
    internal class ParserWrapper3 : FSharpFunc<Value, FourOperandFormat>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, FourOperandFormat> Inner;
        internal ParserWrapper3(
          FSharpFunc<Value, FourOperandFormat> inner
        ) : base() {
            this.Inner = inner;
        }
        public override FourOperandFormat Invoke(
          Value arg
        ) {
            // When Inner comes from the arity error format, this call never returns normally,
            // because the continuation throws.
            return this.Inner.Invoke(arg);
        }
    }

    /// <summary>
    /// Takes the expected element count (the second %d). It then wraps the remaining one-argument
    /// function in ParserWrapper3.
    /// </summary>
    [Serializable]
    internal class IntCurryStage1 : FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>> Inner;
        internal IntCurryStage1(
          FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>> inner
        ) : base() {
            this.Inner = inner;
        }
        public override FSharpFunc<Value, FourOperandFormat> Invoke(
          int arg
        ) {
            // Inner is applied to the int at once; only the JSON value is left for the wrapper to
            // receive.
            return new AstIO.ParserWrapper3(this.Inner.Invoke(arg));
        }
    }

    /// <summary>
    /// Takes the received element count (the first %d) and passes the rest on through
    /// IntCurryStage1.
    /// </summary>
    [Serializable]
    internal class IntCurryStage2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>>> Inner;
        internal IntCurryStage2(
          FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>>> inner
        ) : base() {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>> Invoke(
          int arg
        ) {
            return new AstIO.IntCurryStage1(this.Inner.Invoke(arg));
        }
    }

    /// <summary>
    /// Entry stage of the chain: it takes the case name for %s and returns IntCurryStage2. The four
    /// printf arguments are therefore supplied one at a time, in the order name, got, expected,
    /// value.
    /// </summary>
    [Serializable]
    internal class StringCurryStage : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>>>> Inner;
        internal StringCurryStage(
          FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>>>> inner
        ) : base() {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>>> Invoke(
          string arg
        ) {
            return new AstIO.IntCurryStage2(this.Inner.Invoke(arg));
        }
    }

    /// <summary>
    /// Dispatches a JSON encoding of an I_XsXsXsXd instruction. The value is either a bare string
    /// naming a case with no payload, or an array whose element 0 is the name and whose later
    /// elements are the payload.
    /// </summary>
    [Serializable]
    internal class ArityCheckedParser3 : FSharpFunc<Value, FourOperandFormat>
    {
        /// <summary>
        /// Keyed by case name. Each entry holds the payload count (arity) and the parser for that
        /// case, which is given the whole value x and not just the payload.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, FourOperandFormat>>> UnionCaseTable;
        internal ArityCheckedParser3(
          Dictionary<string, Tuple<int, FSharpFunc<Value, FourOperandFormat>>> unionCaseTable
        ) : base() {
            this.UnionCaseTable = unionCaseTable;
        }
        public override FourOperandFormat Invoke(
          Value x
        ) {
            // A string value is itself the name. Otherwise element 0 is taken, so an array must
            // have at least one element to get this far.
            Value nameValue = x.IsString ? x : x[0];
            string name = JSON.String_of_Value(nameValue);
            // An unknown name makes the Dictionary indexer throw KeyNotFoundException before any
            // arity check runs.
            Tuple<int, FSharpFunc<Value, FourOperandFormat>> entry = UnionCaseTable[name];
            int arity = entry.Item1;
            FSharpFunc<Value, FourOperandFormat> parser = entry.Item2;
            // A bare string passes only for arity 0, and an array passes only when its length is
            // arity plus one for the name. With arity 1, [name, {K: ...}] has length 2 = 1 + 1 and
            // passes, while [name] has length 1 and fails. A zero-arity case written as [name]
            // also passes, since 1 = 0 + 1.
            if ((x.IsString && arity == 0) || x.Length == arity + 1)
            {
                // The parser receives the full value, which is why payload parsers index x[1]
                // rather than x[0].
                return parser.Invoke(x);
            }
            // Builds the curried formatter for the wrong-arity message. PrintFormatToStringThen
            // formats the four arguments into a string and passes it to ArityErrorThrower2.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>>>> report = PrintfModule.PrintFormatToStringThen<FourOperandFormat, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>>>>>(new AstIO.ArityErrorThrower2(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, FourOperandFormat>>>>, Unit, string, FourOperandFormat, Tuple<string, int, int, Value>>("parse error X64instr.I_XsXsXsXd.%s: wrong arity: got %d expected %d (%A)"));
            // Applies name, the actual length, the expected length and x, in that order, through
            // StringCurryStage. For arity 1 and a three-element array, the message reports got 3
            // expected 2, followed by x printed with %A. The call throws, so the return statement
            // yields nothing.
            return FSharpFunc<string, int>.InvokeFast<int, Value, FourOperandFormat>(new AstIO.StringCurryStage(report), name, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Builds an Iargs_S_S_S_D record whose four slots S1, S2, S3 and D are all decoded by one
    /// injected Xmm parser, called in that order.
    /// </summary>
    [Serializable]
    internal class FourOperandArgsParser : FSharpFunc<Value, Iargs_S_S_S_D<Xmm, Xmm, Xmm, Xmm>>
    {
        public FSharpFunc<Value, Xmm> OperandParser;
        internal FourOperandArgsParser(
          FSharpFunc<Value, Xmm> operandParser
        ) : base() {
            this.OperandParser = operandParser;
        }
        public override Iargs_S_S_S_D<Xmm, Xmm, Xmm, Xmm> Invoke(
          Value x
        ) {
            // Each key is looked up separately on the same object. If any parser call throws, the
            // remaining keys are not read and no record is produced.
            return new Iargs_S_S_S_D<Xmm, Xmm, Xmm, Xmm>(OperandParser.Invoke(x["S1"]), OperandParser.Invoke(x["S2"]), OperandParser.Invoke(x["S3"]), OperandParser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Counterparts of the parameterless parsers above for the Instruction32 union: each class
    /// returns one fixed case and ignores x.
    /// </summary>
    [Serializable]
    internal class VfmaddssM32Parser : FSharpFunc<Value, Instruction32>
    {
        internal VfmaddssM32Parser(
        ) : base() {
        }
        public override Instruction32 Invoke(
          Value x
        ) {
            return Instruction32.Vfmaddss;
        }
    }

    [Serializable]
    internal class VfmsubssM32Parser : FSharpFunc<Value, Instruction32>
    {
        internal VfmsubssM32Parser(
        ) : base() {
        }
        public override Instruction32 Invoke(
          Value x
        ) {
            return Instruction32.Vfmsubss;
        }
    }

    [Serializable]
    internal class VfnmaddssM32Parser : FSharpFunc<Value, Instruction32>
    {
        internal VfnmaddssM32Parser(
        ) : base() {
        }
        public override Instruction32 Invoke(
          Value x
        ) {
            return Instruction32.Vfnmaddss;
        }
    }

    [Serializable]
    internal class VfnmsubssM32Parser : FSharpFunc<Value, Instruction32>
    {
        internal VfnmsubssM32Parser(
        ) : base() {
        }
        public override Instruction32 Invoke(
          Value x
        ) {
            return Instruction32.Vfnmsubss;
        }
    }

    /// <summary>
    /// Same role as ArityErrorThrower2 but typed for Instruction32: it throws the formatted message
    /// as an F# failure, so no Instruction32 is returned.
    /// </summary>
    [Serializable]
    internal class M32ArityErrorThrower : FSharpFunc<string, Instruction32>
    {
        internal M32ArityErrorThrower(
        ) : base() {
        }
        public override Instruction32 Invoke(
          string message
        ) {
            throw Operators.Failure(message);
        }
    }

    /// <summary>
    /// Forwards a value to its inner Instruction32 function, matching ParserWrapper3 for the other
    /// union.
    /// </summary>
    [Serializable]
    internal class M32ParserWrapper : FSharpFunc<Value, Instruction32>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, Instruction32> Inner;
        internal M32ParserWrapper(
          FSharpFunc<Value, Instruction32> inner
        ) : base() {
            this.Inner = inner;
        }
        public override Instruction32 Invoke(
          Value arg
        ) {
            return this.Inner.Invoke(arg);
        }
    }

    /// <summary>
    /// Takes one int and wraps the partially applied result in M32ParserWrapper, as IntCurryStage1
    /// does for FourOperandFormat.
    /// </summary>
    [Serializable]
    internal class M32IntCurryStage : FSharpFunc<int, FSharpFunc<Value, Instruction32>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, Instruction32>> Inner;
        internal M32IntCurryStage(
          FSharpFunc<int, FSharpFunc<Value, Instruction32>> inner
        ) : base() {
            this.Inner = inner;
        }
        public override FSharpFunc<Value, Instruction32> Invoke(
          int arg
        ) {
            // The int is applied to Inner immediately, leaving only the JSON value for the wrapper
            // to receive.
            return new AstIO.M32ParserWrapper(this.Inner.Invoke(arg));
        }
    }
}
