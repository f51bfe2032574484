/*
 * Builds F# function closures that, when applied to a StringWriter, write generated F# source into
 * it. There are two kinds. Property-fold emitters hand a function name, a type list, two Type
 * values and a PropertyInfo predicate to FoldEmitter.OutputCode. Attribute-fold emitters hand a
 * function name, a type list, a target type, an attribute type, an attribute-to-string mapper and
 * a prefix ("R.", "X." or "Y.") to AttrFoldEmitter.OutputCode. The AcceptAll predicates and the
 * Get*AttributeValue mappers match the signatures of those predicate and mapper slots. The R and X
 * groups also get a writer for a let binding that joins their three functions, so that binding
 * must be written after them.
 */
using System;
using System.IO;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

using FoldEmitter = CyteNia.EmitFSharp.Fold;
using AttrFoldEmitter = CyteNia.EmitFSharp.FoldAttributes;

public static partial class Generate_InstrIO {
  internal partial class EmitM256sOfInstr : FSharpFunc<StringWriter, Unit> {
    /// <summary>
    /// Passes the generated function name plus the captured type list, t, mtype and filter to the
    /// fold emitter; k_revCons and k_nil are class-level members shared unchanged by every emitter
    /// here. Returning null is how a C# override yields F# unit.
    /// </summary>
    public override Unit Invoke(StringWriter w) {
      FoldEmitter.OutputCode(@"M256s_of_Instr", Instr_M256_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Closure over the fold arguments for "M256ds_of_Instr"; nothing runs until Invoke receives the
  /// writer, so the same instance can write into several writers.
  /// </summary>
  [Serializable]
  internal class EmitM256dsOfInstr : FSharpFunc<StringWriter, Unit> {
    /// <summary>
    /// Types handed to the fold emitter as its relevant-type list; the fields are public and
    /// mutable, so changes after construction affect later Invoke calls.
    /// </summary>
    public FSharpList<Type> Instr_M256_RelevantTypes;
    public Type t;
    public Type mtype;
    /// <summary>
    /// Predicate deciding which reflected properties take part; the AcceptAll classes below are one
    /// way to fill it.
    /// </summary>
    public FSharpFunc<System.Reflection.PropertyInfo, bool> userFilter;
    internal EmitM256dsOfInstr(FSharpList<Type> Instr_M256_RelevantTypes, Type t, Type mtype, FSharpFunc<System.Reflection.PropertyInfo, bool> userFilter) {
      this.Instr_M256_RelevantTypes = Instr_M256_RelevantTypes;
      this.t = t;
      this.mtype = mtype;
      this.userFilter = userFilter;
    }
    /// <summary>
    /// Same call shape as the other property-fold emitters; only the emitted name "M256ds_of_Instr"
    /// differs.
    /// </summary>
    public override Unit Invoke(StringWriter w) {
      FoldEmitter.OutputCode(@"M256ds_of_Instr", Instr_M256_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Closure for "M256d_of_Instr", built and used exactly like the M256ds emitter above.
  /// </summary>
  [Serializable]
  internal class EmitM256dOfInstr : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> Instr_M256_RelevantTypes;
    public Type t;
    public Type mtype;
    public FSharpFunc<System.Reflection.PropertyInfo, bool> userFilter;
    internal EmitM256dOfInstr(FSharpList<Type> Instr_M256_RelevantTypes, Type t, Type mtype, FSharpFunc<System.Reflection.PropertyInfo, bool> userFilter) {
      this.Instr_M256_RelevantTypes = Instr_M256_RelevantTypes;
      this.t = t;
      this.mtype = mtype;
      this.userFilter = userFilter;
    }
    public override Unit Invoke(StringWriter w) {
      FoldEmitter.OutputCode(@"M256d_of_Instr", Instr_M256_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Property predicate that keeps every property, so the fold is limited only by the type list and
  /// types given to OutputCode.
  /// </summary>
  [Serializable]
  internal class AcceptAllM256Properties : FSharpFunc<System.Reflection.PropertyInfo, bool> {
    internal AcceptAllM256Properties() {
    }
    /// <summary>
    /// Ignores its argument and returns true, even when property is null.
    /// </summary>
    public override bool Invoke(System.Reflection.PropertyInfo property) {
      return true;
    }
  }
  /// <summary>
  /// Closure for "M_of_Instr", using its own relevant-type list instead of the M256 one.
  /// </summary>
  [Serializable]
  internal class EmitMOfInstr : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> Instr_M_RelevantTypes;
    public Type t;
    public Type mtype;
    public FSharpFunc<System.Reflection.PropertyInfo, bool> userFilter;
    internal EmitMOfInstr(FSharpList<Type> Instr_M_RelevantTypes, Type t, Type mtype, FSharpFunc<System.Reflection.PropertyInfo, bool> userFilter) {
      this.Instr_M_RelevantTypes = Instr_M_RelevantTypes;
      this.t = t;
      this.mtype = mtype;
      this.userFilter = userFilter;
    }
    public override Unit Invoke(StringWriter w) {
      FoldEmitter.OutputCode(@"M_of_Instr", Instr_M_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Accept-all predicate with the same body as the M256 one; the classes differ only by name.
  /// </summary>
  [Serializable]
  internal class AcceptAllMProperties : FSharpFunc<System.Reflection.PropertyInfo, bool> {
    internal AcceptAllMProperties() {
    }
    public override bool Invoke(System.Reflection.PropertyInfo property) {
      return true;
    }
  }
  /// <summary>
  /// Closure for "Id_of_Instr"; the type list it captures is the only thing that sets its input
  /// apart from the M emitters.
  /// </summary>
  [Serializable]
  internal class EmitIdOfInstr : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> Instr_Id_RelevantTypes;
    public Type t;
    public Type mtype;
    public FSharpFunc<System.Reflection.PropertyInfo, bool> userFilter;
    internal EmitIdOfInstr(FSharpList<Type> Instr_Id_RelevantTypes, Type t, Type mtype, FSharpFunc<System.Reflection.PropertyInfo, bool> userFilter) {
      this.Instr_Id_RelevantTypes = Instr_Id_RelevantTypes;
      this.t = t;
      this.mtype = mtype;
      this.userFilter = userFilter;
    }
    public override Unit Invoke(StringWriter w) {
      FoldEmitter.OutputCode(@"Id_of_Instr", Instr_Id_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Accept-all predicate of the same form, for the Id group.
  /// </summary>
  [Serializable]
  internal class AcceptAllIdProperties : FSharpFunc<System.Reflection.PropertyInfo, bool> {
    internal AcceptAllIdProperties() {
    }
    public override bool Invoke(System.Reflection.PropertyInfo property) {
      return true;
    }
  }
  /// <summary>
  /// Closure for "Id_of_M", folding over M_Id_RelevantTypes instead of an Instr list.
  /// </summary>
  [Serializable]
  internal class EmitIdOfM : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> M_Id_RelevantTypes;
    public Type t;
    public Type mtype;
    public FSharpFunc<System.Reflection.PropertyInfo, bool> userFilter;
    internal EmitIdOfM(FSharpList<Type> M_Id_RelevantTypes, Type t, Type mtype, FSharpFunc<System.Reflection.PropertyInfo, bool> userFilter) {
      this.M_Id_RelevantTypes = M_Id_RelevantTypes;
      this.t = t;
      this.mtype = mtype;
      this.userFilter = userFilter;
    }
    public override Unit Invoke(StringWriter w) {
      FoldEmitter.OutputCode(@"Id_of_M", M_Id_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Accept-all predicate of the same form, for the Iexpr group.
  /// </summary>
  [Serializable]
  internal class AcceptAllIexprProperties : FSharpFunc<System.Reflection.PropertyInfo, bool> {
    internal AcceptAllIexprProperties() {
    }
    public override bool Invoke(System.Reflection.PropertyInfo property) {
      return true;
    }
  }
  /// <summary>
  /// Closure for "Id_of_Iexpr", built from Iexpr_Id_RelevantTypes.
  /// </summary>
  [Serializable]
  internal class EmitIdOfIexpr : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> Iexpr_Id_RelevantTypes;
    public Type t;
    public Type mtype;
    public FSharpFunc<System.Reflection.PropertyInfo, bool> userFilter;
    internal EmitIdOfIexpr(FSharpList<Type> Iexpr_Id_RelevantTypes, Type t, Type mtype, FSharpFunc<System.Reflection.PropertyInfo, bool> userFilter) {
      this.Iexpr_Id_RelevantTypes = Iexpr_Id_RelevantTypes;
      this.t = t;
      this.mtype = mtype;
      this.userFilter = userFilter;
    }
    public override Unit Invoke(StringWriter w) {
      FoldEmitter.OutputCode(@"Id_of_Iexpr", Iexpr_Id_RelevantTypes, t, mtype, userFilter, k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Mapper from an attribute object to its string value, for the "FixedRs_of_Instr" attribute
  /// fold.
  /// </summary>
  [Serializable]
  internal class GetRsAttributeValue : FSharpFunc<object, string> {
    internal GetRsAttributeValue() {
    }
    /// <summary>
    /// The cast throws InvalidCastException when x is another attribute type. A null x passes the
    /// cast and then fails on the GetValue access, so the fold must pass only RsAttribute
    /// instances.
    /// </summary>
    public override string Invoke(object x) {
      return ((X64instr.RsAttribute)x).GetValue;
    }
  }
  /// <summary>
  /// Attribute-fold closure for "FixedRs_of_Instr"; att_type and userMapper must agree, because the
  /// mapper casts to a fixed attribute class.
  /// </summary>
  [Serializable]
  internal class EmitFixedRsOfInstr : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> Instr_DepsOn;
    public Type t;
    public Type att_type;
    /// <summary>
    /// Turns each found attribute into text; see the Get*AttributeValue classes.
    /// </summary>
    public FSharpFunc<object, string> userMapper;
    internal EmitFixedRsOfInstr(FSharpList<Type> Instr_DepsOn, Type t, Type att_type, FSharpFunc<object, string> userMapper) {
      this.Instr_DepsOn = Instr_DepsOn;
      this.t = t;
      this.att_type = att_type;
      this.userMapper = userMapper;
    }
    /// <summary>
    /// "R." is handed over as the prefix argument, shared by all three R-group emitters, while X
    /// and Y use "X." and "Y.".
    /// </summary>
    public override Unit Invoke(StringWriter w) {
      AttrFoldEmitter.OutputCode(@"FixedRs_of_Instr", Instr_DepsOn, t, att_type, userMapper, @"R.", k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Mapper for RdsAttribute; it fails on other inputs in the same way as the Rs mapper.
  /// </summary>
  [Serializable]
  internal class GetRdsAttributeValue : FSharpFunc<object, string> {
    internal GetRdsAttributeValue() {
    }
    public override string Invoke(object x) {
      return ((X64instr.RdsAttribute)x).GetValue;
    }
  }
  /// <summary>
  /// Closure for "FixedRds_of_Instr", the middle part of the FixedR_of_Instr concatenation.
  /// </summary>
  [Serializable]
  internal class EmitFixedRdsOfInstr : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> Instr_DepsOn;
    public Type t;
    public Type att_type;
    public FSharpFunc<object, string> userMapper;
    internal EmitFixedRdsOfInstr(FSharpList<Type> Instr_DepsOn, Type t, Type att_type, FSharpFunc<object, string> userMapper) {
      this.Instr_DepsOn = Instr_DepsOn;
      this.t = t;
      this.att_type = att_type;
      this.userMapper = userMapper;
    }
    public override Unit Invoke(StringWriter w) {
      AttrFoldEmitter.OutputCode(@"FixedRds_of_Instr", Instr_DepsOn, t, att_type, userMapper, @"R.", k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Mapper for RdAttribute, with the same cast rules.
  /// </summary>
  [Serializable]
  internal class GetRdAttributeValue : FSharpFunc<object, string> {
    internal GetRdAttributeValue() {
    }
    public override string Invoke(object x) {
      return ((X64instr.RdAttribute)x).GetValue;
    }
  }
  /// <summary>
  /// Closure for "FixedRd_of_Instr", the first list in the FixedR_of_Instr concatenation.
  /// </summary>
  [Serializable]
  internal class EmitFixedRdOfInstr : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> Instr_DepsOn;
    public Type t;
    public Type att_type;
    public FSharpFunc<object, string> userMapper;
    internal EmitFixedRdOfInstr(FSharpList<Type> Instr_DepsOn, Type t, Type att_type, FSharpFunc<object, string> userMapper) {
      this.Instr_DepsOn = Instr_DepsOn;
      this.t = t;
      this.att_type = att_type;
      this.userMapper = userMapper;
    }
    public override Unit Invoke(StringWriter w) {
      AttrFoldEmitter.OutputCode(@"FixedRd_of_Instr", Instr_DepsOn, t, att_type, userMapper, @"R.", k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Writes one F# binding that calls FixedRd_of_Instr, FixedRds_of_Instr and FixedRs_of_Instr. F#
  /// only resolves names bound earlier, so this text must come after those three definitions in the
  /// output.
  /// </summary>
  [Serializable]
  internal class WriteAttributeTrailer : FSharpFunc<StringWriter, Unit> {
    internal WriteAttributeTrailer() {
    }
    public override Unit Invoke(StringWriter w) {
      // Uses Write rather than WriteLine, so no line break follows. With Rd = [a], Rds = [] and Rs
      // = [b; c], the generated function returns [a; b; c], keeping that order.
      w.Write(@"let FixedR_of_Instr(i:Instr) = FixedRd_of_Instr(i) @ FixedRds_of_Instr(i) @ FixedRs_of_Instr(i)");
      return null;
    }
  }
  /// <summary>
  /// Mapper for XsAttribute; a wrong type or null input throws, as in the R mappers.
  /// </summary>
  [Serializable]
  internal class GetXsAttributeValue : FSharpFunc<object, string> {
    internal GetXsAttributeValue() {
    }
    public override string Invoke(object x) {
      return ((X64instr.XsAttribute)x).GetValue;
    }
  }
  /// <summary>
  /// Closure for "FixedXs_of_Instr" in the X group.
  /// </summary>
  [Serializable]
  internal class EmitFixedXsOfInstr : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> Instr_DepsOn;
    public Type t;
    public Type att_type;
    public FSharpFunc<object, string> userMapper;
    internal EmitFixedXsOfInstr(FSharpList<Type> Instr_DepsOn, Type t, Type att_type, FSharpFunc<object, string> userMapper) {
      this.Instr_DepsOn = Instr_DepsOn;
      this.t = t;
      this.att_type = att_type;
      this.userMapper = userMapper;
    }
    /// <summary>
    /// Same call as the R emitters except for the "X." prefix and the emitted name.
    /// </summary>
    public override Unit Invoke(StringWriter w) {
      AttrFoldEmitter.OutputCode(@"FixedXs_of_Instr", Instr_DepsOn, t, att_type, userMapper, @"X.", k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Mapper for XdsAttribute, with the same cast rules.
  /// </summary>
  [Serializable]
  internal class GetXdsAttributeValue : FSharpFunc<object, string> {
    internal GetXdsAttributeValue() {
    }
    public override string Invoke(object x) {
      return ((X64instr.XdsAttribute)x).GetValue;
    }
  }
  /// <summary>
  /// Closure for "FixedXds_of_Instr", the middle list of FixedX_of_Instr.
  /// </summary>
  [Serializable]
  internal class EmitFixedXdsOfInstr : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> Instr_DepsOn;
    public Type t;
    public Type att_type;
    public FSharpFunc<object, string> userMapper;
    internal EmitFixedXdsOfInstr(FSharpList<Type> Instr_DepsOn, Type t, Type att_type, FSharpFunc<object, string> userMapper) {
      this.Instr_DepsOn = Instr_DepsOn;
      this.t = t;
      this.att_type = att_type;
      this.userMapper = userMapper;
    }
    public override Unit Invoke(StringWriter w) {
      AttrFoldEmitter.OutputCode(@"FixedXds_of_Instr", Instr_DepsOn, t, att_type, userMapper, @"X.", k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Mapper for XdAttribute, with the same cast rules.
  /// </summary>
  [Serializable]
  internal class GetXdAttributeValue : FSharpFunc<object, string> {
    internal GetXdAttributeValue() {
    }
    public override string Invoke(object x) {
      return ((X64instr.XdAttribute)x).GetValue;
    }
  }
  /// <summary>
  /// Closure for "FixedXd_of_Instr", the first list of FixedX_of_Instr.
  /// </summary>
  [Serializable]
  internal class EmitFixedXdOfInstr : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> Instr_DepsOn;
    public Type t;
    public Type att_type;
    public FSharpFunc<object, string> userMapper;
    internal EmitFixedXdOfInstr(FSharpList<Type> Instr_DepsOn, Type t, Type att_type, FSharpFunc<object, string> userMapper) {
      this.Instr_DepsOn = Instr_DepsOn;
      this.t = t;
      this.att_type = att_type;
      this.userMapper = userMapper;
    }
    public override Unit Invoke(StringWriter w) {
      AttrFoldEmitter.OutputCode(@"FixedXd_of_Instr", Instr_DepsOn, t, att_type, userMapper, @"X.", k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// X-group counterpart of WriteAttributeTrailer, with the same rule that it must be written after
  /// the three FixedX* definitions.
  /// </summary>
  [Serializable]
  internal class WriteFixedXDeclaration : FSharpFunc<StringWriter, Unit> {
    internal WriteFixedXDeclaration() {
    }
    public override Unit Invoke(StringWriter w) {
      // Joins the lists in the order Xd, Xds, Xs, and writes no trailing line break.
      w.Write(@"let FixedX_of_Instr(i:Instr) = FixedXd_of_Instr(i) @ FixedXds_of_Instr(i) @ FixedXs_of_Instr(i)");
      return null;
    }
  }
  /// <summary>
  /// Mapper for YsAttribute, with the same cast rules.
  /// </summary>
  [Serializable]
  internal class GetYsAttributeValue : FSharpFunc<object, string> {
    internal GetYsAttributeValue() {
    }
    public override string Invoke(object x) {
      return ((X64instr.YsAttribute)x).GetValue;
    }
  }
  /// <summary>
  /// Closure for "FixedYs_of_Instr", using the "Y." prefix.
  /// </summary>
  [Serializable]
  internal class EmitFixedYsOfInstr : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> Instr_DepsOn;
    public Type t;
    public Type att_type;
    public FSharpFunc<object, string> userMapper;
    internal EmitFixedYsOfInstr(FSharpList<Type> Instr_DepsOn, Type t, Type att_type, FSharpFunc<object, string> userMapper) {
      this.Instr_DepsOn = Instr_DepsOn;
      this.t = t;
      this.att_type = att_type;
      this.userMapper = userMapper;
    }
    public override Unit Invoke(StringWriter w) {
      AttrFoldEmitter.OutputCode(@"FixedYs_of_Instr", Instr_DepsOn, t, att_type, userMapper, @"Y.", k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Mapper for YdsAttribute, with the same cast rules.
  /// </summary>
  [Serializable]
  internal class GetYdsAttributeValue : FSharpFunc<object, string> {
    internal GetYdsAttributeValue() {
    }
    public override string Invoke(object x) {
      return ((X64instr.YdsAttribute)x).GetValue;
    }
  }
  /// <summary>
  /// Closure for "FixedYds_of_Instr" in the Y group.
  /// </summary>
  [Serializable]
  internal class EmitFixedYdsOfInstr : FSharpFunc<StringWriter, Unit> {
    public FSharpList<Type> Instr_DepsOn;
    public Type t;
    public Type att_type;
    public FSharpFunc<object, string> userMapper;
    internal EmitFixedYdsOfInstr(FSharpList<Type> Instr_DepsOn, Type t, Type att_type, FSharpFunc<object, string> userMapper) {
      this.Instr_DepsOn = Instr_DepsOn;
      this.t = t;
      this.att_type = att_type;
      this.userMapper = userMapper;
    }
    public override Unit Invoke(StringWriter w) {
      AttrFoldEmitter.OutputCode(@"FixedYds_of_Instr", Instr_DepsOn, t, att_type, userMapper, @"Y.", k_revCons, k_nil, w);
      return null;
    }
  }
  /// <summary>
  /// Mapper for YdAttribute, with the same cast rules.
  /// </summary>
  [Serializable]
  internal class GetYdAttributeValue : FSharpFunc<object, string> {
    internal GetYdAttributeValue() {
    }
    public override string Invoke(object x) {
      return ((X64instr.YdAttribute)x).GetValue;
    }
  }
  internal partial class EmitFixedYdOfInstr : FSharpFunc<StringWriter, Unit> {
    /// <summary>
    /// Captured attribute-fold arguments for the FixedYd emitter, in the same layout as the other
    /// Fixed* emitters.
    /// </summary>
    public FSharpList<Type> Instr_DepsOn;
    public Type t;
    public Type att_type;
    public FSharpFunc<object, string> userMapper;
  }
}
