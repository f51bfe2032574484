using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using CyteNia.EmitFSharp;

/// The sections of InstrIO.fs that main names and no other piece defines: fixed lines, the JSON
/// encoder and decoder of Instr, the X, Y, R64, R32 and R16 maps (the R8 ones are in
/// Generate_InstrIO.MapAndXYFoldEmitters.cs), and the
/// helpers of Instr_of_ELine and ELine_of_Instr.
public static partial class Generate_InstrIO
{
  /// <summary>Writes one fixed text (no line end: main adds it).</summary>
  internal class FixedTextWriter : FSharpFunc<StringWriter, Unit>
  {
    public string Text;
    internal FixedTextWriter(string text) { this.Text = text; }
    public override Unit Invoke(StringWriter w) { w.Write(this.Text); return null; }
  }
  internal class GeneratedHeaderWriter : FixedTextWriter { internal GeneratedHeaderWriter() : base("(* This source file was generated automatically by module Generate_InstrIO --- DO NOT EDIT *)") { } }
  internal class CreationDateHeaderWriter : FixedTextWriter { internal CreationDateHeaderWriter(string creation_date) : base(creation_date) { } }
  internal class EmptyLineWriter : FixedTextWriter { internal EmptyLineWriter() : base("") { } }
  internal class ModuleHeaderWriter : FixedTextWriter { internal ModuleHeaderWriter() : base("module InstrIO") { } }
  internal class BlankLineWriter : FixedTextWriter { internal BlankLineWriter() : base("") { } }
  internal class OpenX64InstrWriter : FixedTextWriter { internal OpenX64InstrWriter() : base("open X64instr") { } }
  internal class OpenAstWriter : FixedTextWriter { internal OpenAstWriter() : base("open Ast") { } }
  internal class OpenListMiscWriter : FixedTextWriter { internal OpenListMiscWriter() : base("open CyteNia.Aux.ListMisc") { } }
  internal class SpacerLineWriter : FixedTextWriter { internal SpacerLineWriter() : base("") { } }
  internal class JsonPreludeWriter : FixedTextWriter { internal JsonPreludeWriter() : base(JSONio.ModulePrelude) { } }

  internal class JsonUnparserWriter : FSharpFunc<StringWriter, Unit>
  {
    public Type TargetType;
    internal JsonUnparserWriter(Type t) { this.TargetType = t; }
    public override Unit Invoke(StringWriter w) { JSONio.WriteUnparser("JSONvalue_of_Instr", this.TargetType, w); return null; }
  }
  internal class JsonParserWriter : FSharpFunc<StringWriter, Unit>
  {
    public Type TargetType;
    internal JsonParserWriter(Type t) { this.TargetType = t; }
    public override Unit Invoke(StringWriter w) { JSONio.WriteParser("Instr_of_JSONvalue", this.TargetType, w); return null; }
  }

  /// <summary>
  /// Writes the code of one Map_*_in_Instr, like EmitRegister8DestCase: the name is the only thing
  /// that differs between the emitters below.
  /// </summary>
  internal class MapEmitter(string name, FSharpList<Type> relevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter) : FSharpFunc<StringWriter, Unit>
  {
    public override Unit Invoke(StringWriter w)
    {
      CyteNia.EmitFSharp.Map.OutputCode(name, relevantTypes, targetType, mtype, userFilter, w);
      return null;
    }
  }
  internal class EmitXDestCase : MapEmitter { internal EmitXDestCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_Xd_in_Instr", ts, t, m, f) { } }
  internal class EmitXDestSrcCase : MapEmitter { internal EmitXDestSrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_Xds_in_Instr", ts, t, m, f) { } }
  internal class EmitXSrcCase : MapEmitter { internal EmitXSrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_Xs_in_Instr", ts, t, m, f) { } }
  internal class EmitXSrcOrDestSrcCase : MapEmitter { internal EmitXSrcOrDestSrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_Xds_and_Xs_in_Instr", ts, t, m, f) { } }
  internal class EmitXPlainCase : MapEmitter { internal EmitXPlainCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_X_in_Instr", ts, t, m, f) { } }
  internal class EmitYDestCase : MapEmitter { internal EmitYDestCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_Yd_in_Instr", ts, t, m, f) { } }
  internal class EmitYDestSrcCase : MapEmitter { internal EmitYDestSrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_Yds_in_Instr", ts, t, m, f) { } }
  internal class EmitYSrcCase : MapEmitter { internal EmitYSrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_Ys_in_Instr", ts, t, m, f) { } }
  internal class EmitYSrcOrDestSrcCase : MapEmitter { internal EmitYSrcOrDestSrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_Yds_and_Ys_in_Instr", ts, t, m, f) { } }
  internal class EmitYPlainCase : MapEmitter { internal EmitYPlainCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_Y_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister64DestCase : MapEmitter { internal EmitRegister64DestCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R64d_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister64DestSrcCase : MapEmitter { internal EmitRegister64DestSrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R64ds_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister64SrcCase : MapEmitter { internal EmitRegister64SrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R64s_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister64SrcOrDestSrcCase : MapEmitter { internal EmitRegister64SrcOrDestSrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R64ds_and_R64s_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister64PlainCase : MapEmitter { internal EmitRegister64PlainCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R64_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister32DestCase : MapEmitter { internal EmitRegister32DestCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R32d_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister32DestSrcCase : MapEmitter { internal EmitRegister32DestSrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R32ds_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister32SrcCase : MapEmitter { internal EmitRegister32SrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R32s_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister32SrcOrDestSrcCase : MapEmitter { internal EmitRegister32SrcOrDestSrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R32ds_and_R32s_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister32PlainCase : MapEmitter { internal EmitRegister32PlainCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R32_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister16DestCase : MapEmitter { internal EmitRegister16DestCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R16d_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister16DestSrcCase : MapEmitter { internal EmitRegister16DestSrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R16ds_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister16SrcCase : MapEmitter { internal EmitRegister16SrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R16s_in_Instr", ts, t, m, f) { } }
  internal class EmitRegister16SrcOrDestSrcCase : MapEmitter { internal EmitRegister16SrcOrDestSrcCase(FSharpList<Type> ts, Type t, Type m, FSharpFunc<PropertyInfo, bool> f) : base("Map_R16ds_and_R16s_in_Instr", ts, t, m, f) { } }

  /// <summary>Accepts every field (the plain maps and folds take every field of their type).</summary>
  internal class AcceptAllFields : FSharpFunc<PropertyInfo, bool>
  {
    public override bool Invoke(PropertyInfo property) => true;
  }
  internal class AlwaysTrueFilter : AcceptAllFields { }
  internal class YPlainCaseFilter : AcceptAllFields { }
  internal class R64PropertyAcceptAllFilter : AcceptAllFields { }
  internal class R32PropertyAcceptAllFilter : AcceptAllFields { }

  /// <summary>True for a field that carries the attribute (S, D or DS of the Iargs records).</summary>
  internal class AttributePredicate : FSharpFunc<PropertyInfo, bool>
  {
    public Type Attribute;
    internal AttributePredicate(Type att) { this.Attribute = att; }
    public override bool Invoke(PropertyInfo p) => p.GetCustomAttributes(this.Attribute, true).Length > 0;
  }
  internal class AnyAttributeFilter : FSharpFunc<PropertyInfo, bool>
  {
    public Type[] Attributes;
    internal AnyAttributeFilter(Type[] atts) { this.Attributes = atts; }
    public override bool Invoke(PropertyInfo p) => this.Attributes.Any(a => p.GetCustomAttributes(a, true).Length > 0);
  }

  /// <summary>
  /// An operand field of an Iargs record as (AT&amp;T position, (type name, field name)): the
  /// handler matches the item with Match_&lt;type&gt; and sets the field from it.
  /// </summary>
  internal static Tuple<int, Tuple<string, string>> FieldToArg(PropertyInfo f)
  {
    return new Tuple<int, Tuple<string, string>>(AttPos_of_PropertyInfo(f), new Tuple<string, string>(Common.ClippedFSharpTypeName(f.PropertyType.Name), f.Name));
  }

  /// <summary>
  /// Writes the handler of one mnemonic inside Instr_of_ELine: one arm per collected pattern, and
  /// None for an operand list that none of them matches.
  /// </summary>
  internal static void EmitHandler(TextWriter w, string mnemonic, FSharpList<string> handlers)
  {
    w.WriteLine("  let H_{0} = function", mnemonic);
    foreach (string h in handlers)
      w.WriteLine("    | " + h);
    w.WriteLine("    | _ -> None");
  }

  internal partial class FieldTypeWriter
  {
    /// <summary>An opcode field bound as aN in the TagString_of_ pattern, as an item: "Item_of_Lit a0".</summary>
    public override Unit Invoke(int i, PropertyInfo f, TextWriter w)
    {
      w.Write("{0} a{1}", instrOpIO(f.PropertyType).Item2, i);
      return null;
    }
  }

  internal class OpCaseWriter : FSharpFunc<FSharpFunc<TextWriter, Unit>, FSharpFunc<string, Unit>>
  {
    public FSharpFunc<FSharpFunc<TextWriter, Unit>, FSharpFunc<string, Unit>> Inner;
    internal OpCaseWriter(FSharpFunc<FSharpFunc<TextWriter, Unit>, FSharpFunc<string, Unit>> inner) { this.Inner = inner; }
    public override FSharpFunc<string, Unit> Invoke(FSharpFunc<TextWriter, Unit> items) => new StringActionWrapper(this.Inner.Invoke(items));
  }

  /// <summary>One operand of ELine_of_Instr's list: "Item_of_R64 args.S".</summary>
  internal class ItemOfArgsWriter : FSharpFunc<PropertyInfo, FSharpFunc<TextWriter, Unit>>
  {
    public override FSharpFunc<TextWriter, Unit> Invoke(PropertyInfo f) =>
      FSharpFunc<TextWriter, Unit>.FromConverter(w => { w.Write("Item_of_{0} args.{1}", Common.ClippedFSharpTypeName(f.PropertyType.Name), f.Name); return null; });
  }

  internal class AttributePositionSelector : FSharpFunc<PropertyInfo, int>
  {
    public override int Invoke(PropertyInfo f) => AttPos_of_PropertyInfo(f);
  }

  internal class ListWriter(string l, string sep, string r, FSharpFunc<PropertyInfo, FSharpFunc<TextWriter, Unit>> write1, PropertyInfo[] xs) : FSharpFunc<TextWriter, Unit>
  {
    public override Unit Invoke(TextWriter w)
    {
      CyteNia.Aux.IOMisc.WriteMany_to<PropertyInfo, TextWriter>(l, sep, r, write1, xs, w);
      return null;
    }
  }
}
