/*
 * Decodes JSON values into X64instr instruction cases with a memory source and an X64instr.X
 * destination, and into their S/D operand records. An instruction parser reads the case name
 * either from a bare string or from element 0 of an array. It then looks up that name's expected
 * arity and case parser in a dictionary, and either calls the parser or builds an arity error. The
 * error path formats a message with F# printf and passes it to a continuation; the ThrowArityError
 * classes throw that message as an Exception. The String, IntInt and Int partial classes and the
 * forwarders unwrap the curried formatter one argument at a time: the string first, then two ints,
 * then the Value. Each factory ignores its input and returns one fixed case.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Value = DataFormats.JSON.Value;
public static partial class AstIO
{
    internal partial class IntIntPartialM16 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M16sXd>>>
    {
        /// <summary>
        /// Wraps the formatter after StringPartialM16 has already applied the case name, so the two
        /// ints still to be supplied are the got and expected counts.
        /// </summary>
        internal IntIntPartialM16(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M16sXd>>> innerFunc)
        {
            this.InnerFunc = innerFunc;
        }
        /// <summary>
        /// Applies the got count and wraps what remains in IntPartialM16, which in turn takes the
        /// expected count before the Value is applied.
        /// </summary>
        public override FSharpFunc<int,FSharpFunc<Value,X64instr.I_M16sXd>> Invoke(int argument)
        {
			return new AstIO.IntPartialM16(InnerFunc.Invoke(argument));
        }
    }
    /// <summary>
    /// First wrapper in the M16 error chain; InvokeFast calls it with the case name and threads the
    /// remaining three arguments through the nested wrappers.
    /// </summary>
    [global::System.Serializable]
    internal class StringPartialM16 : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M16sXd>>>>
    {
        /// <summary>
        /// DebuggerBrowsableState.Never hides the wrapped function from debugger variable views, so
        /// inspecting an instance shows no inner curried closure.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M16sXd>>>> InnerFunc;
        internal StringPartialM16(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M16sXd>>>> innerFunc)
        {
            this.InnerFunc = innerFunc;
        }
        public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M16sXd>>> Invoke(string argument)
        {
			// Returns an IntIntPartialM16 rather than the raw partial result, so every later step
			// stays inside this wrapper chain.
			return new AstIO.IntIntPartialM16(InnerFunc.Invoke(argument));
        }
    }
    /// <summary>
    /// Turns a JSON value into an I_M16sXd case by name, checking the number of array elements
    /// against the arity stored for that name.
    /// </summary>
    [global::System.Serializable]
    internal class M16InstructionParser : FSharpFunc<Value,X64instr.I_M16sXd>
    {
        /// <summary>
        /// Maps a case name to its arity (operand count, excluding the tag) and to the parser that
        /// builds the case from the whole JSON value.
        /// </summary>
        public Dictionary<string,global::System.Tuple<int,FSharpFunc<Value,X64instr.I_M16sXd>>> CaseTable;
        internal M16InstructionParser(Dictionary<string,global::System.Tuple<int,FSharpFunc<Value,X64instr.I_M16sXd>>> caseTable)
        {
            this.CaseTable = caseTable;
        }
        public override X64instr.I_M16sXd Invoke(Value x)
        {
			Value tag;
			// A bare string is itself the tag; otherwise the value is indexed as an array whose
			// element 0 holds the case name.
			if (x.IsString) { tag = x; } else { tag = x[0]; };
            string caseName = DataFormats.JSON.String_of_Value(tag);
            // The Dictionary indexer throws KeyNotFoundException for a name that is not in the
            // table, so unknown cases fail here before any arity check.
            global::System.Tuple<int,FSharpFunc<Value,X64instr.I_M16sXd>> entry = this.CaseTable[caseName];
			int arity = entry.Item1;
			FSharpFunc<Value,X64instr.I_M16sXd> parser = entry.Item2;
			bool isNullary;
            // Only a bare string whose table arity is 0 counts as nullary; a bare string for a
            // case that needs operands falls through to the length comparison below.
            if (x.IsString)
            {
                isNullary = arity == 0;
            }
            else
            {
                isNullary = false;
            }
            bool arityMatches;
            if (isNullary)
            {
                arityMatches = true;
            }
            else
            {
                // The array holds the tag plus one element per operand. For example, a case with
                // arity 1 must arrive as a two-element array, since 2 = 1 + 1, and ["Name"] passes
                // for arity 0 because 1 = 0 + 1.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
				// The case parser receives the whole value, tag included, not just the operand
				// elements.
				return parser.Invoke(x);
            }
            else
            {
				// PrintFormatToStringThen yields a curried function of string, int, int and Value;
				// once all four are applied, the finished message goes to the M16ErrorThrower
				// continuation.
				FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M16sXd>>>> formatter = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_M16sXd,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M16sXd>>>>>(new AstIO.M16ErrorThrower(), new global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M16sXd>>>>,global::Microsoft.FSharp.Core.Unit,string,X64instr.I_M16sXd,global::System.Tuple<string,int,int,Value>>("parse error X64instr.I_M16sXd.%s: wrong arity: got %d expected %d (%A)"));
				// Supplies the case name, the actual length, the expected length and the value. A
				// three-element array for an arity-1 case reports "got 3 expected 2", followed by
				// the %A rendering of the value.
				return FSharpFunc<string,int>.InvokeFast<int,Value,X64instr.I_M16sXd>(new AstIO.StringPartialM16(formatter), caseName, x.Length, arity + 1, x);
            }
        }
    }
    /// <summary>
    /// Builds the source/destination operand record by reading the "S" and "D" fields of a JSON
    /// object, each with its own parser.
    /// </summary>
    [global::System.Serializable]
    internal class M16OperandsParser : FSharpFunc<Value,X64instr.Iargs_S_D<X64instr.M16,X64instr.X>>
    {
        public FSharpFunc<Value,X64instr.X> DestinationParser;
        public FSharpFunc<Value,X64instr.M16> SourceParser;
        /// <summary>
        /// The constructor takes the destination parser before the source parser, which is the
        /// reverse of the order Iargs_S_D takes its arguments in.
        /// </summary>
        internal M16OperandsParser(FSharpFunc<Value,X64instr.X> destinationParser, FSharpFunc<Value,X64instr.M16> sourceParser)
        {
            this.DestinationParser = destinationParser;
            this.SourceParser = sourceParser;
        }
        public override X64instr.Iargs_S_D<X64instr.M16, X64instr.X> Invoke(Value x)
        {
            // Source is parsed before destination, so when both fields are bad, the error raised
            // comes from "S".
            return new X64instr.Iargs_S_D<X64instr.M16, X64instr.X>(this.SourceParser.Invoke(x["S"]), this.DestinationParser.Invoke(x["D"]));
        }
    }
    /// <summary>
    /// The M32 factories ignore their JSON argument and return a fixed I_M32sXd case, which fits a
    /// table entry whose case carries no operand data.
    /// </summary>
    [global::System.Serializable]
    internal class MovdM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal MovdM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Movd;
        }
    }
    [global::System.Serializable]
    internal class MovssM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal MovssM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Movss;
        }
    }
    [global::System.Serializable]
    internal class VbroadcastssM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal VbroadcastssM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Vbroadcastss;
        }
    }
    [global::System.Serializable]
    internal class VmovdM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal VmovdM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Vmovd;
        }
    }
    [global::System.Serializable]
    internal class VmovssM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal VmovssM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Vmovss;
        }
    }
    [global::System.Serializable]
    internal class VpmovsxbdM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal VpmovsxbdM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Vpmovsxbd;
        }
    }
    [global::System.Serializable]
    internal class VpmovsxwqM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal VpmovsxwqM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Vpmovsxwq;
        }
    }
    [global::System.Serializable]
    internal class VpmovzxbdM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal VpmovzxbdM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Vpmovzxbd;
        }
    }
    [global::System.Serializable]
    internal class VpmovzxwqM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal VpmovzxwqM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Vpmovzxwq;
        }
    }
    /// <summary>
    /// The non-V-prefixed Pmov factories return their own cases, which are distinct from the
    /// V-prefixed ones above.
    /// </summary>
    [global::System.Serializable]
    internal class PmovsxbdM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal PmovsxbdM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Pmovsxbd;
        }
    }
    [global::System.Serializable]
    internal class PmovsxwqM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal PmovsxwqM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Pmovsxwq;
        }
    }
    [global::System.Serializable]
    internal class PmovzxbdM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal PmovzxbdM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Pmovzxbd;
        }
    }
    [global::System.Serializable]
    internal class PmovzxwqM32Factory : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        internal PmovzxwqM32Factory() { }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
            return X64instr.I_M32sXd.Pmovzxwq;
        }
    }
    /// <summary>
    /// Continuation given to the printf formatter in M32InstructionParser; it never returns, and
    /// its I_M32sXd return type exists only so the printf result type checks.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowArityErrorM32 : FSharpFunc<string,X64instr.I_M32sXd>
    {
        internal ThrowArityErrorM32() { }
        public override X64instr.I_M32sXd Invoke(string message)
        {
            // The formatted arity message becomes the text of a plain System.Exception, so callers
            // cannot tell this failure apart from other Exceptions by type.
            throw new global::System.Exception(message);
        }
    }
    /// <summary>
    /// Last link in the M32 error chain; it applies the JSON value to the formatter, which
    /// completes the message and triggers the throwing continuation.
    /// </summary>
    [global::System.Serializable]
    internal class ArgForwarderM32 : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<Value,X64instr.I_M32sXd> InnerFunc;
        internal ArgForwarderM32(FSharpFunc<Value,X64instr.I_M32sXd> innerFunc)
        {
            this.InnerFunc = innerFunc;
        }
        public override X64instr.I_M32sXd Invoke(Value argument)
        {
            return InnerFunc.Invoke(argument);
        }
    }
    /// <summary>
    /// Takes the expected count and wraps the remainder in ArgForwarderM32 so that only the Value
    /// is left to apply.
    /// </summary>
    [global::System.Serializable]
    internal class IntPartialM32 : FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>>
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>> InnerFunc;
        internal IntPartialM32(FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>> innerFunc)
        {
            this.InnerFunc = innerFunc;
        }
        public override FSharpFunc<Value,X64instr.I_M32sXd> Invoke(int argument)
        {
			return new AstIO.ArgForwarderM32(InnerFunc.Invoke(argument));
        }
    }
    /// <summary>
    /// Receives the formatter with the case name already applied, and takes the got count next.
    /// </summary>
    [global::System.Serializable]
    internal class IntIntPartialM32 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>>>
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>>> InnerFunc;
        internal IntIntPartialM32(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>>> innerFunc)
        {
            this.InnerFunc = innerFunc;
        }
        public override FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>> Invoke(int argument)
        {
			return new AstIO.IntPartialM32(InnerFunc.Invoke(argument));
        }
    }
    /// <summary>
    /// Entry point of the M32 wrapper chain that InvokeFast drives with the case name, the two
    /// counts and the value.
    /// </summary>
    [global::System.Serializable]
    internal class StringPartialM32 : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>>>>
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>>>> InnerFunc;
        internal StringPartialM32(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>>>> innerFunc)
        {
            this.InnerFunc = innerFunc;
        }
        public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>>> Invoke(string argument)
        {
			return new AstIO.IntIntPartialM32(InnerFunc.Invoke(argument));
        }
    }
    /// <summary>
    /// Same lookup and arity logic as M16InstructionParser, but it yields I_M32sXd and uses
    /// ThrowArityErrorM32 for failures.
    /// </summary>
    [global::System.Serializable]
    internal class M32InstructionParser : FSharpFunc<Value,X64instr.I_M32sXd>
    {
        public Dictionary<string,global::System.Tuple<int,FSharpFunc<Value,X64instr.I_M32sXd>>> CaseTable;
        internal M32InstructionParser(Dictionary<string,global::System.Tuple<int,FSharpFunc<Value,X64instr.I_M32sXd>>> caseTable)
        {
            this.CaseTable = caseTable;
        }
        public override X64instr.I_M32sXd Invoke(Value x)
        {
			Value tag;
			// Element 0 is read without checking the length first, so the array must be non-empty
			// before a tag can be found.
			if (x.IsString) { tag = x; } else { tag = x[0]; };
            string caseName = DataFormats.JSON.String_of_Value(tag);
            // An unknown name throws KeyNotFoundException from the Dictionary indexer rather than
            // reaching the formatted arity error.
            global::System.Tuple<int,FSharpFunc<Value,X64instr.I_M32sXd>> entry = this.CaseTable[caseName];
			int arity = entry.Item1;
			FSharpFunc<Value,X64instr.I_M32sXd> parser = entry.Item2;
			bool isNullary;
            // The bare-string shortcut applies only to arity 0; any other arity is judged by
            // x.Length below.
            if (x.IsString)
            {
                isNullary = arity == 0;
            }
            else
            {
                isNullary = false;
            }
            bool arityMatches;
            if (isNullary)
            {
                arityMatches = true;
            }
            else
            {
                // The stored arity excludes the tag, hence the + 1. A case with arity 1 needs two
                // elements, for example the tag followed by one operand object.
                arityMatches = x.Length == arity + 1;
            }
            if (arityMatches)
            {
				// Once the arity matches, any further validation of the operands is left to the
				// case parser.
				return parser.Invoke(x);
            }
            else
            {
				// The format string consumes, in order, the case name (%s), the got count, the
				// expected count (%d, %d) and the whole value (%A), matching the tuple type
				// argument.
				FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>>>> formatter = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_M32sXd,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>>>>>(new AstIO.ThrowArityErrorM32(), new global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32sXd>>>>,global::Microsoft.FSharp.Core.Unit,string,X64instr.I_M32sXd,global::System.Tuple<string,int,int,Value>>("parse error X64instr.I_M32sXd.%s: wrong arity: got %d expected %d (%A)"));
				// Because the continuation throws, this return is never reached with a value; the
				// call exists to complete the message and raise it.
				return FSharpFunc<string,int>.InvokeFast<int,Value,X64instr.I_M32sXd>(new AstIO.StringPartialM32(formatter), caseName, x.Length, arity + 1, x);
            }
        }
    }
    /// <summary>
    /// M32 counterpart of M16OperandsParser: it reads "S" as an M32 operand and "D" as an
    /// X64instr.X, with the destination parser again passed to the constructor first.
    /// </summary>
    [global::System.Serializable]
    internal class M32OperandsParser : FSharpFunc<Value,X64instr.Iargs_S_D<X64instr.M32,X64instr.X>>
    {
        public FSharpFunc<Value,X64instr.X> DestinationParser;
        public FSharpFunc<Value,X64instr.M32> SourceParser;
        internal M32OperandsParser(FSharpFunc<Value,X64instr.X> destinationParser, FSharpFunc<Value,X64instr.M32> sourceParser)
        {
            this.DestinationParser = destinationParser;
            this.SourceParser = sourceParser;
        }
        public override X64instr.Iargs_S_D<X64instr.M32, X64instr.X> Invoke(Value x)
        {
            // Accessing a missing "S" or "D" field fails in whichever way the Value indexer fails;
            // no default operand is supplied.
            return new X64instr.Iargs_S_D<X64instr.M32, X64instr.X>(this.SourceParser.Invoke(x["S"]), this.DestinationParser.Invoke(x["D"]));
        }
    }
    /// <summary>
    /// The M64 factories, like the M32 ones, ignore their JSON argument and return a fixed I_M64sXd
    /// case.
    /// </summary>
    [global::System.Serializable]
    internal class MovddupM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal MovddupM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Movddup;
        }
    }
    [global::System.Serializable]
    internal class MovqM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal MovqM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Movq;
        }
    }
    [global::System.Serializable]
    internal class MovsdM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal MovsdM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Movsd;
        }
    }
    [global::System.Serializable]
    internal class VmovddupM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal VmovddupM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Vmovddup;
        }
    }
    [global::System.Serializable]
    internal class VmovqM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal VmovqM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Vmovq;
        }
    }
    [global::System.Serializable]
    internal class VmovsdM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal VmovsdM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Vmovsd;
        }
    }
    /// <summary>
    /// The V-prefixed sign- and zero-extension factories return cases that are separate from the
    /// Pmov ones further down.
    /// </summary>
    [global::System.Serializable]
    internal class VpmovsxbwM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal VpmovsxbwM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Vpmovsxbw;
        }
    }
    [global::System.Serializable]
    internal class VpmovsxdqM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal VpmovsxdqM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Vpmovsxdq;
        }
    }
    [global::System.Serializable]
    internal class VpmovsxwdM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal VpmovsxwdM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Vpmovsxwd;
        }
    }
    [global::System.Serializable]
    internal class VpmovzxbwM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal VpmovzxbwM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Vpmovzxbw;
        }
    }
    [global::System.Serializable]
    internal class VpmovzxdqM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal VpmovzxdqM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Vpmovzxdq;
        }
    }
    [global::System.Serializable]
    internal class VpmovzxwdM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal VpmovzxwdM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Vpmovzxwd;
        }
    }
    [global::System.Serializable]
    internal class PmovsxbwM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal PmovsxbwM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Pmovsxbw;
        }
    }
    [global::System.Serializable]
    internal class PmovsxdqM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal PmovsxdqM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Pmovsxdq;
        }
    }
    [global::System.Serializable]
    internal class PmovsxwdM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal PmovsxwdM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Pmovsxwd;
        }
    }
    [global::System.Serializable]
    internal class PmovzxbwM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal PmovzxbwM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Pmovzxbw;
        }
    }
    [global::System.Serializable]
    internal class PmovzxdqM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal PmovzxdqM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Pmovzxdq;
        }
    }
    [global::System.Serializable]
    internal class PmovzxwdM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal PmovzxwdM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Pmovzxwd;
        }
    }
    /// <summary>
    /// Cvtpi2pd also ignores its input and returns a fixed case, the same as the other M64
    /// factories.
    /// </summary>
    [global::System.Serializable]
    internal class Cvtpi2pdM64Factory : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        internal Cvtpi2pdM64Factory() { }
        public override X64instr.I_M64sXd Invoke(Value x)
        {
            return X64instr.I_M64sXd.Cvtpi2pd;
        }
    }
    /// <summary>
    /// Error continuation for the M64 kind; it throws the formatted message as a System.Exception
    /// and never produces an I_M64sXd.
    /// </summary>
    [global::System.Serializable]
    internal class ThrowArityErrorM64 : FSharpFunc<string,X64instr.I_M64sXd>
    {
        internal ThrowArityErrorM64() { }
        public override X64instr.I_M64sXd Invoke(string message)
        {
            throw new global::System.Exception(message);
        }
    }
    /// <summary>
    /// Applies the final Value argument to the M64 formatter; it plays the same role as
    /// ArgForwarderM32 despite its different name.
    /// </summary>
    [global::System.Serializable]
    internal class ArgForwarderM642 : FSharpFunc<Value,X64instr.I_M64sXd>
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<Value,X64instr.I_M64sXd> InnerFunc;
        internal ArgForwarderM642(FSharpFunc<Value,X64instr.I_M64sXd> innerFunc)
        {
            this.InnerFunc = innerFunc;
        }
        public override X64instr.I_M64sXd Invoke(Value argument)
        {
            return InnerFunc.Invoke(argument);
        }
    }
    /// <summary>
    /// Takes the expected count and wraps the remaining Value-taking function in ArgForwarderM642.
    /// </summary>
    [global::System.Serializable]
    internal class IntPartialM64 : FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64sXd>>
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64sXd>> InnerFunc;
        internal IntPartialM64(FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64sXd>> innerFunc)
        {
            this.InnerFunc = innerFunc;
        }
        public override FSharpFunc<Value,X64instr.I_M64sXd> Invoke(int argument)
        {
			return new AstIO.ArgForwarderM642(InnerFunc.Invoke(argument));
        }
    }
}
