/*
 * Wraps calls to the CyteNia.EmitFSharp code writers as F# function values, so each call can be
 * passed around and later applied to a StringWriter. Each emitter class takes a type list, a
 * target type, mtype and a PropertyInfo predicate in its constructor and stores them in public
 * fields. Its Invoke then passes them, with a fixed function name, to Map.OutputCode or
 * Fold.OutputCode, which writes into the writer given. The Fold emitters also pass k_revCons and
 * k_nil from the enclosing class. The AcceptAllFilter classes are predicates of the userFilter
 * type that return true for every property.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System;
using System.IO;
using System.Reflection;
using CyteNia;
using CyteNia.EmitFSharp;

public static partial class Generate_InstrIO {

	//--------------------
	/// <summary>Writes the code of Map_R8d_in_Instr.</summary>
	[Serializable]
	internal class EmitRegister8DestCase : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Handed unchanged to Map.OutputCode as its type list. The field is public and is read
		/// only when Invoke runs, so a value assigned after construction is the one used.
		/// </summary>
		public FSharpList<Type> Instr_R8_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		/// <summary>
		/// Predicate over PropertyInfo passed on to OutputCode. Any of AcceptAllFilter1 to
		/// AcceptAllFilter5 fits this type and lets every property through.
		/// </summary>
		public FSharpFunc<PropertyInfo,bool> userFilter;

		/// <summary>
		/// No argument is checked here. Whatever is stored, null included, goes as it is to
		/// OutputCode when Invoke runs.
		/// </summary>
		internal EmitRegister8DestCase(FSharpList<Type> Instr_R8_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_R8_RelevantTypes = Instr_R8_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		/// <summary>
		/// Writes into w, which the caller supplies. Nothing here flushes or disposes it, and each
		/// call runs OutputCode again on the writer it is given.
		/// </summary>
		public override Unit Invoke(StringWriter w) {
			CyteNia.EmitFSharp.Map.OutputCode("Map_R8d_in_Instr", Instr_R8_RelevantTypes, TargetType, mtype, userFilter, w);
			// F# represents the unit value as null to .NET code, so null is the normal result of
			// this function value and does not mean failure.
			return null;
		}
	} //>EmitRegister8DestCase (class)

	//--------------------
	/// <summary>Writes the code of Map_R8ds_in_Instr.</summary>
	[Serializable]
	internal class EmitRegister8DestSrcCase : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Same four fields as EmitRegister8DestCase, filled the same way by the constructor.
		/// </summary>
		public FSharpList<Type> Instr_R8_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitRegister8DestSrcCase(FSharpList<Type> Instr_R8_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_R8_RelevantTypes = Instr_R8_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// The name string is the only argument that sets this emitter apart from
			// EmitRegister8DestCase. The list, target type, mtype and filter all come from the
			// fields.
			CyteNia.EmitFSharp.Map.OutputCode("Map_R8ds_in_Instr", Instr_R8_RelevantTypes, TargetType, mtype, userFilter, w);
			return null;
		}
	} //>EmitRegister8DestSrcCase (class)

	//--------------------
	/// <summary>Writes the code of Map_R8s_in_Instr.</summary>
	[Serializable]
	internal class EmitRegister8SrcCase : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Fields mirror the other R8 emitters; the list given here is stored in
		/// Instr_R8_RelevantTypes.
		/// </summary>
		public FSharpList<Type> Instr_R8_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitRegister8SrcCase(FSharpList<Type> Instr_R8_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_R8_RelevantTypes = Instr_R8_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Same call shape as the other Map emitters; only the function name passed first
			// differs.
			CyteNia.EmitFSharp.Map.OutputCode("Map_R8s_in_Instr", Instr_R8_RelevantTypes, TargetType, mtype, userFilter, w);
			return null;
		}
	} //>EmitRegister8SrcCase (class)

	//--------------------
	/// <summary>Writes the code of Map_R8ds_and_R8s_in_Instr.</summary>
	[Serializable]
	internal class EmitRegister8SrcOrDestSrcCase : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Holds the same four values as the other R8 emitters; nothing is combined or merged at
		/// construction.
		/// </summary>
		public FSharpList<Type> Instr_R8_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitRegister8SrcOrDestSrcCase(FSharpList<Type> Instr_R8_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_R8_RelevantTypes = Instr_R8_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Emits a single function under the one name given here. No other Map.OutputCode call
			// is made, so no separate outputs for the R8ds and R8s cases are produced.
			CyteNia.EmitFSharp.Map.OutputCode("Map_R8ds_and_R8s_in_Instr", Instr_R8_RelevantTypes, TargetType, mtype, userFilter, w);
			return null;
		}
	} //>EmitRegister8SrcOrDestSrcCase (class)

	/// <summary>Default returns true for any PropertyInfo.</summary>
	[Serializable]
	internal class AcceptAllFilter1 : FSharpFunc<PropertyInfo,bool> {
		internal AcceptAllFilter1() { }
		/// <summary>
		/// The argument is ignored, so the result is true even when the PropertyInfo is null.
		/// </summary>
		public override bool Invoke(PropertyInfo _arg5) => true; 
	} //>AcceptAllFilter1 (class)

	//--------------------
	/// <summary>Writes the code of Map_R_in_Instr.</summary>
	[Serializable]
	internal class EmitRegisterPlainCase : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Although named for a different list than the R8 emitters, this field fills the same
		/// argument position of Map.OutputCode.
		/// </summary>
		public FSharpList<Type> Instr_R_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitRegisterPlainCase(FSharpList<Type> Instr_R_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_R_RelevantTypes = Instr_R_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Passes Instr_R_RelevantTypes where the R8 emitters pass their R8 list. The other
			// arguments keep the same order.
			CyteNia.EmitFSharp.Map.OutputCode("Map_R_in_Instr", Instr_R_RelevantTypes, TargetType, mtype, userFilter, w);
			return null;
		}
	} //>EmitRegisterPlainCase (class)

	/// <summary>Default returns true for any PropertyInfo.</summary>
	[Serializable]
	internal class AcceptAllFilter2 : FSharpFunc<PropertyInfo,bool> {
		internal AcceptAllFilter2() { }
		/// <summary>
		/// Behaves exactly like AcceptAllFilter1 and returns true for any input, null included.
		/// </summary>
		public override bool Invoke(PropertyInfo _arg6) => true; 
	} //>AcceptAllFilter2 (class)

	//--------------------
	/// <summary>Writes the code of Map_M_in_Instr.</summary>
	[Serializable]
	internal class EmitMemoryPlainCase : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Type list for Map_M_in_Instr. It is stored by reference, as are the other three fields.
		/// </summary>
		public FSharpList<Type> Instr_M_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitMemoryPlainCase(FSharpList<Type> Instr_M_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_M_RelevantTypes = Instr_M_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Same pattern as the register emitters, with the M list as the type list.
			CyteNia.EmitFSharp.Map.OutputCode("Map_M_in_Instr", Instr_M_RelevantTypes, TargetType, mtype, userFilter, w);
			return null;
		}
	} //>EmitMemoryPlainCase (class)

	/// <summary>Default returns true for any PropertyInfo.</summary>
	[Serializable]
	internal class AcceptAllFilter3 : FSharpFunc<PropertyInfo,bool> {
		internal AcceptAllFilter3() { }
		/// <summary>
		/// Same constant true result as the other AcceptAll filters. Only the class and parameter
		/// names differ.
		/// </summary>
		public override bool Invoke(PropertyInfo _arg7) => true; 
	} //>AcceptAllFilter3 (class)

	//--------------------
	/// <summary>Writes the code of Map_Id_in_Instr.</summary>
	[Serializable]
	internal class EmitIdPlainCase : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Type list for Map_Id_in_Instr, passed at Invoke time like the lists of the other Map
		/// emitters.
		/// </summary>
		public FSharpList<Type> Instr_Id_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitIdPlainCase(FSharpList<Type> Instr_Id_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_Id_RelevantTypes = Instr_Id_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Last Map emitter in this group; every Fold emitter below adds two extra arguments.
			CyteNia.EmitFSharp.Map.OutputCode("Map_Id_in_Instr", Instr_Id_RelevantTypes, TargetType, mtype, userFilter, w);
			return null;
		}
	} //>EmitIdPlainCase (class)

	//--------------------
	/// <summary>Writes the code of the fold Ys_of_Instr.</summary>
	[Serializable]
	internal class EmitYsFold : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Same four fields as the Map emitters. The two extra Fold arguments are not stored here.
		/// </summary>
		public FSharpList<Type> Instr_Y_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitYsFold(FSharpList<Type> Instr_Y_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_Y_RelevantTypes = Instr_Y_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Unlike Map.OutputCode, Fold.OutputCode also receives k_revCons and k_nil. They are
			// not kept in the emitter but taken from the enclosing class, so every Fold emitter
			// uses the same pair.
			CyteNia.EmitFSharp.Fold.OutputCode("Ys_of_Instr", Instr_Y_RelevantTypes, TargetType, mtype, userFilter, k_revCons, k_nil, w);
			return null;
		}
	} //>EmitYsFold (class)

	//--------------------
	/// <summary>Writes the code of the fold Yds_of_Instr.</summary>
	[Serializable]
	internal class EmitYdsFold : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Shares the Instr_Y_RelevantTypes field name with the other Y folds. Each instance still
		/// holds whatever list its constructor was given.
		/// </summary>
		public FSharpList<Type> Instr_Y_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitYdsFold(FSharpList<Type> Instr_Y_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_Y_RelevantTypes = Instr_Y_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Differs from EmitYsFold only in the function name passed first.
			CyteNia.EmitFSharp.Fold.OutputCode("Yds_of_Instr", Instr_Y_RelevantTypes, TargetType, mtype, userFilter, k_revCons, k_nil, w);
			return null;
		}
	} //>EmitYdsFold (class)

	//--------------------
	/// <summary>Writes the code of the fold Yd_of_Instr.</summary>
	[Serializable]
	internal class EmitYdFold : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Same four fields as the other Y folds.
		/// </summary>
		public FSharpList<Type> Instr_Y_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitYdFold(FSharpList<Type> Instr_Y_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_Y_RelevantTypes = Instr_Y_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Same k_revCons and k_nil pair as every other fold; only the name string changes.
			CyteNia.EmitFSharp.Fold.OutputCode("Yd_of_Instr", Instr_Y_RelevantTypes, TargetType, mtype, userFilter, k_revCons, k_nil, w);
			return null;
		}
	} //>EmitYdFold (class)

	/// <summary>Default returns true for any PropertyInfo.</summary>
	[Serializable]
	internal class AcceptAllFilter4 : FSharpFunc<PropertyInfo,bool> {
		internal AcceptAllFilter4() { }
		/// <summary>
		/// Another filter that returns true for every PropertyInfo, null included.
		/// </summary>
		public override bool Invoke(PropertyInfo _arg8) => true; 
	} //>AcceptAllFilter4 (class)

	//--------------------
	/// <summary>Writes the code of the fold Y_of_Instr.</summary>
	[Serializable]
	internal class EmitYFold : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Same field layout as the other Y folds.
		/// </summary>
		public FSharpList<Type> Instr_Y_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitYFold(FSharpList<Type> Instr_Y_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_Y_RelevantTypes = Instr_Y_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Argument order matches the other folds: name, type list, target type, mtype, filter,
			// k_revCons, k_nil, writer.
			CyteNia.EmitFSharp.Fold.OutputCode("Y_of_Instr", Instr_Y_RelevantTypes, TargetType, mtype, userFilter, k_revCons,k_nil, w);
			return null;
		}
	} //>EmitYFold (class)

	//--------------------
	/// <summary>Writes the code of the fold Xs_of_Instr.</summary>
	[Serializable]
	internal class EmitXsFold : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Type list for the X folds, passed where the Y folds pass Instr_Y_RelevantTypes.
		/// </summary>
		public FSharpList<Type> Instr_X_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitXsFold(FSharpList<Type> Instr_X_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_X_RelevantTypes = Instr_X_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Same Fold.OutputCode call as the Y folds, with the X list and its own function name.
			CyteNia.EmitFSharp.Fold.OutputCode("Xs_of_Instr", Instr_X_RelevantTypes, TargetType, mtype, userFilter, k_revCons, k_nil, w);
			return null;
		}
	} //>EmitXsFold (class)

	//--------------------
	/// <summary>Writes the code of the fold Xds_of_Instr.</summary>
	[Serializable]
	internal class EmitXdsFold : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Same four fields as EmitXsFold.
		/// </summary>
		public FSharpList<Type> Instr_X_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitXdsFold(FSharpList<Type> Instr_X_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_X_RelevantTypes = Instr_X_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Only the name string differs from EmitXsFold.
			CyteNia.EmitFSharp.Fold.OutputCode("Xds_of_Instr", Instr_X_RelevantTypes, TargetType, mtype, userFilter, k_revCons, k_nil, w);
			return null;
		}
	} //>EmitXdsFold (class)

	//--------------------
	/// <summary>Writes the code of the fold Xd_of_Instr.</summary>
	[Serializable]
	internal class EmitXdFold : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Same four fields as the other X folds.
		/// </summary>
		public FSharpList<Type> Instr_X_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitXdFold(FSharpList<Type> Instr_X_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_X_RelevantTypes = Instr_X_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Shares the k_revCons and k_nil pair with every other fold emitter.
			CyteNia.EmitFSharp.Fold.OutputCode("Xd_of_Instr", Instr_X_RelevantTypes, TargetType, mtype, userFilter, k_revCons, k_nil, w);
			return null;
		}
	} //>EmitXdFold (class)

	/// <summary>Default returns true for any PropertyInfo.</summary>
	[Serializable]
	internal class AcceptAllFilter5 : FSharpFunc<PropertyInfo,bool> {
		internal AcceptAllFilter5() { }
		/// <summary>
		/// Constant true filter, identical in behavior to AcceptAllFilter1 to AcceptAllFilter4.
		/// </summary>
		public override bool Invoke(PropertyInfo _arg9) => true; 
	} //>AcceptAllFilter5 (class)

	//--------------------
	/// <summary>Writes the code of the fold X_of_Instr.</summary>
	[Serializable]
	internal class EmitXFold : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Same field layout as the other X folds.
		/// </summary>
		public FSharpList<Type> Instr_X_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitXFold(FSharpList<Type> Instr_X_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_X_RelevantTypes = Instr_X_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Last X fold; the arguments are the same as EmitXdFold except for the name.
			CyteNia.EmitFSharp.Fold.OutputCode("X_of_Instr", Instr_X_RelevantTypes, TargetType, mtype, userFilter, k_revCons,k_nil, w);
			return null;
		}
	} //>EmitXFold (class)

	//--------------------
	/// <summary>Writes the code of the fold R8s_of_Instr.</summary>
	[Serializable]
	internal class EmitR8sFold : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Reuses the R8 list field name from the Map R8 emitters, but here the list goes to
		/// Fold.OutputCode.
		/// </summary>
		public FSharpList<Type> Instr_R8_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		internal EmitR8sFold(FSharpList<Type> Instr_R8_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			this.Instr_R8_RelevantTypes = Instr_R8_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}

		public override Unit Invoke(StringWriter w) {
			// Passes k_revCons and k_nil like the X and Y folds, so the R8 list is folded with the
			// same pair.
			CyteNia.EmitFSharp.Fold.OutputCode("R8s_of_Instr", Instr_R8_RelevantTypes, TargetType, mtype, userFilter, k_revCons, k_nil, w);
			return null;
		}
	} //>EmitR8sFold (class)

	//--------------------
	[Serializable]
	internal partial class EmitR8dsFold : FSharpFunc<StringWriter,Unit> {
		/// <summary>
		/// Same four public fields as EmitR8sFold, filled by the constructor below.
		/// </summary>
		public FSharpList<Type> Instr_R8_RelevantTypes;
		public Type TargetType;
		public Type mtype;
		public FSharpFunc<PropertyInfo,bool> userFilter;

		/// <summary>
		/// This constructor has the same shape as EmitR8sFold and stores the same four
		/// values.
		/// </summary>
		internal EmitR8dsFold(FSharpList<Type> Instr_R8_RelevantTypes, Type targetType, Type mtype, FSharpFunc<PropertyInfo,bool> userFilter) {
			// Assignments follow the parameter order, with the targetType parameter stored in the
			// TargetType field.
			this.Instr_R8_RelevantTypes = Instr_R8_RelevantTypes;
			this.TargetType = targetType;
			this.mtype = mtype;
			this.userFilter = userFilter;
		}
	} //>EmitR8dsFold (class)
} //>Generate_InstrIO (module)
