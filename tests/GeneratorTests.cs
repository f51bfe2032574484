using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using CyteNia.EmitFSharp;
using Xunit;

// generate_instrio and generate_astio run as the built programs in bin/, in a folder of their own
// (they write InstrIO.fs / AstIO.fs to the current directory); the emitters' rules run in-process.
public class GeneratorTests
{
    static string FindRoot(string d) => File.Exists(Path.Combine(d, "Toolchain.slnx")) ? d : FindRoot(Path.GetDirectoryName(d.TrimEnd('/')));

    static string Generate(string program, string file)
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        var psi = new ProcessStartInfo(Path.Combine(FindRoot(AppContext.BaseDirectory), "bin", program)) { WorkingDirectory = dir, RedirectStandardError = true };
        using var p = Process.Start(psi);
        string err = p.StandardError.ReadToEnd();
        p.WaitForExit();
        Assert.True(p.ExitCode == 0, err);
        return File.ReadAllText(Path.Combine(dir, file));
    }

    // The text from "let name" to the next top-level let.
    static string Section(string text, string name) => Regex.Match(text, "(?ms)^let " + name + "\\b.*?(?=^let |\\z)").Value;

    [Fact]
    public void GenerateInstrIOWritesTheInstrFunctions()
    {
        string text = Generate("generate_instrio", "InstrIO.fs");
        Assert.StartsWith("(* This source file was generated automatically by module Generate_InstrIO", text);
        string mapX = Section(text, "Map_X_in_Instr");
        Assert.Contains("| Instr.XsXd(a0,a1) -> Instr.XsXd(a0,m", mapX);
        Assert.Contains(": X64instr.Iargs_S_D<X64instr.X,X64instr.X> = { S=m(x.S); D=m(x.D) }", mapX);
        // Only the fields marked S: the written operand of XsXd is copied.
        Assert.Contains(": X64instr.Iargs_S_D<X64instr.X,X64instr.X> = { x with S=m(x.S) }", Section(text, "Map_Xs_in_Instr"));
        Assert.Contains("( { S1=a0; S2=a1; D=a2 } : X64instr.Iargs_S_S_D<X64instr.X,X64instr.X,X64instr.X> ) = let s = revCons s a0 in let s = revCons s a1 in s",
                        Section(text, "Xs_of_Instr"));
        Assert.Contains("    | [Match_Lit l0;Match_R64 a0] -> Some(Instr.R64ds(I_R64ds.Addq(l0),{DS = a0}))", Section(text, "Instr_of_ELine"));
        Assert.Contains("  | I_R64ds.Addq(a0) -> (\"addq\",[Item_of_Lit a0])", Section(text, "TagString_of_R64ds"));
        Assert.Contains("  | Instr.C(op,args) -> let ls1 = [Item_of_Iexpr args.S] in let (s,ls0) = TagString_of_C op in Tagged(s, ls0 @ ls1)", text);
    }

    [Fact]
    public void GenerateAstIOVisitsTheIdsInItems()
    {
        string text = Generate("generate_astio", "AstIO.fs");
        string fold = Section(text, "Fold_Id_in_Item");
        Assert.Contains("    | Iexpr.Id(a0) -> let s = revCons s a0 in s", fold);
        Assert.Matches(@"\| Item.Literal\(a0\) -> let s = fold_\d+ s a0 in s", fold);
        string map = Section(text, "Map_Id_in_Item");
        Assert.Contains("      | Iexpr.Id(a0) -> Iexpr.Id(m(a0))", map);
        Assert.Matches(@"\| M.EA64\(a0,a1,a2\) -> M.EA64\(m\d+\(a0\),a1,a2\)", map);
        Assert.Contains("| \"ALabel\" -> JSONcheck_arity \"Ast.ILine.ALabel\" v 2; ILine.ALabel(string_of_JSONvalue v.[1], int_of_JSONvalue v.[2])",
                        Section(text, "Program_of_JSONvalue"));
    }

    [Theory]
    [InlineData(typeof(int), "int")]
    [InlineData(typeof(FSharpOption<FSharpList<string>>), "option<list<string>>")]
    [InlineData(typeof(Tuple<string, long>[]), "(string * int64) []")]
    [InlineData(typeof(X64instr.Iargs_S_D<X64instr.EAbase<X64instr.R32>, X64instr.M128>), "X64instr.Iargs_S_D<X64instr.EAbase<X64instr.R32>,X64instr.M128>")]
    public void FSharpTypeNames(Type t, string name) => Assert.Equal(name, Common.FSharpTypeName(t));

    [Fact]
    public void MapOfATypeThatCannotHoldTheOperandIsTheIdentity()
    {
        var w = new StringWriter();
        var all = FSharpFunc<System.Reflection.PropertyInfo, bool>.FromConverter(p => true);
        Map.OutputCode("Map_Id_in_R64", Common.GetRelevantTypes(Common.CollectTypes(typeof(X64instr.R64)), typeof(X64instr.Id)), typeof(X64instr.R64), typeof(X64instr.Id), all, w);
        Assert.StartsWith("let Map_Id_in_R64 m (x:X64instr.R64) = x", w.ToString());
    }

    [Fact]
    public void FoldAttributesCollectsTheNamesOfEachCase()
    {
        var w = new StringWriter();
        FoldAttributes.OutputCode("AKA_of_Instr", Common.CollectTypes(typeof(X64instr.Instr)), typeof(X64instr.Instr), typeof(X64instr.AKAAttribute),
                                  FSharpFunc<object, string>.FromConverter(a => ((X64instr.AKAAttribute)a).GetValue), "N.",
                                  FSharpOption<string>.Some("revCons"), FSharpOption<string>.Some("[]"), w);
        string text = w.ToString();
        Assert.Contains("    | I_C.Callq -> let s = (revCons) s N.call in s\n", text);
        Assert.Matches(@"\| Instr.C\(a0,a1\) -> let s = fold_\d+ s a0 in s", text);
        Assert.DoesNotContain("I_C.Jo ", text);
        Assert.Contains("  fun arg -> fold_", text);
    }
}
