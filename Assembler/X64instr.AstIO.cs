/*
 * Decodes JSON Value trees into X64instr instruction-case and operand-record values for three
 * compare families and one 128-bit family. A case dispatcher reads the case name from a bare
 * string or from element 0 of an array. It looks that name up in its CaseTable to get an arity and
 * a builder, and calls the builder on the whole value when the element count fits. On a wrong
 * count it feeds the name, the got and expected counts and the value through a curried printf
 * chain of wrapper stages, whose continuation receives the finished message. Operand decoders read
 * fixed JSON keys and hand each sub-value to parsers supplied at construction.
 */
using Microsoft.FSharp.Core;
using static DataFormats.JSON;

public static partial class AstIO
{
    internal partial class ArityTable128 : FSharpFunc<Value, X64instr.I_XsM128d>
    {
        /// <summary>
        /// Decodes an I_XsM128d case by the same lookup-then-arity rule as the other dispatchers
        /// here, reading from the CaseTable visible to this partial class.
        /// </summary>
        public override X64instr.I_XsM128d Invoke(Value x)
        {
            // A zero-argument case may arrive as a bare JSON string, while a case with arguments
            // arrives as an array whose first element is the name, so the name is taken from one
            // place or the other.
            var v = x.IsString ? x : x[0x0] as Value;
            var s = String_of_Value(v);
            // The Dictionary indexer throws KeyNotFoundException for an unknown name, so that
            // failure comes before any arity check and carries no formatted parse message.
            var tuple = CaseTable[s];
            var arity = tuple.Item1;
            var f = tuple.Item2;
            // && binds tighter than ||, so the value is accepted when it is a bare string for a
            // zero-arity case, or when its length is arity plus one for the name slot. For
            // example, a case registered with arity 2 needs ["Name", a, b], whose length is 3. A
            // zero-arity case written as ["Name"] also passes, because its length is 1.
            return (x.IsString && (arity == 0x0) || (x.Length == arity + 0x1))
                ? f.Invoke(x)
                : FSharpFunc<string, int>.InvokeFast(new StringArgApplier128(PrintfModule.PrintFormatToStringThen<X64instr.I_XsM128d, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>>>>>(new ParseErrorRaiser128(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_XsM128d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_XsM128d, System.Tuple<string, int, int, Value>>("parse error X64instr.I_XsM128d.%s: wrong arity: got %d expected %d (%A)"))), s, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Builds the source/destination record by decoding key "S" as the X operand and key "D" as the
    /// M128 operand.
    /// </summary>
    [System.Serializable]
    internal class SourceDestDecoder : FSharpFunc<Value, X64instr.Iargs_S_D<X64instr.X, X64instr.M128>>
    {
        /// <summary>
        /// Parser for the "S" field. It is not called until Invoke runs, so it can be set after
        /// construction.
        /// </summary>
        public FSharpFunc<Value, X64instr.X> XParser;
        /// <summary>
        /// Parser for the "D" field, used in the same way.
        /// </summary>
        public FSharpFunc<Value, X64instr.M128> M128Parser;
        internal SourceDestDecoder(FSharpFunc<Value, X64instr.X> XParser, FSharpFunc<Value, X64instr.M128> M128Parser)
        {
            this.XParser = XParser;
            this.M128Parser = M128Parser;
        }
        public override X64instr.Iargs_S_D<X64instr.X, X64instr.M128> Invoke(Value x)
        {
            // The "S" parser runs before the "D" parser, so if both fields are malformed, the
            // exception reports the "S" failure.
            return new X64instr.Iargs_S_D<X64instr.X, X64instr.M128>(this.XParser.Invoke(x["S"]), this.M128Parser.Invoke(x["D"]));
        }
    }

    /// <summary>
    /// Ignores its input and always yields Comiss. Its signature is the Value-to-case function type
    /// held in the I_M32sXs case tables. Its siblings below follow the same pattern for the other
    /// comparison cases.
    /// </summary>
    [System.Serializable]
    internal class ComissLiteral : FSharpFunc<Value, X64instr.I_M32sXs>
    {
        public override X64instr.I_M32sXs Invoke(Value x)
        {
            return X64instr.I_M32sXs.Comiss;
        }
    }

    [System.Serializable]
    internal class UcomissLiteral : FSharpFunc<Value, X64instr.I_M32sXs>
    {
        public override X64instr.I_M32sXs Invoke(Value x)
        {
            return X64instr.I_M32sXs.Ucomiss;
        }
    }

    [System.Serializable]
    internal class VcomissLiteral : FSharpFunc<Value, X64instr.I_M32sXs>
    {
        public override X64instr.I_M32sXs Invoke(Value x)
        {
            return X64instr.I_M32sXs.Vcomiss;
        }
    }

    [System.Serializable]
    internal class VucomissLiteral : FSharpFunc<Value, X64instr.I_M32sXs>
    {
        public override X64instr.I_M32sXs Invoke(Value x)
        {
            return X64instr.I_M32sXs.Vucomiss;
        }
    }

    /// <summary>
    /// Continuation for the formatted arity message. It never returns normally. The return type
    /// only lets the printf chain type-check as an M32XmmCompareInstr result.
    /// </summary>
    [System.Serializable]
    internal class ErrorThrower8 : FSharpFunc<string, X64instr.I_M32sXs>
    {
        public override X64instr.I_M32sXs Invoke(string message)
        {
            throw new System.Exception(message);
        }
    }

    /// <summary>
    /// Last stage of the curried error chain. It forwards the offending JSON value to the printf
    /// stage it wraps and returns that stage's result, which is the continuation's outcome.
    /// </summary>
    [System.Serializable]
    internal class SingleArgWrapper : FSharpFunc<Value, X64instr.I_M32sXs>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, X64instr.I_M32sXs> Inner;
        internal SingleArgWrapper(FSharpFunc<Value, X64instr.I_M32sXs> Inner)
        {
            this.Inner = Inner;
        }
        /// <summary>
        /// The value passed here is the one printed by %A. By this point the continuation has
        /// already received the finished message from the printf machinery.
        /// </summary>
        public override X64instr.I_M32sXs Invoke(Value value)
        {
            return this.Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Third stage of the chain. It takes the expected count, which is arity plus one, and wraps
    /// the next stage so the last argument can still be applied.
    /// </summary>
    [System.Serializable]
    internal class IntArgWrapper : FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>> Inner;
        internal IntArgWrapper(FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>> Inner)
        {
            this.Inner = Inner;
        }
        /// <summary>
        /// Applying the integer produces a partially applied printf function, which is rewrapped to
        /// keep the chain's types uniform.
        /// </summary>
        public override FSharpFunc<Value, X64instr.I_M32sXs> Invoke(int expected)
        {
            FSharpFunc<Value, X64instr.I_M32sXs> inner = this.Inner.Invoke(expected);
            return new SingleArgWrapper(inner);
        }
    }

    /// <summary>
    /// Second stage of the chain. It takes the actual element count of the rejected value and
    /// passes it into the first %d.
    /// </summary>
    [System.Serializable]
    internal class IntPairWrapper : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>>> Inner;
        internal IntPairWrapper(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>>> Inner)
        {
            this.Inner = Inner;
        }
        /// <summary>
        /// Each stage consumes exactly one format argument in format-string order: the name, then
        /// got, then expected, then the value.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>> Invoke(int actual)
        {
            FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>> inner = this.Inner.Invoke(actual);
            return new IntArgWrapper(inner);
        }
    }

    /// <summary>
    /// First stage of the chain. It receives the case name for %s and starts the wrapper chain that
    /// the dispatcher drives with four arguments.
    /// </summary>
    [System.Serializable]
    internal class StringArgWrapper : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>>>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>>>> Inner;
        internal StringArgWrapper(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>>>> Inner)
        {
            this.Inner = Inner;
        }
        /// <summary>
        /// After this call, three arguments remain. The dispatcher supplies all four in one
        /// InvokeFast call, so the intermediate stages are never seen outside this chain.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>>> Invoke(string name)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>>> inner = this.Inner.Invoke(name);
            return new IntPairWrapper(inner);
        }
    }

    /// <summary>
    /// Case-table dispatcher for M32XmmCompareInstr. Each entry maps a case name to its argument count
    /// and the function that builds the case from the full JSON value. The whole array, including
    /// the name, is passed to that function.
    /// </summary>
    [System.Serializable]
    internal class M32sXsDecoder : FSharpFunc<Value, X64instr.I_M32sXs>
    {
        /// <summary>
        /// Maps each case name to the count of arguments that follow the name in the array form,
        /// paired with a builder that receives the whole JSON value, name included. A value of 0
        /// allows the bare-string form.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Tuple<int, FSharpFunc<Value, X64instr.I_M32sXs>>> CaseTable;
        internal M32sXsDecoder(System.Collections.Generic.Dictionary<string, System.Tuple<int, FSharpFunc<Value, X64instr.I_M32sXs>>> CaseTable)
        {
            this.CaseTable = CaseTable;
        }
        public override X64instr.I_M32sXs Invoke(Value x)
        {
            var v = x.IsString ? x : x[0x0] as Value;
            var s = String_of_Value(v);
            // An unknown name escapes as KeyNotFoundException rather than as the formatted arity
            // error below.
            var tuple = CaseTable[s];
            var arity = tuple.Item1;
            var f = tuple.Item2;
            // For example, an entry of (1, f) accepts ["Name", arg] by calling f on the whole
            // array. Given ["Name", a, b], it rejects the value, and the chain formats "wrong
            // arity: got 3 expected 2" before handing the message to ErrorThrower8.
            return (x.IsString && (arity == 0x0) || (x.Length == arity + 0x1))
                ? f.Invoke(x)
                : FSharpFunc<string, int>.InvokeFast(new StringArgWrapper(PrintfModule.PrintFormatToStringThen<X64instr.I_M32sXs, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>>>>>(new ErrorThrower8(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32sXs>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_M32sXs, System.Tuple<string, int, int, Value>>("parse error X64instr.I_M32sXs.%s: wrong arity: got %d expected %d (%A)"))), s, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Decodes a two-source record from keys "S1" and "S2". S1 is the M32 memory operand and S2 is
    /// the X operand.
    /// </summary>
    [System.Serializable]
    internal class M32XDecoder : FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.M32, X64instr.X>>
    {
        public FSharpFunc<Value, X64instr.X> XParser;
        public FSharpFunc<Value, X64instr.M32> M32Parser;
        /// <summary>
        /// The constructor takes the X parser first, although the record stores the M32 operand
        /// first. A caller swapping the arguments would get a type mismatch, not a silent swap.
        /// </summary>
        internal M32XDecoder(FSharpFunc<Value, X64instr.X> XParser, FSharpFunc<Value, X64instr.M32> M32Parser)
        {
            this.XParser = XParser;
            this.M32Parser = M32Parser;
        }
        public override X64instr.Iargs_S_S<X64instr.M32, X64instr.X> Invoke(Value x)
        {
            // S1 is parsed before S2, so an error in S1 is reported first.
            return new X64instr.Iargs_S_S<X64instr.M32, X64instr.X>(this.M32Parser.Invoke(x["S1"]), this.XParser.Invoke(x["S2"]));
        }
    }

    /// <summary>
    /// Always yields Comisd whatever the input is. It and the three classes after it have the
    /// builder shape that an I_M64sXs case table stores.
    /// </summary>
    [System.Serializable]
    internal class ComisdLiteral : FSharpFunc<Value, X64instr.I_M64sXs>
    {
        public override X64instr.I_M64sXs Invoke(Value x)
        {
            return X64instr.I_M64sXs.Comisd;
        }
    }

    [System.Serializable]
    internal class UcomisdLiteral : FSharpFunc<Value, X64instr.I_M64sXs>
    {
        public override X64instr.I_M64sXs Invoke(Value x)
        {
            return X64instr.I_M64sXs.Ucomisd;
        }
    }

    [System.Serializable]
    internal class VcomisdLiteral : FSharpFunc<Value, X64instr.I_M64sXs>
    {
        public override X64instr.I_M64sXs Invoke(Value x)
        {
            return X64instr.I_M64sXs.Vcomisd;
        }
    }

    [System.Serializable]
    internal class VucomisdLiteral : FSharpFunc<Value, X64instr.I_M64sXs>
    {
        public override X64instr.I_M64sXs Invoke(Value x)
        {
            return X64instr.I_M64sXs.Vucomisd;
        }
    }

    /// <summary>
    /// Throwing continuation for M64XmmCompareInstr arity errors. It never returns.
    /// </summary>
    [System.Serializable]
    internal class ErrorThrower22 : FSharpFunc<string, X64instr.I_M64sXs>
    {
        public override X64instr.I_M64sXs Invoke(string message)
        {
            throw new System.Exception(message);
        }
    }

    /// <summary>
    /// Innermost stage of the I_M64sXs error chain. It mirrors SingleArgWrapper, differing only in
    /// result type.
    /// </summary>
    [System.Serializable]
    internal class SingleArgWrapper2 : FSharpFunc<Value, X64instr.I_M64sXs>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<Value, X64instr.I_M64sXs> Inner;
        internal SingleArgWrapper2(FSharpFunc<Value, X64instr.I_M64sXs> Inner)
        {
            this.Inner = Inner;
        }
        public override X64instr.I_M64sXs Invoke(Value value)
        {
            return this.Inner.Invoke(value);
        }
    }

    /// <summary>
    /// Stage that consumes the expected count for the I_M64sXs message.
    /// </summary>
    [System.Serializable]
    internal class IntArgWrapper2 : FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>> Inner;
        internal IntArgWrapper2(FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>> Inner)
        {
            this.Inner = Inner;
        }
        public override FSharpFunc<Value, X64instr.I_M64sXs> Invoke(int expected)
        {
            FSharpFunc<Value, X64instr.I_M64sXs> inner = this.Inner.Invoke(expected);
            return new SingleArgWrapper2(inner);
        }
    }

    /// <summary>
    /// Stage that consumes the actual element count for the I_M64sXs message.
    /// </summary>
    [System.Serializable]
    internal class IntPairWrapper2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>>> Inner;
        internal IntPairWrapper2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>>> Inner)
        {
            this.Inner = Inner;
        }
        public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>> Invoke(int actual)
        {
            FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>> inner = this.Inner.Invoke(actual);
            return new IntArgWrapper2(inner);
        }
    }

    /// <summary>
    /// Entry stage of the I_M64sXs chain. It receives the case name and returns the stage that
    /// awaits the two counts.
    /// </summary>
    [System.Serializable]
    internal class StringArgWrapper2 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>>>>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>>>> Inner;
        internal StringArgWrapper2(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>>>> Inner)
        {
            this.Inner = Inner;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>>> Invoke(string name)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>>> inner = this.Inner.Invoke(name);
            return new IntPairWrapper2(inner);
        }
    }

    /// <summary>
    /// Case-table dispatcher for M64XmmCompareInstr. It applies the same rules as M32sXsDecoder, but
    /// its error message names the I_M64sXs family.
    /// </summary>
    [System.Serializable]
    internal class M64sXsDecoder : FSharpFunc<Value, X64instr.I_M64sXs>
    {
        public System.Collections.Generic.Dictionary<string, System.Tuple<int, FSharpFunc<Value, X64instr.I_M64sXs>>> CaseTable;
        internal M64sXsDecoder(System.Collections.Generic.Dictionary<string, System.Tuple<int, FSharpFunc<Value, X64instr.I_M64sXs>>> CaseTable)
        {
            this.CaseTable = CaseTable;
        }
        public override X64instr.I_M64sXs Invoke(Value x)
        {
            // The acceptance rules match M32sXsDecoder line for line, so a change to the arity
            // convention has to be made in both dispatchers, and in the I_XsM128d one, to keep
            // them consistent.
            var v = x.IsString ? x : x[0x0] as Value;
            var s = String_of_Value(v);
            var tuple = CaseTable[s];
            var arity = tuple.Item1;
            var f = tuple.Item2;
            // The rejected value is printed with %A at the end of the message, which helps trace
            // which instruction in the input failed.
            return (x.IsString && (arity == 0x0) || (x.Length == arity + 0x1))
                ? f.Invoke(x)
                : FSharpFunc<string, int>.InvokeFast(new StringArgWrapper2(PrintfModule.PrintFormatToStringThen<X64instr.I_M64sXs, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>>>>>(new ErrorThrower22(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64sXs>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_M64sXs, System.Tuple<string, int, int, Value>>("parse error X64instr.I_M64sXs.%s: wrong arity: got %d expected %d (%A)"))), s, x.Length, arity + 1, x);
        }
    }

    /// <summary>
    /// Decodes a two-source record from keys "S1" and "S2" into an M64 memory operand followed by
    /// an X operand.
    /// </summary>
    [System.Serializable]
    internal class M64XDecoder : FSharpFunc<Value, X64instr.Iargs_S_S<X64instr.M64, X64instr.X>>
    {
        public FSharpFunc<Value, X64instr.X> XParser;
        public FSharpFunc<Value, X64instr.M64> M64Parser;
        internal M64XDecoder(FSharpFunc<Value, X64instr.X> XParser, FSharpFunc<Value, X64instr.M64> M64Parser)
        {
            this.XParser = XParser;
            this.M64Parser = M64Parser;
        }
        public override X64instr.Iargs_S_S<X64instr.M64, X64instr.X> Invoke(Value x)
        {
            // As in M32XDecoder, the result's operand order is the reverse of the constructor's
            // parameter order.
            return new X64instr.Iargs_S_S<X64instr.M64, X64instr.X>(this.M64Parser.Invoke(x["S1"]), this.XParser.Invoke(x["S2"]));
        }
    }

    /// <summary>
    /// Returns Pcmpestri and never looks at the JSON value. The I_M128sXs literal classes that
    /// follow differ only in the case they return.
    /// </summary>
    [System.Serializable]
    internal class PcmpestriLiteral : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        public override X64instr.I_M128sXs Invoke(Value x)
        {
            return X64instr.I_M128sXs.Pcmpestri;
        }
    }

    [System.Serializable]
    internal class PcmpestrmLiteral : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        public override X64instr.I_M128sXs Invoke(Value x)
        {
            return X64instr.I_M128sXs.Pcmpestrm;
        }
    }

    [System.Serializable]
    internal class PcmpistriLiteral : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        public override X64instr.I_M128sXs Invoke(Value x)
        {
            return X64instr.I_M128sXs.Pcmpistri;
        }
    }

    [System.Serializable]
    internal class PcmpistrmLiteral : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        public override X64instr.I_M128sXs Invoke(Value x)
        {
            return X64instr.I_M128sXs.Pcmpistrm;
        }
    }

    [System.Serializable]
    internal class VpcmpestriLiteral : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        public override X64instr.I_M128sXs Invoke(Value x)
        {
            return X64instr.I_M128sXs.Vpcmpestri;
        }
    }

    [System.Serializable]
    internal class VpcmpestrmLiteral : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        public override X64instr.I_M128sXs Invoke(Value x)
        {
            return X64instr.I_M128sXs.Vpcmpestrm;
        }
    }

    [System.Serializable]
    internal class VpcmpistriLiteral : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        public override X64instr.I_M128sXs Invoke(Value x)
        {
            return X64instr.I_M128sXs.Vpcmpistri;
        }
    }

    [System.Serializable]
    internal class VpcmpistrmLiteral : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        public override X64instr.I_M128sXs Invoke(Value x)
        {
            return X64instr.I_M128sXs.Vpcmpistrm;
        }
    }

    /// <summary>
    /// Yields Ptest whatever the value is, so any arguments in the input are not examined here.
    /// </summary>
    [System.Serializable]
    internal class PtestLiteral : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        public override X64instr.I_M128sXs Invoke(Value x)
        {
            return X64instr.I_M128sXs.Ptest;
        }
    }

    [System.Serializable]
    internal class VptestLiteral : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        public override X64instr.I_M128sXs Invoke(Value x)
        {
            return X64instr.I_M128sXs.Vptest;
        }
    }

    /// <summary>
    /// Yields Vtestpd whatever the value is, like the other I_M128sXs literal classes.
    /// </summary>
    [System.Serializable]
    internal class VtestpdLiteral : FSharpFunc<Value, X64instr.I_M128sXs>
    {
        public override X64instr.I_M128sXs Invoke(Value x)
        {
            return X64instr.I_M128sXs.Vtestpd;
        }
    }
}
