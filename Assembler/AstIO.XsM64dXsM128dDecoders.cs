/*
 * Decodes JSON Values into X64instr instruction cases for two operand families, I_XsM64d and
 * I_XsM128d, using F# function objects. The mapper classes ignore their input and return a fixed
 * nullary case, while PextrqParser2 and VpextrqParser2 decode an immediate from the first
 * argument's "K" field through an expression decoder passed in at construction. ArityChecker takes
 * the tag from a bare string or from element 0 of an array, looks up the argument count and
 * decoder for that tag, and either calls the decoder on the whole value or throws a formatted
 * parse error. That error is built by a chain of wrappers (StringArgApplier, IntIntArgApplier,
 * IntArgApplier, ForwardingFunc) that supply the message arguments one at a time until
 * ParseErrorRaiser2 receives the finished text. SourceDestParser decodes the "S" and "D" fields of
 * an operand record, and the classes ending in 128 repeat the same pattern for I_XsM128d.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Value = DataFormats.JSON.Value;

public static partial class AstIO
{
    internal partial class MovhpsMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        /// <summary>
        /// The argument is never read, so any Value, including a bare tag string or an array that
        /// still holds the tag, yields the same Movhps case.
        /// </summary>
        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return 
      X64instr.I_XsM64d.Movhps;
        }
    }

    /// <summary>
    /// The mappers below follow the same pattern: a parameterless constructor, and an Invoke that
    /// discards its input and returns one fixed case.
    /// </summary>
    [Serializable]
    internal class MovlpdMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        internal MovlpdMapper()
        {
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return 
      X64instr.I_XsM64d.Movlpd;
        }
    }

    [Serializable]
    internal class MovlpsMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        internal MovlpsMapper()
        {
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return 
      X64instr.I_XsM64d.Movlps;
        }
    }

    [Serializable]
    internal class MovqMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        internal MovqMapper()
        {
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return 
      X64instr.I_XsM64d.Movq;
        }
    }

    [Serializable]
    internal class MovsdMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        internal MovsdMapper()
        {
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return 
      X64instr.I_XsM64d.Movsd;
        }
    }

    [Serializable]
    internal class VmovhpdMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        internal VmovhpdMapper()
        {
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return 
      X64instr.I_XsM64d.Vmovhpd;
        }
    }

    [Serializable]
    internal class VmovhpsMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        internal VmovhpsMapper()
        {
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return 
      X64instr.I_XsM64d.Vmovhps;
        }
    }

    [Serializable]
    internal class VmovlpdMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        internal VmovlpdMapper()
        {
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return 
      X64instr.I_XsM64d.Vmovlpd;
        }
    }

    [Serializable]
    internal class VmovlpsMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        internal VmovlpsMapper()
        {
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return 
      X64instr.I_XsM64d.Vmovlps;
        }
    }

    [Serializable]
    internal class MovntsdMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        internal MovntsdMapper()
        {
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return 
      X64instr.I_XsM64d.Movntsd;
        }
    }

    [Serializable]
    internal class VmovqMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        internal VmovqMapper()
        {
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return 
      X64instr.I_XsM64d.Vmovq;
        }
    }

    [Serializable]
    internal class VmovsdMapper : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        internal VmovsdMapper()
        {
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            return 
      X64instr.I_XsM64d.Vmovsd;
        }
    }

    [Serializable]
    internal class PextrqParser2 : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        /// <summary>
        /// Decodes the immediate found under key "K" of the first argument, then wraps it as a Lit.
        /// </summary>
        public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

        internal PextrqParser2(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
        {
            this.ExprParser = ExprParser;
        }

        /// <summary>
        /// Builds the result from the inside out: the decoded Iexpr goes into Lit, then into the
        /// Pextrq case. Elements after index 1 are not read.
        /// </summary>
        public override X64instr.I_XsM64d Invoke(Value x)
        {
            // Element 1 is the first argument; element 0 holds the tag, which ArityChecker has
            // already matched.
      // The expression decoder must be supplied at construction, because the immediate may be any
      // Iexpr rather than a plain number.
      return X64instr.I_XsM64d.NewPextrq(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
        }
    }

    [Serializable]
    internal class VpextrqParser2 : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

        internal VpextrqParser2(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
        {
            this.ExprParser = ExprParser;
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
      // Same shape as PextrqParser2: x[1]["K"] is decoded, wrapped in Lit and placed in the
      // Vpextrq case. The tag at x[0] is not examined here.
      return X64instr.I_XsM64d.NewVpextrq(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Serves as the continuation given to PrintFormatToStringThen in ArityChecker, so the
    /// formatted arity message ends up here.
    /// </summary>
    [Serializable]
    internal class ParseErrorRaiser2 : FSharpFunc<string, X64instr.I_XsM64d>
    {
        internal ParseErrorRaiser2()
        {
        }

        public override X64instr.I_XsM64d Invoke(string message)
        {
            // Throwing means the declared I_XsM64d result is never produced; the return type
            // exists only so the formatter's continuation type lines up.
            throw new Exception(message);
        }
    }

    [Serializable]
    internal class ForwardingFunc : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        /// <summary>
        /// The attribute hides this field from debugger variable windows. Inner is the formatter
        /// after the tag and both counts have been applied.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, X64instr.I_XsM64d> Inner;

        internal ForwardingFunc(FSharpFunc<Value, X64instr.I_XsM64d> Inner)
        {
            this.Inner = Inner;
        }

        /// <summary>
        /// Supplies the last format argument, the offending Value for %A. This completes the
        /// formatter, which passes the message to ParseErrorRaiser2 and throws.
        /// </summary>
        public override X64instr.I_XsM64d Invoke(Value arg40)
        {
            return 
      this.Inner.Invoke(arg40);
        }
    }

    [Serializable]
    internal class IntArgApplier : FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>> Inner;

        internal IntArgApplier(FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>> Inner)
        {
            this.Inner = Inner;
        }

        /// <summary>
        /// Takes the expected count (m + 1 in ArityChecker) and wraps what remains, so that the
        /// final Value step goes through ForwardingFunc.
        /// </summary>
        public override FSharpFunc<Value, X64instr.I_XsM64d> Invoke(int arg30)
        {
            return new AstIO.ForwardingFunc(this.Inner.Invoke(arg30));
        }
    }

    [Serializable]
    internal class IntIntArgApplier : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>>> Inner;

        internal IntIntArgApplier(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>>> Inner)
        {
            this.Inner = Inner;
        }

        /// <summary>
        /// Takes the received array length. Each wrapper level consumes one format argument and
        /// returns the wrapper for the next one.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>> Invoke(int arg20)
        {
            return new AstIO.IntArgApplier(this.Inner.Invoke(arg20));
        }
    }

    [Serializable]
    internal class StringArgApplier : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>>>> Inner;

        internal StringArgApplier(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>>>> Inner)
        {
            this.Inner = Inner;
        }

        /// <summary>
        /// Receives the tag string first, matching %s. The wrappers are nested in the order of the
        /// format's placeholders: %s, %d, %d, %A.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>>> Invoke(string arg10)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>>> lastArg = 
        this.Inner.Invoke(arg10);
            return new AstIO.IntIntArgApplier(lastArg);
        }
    }

    [Serializable]
    internal class ArityChecker : FSharpFunc<Value, X64instr.I_XsM64d>
    {
        /// <summary>
        /// Maps each tag to a pair of its argument count (excluding the tag) and its decoder. The
        /// constructor stores the caller's dictionary reference, so later changes to that
        /// dictionary are visible here.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_XsM64d>>> CaseTable;

        internal ArityChecker(Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_XsM64d>>> CaseTable)
        {
            this.CaseTable = CaseTable;
        }

        public override X64instr.I_XsM64d Invoke(Value x)
        {
            Value u;
            // A nullary case can arrive as a bare JSON string. Cases with arguments arrive as an
            // array whose element 0 is the tag.
            if (x.IsString)
            {
                u = x;
            }
            else
            {
                u = x[0];
            }
            // The string form of the tag is the dictionary key, so it must match a table entry
            // exactly.
            string e = DataFormats.JSON.String_of_Value(u);
            // The Dictionary indexer throws KeyNotFoundException for an unknown tag. That happens
            // before any arity check, so such input never gets the formatted arity message.
            Tuple<int, FSharpFunc<Value, X64instr.I_XsM64d>> i = this.CaseTable[e];
            // m counts only the arguments after the tag, which is why the array comparison below
            // uses m + 1.
            int m = i.Item1;
            FSharpFunc<Value, X64instr.I_XsM64d> s = i.Item2;
            bool isNullaryString;
            if (x.IsString)
            {
                // A bare string is accepted only when its case takes no arguments. A string tag
                // for a case that takes arguments falls through to the length comparison.
                isNullaryString = m == 0;
            }
            else
            {
                isNullaryString = false;
            }
            bool arityMatches;
            if (isNullaryString)
            {
                arityMatches = true;
            }
            else
            {
                // An array must hold the tag plus exactly m arguments. For example, m = 1 needs
                // Length 2, as in ["Pextrq", {"K": ...}]. A one-element array holding only the tag
                // also passes when m = 0.
                arityMatches = x.Length == m + 1;
            }
            if (arityMatches)
            {
                // The decoder receives the whole value with the tag still in it, which is why
                // argument decoders such as PextrqParser2 index from element 1.
                return s.Invoke(x);
            }
            else
            {
                // Builds a curried formatter whose continuation is ParseErrorRaiser2. Once all
                // four placeholders are filled, the message is thrown rather than returned.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>>>> format = 
          PrintfModule.PrintFormatToStringThen<X64instr.I_XsM64d, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, 
               FSharpFunc<Value, X64instr.I_XsM64d>>>>>(new AstIO.ParseErrorRaiser2(), 
               new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM64d>>>>, Unit, string, 
               X64instr.I_XsM64d, Tuple<string, int, int, Value>>("parse error X64instr.I_XsM64d.%s: wrong arity: got %d expected %d (%A)"));
                // InvokeFast applies the tag, x.Length, m + 1 and x, in that order. For example, a
                // three-element array for a one-argument case produces "got 3 expected 2". The
                // call ends in the throw from ParseErrorRaiser2.
                return 
          FSharpFunc<string, int>.InvokeFast<int, Value, X64instr.I_XsM64d>(new AstIO.StringArgApplier(format), e, x.Length, m + 1, x);
            }
        }
    }

    [Serializable]
    internal class SourceDestParser : FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.M64>>
    {
        /// <summary>
        /// Decoder for the "S" field, which yields the X source operand.
        /// </summary>
        public FSharpFunc<Value, X64instr.X> SourceParser;

        /// <summary>
        /// Decoder for the "D" field, which yields the M64 destination operand.
        /// </summary>
        public FSharpFunc<Value, X64instr.M64> DestParser;

        internal SourceDestParser(FSharpFunc<Value, X64instr.X> SourceParser, FSharpFunc<Value, X64instr.M64> DestParser)
        {
            this.SourceParser = SourceParser;
            this.DestParser = DestParser;
        }

        /// <summary>
        /// Expects an object with both "S" and "D" keys; any other fields are ignored.
        /// </summary>
        public override X64instr.Iargs_S_D<X64instr.X, X64instr.M64> Invoke(Value x)
        {
            // Source is decoded before destination, so an error in S is raised first even when D
            // is also malformed.
            X64instr.X c = this.SourceParser.Invoke(x["S"]);
            X64instr.M64 v = this.DestParser.Invoke(x["D"]);
            // Packs the two decoded operands in S, D order.
            return new X64instr.Iargs_S_D<X64instr.X, X64instr.M64>(c, v);
        }
    }

    /// <summary>
    /// The 128-bit mappers below mirror the 64-bit ones: each returns a fixed I_XsM128d case.
    /// </summary>
    [Serializable]
    internal class MovapdMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal MovapdMapper()
        {
        }

        /// <summary>
        /// x is ignored, so the result depends only on which mapper was chosen for the tag.
        /// </summary>
        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Movapd;
        }
    }

    [Serializable]
    internal class MovapsMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal MovapsMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Movaps;
        }
    }

    [Serializable]
    internal class MovdqaMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal MovdqaMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Movdqa;
        }
    }

    [Serializable]
    internal class MovdquMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal MovdquMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Movdqu;
        }
    }

    [Serializable]
    internal class MovntdqMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal MovntdqMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Movntdq;
        }
    }

    [Serializable]
    internal class MovntdqaMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal MovntdqaMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Movntdqa;
        }
    }

    [Serializable]
    internal class MovntpdMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal MovntpdMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Movntpd;
        }
    }

    [Serializable]
    internal class MovntpsMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal MovntpsMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Movntps;
        }
    }

    [Serializable]
    internal class MovupdMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal MovupdMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Movupd;
        }
    }

    [Serializable]
    internal class MovupsMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal MovupsMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Movups;
        }
    }

    [Serializable]
    internal class VmovapdMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal VmovapdMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Vmovapd;
        }
    }

    [Serializable]
    internal class VmovapsMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal VmovapsMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Vmovaps;
        }
    }

    [Serializable]
    internal class VmovdqaMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal VmovdqaMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Vmovdqa;
        }
    }

    [Serializable]
    internal class VmovdquMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal VmovdquMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Vmovdqu;
        }
    }

    [Serializable]
    internal class VmovntdqMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal VmovntdqMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Vmovntdq;
        }
    }

    [Serializable]
    internal class VmovntdqaMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal VmovntdqaMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Vmovntdqa;
        }
    }

    [Serializable]
    internal class VmovntpdMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal VmovntpdMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Vmovntpd;
        }
    }

    [Serializable]
    internal class VmovntpsMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal VmovntpsMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Vmovntps;
        }
    }

    [Serializable]
    internal class VmovupdMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal VmovupdMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Vmovupd;
        }
    }

    [Serializable]
    internal class VmovupsMapper : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        internal VmovupsMapper()
        {
        }

        public override X64instr.I_XsM128d Invoke(Value x)
        {
            return 
      X64instr.I_XsM128d.Vmovups;
        }
    }

    /// <summary>
    /// 128-bit counterpart of ParseErrorRaiser2. Only the declared result type differs, so a
    /// formatter producing I_XsM128d can use it as its continuation.
    /// </summary>
    [Serializable]
    internal class ParseErrorRaiser128 : FSharpFunc<string, X64instr.I_XsM128d>
    {
        internal ParseErrorRaiser128()
        {
        }

        public override X64instr.I_XsM128d Invoke(string message)
        {
            // Raises the formatted message as a plain Exception; no I_XsM128d value is ever
            // returned.
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Last link in the 128-bit message chain: it feeds the %A Value into the formatter.
    /// </summary>
    [Serializable]
    internal class ForwardingFunc128 : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, X64instr.I_XsM128d> Inner;

        internal ForwardingFunc128(FSharpFunc<Value, X64instr.I_XsM128d> Inner)
        {
            this.Inner = Inner;
        }

        public override X64instr.I_XsM128d Invoke(Value arg40)
        {
            // Completing the formatter here hands the text to ParseErrorRaiser128, which throws.
            return 
      this.Inner.Invoke(arg40);
        }
    }

    /// <summary>
    /// Consumes the second %d, the expected count, and wraps what remains in ForwardingFunc128.
    /// </summary>
    [Serializable]
    internal class IntArgApplier128 : FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>> Inner;

        internal IntArgApplier128(FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>> Inner)
        {
            this.Inner = Inner;
        }

        public override FSharpFunc<Value, X64instr.I_XsM128d> Invoke(int arg30)
        {
            return new AstIO.ForwardingFunc128(this.Inner.Invoke(arg30));
        }
    }

    /// <summary>
    /// Consumes the first %d, the received length, and wraps what remains in IntArgApplier128.
    /// </summary>
    [Serializable]
    internal class IntIntArgApplier128 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>>> Inner;

        internal IntIntArgApplier128(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>>> Inner)
        {
            this.Inner = Inner;
        }

        public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>> Invoke(int arg20)
        {
            return new AstIO.IntArgApplier128(this.Inner.Invoke(arg20));
        }
    }

    /// <summary>
    /// Outermost wrapper: it takes the %s tag and starts the chain, mirroring StringArgApplier for
    /// the 64-bit type.
    /// </summary>
    [Serializable]
    internal class StringArgApplier128 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>>>> Inner;

        internal StringArgApplier128(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>>>> Inner)
        {
            this.Inner = Inner;
        }

        /// <summary>
        /// Applying the tag gives a function of two ints, which is wrapped so that the next step
        /// returns an IntArgApplier128.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>>> Invoke(string arg10)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>>> lastArg = 
        this.Inner.Invoke(arg10);
            return new AstIO.IntIntArgApplier128(lastArg);
        }
    }

    [Serializable]
    internal partial class ArityTable128 : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        /// <summary>
        /// Same layout as ArityChecker.CaseTable, mapping each tag to its argument count and a
        /// decoder, with the decoders producing I_XsM128d.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_XsM128d>>> CaseTable;

        /// <summary>
        /// Keeps the caller's dictionary by reference, so any later entries added to it are seen by
        /// this instance.
        /// </summary>
        internal ArityTable128(Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_XsM128d>>> CaseTable)
        {
            this.CaseTable = CaseTable;
        }
    }
}
