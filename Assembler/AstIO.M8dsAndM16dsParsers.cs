/*
 * Converts JSON values into X64instr instruction cases for the byte-sized (I_M8ds) and word-sized
 * (I_M16ds) memory-destination forms. Each small FSharpFunc subclass produces one case. Those
 * carrying an immediate read the expression at x[1]["K"], run it through the expression parser
 * captured at construction, and wrap the Iexpr in X64instr.Lit. The operand-free ones return a
 * fixed case and ignore their input. ArityCheckedByteParser finds a byte case's name, looks up its
 * argument count and parser in a name-keyed table, and either delegates or throws a formatted
 * error through the CurriedApplier1-to-ArgApplier chain ending in ParseErrorThrower18.
 * DsOperandParser reads a "DS" member into an Iargs_DS<M8>.
 */
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class AstIO
{
    /// <summary>
    /// Produces the operand-free Incb case. The JSON argument is only there to fit the FSharpFunc
    /// shape and is never read, so any value, even an array with extra elements, yields Incb. Any
    /// element-count check has to happen before this is called, as ArityCheckedByteParser does.
    /// </summary>
    [Serializable]
    internal class IncByteOp : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        internal IncByteOp()
        {
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            // Incb carries no payload, so there is nothing to extract from x.
            return X64instr.I_M8ds.Incb;
        }
    }
    
    /// <summary>
    /// Same shape as IncByteOp but yields Negb; the input is not inspected at all.
    /// </summary>
    [Serializable]
    internal class NegByteOp : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        internal NegByteOp()
        {
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M8ds.Negb;
        }
    }
    
    /// <summary>
    /// Yields Notb and, like the other payload-free parsers, ignores its input entirely.
    /// </summary>
    [Serializable]
    internal class NotByteOp : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        internal NotByteOp()
        {
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M8ds.Notb;
        }
    }
    
    /// <summary>
    /// Produces the Orb case, whose single payload is an immediate. Input is expected as a JSON
    /// array laid out as [name, {"K": expr}]: element 0 holds the case name and element 1 an object
    /// whose "K" member is the expression.
    /// </summary>
    [Serializable]
    internal class OrByteLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        /// <summary>
        /// Captured at construction; it turns the JSON under "K" into an Iexpr and alone decides
        /// which expression forms are accepted and how malformed ones fail.
        /// </summary>
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal OrByteLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        /// <summary>
        /// Does no count or name check of its own. A missing element 1 or key "K" fails inside the
        /// JSON indexers, so when dispatch goes through ArityCheckedByteParser, its element-count
        /// check is the guard.
        /// </summary>
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            // For ["Orb", {"K": e}] this takes element 1, reads its "K" member e, parses e into an
            // Iexpr, wraps that in Lit and builds Orb. Element 0 is never looked at here.
            return X64instr.I_M8ds.NewOrb(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Rclb counterpart of OrByteLiteralParser: the same [name, {"K": expr}] layout, with the
    /// parsed expression wrapped in Lit and passed to NewRclb.
    /// </summary>
    [Serializable]
    internal class RclByteLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal RclByteLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            // Element 1 is read by position, so the name must stay at element 0 for this to find
            // the argument.
            return X64instr.I_M8ds.NewRclb(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Rcrb version of the byte literal pattern; reads x[1]["K"] and builds Rcrb around the Lit.
    /// </summary>
    [Serializable]
    internal class RcrByteLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal RcrByteLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M8ds.NewRcrb(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Rolb version: the same positional read of element 1 and the same Lit wrapping.
    /// </summary>
    [Serializable]
    internal class RolByteLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal RolByteLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M8ds.NewRolb(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Rorb version of the byte literal pattern.
    /// </summary>
    [Serializable]
    internal class RorByteLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal RorByteLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M8ds.NewRorb(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Sarb version; the shift count comes in as a general expression under "K", not as a plain
    /// number.
    /// </summary>
    [Serializable]
    internal class SarByteLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal SarByteLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M8ds.NewSarb(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Sbbb version of the byte literal pattern; reads x[1]["K"].
    /// </summary>
    [Serializable]
    internal class SbbByteLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal SbbByteLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M8ds.NewSbbb(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Shlb version; parsing and wrapping are identical to OrByteLiteralParser.
    /// </summary>
    [Serializable]
    internal class ShlByteLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal ShlByteLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M8ds.NewShlb(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Shrb version of the byte literal pattern.
    /// </summary>
    [Serializable]
    internal class ShrByteLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal ShrByteLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M8ds.NewShrb(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Subb version; the immediate is whatever Iexpr the captured parser returns for element 1's
    /// "K".
    /// </summary>
    [Serializable]
    internal class SubByteLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal SubByteLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M8ds.NewSubb(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Xorb version, last of the byte literal parsers; same layout and wrapping as the others.
    /// </summary>
    [Serializable]
    internal class XorByteLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal XorByteLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M8ds.NewXorb(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Continuation given to the printf machinery in ArityCheckedByteParser. It receives the fully
    /// formatted message and throws a plain System.Exception carrying it, so the declared I_M8ds
    /// result is never produced.
    /// </summary>
    [Serializable]
    internal class ParseErrorThrower18 : FSharpFunc<string, X64instr.I_M8ds>
    {
        internal ParseErrorThrower18()
        {
        }
        
        public override X64instr.I_M8ds Invoke(string message)
        {
            // This throw is what turns an arity mismatch into a failure. The return statement in
            // ArityCheckedByteParser that reaches this point never completes normally.
            throw new Exception(message);
        }
    }
    
    /// <summary>
    /// Last link of the curried adapter chain. It holds the function left once the name and both
    /// counts are applied, and forwards the JSON value to it; that final application formats the
    /// message and reaches the throw.
    /// </summary>
    [Serializable]
    internal class ArgApplier : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        /// <summary>
        /// The format already applied to the name and both counts; the attribute hides it from
        /// debugger variable views.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds> Inner;
        
        internal ArgApplier(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds> Inner)
        {
            this.Inner = Inner;
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value value)
        {
            return Inner.Invoke(value);
        }
    }
    
    /// <summary>
    /// Receives the expected count, the second %d in the message, and wraps what remains in an
    /// ArgApplier so the JSON value can be applied last.
    /// </summary>
    [Serializable]
    internal class CurriedApplier3 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>> Inner;
        
        internal CurriedApplier3(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>> Inner)
        {
            this.Inner = Inner;
        }
        
        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds> Invoke(int expected)
        {
            return new ArgApplier(Inner.Invoke(expected));
        }
    }
    
    /// <summary>
    /// Receives the actual element count, the first %d, and hands the partially applied format on
    /// to CurriedApplier3.
    /// </summary>
    [Serializable]
    internal class CurriedApplier2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>> Inner;
        
        internal CurriedApplier2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>> Inner)
        {
            this.Inner = Inner;
        }
        
        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>> Invoke(int actual)
        {
            return new CurriedApplier3(Inner.Invoke(actual));
        }
    }
    
    /// <summary>
    /// Entry of the adapter chain. Arguments go in one at a time in the order name, got, expected,
    /// JSON value, matching the %s, %d, %d and %A placeholders in that order.
    /// </summary>
    [Serializable]
    internal class CurriedApplier1 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>>> Inner;
        
        internal CurriedApplier1(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>>> Inner)
        {
            this.Inner = Inner;
        }
        
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>> Invoke(string name)
        {
            // Each step wraps the partially applied Inner in the next adapter. Supplying arguments
            // in a different order would pair them with the wrong placeholders or fail to
            // type-check.
            return new CurriedApplier2(Inner.Invoke(name));
        }
    }
    
    /// <summary>
    /// Checks and dispatches a JSON-encoded I_M8ds. A case may come as a bare string, valid only
    /// for zero-argument cases, or as an array whose first element is the case name followed by one
    /// element per argument.
    /// </summary>
    [Serializable]
    internal class ArityCheckedByteParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>
    {
        /// <summary>
        /// Maps a case name to (argument count, parser). The table is only read here, never
        /// changed.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>> caseTable;
        
        internal ArityCheckedByteParser(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>> caseTable)
        {
            this.caseTable = caseTable;
        }
        
        public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x)
        {
            // Finds the JSON value holding the case name before any lookup can happen.
            DataFormats.JSON.Value nameValue;
            if (x.IsString) {
                nameValue = x;
            }
            else {
                // In array form the name is element 0; for example ["Orb", {...}] gives "Orb".
                nameValue = x[0];
            }
            string caseName = DataFormats.JSON.String_of_Value(nameValue);
            // The Dictionary indexer throws KeyNotFoundException for a name absent from the table,
            // before any arity check runs, so unknown cases never reach the formatted error.
            Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>> entry = caseTable[caseName];
            int arity = entry.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds> parser = entry.Item2;
            
            // A bare string passes only when its case takes no arguments. A string naming a case
            // that has arguments falls through to the length comparison below.
            bool nullaryString;
            if (x.IsString) {
                nullaryString = (arity == 0);
            }
            else {
                nullaryString = false;
            }
            
            bool arityMatches;
            if (nullaryString) {
                arityMatches = true;
            }
            else {
                // Array form must have exactly arity + 1 elements, the extra one being the name.
                // Orb with arity 1 needs length 2, and a zero-argument case written as ["Incb"]
                // needs length 1.
                arityMatches = (x.Length == (arity + 1));
            }
            if (arityMatches) {
                // The whole value, name included, goes to the case parser, which is why the
                // literal parsers read element 1 rather than element 0.
                return parser.Invoke(x);
            }
            else {
                // Builds a printf-style formatter whose continuation is ParseErrorThrower18, so
                // formatting and throwing happen in one call. For ["Orb"] against arity 1 the
                // message reads "parse error X64instr.I_M8ds.Orb: wrong arity: got 1 expected 2",
                // followed by the %A rendering of x.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>>> format = PrintfModule.PrintFormatToStringThen<X64instr.I_M8ds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>>>>(new ParseErrorThrower18(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds>>>>, Unit, string, X64instr.I_M8ds, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_M8ds.%s: wrong arity: got %d expected %d (%A)"));
                // Supplies name, x.Length, arity + 1 and x in one application through
                // CurriedApplier1. The expected figure is the element count including the name,
                // not the bare argument count. This call never returns normally.
                return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M8ds>(new CurriedApplier1(format), caseName, x.Length, (arity + 1), x);
            }
        }
    }
    
    /// <summary>
    /// Builds the Iargs_DS&lt;M8&gt; argument record from a JSON object. It reads the "DS" member
    /// by key rather than by array position and parses it with the captured M8 operand parser.
    /// </summary>
    [Serializable]
    internal class DsOperandParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS<X64instr.M8>>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.M8> operandParser;
        
        internal DsOperandParser(FSharpFunc<DataFormats.JSON.Value, X64instr.M8> operandParser)
        {
            this.operandParser = operandParser;
        }
        
        public override X64instr.Iargs_DS<X64instr.M8> Invoke(DataFormats.JSON.Value x)
        {
            // Nothing here catches errors, so a failure in the M8 parser or a missing "DS" member
            // propagates straight to the caller.
            return new X64instr.Iargs_DS<X64instr.M8>(operandParser.Invoke(x["DS"]));
        }
    }
    
    /// <summary>
    /// Word-sized (I_M16ds) counterpart of the byte literal parsers. It takes the same [name, {"K":
    /// expr}] layout, wraps the parsed Iexpr in Lit and builds Adcw.
    /// </summary>
    [Serializable]
    internal class AdcWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal AdcWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            // As with the byte versions, element 0 (the name) is skipped, and no element-count
            // check happens here.
            return X64instr.I_M16ds.NewAdcw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Addw version of the word literal pattern.
    /// </summary>
    [Serializable]
    internal class AddWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal AddWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewAddw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Andw version; the immediate comes from x[1]["K"] through the captured expression parser.
    /// </summary>
    [Serializable]
    internal class AndWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal AndWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewAndw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Btcw version. The bit index arrives as a general expression under "K", so the captured
    /// parser decides what forms are allowed.
    /// </summary>
    [Serializable]
    internal class BtcWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal BtcWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewBtcw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Btrw version of the word literal pattern.
    /// </summary>
    [Serializable]
    internal class BtrWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal BtrWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewBtrw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Btsw version of the word literal pattern.
    /// </summary>
    [Serializable]
    internal class BtsWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal BtsWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewBtsw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Operand-free Decw. The input is ignored, so an extra element in the array goes unnoticed
    /// here.
    /// </summary>
    [Serializable]
    internal class DecWordParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        internal DecWordParser()
        {
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.Decw;
        }
    }
    
    /// <summary>
    /// Operand-free Incw; the JSON value is never read.
    /// </summary>
    [Serializable]
    internal class IncWordParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        internal IncWordParser()
        {
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.Incw;
        }
    }
    
    /// <summary>
    /// Operand-free Negw; the input is ignored like the other payload-free parsers.
    /// </summary>
    [Serializable]
    internal class NegWordParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        internal NegWordParser()
        {
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.Negw;
        }
    }
    
    /// <summary>
    /// Operand-free Notw; the input is ignored.
    /// </summary>
    [Serializable]
    internal class NotWordParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        internal NotWordParser()
        {
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.Notw;
        }
    }
    
    /// <summary>
    /// Orw version of the word literal pattern, with the same positional read of element 1.
    /// </summary>
    [Serializable]
    internal class OrWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal OrWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewOrw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Rclw version of the word literal pattern.
    /// </summary>
    [Serializable]
    internal class RclWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal RclWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewRclw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Rcrw version of the word literal pattern.
    /// </summary>
    [Serializable]
    internal class RcrWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal RcrWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewRcrw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Rolw version of the word literal pattern.
    /// </summary>
    [Serializable]
    internal class RolWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal RolWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewRolw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Rorw version of the word literal pattern.
    /// </summary>
    [Serializable]
    internal class RorWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal RorWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewRorw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Sarw version; the shift count is a parsed expression wrapped in Lit.
    /// </summary>
    [Serializable]
    internal class SarWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal SarWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewSarw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Sbbw version of the word literal pattern.
    /// </summary>
    [Serializable]
    internal class SbbWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal SbbWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewSbbw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Shlw version of the word literal pattern.
    /// </summary>
    [Serializable]
    internal class ShlWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal ShlWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewShlw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Shrw version of the word literal pattern.
    /// </summary>
    [Serializable]
    internal class ShrWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal ShrWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewShrw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Subw version of the word literal pattern.
    /// </summary>
    [Serializable]
    internal class SubWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal SubWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewSubw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
    
    /// <summary>
    /// Xorw version, last of the word literal parsers. Like the rest, it expects [name, {"K":
    /// expr}] and fails inside the JSON indexers if that layout is missing.
    /// </summary>
    [Serializable]
    internal class XorWordLiteralParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser;
        
        internal XorWordLiteralParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> expressionParser)
        {
            this.expressionParser = expressionParser;
        }
        
        public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M16ds.NewXorw(new X64instr.Lit(expressionParser.Invoke(x[1]["K"])));
        }
    }
}
