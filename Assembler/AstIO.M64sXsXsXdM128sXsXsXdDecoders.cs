/*
 * Decodes JSON values into X64instr instruction cases and operand records for the I_M32sXsXsXd,
 * I_M64sXsXsXd and I_M128sXsXsXd families, all built as F# function objects. Parser32 and Parser64
 * take the case name from a bare string or from element 0 of an array. They look it up in a table
 * of argument counts and constructors, check the value's length against that count, and then hand
 * the whole value to the constructor. Most constructors ignore their input and return a fixed
 * case; the Vpermil2 builders read field K of element 1. On an arity mismatch the parsers build an
 * error message through F# printf formatting, feeding its four arguments one at a time through the
 * StringPartial, IntPartial and Apply stage classes until the message is complete.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;

public static partial class AstIO
{
    /// <summary>
    /// Curried stage in the I_M32sXsXsXd arity-error chain. It receives the actual length, applies
    /// it to Inner, and wraps the function that remains, which still waits for the expected length
    /// and the JSON value, in M32IntCurryStage.
    /// </summary>
    [Serializable]
    internal class IntPartial32 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>>>
    {
        /// <summary>
        /// Marked never-browsable, so debugger variable windows hide it. It holds the formatter
        /// that still needs both counts and the value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>>> Inner;
        internal IntPartial32(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>> Invoke(int got)
        {
            return new AstIO.M32IntCurryStage(Inner.Invoke(got));
        }
    }
    /// <summary>
    /// First stage of the 32-bit error chain. It takes the case name, applies it to Inner, and
    /// passes the rest to IntPartial32, so each later printf argument arrives as a separate
    /// single-argument call.
    /// </summary>
    [Serializable]
    internal class StringPartial32 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>>>> Inner;
        internal StringPartial32(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>>> Invoke(string caseName)
        {
            return new AstIO.IntPartial32(Inner.Invoke(caseName));
        }
    }
    /// <summary>
    /// Decodes a JSON value into an I_M32sXsXsXd case. A bare string is accepted only for a
    /// zero-argument case; otherwise the value must be an array whose element 0 names the case and
    /// whose remaining elements are its arguments.
    /// </summary>
    [Serializable]
    internal class Parser32 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>
    {
        /// <summary>
        /// Maps each case name to its argument count and to a function that builds the case from
        /// the whole JSON value. A name missing from the table makes the Dictionary indexer throw
        /// KeyNotFoundException before any arity check runs.
        /// </summary>
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>>> CaseTable;
        internal Parser32(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>>> caseTable)
        {
            this.CaseTable = caseTable;
        }
        public override X64instr.I_M32sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value caseNameValue;
            if (x.IsString)
            {
                caseNameValue = x;
            }
            else
            {
                // In the array form, the arguments follow the name at index 0, which is why the
                // length test below compares against numargs + 1.
                caseNameValue = x[0];
            }
            string caseName = DataFormats.JSON.String_of_Value(caseNameValue);
            Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>> entry = CaseTable[caseName];
            int numargs = entry.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd> ctor = entry.Item2;
            bool isNullaryString;
            // A bare string short-circuits the length test only when its case takes no arguments.
            // A string naming a case that takes arguments falls through to the x.Length
            // comparison.
            if (x.IsString)
            {
                isNullaryString = numargs == 0;
            }
            else
            {
                isNullaryString = false;
            }
            bool arityMatches;
            if (isNullaryString)
            {
                arityMatches = true;
            }
            else
            {
                // Example: a case with numargs 1 must arrive as a two-element array such as [name,
                // {...}]. A one-element or three-element array fails here and goes to the error
                // branch.
                arityMatches = x.Length == numargs + 1;
            }
            if (arityMatches)
            {
                // The constructor gets the whole value, including the name at index 0, so it
                // indexes its own arguments from 1.
                return ctor.Invoke(x);
            }
            else
            {
                // Builds a curried formatter over the message template. Once it has received the
                // case name, both lengths and the value, it renders the text and passes the string
                // to M32ArityErrorThrower as the continuation.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>>>> formatError = PrintfModule.PrintFormatToStringThen<X64instr.I_M32sXsXsXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>>>>>(new M32ArityErrorThrower(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>>>>, Unit, string, X64instr.I_M32sXsXsXd, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_M32sXsXsXd.%s: wrong arity: got %d expected %d (%A)"));
                // Supplies the format arguments in order: caseName, x.Length, numargs + 1 and x.
                // For example, a one-argument case given a three-element array reports got 3
                // expected 2. The result is whatever the continuation returns for that message.
                return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M32sXsXsXd>(new StringPartial32(formatError), caseName, x.Length, numargs + 1, x);
            }
        }
    }
    /// <summary>
    /// Builds the four-operand record from a JSON object with fields S1, S2, S3 and D. S1 goes
    /// through ToOperand32, while S2, S3 and D go through ToRegister.
    /// </summary>
    [Serializable]
    internal class Operands32Parser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_S_D<X64instr.M32, X64instr.X, X64instr.X, X64instr.X>>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.X> ToRegister;
        public FSharpFunc<DataFormats.JSON.Value, X64instr.M32> ToOperand32;
        internal Operands32Parser2(FSharpFunc<DataFormats.JSON.Value, X64instr.X> toRegister, FSharpFunc<DataFormats.JSON.Value, X64instr.M32> toOperand32)
        {
            this.ToRegister = toRegister;
            this.ToOperand32 = toOperand32;
        }
        public override X64instr.Iargs_S_S_S_D<X64instr.M32, X64instr.X, X64instr.X, X64instr.X> Invoke(DataFormats.JSON.Value x)
        {
            // Fields are decoded in the order S1, S2, S3, D. If one decoder throws, the later
            // fields are never read.
            X64instr.M32 source1 = ToOperand32.Invoke(x["S1"]);
            X64instr.X source2 = ToRegister.Invoke(x["S2"]);
            X64instr.X source3 = ToRegister.Invoke(x["S3"]);
            X64instr.X destination = ToRegister.Invoke(x["D"]);
            return new X64instr.Iargs_S_S_S_D<X64instr.M32, X64instr.X, X64instr.X, X64instr.X>(source1, source2, source3, destination);
        }
    }
    /// <summary>
    /// Constructor for Vfmaddsd. It never looks at x, so beyond Parser64's name lookup and arity
    /// test, nothing checks the JSON for this case.
    /// </summary>
    [Serializable]
    internal class VfmaddsdReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>
    {
        internal VfmaddsdReturner()
        {
        }
        public override X64instr.I_M64sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M64sXsXsXd.Vfmaddsd;
        }
    }
    /// <summary>
    /// Same pattern as VfmaddsdReturner, returning Vfmsubsd regardless of input.
    /// </summary>
    [Serializable]
    internal class VfmsubsdReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>
    {
        internal VfmsubsdReturner()
        {
        }
        public override X64instr.I_M64sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M64sXsXsXd.Vfmsubsd;
        }
    }
    /// <summary>
    /// Same pattern, returning Vfnmaddsd regardless of input.
    /// </summary>
    [Serializable]
    internal class VfnmaddsdReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>
    {
        internal VfnmaddsdReturner()
        {
        }
        public override X64instr.I_M64sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M64sXsXsXd.Vfnmaddsd;
        }
    }
    /// <summary>
    /// Same pattern, returning Vfnmsubsd regardless of input.
    /// </summary>
    [Serializable]
    internal class VfnmsubsdReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>
    {
        internal VfnmsubsdReturner()
        {
        }
        public override X64instr.I_M64sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M64sXsXsXd.Vfnmsubsd;
        }
    }
    /// <summary>
    /// Continuation for the 64-bit arity error. It throws an Exception carrying the formatted
    /// message, so the I_M64sXsXsXd return type exists only to fit the printf continuation
    /// signature and no value is ever produced.
    /// </summary>
    [Serializable]
    internal class ErrorThrower642 : FSharpFunc<string, X64instr.I_M64sXsXsXd>
    {
        internal ErrorThrower642()
        {
        }
        public override X64instr.I_M64sXsXsXd Invoke(string message)
        {
            throw new Exception(message);
        }
    }
    /// <summary>
    /// Last stage of the 64-bit error chain. It receives the JSON value and forwards it to Inner,
    /// whose call completes the message and reaches ErrorThrower642.
    /// </summary>
    [Serializable]
    internal class Apply64Closure : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd> Inner;
        internal Apply64Closure(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd> inner)
        {
            this.Inner = inner;
        }
        public override X64instr.I_M64sXsXsXd Invoke(DataFormats.JSON.Value json)
        {
            return Inner.Invoke(json);
        }
    }
    /// <summary>
    /// Receives the expected length, applies it to Inner, and wraps the remaining one-argument
    /// function in Apply64Closure.
    /// </summary>
    [Serializable]
    internal class IntPartial64 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>> Inner;
        internal IntPartial64(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd> Invoke(int expected)
        {
            return new AstIO.Apply64Closure(Inner.Invoke(expected));
        }
    }
    /// <summary>
    /// Receives the actual length, applies it, and wraps the function that still needs the expected
    /// length and the value in IntPartial64.
    /// </summary>
    [Serializable]
    internal class IntPartial64Pair : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>> Inner;
        internal IntPartial64Pair(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>> Invoke(int got)
        {
            return new AstIO.IntPartial64(Inner.Invoke(got));
        }
    }
    /// <summary>
    /// Head of the 64-bit error chain. It receives the case name and passes the rest to
    /// IntPartial64Pair, so the chain runs StringPartial64, IntPartial64Pair, IntPartial64 and then
    /// Apply64Closure.
    /// </summary>
    [Serializable]
    internal class StringPartial64 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>>> Inner;
        internal StringPartial64(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>> Invoke(string caseName)
        {
            return new AstIO.IntPartial64Pair(Inner.Invoke(caseName));
        }
    }
    /// <summary>
    /// Decodes an I_M64sXsXsXd case by the same rules as Parser32. A bare string is accepted only
    /// for zero-argument cases; otherwise the value must be an array of length numargs + 1 headed
    /// by the case name.
    /// </summary>
    [Serializable]
    internal class Parser64 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>
    {
        public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>> CaseTable;
        internal Parser64(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>> caseTable)
        {
            this.CaseTable = caseTable;
        }
        public override X64instr.I_M64sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            DataFormats.JSON.Value caseNameValue;
            if (x.IsString)
            {
                caseNameValue = x;
            }
            else
            {
                caseNameValue = x[0];
            }
            string caseName = DataFormats.JSON.String_of_Value(caseNameValue);
            // An unknown case name throws from the Dictionary indexer here, before the arity
            // message can be built.
            Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>> entry = CaseTable[caseName];
            int numargs = entry.Item1;
            FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd> ctor = entry.Item2;
            bool isNullaryString;
            if (x.IsString)
            {
                isNullaryString = numargs == 0;
            }
            else
            {
                isNullaryString = false;
            }
            bool arityMatches;
            if (isNullaryString)
            {
                arityMatches = true;
            }
            else
            {
                // Example: for numargs 0, the one-element array [name] passes because 1 == 0 + 1,
                // whereas [name, extra] fails with got 2 expected 1.
                arityMatches = x.Length == numargs + 1;
            }
            if (arityMatches)
            {
                return ctor.Invoke(x);
            }
            else
            {
                // Here the continuation is ErrorThrower642, so the finished message is raised as
                // an Exception rather than returned.
                FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>>> formatError = PrintfModule.PrintFormatToStringThen<X64instr.I_M64sXsXsXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>>>>(new ErrorThrower642(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>>>>, Unit, string, X64instr.I_M64sXsXsXd, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_M64sXsXsXd.%s: wrong arity: got %d expected %d (%A)"));
                // The four arguments pass one by one through the StringPartial64 chain. When the
                // last arrives, the message is formatted and ErrorThrower642 throws, so this
                // return statement never yields a value.
                return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M64sXsXsXd>(new StringPartial64(formatError), caseName, x.Length, numargs + 1, x);
            }
        }
    }
    /// <summary>
    /// Same decoding as Operands32Parser2, except that S1 goes through ToOperand64; S2, S3 and D
    /// still go through ToRegister.
    /// </summary>
    [Serializable]
    internal class Operands64Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_S_D<X64instr.M64, X64instr.X, X64instr.X, X64instr.X>>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.X> ToRegister;
        public FSharpFunc<DataFormats.JSON.Value, X64instr.M64> ToOperand64;
        internal Operands64Parser(FSharpFunc<DataFormats.JSON.Value, X64instr.X> toRegister, FSharpFunc<DataFormats.JSON.Value, X64instr.M64> toOperand64)
        {
            this.ToRegister = toRegister;
            this.ToOperand64 = toOperand64;
        }
        public override X64instr.Iargs_S_S_S_D<X64instr.M64, X64instr.X, X64instr.X, X64instr.X> Invoke(DataFormats.JSON.Value x)
        {
            // Decoding order is S1, S2, S3, D; a failing decoder stops the remaining fields from
            // being read.
            X64instr.M64 source1 = ToOperand64.Invoke(x["S1"]);
            X64instr.X source2 = ToRegister.Invoke(x["S2"]);
            X64instr.X source3 = ToRegister.Invoke(x["S3"]);
            X64instr.X destination = ToRegister.Invoke(x["D"]);
            return new X64instr.Iargs_S_S_S_D<X64instr.M64, X64instr.X, X64instr.X, X64instr.X>(source1, source2, source3, destination);
        }
    }
    /// <summary>
    /// Constructor for Vfmaddpd in the I_M128sXsXsXd family. Like the 64-bit returners, it ignores
    /// the JSON value and returns a fixed case.
    /// </summary>
    [Serializable]
    internal class VfmaddpdReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VfmaddpdReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vfmaddpd;
        }
    }
    /// <summary>
    /// Returns Vfmaddps regardless of input.
    /// </summary>
    [Serializable]
    internal class VfmaddpsReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VfmaddpsReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vfmaddps;
        }
    }
    /// <summary>
    /// Returns Vfmaddsubpd regardless of input.
    /// </summary>
    [Serializable]
    internal class VfmaddsubpdReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VfmaddsubpdReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vfmaddsubpd;
        }
    }
    /// <summary>
    /// Returns Vfmaddsubps regardless of input.
    /// </summary>
    [Serializable]
    internal class VfmaddsubpsReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VfmaddsubpsReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vfmaddsubps;
        }
    }
    /// <summary>
    /// Returns Vfmsubaddpd regardless of input.
    /// </summary>
    [Serializable]
    internal class VfmsubaddpdReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VfmsubaddpdReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vfmsubaddpd;
        }
    }
    /// <summary>
    /// Returns Vfmsubaddps regardless of input.
    /// </summary>
    [Serializable]
    internal class VfmsubaddpsReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VfmsubaddpsReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vfmsubaddps;
        }
    }
    /// <summary>
    /// Returns Vfmsubpd regardless of input.
    /// </summary>
    [Serializable]
    internal class VfmsubpdReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VfmsubpdReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vfmsubpd;
        }
    }
    /// <summary>
    /// Returns Vfmsubps regardless of input.
    /// </summary>
    [Serializable]
    internal class VfmsubpsReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VfmsubpsReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vfmsubps;
        }
    }
    /// <summary>
    /// Returns Vfnmaddpd regardless of input.
    /// </summary>
    [Serializable]
    internal class VfnmaddpdReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VfnmaddpdReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vfnmaddpd;
        }
    }
    /// <summary>
    /// Returns Vfnmaddps regardless of input.
    /// </summary>
    [Serializable]
    internal class VfnmaddpsReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VfnmaddpsReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vfnmaddps;
        }
    }
    /// <summary>
    /// Returns Vfnmsubpd regardless of input.
    /// </summary>
    [Serializable]
    internal class VfnmsubpdReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VfnmsubpdReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vfnmsubpd;
        }
    }
    /// <summary>
    /// Returns Vfnmsubps regardless of input.
    /// </summary>
    [Serializable]
    internal class VfnmsubpsReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VfnmsubpsReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vfnmsubps;
        }
    }
    /// <summary>
    /// Builds Vpermil2pd from the array form. Element 1 must be an object with a field K, which
    /// ToExpr decodes and Lit wraps as the case's operand.
    /// </summary>
    [Serializable]
    internal class Vpermil2pdBuilder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ToExpr;
        internal Vpermil2pdBuilder(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> toExpr)
        {
            this.ToExpr = toExpr;
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            // x[1] exists only when x is an array of at least two elements, so a bare string or a
            // one-element array cannot reach the K lookup without failing.
            return X64instr.I_M128sXsXsXd.NewVpermil2pd(new X64instr.Lit(ToExpr.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Same as Vpermil2pdBuilder but producing Vpermil2ps; it reads field K of element 1 through
    /// ToExpr and wraps it in Lit.
    /// </summary>
    [Serializable]
    internal class Vpermil2psBuilder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ToExpr;
        internal Vpermil2psBuilder(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> toExpr)
        {
            this.ToExpr = toExpr;
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.NewVpermil2ps(new X64instr.Lit(ToExpr.Invoke(x[1]["K"])));
        }
    }
    /// <summary>
    /// Returns Vpperm without reading the JSON value, unlike the two Vpermil2 builders above it.
    /// </summary>
    [Serializable]
    internal class VppermReturner : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        internal VppermReturner()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value x)
        {
            return X64instr.I_M128sXsXsXd.Vpperm;
        }
    }
    /// <summary>
    /// Throws an Exception with the given message. Its I_M128sXsXsXd return type lets it end a
    /// printf continuation for this family, as ErrorThrower642 does for the 64-bit family.
    /// </summary>
    [Serializable]
    internal class ErrorThrower128 : FSharpFunc<string, X64instr.I_M128sXsXsXd>
    {
        internal ErrorThrower128()
        {
        }
        public override X64instr.I_M128sXsXsXd Invoke(string message)
        {
            throw new Exception(message);
        }
    }
    /// <summary>
    /// Final stage of the 128-bit error chain. It forwards the JSON value to Inner and returns that
    /// result unchanged.
    /// </summary>
    [Serializable]
    internal class Apply128Closure : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd> Inner;
        internal Apply128Closure(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd> inner)
        {
            this.Inner = inner;
        }
        public override X64instr.I_M128sXsXsXd Invoke(DataFormats.JSON.Value json)
        {
            return Inner.Invoke(json);
        }
    }
    /// <summary>
    /// Receives the expected length, applies it to Inner, and wraps the remaining one-argument
    /// function in Apply128Closure.
    /// </summary>
    [Serializable]
    internal class IntPartial128 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>> Inner;
        internal IntPartial128(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>> inner)
        {
            this.Inner = inner;
        }
        public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd> Invoke(int expected)
        {
            return new AstIO.Apply128Closure(Inner.Invoke(expected));
        }
    }
    /// <summary>
    /// Receives the actual length and passes on a function that still needs the expected length and
    /// the JSON value.
    /// </summary>
    [Serializable]
    internal class IntPartial128Pair : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>>> Inner;
        internal IntPartial128Pair(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>>> inner)
        {
            this.Inner = inner;
        }
        /// <summary>
        /// Each call allocates a fresh wrapper and leaves Inner untouched, so this stage keeps the
        /// 128-bit chain in the same shape as the 64-bit one.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_M128sXsXsXd>> Invoke(int got)
        {
            return new AstIO.IntPartial128(Inner.Invoke(got));
        }
    }
}
