using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;

namespace CyteNia.EmitFSharp
{
	public static partial class FoldAttributes
	{
		/// <summary>
		/// Writes the arm of one union case: the pattern binding the fields as a0, a1, ..., one
		/// "let s = (fold_it) s prefix+name in" per name taken from the case's attributes, one
		/// "let s = fold_k s aN in" per field whose type has a fold in map, then the state s. The
		/// folder is written in parentheses so that an operator such as || serves as well.
		/// </summary>
		internal static void fh(string prefix, TextWriter w, string fold_it, Dictionary<Type, string> map, Type t, UnionCaseInfo uc, PropertyInfo[] fields, FSharpRef<FSharpList<string>> names, bool hasMappedField, Unit unitVar)
		{
			if (fields.Length == 0)
			{
				FSharpFunc<string, FSharpFunc<string, Unit>> casePrinter = PrintfModule.PrintFormatToTextWriter(w, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit>("    | %s.%s -> "));
				FSharpFunc<string, string>.InvokeFast(new FoldAttributes.CurriedStringAdapterC(casePrinter), Common.UnionCaseQualifier(t), uc.Name);
			}
			else
			{
				Common.WriteList(w, "    | " + Common.UnionCaseQualifier(t) + "." + uc.Name + "(", ",", ") -> ", fields.Length, new FoldAttributes.IndexedArgName());
			}
			FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>> namePrinter = PrintfModule.PrintFormatToTextWriter(w, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit>("let s = (%s) s %s%s in "));
			foreach (string name in names.contents)
			{
				FSharpFunc<string, string>.InvokeFast(new FoldAttributes.CurriedStringAdapterE(namePrinter), fold_it, prefix, name);
			}
			if (hasMappedField)
			{
				ArrayModule.IterateIndexed(FoldAttributes.CreateFieldWriter<int>(w, map), fields);
			}
			w.WriteLine("s");
		}
	}
}
