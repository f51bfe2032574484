/*
 * Generates F# source text for a fold over a set of F# record and union types, found through F#
 * reflection and a caller-chosen attribute type. OutputCode drops built-in types from the
 * candidate list, then FilterTypesUntilStable keeps removing every type for which CanFold is true
 * (nothing left in it to fold) until the list stops shrinking. Each surviving type gets a name
 * fold_0, fold_1 and so on in a Dictionary shared by the writers, and TypeFoldWriter emits the
 * survivors as one "let rec … and …" group through WriteTypeFold and WriteUnionFold. The nested
 * FSharpFunc subclasses are the predicates, iterators and curried printf adapters that these
 * methods pass to the F# List, Array and Printf modules. All text goes to one TextWriter, so the
 * order of the calls is the order of the generated code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using System.Globalization;

namespace CyteNia.EmitFSharp
{
	[global::Microsoft.FSharp.Core.CompilationMappingAttribute((global::Microsoft.FSharp.Core.SourceConstructFlags)7)]
	public static partial class FoldAttributes
	{
		/// <summary>
		/// Pairs every union case of t with the PropertyInfo array of its fields, keeping the case
		/// order that FSharpType.GetUnionCases returns. Both CanFold and WriteUnionFold walk this
		/// array, so the two see the same cases in the same order.
		/// </summary>
		public static global::System.Tuple<global::Microsoft.FSharp.Reflection.UnionCaseInfo, global::System.Reflection.PropertyInfo[]>[] GetUnionCasesAndFields(global::System.Type t)
		{
			// The null argument for the BindingFlags option means None, so the default binding
			// flags are used and only public cases are listed.
			global::Microsoft.FSharp.Reflection.UnionCaseInfo[] array = global::Microsoft.FSharp.Reflection.FSharpType.GetUnionCases(t, (global::Microsoft.FSharp.Core.FSharpOption<global::System.Reflection.BindingFlags>)null);
			if ((object)array != null)
			{
			}
			else
			{
				// The result array must exist before it can be sized, so a null from GetUnionCases
				// stops here with an ArgumentNullException.
				throw new global::System.ArgumentNullException("array");
			}
			int num = array.Length;
			global::System.Tuple<global::Microsoft.FSharp.Reflection.UnionCaseInfo, global::System.Reflection.PropertyInfo[]>[] array2 = new global::System.Tuple<global::Microsoft.FSharp.Reflection.UnionCaseInfo, global::System.Reflection.PropertyInfo[]>[num];
			int num2;
			int num3 = 0;
			num2 = num - 1;
			// A union with zero cases gives num = 0, so num2 = -1 is below num3 = 0, the loop is
			// skipped and an empty array is returned.
			if (num2 >= num3)
			{
				// Runs num3 from 0 up to num - 1 inclusive. With three cases, num2 is 2 and the
				// loop stops once num3 reaches 3.
				do
				{
					global::System.Tuple<global::Microsoft.FSharp.Reflection.UnionCaseInfo, global::System.Reflection.PropertyInfo[]>[] array3 = array2;
					int num4 = num3;
					global::Microsoft.FSharp.Reflection.UnionCaseInfo value = array[num3];
					// GetFields on the case gives the field properties in the order they are
					// declared on the case, and that order is the index used for the a0, a1
					// argument names.
					array3[num4] = new global::System.Tuple<global::Microsoft.FSharp.Reflection.UnionCaseInfo, global::System.Reflection.PropertyInfo[]>(value, value.GetFields());
					num3++;
				}
				while (num3 != num2 + 1);
			}
			return array2;
		}

		/// <summary>
		/// Wraps the four values in a UnionCaseFilter closure, where t is the union being tested
		/// and is kept as the root type allowed on self-referencing fields.
		/// </summary>
		internal static global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::Microsoft.FSharp.Reflection.UnionCaseInfo, global::System.Reflection.PropertyInfo[]>, bool> MakeUnionCaseFilter(global::System.Type att_type, global::Microsoft.FSharp.Core.FSharpFunc<object, string> userMapper, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type> newTypes, global::System.Type t)
		{
			return new FoldAttributes.UnionCaseFilter(att_type, userMapper, newTypes, t);
		}

		/// <summary>
		/// Returns true when t has nothing left to fold relative to the current candidate list
		/// newTypes, and NonFoldableTypeFilter negates this so that such types get dropped. Records
		/// and unions are decided from their fields. BigInteger and string are always true. Tuples,
		/// functions, modules and any other type throw an Exception that carries the type printed
		/// with %A.
		/// </summary>
		internal static bool CanFold(global::System.Type att_type, global::Microsoft.FSharp.Core.FSharpFunc<object, string> userMapper, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type> newTypes, global::System.Type t)
		{
			if (global::Microsoft.FSharp.Reflection.FSharpType.IsRecord(t, (global::Microsoft.FSharp.Core.FSharpOption<global::System.Reflection.BindingFlags>)null))
			{
				// True only when no record field has a type that is still in newTypes. A record
				// whose field has its own type counts as foldable for as long as that record is a
				// candidate, because no root-type exemption applies here, unlike in the union
				// branch.
				return global::Microsoft.FSharp.Collections.ArrayModule.ForAll<global::System.Reflection.PropertyInfo>((global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, bool>)new FoldAttributes.RecordFieldTypeFilter(newTypes), global::Microsoft.FSharp.Reflection.FSharpType.GetRecordFields(t, (global::Microsoft.FSharp.Core.FSharpOption<global::System.Reflection.BindingFlags>)null));
			}
			else if (global::Microsoft.FSharp.Reflection.FSharpType.IsUnion(t, (global::Microsoft.FSharp.Core.FSharpOption<global::System.Reflection.BindingFlags>)null))
			{
				// True only when every case passes UnionCaseFilter. For a recursive union such as
				// Tree = Leaf | Node of Tree * Tree, the fields of type Tree match the root type,
				// so with no other candidate field types and no att_type attributes on its cases,
				// the union is reported as having nothing to fold.
				return global::Microsoft.FSharp.Collections.ArrayModule.ForAll<Tuple<UnionCaseInfo, PropertyInfo[]>>(FoldAttributes.MakeUnionCaseFilter(att_type: att_type, userMapper: userMapper, newTypes: newTypes, t: t), FoldAttributes.GetUnionCasesAndFields(t));
			}
			else if (global::Microsoft.FSharp.Reflection.FSharpType.IsTuple(t))
			{
				// Tuple types are not given a fold, so they end the whole generation with an
				// Exception instead of returning false. The function and module branches below
				// behave the same way.
				string message = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string>>((global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string>, global::Microsoft.FSharp.Core.Unit, string, string>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Type>("EmitFSharpFoldAtts.not_implemented TUPLE %A")).Invoke(t);
				throw new Exception(message);
			}
			else if (global::Microsoft.FSharp.Reflection.FSharpType.IsFunction(t))
			{
				string message2 = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string>>((global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string>, global::Microsoft.FSharp.Core.Unit, string, string>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Type>("EmitFSharpFoldAtts.not_implemented FUNCTION %A")).Invoke(t);
				throw new Exception(message2);
			}
			else if (global::Microsoft.FSharp.Reflection.FSharpType.IsModule(t))
			{
				string message3 = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string>>((global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string>, global::Microsoft.FSharp.Core.Unit, string, string>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Type>("EmitFSharpFoldAtts.not_implemented MODULE %A")).Invoke(t);
				throw new Exception(message3);
			}
			else
			{
				// BigInteger and string are leaf types that need no fold, so returning true makes
				// the filter drop them from the candidate list.
				if (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(typeof(global::System.Numerics.BigInteger), t))
				{
					return true;
				}
				if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(typeof(string), t))
				{
					return true;
				}
				// Any other type, including primitives that the built-in name list did not remove
				// earlier, stops generation here.
				string message4 = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string>>((global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string>, global::Microsoft.FSharp.Core.Unit, string, string>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Type>("EmitFSharpFoldAtts.not_implemented %A")).Invoke(t);
				throw new Exception(message4);
			}
		}

		/// <summary>
		/// Computes a fixed point. Each pass keeps only the types for which CanFold is false,
		/// measured against the whole list from the start of that pass. Dropping one type can make
		/// others droppable. For example, if A has a field of type B and B has only string fields,
		/// pass one drops B and keeps A, and pass two, with list [A], finds A's field type B gone
		/// and drops A, leaving an empty list.
		/// </summary>
		internal static global::Microsoft.FSharp.Collections.FSharpList<global::System.Type> FilterTypesUntilStable(global::System.Type att_type, global::Microsoft.FSharp.Core.FSharpFunc<object, string> userMapper, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type> newTypes)
		{
			while (true)
			{
				// The NonFoldableTypeFilter holds the list from the start of the pass, so a type
				// removed during this pass still counts as present until the next pass.
				global::Microsoft.FSharp.Collections.FSharpList<global::System.Type> remaining = global::Microsoft.FSharp.Collections.ListModule.Filter<global::System.Type>((global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, bool>)new FoldAttributes.NonFoldableTypeFilter(att_type, userMapper, newTypes), newTypes);
				// The loop goes on only while the list strictly shrinks, so it ends after at most
				// as many passes as there are types. An empty list ends it at once.
				if (remaining.Length < newTypes.Length)
				{
					// Across passes only newTypes changes. The attribute type and mapper are
					// carried over with the same values.
					global::System.Type currentAttType = att_type;
					global::Microsoft.FSharp.Core.FSharpFunc<object, string> currentMapper = userMapper;
					newTypes = remaining;
					userMapper = currentMapper;
					att_type = currentAttType;
				}
				else
				{
					break;
				}
			}
			return newTypes;
		}

		/// <summary>
		/// Builds the two-argument closure that ArrayModule.IterateIndexed calls with each field
		/// index and PropertyInfo. It writes to w and looks up fold names in map.
		/// </summary>
		internal static global::Microsoft.FSharp.Core.FSharpFunc<TIndex, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, global::Microsoft.FSharp.Core.Unit>> CreateFieldWriter<TIndex>(global::System.IO.TextWriter w, global::System.Collections.Generic.Dictionary<global::System.Type, string> map)
		{
			return new FoldAttributes.RecordFieldWriter<TIndex>(w, map);
		}

		/// <summary>
		/// Writes one union fold as an F# "function" match. The first line is the fold name
		/// followed by " s = function". Each case that has attribute-supplied names or at least one
		/// field whose type has a fold name goes to fh. Every other case is skipped, and a single "
		/// | _ -&gt; s" wildcard is written at the end if any case was skipped, so that those cases
		/// return the state unchanged.
		/// </summary>
		internal static void WriteUnionFold(global::System.Type att_type, global::Microsoft.FSharp.Core.FSharpFunc<object, string> userMapper, string prefix, global::System.IO.TextWriter w, string fold_it, global::System.Collections.Generic.Dictionary<global::System.Type, string> map, global::System.Type t, global::Microsoft.FSharp.Core.Unit unitVar)
		{
			w.WriteLine(map[t] + " s = function");
			// Set when at least one case was skipped, so that the wildcard line is emitted once
			// after all the explicit cases.
			global::Microsoft.FSharp.Core.FSharpRef<bool> fSharpRef = new global::Microsoft.FSharp.Core.FSharpRef<bool>(false);
			global::System.Tuple<global::Microsoft.FSharp.Reflection.UnionCaseInfo, global::System.Reflection.PropertyInfo[]>[] unionCasesAndFields = FoldAttributes.GetUnionCasesAndFields(t);
			int num = 0;
			for (; num < unionCasesAndFields.Length; num = num + 1)
			{
				global::System.Tuple<global::Microsoft.FSharp.Reflection.UnionCaseInfo, global::System.Reflection.PropertyInfo[]> caseAndFields = unionCasesAndFields[num];
				global::Microsoft.FSharp.Reflection.UnionCaseInfo item = caseAndFields.Item1;
				global::System.Reflection.PropertyInfo[] item2 = caseAndFields.Item2;
				// Collects the names for this case from all att_type attributes on it. Cons puts
				// each new name at the front, so the list comes out in reverse order of reading.
				global::Microsoft.FSharp.Core.FSharpRef<global::Microsoft.FSharp.Collections.FSharpList<global::System.String>> fSharpRef2 = new global::Microsoft.FSharp.Core.FSharpRef<global::Microsoft.FSharp.Collections.FSharpList<global::System.String>>(Microsoft.FSharp.Collections.FSharpList<string>.Empty);
				object[] customAttributes = item.GetCustomAttributes(att_type);
				int num2 = 0;
				for (; num2 < customAttributes.Length; num2 = num2 + 1)
				{
					object attribute = customAttributes[num2];
					// The mapper's string is split on commas. For example, a mapper result of
					// "a,b" conses "a" and then "b", giving the list ["b"; "a"]. An empty mapper
					// result still yields one empty string.
					string[] array = userMapper.Invoke(attribute).Split(new char[]
					{
						','
					});
					int num3 = 0;
					for (; num3 < array.Length; num3 = num3 + 1)
					{
						string text = array[num3];
						fSharpRef2.contents = Microsoft.FSharp.Collections.FSharpList<string>.Cons(text, fSharpRef2.contents);
					}
				}
				// True when any field of the case has a type that has a fold name in map, which
				// means there is a nested value the generated code has to fold into.
				bool flag = global::Microsoft.FSharp.Collections.ArrayModule.Exists<global::System.Reflection.PropertyInfo>((global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, bool>)new FoldAttributes.MappedPropertyFilter(map), item2);
				// A case is skipped only when both the name list is empty and no field needs a
				// fold. Either one alone is enough to send the case to fh.
				if (fSharpRef2.contents.Equals(Microsoft.FSharp.Collections.FSharpList<string>.Empty, Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer) && !flag)
				{
					fSharpRef.contents = true;
				}
				else
				{
					// The name list goes by reference and the field flag by value, together with
					// the case, its fields and the shared writer state.
					FoldAttributes.fh(prefix, w, fold_it, map, t, item, item2, fSharpRef2, flag, null);
				}
			}
			if (fSharpRef.contents)
			{
				// Written after every explicit case, because an F# match takes the first rule that
				// matches. An earlier wildcard would hide the cases below it.
				global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.Unit>(w, (global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>("    | _ -> s"));
			}
		}

		/// <summary>
		/// Writes the body of one fold definition after the "let rec " or "and " that
		/// TypeFoldWriter has already written. Records get a destructuring header plus one state
		/// update per folded field, unions are handed to WriteUnionFold, and any other type gets an
		/// identity function.
		/// </summary>
		internal static void WriteTypeFold(global::System.Type att_type, global::Microsoft.FSharp.Core.FSharpFunc<object, string> userMapper, string prefix, global::System.IO.TextWriter w, string fold_it, global::System.Collections.Generic.Dictionary<global::System.Type, string> map, global::System.Type t)
		{
			if (global::Microsoft.FSharp.Reflection.FSharpType.IsRecord(t, (global::Microsoft.FSharp.Core.FSharpOption<global::System.Reflection.BindingFlags>)null))
			{
				global::System.Reflection.PropertyInfo[] recordFields = global::Microsoft.FSharp.Reflection.FSharpType.GetRecordFields(t, (global::Microsoft.FSharp.Core.FSharpOption<global::System.Reflection.BindingFlags>)null);
				// Passes Common.WriteList the pieces of the record header. These are the fold name
				// with " s ( { ", the separator "; ", the closing " } : TypeName ) = ", the field
				// count, and RecordFieldLabel, which turns index i into "FieldName=ai".
				Common.WriteList(w, map[t] + " s ( { ", "; ", string.Concat(new string[]
				{
					" } : ",
					global::CyteNia.EmitFSharp.Common.FSharpTypeName(t),
					" ) = "
				}), recordFields.Length, new FoldAttributes.RecordFieldLabel(recordFields));
				// For a record T with fields X:int and Child:Node, where Node is mapped to fold_1,
				// only Child produces output: "let s = fold_1 s a1 in ". X is left out because int
				// has no fold name.
				global::Microsoft.FSharp.Collections.ArrayModule.IterateIndexed<global::System.Reflection.PropertyInfo>(FoldAttributes.CreateFieldWriter<int>(w, map), recordFields);
				// The final "s" is the value the record fold returns: the state after every nested
				// fold, or the unchanged state when no field needed one.
				w.WriteLine("s");
				return;
			}
			if (global::Microsoft.FSharp.Reflection.FSharpType.IsUnion(t, (global::Microsoft.FSharp.Core.FSharpOption<global::System.Reflection.BindingFlags>)null))
			{
				FoldAttributes.WriteUnionFold(att_type, userMapper, prefix, w, fold_it, map, t, null);
				return;
			}
			// The fallback writes "<fold name> (arg:<F# type name>) = arg", a one-argument
			// definition that returns its input.
			global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> printer = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>>(w, (global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::System.Tuple<string, string>>("%s (arg:%s) = arg"));
			global::Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(new FoldAttributes.CurriedStringAdapterF(printer), map[t], global::CyteNia.EmitFSharp.Common.FSharpTypeName(t));
		}

		/// <summary>
		/// Entry point that writes the complete F# fold for root type t, named name, to w. The
		/// attribute marks nine curried argument groups, so F# callers pass each argument on its
		/// own. A null FSharpOption is None. folderOption replaces the fold_it parameter with a
		/// fixed folder name, and stateOption fixes the initial state so that the generated
		/// function takes only arg.
		/// </summary>
		[global::Microsoft.FSharp.Core.CompilationArgumentCountsAttribute(new int[]
		{
			1,
			1,
			1,
			1,
			1,
			1,
			1,
			1,
			1
		})]
		public static void OutputCode(string name, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type> allTypes, global::System.Type t, global::System.Type att_type, global::Microsoft.FSharp.Core.FSharpFunc<object, string> userMapper, string prefix, global::Microsoft.FSharp.Core.FSharpOption<string> folderOption, global::Microsoft.FSharp.Core.FSharpOption<string> stateOption, global::System.IO.TextWriter w)
		{
			// Local copies of the attribute type and mapper, which are later captured by the
			// TypeFoldWriter closure.
			global::System.Type att_Type = att_type;
			global::Microsoft.FSharp.Core.FSharpFunc<object, string> userMapper2 = userMapper;
			// First removes every type listed in Common.BuiltinFSharpTypeNames, then filters to
			// the fixed point. The survivors, in the order they came in allTypes, are the types
			// that get fold functions.
			global::Microsoft.FSharp.Collections.FSharpList<global::System.Type> fSharpList = FoldAttributes.FilterTypesUntilStable(att_type, userMapper, global::Microsoft.FSharp.Collections.ListModule.Filter<global::System.Type>((global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, bool>)new FoldAttributes.NonBuiltinTypeFilter(), allTypes));
			// A null tail marks the empty F# list. When no type needs a fold, a trivial one-line
			// function is written that returns the state or the fixed initial state.
			if ((object)fSharpList.TailOrNull == null)
			{
				if ((object)folderOption == null)
				{
					if ((object)stateOption == null)
					{
						// With neither option given: "let name fold_it s arg = s", which keeps the
						// full parameter shape but only returns s.
						global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>(w, (global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, string>("let %s fold_it s arg = s")).Invoke(name);
					}
					else
					{
						string value = ((FSharpOption<string>) stateOption).Value;
						global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> statePrinter = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>>(w, (global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::System.Tuple<string, string>>("let %s fold_it arg = %s"));
						// With only the state option given: "let name fold_it arg = <state>", so
						// the fixed state is the result.
						global::Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(new FoldAttributes.CurriedStringAdapter(statePrinter), name, value);
					}
				}
				else
				{
					FSharpOption<string> fSharpOption = folderOption;
					if ((object)stateOption == null)
					{
						string value2 = ((FSharpOption<string>) fSharpOption).Value;
						// With only the folder option given, the fold_it parameter is dropped:
						// "let name s arg = s".
						global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>(w, (global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, string>("let %s s arg = s")).Invoke(name);
					}
					else
					{
						FSharpOption<string> fSharpOption2 = stateOption;
						string value2 = ((FSharpOption<string>) fSharpOption2).Value;
						string value3 = ((FSharpOption<string>) fSharpOption).Value;
						global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> statePrinter = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>>(w, (global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::System.Tuple<string, string>>("let %s arg = %s"));
						// With both options given: "let name arg = <state>". The folder value is
						// read here but does not appear in this one-line function.
						global::Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(new FoldAttributes.CurriedStringAdapterB(statePrinter), name, value2);
					}
				}
			}
			else
			{
				string value4;
				if ((object)folderOption == null)
				{
					// With no folder option, the generated code refers to its own fold_it
					// parameter, which the header below declares.
					value4 = "fold_it";
				}
				else
				{
					FSharpOption<string> fSharpOption = folderOption;
					value4 = ((FSharpOption<string>) fSharpOption).Value;
				}
				string value5 = value4;
				global::System.Collections.Generic.Dictionary<global::System.Type, string> dictionary = new global::System.Collections.Generic.Dictionary<global::System.Type, string>();
				// Assigns names by list position, so with survivors [A; B] the map holds A →
				// "fold_0" and B → "fold_1". Dictionary.Add throws ArgumentException if the same
				// type appears twice in the list.
				global::Microsoft.FSharp.Collections.ListModule.IterateIndexed<global::System.Type>((global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit>>)new FoldAttributes.FoldNameAssigner(map: dictionary), fSharpList);
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> headerPrinter = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>>(w, (global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::System.Tuple<string, string>>("let %s%s ="));
				// The header is "let name fold_it =" when no folder is given, and "let name ="
				// otherwise, since a fixed folder name needs no parameter.
				global::Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(new FoldAttributes.CurriedStringAdapterG(headerPrinter), name, (folderOption == null) ? " fold_it" : "");
				// Writes every surviving type's fold as one indented recursive group, so that each
				// fold can call any other fold by its map name.
				global::Microsoft.FSharp.Collections.ListModule.IterateIndexed<global::System.Type>((global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.Unit>>)new FoldAttributes.TypeFoldWriter(att_type: att_Type, userMapper: userMapper2, prefix: prefix, w: w, fold_it: value5, map: dictionary), fSharpList);
				// The group is followed by the entry lambda that starts the fold of root type t.
				// Looking up dictionary[t] throws KeyNotFoundException when t was filtered out or
				// was never in allTypes.
				if ((object)stateOption != null)
				{
					FSharpOption<string> fSharpOption3 = stateOption;
					string value6 = ((FSharpOption<string>) fSharpOption3).Value;
					global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> statePrinter = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>>(w, (global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::System.Tuple<string, string>>("  fun arg -> %s %s arg"));
					global::Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<global::Microsoft.FSharp.Core.Unit>(new FoldAttributes.CurriedStringAdapterH(statePrinter), dictionary[t], value6);
				}
				else
				{
					// With no fixed state, the lambda takes the state as well: "  fun s arg ->
					// fold_k s arg".
					global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>(w, (global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, string>("  fun s arg -> %s s arg")).Invoke(dictionary[t]);
				}
			}
			// fprintfn with "\n" writes the newline and then the line terminator, leaving a blank
			// line after every generated function.
			global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.Unit>(w, (global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>) new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>("\n"));
		}

		/// <summary>
		/// Predicate that is true when the type it is given differs from the captured property's
		/// type. Used with ListModule.ForAll to test that the property's type is absent from a
		/// list.
		/// </summary>
		[Serializable]
		internal class PropertyTypeMismatch : FSharpFunc<Type, bool>
		{
			public PropertyInfo Property;

			internal PropertyTypeMismatch(PropertyInfo property)
			{
				this.Property = property;
			}

			public override bool Invoke(Type x)
			{
				Type propertyType = this.Property.PropertyType;
				return !LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(x, propertyType);
			}
		}
		/// <summary>
		/// Union-field test: a field passes when its type is the union itself or when its type is
		/// not among the candidate types.
		/// </summary>
		[Serializable]
		internal class PropertyTypeMatcher : FSharpFunc<PropertyInfo, bool>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpList<Type> newTypes;

			/// <summary>
			/// Holds the root union type being tested, not the type of any one field.
			/// </summary>
			public Type FieldType;

			internal PropertyTypeMatcher(global::Microsoft.FSharp.Collections.FSharpList<global::System.Type> newTypes, Type fieldType)
			{
				this.newTypes = newTypes;
				this.FieldType = fieldType;
			}

			public override bool Invoke(PropertyInfo f)
			{
				// The first test lets recursive fields through. The ForAll over newTypes is true
				// for an empty list, so once the candidate list is empty every field passes.
				return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(f.PropertyType, this.FieldType) || ListModule.ForAll<global::System.Type>((global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, bool>)new FoldAttributes.PropertyTypeMismatch(f), this.newTypes);
			}
		}
		/// <summary>
		/// Attribute test used by UnionCaseFilter on each att_type attribute of a case.
		/// </summary>
		[Serializable]
		internal class AttributeHasFoldNames : FSharpFunc<object, bool>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<object, string> userMapper;

			internal AttributeHasFoldNames(global::Microsoft.FSharp.Core.FSharpFunc<object, string> userMapper)
			{
				this.userMapper = userMapper;
			}

			public override bool Invoke(object x)
			{
				// Applies the user mapper to the attribute, splits on commas and compares the
				// result with an empty array using F# structural equality. The result is true only
				// if the two arrays are element-wise equal.
				return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<string[]>(this.userMapper.Invoke(x).Split(new char[]
				{
					','
				}), new string[0]);
			}
		}
		/// <summary>
		/// Decides whether a single union case leaves nothing to fold. Every field must pass
		/// PropertyTypeMatcher and every att_type attribute must pass AttributeHasFoldNames. A case
		/// with no fields and no attributes passes both vacuously.
		/// </summary>
		[Serializable]
		internal class UnionCaseFilter : FSharpFunc<Tuple<UnionCaseInfo, PropertyInfo[]>, bool>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Type att_type;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<object, string> userMapper;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpList<Type> newTypes;

			/// <summary>
			/// The union whose cases are being tested, used to exempt self-typed fields.
			/// </summary>
			public Type RootType;

			internal UnionCaseFilter(global::System.Type att_type, global::Microsoft.FSharp.Core.FSharpFunc<object, string> userMapper, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type> newTypes, global::System.Type rootType)
			{
				this.att_type = att_type;
				this.userMapper = userMapper;
				this.newTypes = newTypes;
				this.RootType = rootType;
			}

			public override bool Invoke(Tuple<UnionCaseInfo, PropertyInfo[]> tupledArg)
			{
				UnionCaseInfo item = tupledArg.Item1;
				PropertyInfo[] item2 = tupledArg.Item2;
				// The field check runs first, and the attributes are read only when all fields
				// pass.
				if (global::Microsoft.FSharp.Collections.ArrayModule.ForAll<global::System.Reflection.PropertyInfo>((global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.PropertyInfo, bool>)new FoldAttributes.PropertyTypeMatcher(newTypes: this.newTypes, fieldType: this.RootType), item2))
				{
					return Microsoft.FSharp.Collections.ArrayModule.ForAll<object>((global::Microsoft.FSharp.Core.FSharpFunc<object, bool>)new FoldAttributes.AttributeHasFoldNames(this.userMapper), (object[])item.GetCustomAttributes(this.att_type));
				}
				return false;
			}
		}
		/// <summary>
		/// Predicate that is true when a type differs from the excluded type, compared with F#
		/// generic equality.
		/// </summary>
		[Serializable]
		internal class NotEqualToType : FSharpFunc<Type, bool>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Type ExcludedType;

			internal NotEqualToType(Type excludedType)
			{
				this.ExcludedType = excludedType;
			}

			public override bool Invoke(Type y)
			{
				return !global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(this.ExcludedType, y);
			}
		}
		/// <summary>
		/// Record-field test: a field passes when its type is not any of the candidate types.
		/// </summary>
		[Serializable]
		internal class RecordFieldTypeFilter : FSharpFunc<PropertyInfo, bool>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpList<Type> newTypes;

			internal RecordFieldTypeFilter(global::Microsoft.FSharp.Collections.FSharpList<global::System.Type> newTypes)
			{
				this.newTypes = newTypes;
			}

			public override bool Invoke(PropertyInfo f)
			{
				Type propertyType = f.PropertyType;
				// ForAll over the candidates with NotEqualToType amounts to "the field type is not
				// in newTypes". An empty candidate list makes every field pass.
				return ListModule.ForAll<global::System.Type>((global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, bool>)new FoldAttributes.NotEqualToType(propertyType), this.newTypes);
			}
		}
		/// <summary>
		/// Negation of CanFold, so the filter keeps types that still have something to fold. Any
		/// exception from CanFold passes straight through the filter.
		/// </summary>
		[Serializable]
		internal class NonFoldableTypeFilter : FSharpFunc<Type, bool>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Type att_type;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<object, string> userMapper;
			/// <summary>
			/// The whole candidate list from the start of the current pass, shared by every test in
			/// that pass.
			/// </summary>
			public FSharpList<Type> newTypes;

			internal NonFoldableTypeFilter(global::System.Type att_type, global::Microsoft.FSharp.Core.FSharpFunc<object, string> userMapper, global::Microsoft.FSharp.Collections.FSharpList<global::System.Type> newTypes)
			{
				this.att_type = att_type;
				this.userMapper = userMapper;
				this.newTypes = newTypes;
			}

			public override bool Invoke(Type t)
			{
				return !FoldAttributes.CanFold(att_type: this.att_type, userMapper: this.userMapper, newTypes: this.newTypes, t: t);
			}
		}
		/// <summary>
		/// Matches an entry of the built-in name list by its Type only. The string part of the
		/// tuple is read but does not affect the result.
		/// </summary>
		[Serializable]
		internal class BuiltinTypeNameMatcher : FSharpFunc<Tuple<Type, string>, bool>
		{
			public Type ExpectedType;

			internal BuiltinTypeNameMatcher(Type expectedType)
			{
				this.ExpectedType = expectedType;
			}

			public override bool Invoke(Tuple<Type, string> tupledArg)
			{
				Type item = tupledArg.Item1;
				string item2 = tupledArg.Item2;
				return LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(item, this.ExpectedType);
			}
		}
		/// <summary>
		/// Keeps a type only when no entry in Common.BuiltinFSharpTypeNames has that exact Type.
		/// </summary>
		[Serializable]
		internal class NonBuiltinTypeFilter : FSharpFunc<Type, bool>
		{
			internal NonBuiltinTypeFilter()
			{
			}
			public override bool Invoke(Type k)
			{
				return !ListModule.Exists<Tuple<global::System.Type, string>>((global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<global::System.Type, string>, bool>)new FoldAttributes.BuiltinTypeNameMatcher(k), Common.BuiltinFSharpTypeNames);
			}
		}
		/// <summary>
		/// Final stage of a curried two-string printf call, forwarding the second string to the
		/// printer returned by the first stage.
		/// </summary>
		[Serializable]
		internal class UnitStringAdapter : FSharpFunc<string, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, Unit> InnerWriter;

			internal UnitStringAdapter(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> innerWriter)
			{
				this.InnerWriter = innerWriter;
			}

			public override Unit Invoke(string arg30)
			{
				return this.InnerWriter.Invoke(arg30);
			}
		}
		/// <summary>
		/// Adapts a curried printf function so that FSharpFunc.InvokeFast can pass two strings. The
		/// first stage returns a UnitStringAdapter that applies the second.
		/// </summary>
		[Serializable]
		internal class CurriedStringAdapter : FSharpFunc<string, FSharpFunc<string, Unit>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, Unit>> InnerCurried;

			internal CurriedStringAdapter(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> innerCurried)
			{
				this.InnerCurried = innerCurried;
			}

			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> Invoke(string arg20)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> inner = this.InnerCurried.Invoke(arg20);
				return new FoldAttributes.UnitStringAdapter(innerWriter: inner);
			}
		}
		/// <summary>
		/// Same forwarding stage as UnitStringAdapter, paired with CurriedStringAdapterB.
		/// </summary>
		[Serializable]
		internal class UnitStringAdapterB : FSharpFunc<string, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, Unit> InnerWriter;

			internal UnitStringAdapterB(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> innerWriter)
			{
				this.InnerWriter = innerWriter;
			}

			public override Unit Invoke(string arg30)
			{
				return this.InnerWriter.Invoke(arg30);
			}
		}
		/// <summary>
		/// Two-string adapter used for the "let %s arg = %s" output when both options are given.
		/// </summary>
		[Serializable]
		internal class CurriedStringAdapterB : FSharpFunc<string, FSharpFunc<string, Unit>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, Unit>> InnerCurried;

			internal CurriedStringAdapterB(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> innerCurried)
			{
				this.InnerCurried = innerCurried;
			}

			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> Invoke(string arg20)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> inner = this.InnerCurried.Invoke(arg20);
				return new FoldAttributes.UnitStringAdapterB(innerWriter: inner);
			}
		}
		/// <summary>
		/// Closure for ListModule.IterateIndexed that records each surviving type's fold name in
		/// the shared map.
		/// </summary>
		[Serializable]
		internal class FoldNameAssigner : OptimizedClosures.FSharpFunc<int, Type, Unit>
		{
			public Dictionary<Type, string> map;

			internal FoldNameAssigner(global::System.Collections.Generic.Dictionary<global::System.Type, string> map)
			{
				this.map = map;
			}

			public override Unit Invoke(int index, Type t)
			{
				Dictionary<Type, string> names = this.map;
				Type key = t;
				string str = "fold_";
				string str2 = index.ToString(CultureInfo.InvariantCulture);
				// The index is formatted with the invariant culture, so index 12 always gives
				// "fold_12", which stays a valid F# identifier whatever the current culture.
				names.Add(key, str + str2);
				return null;
			}
		}
		/// <summary>
		/// Per-field step of a record fold, called with the field's index and PropertyInfo in
		/// declaration order.
		/// </summary>
		[Serializable]
		internal class RecordFieldWriter<TIndex> : OptimizedClosures.FSharpFunc<TIndex, PropertyInfo, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public TextWriter Writer;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Dictionary<Type, string> map;

			internal RecordFieldWriter(global::System.IO.TextWriter w, global::System.Collections.Generic.Dictionary<global::System.Type, string> map)
			{
				this.Writer = w;
				this.map = map;
			}

			public override Unit Invoke(TIndex i, PropertyInfo f)
			{
				// Fields whose type has no fold name produce no text, so the state passes through
				// them unchanged.
				if (this.map.ContainsKey(f.PropertyType))
				{
					// Writes text such as "let s = fold_1 s a2 in " for field index 2. The name a2
					// matches the label that RecordFieldLabel binds in the record pattern.
					this.Writer.Write("let s = {0} s a{1} in ", this.map[f.PropertyType], i);
					return null;
				}
				return null;
			}
		}
		/// <summary>
		/// Builds the pattern label for field i of the captured record fields: the field named
		/// Count at index 1 gives "Count=a1".
		/// </summary>
		internal class RecordFieldLabel : FSharpFunc<int, string>
		{
			public PropertyInfo[] Fields;

			internal RecordFieldLabel(global::System.Reflection.PropertyInfo[] fs)
			{
				this.Fields = fs;
			}

			public override string Invoke(int i)
			{
				// Fields[i] throws IndexOutOfRangeException if i is not below the field count
				// passed to Common.WriteList.
				string str = this.Fields[i].Name + "=a";
				string str2 = i.ToString(CultureInfo.InvariantCulture);
				return str + str2;
			}
		}
		/// <summary>
		/// True when a field's type has a fold name in the shared map. Because that map holds only
		/// surviving types, this decides whether a field needs a nested fold.
		/// </summary>
		[Serializable]
		internal class MappedPropertyFilter : FSharpFunc<PropertyInfo, bool>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Dictionary<Type, string> map;

			internal MappedPropertyFilter(global::System.Collections.Generic.Dictionary<global::System.Type, string> map)
			{
				this.map = map;
			}

			public override bool Invoke(PropertyInfo f)
			{
				return this.map.ContainsKey(f.PropertyType);
			}
		}
		/// <summary>
		/// Forwarding stage paired with CurriedStringAdapterC.
		/// </summary>
		[Serializable]
		internal class UnitStringAdapterC : FSharpFunc<string, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, Unit> InnerWriter;

			internal UnitStringAdapterC(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> innerWriter)
			{
				this.InnerWriter = innerWriter;
			}

			public override Unit Invoke(string arg30)
			{
				return this.InnerWriter.Invoke(arg30);
			}
		}
		/// <summary>
		/// Two-string curried printf adapter built the same way as CurriedStringAdapter, ending in
		/// UnitStringAdapterC.
		/// </summary>
		[Serializable]
		internal class CurriedStringAdapterC : FSharpFunc<string, FSharpFunc<string, Unit>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, Unit>> InnerCurried;

			internal CurriedStringAdapterC(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> innerCurried)
			{
				this.InnerCurried = innerCurried;
			}

			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> Invoke(string arg20)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> inner = this.InnerCurried.Invoke(arg20);
				return new FoldAttributes.UnitStringAdapterC(innerWriter: inner);
			}
		}
		/// <summary>
		/// Produces positional argument names from an index, such as "a0" and "a3", formatted with
		/// the invariant culture, the same scheme as the names bound by RecordFieldLabel.
		/// </summary>
		[Serializable]
		internal class IndexedArgName : FSharpFunc<int, string>
		{
			internal IndexedArgName()
			{
			}
			public override string Invoke(int i)
			{
				string str = "a";
				string str2 = i.ToString(CultureInfo.InvariantCulture);
				return str + str2;
			}
		}
		/// <summary>
		/// Final stage paired with CurriedStringAdapterD.
		/// </summary>
		[Serializable]
		internal class UnitStringAdapterD : FSharpFunc<string, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, Unit> InnerWriter;

			internal UnitStringAdapterD(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> innerWriter)
			{
				this.InnerWriter = innerWriter;
			}

			public override Unit Invoke(string arg40)
			{
				return this.InnerWriter.Invoke(arg40);
			}
		}
		/// <summary>
		/// Second stage of a three-string adapter chain. It applies one string and wraps the result
		/// in UnitStringAdapterD.
		/// </summary>
		[Serializable]
		internal class CurriedStringAdapterD : FSharpFunc<string, FSharpFunc<string, Unit>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, Unit>> InnerCurried;

			internal CurriedStringAdapterD(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> innerCurried)
			{
				this.InnerCurried = innerCurried;
			}

			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> Invoke(string arg30)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> inner = this.InnerCurried.Invoke(arg30);
				return new FoldAttributes.UnitStringAdapterD(innerWriter: inner);
			}
		}
		/// <summary>
		/// First stage of a three-string curried printf chain. Each stage applies one string and
		/// wraps the rest, so a call with three strings goes through E, then D, then
		/// UnitStringAdapterD.
		/// </summary>
		[Serializable]
		internal class CurriedStringAdapterE : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> InnerCurried;

			internal CurriedStringAdapterE(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>> innerCurried)
			{
				this.InnerCurried = innerCurried;
			}

			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> Invoke(string arg20)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> inner = this.InnerCurried.Invoke(arg20);
				return new FoldAttributes.CurriedStringAdapterD(innerCurried: inner);
			}
		}
		/// <summary>
		/// Final stage paired with CurriedStringAdapterF.
		/// </summary>
		[Serializable]
		internal class UnitStringAdapterE : FSharpFunc<string, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, Unit> InnerWriter;

			internal UnitStringAdapterE(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> innerWriter)
			{
				this.InnerWriter = innerWriter;
			}

			public override Unit Invoke(string arg30)
			{
				return this.InnerWriter.Invoke(arg30);
			}
		}
		/// <summary>
		/// Two-string adapter used by WriteTypeFold's "%s (arg:%s) = arg" fallback.
		/// </summary>
		[Serializable]
		internal class CurriedStringAdapterF : FSharpFunc<string, FSharpFunc<string, Unit>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, Unit>> InnerCurried;

			internal CurriedStringAdapterF(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> innerCurried)
			{
				this.InnerCurried = innerCurried;
			}

			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> Invoke(string arg20)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> inner = this.InnerCurried.Invoke(arg20);
				return new FoldAttributes.UnitStringAdapterE(innerWriter: inner);
			}
		}
		/// <summary>
		/// Final stage paired with CurriedStringAdapterG.
		/// </summary>
		[Serializable]
		internal class UnitStringAdapterF : FSharpFunc<string, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, Unit> InnerWriter;

			internal UnitStringAdapterF(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> innerWriter)
			{
				this.InnerWriter = innerWriter;
			}

			public override Unit Invoke(string arg30)
			{
				return this.InnerWriter.Invoke(arg30);
			}
		}
		/// <summary>
		/// Two-string adapter used for OutputCode's "let %s%s =" header line.
		/// </summary>
		[Serializable]
		internal class CurriedStringAdapterG : FSharpFunc<string, FSharpFunc<string, Unit>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, Unit>> InnerCurried;

			internal CurriedStringAdapterG(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> innerCurried)
			{
				this.InnerCurried = innerCurried;
			}

			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> Invoke(string arg20)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> inner = this.InnerCurried.Invoke(arg20);
				return new FoldAttributes.UnitStringAdapterF(innerWriter: inner);
			}
		}
		/// <summary>
		/// Closure for ListModule.IterateIndexed that writes each surviving type's fold in list
		/// order, sharing the writer, the name map and the folder name across all types.
		/// </summary>
		[Serializable]
		internal class TypeFoldWriter : OptimizedClosures.FSharpFunc<int, Type, Unit>
		{
			public Type att_type;
			public FSharpFunc<object, string> userMapper;
			public string prefix;
			public TextWriter w;
			public string fold_it;
			public Dictionary<Type, string> map;

			internal TypeFoldWriter(global::System.Type att_type, global::Microsoft.FSharp.Core.FSharpFunc<object, string> userMapper, string prefix, global::System.IO.TextWriter w, string fold_it, global::System.Collections.Generic.Dictionary<global::System.Type, string> map)
			{
				this.att_type = att_type;
				this.userMapper = userMapper;
				this.prefix = prefix;
				this.w = w;
				this.fold_it = fold_it;
				this.map = map;
			}

			public override Unit Invoke(int i, Type t)
			{
				// Only the first type opens with "let rec", and every later type is joined with
				// "and", so the folds form one mutually recursive group and may refer to each
				// other in any order.
				this.w.Write((i == 0) ? "  let rec " : "  and ");
				FoldAttributes.WriteTypeFold(this.att_type, this.userMapper, this.prefix, this.w, this.fold_it, this.map, t);
				return null;
			}
		}
		/// <summary>
		/// Final stage paired with CurriedStringAdapterH.
		/// </summary>
		[Serializable]
		internal class UnitStringAdapterG : FSharpFunc<string, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, Unit> InnerWriter;

			internal UnitStringAdapterG(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> innerWriter)
			{
				this.InnerWriter = innerWriter;
			}

			public override Unit Invoke(string arg30)
			{
				return this.InnerWriter.Invoke(arg30);
			}
		}
		/// <summary>
		/// Two-string adapter used for the entry lambda "  fun arg -&gt; %s %s arg" when the state
		/// is fixed.
		/// </summary>
		[Serializable]
		internal class CurriedStringAdapterH : FSharpFunc<string, FSharpFunc<string, Unit>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, Unit>> InnerCurried;

			internal CurriedStringAdapterH(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> innerCurried)
			{
				this.InnerCurried = innerCurried;
			}

			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> Invoke(string arg20)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> inner = this.InnerCurried.Invoke(arg20);
				return new FoldAttributes.UnitStringAdapterG(innerWriter: inner);
			}
		}
	}
}
