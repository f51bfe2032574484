/*
 * Finds runs of data directives inside .text sections, assembles them with the external assembler,
 * disassembles the object file and splices the resulting instructions back in place of each run.
 * disassembleData_in_codeSections first walks every .text section with
 * iterOverConsecDataDirectives to collect the distinct runs as keys of a shared dictionary.
 * AssembleAndDisassemble then fills each key's value from the disassembly and rewrites the .text
 * sections with the same walk. Both passes must therefore group lines identically, or the lookup
 * of a run fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using CyteNia.Aux;

public static partial class Disassembler {
/// <summary>
/// Folds a GroupStep over the lines, starting from an empty label and an empty list. The list left
/// in the final state is handed to finish, so a run that reaches the end of the array is still
/// reported.
/// </summary>
public static void iterOverConsecDataDirectives(FSharpFunc<Ast.ILine, Unit> add, FSharpFunc<FSharpList<Ast.ILine>, Unit> finish, Ast.ILine[] lines) {
var d = new Tuple<string, FSharpList<Ast.ILine>>("", FSharpList<Ast.ILine>.Empty);
var clo1 = FSharpFunc<Tuple<string, FSharpList<Ast.ILine>>, FSharpFunc<Ast.ILine, Tuple<string, FSharpList<Ast.ILine>>>>.FromConverter(s => new GroupStep(add, finish, s.Item1, s.Item2));
finish.Invoke(ArrayModule.Fold(clo1, d, lines).Item2);
}
internal static Tuple<string, TArgs, Ast.ILine[]> ApplyToTextSection<TArgs>(FSharpFunc<Ast.ILine[], Ast.ILine[]> mapTextSection, string name, TArgs args, Ast.ILine[] lines) {
// Sections not named ".text" go through unchanged; the name and args are kept in either case.
return new Tuple<string, TArgs, Ast.ILine[]>(name, args, (string.Equals(name, ".text") ? mapTextSection : FSharpFunc<Ast.ILine[], Ast.ILine[]>.FromConverter(x => Operators.Identity(x))).Invoke(lines));
}
internal static Tuple<string, TArgs, Ast.ILine[]>[] AssembleAndDisassemble<TArgs>(Tuple<string, TArgs, Ast.ILine[]>[] sections, Dictionary<FSharpList<Ast.ILine>, Ast.ILine[]> ddDict, Unit unitVar) {
var dd_keys = ArrayMisc.array_of_collection<FSharpList<Ast.ILine>>(ddDict.Keys);
// Three temp files share a base derived from the input file name: the assembly source, the object
// file and the disassembly dump.
var fn1 = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".S", Global.InFileName.contents);
var fn2 = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".o", Global.InFileName.contents);
var hop = IOMisc.GetBasedTempFileName(IOMisc.NXCCbaseDir, ".objdump", Global.InFileName.contents);
var w = new System.IO.StreamWriter(fn1);
var clo2 = FSharpFunc<int, FSharpFunc<FSharpList<Ast.ILine>, Unit>>.FromConverter(arg20 => FSharpFunc<FSharpList<Ast.ILine>, Unit>.FromConverter(lines =>
{
// Each run gets a global label .L<index>yn, so key 0 becomes .L0yn and shows up in the dump as a
// line ending in "yn>:".
w.WriteLine(".global .L{0}yn\n.L{0}yn:", arg20);
var clo4 = FSharpFunc<Ast.ILine, Unit>.FromConverter(l =>
{
MoreAstIO.WriteILine_to(l, w);
w.WriteLine("");
return null;
});
ListModule.Iterate(clo4, lines);
return null;
}));
ArrayModule.IterateIndexed(clo2, dd_keys);
w.Close();
// A nonzero exit code raises an exception, and no dictionary value is filled in.
var r1 = ProcessMisc.invoke_with_args("/tmp/nxcc.log", "as", FSharpList<string>.Cons(fn1, FSharpList<string>.Cons("-o", FSharpList<string>.Cons(fn2, FSharpList<string>.Empty))));
if (r1 != 0) {
throw new Exception("as");
}
r1 = ProcessMisc.invoke_with_args("/tmp/nxcc.log", "cytenia_disass", FSharpList<string>.Cons(fn2, FSharpList<string>.Cons(hop, FSharpList<string>.Empty)));
if (r1 != 0) {
throw new Exception("objdump");
}
var linesOxs1 = System.IO.File.ReadAllLines(hop).Select(s => s.Trim()).ToArray();
int i = 0;
// The j-th key is paired with the j-th marker in the dump, so the dump must list the labels in the
// order they were written.
for (int j = 0; j < dd_keys.Length; j++) {
while (!linesOxs1[i].EndsWith("yn>:")) {
i += 1;
}
// Steps past the marker line itself.
i += 1;
var output1 = new List<Ast.ILine>();
// Collects lines until the next run's marker or the end of the dump.
while (i < linesOxs1.Length && !linesOxs1[i].EndsWith("yn>:")) {
string lino = linesOxs1[i];
var index1 = lino.IndexOf(":");
if (index1 >= 0) {
// Takes the text after the first colon, trimmed and lowercased. Lines without a colon are skipped.
var instrText = lino.Substring(index1 + 1, lino.Length - index1 - 1).Trim().ToLower();
// nop lines are dropped and not spliced back.
if (!instrText.StartsWith("nop")) {
// Parsing has two stages, text to ELine and then ELine to ILine. A failure at either stage is
// logged, and only that line is dropped.
var match_value_l1 = MoreAstIO.TryParseASTline(instrText);
if (match_value_l1 != null) {
var el1 = match_value_l1.Value;
var match_value_l2 = MoreAstIO.ILine_of_ELine(el1);
if (match_value_l2 != null) {
var instr = match_value_l2.Value;
output1.Add(instr);
}
else {
Global.LogError<Unit>(PrintfModule.PrintFormatToStringThen(new PrintfFormat<FSharpFunc<Ast.ELine, string>, Unit, string, string, Ast.ELine>("got unknown instr from objdump (2): %A")).Invoke(el1));
}
}
else {
Global.LogError<Unit>(string.Format("got unknown instr from objdump (1): {0} ('{1}')", instrText, lino));
}
}
}
i += 1;
}
// Replaces the empty placeholder array stored by the collection pass.
ddDict[dd_keys[j]] = output1.ToArray();
}
// Rewrites one .text section: lines given to add are copied, and each nonempty list given to
// finish is reversed and replaced by its disassembled instructions.
var clo6 = FSharpFunc<Ast.ILine[], Ast.ILine[]>.FromConverter(lines0 =>
{
var output1 = new List<Ast.ILine>();
var clo7 = FSharpFunc<Ast.ILine, Unit>.FromConverter(add0 =>
{
output1.Add(add0);
return null;
});
var clo8 = FSharpFunc<FSharpList<Ast.ILine>, Unit>.FromConverter(ls =>
{
if (!ls.IsEmpty) {
output1.AddRange(ddDict[ListModule.Reverse(ls)]);
}
return null;
});
Disassembler.iterOverConsecDataDirectives(clo7, clo8, lines0);
return output1.ToArray();
});
var output2 = new Tuple<string, TArgs, Ast.ILine[]>[sections.Length];
for (int k = 0; k < sections.Length; k++) {
var section = sections[k];
output2[k] = ApplyToTextSection(clo6, section.Item1, section.Item2, section.Item3);
}
return output2;
}
public static Tuple<string, TArgs, Ast.ILine[]>[] disassembleData_in_codeSections<TArgs>(Tuple<string, TArgs, Ast.ILine[]>[] sections) {
 // Keys are whole runs. F# lists compare structurally, so identical runs in different places share
 // one entry and are assembled once.
 var ddDict = new Dictionary<FSharpList<Ast.ILine>, Ast.ILine[]>();
 var r1 = ArrayModule.Choose(FSharpFunc<Tuple<string, TArgs, Ast.ILine[]>, FSharpOption<Ast.ILine[]>>.FromConverter(tupledArg =>
{
var item3 = tupledArg.Item3;
var item1 = tupledArg.Item1;
return string.Equals(item1, ".text") ? FSharpOption<Ast.ILine[]>.Some(item3) : null;
}), sections);
var r2 = FSharpFunc<Ast.ILine[], Unit>.FromConverter(lines =>
{
// The collection pass ignores lines given to add and only records each nonempty run, reversed,
// with an empty placeholder.
Disassembler.iterOverConsecDataDirectives(FSharpFunc<Ast.ILine, Unit>.FromConverter(_arg976 => null), FSharpFunc<FSharpList<Ast.ILine>, Unit>.FromConverter(ls =>
{
if (!ls.IsEmpty) {
ddDict[ListModule.Reverse(ls)] = new Ast.ILine[0];
}
return null;
}), lines);
return null;
});
foreach (var textLines in r1) {
r2.Invoke(textLines);
}
// With no runs found, the original array is returned as is, and no external tools run.
return (ddDict.Count == 0 ? sections : AssembleAndDisassemble(sections, ddDict, null));
}
internal partial class GroupStep : FSharpFunc<Ast.ILine, Tuple<string, FSharpList<Ast.ILine>>> {
public FSharpFunc<Ast.ILine, Unit> add;
public FSharpFunc<FSharpList<Ast.ILine>, Unit> finish;
public string FirstLabel;
/// <summary>
/// The finish callbacks reverse each list they receive before using it as a key.
/// </summary>
public FSharpList<Ast.ILine> ddLines;
internal GroupStep(FSharpFunc<Ast.ILine, Unit> add, FSharpFunc<FSharpList<Ast.ILine>, Unit> finish, string FirstLabel, FSharpList<Ast.ILine> ddLines) {
this.add = add;
this.finish = finish;
this.FirstLabel = FirstLabel;
this.ddLines = ddLines;
}
}
}
