/*
 * Turns JSON values into x64 instruction cases of three families, I_M128sXs, I_M8sXds and
 * I_M16sXds, plus the operand records they use. A dispatcher reads the case name from a JSON
 * value, looks up the expected payload count and parser in its CaseTable, checks the value's
 * length, and then calls that parser with the whole value. On a length mismatch it builds a
 * message with F# printf and throws. The message is assembled through a curried chain of binder
 * objects: name, actual length, expected length, then the value. Each family repeats the same set
 * of classes with its own result type.
 */
using Microsoft.FSharp.Core;
using DataFormats;
using System;
using System.Collections.Generic;
using Value = DataFormats.JSON.Value;

public static partial class AstIO
{  
    /// <summary>
    /// Parser for a case with no payload: it ignores the JSON value and always returns Vtestps.
    /// </summary>
    [Serializable]
    internal class VtestpsParser : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        internal VtestpsParser() {
        }
        public override X64instr.I_M128sXs Invoke(Value x) {
            return X64instr.I_M128sXs.Vtestps;
        }
    }
    
    /// <summary>
    /// Continuation for the printf error formatter. It takes the finished message and throws it as
    /// an Exception. Its result type only matches the format's final type, and it never returns.
    /// </summary>
    [Serializable]
    internal class ErrorThrower9 : FSharpFunc<string, X64instr.I_M128sXs>
    {
        internal ErrorThrower9() {
        } 
        public override X64instr.I_M128sXs Invoke(string message) {
            throw new Exception(message);
        }
    }
    
    /// <summary>
    /// Last link of the binder chain. It forwards the JSON value to the function left after the
    /// name and both lengths have been applied.
    /// </summary>
    [Serializable]
    internal class ArityOneWrapper : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, X64instr.I_M128sXs> Inner;
        internal ArityOneWrapper(FSharpFunc<Value, X64instr.I_M128sXs> inner) {
            this.Inner = inner;
        }
        public override X64instr.I_M128sXs Invoke(Value arg40) {
            return Inner.Invoke(arg40);
        }
    }
    
    /// <summary>
    /// Applies the second int, the expected length, and wraps what remains in ArityOneWrapper so
    /// only the value is left to supply.
    /// </summary>
    [Serializable]
    internal class IntArgBinder : FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>> Inner;
        internal IntArgBinder(FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>> inner) {
            this.Inner = inner;
        }
        public override FSharpFunc<Value, X64instr.I_M128sXs> Invoke(int arg30) {
            FSharpFunc<Value, X64instr.I_M128sXs> e = 
               this.Inner.Invoke(arg30);
            return new AstIO.ArityOneWrapper(e);
        }
    }
    
    /// <summary>
    /// Applies the first int, the actual length, and passes what remains on to IntArgBinder.
    /// </summary>
    [Serializable]
    internal class IntPairBinder : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>>>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>>> Inner;
        internal IntPairBinder(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>>> inner) {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>> Invoke(int arg20) {
            FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>> e = 
               this.Inner.Invoke(arg20);
            return new AstIO.IntArgBinder(e);
        }
    }
    
    /// <summary>
    /// Entry link of the error chain. It applies the case name and hands on to IntPairBinder, so
    /// InvokeFast can feed string, int, int and Value one after another.
    /// </summary>
    [Serializable]
    internal class NamedArgBinder : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>>>>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>>>> Inner;
        internal NamedArgBinder(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>>>> inner) {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>>> Invoke(string arg10) {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>>> e = 
               this.Inner.Invoke(arg10); 
            return new AstIO.IntPairBinder(e);
        }
    }
    
    /// <summary>
    /// Dispatches an I_M128sXs value written either as a bare tag string or as an array [tag,
    /// payload...].
    /// </summary>
    [Serializable]
    internal class NamedParserDispatch : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        /// <summary>
        /// Maps each case name to its payload count and its parser. A name missing from the table
        /// makes the Dictionary indexer throw KeyNotFoundException before any length check runs.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_M128sXs>>> CaseTable;
        internal NamedParserDispatch(Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_M128sXs>>> caseTable) {
            this.CaseTable = caseTable;
        }
        public override X64instr.I_M128sXs Invoke(Value x) {
            Value z;
            // A bare string is its own tag; otherwise the tag is element 0 of the array.
            if (x.IsString)
            {
                z = x;
            }
            else
            {
                z = x[0];
            } 
            string e = JSON.String_of_Value(z);
            Tuple<int, FSharpFunc<Value, X64instr.I_M128sXs>> i = 
              this.CaseTable[e]; 
            int m = i.Item1; 
            FSharpFunc<Value, X64instr.I_M128sXs> s = i.Item2; 
            // A bare string is accepted at once only when the case expects zero payload elements.
            // Any other shape must match on length below.
            bool w;
            if (x.IsString) {
                w = m == 0;
            }
            else {
                w = false;
            }
            bool bz; 
            if (w) {
                bz = true;
            }
            else { 
                // The array must hold the tag plus exactly m payload elements. For example, with m
                // = 1, ["Name", {...}] has length 2 and passes, while a length of 3 fails.
                bz = x.Length == m + 1;
            }
            if (bz) { 
                // The parser gets the whole value, tag included, so payload parsers index from 1
                // (for example x[1]).
                return s.Invoke(x);
            }
            else
            {
                // The format's four placeholders take the case name, the actual length, the
                // expected length m + 1 and the value printed with %A. The formatted string goes
                // to ErrorThrower9, which throws.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>>>> b =
                   PrintfModule.PrintFormatToStringThen<X64instr.I_M128sXs,
                    FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>>>>>(
                       new AstIO.ErrorThrower9(), 
                       new PrintfFormat<
                          FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128sXs>>>>,
                          Unit, string, X64instr.I_M128sXs, Tuple<string, int, int, Value>>(
                             "parse error X64instr.I_M128sXs.%s: wrong arity: got %d expected %d (%A)"));
                // Feeds all four format arguments through the binder chain. With m = 1 and an
                // array of length 3, the message reads "got 3 expected 2". This call ends in an
                // exception, not a returned case.
                return FSharpFunc<string, int>.InvokeFast<int, Value, X64instr.I_M128sXs>(new AstIO.NamedArgBinder(b), e, x.Length, m + 1, x);
            }
        }
    }
    
   
    /// <summary>
    /// Builds an Iargs_S_S record by parsing field "S1" as an M128 and field "S2" as an X, in that
    /// order.
    /// </summary>
    [Serializable]
    internal class TwoSourceArgsParser : FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.M128, X64instr.X>>
    {
        /// <summary>
        /// Parser applied to the "S2" field.
        /// </summary>
        public FSharpFunc<Value, X64instr.X> XParser;
        /// <summary>
        /// Parser applied to the "S1" field.
        /// </summary>
        public FSharpFunc<Value, X64instr.M128> M128Parser;
        internal TwoSourceArgsParser(FSharpFunc<Value, X64instr.X> xParser, FSharpFunc<Value, X64instr.M128> m128Parser) {
            this.XParser = xParser;
            this.M128Parser = m128Parser;
        }
        public override X64instr.Iargs_S_S<X64instr.M128, X64instr.X> Invoke(Value x) {
            return new X64instr.Iargs_S_S<X64instr.M128, X64instr.X>(M128Parser.Invoke(x["S1"]), XParser.Invoke(x["S2"])); 
        }
    }
    
    /// <summary>
    /// Parser for the payload of the Pinsrb case. It reads field "K" of the first payload element
    /// x[1], parses it as an Iexpr, wraps it in Lit and builds the case. It depends on the
    /// dispatcher's length check having ensured that x[1] exists.
    /// </summary>
    [Serializable]
    internal class ByteInsertParser : FSharpFunc<Value, X64instr.I_M8sXds>
    {
        public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
        internal ByteInsertParser(FSharpFunc<Value, X64instr.Iexpr> exprParser) {
            this.ExprParser = exprParser;
        }
        public override X64instr.I_M8sXds Invoke(Value x) {
            return X64instr.I_M8sXds.NewPinsrb(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Continuation for the I_M8sXds error formatter. It throws the formatted message and never
    /// returns.
    /// </summary>
    [Serializable]
    internal class ByteInsertErrorThrower : FSharpFunc<string, X64instr.I_M8sXds>
    {
        internal ByteInsertErrorThrower() {
        }
        public override X64instr.I_M8sXds Invoke(string message) {
            throw new Exception(message);
        }
    }
    
    /// <summary>
    /// Last link of the I_M8sXds error chain. It passes the JSON value to the remaining function.
    /// </summary>
    [Serializable]
    internal class ByteInsertArityOneWrapper : FSharpFunc<Value, X64instr.I_M8sXds>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, X64instr.I_M8sXds> Inner;
        internal ByteInsertArityOneWrapper(FSharpFunc<Value, X64instr.I_M8sXds> inner) {
            this.Inner = inner;
        }
        public override X64instr.I_M8sXds Invoke(Value arg40) {
            return Inner.Invoke(arg40);
        }
    }
    
    /// <summary>
    /// Applies the expected length in the I_M8sXds error chain, then wraps the rest in
    /// ByteInsertArityOneWrapper.
    /// </summary>
    [Serializable]
    internal class ByteInsertIntBinder : FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>> Inner;
        internal ByteInsertIntBinder(FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>> inner) {
            this.Inner = inner;
        }
        public override FSharpFunc<Value, X64instr.I_M8sXds> Invoke(int arg30) {
            FSharpFunc<Value, X64instr.I_M8sXds> e = 
               this.Inner.Invoke(arg30);
            return new AstIO.ByteInsertArityOneWrapper(e);
        }
    }
    
    /// <summary>
    /// Applies the actual length in the I_M8sXds error chain, then hands on to ByteInsertIntBinder.
    /// </summary>
    [Serializable]
    internal class ByteInsertIntPairBinder : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>>>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>>> Inner;
        internal ByteInsertIntPairBinder(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>>> inner) {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>> Invoke(int arg20) {
            FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>> e = 
               this.Inner.Invoke(arg20);
            return new AstIO.ByteInsertIntBinder(e);
        }
    }
    
    /// <summary>
    /// Entry link of the I_M8sXds error chain. It applies the case name first, matching the %s
    /// placeholder.
    /// </summary>
    [Serializable]
    internal class ByteInsertNamedArgBinder : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>>>>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>>>> Inner;
        internal ByteInsertNamedArgBinder(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>>>> inner) {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>>> Invoke(string arg10) {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>>> e = 
               this.Inner.Invoke(arg10); 
            return new AstIO.ByteInsertIntPairBinder(e);
        }
    }
    
    /// <summary>
    /// Works like NamedParserDispatch, step for step, but for I_M8sXds. A change to the accepted
    /// shapes in one dispatcher should be made in the others too.
    /// </summary>
    [Serializable]
    internal class ByteInsertParserDispatch : FSharpFunc<Value, X64instr.I_M8sXds>
    {
        /// <summary>
        /// Case name mapped to its payload count and parser. An unknown name throws from the
        /// Dictionary lookup.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_M8sXds>>> CaseTable;
        internal ByteInsertParserDispatch(Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_M8sXds>>> caseTable) {
            this.CaseTable = caseTable;
        }
        public override X64instr.I_M8sXds Invoke(Value x) {
            Value z;
            if (x.IsString)
            {
                z = x;
            }
            else
            {
                z = x[0];
            } 
            // The tag string from the bare value or from element 0 is the table key.
            string e = JSON.String_of_Value(z);
            Tuple<int, FSharpFunc<Value, X64instr.I_M8sXds>> i = 
              this.CaseTable[e]; 
            int m = i.Item1; 
            FSharpFunc<Value, X64instr.I_M8sXds> s = i.Item2; 
            // A bare string is accepted without a length check only for a case with no payload.
            bool w;
            if (x.IsString) {
                w = m == 0;
            }
            else {
                w = false;
            }
            bool bz; 
            if (w) {
                bz = true;
            }
            else { 
                // Otherwise the length must be 1 + m. For example, a case with m = 1 needs exactly
                // [tag, payload].
                bz = x.Length == m + 1;
            }
            if (bz) { 
                // The whole array goes to the case parser, and ByteInsertParser reads x[1] from
                // it.
                return s.Invoke(x);
            } 
            else
            {
                // Same four-placeholder message as the I_M128sXs dispatcher, but naming I_M8sXds
                // and ending in ByteInsertErrorThrower.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>>>> b =
                   PrintfModule.PrintFormatToStringThen<X64instr.I_M8sXds,
                    FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>>>>>(
                       new AstIO.ByteInsertErrorThrower(),
                       new PrintfFormat<
                          FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M8sXds>>>>,
                          Unit, string, X64instr.I_M8sXds, Tuple<string, int, int, Value>>(
                             "parse error X64instr.I_M8sXds.%s: wrong arity: got %d expected %d (%A)"));
                // Applies the name, actual length, expected length and value through the I_M8sXds
                // binder chain. The last step throws.
                return FSharpFunc<string, int>.InvokeFast<int, Value, X64instr.I_M8sXds>(
                      new AstIO.ByteInsertNamedArgBinder(b), e, x.Length, m + 1, x);
            }
        }
    }
    
    /// <summary>
    /// Builds an Iargs_S_DS record by parsing field "S" as an M8 and field "DS" as an X. The
    /// constructor takes them in that order.
    /// </summary>
    [Serializable]
    internal class SourceDestArgsParser : FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.M8, X64instr.X>>
    {
        /// <summary>
        /// Parser applied to the "DS" field.
        /// </summary>
        public FSharpFunc<Value, X64instr.X> XParser;
        /// <summary>
        /// Parser applied to the "S" field.
        /// </summary>
        public FSharpFunc<Value, X64instr.M8> M8Parser;
        internal SourceDestArgsParser(FSharpFunc<Value, X64instr.X> xParser, FSharpFunc<Value, X64instr.M8> m8Parser) {
            this.XParser = xParser;
            this.M8Parser = m8Parser;
        }
        public override X64instr.Iargs_S_DS<X64instr.M8, X64instr.X> Invoke(Value x) {
            return new X64instr.Iargs_S_DS<X64instr.M8, X64instr.X>(M8Parser.Invoke(x["S"]), XParser.Invoke(x["DS"])); 
        }
    }
    
    /// <summary>
    /// Parser for the payload of the Pinsrw case. It reads field "K" of x[1], parses it as an Iexpr
    /// and wraps it in Lit, the same way ByteInsertParser does for Pinsrb.
    /// </summary>
    [Serializable]
    internal class WordInsertParser : FSharpFunc<Value, X64instr.I_M16sXds>
    {
        public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
        internal WordInsertParser(FSharpFunc<Value, X64instr.Iexpr> exprParser) {
            this.ExprParser = exprParser;
        }
        public override X64instr.I_M16sXds Invoke(Value x) {
            return X64instr.I_M16sXds.NewPinsrw(new X64instr.Lit(ExprParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Continuation for the I_M16sXds error formatter. It throws the formatted message, so its
    /// declared return value never comes back.
    /// </summary>
    [Serializable]
    internal class WordInsertErrorThrower : FSharpFunc<string, X64instr.I_M16sXds>
    {
        internal WordInsertErrorThrower() {
        }
        public override X64instr.I_M16sXds Invoke(string message) {
            throw new Exception(message);
        }
    }
    
    /// <summary>
    /// Last link of the I_M16sXds error chain. It forwards the JSON value.
    /// </summary>
    [Serializable]
    internal class WordInsertArityOneWrapper : FSharpFunc<Value, X64instr.I_M16sXds>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, X64instr.I_M16sXds> Inner;
        internal WordInsertArityOneWrapper(FSharpFunc<Value, X64instr.I_M16sXds> inner) {
            this.Inner = inner;
        }
        public override X64instr.I_M16sXds Invoke(Value arg40) {
            return Inner.Invoke(arg40);
        }
    }
    
    /// <summary>
    /// Applies the expected length in the I_M16sXds chain and wraps the rest in
    /// WordInsertArityOneWrapper.
    /// </summary>
    [Serializable]
    internal class WordInsertIntBinder : FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>> Inner;
        internal WordInsertIntBinder(FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>> inner) {
            this.Inner = inner;
        }
        public override FSharpFunc<Value, X64instr.I_M16sXds> Invoke(int arg30) {
            FSharpFunc<Value, X64instr.I_M16sXds> e = 
               this.Inner.Invoke(arg30);
            return new AstIO.WordInsertArityOneWrapper(e);
        }
    }
    
    /// <summary>
    /// Applies the actual length in the I_M16sXds chain, then hands on to WordInsertIntBinder.
    /// </summary>
    [Serializable]
    internal class WordInsertIntPairBinder : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>>>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>>> Inner;
        internal WordInsertIntPairBinder(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>>> inner) {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>> Invoke(int arg20) {
            FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>> e = 
               this.Inner.Invoke(arg20);
            return new AstIO.WordInsertIntBinder(e);
        }
    }
    
    /// <summary>
    /// Entry link of the I_M16sXds error chain. It applies the case name and then hands on to
    /// WordInsertIntPairBinder.
    /// </summary>
    [Serializable]
    internal class WordInsertNamedArgBinder : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>>>>
    {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>>>> Inner;
        internal WordInsertNamedArgBinder(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>>>> inner) {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>>> Invoke(string arg10) {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M16sXds>>> e = 
               this.Inner.Invoke(arg10); 
            return new AstIO.WordInsertIntPairBinder(e);
        }
    }
    
    [Serializable]
    internal partial class Instr16Dispatcher : FSharpFunc<Value, X64instr.I_M16sXds>
    {
        /// <summary>
        /// Same shape as the other dispatchers' tables: each case name maps to its payload count
        /// and the parser that takes the whole [tag, payload...] value.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_M16sXds>>> CaseTable;
        /// <summary>
        /// The table is stored as given, so entries added to it later by the owner are seen at
        /// lookup time.
        /// </summary>
        internal Instr16Dispatcher(Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_M16sXds>>> caseTable) {
            this.CaseTable = caseTable;
        }
    }
}
