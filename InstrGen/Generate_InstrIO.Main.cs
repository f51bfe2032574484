/*
 * Generates the F# source file InstrIO.fs by reflecting over the Instr, M and Iexpr types and
 * writing out a long, fixed sequence of text sections. main first collects the types of each union
 * and derives per-operand type lists from them. It then builds one writer object per output
 * section, each taking a StringWriter, and wraps every writer as an asynchronous computation. The
 * computations run in parallel, and their string results are written line by line to the file in
 * array order. A writer's position in the arrays is therefore the position of its section in the
 * generated file, and nothing is written until every section has rendered.
 */
using System;
using System.IO;
using System.Threading;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

using CyteNia.EmitFSharp;

using static X64instr;
using XOperandFormat = X64instr.X;
using YOperandFormat = X64instr.Y;
using IdOperand = X64instr.Id;
using RegisterOperand = X64instr.R;
using Register8 = X64instr.R8;
using Register16 = X64instr.R16;
using Register32 = X64instr.R32;
using Register64 = X64instr.R64;
using MemoryOperand = X64instr.M;
using Memory8 = X64instr.M8;
using Memory16 = X64instr.M16;
using Memory32 = X64instr.M32;
using Memory64 = X64instr.M64;
using Memory128 = X64instr.M128;
using Memory256 = X64instr.M256;

public static partial class Generate_InstrIO
{
  /// <summary>
  /// Runs the whole generation in a single pass. The output path is relative, so InstrIO.fs lands
  /// in the process's current working directory.
  /// </summary>
  public static void main()
  {
    // The StreamWriter constructor creates InstrIO.fs, or truncates an existing one, as soon as it
    // runs, before any section is rendered. A run that throws while rendering therefore leaves an
    // empty file rather than the previous contents.
    StreamWriter writer_InstrIO = new StreamWriter("InstrIO.fs");
    
    // These three collected lists are the roots for every list below. The Instr list feeds most
    // sections and is also passed unfiltered to the fixed-attribute writers and the flag writers.
    // The M list feeds only the memory-to-register writers and EmitIdOfM.
    FSharpList<Type> InstrUnionAddrTypes = Common.CollectTypes(typeof(Instr));
    FSharpList<Type> MUnionAddrTypes = Common.CollectTypes(typeof(MemoryOperand));
    FSharpList<Type> IexprUnionAddrTypes = Common.CollectTypes(typeof(Iexpr));
    
    // Each list pairs one collected type list with one operand type. The same list, for example
    // X_from_Instr, is reused by several writers of the same kind that differ only in their
    // filter: D, DS, S, S-or-DS through HasAnyAttribute, and a final filter of its own.
    FSharpList<Type> X_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(XOperandFormat));
    FSharpList<Type> Y_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(YOperandFormat));
    FSharpList<Type> Id_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(IdOperand));
    FSharpList<Type> R_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(RegisterOperand));
    FSharpList<Type> R8_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(Register8));
    FSharpList<Type> R16_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(Register16));
    FSharpList<Type> R32_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(Register32));
    FSharpList<Type> R64_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(Register64));
    FSharpList<Type> M_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(MemoryOperand));
    FSharpList<Type> M8_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(Memory8));
    FSharpList<Type> M16_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(Memory16));
    FSharpList<Type> M32_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(Memory32));
    FSharpList<Type> M64_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(Memory64));
    FSharpList<Type> M128_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(Memory128));
    FSharpList<Type> M256_from_Instr = Common.GetRelevantTypes(InstrUnionAddrTypes, typeof(Memory256));
    // Id_from_Iexpr is the only list drawn from the Iexpr types, and only EmitIdOfIexpr uses it.
    FSharpList<Type> Id_from_Iexpr = Common.GetRelevantTypes(IexprUnionAddrTypes, typeof(IdOperand));
    // Unlike the lists above, these three start from the M type list. R32_from_M and R64_from_M
    // are consumed only by the two memory-to-register writers, and Id_from_M only by EmitIdOfM.
    FSharpList<Type> R32_from_M = Common.GetRelevantTypes(MUnionAddrTypes, typeof(Register32));
    FSharpList<Type> R64_from_M = Common.GetRelevantTypes(MUnionAddrTypes, typeof(Register64));
    FSharpList<Type> Id_from_M = Common.GetRelevantTypes(MUnionAddrTypes, typeof(IdOperand));
    
    // F# printf turns the format "(* creation date %A *)" into a function from DateTime to string,
    // which is invoked with the local current time. The result is an F# block comment holding the
    // %A rendering of DateTime.Now. Because this timestamp changes between runs, generated files
    // generally differ even when the input types have not changed.
    string creation_date = PrintfModule.PrintFormatToStringThen<FSharpFunc<DateTime, string>>(
      new PrintfFormat<FSharpFunc<DateTime, string>, Unit, string, string, DateTime>("(* creation date %A *)")).Invoke(DateTime.Now);
    
    // The explicit length 110 must equal the number of initializer entries exactly, or the
    // compiler rejects the array, so adding or removing a section means updating this number too.
    // Order here is output order: header and open lines, then the JSON writers, then the
    // per-operand case writers, the fold writers, and finally the fixed-attribute writers with
    // their trailer lines.
    FSharpFunc<StringWriter, Unit>[] fixed_sections = new FSharpFunc<StringWriter, Unit>[110] {
      new GeneratedHeaderWriter(),
      new CreationDateHeaderWriter(creation_date),
      new EmptyLineWriter(),
      new ModuleHeaderWriter(),
      new BlankLineWriter(),
      new OpenX64InstrWriter(),
      new OpenAstWriter(),
      new OpenListMiscWriter(),
      new SpacerLineWriter(),
      new JsonPreludeWriter(),
      new JsonUnparserWriter(typeof(Instr)),
      new JsonParserWriter(typeof(Instr)),
      new EmitXDestCase(X_from_Instr, typeof(Instr), typeof(XOperandFormat), HasAttribute(typeof(DAttribute))),
      new EmitXDestSrcCase(X_from_Instr, typeof(Instr), typeof(XOperandFormat), HasAttribute(typeof(DSAttribute))),
      new EmitXSrcCase(X_from_Instr, typeof(Instr), typeof(XOperandFormat), HasAttribute(typeof(SAttribute))),
      new EmitXSrcOrDestSrcCase(X_from_Instr, typeof(Instr), typeof(XOperandFormat), HasAnyAttribute(new Type[] { typeof(SAttribute), typeof(DSAttribute) })),
      new EmitXPlainCase(X_from_Instr, typeof(Instr), typeof(XOperandFormat), new AlwaysTrueFilter()),
      new EmitYDestCase(Y_from_Instr, typeof(Instr), typeof(YOperandFormat), HasAttribute(typeof(DAttribute))),
      new EmitYDestSrcCase(Y_from_Instr, typeof(Instr), typeof(YOperandFormat), HasAttribute(typeof(DSAttribute))),
      new EmitYSrcCase(Y_from_Instr, typeof(Instr), typeof(YOperandFormat), HasAttribute(typeof(SAttribute))),
      new EmitYSrcOrDestSrcCase(Y_from_Instr, typeof(Instr), typeof(YOperandFormat), HasAnyAttribute(new Type[] { typeof(SAttribute), typeof(DSAttribute) })),
      new EmitYPlainCase(Y_from_Instr, typeof(Instr), typeof(YOperandFormat), new YPlainCaseFilter()),
      new EmitRegister64DestCase(R64_from_Instr, typeof(Instr), typeof(Register64), HasAttribute(typeof(DAttribute))),
      new EmitRegister64DestSrcCase(R64_from_Instr, typeof(Instr), typeof(Register64), HasAttribute(typeof(DSAttribute))),
      new EmitRegister64SrcCase(R64_from_Instr, typeof(Instr), typeof(Register64), HasAttribute(typeof(SAttribute))),
      new EmitRegister64SrcOrDestSrcCase(R64_from_Instr, typeof(Instr), typeof(Register64), HasAnyAttribute(new Type[] { typeof(SAttribute), typeof(DSAttribute) })),
      new EmitRegister64PlainCase(R64_from_Instr, typeof(Instr), typeof(Register64), new R64PropertyAcceptAllFilter()),
      new EmitRegister32DestCase(R32_from_Instr, typeof(Instr), typeof(Register32), HasAttribute(typeof(DAttribute))),
      new EmitRegister32DestSrcCase(R32_from_Instr, typeof(Instr), typeof(Register32), HasAttribute(typeof(DSAttribute))),
      new EmitRegister32SrcCase(R32_from_Instr, typeof(Instr), typeof(Register32), HasAttribute(typeof(SAttribute))),
      new EmitRegister32SrcOrDestSrcCase(R32_from_Instr, typeof(Instr), typeof(Register32), HasAnyAttribute(new Type[] { typeof(SAttribute), typeof(DSAttribute) })),
      new EmitRegister32PlainCase(R32_from_Instr, typeof(Instr), typeof(Register32), new R32PropertyAcceptAllFilter()),
      new EmitRegister16DestCase(R16_from_Instr, typeof(Instr), typeof(Register16), HasAttribute(typeof(DAttribute))),
      new EmitRegister16DestSrcCase(R16_from_Instr, typeof(Instr), typeof(Register16), HasAttribute(typeof(DSAttribute))),
      new EmitRegister16SrcCase(R16_from_Instr, typeof(Instr), typeof(Register16), HasAttribute(typeof(SAttribute))),
      new EmitRegister16SrcOrDestSrcCase(R16_from_Instr, typeof(Instr), typeof(Register16), HasAnyAttribute(new Type[] { typeof(SAttribute), typeof(DSAttribute) })),
      new EmitRegister8DestCase(R8_from_Instr, typeof(Instr), typeof(Register8), HasAttribute(typeof(DAttribute))),
      new EmitRegister8DestSrcCase(R8_from_Instr, typeof(Instr), typeof(Register8), HasAttribute(typeof(DSAttribute))),
      new EmitRegister8SrcCase(R8_from_Instr, typeof(Instr), typeof(Register8), HasAttribute(typeof(SAttribute))),
      new EmitRegister8SrcOrDestSrcCase(R8_from_Instr, typeof(Instr), typeof(Register8), HasAnyAttribute(new Type[] { typeof(SAttribute), typeof(DSAttribute) })),
      new EmitRegisterPlainCase(R_from_Instr, typeof(Instr), typeof(RegisterOperand), new AcceptAllFilter1()),
      new EmitMemoryPlainCase(M_from_Instr, typeof(Instr), typeof(MemoryOperand), new AcceptAllFilter2()),
      new EmitIdPlainCase(Id_from_Instr, typeof(Instr), typeof(IdOperand), new AcceptAllFilter3()),
      new EmitYsFold(Y_from_Instr, typeof(Instr), typeof(YOperandFormat), HasAttribute(typeof(SAttribute))),
      new EmitYdsFold(Y_from_Instr, typeof(Instr), typeof(YOperandFormat), HasAttribute(typeof(DSAttribute))),
      new EmitYdFold(Y_from_Instr, typeof(Instr), typeof(YOperandFormat), HasAttribute(typeof(DAttribute))),
      new EmitYFold(Y_from_Instr, typeof(Instr), typeof(YOperandFormat), new AcceptAllFilter4()),
      new EmitXsFold(X_from_Instr, typeof(Instr), typeof(XOperandFormat), HasAttribute(typeof(SAttribute))),
      new EmitXdsFold(X_from_Instr, typeof(Instr), typeof(XOperandFormat), HasAttribute(typeof(DSAttribute))),
      new EmitXdFold(X_from_Instr, typeof(Instr), typeof(XOperandFormat), HasAttribute(typeof(DAttribute))),
      new EmitXFold(X_from_Instr, typeof(Instr), typeof(XOperandFormat), new AcceptAllFilter5()),
      new EmitR8sFold(R8_from_Instr, typeof(Instr), typeof(Register8), HasAttribute(typeof(SAttribute))),
      new EmitR8dsFold(R8_from_Instr, typeof(Instr), typeof(Register8), HasAttribute(typeof(DSAttribute))),
      new EmitR8dFold(R8_from_Instr, typeof(Instr), typeof(Register8), HasAttribute(typeof(DAttribute))),
      new EmitR8Fold(R8_from_Instr, typeof(Instr), typeof(Register8), new AcceptAllFilterR8()),
      new EmitR16sFold(R16_from_Instr, typeof(Instr), typeof(Register16), HasAttribute(typeof(SAttribute))),
      new EmitR16dsFold(R16_from_Instr, typeof(Instr), typeof(Register16), HasAttribute(typeof(DSAttribute))),
      new EmitR16dFold(R16_from_Instr, typeof(Instr), typeof(Register16), HasAttribute(typeof(DAttribute))),
      new EmitR16Fold(R16_from_Instr, typeof(Instr), typeof(Register16), new AcceptAllFilterR16()),
      new EmitR32sFold(R32_from_Instr, typeof(Instr), typeof(Register32), HasAttribute(typeof(SAttribute))),
      new EmitR32dsFold(R32_from_Instr, typeof(Instr), typeof(Register32), HasAttribute(typeof(DSAttribute))),
      new EmitR32dFold(R32_from_Instr, typeof(Instr), typeof(Register32), HasAttribute(typeof(DAttribute))),
      new EmitR32Fold(R32_from_Instr, typeof(Instr), typeof(Register32), new AcceptAllFilterR32()),
      new EmitR64sFold(R64_from_Instr, typeof(Instr), typeof(Register64), HasAttribute(typeof(SAttribute))),
      new EmitR64dsFold(R64_from_Instr, typeof(Instr), typeof(Register64), HasAttribute(typeof(DSAttribute))),
      new EmitR64dFold(R64_from_Instr, typeof(Instr), typeof(Register64), HasAttribute(typeof(DAttribute))),
      new EmitR64Fold(R64_from_Instr, typeof(Instr), typeof(Register64), new AcceptAllFilterR64()),
      new EmitMemToRegister32Case(R32_from_M, typeof(MemoryOperand), typeof(Register32), new AcceptAllFilterR64Last()),
      new EmitMemToRegister64Case(R64_from_M, typeof(MemoryOperand), typeof(Register64), new AcceptAllFilterMethodR32()),
      new RInstrSourceWriter(),
      new RsInstrSourceWriter(),
      new RdsInstrSourceWriter(),
      new RdInstrSourceWriter(),
      new EmitMemory8SrcCase(M8_from_Instr, typeof(Instr), typeof(Memory8), HasAttribute(typeof(SAttribute))),
      new EmitMemory8DestSrcCase(M8_from_Instr, typeof(Instr), typeof(Memory8), HasAttribute(typeof(DSAttribute))),
      new EmitMemory8DestCase(M8_from_Instr, typeof(Instr), typeof(Memory8), HasAttribute(typeof(DAttribute))),
      new EmitMemory16SrcCase(M16_from_Instr, typeof(Instr), typeof(Memory16), HasAttribute(typeof(SAttribute))),
      new EmitMemory16DestSrcCase(M16_from_Instr, typeof(Instr), typeof(Memory16), HasAttribute(typeof(DSAttribute))),
      new EmitMemory16DestCase(M16_from_Instr, typeof(Instr), typeof(Memory16), HasAttribute(typeof(DAttribute))),
      new EmitMemory32SrcCase(M32_from_Instr, typeof(Instr), typeof(Memory32), HasAttribute(typeof(SAttribute))),
      new EmitMemory32DestSrcCase(M32_from_Instr, typeof(Instr), typeof(Memory32), HasAttribute(typeof(DSAttribute))),
      new EmitMemory32DestCase(M32_from_Instr, typeof(Instr), typeof(Memory32), HasAttribute(typeof(DAttribute))),
      new EmitMemory64SrcCase(M64_from_Instr, typeof(Instr), typeof(Memory64), HasAttribute(typeof(SAttribute))),
      new EmitMemory64DestSrcCase(M64_from_Instr, typeof(Instr), typeof(Memory64), HasAttribute(typeof(DSAttribute))),
      new EmitMemory64DestCase(M64_from_Instr, typeof(Instr), typeof(Memory64), HasAttribute(typeof(DAttribute))),
      new EmitMemory128SrcCase(M128_from_Instr, typeof(Instr), typeof(Memory128), HasAttribute(typeof(SAttribute))),
      new EmitMemory128DestSrcCase(M128_from_Instr, typeof(Instr), typeof(Memory128), HasAttribute(typeof(DSAttribute))),
      new EmitMemory128DestCase(M128_from_Instr, typeof(Instr), typeof(Memory128), HasAttribute(typeof(DAttribute))),
      new EmitM256sOfInstr(M256_from_Instr, typeof(Instr), typeof(Memory256), HasAttribute(typeof(SAttribute))),
      new EmitM256dsOfInstr(M256_from_Instr, typeof(Instr), typeof(Memory256), HasAttribute(typeof(DSAttribute))),
      new EmitM256dOfInstr(M256_from_Instr, typeof(Instr), typeof(Memory256), HasAttribute(typeof(DAttribute))),
      new EmitMOfInstr(M_from_Instr, typeof(Instr), typeof(MemoryOperand), new AcceptAllM256Properties()),
      new EmitIdOfInstr(Id_from_Instr, typeof(Instr), typeof(IdOperand), new AcceptAllMProperties()),
      new EmitIdOfM(Id_from_M, typeof(MemoryOperand), typeof(IdOperand), new AcceptAllIdProperties()),
      new EmitIdOfIexpr(Id_from_Iexpr, typeof(Iexpr), typeof(IdOperand), new AcceptAllIexprProperties()),
      new EmitFixedRsOfInstr(InstrUnionAddrTypes, typeof(Instr), typeof(RsAttribute), new GetRsAttributeValue()),
      new EmitFixedRdsOfInstr(InstrUnionAddrTypes, typeof(Instr), typeof(RdsAttribute), new GetRdsAttributeValue()),
      new EmitFixedRdOfInstr(InstrUnionAddrTypes, typeof(Instr), typeof(RdAttribute), new GetRdAttributeValue()),
      new WriteAttributeTrailer(),
      new EmitFixedXsOfInstr(InstrUnionAddrTypes, typeof(Instr), typeof(XsAttribute), new GetXsAttributeValue()),
      new EmitFixedXdsOfInstr(InstrUnionAddrTypes, typeof(Instr), typeof(XdsAttribute), new GetXdsAttributeValue()),
      new EmitFixedXdOfInstr(InstrUnionAddrTypes, typeof(Instr), typeof(XdAttribute), new GetXdAttributeValue()),
      new WriteFixedXDeclaration(),
      new EmitFixedYsOfInstr(InstrUnionAddrTypes, typeof(Instr), typeof(YsAttribute), new GetYsAttributeValue()),
      new EmitFixedYdsOfInstr(InstrUnionAddrTypes, typeof(Instr), typeof(YdsAttribute), new GetYdsAttributeValue()),
      new EmitFixedYdOfInstr(InstrUnionAddrTypes, typeof(Instr), typeof(YdAttribute), new GetYdAttributeValue()),
      new FixedYOfInstrWriter(),
      new EmitFsAttributeCase(InstrUnionAddrTypes, typeof(Instr), typeof(FsAttribute), new FsAttributeNameSelector()),
      new EmitFdAttributeCase(InstrUnionAddrTypes, typeof(Instr), typeof(FdAttribute), new FdAttributeNameSelector()),
      new InstrLineWriter(),
    };

    // Each pair gives a name and an attribute type, and each pair becomes one extra writer. With
    // nine pairs, nine flag sections follow the 110 fixed sections in the output.
    Tuple<string, Type>[] instr_flags = new Tuple<string, Type>[] {
      new Tuple<string, Type>("Instr_uses_FixedMem", typeof(MemAttribute)),
      new Tuple<string, Type>("Instr_may_raise_exn", typeof(ExnAttribute)),
      new Tuple<string, Type>("Instr_is_Prefix", typeof(PfxAttribute)),
      new Tuple<string, Type>("Instr_is_FunReturn", typeof(RetAttribute)),
      new Tuple<string, Type>("Instr_is_NoOp", typeof(NopAttribute)),
      new Tuple<string, Type>("Instr_is_Vec", typeof(VecAttribute)),
      new Tuple<string, Type>("Instr_is_Jthru", typeof(JthruAttribute)),
      new Tuple<string, Type>("Instr_is_Jfollow", typeof(JfollowAttribute)),
      new Tuple<string, Type>("Instr_may_be_repeated", typeof(RepAttribute)),
    };

    // The array is sized from instr_flags, so the loop below fills every slot, one writer per pair
    // at the same index.
    FSharpFunc<StringWriter, Unit>[] flag_writers = new FSharpFunc<StringWriter, Unit>[instr_flags.Length];
    for (int k = 0; k < instr_flags.Length; k++)
    {
      // Every flag writer scans the full Instr type list rather than an operand-filtered list,
      // paired with that flag's name and attribute type.
      flag_writers[k] = CreateInstrWriter(InstrUnionAddrTypes, instr_flags[k].Item1, instr_flags[k].Item2);
    }

    // opTypes is a static member of this class, not a local of main. Each entry is a three-item
    // tuple whose items go, in order, to CreateNameWriter, giving one name writer per entry.
    FSharpFunc<StringWriter, Unit>[] name_writers = new FSharpFunc<StringWriter, Unit>[opTypes.Length];
    for (int k = 0; k < opTypes.Length; k++)
    {
      name_writers[k] = CreateNameWriter(opTypes[k].Item1, opTypes[k].Item2, opTypes[k].Item3);
    }

    // Concatenation fixes the final section order: the 110 fixed sections, the 9 flag writers, one
    // writer per opTypes entry, then ELineOfInstrWriter last. For example, with 5 opTypes entries
    // all_writers holds 110 + 9 + 5 + 1 = 125 writers, and ELineOfInstrWriter's text is the final
    // line of the file.
    FSharpFunc<StringWriter, Unit>[] all_writers = ArrayModule.Concat<FSharpFunc<StringWriter, Unit>>(
      new FSharpFunc<StringWriter, Unit>[][] {
        fixed_sections,
        flag_writers,
        name_writers,
        new FSharpFunc<StringWriter, Unit>[] { new ELineOfInstrWriter() },
      });

    // Each writer gets one asynchronous computation at the same index, so renderers[k] yields the
    // text for all_writers[k]. Nothing executes yet, because an F# async computation starts only
    // when it is run.
    FSharpAsync<string>[] renderers = new FSharpAsync<string>[all_writers.Length];
    for (int k = 0; k < all_writers.Length; k++)
    {
      renderers[k] = ToAsyncWriter(all_writers[k]);
    }

    // Async.Parallel runs all renderers concurrently and returns their results in input order,
    // whatever order they finish in; this keeps the file's section order equal to the array order.
    // Passing None for the timeout and the cancellation token uses the defaults, so the call
    // blocks until every renderer finishes. If any renderer throws, the exception surfaces here
    // and nothing is written. Because writers may run at the same time on different threads, any
    // state they share must tolerate concurrent access.
    string[] lines = FSharpAsync.RunSynchronously(FSharpAsync.Parallel<string>(renderers),
                                                  FSharpOption<int>.None,
                                                  FSharpOption<CancellationToken>.None);

    // Each rendered string is written with WriteLine, so every section gets a trailing line break
    // even if its text already ends in one. A section that renders an empty string still adds a
    // blank line.
    foreach (string line in lines)
    {
      writer_InstrIO.WriteLine(line);
    }

    // Close flushes the remaining buffered text to InstrIO.fs and releases the file. It is reached
    // only when every step above has succeeded.
    writer_InstrIO.Close();
  }
}
