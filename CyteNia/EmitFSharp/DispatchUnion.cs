/*
 * Writes the text of an F# function that takes a value of union type t, matches each of its cases,
 * binds the fields to a0, a1, … and calls the named method on the field at argidx, passing the
 * remaining fields as arguments. ArgumentLabel names the bound fields in the pattern, and
 * SkipArgumentLabel builds the argument list of the call.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using System.Globalization;

namespace CyteNia.EmitFSharp
{
	public static class DispatchUnion
	{
		public static void OutputCode<a>(IndentedTextWriter w, Type t, int argidx,
			string methodname0, a assemblemethodname, string name)											 
		{
			if (t.ContainsGenericParameters)
				throw new Exception("EmitFSharpDispatchUnion.OutputCode: open types unsupported");

			if (argidx < 0)
				throw new Exception("EmitFSharpDispatchUnion: invalid argument index");

			w.WriteLine("let {0} = function", name);

			w.Indent++;
			string tname = Common.ClippedFSharpTypeName(t.Name);

			UnionCaseInfo[] ucs = FSharpType.GetUnionCases(t, null);
			for (int i = 0; i < ucs.Length; i++)
			{
				UnionCaseInfo uc = ucs[i];

				int nargs = uc.GetFields().Length;

				// Every case needs more than argidx fields, so any case without fields makes this
				// throw.
				if (argidx >= nargs)
					throw new Exception("EmitFSharpDispatchUnion.OutputCode: argument index out of range");

				FSharpFunc<int,string> f = new ArgumentLabel();

				Common.WriteList(w, "| " + tname + "." + uc.Name + "(", ",", ") -> ", nargs, f);

				FSharpRef<string> methodname = new FSharpRef<string>(methodname0);

				FSharpFunc<int,string> g = new SkipArgumentLabel(argidx);

				// With argidx 1, method Run and three fields, this yields the call a1.Run a0 a2,
				// because the skipped index writes nothing and each other label carries its own
				// trailing space.
				Common.WriteListLine(w, "a" + argidx.ToString(CultureInfo.InvariantCulture) + "." + methodname.contents + " ", "", 
					"", nargs, g);

			}

			w.Indent--;
			w.WriteLine(";;\n");

		}

		[Serializable]
		internal class ArgumentLabel : FSharpFunc<int, string>
		{
			internal ArgumentLabel()
			{
			}

			public override string Invoke(int i)
			{
				return "a" + i.ToString(CultureInfo.InvariantCulture);
			}
		}

		[Serializable]
		internal class SkipArgumentLabel : FSharpFunc<int, string>
		{
			public int argidx;

			internal SkipArgumentLabel(int argidx)
			{
				this.argidx = argidx;
			}

			public override string Invoke(int i)
			{
				if (i == argidx)
					return "";

				return "a" + i.ToString(CultureInfo.InvariantCulture) + " ";
			}
		}

	}
}
