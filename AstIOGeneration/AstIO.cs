using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using M=CyteNia.EmitFSharp;

using static Microsoft.FSharp.Core.FSharpFunc<System.IO.StringWriter, Microsoft.FSharp.Core.Unit>;
using static Microsoft.FSharp.Core.FSharpFunc<System.Reflection.PropertyInfo,bool>;
using static Microsoft.FSharp.Control.FSharpAsync;

using static GenerateModule_AstIO;
using static Microsoft.FSharp.Core.FSharpOption<string>;

static public class GenerateModule_AstIO
    {
    static internal FSharpAsync<string> RenderAsync(FSharpFunc<StringWriter, Unit> f)
        => ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new AsyncWriterThunk(f));

    static public void generate(TextWriter w) {
        var Item_Id_RelevantTypes = M.Common.GetRelevantTypes(M.Common.CollectTypes(typeof(Ast.Item)),typeof(X64instr.Id));
        
        var asyncTasks = new FSharpFunc<StringWriter,Unit> [11] {
            new HeaderWriter(),
            new ModuleDeclWriter(),
            new OpenSystemWriter(),
            new OpenX64instrWriter(),
            new OpenAstWriter(),
            new OpenListMiscWriter(),
            new PreludeWriter(),
            new JsonUnparserWriter(typeof(Tuple<string, FSharpList<Ast.Item>, Ast.ILine[]>[])),
            new JsonParserWriter(typeof(Tuple<string, FSharpList<Ast.Item>, Ast.ILine[]>[])),
            new FoldWriter(Item_Id_RelevantTypes,typeof(Ast.Item),typeof(X64instr.Id),new AcceptAllPropertyFilter(),Some("revCons"),FSharpOption<string>.None),
            new MapWriter(Item_Id_RelevantTypes,typeof(Ast.Item),typeof(X64instr.Id),new AcceptAllMapPropertyFilter())
        };

        var asyncResults = Parallel(asyncTasks.Select(RenderAsync));
        var outputs =
            RunSynchronously(asyncResults, FSharpOption<int>.None, FSharpOption<CancellationToken>.None);
        foreach (var x in outputs) {w.WriteLine(x);}
        }

    public static Unit MainResult => AstIOGeneration.AstIORunner.Done;

    static internal StreamWriter OutputWriter => AstIOGeneration.AstIORunner.OutputFile;

internal class HeaderWriter : FSharpFunc<StringWriter, Unit> {
    public override Unit Invoke(StringWriter w) { w.Write("(* This source file was generated automatically by module Generate_AstIO --- DO NOT EDIT *)"); return(null); }
    }

internal class ModuleDeclWriter : FSharpFunc<StringWriter, Unit> {
    public override Unit Invoke(StringWriter w) { w.Write("module AstIO"); return(null); }
    }

internal class OpenSystemWriter : FSharpFunc<StringWriter, Unit> {
    public override Unit Invoke(StringWriter w) { w.Write("open System"); return(null); }
    }

internal class OpenX64instrWriter : FSharpFunc<StringWriter, Unit> {
    public override Unit Invoke(StringWriter w) { w.Write("open X64instr"); return(null); }
    }

internal class OpenAstWriter : FSharpFunc<StringWriter, Unit> {
    public override Unit Invoke(StringWriter w) { w.Write("open Ast"); return(null); }
    }

internal class OpenListMiscWriter : FSharpFunc<StringWriter, Unit> { 
    public override Unit Invoke(StringWriter w) { w.Write("open CyteNia.Aux.ListMisc"); return(null); }
    }

internal class PreludeWriter : FSharpFunc<StringWriter, Unit> { public override Unit Invoke(StringWriter w) { w.Write(M.JSONio.ModulePrelude); return(null); }
    }

internal class JsonUnparserWriter : FSharpFunc<StringWriter, Unit> { public Type TargetType; public JsonUnparserWriter(Type t) { this.TargetType=t;} public override Unit Invoke(StringWriter w) { M.JSONio.WriteUnparser("JSONvalue_of_Program", TargetType,w); return(null); }
    }

internal class JsonParserWriter : FSharpFunc<StringWriter, Unit> { public Type TargetType; public JsonParserWriter(Type t) { this.TargetType=t;} public override Unit Invoke(StringWriter w) { M.JSONio.WriteParser("Program_of_JSONvalue", TargetType,w); return(null); }
    }

internal class AcceptAllPropertyFilter : FSharpFunc<PropertyInfo,bool> { public override bool Invoke(PropertyInfo property) => true;
    }

internal class FoldWriter : FSharpFunc<StringWriter, Unit> { 
    public FSharpList<System.Type> Item_Id_RelevantTypes; 
    public Type TargetType;
    public Type mtype;
    public FSharpFunc<PropertyInfo,bool> userFilter;
    public FSharpOption<string> folderOption;
    public FSharpOption<string> stateOption;
    
    public FoldWriter(FSharpList<System.Type> Item_Id_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter, FSharpOption<string> folderOption, FSharpOption<string> stateOption) {
        this.Item_Id_RelevantTypes=Item_Id_RelevantTypes; 
        this.TargetType = t;
        this.mtype = mtype;
        this.userFilter = userFilter;
        this.folderOption = folderOption;
        this.stateOption = stateOption;
        }

    public override Unit Invoke(StringWriter w) {
        M.Fold.OutputCode("Fold_Id_in_Item",Item_Id_RelevantTypes, TargetType, mtype, userFilter, folderOption, stateOption, w);
        return(null);
        }
    }

internal class AcceptAllMapPropertyFilter : FSharpFunc<PropertyInfo,bool> { public override bool Invoke(PropertyInfo property) => true;
    }

internal class MapWriter : FSharpFunc<StringWriter, Unit> { 
    public FSharpList<System.Type> Item_Id_RelevantTypes; 
    public Type TargetType;
    public Type mtype;
    public FSharpFunc<PropertyInfo,bool> userFilter;
    
    public MapWriter(FSharpList<System.Type> Item_Id_RelevantTypes, Type t, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
        this.Item_Id_RelevantTypes=Item_Id_RelevantTypes; 
        this.TargetType = t;
        this.mtype = mtype;
        this.userFilter = userFilter;
        }

    public override Unit Invoke(StringWriter w) {
        M.Map.OutputCode("Map_Id_in_Item",Item_Id_RelevantTypes, TargetType, mtype, userFilter,w);
        return(null);
        }
    }

internal class AsyncWriterThunk : FSharpFunc<Unit, FSharpAsync<string>> {
    public FSharpFunc<StringWriter, Unit> WriteAction;

    public AsyncWriterThunk(FSharpFunc<StringWriter, Unit> f) { this.WriteAction = f; }

    public override FSharpAsync<string> Invoke(Unit unitVar) {
        var builder = ExtraTopLevelOperators.DefaultAsyncBuilder;
        var t = new StringWriter();
        WriteAction.Invoke(t);
        return builder.Return(t.ToString());
        }
    }
    }

namespace AstIOGeneration
{
internal static class AstIORunner {
    internal static Unit Done;
    internal static StreamWriter OutputFile;

    public static void WriteAstFile() {
        OutputFile = new StreamWriter("AstIO.fs");
        GenerateModule_AstIO.generate(GenerateModule_AstIO.OutputWriter);
        GenerateModule_AstIO.OutputWriter.Close();
        Done = null;
        }
    }
}
