/*
 * Decodes JSON values into the X64instr instruction cases for the 8-, 16- and 32-bit register
 * groups, each decoder being a curried F# function object. A case parser takes either a bare
 * string or an array whose element 0 is the case name. It looks that name up in a dictionary of
 * (argument count, builder) pairs, checks the arity, and passes the whole value to the builder.
 * Builders for cases that carry a literal read the "K" field of element 1; builders for cases
 * without arguments return a fixed case. On an arity mismatch the parser builds an error message
 * through a chain of wrappers, one per format placeholder, whose last step in the 16- and 32-bit
 * groups throws the message as an exception.
 */
using System;
using System.Collections.Generic;

public static partial class AstIO
{
    internal partial class R8PartialApply3 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>>> {
        /// <summary>
        /// Receives the first %d value, the element count actually found, and passes it to Inner.
        /// It wraps what remains in R8PartialApply2 so the next integer goes through the same kind
        /// of pass-through.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>> Invoke(int arg20) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>> res = Inner.Invoke(arg20); return new R8PartialApply2(res);
        }
    }
    /// <summary>
    /// Entry of the 8-bit error chain. R8CaseParser builds it around the curried formatter from
    /// PrintFormatToStringThen, and InvokeFast then feeds it the case name, the two counts and the
    /// offending value in turn.
    /// </summary>
    [System.Serializable]
    internal class R8ErrorFormatter : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>>>> {
        /// <summary>
        /// The curried formatter that still expects all four placeholder values; it is hidden from
        /// debugger views.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] 
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>>>> Inner;
        /// <summary>
        /// Stores the formatter by reference; nothing is applied until Invoke receives the case
        /// name.
        /// </summary>
        internal R8ErrorFormatter(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>>>> Inner) { this.Inner = Inner; }
        /// <summary>
        /// This is the first step of the curried error path. It takes the case name for %s, then
        /// hands back R8PartialApply3 for the two counts. The order of wrappers must match the
        /// placeholder order %s, %d, %d, %A in the format string.
        /// </summary>
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>>> Invoke(string arg10) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>>> res = Inner.Invoke(arg10); return new R8PartialApply3(res);
        }
    }
    /// <summary>
    /// Decoder for I_R8s union cases. A case without arguments may come as a bare string "Name",
    /// and a case with n arguments comes as an array ["Name", arg1, ..., argn].
    /// </summary>
    [System.Serializable]
    internal class R8CaseParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s> {
        /// <summary>
        /// Maps each case name to its argument count (the name itself not counted) and to the
        /// builder that decodes that case. The constructor keeps the reference it is given, so
        /// later changes to that dictionary are seen here.
        /// </summary>
        public Dictionary<string,Tuple<int,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>>> M76_UCdict;
        internal R8CaseParser(Dictionary<string,Tuple<int,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>>> M76_UCdict) {
            this.M76_UCdict = M76_UCdict;
        }
        public override X64instr.I_R8s Invoke(DataFormats.JSON.Value x) {
            // A bare string is the case name itself; otherwise element 0 of the array holds the
            // name.
            string uc = DataFormats.JSON.String_of_Value(x.IsString? x : x[0]);
            // The Dictionary indexer throws KeyNotFoundException for an unknown case name, before
            // any arity check runs.
            Tuple<int,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>> match_with_uccons = M76_UCdict[uc];
            int args = match_with_uccons.Item1;
            // The builder receives the whole value, name included, so builders read their
            // arguments from index 1 onward.
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s> id = match_with_uccons.Item2;
            // Accepts a bare string only for a case without arguments, or an array of exactly args
            // + 1 elements. For a one-argument case, ["Name", {...}] passes because 2 = 1 + 1, and
            // ["Name"] alone is also accepted for a case without arguments because 1 = 0 + 1. Any
            // other length goes to the error path, which is fed the name, the actual length, args
            // + 1 and the value, matching %s, %d, %d, %A.
            if ((x.IsString&&args == 0)||x.Length == args + 1) return id.Invoke(x);
            else return Microsoft.FSharp.Core.FSharpFunc<string,int>.InvokeFast<int,DataFormats.JSON.Value,X64instr.I_R8s>(new R8ErrorFormatter(Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R8s, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>>>>>(new R8ParseError(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8s>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R8s, Tuple<string,int,int,DataFormats.JSON.Value>>("parse error X64instr.I_R8s.%s: wrong arity: got %d expected %d (%A)")))
            ,uc,x.Length,(args + 1),x);
        }
    }
    /// <summary>
    /// Builds the single-source argument record for 8-bit registers from the "S" field of a JSON
    /// object; other fields are not read.
    /// </summary>
    [System.Serializable]
    internal class R8SourceArgs : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S<X64instr.R8>> {
        /// <summary>
        /// Decodes the "S" field into an R8; it is supplied by whoever builds this reader.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8> ValueReader;
        internal R8SourceArgs(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8> ValueReader) {
            this.ValueReader = ValueReader;
        }
        public override X64instr.Iargs_S<X64instr.R8> Invoke(DataFormats.JSON.Value x) {
            return new X64instr.Iargs_S<X64instr.R8>(ValueReader.Invoke(x["S"]));
        }
    }
    /// <summary>
    /// Builder for Btw. The case parser has already matched the name, so element 0 is ignored;
    /// element 1 must be an object whose "K" field LiteralReader turns into an Iexpr, which is then
    /// wrapped in Lit.
    /// </summary>
    [System.Serializable]
    internal class R16BtwBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> {
        /// <summary>
        /// Turns the "K" JSON field into an Iexpr; any failure it raises propagates out of the case
        /// parser unchanged.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralReader;
        internal R16BtwBuilder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralReader) {
            this.LiteralReader = LiteralReader;
        }
        public override X64instr.I_R16s Invoke(DataFormats.JSON.Value x) {
            // Index 1 is the first argument after the case name; the case parser's arity check
            // ensures it exists when the dictionary lists one argument for this case.
            DataFormats.JSON.Value arg = x[1];
            return X64instr.I_R16s.NewBtw(new X64instr.Lit(LiteralReader.Invoke(arg["K"])));
        }
    }
    /// <summary>
    /// Decodes exactly as the Btw builder does, but produces the Cmpw case.
    /// </summary>
    [System.Serializable]
    internal class R16CmpwBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralReader;
        internal R16CmpwBuilder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralReader) {
            this.LiteralReader = LiteralReader;
        }
        public override X64instr.I_R16s Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value arg = x[1];
            return X64instr.I_R16s.NewCmpw(new X64instr.Lit(LiteralReader.Invoke(arg["K"])));
        }
    }
    /// <summary>
    /// Ignores its input and returns the Divw case value; checking that no arguments were given is
    /// left to the case parser.
    /// </summary>
    [System.Serializable]
    internal class R16DivwBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> {
        internal R16DivwBuilder() {
        }
        public override X64instr.I_R16s Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R16s.Divw;
        }
    }
    /// <summary>
    /// Like the Divw builder, returns the fixed Idivw case whatever value it receives.
    /// </summary>
    [System.Serializable]
    internal class R16IdivwBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> {
        internal R16IdivwBuilder() {
        }
        public override X64instr.I_R16s Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R16s.Idivw;
        }
    }
    /// <summary>
    /// Returns the fixed Imulw case; the JSON value is not read.
    /// </summary>
    [System.Serializable]
    internal class R16ImulwBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> {
        internal R16ImulwBuilder() {
        }
        public override X64instr.I_R16s Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R16s.Imulw;
        }
    }
    /// <summary>
    /// Returns the fixed Mulw case; the JSON value is not read.
    /// </summary>
    [System.Serializable]
    internal class R16MulwBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> {
        internal R16MulwBuilder() {
        }
        public override X64instr.I_R16s Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R16s.Mulw;
        }
    }
    /// <summary>
    /// Returns the fixed Pushw case; the JSON value is not read.
    /// </summary>
    [System.Serializable]
    internal class R16PushwBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> {
        internal R16PushwBuilder() {
        }
        public override X64instr.I_R16s Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R16s.Pushw;
        }
    }
    /// <summary>
    /// Decodes the literal from element 1's "K" field as the Btw builder does, producing the Testw
    /// case.
    /// </summary>
    [System.Serializable]
    internal class R16TestwBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralReader;
        internal R16TestwBuilder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralReader) {
            this.LiteralReader = LiteralReader;
        }
        public override X64instr.I_R16s Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value arg = x[1];
            return X64instr.I_R16s.NewTestw(new X64instr.Lit(LiteralReader.Invoke(arg["K"])));
        }
    }
    /// <summary>
    /// Returns the fixed Nopw case; the JSON value is not read.
    /// </summary>
    [System.Serializable]
    internal class R16NopwBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> {
        internal R16NopwBuilder() {
        }
        public override X64instr.I_R16s Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R16s.Nopw;
        }
    }
    /// <summary>
    /// Last continuation of the 16-bit error chain: the fully formatted message becomes a plain
    /// Exception, so the declared I_R16s result is never produced.
    /// </summary>
    [System.Serializable]
    internal class ThrowR16Error : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R16s> {
        internal ThrowR16Error() {
        }
        /// <summary>
        /// The message already has every placeholder filled, for example "parse error
        /// X64instr.I_R16s.Name: wrong arity: got 3 expected 2 (...)" for a three-element array
        /// given to a one-argument case.
        /// </summary>
        public override X64instr.I_R16s Invoke(string message) {
            throw new Exception(message);
        }
    }
    /// <summary>
    /// Last wrapper in the 16-bit error chain. It receives the value for %A and returns whatever
    /// Inner yields, which on this path means the exception from ThrowR16Error.
    /// </summary>
    [System.Serializable]
    internal class R16ArityOneClosure : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] 
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> Inner;
        internal R16ArityOneClosure(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> Inner) { this.Inner = Inner; }
        public override X64instr.I_R16s Invoke(DataFormats.JSON.Value arg40) {
            return Inner.Invoke(arg40); 
        }
    }
    /// <summary>
    /// Receives the second %d, the expected element count args + 1, and wraps the rest in
    /// R16ArityOneClosure for the %A value.
    /// </summary>
    [System.Serializable]
    internal class R16Partial1 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] 
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>> Inner;
        internal R16Partial1(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>> Inner) { this.Inner = Inner; }
        public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> Invoke(int arg30) {
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> res = Inner.Invoke(arg30); return new R16ArityOneClosure(res);
        }
    }
    /// <summary>
    /// Receives the first %d, the element count actually found, and hands the rest to R16Partial1.
    /// </summary>
    [System.Serializable]
    internal class R16Partial2 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] 
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>>> Inner;
        internal R16Partial2(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>>> Inner) { this.Inner = Inner; }
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>> Invoke(int arg20) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>> res = Inner.Invoke(arg20); return new R16Partial1(res);
        }
    }
    /// <summary>
    /// Receives the %s case name. The wrappers run in the order R16ErrorFormatter, R16Partial2,
    /// R16Partial1, R16ArityOneClosure, which must stay aligned with %s, %d, %d, %A in the format
    /// string.
    /// </summary>
    [System.Serializable]
    internal class R16ErrorFormatter : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] 
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>>>> Inner;
        internal R16ErrorFormatter(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>>>> Inner) { this.Inner = Inner; }
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>>> Invoke(string arg10) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>>> res = Inner.Invoke(arg10); return new R16Partial2(res);
        }
    }
    /// <summary>
    /// Decoder for I_R16s union cases. It follows the same name lookup and arity rule as the 8-bit
    /// parser, but its error chain ends in ThrowR16Error.
    /// </summary>
    [System.Serializable]
    internal class R16CaseParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> {
        /// <summary>
        /// Case name to (argument count, builder). Builders such as the Btw builder expect their
        /// argument at index 1, so their entry needs a count of 1 for the arity check to protect
        /// that access.
        /// </summary>
        public Dictionary<string,Tuple<int,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>>> M78_UCdict;
        internal R16CaseParser(Dictionary<string,Tuple<int,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>>> M78_UCdict) {
            this.M78_UCdict = M78_UCdict;
        }
        public override X64instr.I_R16s Invoke(DataFormats.JSON.Value x) {
            // The name comes from the string itself or from element 0 of the array.
            string uc = DataFormats.JSON.String_of_Value(x.IsString? x : x[0]);
            // An unknown name fails here with KeyNotFoundException rather than with the formatted
            // arity message.
            Tuple<int,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>> match_with_uccons = M78_UCdict[uc];
            int args = match_with_uccons.Item1;
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s> id = match_with_uccons.Item2;
            // Example: for a case listed with one argument, ["Name", {"K": ...}] has length 2 and
            // reaches the builder, while a three-element array fails with "got 3 expected 2". The
            // error branch never returns normally, because ThrowR16Error throws.
            if ((x.IsString&&args == 0)||x.Length == args + 1) return id.Invoke(x);
            else return Microsoft.FSharp.Core.FSharpFunc<string,int>.InvokeFast<int,DataFormats.JSON.Value,X64instr.I_R16s>(new R16ErrorFormatter(Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R16s, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>>>>>(new ThrowR16Error(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16s>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R16s, Tuple<string,int,int,DataFormats.JSON.Value>>("parse error X64instr.I_R16s.%s: wrong arity: got %d expected %d (%A)")))
            ,uc,x.Length,(args + 1),x);
        }
    }
    /// <summary>
    /// Builds the single-source argument record for 16-bit registers from the "S" field; other
    /// fields are not read.
    /// </summary>
    [System.Serializable]
    internal class R16SourceArgs : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S<X64instr.R16>> {
        /// <summary>
        /// Decodes the "S" field into an R16; it is supplied by whoever builds this reader.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R16> ValueReader;
        internal R16SourceArgs(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R16> ValueReader) {
            this.ValueReader = ValueReader;
        }
        public override X64instr.Iargs_S<X64instr.R16> Invoke(DataFormats.JSON.Value x) {
            return new X64instr.Iargs_S<X64instr.R16>(ValueReader.Invoke(x["S"]));
        }
    }
    /// <summary>
    /// Builder for Btl: reads the "K" field of element 1 through LiteralReader and wraps the
    /// resulting Iexpr in Lit. The case name at element 0 is not read here.
    /// </summary>
    [System.Serializable]
    internal class R32BtlBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> {
        /// <summary>
        /// Turns the "K" JSON field into an Iexpr for the 32-bit literal cases.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralReader;
        internal R32BtlBuilder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralReader) {
            this.LiteralReader = LiteralReader;
        }
        public override X64instr.I_R32s Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value arg = x[1];
            return X64instr.I_R32s.NewBtl(new X64instr.Lit(LiteralReader.Invoke(arg["K"])));
        }
    }
    /// <summary>
    /// Decodes the literal as the Btl builder does, producing the Cmpl case.
    /// </summary>
    [System.Serializable]
    internal class R32CmplBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralReader;
        internal R32CmplBuilder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralReader) {
            this.LiteralReader = LiteralReader;
        }
        public override X64instr.I_R32s Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value arg = x[1];
            return X64instr.I_R32s.NewCmpl(new X64instr.Lit(LiteralReader.Invoke(arg["K"])));
        }
    }
    /// <summary>
    /// Ignores its input and returns the fixed Divl case; any argument check belongs to the case
    /// parser.
    /// </summary>
    [System.Serializable]
    internal class R32DivlBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> {
        internal R32DivlBuilder() {
        }
        public override X64instr.I_R32s Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R32s.Divl;
        }
    }
    /// <summary>
    /// Returns the fixed Idivl case; the JSON value is not read.
    /// </summary>
    [System.Serializable]
    internal class R32IdivlBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> {
        internal R32IdivlBuilder() {
        }
        public override X64instr.I_R32s Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R32s.Idivl;
        }
    }
    /// <summary>
    /// Returns the fixed Imull case; the JSON value is not read.
    /// </summary>
    [System.Serializable]
    internal class R32ImullBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> {
        internal R32ImullBuilder() {
        }
        public override X64instr.I_R32s Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R32s.Imull;
        }
    }
    /// <summary>
    /// Returns the fixed Mull case; the JSON value is not read.
    /// </summary>
    [System.Serializable]
    internal class R32MullBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> {
        internal R32MullBuilder() {
        }
        public override X64instr.I_R32s Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R32s.Mull;
        }
    }
    /// <summary>
    /// Decodes the literal from element 1's "K" field as the Btl builder does, producing the Testl
    /// case.
    /// </summary>
    [System.Serializable]
    internal class R32TestlBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralReader;
        internal R32TestlBuilder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralReader) {
            this.LiteralReader = LiteralReader;
        }
        public override X64instr.I_R32s Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value arg = x[1];
            return X64instr.I_R32s.NewTestl(new X64instr.Lit(LiteralReader.Invoke(arg["K"])));
        }
    }
    /// <summary>
    /// Returns the fixed Nopl case; the JSON value is not read.
    /// </summary>
    [System.Serializable]
    internal class R32NoplBuilder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> {
        internal R32NoplBuilder() {
        }
        public override X64instr.I_R32s Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R32s.Nopl;
        }
    }
    /// <summary>
    /// Last continuation of the 32-bit error chain: it throws the formatted arity message as a
    /// plain Exception and so never yields an I_R32s.
    /// </summary>
    [System.Serializable]
    internal class ThrowR32Error : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R32s> {
        internal ThrowR32Error() {
        }
        public override X64instr.I_R32s Invoke(string message) {
            throw new Exception(message);
        }
    }
    /// <summary>
    /// Receives the value for %A, the last placeholder, and returns what Inner produces, which on
    /// the error path means the exception.
    /// </summary>
    [System.Serializable]
    internal class R32ArityOneClosure : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] 
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> Inner;
        internal R32ArityOneClosure(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> Inner) { this.Inner = Inner; }
        public override X64instr.I_R32s Invoke(DataFormats.JSON.Value arg40) {
            return Inner.Invoke(arg40); 
        }
    }
    /// <summary>
    /// Receives the expected count args + 1 for the second %d and wraps the rest in
    /// R32ArityOneClosure.
    /// </summary>
    [System.Serializable]
    internal class R32Partial1 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] 
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>> Inner;
        internal R32Partial1(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>> Inner) { this.Inner = Inner; }
        public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> Invoke(int arg30) {
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> res = Inner.Invoke(arg30); return new R32ArityOneClosure(res);
        }
    }
    /// <summary>
    /// Receives the actual element count for the first %d and hands the rest to R32Partial1.
    /// </summary>
    [System.Serializable]
    internal class R32Partial2 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] 
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>>> Inner;
        internal R32Partial2(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>>> Inner) { this.Inner = Inner; }
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>> Invoke(int arg20) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>> res = Inner.Invoke(arg20); return new R32Partial1(res);
        }
    }
    /// <summary>
    /// Receives the %s case name and starts the 32-bit wrapper chain; the wrapper order must match
    /// %s, %d, %d, %A.
    /// </summary>
    [System.Serializable]
    internal class R32ErrorFormatter : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] 
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>>>> Inner;
        internal R32ErrorFormatter(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>>>> Inner) { this.Inner = Inner; }
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>>> Invoke(string arg10) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>>> res = Inner.Invoke(arg10); return new R32Partial2(res);
        }
    }
    [System.Serializable]
    internal partial class R32CaseParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s> {
        /// <summary>
        /// Case name to (argument count, builder) for I_R32s cases. The count excludes the name, so
        /// an array must have count + 1 elements.
        /// </summary>
        public Dictionary<string,Tuple<int,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>>> M80_UCdict;
        /// <summary>
        /// Keeps the dictionary reference it is given, so entries added to it later are visible
        /// when a case is decoded.
        /// </summary>
        internal R32CaseParser(Dictionary<string,Tuple<int,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32s>>> M80_UCdict) {
            this.M80_UCdict = M80_UCdict;
        }
    }
}
