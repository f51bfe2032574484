/*
 * Writes the text of an F# function that takes one value of union type t1 and one of t2 and
 * returns whether they are built by matching cases with equal fields. A case of t1 is kept only
 * where Common.UnionCaseInfo_equal finds a match among the cases of t2, checked through
 * MatchesAnyCase and UnionCaseMatcher. Each kept case becomes one match arm, and a final wildcard
 * arm returns false.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using System.Globalization;

namespace CyteNia.EmitFSharp
{

    public static class IsEqualUnion
    {
		public static void OutputCode(IndentedTextWriter w, Type t1, Type t2, string name)
		{
			if (t1.ContainsGenericParameters || t2.ContainsGenericParameters)
				throw new Exception("EmitFSharpShallowMapper.OutputCode: open types unsupported");

			w.WriteLine("let {0} (a1 : {1}) (a2 : {2}) : bool =", name, Common.FSharpTypeName(t1), Common.FSharpTypeName(t2));
			w.Indent++;
			w.WriteLine("match (a1,a2) with");
			w.Indent++;

			string tname1 = Common.ClippedFSharpTypeName(t1.Name);
			string tname2 = Common.ClippedFSharpTypeName(t2.Name);

			UnionCaseInfo[] ucs1 = FSharpType.GetUnionCases(t1, null);
			UnionCaseInfo[] ucs2 = FSharpType.GetUnionCases(t2, null);

			// select those constructors of t1 which may possibly be compared with t2
			UnionCaseInfo[] possible_ucs = ArrayModule.Filter<UnionCaseInfo>(new MatchesAnyCase(ucs2), ucs1);

			for (int i = 0 ; i < possible_ucs.Length; i++)
			{
				UnionCaseInfo uc = possible_ucs[i];

				PropertyInfo[] uc_p = uc.GetFields();

				// Constant constructors
				if (uc_p != null && uc_p.Length == 0)
				{
					w.WriteLine("| ({0}.{2}, {1}.{2}) -> true", tname1, tname2, uc.Name);
				}
				else
				{
					// Both patterns use the case name and field count of t1, binding a0… on the
					// left and b0… on the right; for two fields the arm reads | (A.Pair(a0,a1),
					// B.Pair(b0,b1)) -> a0=b0 && a1=b1.
					Common.WriteList(w, "| (" + tname1 + "." + uc.Name + "(", ",", "), ", 
					                 uc_p.Length, new LeftArgumentLabel());

					Common.WriteList(w, tname2 + "." + uc.Name + "(", ",", ")) -> ",
					                 uc_p.Length, new RightArgumentLabel());

					Common.WriteListLine(w, "", " && ", "", uc_p.Length, new ArgumentEquality());
				}
			}
			// Catches pairs of different cases and any case of t1 that the filter dropped.
			w.WriteLine("| _ -> false");
			// Undoes both indents, from the function header and from the match line.
			w.Indent -= 2;
			w.WriteLine(";;\n");
		}

		[Serializable]
		internal class UnionCaseMatcher : FSharpFunc<UnionCaseInfo, bool>
		{
			public UnionCaseInfo Case;

			internal UnionCaseMatcher(UnionCaseInfo uc)
			{
				this.Case = uc;
			}

			public override bool Invoke(UnionCaseInfo uc2)
			{
				return Common.UnionCaseInfo_equal(Case, uc2);
			}
		}

		internal class MatchesAnyCase : FSharpFunc<UnionCaseInfo, bool>
		{
			public UnionCaseInfo[] cases;

			internal MatchesAnyCase(UnionCaseInfo[] cases)
			{
				this.cases = cases;
			}

			/// <summary>
			/// Holds when the given case of t1 matches at least one entry in cases.
			/// </summary>
			public override bool Invoke(UnionCaseInfo uc)
			{
				return ArrayModule.Exists<UnionCaseInfo>(new UnionCaseMatcher(uc), cases);
			}
		}

		[Serializable]
		internal class LeftArgumentLabel : FSharpFunc<int, string>
		{
			internal LeftArgumentLabel()
			{
			}

			public override string Invoke(int i)
			{
				return "a" + i.ToString(CultureInfo.InvariantCulture);
			}
		}

		[Serializable]
		internal class RightArgumentLabel : FSharpFunc<int, string>
		{
			internal RightArgumentLabel()
			{
			}

			public override string Invoke(int i)
			{
				return "b" + i.ToString(CultureInfo.InvariantCulture);
			}
		}

		[Serializable]
		internal class ArgumentEquality : FSharpFunc<int, string>
		{
			internal ArgumentEquality()
			{
			}

			public override string Invoke(int i)
			{
				return "a" + i.ToString(CultureInfo.InvariantCulture) + "=" + "b" + i.ToString(CultureInfo.InvariantCulture);
			}
		}
    }
}
