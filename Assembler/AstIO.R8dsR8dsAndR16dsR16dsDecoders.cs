/*
 * Decodes JSON values into register-pair instruction cases at byte, word and dword width, as F#
 * function objects with one set of classes per width. The arity checkers look up the case name,
 * given as a bare JSON string or as element 0 of an array, in a dictionary of (argument count,
 * parser) pairs. When the shape fits, the checker passes the whole JSON value to that parser. When
 * it does not, the checker builds an error message with F# printf through a chain of
 * single-argument wrappers and throws. Separate helpers read a "DS1"/"DS2" object into a pair of
 * registers, or return a fixed case whatever the input.
 */
using System;
using System.Collections.Generic;

public static partial class AstIO {
    internal class R8ErrorFunc : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R8dsR8ds> {
        internal R8ErrorFunc() {}
        public override X64instr.I_R8dsR8ds Invoke(string message) {
            throw new Exception(message);
        }
    }
    
    /// <summary>
    /// Last link of the printf chain: it applies the wrapped function to the JSON value, which
    /// fills the fourth format slot (%A). Formatting then completes and the error continuation
    /// runs.
    /// </summary>
    internal class R8ValueForwarder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds> Target;
        internal R8ValueForwarder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds> target) {
            this.Target = target;
        }
        /// <summary>
        /// Returns whatever the target returns, so with the formatter behind it this call ends by
        /// throwing.
        /// </summary>
        public override X64instr.I_R8dsR8ds Invoke(DataFormats.JSON.Value arg40) {
            return Target.Invoke(arg40);
        }
    }
    
    /// <summary>
    /// Takes the third format argument, the expected element count, and wraps the remaining
    /// function so the JSON value can be applied next.
    /// </summary>
    internal class R8Partial1 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>> Target;
        internal R8Partial1(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>> target) {
            this.Target = target;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds> Invoke(int arg30) {
            // Applying the expected count yields a function of the JSON value, which is wrapped
            // once more before returning.
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds> inner = this.Target.Invoke(arg30);
            return new AstIO.R8ValueForwarder(inner);
        }
    }
    
    /// <summary>
    /// Takes the second format argument, the element count actually found, and passes the rest of
    /// the chain on to R8Partial1.
    /// </summary>
    internal class R8Partial22 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>> Target;
        internal R8Partial22(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>> target) {
            this.Target = target;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>> Invoke(int arg20) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>> inner = this.Target.Invoke(arg20);
            return new AstIO.R8Partial1(inner);
        }
    }
    
    /// <summary>
    /// Head of the chain: takes the case name for %s, and each later wrapper consumes one more
    /// argument in format order.
    /// </summary>
    internal class R8Partial3 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>>> Target;
        internal R8Partial3(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>>> target) {
            this.Target = target;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>> Invoke(string arg10) {
            // Applying the name yields the two-int, one-value remainder, wrapped as R8Partial22.
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>> inner = this.Target.Invoke(arg10);
            return new AstIO.R8Partial22(inner);
        }
    }
    
    /// <summary>
    /// Checks that a JSON value has the right number of elements for its case name before calling
    /// that case's parser.
    /// </summary>
    internal class R8ArityChecker : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds> {
        /// <summary>
        /// Maps each case name to its expected argument count and to the parser that decodes the
        /// full JSON value for that case.
        /// </summary>
        public Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>> M128_UCdict;
        internal R8ArityChecker(Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>> M128_UCdict) {
            this.M128_UCdict = M128_UCdict;
        }
        public override X64instr.I_R8dsR8ds Invoke(DataFormats.JSON.Value x) {
            // A bare string is itself the name; any other value is indexed, and its element 0 is
            // taken as the name.
            DataFormats.JSON.Value nameValue;
            if (x.IsString) {
                nameValue = x;
            } else {
                nameValue = x[0];
            }
            // Reduces the selected JSON value to the plain string used as the dictionary key.
            string name = DataFormats.JSON.String_of_Value(nameValue);
            // The Dictionary indexer throws KeyNotFoundException for an unknown name, so that
            // failure comes before any arity check.
            System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>> entry = this.M128_UCdict[name];
            int arity = entry.Item1;
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds> parser = entry.Item2;
            // Only a bare string whose case takes zero arguments counts as a bare name; arrays
            // never do.
            bool isBareName;
            if (x.IsString) {
                isBareName = arity == 0;
            } else {
                isBareName = false;
            }
            // In an array, element 0 holds the name, so the length must be arity + 1. For example,
            // arity 2 needs length 3, and arity 0 accepts a one-element array holding just the
            // name.
            bool arityMatches;
            if (isBareName) {
                arityMatches = true;
            } else {
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches) {
                // The parser receives the whole value, name element included, not just the
                // arguments.
                return parser.Invoke(x);
            }
            // PrintFormatToStringThen renders the format once all four arguments arrive and hands
            // the text to R8ErrorFunc, which throws.
            Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R8dsR8ds, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>>>>(new AstIO.R8ErrorFunc(), (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R8dsR8ds>) (new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsR8ds>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R8dsR8ds, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R8dsR8ds.%s: wrong arity: got %d expected %d (%A)")));
            // Feeds name, actual length, expected length and the value through the wrapper chain.
            // For example, arity 2 and an array of length 2 produces "got 2 expected 3". The call
            // never returns normally, because the continuation throws.
            return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R8dsR8ds>(new AstIO.R8Partial3(formatter), name, x.Length, arity + 1, x);
        }
    }
    
    /// <summary>
    /// Builds the two-register argument record from a JSON object's "DS1" and "DS2" fields,
    /// decoding both with the same byte-register parser.
    /// </summary>
    internal class R8PairArgs : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.R8, X64instr.R8>> {
        /// <summary>
        /// Decoder for one byte register, applied to each field in turn.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8> R8Parser;
        internal R8PairArgs(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8> r8Parser) {
            this.R8Parser = r8Parser;
        }
        public override X64instr.Iargs_DS_DS<X64instr.R8, X64instr.R8> Invoke(DataFormats.JSON.Value x) {
            // C# evaluates arguments left to right, so "DS1" is decoded first, and a failure there
            // surfaces before "DS2" is read.
            return new X64instr.Iargs_DS_DS<X64instr.R8, X64instr.R8>(this.R8Parser.Invoke(x["DS1"]), this.R8Parser.Invoke(x["DS2"]));
        }
    }
    
    /// <summary>
    /// Ignores its argument and always returns the Xaddw case, so a bare name and an array give the
    /// same result.
    /// </summary>
    internal class R16XaddwConst : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds> {
        internal R16XaddwConst() {}
        public override X64instr.I_R16dsR16ds Invoke(DataFormats.JSON.Value x) {
            // No field of x is read, so any JSON input gives this one fixed value.
            return X64instr.I_R16dsR16ds.Xaddw;
        }
    }

    /// <summary>
    /// Like R16XaddwConst, it never reads x and always returns the Xchgw case.
    /// </summary>
    internal class R16XchgwConst : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds> {
        internal R16XchgwConst() {}
        public override X64instr.I_R16dsR16ds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R16dsR16ds.Xchgw;
        }
    }

    /// <summary>
    /// Word-width counterpart of R8ErrorFunc: it throws the formatted message as an Exception and
    /// never returns.
    /// </summary>
    internal class R16ErrorFunc : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R16dsR16ds> {
        internal R16ErrorFunc() {}
        public override X64instr.I_R16dsR16ds Invoke(string message) {
            throw new Exception(message);
        }
    }
    
    /// <summary>
    /// Final word-width link: it supplies the JSON value for %A, which completes the message and
    /// triggers the throw.
    /// </summary>
    internal class R16ValueForwarder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds> Target;
        internal R16ValueForwarder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds> target) {
            this.Target = target;
        }
        public override X64instr.I_R16dsR16ds Invoke(DataFormats.JSON.Value arg40) {
            return Target.Invoke(arg40);
        }
    }
    
    /// <summary>
    /// Consumes the expected element count (arity + 1) and wraps the remaining function in
    /// R16ValueForwarder.
    /// </summary>
    internal class R16Partial12 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>> Target;
        internal R16Partial12(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>> target) {
            this.Target = target;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds> Invoke(int arg30) {
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds> inner = this.Target.Invoke(arg30);
            return new AstIO.R16ValueForwarder(inner);
        }
    }
    
    /// <summary>
    /// Consumes the actual element count and passes the remainder to R16Partial12, keeping the
    /// order of the format string.
    /// </summary>
    internal class R16Partial22 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>> Target;
        internal R16Partial22(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>> target) {
            this.Target = target;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>> Invoke(int arg20) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>> inner = this.Target.Invoke(arg20);
            return new AstIO.R16Partial12(inner);
        }
    }
    
    /// <summary>
    /// Consumes the case name for %s and starts the word-width chain of partial applications.
    /// </summary>
    internal class R16Partial3 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>>> Target;
        internal R16Partial3(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>>> target) {
            this.Target = target;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>> Invoke(string arg10) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>> inner = this.Target.Invoke(arg10);
            return new AstIO.R16Partial22(inner);
        }
    }

    /// <summary>
    /// Word-width arity check, with the same rules as the byte version but looking names up in
    /// M130_UCdict.
    /// </summary>
    internal class R16ArityChecker : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds> {
        /// <summary>
        /// Case name mapped to its (argument count, parser) pair for word-register instructions.
        /// </summary>
        public Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>> M130_UCdict;
        internal R16ArityChecker(Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>> M130_UCdict) {
            this.M130_UCdict = M130_UCdict;
        }
        public override X64instr.I_R16dsR16ds Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value nameValue;
            // Selects the name from the string itself or from array element 0, so the name must
            // come first in an array.
            if (x.IsString) {
                nameValue = x;
            } else {
                nameValue = x[0];
            }
            string name = DataFormats.JSON.String_of_Value(nameValue);
            // An unknown name throws from the Dictionary indexer before the shape is examined.
            System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>> entry = this.M130_UCdict[name];
            int arity = entry.Item1;
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds> parser = entry.Item2;
            bool isBareName;
            // A bare string is accepted outright only when its case takes no arguments.
            if (x.IsString) {
                isBareName = arity == 0;
            } else {
                isBareName = false;
            }
            bool arityMatches;
            if (isBareName) {
                arityMatches = true;
            } else {
                // Example: arity 1 accepts a two-element array, and a three-element one goes to
                // the error path with "got 3 expected 2".
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches) {
                // On a match, the case parser gets the full value and decodes its own arguments.
                return parser.Invoke(x);
            }
            // Builds a formatter whose continuation is R16ErrorFunc, so completing the message
            // throws instead of returning text.
            Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R16dsR16ds, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>>>>(new AstIO.R16ErrorFunc(), (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R16dsR16ds>) (new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsR16ds>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R16dsR16ds, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R16dsR16ds.%s: wrong arity: got %d expected %d (%A)")));
            // Applies name, actual length, expected length and value in turn; the throw inside the
            // chain ends the call.
            return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R16dsR16ds>(new AstIO.R16Partial3(formatter), name, x.Length, arity + 1, x);
        }
    }
    
    /// <summary>
    /// Word-width counterpart of R8PairArgs: it reads "DS1" and "DS2" from a JSON object and
    /// decodes each as a word register.
    /// </summary>
    internal class R16PairArgs : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.R16, X64instr.R16>> {
        /// <summary>
        /// Single word-register decoder, shared by both fields.
        /// </summary>
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R16> R16Parser;
        internal R16PairArgs(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R16> r16Parser) {
            this.R16Parser = r16Parser;
        }
        public override X64instr.Iargs_DS_DS<X64instr.R16, X64instr.R16> Invoke(DataFormats.JSON.Value x) {
            // "DS1" is evaluated and decoded before "DS2" because C# evaluates constructor
            // arguments left to right.
            return new X64instr.Iargs_DS_DS<X64instr.R16, X64instr.R16>(this.R16Parser.Invoke(x["DS1"]), this.R16Parser.Invoke(x["DS2"]));
        }
    }
    
    /// <summary>
    /// Returns the Xaddl case without reading its argument, so any JSON value maps to this dword
    /// case.
    /// </summary>
    internal class R32XaddlConst : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds> {
        internal R32XaddlConst() {}
        public override X64instr.I_R32dsR32ds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R32dsR32ds.Xaddl;
        }
    }

    /// <summary>
    /// Returns the Xchgl case unconditionally; the JSON argument is unused.
    /// </summary>
    internal class R32XchglConst : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds> {
        internal R32XchglConst() {}
        public override X64instr.I_R32dsR32ds Invoke(DataFormats.JSON.Value x) {
            return X64instr.I_R32dsR32ds.Xchgl;
        }
    }

    /// <summary>
    /// Dword-width error continuation: the formatted arity message becomes an Exception, and no
    /// value is ever returned.
    /// </summary>
    internal class R32ErrorFunc : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R32dsR32ds> {
        internal R32ErrorFunc() {}
        public override X64instr.I_R32dsR32ds Invoke(string message) {
            throw new Exception(message);
        }
    }
    
    /// <summary>
    /// Applies the last format argument (%A) for the dword chain, which completes the message and
    /// reaches R32ErrorFunc.
    /// </summary>
    internal class R32ValueForwarder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds> Target;
        internal R32ValueForwarder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds> target) {
            this.Target = target;
        }
        public override X64instr.I_R32dsR32ds Invoke(DataFormats.JSON.Value arg40) {
            return Target.Invoke(arg40);
        }
    }
    
    /// <summary>
    /// Takes the expected count (arity + 1) and wraps what remains in R32ValueForwarder.
    /// </summary>
    internal class R32Partial12 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>> Target;
        internal R32Partial12(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>> target) {
            this.Target = target;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds> Invoke(int arg30) {
            // The inner function returned here expects only the JSON value.
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds> inner = this.Target.Invoke(arg30);
            return new AstIO.R32ValueForwarder(inner);
        }
    }
    
    /// <summary>
    /// Takes the actual element count, the second argument in the format string, and passes on to
    /// R32Partial12.
    /// </summary>
    internal class R32Partial22 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>>> Target;
        internal R32Partial22(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>>> target) {
            this.Target = target;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>> Invoke(int arg20) {
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>> inner = this.Target.Invoke(arg20);
            return new AstIO.R32Partial12(inner);
        }
    }
    
    /// <summary>
    /// Entry of the dword chain: it takes the case name for %s, and the three later wrappers
    /// consume the other arguments in order.
    /// </summary>
    internal class R32Partial3 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>>>> Target;
        internal R32Partial3(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>>>> target) {
            this.Target = target;
        }
        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>>> Invoke(string arg10) {
            // Wraps the remaining function so the next application is the int count of found
            // elements.
            Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>>> inner = this.Target.Invoke(arg10);
            return new AstIO.R32Partial22(inner);
        }
    }
    
    internal partial class R32ArityChecker : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds> {
        /// <summary>
        /// Dword-width table of case name to (argument count, parser), playing the same role as
        /// M128_UCdict and M130_UCdict.
        /// </summary>
        public Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>>> M132_UCdict;
        /// <summary>
        /// Stores the reference it is given, so later changes to that dictionary are seen by this
        /// checker.
        /// </summary>
        internal R32ArityChecker(Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsR32ds>>> M132_UCdict) {
            this.M132_UCdict = M132_UCdict;
        }
    }
}
