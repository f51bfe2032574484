public static partial class AstIO {
    internal partial class R16IntClosure : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>> {
        /// <summary>
        /// Stores the curried function that still expects the actual count, the expected count and
        /// the JSON value of the wrong-arity message.
        /// </summary>
        internal R16IntClosure(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>> inner) {
            this.Inner = inner;
        }
        /// <summary>
        /// Receives the second message argument, the element count the input actually had, and
        /// hands the next stage to AstIO.R16ParserClosure3. It passes the result through without
        /// changing it.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>> Invoke(int actual) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>> next = this.Inner.Invoke(actual);
            return new AstIO.R16ParserClosure3(next);
        }
    }
    /// <summary>
    /// Second link of the R16 error-message chain. It takes the case name and returns a closure
    /// that takes the remaining counts and value, so the four arguments can be supplied one at a
    /// time.
    /// </summary>
    [System.Serializable]
    internal class R16StringClosure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>>> {
        /// <summary>
        /// The curried printf formatter, still waiting for all four message arguments, starting
        /// with the case name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>>> Inner1;
        internal R16StringClosure(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>>> inner1) {
            this.Inner1 = inner1;
        }
        /// <summary>
        /// Applies the case name first because it fills the %s slot. It then wraps the rest in
        /// R16IntClosure, which takes the actual count next.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>> Invoke(string name) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>> next = this.Inner1.Invoke(name);
            return new AstIO.R16IntClosure(next);
        }
    }
    /// <summary>
    /// Turns a JSON value into an X64instr.I_R16sM16d by looking up its case name in CaseTable and
    /// checking the element count before running that case's parser.
    /// </summary>
    [System.Serializable]
    internal class R16ParseFunc : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d> {
        /// <summary>
        /// Keyed by case name. Each entry pairs the number of arguments the case takes with the
        /// function that builds the case from the whole JSON value.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>> CaseTable;
        internal R16ParseFunc(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>> caseTable) {
            this.CaseTable = caseTable;
        }
        /// <summary>
        /// Two input shapes are accepted: a bare JSON string naming a case with no arguments, or an
        /// array whose element 0 is the case name and whose later elements are the arguments.
        /// </summary>
        public override X64instr.I_R16sM16d Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value tag;
            if (x.IsString) {
                tag = x;
            } else {
                // Any value that is not a string is indexed as an array, so element 0 must hold
                // the case name.
                tag = x[0];
            }
            string caseName = DataFormats.JSON.String_of_Value(tag);
            // A name missing from CaseTable makes the Dictionary indexer throw
            // KeyNotFoundException before any arity check runs.
            System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>> entry = this.CaseTable[caseName];
            int arity = entry.Item1;
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d> parser = entry.Item2;
            // The bare-string form is valid only for cases declared with arity 0. A string naming
            // a case that takes arguments falls through to the length check.
            bool nullaryString;
            if (x.IsString) {
                nullaryString = arity == 0;
            } else {
                nullaryString = false;
            }
            bool arityMatches;
            // When the value is a bare string naming a nullary case, the length check is skipped
            // entirely.
            if (nullaryString) {
                arityMatches = true;
            } else {
                // The array must hold the tag plus exactly one element per argument. For example,
                // arity 1 needs ["Name", arg] with Length 2, while ["Name"] with Length 1 fails.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches) {
                // The parser receives the whole value, tag included, so it reads its arguments
                // from index 1 onward.
                return parser.Invoke(x);
            }
            // Builds a curried formatter for the message. Its continuation,
            // AstIO.R16ParseErrorThrower, receives the finished string. The format slots are
            // filled in order: case name, actual count, expected count, then the value printed
            // with %A.
            Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R16sM16d, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>>>>(new AstIO.R16ParseErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R16sM16d, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R16sM16d.%s: wrong arity: got %d expected %d (%A)"));
            // Supplies all four arguments in one call through the R16StringClosure chain. For
            // example, arity 2 with a three-element array reports got 3 expected 4.
            return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R16sM16d>(new AstIO.R16StringClosure(formatter), caseName, x.Length, arity + 1, x);
        }
    }
    /// <summary>
    /// Parses the argument record of an R16-source, M16-destination instruction from a JSON object
    /// with the keys "S" and "D".
    /// </summary>
    [System.Serializable]
    internal class R16ArgsFunc : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.R16, X64instr.M16>> {
        /// <summary>
        /// Parser for the "S" member, which yields an X64instr.R16.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R16> SourceReg16Parser;
        /// <summary>
        /// Parser for the "D" member, which yields an X64instr.M16.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M16> DestMem16Parser;
        internal R16ArgsFunc(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R16> sourceReg16Parser, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M16> destMem16Parser) {
            this.SourceReg16Parser = sourceReg16Parser;
            this.DestMem16Parser = destMem16Parser;
        }
        public override X64instr.Iargs_S_D<X64instr.R16, X64instr.M16> Invoke(DataFormats.JSON.Value x) {
            // C# evaluates constructor arguments left to right, so an error in "S" is raised
            // before "D" is read.
            return new X64instr.Iargs_S_D<X64instr.R16, X64instr.M16>(this.SourceReg16Parser.Invoke(x["S"]), this.DestMem16Parser.Invoke(x["D"]));
        }
    }
    /// <summary>
    /// Yields the Movl case and never reads its JSON input. When this factory sits in a case table,
    /// the arity check in R32ParseFunc is the only check on the value.
    /// </summary>
    [System.Serializable]
    internal class MovlFactory : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d> {
        internal MovlFactory() {
        }
        public override X64instr.I_R32sM32d Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R32sM32d.Movl;
        }
    }
    /// <summary>
    /// Yields Movbel regardless of the value passed. Any shape check has to happen before this
    /// function is called.
    /// </summary>
    [System.Serializable]
    internal class MovbelFactory : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d> {
        internal MovbelFactory() {
        }
        public override X64instr.I_R32sM32d Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R32sM32d.Movbel;
        }
    }
    /// <summary>
    /// Returns Movntil and ignores x completely.
    /// </summary>
    [System.Serializable]
    internal class MovntilFactory : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d> {
        internal MovntilFactory() {
        }
        public override X64instr.I_R32sM32d Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R32sM32d.Movntil;
        }
    }
    /// <summary>
    /// The continuation for the I_R32sM32d arity-error formatter. It receives the formatted message
    /// and always throws, so its declared return type is never actually produced.
    /// </summary>
    [System.Serializable]
    internal class ThrowR32Error2 : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R32sM32d> {
        internal ThrowR32Error2() {
        }
        public override X64instr.I_R32sM32d Invoke(string message) {
            // The exception is a plain System.Exception carrying the formatted text, with no inner
            // exception.
            throw new System.Exception(message);
        }
    }
    /// <summary>
    /// Last link of the R32 error-message chain. It forwards the JSON value, the %A argument, to
    /// the stage that formats and throws.
    /// </summary>
    [System.Serializable]
    internal class R32Closure : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d> Inner4;
        internal R32Closure(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d> inner4) {
            this.Inner4 = inner4;
        }
        /// <summary>
        /// Supplying this value completes the message, so this call throws instead of returning.
        /// </summary>
        public override X64instr.I_R32sM32d Invoke(DataFormats.JSON.Value value) {
            return this.Inner4.Invoke(value);
        }
    }
    /// <summary>
    /// Receives the expected element count, the second %d slot, then wraps what remains in
    /// R32Closure.
    /// </summary>
    [System.Serializable]
    internal class R32IntClosure : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>> Inner3;
        internal R32IntClosure(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>> inner3) {
            this.Inner3 = inner3;
        }
        /// <summary>
        /// In R32ParseFunc the value passed here is arity + 1.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d> Invoke(int expected) {
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d> next = this.Inner3.Invoke(expected);
            return new AstIO.R32Closure(next);
        }
    }
    /// <summary>
    /// Receives the actual element count, the first %d, and passes the remainder to R32IntClosure.
    /// </summary>
    [System.Serializable]
    internal class R32IntPairClosure : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>> Inner2;
        internal R32IntPairClosure(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>> inner2) {
            this.Inner2 = inner2;
        }
        /// <summary>
        /// In R32ParseFunc the value passed here is x.Length.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>> Invoke(int actual) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>> next = this.Inner2.Invoke(actual);
            return new AstIO.R32IntClosure(next);
        }
    }
    /// <summary>
    /// Entry link of the R32 message chain. It accepts the case name for %s.
    /// </summary>
    [System.Serializable]
    internal class R32StringClosure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>>> Inner1;
        internal R32StringClosure(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>>> inner1) {
            this.Inner1 = inner1;
        }
        /// <summary>
        /// Applies the name and returns R32IntPairClosure, which expects the two counts next.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>> Invoke(string name) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>> next = this.Inner1.Invoke(name);
            return new AstIO.R32IntPairClosure(next);
        }
    }
    /// <summary>
    /// Same dispatch as the R16 parser, but for X64instr.I_R32sM32d. The case table decides both
    /// the required arity and the function that builds the case.
    /// </summary>
    [System.Serializable]
    internal class R32ParseFunc : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d> {
        /// <summary>
        /// Maps each case name to its argument count and its builder. The three factories above
        /// take no JSON arguments, so entries using them would be registered with arity 0.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>> CaseTable;
        internal R32ParseFunc(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>> caseTable) {
            this.CaseTable = caseTable;
        }
        /// <summary>
        /// Accepts a bare string for a nullary case, or a tagged array whose first element names
        /// the case.
        /// </summary>
        public override X64instr.I_R32sM32d Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value tag;
            if (x.IsString) {
                tag = x;
            } else {
                // For non-string values, element 0 is taken as the tag.
                tag = x[0];
            }
            string caseName = DataFormats.JSON.String_of_Value(tag);
            // An unknown name throws KeyNotFoundException from the Dictionary, not the formatted
            // arity message.
            System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>> entry = this.CaseTable[caseName];
            int arity = entry.Item1;
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d> parser = entry.Item2;
            // True only for the bare-string form of a zero-argument case. Arrays always go through
            // the length comparison.
            bool nullaryString;
            if (x.IsString) {
                nullaryString = arity == 0;
            } else {
                nullaryString = false;
            }
            bool arityMatches;
            if (nullaryString) {
                arityMatches = true;
            } else {
                // Requires one slot for the tag plus one per argument. For example, ["Movl"] has
                // Length 1 and matches arity 0.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches) {
                // The whole value, tag included, goes to the case builder.
                return parser.Invoke(x);
            }
            // Creates the wrong-arity formatter wired to ThrowR32Error2, so finishing the message
            // raises System.Exception.
            Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R32sM32d, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>>>>(new AstIO.ThrowR32Error2(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R32sM32d, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R32sM32d.%s: wrong arity: got %d expected %d (%A)"));
            // Supplies the case name, actual length, expected length and the value in one call.
            // For example, ["Movl", 5] reports got 2 expected 1 and then throws.
            return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R32sM32d>(new AstIO.R32StringClosure(formatter), caseName, x.Length, arity + 1, x);
        }
    }
    /// <summary>
    /// Builds the Iargs_S_D record for an R32 source and an M32 destination from the object members
    /// "S" and "D".
    /// </summary>
    [System.Serializable]
    internal class R32ArgsFunc : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.R32, X64instr.M32>> {
        /// <summary>
        /// Parses the "S" member into an X64instr.R32.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R32> SourceReg32Parser;
        /// <summary>
        /// Parses the "D" member into an X64instr.M32.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32> DestMem32Parser;
        internal R32ArgsFunc(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R32> sourceReg32Parser, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32> destMem32Parser) {
            this.SourceReg32Parser = sourceReg32Parser;
            this.DestMem32Parser = destMem32Parser;
        }
        public override X64instr.Iargs_S_D<X64instr.R32, X64instr.M32> Invoke(DataFormats.JSON.Value x) {
            // "S" is parsed before "D", so a bad source is reported first.
            return new X64instr.Iargs_S_D<X64instr.R32, X64instr.M32>(this.SourceReg32Parser.Invoke(x["S"]), this.DestMem32Parser.Invoke(x["D"]));
        }
    }
    /// <summary>
    /// Returns Movq whatever JSON it is given.
    /// </summary>
    [System.Serializable]
    internal class MovqFactory : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d> {
        internal MovqFactory() {
        }
        public override X64instr.I_R64sM64d Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R64sM64d.Movq;
        }
    }
    /// <summary>
    /// Returns the Movbeq case without inspecting x.
    /// </summary>
    [System.Serializable]
    internal class MovbeqFactory : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d> {
        internal MovbeqFactory() {
        }
        public override X64instr.I_R64sM64d Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R64sM64d.Movbeq;
        }
    }
    /// <summary>
    /// Yields Movntiq. The argument is unused.
    /// </summary>
    [System.Serializable]
    internal class MovntiqFactory : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d> {
        internal MovntiqFactory() {
        }
        public override X64instr.I_R64sM64d Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R64sM64d.Movntiq;
        }
    }
    /// <summary>
    /// The printf continuation for I_R64sM64d arity errors. It always throws the formatted message
    /// as System.Exception.
    /// </summary>
    [System.Serializable]
    internal class ThrowR64Error : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R64sM64d> {
        internal ThrowR64Error() {
        }
        public override X64instr.I_R64sM64d Invoke(string message) {
            throw new System.Exception(message);
        }
    }
    /// <summary>
    /// Last stage of the R64 message chain. It forwards the JSON value that fills %A.
    /// </summary>
    [System.Serializable]
    internal class R64Closure : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d> Inner4;
        internal R64Closure(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d> inner4) {
            this.Inner4 = inner4;
        }
        /// <summary>
        /// This call completes the formatted message, so control leaves by exception.
        /// </summary>
        public override X64instr.I_R64sM64d Invoke(DataFormats.JSON.Value value) {
            return this.Inner4.Invoke(value);
        }
    }
    /// <summary>
    /// Takes the expected count, arity + 1, and wraps the remaining stage in R64Closure.
    /// </summary>
    [System.Serializable]
    internal class R64IntClosure : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>> Inner3;
        internal R64IntClosure(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>> inner3) {
            this.Inner3 = inner3;
        }
        /// <summary>
        /// Applies the second %d before the JSON value.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d> Invoke(int expected) {
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d> next = this.Inner3.Invoke(expected);
            return new AstIO.R64Closure(next);
        }
    }
    /// <summary>
    /// Takes the actual count, x.Length, and continues with R64IntClosure.
    /// </summary>
    [System.Serializable]
    internal class R64IntPairClosure : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>> Inner2;
        internal R64IntPairClosure(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>> inner2) {
            this.Inner2 = inner2;
        }
        /// <summary>
        /// Applies the first %d and hands the rest to R64IntClosure.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>> Invoke(int actual) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>> next = this.Inner2.Invoke(actual);
            return new AstIO.R64IntClosure(next);
        }
    }
    /// <summary>
    /// First stage of the R64 message chain. It takes the case name for %s.
    /// </summary>
    [System.Serializable]
    internal class R64StringClosure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>>> Inner1;
        internal R64StringClosure(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>>> inner1) {
            this.Inner1 = inner1;
        }
        /// <summary>
        /// After the name, two integer stages follow, then the value.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>> Invoke(string name) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>> next = this.Inner1.Invoke(name);
            return new AstIO.R64IntPairClosure(next);
        }
    }
    /// <summary>
    /// Decodes X64instr.I_R64sM64d from JSON. It has the same shape rules as the 16-bit and 32-bit
    /// versions.
    /// </summary>
    [System.Serializable]
    internal class R64ParseFunc : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d> {
        /// <summary>
        /// Pairs each case name with its argument count and the builder that receives the full JSON
        /// value.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>> CaseTable;
        internal R64ParseFunc(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>> caseTable) {
            this.CaseTable = caseTable;
        }
        /// <summary>
        /// Accepts a bare string when the named case takes no arguments, or otherwise an array of
        /// the tag followed by its arguments.
        /// </summary>
        public override X64instr.I_R64sM64d Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value tag;
            if (x.IsString) {
                tag = x;
            } else {
                tag = x[0];
            }
            string caseName = DataFormats.JSON.String_of_Value(tag);
            // A name that is not registered throws from the Dictionary lookup.
            System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>> entry = this.CaseTable[caseName];
            int arity = entry.Item1;
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d> parser = entry.Item2;
            bool nullaryString;
            // Only a string that names a nullary case bypasses the length test.
            if (x.IsString) {
                nullaryString = arity == 0;
            } else {
                nullaryString = false;
            }
            bool arityMatches;
            if (nullaryString) {
                arityMatches = true;
            } else {
                // For example, arity 0 needs Length 1 and arity 2 needs Length 3.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches) {
                // Builders get the full value and index their arguments from position 1.
                return parser.Invoke(x);
            }
            // Builds the formatter whose continuation, ThrowR64Error, turns the finished message
            // into a System.Exception.
            Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R64sM64d, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>>>>(new AstIO.ThrowR64Error(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R64sM64d, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R64sM64d.%s: wrong arity: got %d expected %d (%A)"));
            // Fills name, actual length, expected length and value, and so throws.
            return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R64sM64d>(new AstIO.R64StringClosure(formatter), caseName, x.Length, arity + 1, x);
        }
    }
    /// <summary>
    /// Reads an R64 source from "S" and an M64 destination from "D" into Iargs_S_D.
    /// </summary>
    [System.Serializable]
    internal class R64ArgsFunc : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.R64, X64instr.M64>> {
        /// <summary>
        /// Parser applied to x["S"].
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R64> SourceReg64Parser;
        /// <summary>
        /// Parser applied to x["D"].
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M64> DestMem64Parser;
        internal R64ArgsFunc(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R64> sourceReg64Parser, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M64> destMem64Parser) {
            this.SourceReg64Parser = sourceReg64Parser;
            this.DestMem64Parser = destMem64Parser;
        }
        public override X64instr.Iargs_S_D<X64instr.R64, X64instr.M64> Invoke(DataFormats.JSON.Value x) {
            // The source is parsed before the destination, so errors surface in that order.
            return new X64instr.Iargs_S_D<X64instr.R64, X64instr.M64>(this.SourceReg64Parser.Invoke(x["S"]), this.DestMem64Parser.Invoke(x["D"]));
        }
    }
    /// <summary>
    /// Returns the Xaddb case for I_R8dsR8ds and never reads x.
    /// </summary>
    [System.Serializable]
    internal class XaddbFactory : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds> {
        internal XaddbFactory() {
        }
        public override X64instr.I_R8dsR8ds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R8dsR8ds.Xaddb;
        }
    }
    /// <summary>
    /// Returns Xchgb without examining the JSON input.
    /// </summary>
    [System.Serializable]
    internal class XchgbFactory : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds> {
        internal XchgbFactory() {
        }
        public override X64instr.I_R8dsR8ds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R8dsR8ds.Xchgb;
        }
    }
}
