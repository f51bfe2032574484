/*
 * Builds F# source text for instruction-attribute lookup functions. Each class is an F# function
 * object that takes a StringWriter and writes one generated section into it. Most of them pass
 * their stored instruction type, attribute type, dependency list and value mapper to
 * FoldAttributes.OutputCode, along with a fixed generated function name and a case prefix. The
 * selector classes unbox an attribute object and return its GetValue string, and ConstTrueMapper
 * maps every attribute to "true". AsyncRenderer wraps any of these writers, renders the section
 * into a fresh StringWriter and hands the text back as an async string.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using CyteNia.EmitFSharp;
using System;
using System.IO;
using static X64instr;

public static partial class Generate_InstrIO
{
    [Serializable]
    internal partial class EmitFixedYdOfInstr : FSharpFunc<StringWriter, Unit>
    {
        /// <summary>
        /// Stores the arguments unchanged; Invoke passes the dependency list, instruction type,
        /// attribute type and mapper to OutputCode in this same order.
        /// </summary>
        internal EmitFixedYdOfInstr(FSharpList<System.Type> Instr_DepsOn, System.Type t, System.Type att_type, FSharpFunc<object, string> userMapper)
        {
            this.Instr_DepsOn = Instr_DepsOn;
            this.t = t;
            this.att_type = att_type;
            this.userMapper = userMapper;
        }

        public override Unit Invoke(StringWriter w)
        {
            // Generates a function named FixedYd_of_Instr whose cases are prefixed "Y.", passing
            // k_revCons and k_nil as the two optional arguments.
            FoldAttributes.OutputCode("FixedYd_of_Instr", Instr_DepsOn, t, att_type, userMapper, "Y.", k_revCons, k_nil, w);
            return null;
        }
    }

    [Serializable]
    internal class FixedYOfInstrWriter : FSharpFunc<StringWriter, Unit>
    {
        internal FixedYOfInstrWriter()
        {
        }

        public override Unit Invoke(StringWriter w)
        {
            // The generated function joins three per-instruction lists with F#'s @ operator. F#
            // requires a definition before its use, so FixedYd_of_Instr, FixedYds_of_Instr and
            // FixedYs_of_Instr must be written earlier in the output than this line.
            w.Write("let FixedY_of_Instr(i:Instr) = FixedYd_of_Instr(i) @ FixedYds_of_Instr(i) @ FixedYs_of_Instr(i)");
            return null;
        }
    }

    [Serializable]
    internal class FsAttributeNameSelector : FSharpFunc<object, string>
    {
        internal FsAttributeNameSelector()
        {
        }

        public override string Invoke(object x)
        {
            // UnboxGeneric throws if x is not an FsAttribute, so this selector only suits
            // attribute values of that type.
            return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<FsAttribute>(x).GetValue;
        }
    }

    [Serializable]
    internal class EmitFsAttributeCase : FSharpFunc<StringWriter, Unit>
    {
        /// <summary>
        /// Public copies of the constructor arguments, which Invoke reads.
        /// </summary>
        public FSharpList<System.Type> Instr_DepsOn;
        public System.Type t;
        public System.Type att_type;
        public FSharpFunc<object, string> userMapper;

        internal EmitFsAttributeCase(FSharpList<System.Type> Instr_DepsOn, System.Type t, System.Type att_type, FSharpFunc<object, string> userMapper)
        {
            this.Instr_DepsOn = Instr_DepsOn;
            this.t = t;
            this.att_type = att_type;
            this.userMapper = userMapper;
        }

        public override Unit Invoke(StringWriter w)
        {
            // Has the same shape as the FixedYd writer, but emits Fs_of_Instr with the "F."
            // prefix.
            FoldAttributes.OutputCode("Fs_of_Instr", Instr_DepsOn, t, att_type, userMapper, "F.", k_revCons, k_nil, w);
            return null;
        }
    }

    [Serializable]
    internal class FdAttributeNameSelector : FSharpFunc<object, string>
    {
        internal FdAttributeNameSelector()
        {
        }

        public override string Invoke(object x)
        {
            // Counterpart of FsAttributeNameSelector for FdAttribute; an object of any other type
            // makes the unbox throw.
            return LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<FdAttribute>(x).GetValue;
        }
    }

    [Serializable]
    internal class EmitFdAttributeCase : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<System.Type> Instr_DepsOn;
        public System.Type t;
        public System.Type att_type;
        public FSharpFunc<object, string> userMapper;

        internal EmitFdAttributeCase(FSharpList<System.Type> Instr_DepsOn, System.Type t, System.Type att_type, FSharpFunc<object, string> userMapper)
        {
            this.Instr_DepsOn = Instr_DepsOn;
            this.t = t;
            this.att_type = att_type;
            this.userMapper = userMapper;
        }

        public override Unit Invoke(StringWriter w)
        {
            // Shares the "F." prefix with Fs_of_Instr; only the generated name Fd_of_Instr and the
            // attribute type given at construction differ.
            FoldAttributes.OutputCode("Fd_of_Instr", Instr_DepsOn, t, att_type, userMapper, "F.", k_revCons, k_nil, w);
            return null;
        }
    }

    [Serializable]
    internal class InstrLineWriter : FSharpFunc<StringWriter, Unit>
    {
        internal InstrLineWriter()
        {
        }

        public override Unit Invoke(StringWriter w)
        {
            // Delegates the whole section to emit___Instr_of_ELine; this class only adapts that
            // call to the FSharpFunc shape.
            emit___Instr_of_ELine(w);
            return null;
        }
    }

    [Serializable]
    internal class ConstTrueMapper : FSharpFunc<object, string>
    {
        internal ConstTrueMapper()
        {
        }

        public override string Invoke(object _arg20)
        {
            // Ignores its argument, so every matched attribute maps to the same literal text
            // "true".
            return "true";
        }
    }

    [Serializable]
    internal class InstrFlagWriter : FSharpFunc<StringWriter, Unit>
    {
        public FSharpList<System.Type> Instr_DepsOn;
        public string name;
        public System.Type attrType;
        public System.Type instrType;
        public FSharpFunc<object, string> userMapper;
        /// <summary>
        /// These two go to OutputCode in the positions where the fixed writers pass k_revCons and
        /// k_nil.
        /// </summary>
        public FSharpOption<string> folderOption;
        public FSharpOption<string> stateOption;

        internal InstrFlagWriter(FSharpList<System.Type> Instr_DepsOn, string name, System.Type attrType, System.Type instrType, FSharpFunc<object, string> userMapper, FSharpOption<string> folderOption, FSharpOption<string> stateOption)
        {
            this.Instr_DepsOn = Instr_DepsOn;
            this.name = name;
            this.attrType = attrType;
            this.instrType = instrType;
            this.userMapper = userMapper;
            this.folderOption = folderOption;
            this.stateOption = stateOption;
        }

        public override Unit Invoke(StringWriter w)
        {
            // Unlike the fixed emitters, the constructor takes the attribute type before the
            // instruction type; OutputCode gets them in its own order, and no prefix is added.
            FoldAttributes.OutputCode(name, Instr_DepsOn, instrType, attrType, userMapper, "", folderOption, stateOption, w);
            return null;
        }
    }

    [Serializable]
    internal class NameWriter : FSharpFunc<StringWriter, Unit>
    {
        public string name;
        public System.Type t;

        internal NameWriter(string name, System.Type t)
        {
            this.name = name;
            this.t = t;
        }

        public override Unit Invoke(StringWriter w)
        {
            // The type comes first in this call, while the constructor takes the name first.
            emit___TagString_of_(t, name, w);
            return null;
        }
    }

    [Serializable]
    internal class ELineOfInstrWriter : FSharpFunc<StringWriter, Unit>
    {
        internal ELineOfInstrWriter()
        {
        }

        public override Unit Invoke(StringWriter w)
        {
            // Like InstrLineWriter, this only adapts emit___ELine_of_Instr to the writer-function
            // shape.
            emit___ELine_of_Instr(w);
            return null;
        }
    }

    [Serializable]
    internal class AsyncRenderer : FSharpFunc<Unit, FSharpAsync<string>>
    {
        public FSharpFunc<StringWriter, Unit> Body;

        internal AsyncRenderer(FSharpFunc<StringWriter, Unit> f)
        {
            this.Body = f;
        }

        /// <summary>
        /// Body runs synchronously inside Invoke, before any async workflow starts. The returned
        /// Async only carries the finished string, so exceptions from Body surface here rather than
        /// when the Async is run.
        /// </summary>
        public override FSharpAsync<string> Invoke(Unit unitVar)
        {
            FSharpAsyncBuilder builder = ExtraTopLevelOperators.DefaultAsyncBuilder;
            // Each call gets a fresh writer, so repeated invocations never pick up text from
            // earlier runs.
            StringWriter writer = new StringWriter();
            Body.Invoke(writer);
            return builder.Return<string>(writer.ToString());
        }
    }
}
