/*
 * Turns JSON Values into x64 instruction-form cases and operand records through chains of F#
 * function objects. Each opcode parser reads a tag, either a bare JSON string or the first element
 * of an array. It looks that tag up in a dictionary to get an expected operand count and a reader,
 * and passes the whole Value to that reader when the length fits. Otherwise it builds a curried
 * printf formatter whose continuation throws. The PartialApply and ForwardInvoker wrappers then
 * feed that formatter the tag, actual length, expected length and Value, in that order. Args
 * readers pull named operand fields out of an object and delegate each one to per-kind readers
 * given at construction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using static DataFormats.JSON;
using Microsoft.FSharp.Core;
using str = System.String;

public static partial class AstIO
{
    internal partial class OpcodeDispatcher32 : FSharpFunc<Value,X64instr.I_M32dsR32ds>
    {
        /// <summary>
        /// Dispatches on the tag through M162_UCdict, whose entries pair an operand count with the
        /// reader for that form.
        /// </summary>
        public override X64instr.I_M32dsR32ds Invoke(Value x)
        {
            // A bare string is its own tag; anything else is indexed at 0, so an array's first
            // element must be the tag string.
            Value z = x.IsString?x:x[0];
            var s = DataFormats.JSON.String_of_Value (z);
            // Dictionary's indexer throws KeyNotFoundException for an unknown tag, so unknown tags
            // fail here, before any arity message is built.
            Tuple<int, FSharpFunc<Value, X64instr.I_M32dsR32ds>> i = M162_UCdict[s] ;
            var m = i.Item1; var s2 = i.Item2;
            // && binds before ||, so this reads (string and arity 0) or (length is arity plus
            // one). For an entry with arity 2, ["Tag", a, b] has length 3 = 2+1 and the reader
            // receives the full array, tag included. A length of 2 instead formats "got 2 expected
            // 3" and throws.
            if(x.IsString && m==0 || x.Length == m+1) return s2.Invoke (x);
            else
            return new CurriedWrapper32_1(PrintfModule.PrintFormatToStringThen<X64instr.I_M32dsR32ds,FSharpFunc<str,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32dsR32ds>>>>> (new ErrorThrower32(),
                    (new PrintfFormat<FSharpFunc<str,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M32dsR32ds>>>>,Unit,str,X64instr.I_M32dsR32ds,Tuple<str,int,int,Value>> ("parse error X64instr.I_M32dsR32ds.%s: wrong arity: got %d expected %d (%A)"))
                )).Invoke (s).Invoke (x.Length).Invoke (m+1).Invoke (x);        
        }
    }
    /// <summary>
    /// Reads a memory-destination, register-source operand pair from an object with fields "DS1"
    /// and "DS2".
    /// </summary>
    [Serializable]
    internal class M32R32ArgsReader : FSharpFunc<Value,X64instr.Iargs_DS_DS<X64instr.M32,X64instr.R32>>
    {
        /// <summary>
        /// Converts the "DS2" field; used only for the second operand.
        /// </summary>
        public FSharpFunc<Value,X64instr.R32> Reg32Reader;
        /// <summary>
        /// Converts the "DS1" field; used only for the first operand.
        /// </summary>
        public FSharpFunc<Value,X64instr.M32> Mem32Reader;
        public override X64instr.Iargs_DS_DS<X64instr.M32,X64instr.R32> Invoke(Value x)
        {
            // The memory operand goes first in the record even though the constructor takes the
            // register reader first. Keep this order when editing either side.
            return new X64instr.Iargs_DS_DS<X64instr.M32,X64instr.R32>(Mem32Reader.Invoke (x["DS1"]),Reg32Reader.Invoke (x["DS2"]));
        }
        /// <summary>
        /// Parameter order is register reader, then memory reader, the reverse of the operand order
        /// in the built record.
        /// </summary>
        internal M32R32ArgsReader(FSharpFunc<Value,X64instr.R32> Reg32Reader, FSharpFunc<Value,X64instr.M32> Mem32Reader) : base()
        {
            this.Reg32Reader = Reg32Reader;
            this.Mem32Reader = Mem32Reader;
        }
    }
    /// <summary>
    /// Yields the Xchgq case whatever Value it gets, so it reads no operands from its argument.
    /// </summary>
    [Serializable]
    internal class XchgqConstant : FSharpFunc<Value,X64instr.I_M64dsR64ds>
    {
        public override X64instr.I_M64dsR64ds Invoke(Value x)
        {
            return X64instr.I_M64dsR64ds.Xchgq;
        }
    }
    /// <summary>
    /// Serves as the continuation handed to PrintFormatToStringThen. It receives the finished arity
    /// message and throws it as a plain Exception. It never returns, so its result type exists only
    /// to match the formatter's signature.
    /// </summary>
    [Serializable]
    internal class ErrorThrower5 : FSharpFunc<str,X64instr.I_M64dsR64ds>
    {
        public override X64instr.I_M64dsR64ds Invoke(str message)
        {
            throw new Exception(message);
        }
    }
    /// <summary>
    /// Last link of the error chain: passes the offending Value to the formatter stage that
    /// consumes %A, which then throws.
    /// </summary>
    [Serializable]
    internal class ForwardInvoker2 : FSharpFunc<Value,X64instr.I_M64dsR64ds>
    {
        /// <summary>
        /// Hidden from debugger views; it is the formatter stage still waiting for the Value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value,X64instr.I_M64dsR64ds> Inner;
        public override X64instr.I_M64dsR64ds Invoke(Value arg40)
        {
            return this.Inner.Invoke (arg40);
        }
        internal ForwardInvoker2(FSharpFunc<Value,X64instr.I_M64dsR64ds> Inner) : base()
        {
            this.Inner = Inner;
        }
    }
    /// <summary>
    /// Takes the expected count (%d, the arity plus one) and wraps the remaining stage so the Value
    /// can be applied last.
    /// </summary>
    [Serializable]
    internal class PartialApply1 : FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>> Inner;
        public override FSharpFunc<Value,X64instr.I_M64dsR64ds> Invoke(int arg30)
        {
            // Applying the int returns the next curried stage, which is wrapped rather than
            // returned directly so each step keeps this class family's types.
            FSharpFunc<Value,X64instr.I_M64dsR64ds> e = this.Inner.Invoke (arg30);
            return new ForwardInvoker2(e);
        }
        internal PartialApply1(FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>> Inner) : base()
        {
            this.Inner = Inner;
        }
    }
    /// <summary>
    /// Takes the actual length of the input Value (the first %d) and hands back a stage that
    /// expects the expected count next.
    /// </summary>
    [Serializable]
    internal class PartialApply2 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>> Inner;
        public override FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>> Invoke(int arg20)
        {
            FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>> e = this.Inner.Invoke (arg20);
            return new PartialApply1(e);
        }
        internal PartialApply2(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>> Inner) : base()
        {
            this.Inner = Inner;
        }
    }
    /// <summary>
    /// Outermost link: takes the tag string for %s. The parser applies tag, actual length, expected
    /// length and Value to it in that order.
    /// </summary>
    [Serializable]
    internal class PartialApply3 : FSharpFunc<str,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<str,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>>> Inner;
        public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>> Invoke(str arg10)
        {
            FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>> e = this.Inner.Invoke (arg10);
            return new PartialApply2(e);
        }
        internal PartialApply3(FSharpFunc<str,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>>> Inner) : base()
        {
            this.Inner = Inner;
        }
    }
    /// <summary>
    /// Same tag-and-arity dispatch as the 32-bit parser, but for the 64-bit memory/register forms,
    /// with its dictionary supplied through the constructor.
    /// </summary>
    [Serializable]
    internal class OpcodeParser64 : FSharpFunc<Value,X64instr.I_M64dsR64ds>
    {
        internal OpcodeParser64(Dictionary<str,Tuple<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>> M164_UCdict) : base()
        {
            this.M164_UCdict = M164_UCdict;
        }
        /// <summary>
        /// Maps each tag to its operand count and the reader that builds the case; the count
        /// excludes the tag itself.
        /// </summary>
        public Dictionary<str,Tuple<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>> M164_UCdict;
        public override X64instr.I_M64dsR64ds Invoke(Value x)
        {
            // The tag is taken from the string itself or from element 0, exactly as in the other
            // parsers.
            Value z = x.IsString?x:x[0];
            var s = DataFormats.JSON.String_of_Value (z);
            Tuple<int, FSharpFunc<Value, X64instr.I_M64dsR64ds>> i = M164_UCdict[s] ;
            var m = i.Item1; var s2 = i.Item2;
            // With arity 0 a bare string like "Xchgq" matches, and so does the one-element array
            // ["Xchgq"], whose length is 0+1.
            if(x.IsString && m==0 || x.Length == m+1) return s2.Invoke (x);
            else
            return new PartialApply3(PrintfModule.PrintFormatToStringThen<X64instr.I_M64dsR64ds,FSharpFunc<str,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>>>> (new ErrorThrower5(),
                    (new PrintfFormat<FSharpFunc<str,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_M64dsR64ds>>>>,Unit,str,X64instr.I_M64dsR64ds,Tuple<str,int,int,Value>> ("parse error X64instr.I_M64dsR64ds.%s: wrong arity: got %d expected %d (%A)"))
                )).Invoke (s).Invoke (x.Length).Invoke (m+1).Invoke (x);        
        }
    }
    /// <summary>
    /// 64-bit counterpart of the 32-bit pair reader, reading the "DS1" memory field and the "DS2"
    /// register field.
    /// </summary>
    [Serializable]
    internal class M64R64ArgsReader : FSharpFunc<Value,X64instr.Iargs_DS_DS<X64instr.M64,X64instr.R64>>
    {
        public FSharpFunc<Value,X64instr.R64> Reg64Reader;
        public FSharpFunc<Value,X64instr.M64> Mem64Reader;
        public override X64instr.Iargs_DS_DS<X64instr.M64,X64instr.R64> Invoke(Value x)
        {
            // Fields are looked up by name, so operand order comes from the record's constructor,
            // not from the order of fields in the input object.
            return new X64instr.Iargs_DS_DS<X64instr.M64,X64instr.R64>(Mem64Reader.Invoke (x["DS1"]),Reg64Reader.Invoke (x["DS2"]));
        }
        /// <summary>
        /// As with the 32-bit reader, the register reader comes first here but fills the second
        /// operand.
        /// </summary>
        internal M64R64ArgsReader(FSharpFunc<Value,X64instr.R64> Reg64Reader, FSharpFunc<Value,X64instr.M64> Mem64Reader) : base()
        {
            this.Reg64Reader = Reg64Reader;
            this.Mem64Reader = Mem64Reader;
        }
    }
    /// <summary>
    /// Yields Shldw for any Value, reading no operands.
    /// </summary>
    [Serializable]
    internal class ShldwConstant : FSharpFunc<Value,X64instr.I_R8sR16sR16ds>
    {
        public override X64instr.I_R8sR16sR16ds Invoke(Value x)
        {
            return X64instr.I_R8sR16sR16ds.Shldw;
        }
    }
    /// <summary>
    /// Yields Shrdw for any Value, reading no operands.
    /// </summary>
    [Serializable]
    internal class ShrdwConstant : FSharpFunc<Value,X64instr.I_R8sR16sR16ds>
    {
        public override X64instr.I_R8sR16sR16ds Invoke(Value x)
        {
            return X64instr.I_R8sR16sR16ds.Shrdw;
        }
    }
    /// <summary>
    /// Continuation for the R8/R16/R16 family: throws the formatted arity message as an Exception.
    /// </summary>
    [Serializable]
    internal class ErrorThrower6 : FSharpFunc<str,X64instr.I_R8sR16sR16ds>
    {
        public override X64instr.I_R8sR16sR16ds Invoke(str message)
        {
            throw new Exception(message);
        }
    }
    /// <summary>
    /// Final stage of the R8/R16/R16 error chain, applying the Value for %A.
    /// </summary>
    [Serializable]
    internal class ForwardInvoker3 : FSharpFunc<Value,X64instr.I_R8sR16sR16ds>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value,X64instr.I_R8sR16sR16ds> Inner;
        public override X64instr.I_R8sR16sR16ds Invoke(Value arg40)
        {
            return this.Inner.Invoke (arg40);
        }
        internal ForwardInvoker3(FSharpFunc<Value,X64instr.I_R8sR16sR16ds> Inner) : base()
        {
            this.Inner = Inner;
        }
    }
    /// <summary>
    /// Applies the expected count, then wraps the stage that awaits the Value.
    /// </summary>
    [Serializable]
    internal class PartialApply12 : FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>> Inner;
        public override FSharpFunc<Value,X64instr.I_R8sR16sR16ds> Invoke(int arg30)
        {
            FSharpFunc<Value,X64instr.I_R8sR16sR16ds> e = this.Inner.Invoke (arg30);
            return new ForwardInvoker3(e);
        }
        internal PartialApply12(FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>> Inner) : base()
        {
            this.Inner = Inner;
        }
    }
    /// <summary>
    /// Applies the actual input length, then wraps the stage that awaits the expected count.
    /// </summary>
    [Serializable]
    internal class PartialApply22 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>> Inner;
        public override FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>> Invoke(int arg20)
        {
            FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>> e = this.Inner.Invoke (arg20);
            return new PartialApply12(e);
        }
        internal PartialApply22(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>> Inner) : base()
        {
            this.Inner = Inner;
        }
    }
    /// <summary>
    /// Applies the tag string first; the parser chains the remaining arguments onto the wrapper it
    /// returns.
    /// </summary>
    [Serializable]
    internal class PartialApply32 : FSharpFunc<str,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<str,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>>> Inner;
        public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>> Invoke(str arg10)
        {
            FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>> e = this.Inner.Invoke (arg10);
            return new PartialApply22(e);
        }
        internal PartialApply32(FSharpFunc<str,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>>> Inner) : base()
        {
            this.Inner = Inner;
        }
    }
    /// <summary>
    /// Parses the three-register forms that take an 8-bit source and two 16-bit operands,
    /// dispatching through M166_UCdict.
    /// </summary>
    [Serializable]
    internal class OpcodeParser8_16_16 : FSharpFunc<Value,X64instr.I_R8sR16sR16ds>
    {
        internal OpcodeParser8_16_16(Dictionary<str,Tuple<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>> M166_UCdict) : base()
        {
            this.M166_UCdict = M166_UCdict;
        }
        public Dictionary<str,Tuple<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>> M166_UCdict;
        public override X64instr.I_R8sR16sR16ds Invoke(Value x)
        {
            Value z = x.IsString?x:x[0];
            var s = DataFormats.JSON.String_of_Value (z);
            Tuple<int, FSharpFunc<Value, X64instr.I_R8sR16sR16ds>> i = M166_UCdict[s] ;
            var m = i.Item1; var s2 = i.Item2;
            // A tag with arity 3 needs a four-element array; a bare string passes only when its
            // entry's arity is 0.
            if(x.IsString && m==0 || x.Length == m+1) return s2.Invoke (x);
            else
            return new PartialApply32(PrintfModule.PrintFormatToStringThen<X64instr.I_R8sR16sR16ds,FSharpFunc<str,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>>>> (new ErrorThrower6(),
                    (new PrintfFormat<FSharpFunc<str,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR16sR16ds>>>>,Unit,str,X64instr.I_R8sR16sR16ds,Tuple<str,int,int,Value>> ("parse error X64instr.I_R8sR16sR16ds.%s: wrong arity: got %d expected %d (%A)"))
                )).Invoke (s).Invoke (x.Length).Invoke (m+1).Invoke (x);        
        }
    }
    /// <summary>
    /// Builds an 8-bit source, 16-bit source, 16-bit destination-source record from the fields
    /// "S1", "S2" and "DS".
    /// </summary>
    [Serializable]
    internal class R8R16R16ArgsReader : FSharpFunc<Value,X64instr.Iargs_S_S_DS<X64instr.R8,X64instr.R16,X64instr.R16>>
    {
        public FSharpFunc<Value,X64instr.R8> Reg8Reader;
        public FSharpFunc<Value,X64instr.R16> Reg16Reader;
        public override X64instr.Iargs_S_S_DS<X64instr.R8,X64instr.R16,X64instr.R16> Invoke(Value x)
        {
            // Reg16Reader serves both "S2" and "DS", so one reader must handle every 16-bit
            // register operand.
            return new X64instr.Iargs_S_S_DS<X64instr.R8,X64instr.R16,X64instr.R16>(Reg8Reader.Invoke (x["S1"]),Reg16Reader.Invoke (x["S2"]),Reg16Reader.Invoke (x["DS"]));
        }
        /// <summary>
        /// Only two readers are needed for three operands because both 16-bit fields share one.
        /// </summary>
        internal R8R16R16ArgsReader(FSharpFunc<Value,X64instr.R8> Reg8Reader, FSharpFunc<Value,X64instr.R16> Reg16Reader) : base()
        {
            this.Reg8Reader = Reg8Reader;
            this.Reg16Reader = Reg16Reader;
        }
    }
    /// <summary>
    /// Yields Shldl for any Value, reading no operands.
    /// </summary>
    [Serializable]
    internal class ShldlConstant : FSharpFunc<Value,X64instr.I_R8sR32sR32ds>
    {
        public override X64instr.I_R8sR32sR32ds Invoke(Value x)
        {
            return X64instr.I_R8sR32sR32ds.Shldl;
        }
    }
    /// <summary>
    /// Yields Shrdl for any Value, reading no operands.
    /// </summary>
    [Serializable]
    internal class ShrdlConstant : FSharpFunc<Value,X64instr.I_R8sR32sR32ds>
    {
        public override X64instr.I_R8sR32sR32ds Invoke(Value x)
        {
            return X64instr.I_R8sR32sR32ds.Shrdl;
        }
    }
    /// <summary>
    /// Continuation for the R8/R32/R32 family; it turns the formatted arity message into a thrown
    /// Exception.
    /// </summary>
    [Serializable]
    internal class ErrorThrower7 : FSharpFunc<str,X64instr.I_R8sR32sR32ds>
    {
        public override X64instr.I_R8sR32sR32ds Invoke(str message)
        {
            throw new Exception(message);
        }
    }
    /// <summary>
    /// Final stage of the R8/R32/R32 error chain, passing the Value to the formatter.
    /// </summary>
    [Serializable]
    internal class ForwardInvoker4 : FSharpFunc<Value,X64instr.I_R8sR32sR32ds>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<Value,X64instr.I_R8sR32sR32ds> Inner;
        public override X64instr.I_R8sR32sR32ds Invoke(Value arg40)
        {
            return this.Inner.Invoke (arg40);
        }
        internal ForwardInvoker4(FSharpFunc<Value,X64instr.I_R8sR32sR32ds> Inner) : base()
        {
            this.Inner = Inner;
        }
    }
    /// <summary>
    /// Takes the expected count for the R8/R32/R32 chain and wraps what remains in ForwardInvoker4.
    /// </summary>
    [Serializable]
    internal class PartialApply13 : FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR32sR32ds>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR32sR32ds>> Inner;
        public override FSharpFunc<Value,X64instr.I_R8sR32sR32ds> Invoke(int arg30)
        {
            FSharpFunc<Value,X64instr.I_R8sR32sR32ds> e = this.Inner.Invoke (arg30);
            return new ForwardInvoker4(e);
        }
        internal PartialApply13(FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR32sR32ds>> Inner) : base()
        {
            this.Inner = Inner;
        }
    }
    [Serializable]
    internal partial class PartialApply23 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR32sR32ds>>>
    {
        /// <summary>
        /// The formatter stage for the R8/R32/R32 family that still expects two ints and then the
        /// Value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR32sR32ds>>> Inner;
        /// <summary>
        /// Stores the given stage as is; it is not copied or applied.
        /// </summary>
        internal PartialApply23(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR32sR32ds>>> Inner) : base()
        {
            this.Inner = Inner;
        }
    }
}
