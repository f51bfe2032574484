/*
 * Decodes JSON values into two instruction case types, X64instr.I_M128sXsXd and
 * X64instr.I_XsM128sXd. Each of the two dispatch parsers reads a case name, either a bare JSON
 * string or element 0 of an array, and looks it up in a constructor-supplied table of (arity,
 * decoder) pairs. It checks the shape against that arity and hands the whole value to the chosen
 * decoder. On a shape mismatch it builds an F# printf formatter and feeds it through a chain of
 * curried wrapper closures, and the failure continuation at the end throws. ThreeOperandArgsParser
 * separately builds a source, source, destination operand record from keys "S1", "S2" and "D".
 */
using System;
using Microsoft.FSharp.Core;

public static partial class AstIO {
    internal partial class VshufpdDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        /// <summary>
        /// Receives the entire value the dispatcher was given, not only the argument part, so index
        /// 0 still holds the case name and the payload starts at index 1.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            // Reads the argument object from index 1 of the entry array. This relies on the arity
            // check having already confirmed that the array has that element.
            // The immediate under key "K" is wrapped in Literal2 and carried by the Vshufpd case.
            return X64instr.I_M128sXsXd.NewVshufpd(new X64instr.Lit(this.ImmediateConverter.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Decoder for the Vshufps case, with its immediate converter injected through the constructor.
    /// </summary>
    [Serializable]
    internal class VshufpsDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        /// <summary>
        /// Turns the JSON under key "K" into an Iexpr. It is assigned once in the constructor, and
        /// this class never reassigns it.
        /// </summary>
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverterPs;

        internal VshufpsDecoder(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateConverterPs) {
            this.ImmediateConverterPs = ImmediateConverterPs;
        }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            // Reads the argument object from index 1, the same layout that Vshufpd uses.
            // Vshufps reads the immediate under key "K" through its own converter field, not
            // through the one used by Vshufpd.
            return X64instr.I_M128sXsXd.NewVshufps(new X64instr.Lit(this.ImmediateConverterPs.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Decoder for a payload-free case: x is never read, so every call returns the same union value
    /// whatever the input holds.
    /// </summary>
    [Serializable]
    internal class VsubpdDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VsubpdDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vsubpd;
        }
    }

    /// <summary>
    /// Like the other payload-free decoders, this one gives the same result for a bare string and
    /// for a one-element array, as long as the table records arity 0 for this name.
    /// </summary>
    [Serializable]
    internal class VsubpsDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VsubpsDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vsubps;
        }
    }

    /// <summary>
    /// The dispatcher's arity check is the only shape check applied before this runs; the decoder
    /// itself validates nothing.
    /// </summary>
    [Serializable]
    internal class VunpckhpdDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VunpckhpdDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vunpckhpd;
        }
    }

    /// <summary>
    /// Returns a fixed case; any extra data in x would already have been rejected by the length
    /// comparison in the dispatcher.
    /// </summary>
    [Serializable]
    internal class VunpckhpsDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VunpckhpsDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vunpckhps;
        }
    }

    /// <summary>
    /// Payload-free decoder; the input value is ignored.
    /// </summary>
    [Serializable]
    internal class VunpcklpdDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VunpcklpdDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vunpcklpd;
        }
    }

    [Serializable]
    internal class VunpcklpsDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VunpcklpsDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vunpcklps;
        }
    }

    /// <summary>
    /// Same pattern: a constant case with no fields read from x.
    /// </summary>
    [Serializable]
    internal class VxorpdDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VxorpdDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vxorpd;
        }
    }

    [Serializable]
    internal class VxorpsDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VxorpsDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vxorps;
        }
    }

    /// <summary>
    /// The shift decoders below also carry no immediate in this union, so none of them reads index
    /// 1.
    /// </summary>
    [Serializable]
    internal class VpslldDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VpslldDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vpslld;
        }
    }

    [Serializable]
    internal class VpsllqDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VpsllqDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vpsllq;
        }
    }

    [Serializable]
    internal class VpsllwDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VpsllwDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vpsllw;
        }
    }

    [Serializable]
    internal class VpsradDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VpsradDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vpsrad;
        }
    }

    /// <summary>
    /// Constant case; the input is ignored.
    /// </summary>
    [Serializable]
    internal class VpsrawDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VpsrawDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vpsraw;
        }
    }

    [Serializable]
    internal class VpsrldDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VpsrldDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vpsrld;
        }
    }

    [Serializable]
    internal class VpsrlqDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VpsrlqDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vpsrlq;
        }
    }

    /// <summary>
    /// Last payload-free decoder for I_M128sXsXd; the input is ignored.
    /// </summary>
    [Serializable]
    internal class VpsrlwDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        internal VpsrlwDecoder() { }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXsXd.Vpsrlw;
        }
    }

    /// <summary>
    /// Final continuation for PrintFormatToStringThen. Once every format placeholder is filled, it
    /// receives the finished message and throws, so its declared return type is never actually
    /// produced.
    /// </summary>
    [Serializable]
    internal class ParseFailure : FSharpFunc<string, X64instr.I_M128sXsXd> {
        internal ParseFailure() { }

        /// <summary>
        /// A plain System.Exception is thrown, so callers cannot tell an arity error from other
        /// failures by exception type, only by the message text.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(string message) {
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Innermost step of the curried error chain. It holds the formatter after the name and both
    /// integers have been applied, and passes along the JSON value that fills the %A slot.
    /// </summary>
    [Serializable]
    internal class CapturedParserHolder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> CapturedParser;

        internal CapturedParserHolder(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> CapturedParser) {
            this.CapturedParser = CapturedParser;
        }

        /// <summary>
        /// Applying the last argument completes the format, which runs ParseFailure and throws
        /// instead of returning.
        /// </summary>
        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value value) {
            return this.CapturedParser.Invoke(value);
        }
    }

    /// <summary>
    /// Wraps the stage that still needs the expected element count, the second %d, which is arity +
    /// 1.
    /// </summary>
    [Serializable]
    internal class SecondArgPartial : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>> CapturedPartialOne;

        internal SecondArgPartial(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>> CapturedPartialOne) {
            this.CapturedPartialOne = CapturedPartialOne;
        }

        /// <summary>
        /// Each stage returns a new wrapper around the next partial application, so the formatter
        /// is applied strictly in placeholder order.
        /// </summary>
        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> Invoke(int expectedArity) {
            return new AstIO.CapturedParserHolder(this.CapturedPartialOne.Invoke(expectedArity));
        }
    }

    /// <summary>
    /// Wraps the stage awaiting the actual element count, the first %d, taken from x.Length.
    /// </summary>
    [Serializable]
    internal class FirstArgPartial : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>>> CapturedPartialTwo;

        internal FirstArgPartial(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>>> CapturedPartialTwo) {
            this.CapturedPartialTwo = CapturedPartialTwo;
        }

        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>> Invoke(int actualArity) {
            return new AstIO.SecondArgPartial(this.CapturedPartialTwo.Invoke(actualArity));
        }
    }

    /// <summary>
    /// Outermost wrapper: it takes the case name for %s and starts the chain of SecondArg, FirstArg
    /// and CapturedParser wrappers.
    /// </summary>
    [Serializable]
    internal class ArityPartial : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>>>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>>>> CapturedArityPartial;

        internal ArityPartial(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>>>> CapturedArityPartial) {
            this.CapturedArityPartial = CapturedArityPartial;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>>> Invoke(string caseName) {
            return new AstIO.FirstArgPartial(this.CapturedArityPartial.Invoke(caseName));
        }
    }

    /// <summary>
    /// Dispatcher for I_M128sXsXd values. It only routes and checks arity; building the case value
    /// is left to the per-case decoder in the table.
    /// </summary>
    [Serializable]
    internal class M128sXsXdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> {
        /// <summary>
        /// Maps each case name to its count of arguments after the name, together with its decoder.
        /// Names are matched exactly through the Dictionary's comparer.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>>> CaseTable;

        internal M128sXsXdParser(System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>>> CaseTable) {
            this.CaseTable = CaseTable;
        }

        public override X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value nameValue;
            // A bare string is the whole name; otherwise the name is expected as element 0 of an
            // array.
            if (x.IsString) { nameValue = x; } else { nameValue = x[0]; };
            string caseName = DataFormats.JSON.String_of_Value(nameValue);
            // The Dictionary indexer throws KeyNotFoundException for a name missing from the
            // table, before any arity check runs.
            Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>> tuple = this.CaseTable[caseName];
            int arity = tuple.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd> parser = tuple.Item2;
            bool isBareName;
            // A bare string is accepted only for arity-0 cases. A string that names a case needing
            // arguments is not treated as bare and goes through the length comparison.
            if (x.IsString) { isBareName = arity == 0; } else { isBareName = false; };
            bool arityMatches;
            // An array must contain the name plus exactly arity elements. With arity 1,
            // ["Vshufpd", {"K": …}] has length 2 and matches, while a third element gives got 3
            // expected 2.
            if (isBareName) { arityMatches = true; } else { arityMatches = x.Length == arity + 1; };
            if (arityMatches) {
                // The decoder receives the original x, not a slice, so argument indices stay
                // offset by one for the name.
                return parser.Invoke(x);
            };
            // The placeholders take, in order, the case name, the actual length, the expected
            // length arity + 1, and the offending value printed with %A.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>>>> format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_M128sXsXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>>>>>(new AstIO.ParseFailure(), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXd>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_M128sXsXd>("parse error X64instr.I_M128sXsXd.%s: wrong arity: got %d expected %d (%A)"));
            // InvokeFast supplies all four arguments at once through the wrapper chain. The
            // completed format reaches ParseFailure, which throws, so this return never yields a
            // value.
            return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M128sXsXd>(new AstIO.ArityPartial(format), caseName, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Parses the JSON object holding the operands of a three-operand form: the first source is an
    /// M128 and the second source and destination are X values.
    /// </summary>
    [Serializable]
    internal class ThreeOperandArgsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_D<X64instr.M128, X64instr.X, X64instr.X>> {
        /// <summary>
        /// Shared by both X-typed operands, S2 and D, so a change here affects both positions.
        /// </summary>
        public FSharpFunc<DataFormats.JSON.Value, X64instr.X> RegisterParser;

        /// <summary>
        /// Used only for the first source, S1.
        /// </summary>
        public FSharpFunc<DataFormats.JSON.Value, X64instr.M128> Vector128Parser;

        internal ThreeOperandArgsParser(FSharpFunc<DataFormats.JSON.Value, X64instr.X> RegisterParser, FSharpFunc<DataFormats.JSON.Value, X64instr.M128> Vector128Parser) {
            this.RegisterParser = RegisterParser;
            this.Vector128Parser = Vector128Parser;
        }

        public override X64instr.Iargs_S_S_D<X64instr.M128, X64instr.X, X64instr.X> Invoke(DataFormats.JSON.Value x) {
            // C# evaluates arguments left to right, so S1 is parsed first; a failure there stops
            // S2 and D from being parsed at all.
            return new X64instr.Iargs_S_S_D<X64instr.M128, X64instr.X, X64instr.X>(this.Vector128Parser.Invoke(x["S1"]), this.RegisterParser.Invoke(x["S2"]), this.RegisterParser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Decoders for I_XsM128sXd cases with no payload: each returns its fixed case and ignores x.
    /// </summary>
    [Serializable]
    internal class VprotbDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        internal VprotbDecoder() { }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsM128sXd.Vprotb;
        }
    }

    [Serializable]
    internal class VprotdDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        internal VprotdDecoder() { }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsM128sXd.Vprotd;
        }
    }

    [Serializable]
    internal class VprotqDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        internal VprotqDecoder() { }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsM128sXd.Vprotq;
        }
    }

    /// <summary>
    /// Constant case; the dispatcher has already verified the array length before this runs.
    /// </summary>
    [Serializable]
    internal class VprotwDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        internal VprotwDecoder() { }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsM128sXd.Vprotw;
        }
    }

    [Serializable]
    internal class VpshabDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        internal VpshabDecoder() { }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsM128sXd.Vpshab;
        }
    }

    [Serializable]
    internal class VpshadDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        internal VpshadDecoder() { }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsM128sXd.Vpshad;
        }
    }

    [Serializable]
    internal class VpshaqDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        internal VpshaqDecoder() { }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsM128sXd.Vpshaq;
        }
    }

    /// <summary>
    /// Same pattern: no fields are read from the input value.
    /// </summary>
    [Serializable]
    internal class VpshawDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        internal VpshawDecoder() { }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsM128sXd.Vpshaw;
        }
    }

    [Serializable]
    internal class VpshlbDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        internal VpshlbDecoder() { }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsM128sXd.Vpshlb;
        }
    }

    [Serializable]
    internal class VpshldDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        internal VpshldDecoder() { }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsM128sXd.Vpshld;
        }
    }

    [Serializable]
    internal class VpshlqDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        internal VpshlqDecoder() { }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsM128sXd.Vpshlq;
        }
    }

    /// <summary>
    /// Last constant decoder for I_XsM128sXd.
    /// </summary>
    [Serializable]
    internal class VpshlwDecoder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        internal VpshlwDecoder() { }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_XsM128sXd.Vpshlw;
        }
    }

    /// <summary>
    /// Failure continuation for the I_XsM128sXd dispatcher. It mirrors ParseFailure and throws the
    /// formatted message.
    /// </summary>
    [Serializable]
    internal class ParseFailureXs : FSharpFunc<string, X64instr.I_XsM128sXd> {
        internal ParseFailureXs() { }

        public override X64instr.I_XsM128sXd Invoke(string message) {
            throw new Exception(message);
        }
    }

    /// <summary>
    /// Final stage of the I_XsM128sXd error chain, applying the offending value to the %A slot,
    /// which triggers the throw.
    /// </summary>
    [Serializable]
    internal class CapturedParserHolderXs : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> CapturedParserXs;

        internal CapturedParserHolderXs(FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> CapturedParserXs) {
            this.CapturedParserXs = CapturedParserXs;
        }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value value) {
            return this.CapturedParserXs.Invoke(value);
        }
    }

    /// <summary>
    /// Stage awaiting the expected element count, arity + 1, for the I_XsM128sXd error message.
    /// </summary>
    [Serializable]
    internal class SecondArgPartialXs : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>> CapturedPartialOneXs;

        internal SecondArgPartialXs(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>> CapturedPartialOneXs) {
            this.CapturedPartialOneXs = CapturedPartialOneXs;
        }

        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> Invoke(int expectedArity) {
            return new AstIO.CapturedParserHolderXs(this.CapturedPartialOneXs.Invoke(expectedArity));
        }
    }

    /// <summary>
    /// Stage awaiting the actual element count, x.Length, for the I_XsM128sXd error message.
    /// </summary>
    [Serializable]
    internal class FirstArgPartialXs : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>>> CapturedPartialTwoXs;

        internal FirstArgPartialXs(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>>> CapturedPartialTwoXs) {
            this.CapturedPartialTwoXs = CapturedPartialTwoXs;
        }

        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>> Invoke(int actualArity) {
            return new AstIO.SecondArgPartialXs(this.CapturedPartialTwoXs.Invoke(actualArity));
        }
    }

    /// <summary>
    /// Outermost I_XsM128sXd wrapper, taking the case name for %s.
    /// </summary>
    [Serializable]
    internal class ArityPartialXs : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>>>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>>>> CapturedArityPartialXs;

        internal ArityPartialXs(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>>>> CapturedArityPartialXs) {
            this.CapturedArityPartialXs = CapturedArityPartialXs;
        }

        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>>> Invoke(string caseName) {
            return new AstIO.FirstArgPartialXs(this.CapturedArityPartialXs.Invoke(caseName));
        }
    }

    /// <summary>
    /// Dispatcher for I_XsM128sXd with the same rules as M128sXsXdParser: a name lookup, then an
    /// arity check, then either decoding or a throw.
    /// </summary>
    [Serializable]
    internal class XsM128sXdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> {
        /// <summary>
        /// Name to (arity, decoder) table for I_XsM128sXd; unknown names throw KeyNotFoundException
        /// at lookup.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>>> CaseTable;

        internal XsM128sXdParser(System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>>> CaseTable) {
            this.CaseTable = CaseTable;
        }

        public override X64instr.I_XsM128sXd Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value nameValue;
            // The name comes from the bare string or from element 0 of the array.
            if (x.IsString) { nameValue = x; } else { nameValue = x[0]; };
            string caseName = DataFormats.JSON.String_of_Value(nameValue);
            Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>> tuple = this.CaseTable[caseName];
            int arity = tuple.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd> parser = tuple.Item2;
            bool isBareName;
            // A bare string is only accepted when its case takes no arguments.
            if (x.IsString) { isBareName = arity == 0; } else { isBareName = false; };
            bool arityMatches;
            // For example, arity 0 with ["Vprotb"] gives length 1 == 0 + 1 and matches, while
            // ["Vprotb", 5] fails with got 2 expected 1.
            if (isBareName) { arityMatches = true; } else { arityMatches = x.Length == arity + 1; };
            if (arityMatches) {
                return parser.Invoke(x);
            };
            // The error text names the I_XsM128sXd type so failures from the two dispatchers can
            // be told apart.
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>>>> format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_XsM128sXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>>>>>(new AstIO.ParseFailureXs(), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsM128sXd>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_XsM128sXd>("parse error X64instr.I_XsM128sXd.%s: wrong arity: got %d expected %d (%A)"));
            // Applies the case name, the actual length, the expected length and the value through
            // the wrapper chain; ParseFailureXs throws, so nothing is returned.
            return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_XsM128sXd>(new AstIO.ArityPartialXs(format), caseName, x.Length, arity + 1, x);
        }
    }
}
