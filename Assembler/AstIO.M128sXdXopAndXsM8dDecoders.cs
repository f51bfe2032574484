/*
 * Converts JSON-encoded instruction nodes into cases of the X64instr.I_M128sXd and
 * X64instr.I_XsM8d unions, with one F# function object per case. Cases without operands return a
 * fixed union value and ignore their input. Cases that carry an immediate read the object at array
 * index 1, pass its "K" member to an injected expression parser and wrap the result in Lit.
 * ParserDispatch looks up a case by name in a table of (operand count, parser) pairs and checks
 * the array length before delegating. On a length mismatch it builds an F# printf chain whose
 * continuation throws, and the Curried* and wrapper classes feed that chain one argument at a
 * time. ArgsSourceDestParser separately builds the source/destination operand pair from the "S"
 * and "D" members.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;

public static partial class AstIO
{
    internal partial class ParseRoundpsOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        /// <summary>
        /// Keeps the injected expression parser that Invoke uses to decode the immediate operand.
        /// </summary>
        internal ParseRoundpsOperand(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            // Expects an array shaped like [name, {"K": expr}]. Element 1 is the operand object,
            // and its "K" member is parsed as an expression and wrapped in Lit to form the Roundps
            // case. Element 0 is not read here, so the caller must already have matched the name
            // to this case.
            return X64instr.I_M128sXd.NewRoundps(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Nullary case parser. The JSON argument is never inspected, so any value yields Pabsb and any
    /// arity check has to happen before this call, as ParserDispatch does.
    /// </summary>
    [Serializable]
    internal class PabsbParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal PabsbParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            // The same union value comes back on every call, so callers cannot tell one parse from
            // another by reference.
            return X64instr.I_M128sXd.Pabsb;
        }
    }

    [Serializable]
    internal class PabsdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal PabsdParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Pabsd;
        }
    }

    [Serializable]
    internal class PabswParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal PabswParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Pabsw;
        }
    }

    /// <summary>
    /// Another fixed-value parser like PabsbParser; only the returned case differs.
    /// </summary>
    [Serializable]
    internal class VfrczpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VfrczpdParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vfrczpd;
        }
    }

    [Serializable]
    internal class VfrczpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VfrczpsParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vfrczps;
        }
    }

    [Serializable]
    internal class VfrczsdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VfrczsdParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vfrczsd;
        }
    }

    [Serializable]
    internal class VfrczssM128Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VfrczssM128Parser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            // The memory-source (I_M128sXd) form of Vfrczss; VfrczssParser builds the I_XsXd form.
            return X64instr.I_M128sXd.Vfrczss;
        }
    }

    /// <summary>
    /// Fixed-value parser for Vphaddbd, built the same way as the Pabs* parsers. It accepts any
    /// JSON and relies on the dispatcher's arity check.
    /// </summary>
    [Serializable]
    internal class VphaddbdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphaddbdParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphaddbd;
        }
    }

    [Serializable]
    internal class VphaddbqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphaddbqParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphaddbq;
        }
    }

    [Serializable]
    internal class VphaddbwParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphaddbwParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphaddbw;
        }
    }

    [Serializable]
    internal class VphadddqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphadddqParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphadddq;
        }
    }

    [Serializable]
    internal class VphaddubdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphaddubdParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphaddubd;
        }
    }

    [Serializable]
    internal class VphaddubqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphaddubqParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphaddubq;
        }
    }

    [Serializable]
    internal class VphaddubwParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphaddubwParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphaddubw;
        }
    }

    [Serializable]
    internal class VphaddudqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphaddudqParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphaddudq;
        }
    }

    [Serializable]
    internal class VphadduwdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphadduwdParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphadduwd;
        }
    }

    [Serializable]
    internal class VphadduwqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphadduwqParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphadduwq;
        }
    }

    [Serializable]
    internal class VphaddwdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphaddwdParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphaddwd;
        }
    }

    [Serializable]
    internal class VphaddwqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphaddwqParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphaddwq;
        }
    }

    /// <summary>
    /// Fixed-value parser for Vphsubbw. It ignores its input like the other nullary cases in this
    /// file.
    /// </summary>
    [Serializable]
    internal class VphsubbwParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphsubbwParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphsubbw;
        }
    }

    [Serializable]
    internal class VphsubdqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphsubdqParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphsubdq;
        }
    }

    [Serializable]
    internal class VphsubwdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        internal VphsubwdParser()
        {
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXd.Vphsubwd;
        }
    }

    [Serializable]
    internal class VprotbLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        /// <summary>
        /// Injected parser for the rotate-count expression. Invoke dereferences it on every call,
        /// so it must be set before the first use.
        /// </summary>
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprParser;

        internal VprotbLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            // Reads the immediate the same way as ParseRoundpsOperand: x[1] is the operand object
            // and its "K" member becomes the Lit payload. For example, ["Vprotb", {"K": e}] yields
            // Vprotb(Lit(parsed e)).
            return X64instr.I_M128sXd.NewVprotb(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
        }
    }

    [Serializable]
    internal class VprotdLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprParser;

        internal VprotdLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            // Same shape as VprotbLiteralParser; only the constructed case, Vprotd, differs.
            return X64instr.I_M128sXd.NewVprotd(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
        }
    }

    [Serializable]
    internal class VprotqLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprParser;

        internal VprotqLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            // Same immediate decoding as the other Vprot* parsers, producing the Vprotq case.
            return X64instr.I_M128sXd.NewVprotq(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
        }
    }

    [Serializable]
    internal class VprotwLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprParser;

        internal VprotwLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            // Same immediate decoding as the other Vprot* parsers, producing the Vprotw case.
            return X64instr.I_M128sXd.NewVprotw(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Continuation handed to the printf formatter in ParserDispatch. It receives the finished
    /// error text and turns it into an exception.
    /// </summary>
    [Serializable]
    internal class ParseErrorThrower8 : FSharpFunc<string, X64instr.I_M128sXd>
    {
        internal ParseErrorThrower8()
        {
        }

        public override X64instr.I_M128sXd Invoke(string message)
        {
            // Always throws, so a value of the declared return type is never produced and the
            // formatted arity error surfaces as a System.Exception.
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Last link of the curried error chain. It receives the offending JSON value, which fills the
    /// %A hole, and passes it to the function printf returned.
    /// </summary>
    [Serializable]
    internal class ParserWrapper2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> Inner;

        internal ParserWrapper2(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> inner)
        {
            this.Inner = inner;
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value value)
        {
            // Applying the final argument completes the format, which calls ParseErrorThrower8 and
            // throws.
            return this.Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Accepts the expected element count, which is the operand count plus one for the name.
    /// </summary>
    [Serializable]
    internal class CurriedParserOneArg : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>>
    {
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>> Inner;

        internal CurriedParserOneArg(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> Invoke(int expected)
        {
            // Applies the expected count and wraps the remaining one-argument function, so the
            // next call supplies the JSON value.
            return new ParserWrapper2(this.Inner.Invoke(expected));
        }
    }

    /// <summary>
    /// Accepts the actual array length that was received.
    /// </summary>
    [Serializable]
    internal class CurriedParserTwoArgs : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>>>
    {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>>> Inner;

        internal CurriedParserTwoArgs(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>> Invoke(int actual)
        {
            // Applies the actual length for the first %d, leaving the expected count and the JSON
            // value still to come.
            return new CurriedParserOneArg(this.Inner.Invoke(actual));
        }
    }

    /// <summary>
    /// Entry point of the chain. It takes the case name that fills the %s hole.
    /// </summary>
    [Serializable]
    internal class CurriedParserThreeArgs : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>>>>
    {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>>>> Inner;

        internal CurriedParserThreeArgs(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>>>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>>> Invoke(string name)
        {
            // Applies the case name and returns the next wrapper. No formatting happens until all
            // four arguments have arrived.
            return new CurriedParserTwoArgs(this.Inner.Invoke(name));
        }
    }

    /// <summary>
    /// Chooses and runs the parser for an I_M128sXd case from the JSON node's name, rejecting nodes
    /// whose element count does not match the case.
    /// </summary>
    [Serializable]
    internal class ParserDispatch : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>
    {
        /// <summary>
        /// Maps each case name to its operand count and its parser. A name missing from the map
        /// fails at lookup time.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>>> UnionCases;

        internal ParserDispatch(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>>> unionCases)
        {
            this.UnionCases = unionCases;
        }

        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x)
        {
            // A bare JSON string stands for a case without operands. Otherwise the case name is
            // element 0 of the array.
            var z = x.IsString ? x : x[0];
            var e = DataFormats.JSON.String_of_Value(z);
            // The Dictionary indexer throws KeyNotFoundException for an unknown name, before any
            // arity check is reached.
            var i = this.UnionCases[e];
            var m = i.Item1;
            var s = i.Item2;
            // An array must hold the name plus exactly m operands. For example, Vprotb with m = 1
            // needs ["Vprotb", {...}] of length 2. A case with m = 0 passes either as the string
            // "Pabsb" or as the one-element array ["Pabsb"].
            if ((x.IsString && m == 0) || x.Length == m + 1)
            {
                // The whole node, name included, is passed on, which is why the case parsers index
                // their operand at 1 rather than 0.
                return s.Invoke(x);
            }
            // Builds a formatter with four holes (%s, %d, %d, %A) whose continuation is
            // ParseErrorThrower8, so completing the format throws instead of returning a string.
            var w = PrintfModule.PrintFormatToStringThen<X64instr.I_M128sXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>>>>>(new ParseErrorThrower8(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd>>>>, Unit, string, X64instr.I_M128sXd, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_M128sXd.%s: wrong arity: got %d expected %d (%A)"));
            // Supplies the name, the actual length, the expected length m + 1 and the node. For
            // example, ["Vprotb"] with m = 1 yields "wrong arity: got 1 expected 2". This return
            // therefore never completes normally.
            return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M128sXd>(new CurriedParserThreeArgs(w), e, x.Length, m + 1, x);
        }
    }

    /// <summary>
    /// Parses the operand pair of the memory-source, XMM-destination form, with one sub-parser for
    /// each side.
    /// </summary>
    [Serializable]
    internal class ArgsSourceDestParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M128, X64instr.X>>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.X> DestParser;

        public FSharpFunc<DataFormats.JSON.Value, X64instr.M128> SourceParser;

        /// <summary>
        /// The constructor takes the destination parser first, while Iargs_S_D takes source then
        /// destination. Keep the two orders apart when wiring it up.
        /// </summary>
        internal ArgsSourceDestParser(FSharpFunc<DataFormats.JSON.Value, X64instr.X> destParser, FSharpFunc<DataFormats.JSON.Value, X64instr.M128> sourceParser)
        {
            this.DestParser = destParser;
            this.SourceParser = sourceParser;
        }

        public override X64instr.Iargs_S_D<X64instr.M128, X64instr.X> Invoke(DataFormats.JSON.Value x)
        {
            // Reads the "S" member as the M128 source and the "D" member as the X destination. The
            // source is parsed first, so an error in "S" is raised before "D" is examined.
            return new X64instr.Iargs_S_D<X64instr.M128, X64instr.X>(SourceParser.Invoke(x["S"]), DestParser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// I_XsM8d counterpart of the literal parsers above. It decodes the extract index for Pextrb.
    /// </summary>
    [Serializable]
    internal class PextrbLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprParser;

        internal PextrbLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override X64instr.I_XsM8d Invoke(DataFormats.JSON.Value x)
        {
            // Same layout as the other literal parsers: x[1]["K"] is parsed and wrapped in Lit for
            // the Pextrb case.
            return X64instr.I_XsM8d.NewPextrb(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
        }
    }

    [Serializable]
    internal class VpextrbLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprParser;

        internal VpextrbLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprParser)
        {
            this.ExprParser = exprParser;
        }

        public override X64instr.I_XsM8d Invoke(DataFormats.JSON.Value x)
        {
            // Identical decoding to PextrbLiteralParser, producing the Vpextrb case.
            return X64instr.I_XsM8d.NewVpextrb(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Error continuation for the I_XsM8d arity check. It mirrors ParseErrorThrower8 but is typed
    /// to the I_XsM8d union.
    /// </summary>
    [Serializable]
    internal class ParseErrorThrowerExtract : FSharpFunc<string, X64instr.I_XsM8d>
    {
        internal ParseErrorThrowerExtract()
        {
        }

        public override X64instr.I_XsM8d Invoke(string message)
        {
            // Always throws the formatted message, so the declared I_XsM8d result is never
            // produced.
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Final link of the I_XsM8d error chain. It supplies the JSON value for the %A hole.
    /// </summary>
    [Serializable]
    internal class ExtractWrapper : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d> Inner;

        internal ExtractWrapper(FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d> inner)
        {
            this.Inner = inner;
        }

        public override X64instr.I_XsM8d Invoke(DataFormats.JSON.Value value)
        {
            return this.Inner.Invoke(value);
        }
    }

    [Serializable]
    internal class CurriedExtractParserOneArg : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>>
    {
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>> Inner;

        internal CurriedExtractParserOneArg(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d> Invoke(int expected)
        {
            // Applies the expected count and wraps the remaining function in ExtractWrapper,
            // matching CurriedParserOneArg.
            return new ExtractWrapper(this.Inner.Invoke(expected));
        }
    }

    [Serializable]
    internal class CurriedExtractParserTwoArgs : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>>>
    {
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>>> Inner;

        internal CurriedExtractParserTwoArgs(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>> Invoke(int actual)
        {
            // Applies the actual length, matching CurriedParserTwoArgs for the I_XsM8d union.
            return new CurriedExtractParserOneArg(this.Inner.Invoke(actual));
        }
    }

    [Serializable]
    internal class CurriedExtractParserThreeArgs : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>>>>
    {
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>>>> Inner;

        internal CurriedExtractParserThreeArgs(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>>>> inner)
        {
            this.Inner = inner;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>>> Invoke(string name)
        {
            // Applies the case name, which starts the I_XsM8d error chain one argument at a time.
            return new CurriedExtractParserTwoArgs(this.Inner.Invoke(name));
        }
    }

    [Serializable]
    internal partial class ExtractParserDispatch : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>
    {
        /// <summary>
        /// Name-to-(operand count, parser) table for I_XsM8d cases, with the same shape as
        /// ParserDispatch.UnionCases.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>>> UnionCases;

        /// <summary>
        /// Stores the table as given; lookups read the dictionary passed in here.
        /// </summary>
        internal ExtractParserDispatch(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM8d>>> unionCases)
        {
            this.UnionCases = unionCases;
        }
    }
}
