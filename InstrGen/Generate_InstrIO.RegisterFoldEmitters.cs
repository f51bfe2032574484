/*
 * Builds small F# function objects that each write one generated fold into a StringWriter supplied
 * by the caller. Every Emit class receives a list of types, a target type, an mtype value and a
 * property filter, then in Invoke passes them to CyteNia.EmitFSharp.Fold.OutputCode. With them it
 * passes a fold name such as R16d_of_Instr, the shared Generate_InstrIO.k_revCons and k_nil
 * values, and the writer. The AcceptAllFilter classes are property predicates that admit every
 * PropertyInfo. Because all of these derive from FSharpFunc, F# code can call them as ordinary
 * functions, and text reaches the writer in the order the caller invokes them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static partial class Generate_InstrIO
{
    internal partial class EmitR8dsFold : FSharpFunc<StringWriter, Unit>
    {
        /// <summary>
        /// Writes the R8ds_of_Instr fold by handing the instance's type list, target type, mtype
        /// and filter, plus the two shared Generate_InstrIO values, to Fold.OutputCode; all output
        /// goes to w and the caller gets back only unit.
        /// </summary>
        public override Unit Invoke(StringWriter w)
        {
            CyteNia.EmitFSharp.Fold.OutputCode("R8ds_of_Instr", Instr_R8_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            // F# represents its unit value as null at run time, so returning null is how a C#
            // override of FSharpFunc with a Unit result yields ().
            return null;
        }
    }

    /// <summary>
    /// Function object for the R8d_of_Instr fold; Serializable lets its captured fields travel with
    /// it through .NET serialization, and the constructor fixes all four inputs so repeated calls
    /// reuse the same arguments.
    /// </summary>
    [Serializable]
    internal class EmitR8dFold : FSharpFunc<StringWriter, Unit>
    {
        /// <summary>
        /// Passed to OutputCode as its second argument; it is the only field the debugger shows by
        /// default, since the other three carry DebuggerBrowsableState.Never.
        /// </summary>
        public FSharpList<Type> Instr_R8_RelevantTypes;
        /// <summary>
        /// DebuggerBrowsableState.Never hides this field from debugger variable windows and changes
        /// nothing at run time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        /// <summary>
        /// Stores the arguments as given, with no null or empty checks, so an empty type list or a
        /// null filter reaches OutputCode unchanged when Invoke runs.
        /// </summary>
        internal EmitR8dFold(FSharpList<Type> Instr_R8_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R8_RelevantTypes = Instr_R8_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // Same call shape as the R8ds emitter; only the fold name string differs, so that
            // string is what separates one generated fold from another in the output.
            CyteNia.EmitFSharp.Fold.OutputCode("R8d_of_Instr", Instr_R8_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Property predicate that keeps every property; a fold given this as userFilter has nothing
    /// excluded by the filter itself.
    /// </summary>
    [Serializable]
    internal class AcceptAllFilterR8 : FSharpFunc<PropertyInfo, bool>
    {
        internal AcceptAllFilterR8()
        {
        }

        /// <summary>
        /// The argument is never inspected, so even a null PropertyInfo yields true.
        /// </summary>
        public override bool Invoke(PropertyInfo property)
        {
            return true;
        }
    }

    /// <summary>
    /// Holds the same four inputs as EmitR8dFold and differs from it only in the fold name it
    /// passes on, R8_of_Instr.
    /// </summary>
    [Serializable]
    internal class EmitR8Fold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R8_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        /// <summary>
        /// Captures references only; FSharpList is immutable, but the Type objects and the filter
        /// are shared with whoever created them.
        /// </summary>
        internal EmitR8Fold(FSharpList<Type> Instr_R8_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R8_RelevantTypes = Instr_R8_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // Passes w straight through, so any text the caller writes to w before or after this
            // call sits next to this fold in call order.
            CyteNia.EmitFSharp.Fold.OutputCode("R8_of_Instr", Instr_R8_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Starts the R16 emitters, which capture an Instr_R16_RelevantTypes list in place of the R8
    /// list but otherwise follow the R8 pattern field for field.
    /// </summary>
    [Serializable]
    internal class EmitR16sFold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R16_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitR16sFold(FSharpList<Type> Instr_R16_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R16_RelevantTypes = Instr_R16_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // OutputCode receives the writer last, after the two Generate_InstrIO values that
            // every emitter here passes unchanged.
            CyteNia.EmitFSharp.Fold.OutputCode("R16s_of_Instr", Instr_R16_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Emits R16ds_of_Instr from its captured R16 inputs; nothing but the name and the list field
    /// separates it from EmitR8dsFold.
    /// </summary>
    [Serializable]
    internal class EmitR16dsFold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R16_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitR16dsFold(FSharpList<Type> Instr_R16_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R16_RelevantTypes = Instr_R16_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // Fold name R16ds_of_Instr; the captured filter decides which properties OutputCode
            // considers.
            CyteNia.EmitFSharp.Fold.OutputCode("R16ds_of_Instr", Instr_R16_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Emits R16d_of_Instr; like its siblings it keeps no state beyond the four constructor
    /// arguments.
    /// </summary>
    [Serializable]
    internal class EmitR16dFold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R16_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitR16dFold(FSharpList<Type> Instr_R16_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R16_RelevantTypes = Instr_R16_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // A null userFilter stored by the constructor is passed here as is, so the caller must
            // supply a real predicate.
            CyteNia.EmitFSharp.Fold.OutputCode("R16d_of_Instr", Instr_R16_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Behaves exactly like AcceptAllFilterR8; each group has its own class, but every one of them
    /// returns true for every property.
    /// </summary>
    [Serializable]
    internal class AcceptAllFilterR16 : FSharpFunc<PropertyInfo, bool>
    {
        internal AcceptAllFilterR16()
        {
        }

        /// <summary>
        /// Ignores the property entirely and accepts it.
        /// </summary>
        public override bool Invoke(PropertyInfo property)
        {
            return true;
        }
    }

    /// <summary>
    /// Emits R16_of_Instr, the last of the R16 emitters before the R32 ones begin.
    /// </summary>
    [Serializable]
    internal class EmitR16Fold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R16_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitR16Fold(FSharpList<Type> Instr_R16_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R16_RelevantTypes = Instr_R16_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            CyteNia.EmitFSharp.Fold.OutputCode("R16_of_Instr", Instr_R16_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Starts the R32 emitters, which capture Instr_R32_RelevantTypes; the call pattern matches the
    /// R8 and R16 emitters.
    /// </summary>
    [Serializable]
    internal class EmitR32sFold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R32_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitR32sFold(FSharpList<Type> Instr_R32_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R32_RelevantTypes = Instr_R32_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // Fold name R32s_of_Instr; the type list is passed in its stored order, unchanged.
            CyteNia.EmitFSharp.Fold.OutputCode("R32s_of_Instr", Instr_R32_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Emits R32ds_of_Instr from the R32 type list, target type, mtype and filter captured at
    /// construction.
    /// </summary>
    [Serializable]
    internal class EmitR32dsFold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R32_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitR32dsFold(FSharpList<Type> Instr_R32_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R32_RelevantTypes = Instr_R32_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            CyteNia.EmitFSharp.Fold.OutputCode("R32ds_of_Instr", Instr_R32_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Emits R32d_of_Instr; one instance can be invoked on several writers and makes the same
    /// OutputCode call each time.
    /// </summary>
    [Serializable]
    internal class EmitR32dFold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R32_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitR32dFold(FSharpList<Type> Instr_R32_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R32_RelevantTypes = Instr_R32_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            CyteNia.EmitFSharp.Fold.OutputCode("R32d_of_Instr", Instr_R32_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// All-accepting predicate for the R32 group; swapping in a selective predicate here would
    /// narrow only the folds built with it.
    /// </summary>
    [Serializable]
    internal class AcceptAllFilterR32 : FSharpFunc<PropertyInfo, bool>
    {
        internal AcceptAllFilterR32()
        {
        }

        public override bool Invoke(PropertyInfo property)
        {
            return true;
        }
    }

    /// <summary>
    /// Emits R32_of_Instr, closing the R32 emitters.
    /// </summary>
    [Serializable]
    internal class EmitR32Fold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R32_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitR32Fold(FSharpList<Type> Instr_R32_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R32_RelevantTypes = Instr_R32_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            CyteNia.EmitFSharp.Fold.OutputCode("R32_of_Instr", Instr_R32_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Starts the R64 emitters, which capture Instr_R64_RelevantTypes and pass it where the other
    /// groups pass theirs.
    /// </summary>
    [Serializable]
    internal class EmitR64sFold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R64_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitR64sFold(FSharpList<Type> Instr_R64_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R64_RelevantTypes = Instr_R64_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // Fold name R64s_of_Instr; all other arguments come from the constructor or from
            // Generate_InstrIO.
            CyteNia.EmitFSharp.Fold.OutputCode("R64s_of_Instr", Instr_R64_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Emits R64ds_of_Instr from the captured R64 inputs.
    /// </summary>
    [Serializable]
    internal class EmitR64dsFold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R64_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitR64dsFold(FSharpList<Type> Instr_R64_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R64_RelevantTypes = Instr_R64_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            CyteNia.EmitFSharp.Fold.OutputCode("R64ds_of_Instr", Instr_R64_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Emits R64d_of_Instr; its fields and constructor have the same shape as every other Emit
    /// class here.
    /// </summary>
    [Serializable]
    internal class EmitR64dFold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R64_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitR64dFold(FSharpList<Type> Instr_R64_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R64_RelevantTypes = Instr_R64_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            CyteNia.EmitFSharp.Fold.OutputCode("R64d_of_Instr", Instr_R64_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// All-accepting predicate for the R64 group.
    /// </summary>
    [Serializable]
    internal class AcceptAllFilterR64 : FSharpFunc<PropertyInfo, bool>
    {
        internal AcceptAllFilterR64()
        {
        }

        public override bool Invoke(PropertyInfo property)
        {
            return true;
        }
    }

    /// <summary>
    /// Emits R64_of_Instr, the last of the Instr folds.
    /// </summary>
    [Serializable]
    internal class EmitR64Fold : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> Instr_R64_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitR64Fold(FSharpList<Type> Instr_R64_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.Instr_R64_RelevantTypes = Instr_R64_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            CyteNia.EmitFSharp.Fold.OutputCode("R64_of_Instr", Instr_R64_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// A further all-accepting predicate after the R64 emitters; its Invoke is identical to
    /// AcceptAllFilterR64's.
    /// </summary>
    [Serializable]
    internal class AcceptAllFilterR64Last : FSharpFunc<PropertyInfo, bool>
    {
        internal AcceptAllFilterR64Last()
        {
        }

        public override bool Invoke(PropertyInfo property)
        {
            return true;
        }
    }

    /// <summary>
    /// Builds R32_of_M from an M_R32_RelevantTypes list rather than an Instr list; the OutputCode
    /// call is otherwise identical, so only the name and the type list set it apart.
    /// </summary>
    [Serializable]
    internal class EmitMemToRegister32Case : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> M_R32_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemToRegister32Case(FSharpList<Type> M_R32_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.M_R32_RelevantTypes = M_R32_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // Fold name R32_of_M; it uses the same k_revCons and k_nil values as the Instr folds.
            CyteNia.EmitFSharp.Fold.OutputCode("R32_of_M", M_R32_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    /// <summary>
    /// Another predicate that accepts every property, placed next to the M emitters.
    /// </summary>
    [Serializable]
    internal class AcceptAllFilterMethodR32 : FSharpFunc<PropertyInfo, bool>
    {
        internal AcceptAllFilterMethodR32()
        {
        }

        public override bool Invoke(PropertyInfo property)
        {
            return true;
        }
    }

    /// <summary>
    /// Builds R64_of_M from an M_R64_RelevantTypes list in the same way EmitMemToRegister32Case
    /// builds R32_of_M.
    /// </summary>
    [Serializable]
    internal class EmitMemToRegister64Case : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<Type> M_R64_RelevantTypes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type TargetType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Type mtype;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<PropertyInfo, bool> userFilter;

        internal EmitMemToRegister64Case(FSharpList<Type> M_R64_RelevantTypes, Type TargetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter)
        {
            this.M_R64_RelevantTypes = M_R64_RelevantTypes;
            this.TargetType = TargetType;
            this.mtype = mtype;
            this.userFilter = userFilter;
        }

        public override Unit Invoke(StringWriter w)
        {
            // Fold name R64_of_M; the writer is the only argument that comes from the caller at
            // call time.
            CyteNia.EmitFSharp.Fold.OutputCode("R64_of_M", M_R64_RelevantTypes, TargetType, mtype, userFilter, Generate_InstrIO.k_revCons, Generate_InstrIO.k_nil, w);
            return null;
        }
    }

    [Serializable]
    internal partial class RInstrSourceWriter : FSharpFunc<StringWriter, Unit>
    {
        /// <summary>
        /// Takes no arguments and runs no code of its own.
        /// </summary>
        internal RInstrSourceWriter()
        {
        }
    }
}
