/*
 * Turns JSON values into instruction cases for an assembler's syntax tree. TableDispatcher takes
 * the case name from a bare string or from element 0 of an array. It looks up that name's operand
 * count and parser, then either runs the parser on the whole value or builds a wrong-arity error
 * through a curried formatter. The two closure classes let that formatter take its arguments one
 * at a time. Each Parse class without fields returns one fixed I_M128sXd case, each Operand class
 * reads element 1's "K" field through a stored immediate parser, and ArgsSDReader parses an
 * object's "S" and "D" fields with separate parsers.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

public static partial class AstIO {
    /// <summary>
    /// Curried function over two ints and a JSON value. It applies only the first int to IntStage
    /// and returns the rest, still curried, inside an IntPartialM64.
    /// </summary>
    [Serializable()]
    internal class IntArgClosure2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>>> {
        /// <summary>
        /// The wrapped four-stage function. Each Invoke feeds it one more argument, so the stage
        /// count in its type must stay in step with the wrapper chain StringArgClosure,
        /// IntArgClosure2, IntPartialM64.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>>> IntStage;
        internal IntArgClosure2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>>> IntStage) {
            this.IntStage = IntStage;
        }
        /// <summary>
        /// Applying the first int yields a function of int then JSON value. Wrapping it keeps later
        /// partial applications inside these typed closure classes rather than the bare function
        /// the stage returned.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>> Invoke(int value) {
            return new IntPartialM64(IntStage.Invoke(value));
        }
    }

    /// <summary>
    /// Outermost wrapper of the error-message chain. It accepts the case name and hands the
    /// remaining int, int, JSON stages to IntArgClosure2.
    /// </summary>
    [Serializable()]
    internal class StringArgClosure : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>>>> StringStage;
        internal StringArgClosure(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>>>> StringStage) {
            this.StringStage = StringStage;
        }
        /// <summary>
        /// The name is the first argument to fill the format's %s hole. After this call only the
        /// two counts and the JSON value are still pending.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>>> Invoke(string name) {
            return new IntArgClosure2(StringStage.Invoke(name));
        }
    }

    /// <summary>
    /// Parser for one instruction type driven by a name-to-parser table. Each JSON input is either
    /// a bare string naming an operand-free case or an array whose element 0 is the name and whose
    /// later elements are operands.
    /// </summary>
    [Serializable()]
    internal class TableDispatcher : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd> {
        /// <summary>
        /// Maps a case name to its operand count in Item1 and its parser in Item2. The parser
        /// receives the whole JSON value, name element included, so operand indexing starts at 1.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>>> CaseTable;
        internal TableDispatcher(System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>>> CaseTable) {
            this.CaseTable = CaseTable;
        }
        public override X64instr.I_M64sXd Invoke(DataFormats.JSON.Value x) {
            // A bare string is its own key, for example "Movaps". For an array such as ["Pshufd",
            // {...}], the key is element 0. A non-string, non-array value reaches x[0] with no
            // earlier check.
            DataFormats.JSON.Value keyValue = x.IsString ? x : x[0];
            string kstr = DataFormats.JSON.String_of_Value(keyValue);
            // Dictionary's indexer throws KeyNotFoundException for a name that is not in the
            // table, so unknown case names fail here before any arity check.
            Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>> entry = CaseTable[kstr];
            int arity = entry.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd> pf = entry.Item2;
            // An operand-free case may come as a bare string. Otherwise the array must hold
            // exactly the name plus arity operands. Example: arity 1 needs length 2, so ["Pshufd",
            // {"K": ...}] passes, while ["Pshufd"] has length 1 and falls to the error branch.
            if ((x.IsString && arity == 0) || x.Length == arity + 1) {
                // The full value is passed on, not a slice, so the parser itself reads operands at
                // x[1] and beyond.
                return pf.Invoke(x);
            }
            else {
                // Builds a curried formatter whose four holes, %s, %d, %d and %A, take the name,
                // the actual length, the expected length and the raw value in that order.
                // ThrowArityErrorM64 receives the finished message string.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>>>> fail = PrintfModule.PrintFormatToStringThen<X64instr.I_M64sXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>>>>>(new ThrowArityErrorM64(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXd>>>>, Unit, string, X64instr.I_M64sXd, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_M64sXd.%s: wrong arity: got %d expected %d (%A)"));
                // InvokeFast supplies all four arguments in one call. For ["Pshufd"] with arity 1
                // the message reads got 1 expected 2. The call's result is returned as the parse
                // result, so no instruction is produced on a length mismatch.
                return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M64sXd>(new StringArgClosure(fail), kstr, x.Length, arity + 1, x);
            }
        }
    }

    /// <summary>
    /// Parses an object holding a source field "S" and a destination field "D" into an Iargs_S_D
    /// pair of memory source and register destination, using the two stored field parsers.
    /// </summary>
    [Serializable()]
    internal class ArgsSDReader : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M64, X64instr.X>> {
        /// <summary>
        /// Applied only to the "D" field. It produces the X-typed operand that Iargs_S_D stores in
        /// its second position.
        /// </summary>
        public FSharpFunc<DataFormats.JSON.Value, X64instr.X> Destination;
        /// <summary>
        /// Applied only to the "S" field. It produces the M64-typed operand stored in the first
        /// position.
        /// </summary>
        public FSharpFunc<DataFormats.JSON.Value, X64instr.M64> Source;
        internal ArgsSDReader(FSharpFunc<DataFormats.JSON.Value, X64instr.X> Destination, FSharpFunc<DataFormats.JSON.Value, X64instr.M64> Source) {
            this.Destination = Destination;
            this.Source = Source;
        }
        public override X64instr.Iargs_S_D<X64instr.M64, X64instr.X> Invoke(DataFormats.JSON.Value x) {
            // C# evaluates arguments left to right, so "S" is parsed before "D". If both fields
            // are malformed, the source field's failure is the one raised. A missing key fails in
            // the JSON indexer before either parser runs.
            return new X64instr.Iargs_S_D<X64instr.M64, X64instr.X>(Source.Invoke(x["S"]), Destination.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Operand-free parser. The input only had to name the case, so the value is ignored and the
    /// same shared case instance comes back on every call.
    /// </summary>
    [Serializable()]
    internal class ParseCvtdq2pd : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        /// <summary>
        /// Any JSON value, even one with extra elements, yields Cvtdq2pd here, because length
        /// checking belongs to the dispatcher's arity test and not to this method.
        /// </summary>
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Cvtdq2pd;
        }
    }

    [Serializable()]
    internal class ParseCvtdq2ps : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Cvtdq2ps;
        }
    }

    [Serializable()]
    internal class ParseCvtpd2dq : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Cvtpd2dq;
        }
    }

    [Serializable()]
    internal class ParseCvtpd2ps : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Cvtpd2ps;
        }
    }

    [Serializable()]
    internal class ParseCvtps2dq : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Cvtps2dq;
        }
    }

    [Serializable()]
    internal class ParseCvtps2pd : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Cvtps2pd;
        }
    }

    [Serializable()]
    internal class ParseCvttpd2dq : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Cvttpd2dq;
        }
    }

    [Serializable()]
    internal class ParseCvttps2dq : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Cvttps2dq;
        }
    }

    /// <summary>
    /// Same fixed-result pattern as the conversion parsers above: the JSON value is not inspected.
    /// </summary>
    [Serializable()]
    internal class ParseMovapd : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Movapd;
        }
    }

    [Serializable()]
    internal class ParseMovaps : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Movaps;
        }
    }

    [Serializable()]
    internal class ParseMovdqa : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Movdqa;
        }
    }

    [Serializable()]
    internal class ParseMovdqu : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Movdqu;
        }
    }

    [Serializable()]
    internal class ParseMovupd : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Movupd;
        }
    }

    [Serializable()]
    internal class ParseMovups : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Movups;
        }
    }

    /// <summary>
    /// Parser for a case carrying one immediate operand, so its table arity would be 1. The operand
    /// must be an object at element 1 with a "K" field.
    /// </summary>
    [Serializable()]
    internal class ParsePshufdOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        /// <summary>
        /// Turns the "K" field's JSON into an Iexpr. Every Operand class below keeps one such
        /// parser and applies it to the same field path.
        /// </summary>
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
        internal ParsePshufdOperand(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser) {
            this.ImmediateParser = ImmediateParser;
        }
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            // Index 1 holds the first operand after the case name. This matches the arity + 1
            // layout the table dispatcher checks.
            // The immediate stays an unevaluated Iexpr inside Literal2, so its value is never
            // range-checked here.
            return X64instr.I_M128sXd.NewPshufd(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Same layout as ParsePshufdOperand: x[1]["K"] goes through the immediate parser and is
    /// wrapped in Lit before the Pshufhw case is built.
    /// </summary>
    [Serializable()]
    internal class ParsePshufhwOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
        internal ParsePshufhwOperand(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser) {
            this.ImmediateParser = ImmediateParser;
        }
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            // If element 1 lacks "K", or x has fewer than two elements, the JSON indexer fails
            // before the immediate parser is called.
            return X64instr.I_M128sXd.NewPshufhw(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
        }
    }

    [Serializable()]
    internal class ParsePshuflwOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
        internal ParsePshuflwOperand(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser) {
            this.ImmediateParser = ImmediateParser;
        }
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.NewPshuflw(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Returns the fixed Rcpps case whatever the input holds.
    /// </summary>
    [Serializable()]
    internal class ParseRcpps : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Rcpps;
        }
    }

    [Serializable()]
    internal class ParseRsqrtps : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Rsqrtps;
        }
    }

    [Serializable()]
    internal class ParseSqrtpd : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Sqrtpd;
        }
    }

    [Serializable()]
    internal class ParseSqrtps : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Sqrtps;
        }
    }

    /// <summary>
    /// Fixed-result parser. Unlike ParseAeskeygenassistOperand just below, it takes no operand, so
    /// it needs no immediate parser.
    /// </summary>
    [Serializable()]
    internal class ParseAesimc : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Aesimc;
        }
    }

    /// <summary>
    /// Builds the Aeskeygenassist case from one immediate read at x[1]["K"]. It is the
    /// operand-taking counterpart of the fixed Aesimc parser above it.
    /// </summary>
    [Serializable()]
    internal class ParseAeskeygenassistOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
        internal ParseAeskeygenassistOperand(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser) {
            this.ImmediateParser = ImmediateParser;
        }
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            // The Iexpr is wrapped in Lit unevaluated, so whatever the expression denotes is left
            // for later stages to resolve.
            return X64instr.I_M128sXd.NewAeskeygenassist(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// First of the V-prefixed fixed parsers. Each returns its own case and, like the unprefixed
    /// ones, ignores the JSON value.
    /// </summary>
    [Serializable()]
    internal class ParseVcvtdq2pd : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vcvtdq2pd;
        }
    }

    [Serializable()]
    internal class ParseVcvtdq2ps : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vcvtdq2ps;
        }
    }

    [Serializable()]
    internal class ParseVcvtpd2dq : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vcvtpd2dq;
        }
    }

    [Serializable()]
    internal class ParseVcvtpd2ps : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vcvtpd2ps;
        }
    }

    [Serializable()]
    internal class ParseVcvtps2dq : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vcvtps2dq;
        }
    }

    [Serializable()]
    internal class ParseVcvtps2pd : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vcvtps2pd;
        }
    }

    [Serializable()]
    internal class ParseVcvttpd2dq : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vcvttpd2dq;
        }
    }

    [Serializable()]
    internal class ParseVcvttps2dq : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vcvttps2dq;
        }
    }

    /// <summary>
    /// Returns Vlddqu, the V-prefixed partner of the fixed Lddqu parser further down.
    /// </summary>
    [Serializable()]
    internal class ParseVlddqu : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vlddqu;
        }
    }

    [Serializable()]
    internal class ParseVmovapd : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vmovapd;
        }
    }

    [Serializable()]
    internal class ParseVmovaps : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vmovaps;
        }
    }

    [Serializable()]
    internal class ParseVmovdqa : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vmovdqa;
        }
    }

    [Serializable()]
    internal class ParseVmovdqu : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vmovdqu;
        }
    }

    [Serializable()]
    internal class ParseVmovupd : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vmovupd;
        }
    }

    [Serializable()]
    internal class ParseVmovups : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vmovups;
        }
    }

    /// <summary>
    /// Fixed parser for the Vpabsb case. Vpabsd and Vpabsw follow with the same shape.
    /// </summary>
    [Serializable()]
    internal class ParseVpabsb : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vpabsb;
        }
    }

    [Serializable()]
    internal class ParseVpabsd : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vpabsd;
        }
    }

    [Serializable()]
    internal class ParseVpabsw : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vpabsw;
        }
    }

    [Serializable()]
    internal class ParseVphminposuw : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vphminposuw;
        }
    }

    /// <summary>
    /// Immediate-operand parser for Vpshufd. It reads the same x[1]["K"] path as the unprefixed
    /// Pshufd parser and differs only in the case it builds.
    /// </summary>
    [Serializable()]
    internal class ParseVpshufdOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
        internal ParseVpshufdOperand(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser) {
            this.ImmediateParser = ImmediateParser;
        }
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            // The Lit wrapper marks the parsed expression as a literal operand of the shuffle
            // case.
            return X64instr.I_M128sXd.NewVpshufd(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
        }
    }

    [Serializable()]
    internal class ParseVpshufhwOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
        internal ParseVpshufhwOperand(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser) {
            this.ImmediateParser = ImmediateParser;
        }
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.NewVpshufhw(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
        }
    }

    [Serializable()]
    internal class ParseVpshuflwOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
        internal ParseVpshuflwOperand(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser) {
            this.ImmediateParser = ImmediateParser;
        }
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.NewVpshuflw(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
        }
    }

    [Serializable()]
    internal class ParseVrcpps : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vrcpps;
        }
    }

    /// <summary>
    /// Builds Vroundpd from one immediate at x[1]["K"]. ParseVroundpsOperand repeats this for the
    /// single-precision case.
    /// </summary>
    [Serializable()]
    internal class ParseVroundpdOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
        internal ParseVroundpdOperand(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser) {
            this.ImmediateParser = ImmediateParser;
        }
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.NewVroundpd(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
        }
    }

    [Serializable()]
    internal class ParseVroundpsOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
        internal ParseVroundpsOperand(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser) {
            this.ImmediateParser = ImmediateParser;
        }
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.NewVroundps(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
        }
    }

    [Serializable()]
    internal class ParseVrsqrtps : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vrsqrtps;
        }
    }

    [Serializable()]
    internal class ParseVsqrtpd : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vsqrtpd;
        }
    }

    [Serializable()]
    internal class ParseVsqrtps : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vsqrtps;
        }
    }

    [Serializable()]
    internal class ParseVaesimc : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Vaesimc;
        }
    }

    /// <summary>
    /// Immediate-operand parser for Vaeskeygenassist. It pairs with the fixed ParseVaesimc above,
    /// just as the unprefixed AES parsers pair.
    /// </summary>
    [Serializable()]
    internal class ParseVaeskeygenassistOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
        internal ParseVaeskeygenassistOperand(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser) {
            this.ImmediateParser = ImmediateParser;
        }
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.NewVaeskeygenassist(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
        }
    }

    /// <summary>
    /// Fixed parser returning Lddqu, with the input ignored.
    /// </summary>
    [Serializable()]
    internal class ParseLddqu : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Lddqu;
        }
    }

    /// <summary>
    /// Returns Phminposuw, the counterpart of the fixed Vphminposuw parser.
    /// </summary>
    [Serializable()]
    internal class ParsePhminposuw : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.Phminposuw;
        }
    }

    /// <summary>
    /// Builds Roundpd from the immediate at x[1]["K"], wrapped in Lit like every other Operand
    /// parser here.
    /// </summary>
    [Serializable()]
    internal class ParseRoundpdOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
        internal ParseRoundpdOperand(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser) {
            this.ImmediateParser = ImmediateParser;
        }
        public override X64instr.I_M128sXd Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_M128sXd.NewRoundpd(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
        }
    }

    [Serializable()]
    internal partial class ParseRoundpsOperand : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXd> {
        /// <summary>
        /// A JSON-to-Iexpr parser, the same function type that the other Operand classes store as
        /// ImmediateParser. No constructor or Invoke in this declaration sets or reads it.
        /// </summary>
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprParser;
    }
}
