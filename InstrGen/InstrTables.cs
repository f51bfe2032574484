/*
 * Fills static tables of instruction metadata and then runs the generator's main entry. Initialize
 * reads the Instr union cases and takes the Op cases from Generate_InstrIO. It builds one type
 * descriptor per extra union case and stores several F# source fragments as optional strings
 * before calling Generate_InstrIO.main.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using System;
using System.Reflection;
using static X64instr;

namespace InstrGen
{
    internal static class InstrTables
    {
        internal static Tuple<string, System.Type, FSharpOption<System.Type>>[] Descriptors;
        internal static UnionCaseInfo[] InstrCases;
        internal static UnionCaseInfo[] FieldCases;
        internal static int InstrCount;
        internal static Tuple<string, System.Type, FSharpOption<System.Type>>[] DescriptorBuffer;
        internal static FSharpOption<string> RevConsName;
        internal static FSharpOption<string> NilName;
        internal static FSharpOption<string> OrOperator;
        internal static FSharpOption<string> BitOrOperator;
        internal static FSharpOption<string> EnumZeroName;
        internal static int Cursor;

        public static void Initialize()
        {
            // Reflects over the F# union Instr with default binding flags, giving one
            // UnionCaseInfo per case.
            InstrCases = FSharpType.GetUnionCases(typeof(Instr), FSharpOption<BindingFlags>.None);
            FieldCases = Generate_InstrIO.OpUnionCases;
            // Checked before Length is read, so a missing array fails with ArgumentNullException
            // rather than NullReferenceException.
            if (Generate_InstrIO.ExtraUnionCases == null)
            {
                throw new ArgumentNullException("array");
            }
            InstrCount = Generate_InstrIO.ExtraUnionCases.Length;
            DescriptorBuffer = new Tuple<string, System.Type, FSharpOption<System.Type>>[Generate_InstrIO.OpCount];
            // The loop runs to OpCount while indexing both ExtraUnionCases and ExtraOpTypes, so
            // both arrays need at least OpCount entries or it throws IndexOutOfRangeException.
            for (int i = 0; i < Generate_InstrIO.OpCount; i++)
            {
                Generate_InstrIO.ExtraOpTypes[i] = Generate_InstrIO.CaseToOpType(Generate_InstrIO.ExtraUnionCases[i]);
            }
            // Descriptors refers to the same array as ExtraOpTypes, so later writes through either
            // name show through the other.
            Descriptors = Generate_InstrIO.ExtraOpTypes;
            RevConsName = FSharpOption<string>.Some("revCons");
            NilName = FSharpOption<string>.Some("[]");
            OrOperator = FSharpOption<string>.Some("||");
            BitOrOperator = FSharpOption<string>.Some("|||");
            EnumZeroName = FSharpOption<string>.Some("(enum 0)");
            // Called last, after every field above has been assigned.
            Generate_InstrIO.main();
        }
    }
}
