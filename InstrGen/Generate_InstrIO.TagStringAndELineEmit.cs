/*
 * Writes F# source text into a TextWriter. One function is TagString_of_ for a union type. The
 * other is ELine_of_Instr, with one case per opTypes entry: it calls the matching TagString_of_ on
 * the op and wraps the tag string and list in Tagged, appending the argument record's fields in
 * attribute-position order. Table-backed name options and small factories returning F# function
 * objects (attribute filters, writers, an async renderer) complete the helpers.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System.IO;
using Microsoft.FSharp.Linq;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Reflection;
using static X64instr;
using CyteNia.EmitFSharp;
using InstrGen;

public static partial class Generate_InstrIO {

// Generates code in TextWriter w: a TagString_of_ function for the
// F# union type t, with one match case per union case.

public static void emit___TagString_of_(Type t, string name, TextWriter w) {
          
  // Open generic types are rejected before anything is written, so w is left untouched for them.
  if (t.ContainsGenericParameters) {
      throw new Exception("EmitFSharpDispatchUnion.OutputCode: open types not supported");
  }
  string name_Dispatch = CyteNia.EmitFSharp.Common.ClippedFSharpTypeName(t.Name);

  // Only the header line is written here; the match cases follow as separate lines.
  PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>("let TagString_of_%s = function"))
  .Invoke(name);

  // Each case receives the clipped type name, while the function header uses the caller's name.
  foreach (var i in Microsoft.FSharp.Reflection.FSharpType.GetUnionCases(t, null)) {
     EmitMatchCase(w, name_Dispatch, i);
  }
}

public static void emit___ELine_of_Instr(TextWriter w) {

  w.WriteLine("let ELine_of_Instr = function");

  // Each entry is a triple of case name, type and optional argument record type, emitted in list
  // order.
  foreach (var tup in opTypes) {
     var nameCh = tup.Item1;
     var t      = tup.Item2;
     var argOpt = tup.Item3;
     EmitOpCase(w, nameCh, t, argOpt);

   }
}


internal static void EmitOpCase(TextWriter w, string name, Type _arg1, FSharpOption<Type> argoption) {
  // No newline is written here; one of the two branches below finishes the line.
  PrintfModule.PrintFormatToTextWriter(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>("  | Instr.%s")).Invoke(name);
  // An F# None option is represented as null, so this selects the cases that carry an argument
  // record.
  if (argoption != null) {
    var arg = argoption.Value;
    // The format takes a TextWriter callback for %t and then the name for %s, so ls1 holds the
    // argument items placed after the op's own tags.
    var formats = PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, Unit>, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit>("(op,args) -> let ls1 = [%t] in let (s,ls0) = TagString_of_%s op in Tagged(s, ls0 @ ls1)"));
    FSharpFunc<FSharpFunc<TextWriter, Unit>, FSharpFunc<string, Unit>> witharg = new OpCaseWriter(formats);
    // first output arguments
    var beginning = "";
    var rest      = ";";
    // Items are joined by ";" with nothing around them, because the brackets already sit in the
    // format text.
    var end       = "";
    FSharpFunc<PropertyInfo, FSharpFunc<TextWriter, Unit>> fields = new ItemOfArgsWriter();
    // The record fields are ordered by the integer key from AttributePositionSelector, which fixes
    // the order of the items in ls1.
    PropertyInfo[] sorted = ArrayModule.SortBy<PropertyInfo, int>(new AttributePositionSelector(), FSharpType.GetRecordFields(arg, null));
    // Both curried arguments are applied at once: the ListWriter fills %t and name fills %s.
    FSharpFunc<FSharpFunc<TextWriter, Unit>, string>.InvokeFast<Unit>(witharg, new ListWriter(beginning, rest, end, fields, sorted), name);

  } else {

    PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>("(op) -> let (s,ls) = TagString_of_%s op in Tagged(s,ls)")).Invoke(name);
  }
}

/// <summary>
/// These properties forward values from InstrTables unchanged.
/// </summary>
public static FSharpOption<string> k_revCons { get { return InstrTables.RevConsName; } }
public static FSharpOption<string> k_nil  { get { return InstrTables.NilName; } }
public static FSharpOption<string> LOrKey  { get { return InstrTables.OrOperator; } }
public static FSharpOption<string> BOrKey  { get { return InstrTables.BitOrOperator; } }
public static FSharpOption<string> k_enum0  { get { return InstrTables.EnumZeroName; } }

internal static FSharpFunc<PropertyInfo, bool> HasAttribute(Type att) {
  return new AttributePredicate(att);
}

internal static FSharpFunc<PropertyInfo, bool> HasAnyAttribute(Type[] atts) {
    return new AnyAttributeFilter(atts);
}

internal static FSharpFunc<StringWriter,Unit> CreateInstrWriter(FSharpList<Type> Instr_DepsOn, string name, Type t) { 
                              Type instrType = typeof(X64instr.Instr);
                              FSharpFunc<object,string> asString = new ConstTrueMapper(); 
                              // Fixed values are used here instead of the InstrTables-backed
                              // k_revCons and k_nil.
                              FSharpOption<string> revCons = FSharpOption<string>.Some("||");
                              FSharpOption<string> nil = FSharpOption<string>.Some("false");
                              return new InstrFlagWriter(Instr_DepsOn, name, t, instrType, asString, revCons, nil);
}

internal static FSharpFunc<StringWriter,Unit> CreateNameWriter(string name, Type t, FSharpOption<Type> argoption) {
   return new NameWriter(name, t);
}

internal static FSharpAsync<string> ToAsyncWriter(FSharpFunc<StringWriter,Unit> f) {  
   // Delay defers running the renderer until the async computation is started.
   return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<string>(new AsyncRenderer(f));
}

}
