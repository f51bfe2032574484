/*
 * Generates F# source text for an instruction module by writing definitions into a shared
 * StringWriter. Each nested class is an F# function object (FSharpFunc<StringWriter, Unit>), so a
 * caller can hold them as values and invoke them one after another on the same writer; the output
 * order is the call order. The four R-writers append one fixed let-binding each. The EmitMemoryNN
 * classes capture a type list, two Type values and a property predicate when constructed. Their
 * Invoke forwards those values, a fixed function name, k_revCons and k_nil to
 * CyteNia.EmitFSharp.Fold.OutputCode.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static partial class Generate_InstrIO
{
    internal partial class RInstrSourceWriter : FSharpFunc<StringWriter, Unit>
    {
        /// <summary>
        /// Appends a single F# definition and nothing else. Write is used rather than WriteLine, so
        /// the caller must write any separator or newline between this and the next definition.
        /// </summary>
        public override Unit Invoke(StringWriter w)
        {
            // In the emitted F#, each width-specific list is wrapped with its own constructor and
            // the four are joined with @ in the order 8, 16, 32, 64. For example, one R8 item and
            // two R32 items give a three-element list: one Rbyte followed by two Rlong. The
            // right-hand side names R8_of_Instr through R64_of_Instr, so those definitions must be
            // in scope where this text ends up.
            w.Write("let R_of_Instr(i:Instr)   = List.map Rbyte (R8_of_Instr(i))   @ List.map Rword (R16_of_Instr(i))   @ List.map Rlong (R32_of_Instr(i))   @ List.map Rquad (R64_of_Instr(i))");
            // F# represents unit as null in .NET, so returning null is how this function object
            // returns ().
            return null;
        }
    }

    /// <summary>
    /// Like the other writers here, it carries no captured state; the emitted text depends only on
    /// the literal below.
    /// </summary>
    [Serializable]
    internal class RsInstrSourceWriter : FSharpFunc<StringWriter, Unit>
    {
        /// <summary>
        /// The constructor is internal and takes no arguments, so a single instance can be reused
        /// for any number of writers.
        /// </summary>
        internal RsInstrSourceWriter()
        {
        }

        /// <summary>
        /// Appends the Rs_of_Instr definition without a trailing newline.
        /// </summary>
        public override Unit Invoke(StringWriter w)
        {
            // This follows the same join order as R_of_Instr but draws from the R8s through R64s
            // lists. The column padding in the literal keeps the four emitted lines aligned when
            // they are placed under one another; it has no effect on the F# meaning.
            w.Write("let Rs_of_Instr(i:Instr)  = List.map Rbyte (R8s_of_Instr(i))  @ List.map Rword (R16s_of_Instr(i))  @ List.map Rlong (R32s_of_Instr(i))  @ List.map Rquad (R64s_of_Instr(i))");
            return null;
        }
    }

    /// <summary>
    /// This writer has the same structure as RsInstrSourceWriter; only the emitted literal differs.
    /// </summary>
    [Serializable]
    internal class RdsInstrSourceWriter : FSharpFunc<StringWriter, Unit>
    {
        internal RdsInstrSourceWriter()
        {
        }

        /// <summary>
        /// Appends the Rds_of_Instr definition without a trailing newline.
        /// </summary>
        public override Unit Invoke(StringWriter w)
        {
            // The emitted F# concatenates the R8ds through R64ds lists in width order, each mapped
            // through its width constructor.
            w.Write("let Rds_of_Instr(i:Instr) = List.map Rbyte (R8ds_of_Instr(i)) @ List.map Rword (R16ds_of_Instr(i)) @ List.map Rlong (R32ds_of_Instr(i)) @ List.map Rquad (R64ds_of_Instr(i))");
            return null;
        }
    }

    /// <summary>
    /// This writer has the same structure as the other R-writers.
    /// </summary>
    [Serializable]
    internal class RdInstrSourceWriter : FSharpFunc<StringWriter, Unit>
    {
        internal RdInstrSourceWriter()
        {
        }

        /// <summary>
        /// Appends the Rd_of_Instr definition without a trailing newline.
        /// </summary>
        public override Unit Invoke(StringWriter w)
        {
            // The four lists are joined in width order, so every byte-width entry comes before any
            // word-width entry in the result.
            w.Write("let Rd_of_Instr(i:Instr)  = List.map Rbyte (R8d_of_Instr(i))  @ List.map Rword (R16d_of_Instr(i))  @ List.map Rlong (R32d_of_Instr(i))  @ List.map Rquad (R64d_of_Instr(i))");
            return null;
        }
    }

    /// <summary>
    /// This class captures the arguments needed for an 8-bit fold so that emitting it can be
    /// deferred until a writer is supplied.
    /// </summary>
    [Serializable]
    internal class EmitMemory8SrcCase : FSharpFunc<StringWriter, Unit>
    {
        /// <summary>
        /// This is the list of types handed to OutputCode for the 8-bit case. Unlike the three
        /// fields below it, it has no DebuggerBrowsable attribute, so it stays visible in the
        /// debugger.
        /// </summary>
        public FSharpList<Type> Instr_M8_RelevantTypes;
        /// <summary>
        /// DebuggerBrowsableState.Never hides this field from debugger variable windows; it has no
        /// effect on runtime behaviour.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        /// <summary>
        /// This predicate over PropertyInfo is passed through to OutputCode unchanged. The
        /// selection it makes is decided there, not here.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        /// <summary>
        /// The constructor only stores the arguments; no check is made here, so a null argument
        /// surfaces only when Invoke calls OutputCode.
        /// </summary>
        internal EmitMemory8SrcCase(FSharpList<Type> Instr_M8_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M8_RelevantTypes = Instr_M8_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        /// <summary>
        /// Every call emits again with the same stored values, so invoking it twice writes the same
        /// definition twice.
        /// </summary>
        public override Unit Invoke(StringWriter w)
        {
            // The first argument is the name of the emitted function, M8s_of_Instr. k_revCons and
            // k_nil are the shared members of Generate_InstrIO, passed identically by every
            // EmitMemoryNN class.
            CyteNia.EmitFSharp.Fold.OutputCode("M8s_of_Instr", Instr_M8_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// This class matches EmitMemory8SrcCase field for field; only the emitted name, M8ds_of_Instr,
    /// differs.
    /// </summary>
    [Serializable]
    internal class EmitMemory8DestSrcCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M8_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory8DestSrcCase(FSharpList<Type> Instr_M8_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M8_RelevantTypes = Instr_M8_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // The name passed here must match what the generated code refers to elsewhere, so
            // renaming it means changing every user of M8ds_of_Instr.
            CyteNia.EmitFSharp.Fold.OutputCode("M8ds_of_Instr", Instr_M8_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// This is the third 8-bit variant; it emits M8d_of_Instr from the same kind of captured
    /// arguments.
    /// </summary>
    [Serializable]
    internal class EmitMemory8DestCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M8_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory8DestCase(FSharpList<Type> Instr_M8_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M8_RelevantTypes = Instr_M8_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // The same type list and predicate go to OutputCode as in the other 8-bit cases; only
            // the function name separates the three outputs.
            CyteNia.EmitFSharp.Fold.OutputCode("M8d_of_Instr", Instr_M8_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Each 16-bit class repeats the 8-bit pattern, but its list field is Instr_M16_RelevantTypes.
    /// </summary>
    [Serializable]
    internal class EmitMemory16SrcCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M16_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory16SrcCase(FSharpList<Type> Instr_M16_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M16_RelevantTypes = Instr_M16_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // This emits M16s_of_Instr through the same OutputCode call shape used for every
            // width.
            CyteNia.EmitFSharp.Fold.OutputCode("M16s_of_Instr", Instr_M16_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// This is the 16-bit counterpart of EmitMemory8DestSrcCase.
    /// </summary>
    [Serializable]
    internal class EmitMemory16DestSrcCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M16_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory16DestSrcCase(FSharpList<Type> Instr_M16_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M16_RelevantTypes = Instr_M16_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // This emits M16ds_of_Instr.
            CyteNia.EmitFSharp.Fold.OutputCode("M16ds_of_Instr", Instr_M16_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// This is the 16-bit counterpart of EmitMemory8DestCase.
    /// </summary>
    [Serializable]
    internal class EmitMemory16DestCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M16_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory16DestCase(FSharpList<Type> Instr_M16_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M16_RelevantTypes = Instr_M16_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // This emits M16d_of_Instr.
            CyteNia.EmitFSharp.Fold.OutputCode("M16d_of_Instr", Instr_M16_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// The 32-bit group follows the same three-variant pattern, with the list stored in
    /// Instr_M32_RelevantTypes.
    /// </summary>
    [Serializable]
    internal class EmitMemory32SrcCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M32_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory32SrcCase(FSharpList<Type> Instr_M32_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M32_RelevantTypes = Instr_M32_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // This emits M32s_of_Instr.
            CyteNia.EmitFSharp.Fold.OutputCode("M32s_of_Instr", Instr_M32_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// This is the 32-bit counterpart of the DestSrc variant.
    /// </summary>
    [Serializable]
    internal class EmitMemory32DestSrcCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M32_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory32DestSrcCase(FSharpList<Type> Instr_M32_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M32_RelevantTypes = Instr_M32_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // This emits M32ds_of_Instr.
            CyteNia.EmitFSharp.Fold.OutputCode("M32ds_of_Instr", Instr_M32_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// This is the 32-bit counterpart of the Dest variant.
    /// </summary>
    [Serializable]
    internal class EmitMemory32DestCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M32_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory32DestCase(FSharpList<Type> Instr_M32_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M32_RelevantTypes = Instr_M32_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // This emits M32d_of_Instr.
            CyteNia.EmitFSharp.Fold.OutputCode("M32d_of_Instr", Instr_M32_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// The 64-bit group repeats the pattern, with the list stored in Instr_M64_RelevantTypes.
    /// </summary>
    [Serializable]
    internal class EmitMemory64SrcCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M64_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory64SrcCase(FSharpList<Type> Instr_M64_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M64_RelevantTypes = Instr_M64_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // This emits M64s_of_Instr.
            CyteNia.EmitFSharp.Fold.OutputCode("M64s_of_Instr", Instr_M64_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// This is the 64-bit DestSrc variant.
    /// </summary>
    [Serializable]
    internal class EmitMemory64DestSrcCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M64_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory64DestSrcCase(FSharpList<Type> Instr_M64_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M64_RelevantTypes = Instr_M64_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // This emits M64ds_of_Instr.
            CyteNia.EmitFSharp.Fold.OutputCode("M64ds_of_Instr", Instr_M64_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// This is the 64-bit Dest variant.
    /// </summary>
    [Serializable]
    internal class EmitMemory64DestCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M64_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory64DestCase(FSharpList<Type> Instr_M64_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M64_RelevantTypes = Instr_M64_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // This emits M64d_of_Instr.
            CyteNia.EmitFSharp.Fold.OutputCode("M64d_of_Instr", Instr_M64_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// The 128-bit group repeats the pattern, with the list stored in Instr_M128_RelevantTypes.
    /// </summary>
    [Serializable]
    internal class EmitMemory128SrcCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M128_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory128SrcCase(FSharpList<Type> Instr_M128_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M128_RelevantTypes = Instr_M128_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // This emits M128s_of_Instr.
            CyteNia.EmitFSharp.Fold.OutputCode("M128s_of_Instr", Instr_M128_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// This is the 128-bit DestSrc variant.
    /// </summary>
    [Serializable]
    internal class EmitMemory128DestSrcCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M128_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory128DestSrcCase(FSharpList<Type> Instr_M128_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M128_RelevantTypes = Instr_M128_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // This emits M128ds_of_Instr.
            CyteNia.EmitFSharp.Fold.OutputCode("M128ds_of_Instr", Instr_M128_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// This is the 128-bit Dest variant.
    /// </summary>
    [Serializable]
    internal class EmitMemory128DestCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_M128_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemory128DestCase(FSharpList<Type> Instr_M128_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M128_RelevantTypes = Instr_M128_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // This emits M128d_of_Instr. Because all the EmitMemoryNN classes share one call
            // shape, adding a width means copying a class and changing both the list field and
            // this name.
            CyteNia.EmitFSharp.Fold.OutputCode("M128d_of_Instr", Instr_M128_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
            return null;
        }
    }

    [Serializable]
    internal partial class EmitM256sOfInstr : FSharpFunc<StringWriter, Unit>
    {
        /// <summary>
        /// This field holds the 256-bit type list, alongside the same t, mtype and userFilter
        /// fields used by the other widths.
        /// </summary>
        public FSharpList<Type> Instr_M256_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type t;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        /// <summary>
        /// The constructor stores its four arguments in the same order as the other EmitMemoryNN
        /// constructors, which makes it a drop-in match for their construction sites.
        /// </summary>
        internal EmitM256sOfInstr(FSharpList<Type> Instr_M256_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_M256_RelevantTypes = Instr_M256_RelevantTypes;
            this.t = t;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }
    }
}
