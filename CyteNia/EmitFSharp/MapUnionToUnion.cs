/*
 * Generates F# source text through an IndentedTextWriter. WriteUnionCaseMapping writes match arms
 * that map union cases to the same-named cases of another type, wrapped in Some, and maps a second
 * set of cases to None. DispatchUnionNoArgs.OutputCode writes a `let name = function` whose arms
 * bind each case's fields and call a method on the field at one index. The small FSharpFunc
 * subclasses turn a field index into a name such as a0, for use by Common.WriteList and
 * Common.WriteListLine.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Reflection;
using System.Diagnostics;

namespace CyteNia.EmitFSharp
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class MapUnionToUnion
  {
    /// <summary>
    /// Item1 cases are written as arms prefixed with patternInput_0 that rebuild the same case
    /// under patternInput_1, and Item2 cases are written as None arms; for example, a field-less
    /// case Bar with prefixes "A" and "B" gives "| A.Bar -&gt; Some(B.Bar)".
    /// </summary>
    internal static void WriteUnionCaseMapping(IndentedTextWriter w, Tuple<UnionCaseInfo[], UnionCaseInfo[]> matchValue, string patternInput_0, string patternInput_1, Unit unitVar)
    {
      var patternInput_2 = matchValue.Item1;
      var patternInput_3 = matchValue.Item2;
      for (int i = 0; i <= patternInput_2.Length - 1; i++)
      {
        UnionCaseInfo uci2 = patternInput_2[i];
        var matchValue_1 = uci2.GetFields();
        // A case with no fields gets a bare pattern, because an empty argument list would not be a
        // valid pattern.
        if ((matchValue_1 != null) && (matchValue_1.Length == 0))
        {
          w.WriteLine("| {0}.{2} -> Some({1}.{2})", patternInput_0, patternInput_1, uci2.Name);
        }
        else
        {
          // For two fields, this passes prefix "| A.Foo(", separator "," and suffix ") -> " with a
          // count of 2, and the following line rebuilds the value inside "Some(B.Foo(" ... "))"
          // using the same field names.
          Common.WriteList(w, ("| " + patternInput_0 + ".") + uci2.Name + "(", ",", ") -> ", matchValue_1.Length, new FieldIndexFormatter());
          Common.WriteListLine(w, ("Some(" + patternInput_1 + ".") + uci2.Name + "(", ",", "))", matchValue_1.Length, new FieldIndexLineFormatter());
        }
      }
      for (int i = 0; i <= patternInput_3.Length - 1; i++)
      {
        UnionCaseInfo uci3 = patternInput_3[i];
        // Cases that carry fields get a trailing " _" so the pattern matches any payload, for
        // example "| A.Baz _ -> None".
        w.WriteLine("| {0} -> None", patternInput_0 + "." + uci3.Name + (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<PropertyInfo[]>(uci3.GetFields(), new PropertyInfo[] { }) ? "" : " _"));
      }
    }

    [Serializable]
    internal class UnionCaseEqualityPredicate : FSharpFunc<UnionCaseInfo, bool>
    {
      public UnionCaseInfo UnionCase;
      internal UnionCaseEqualityPredicate(UnionCaseInfo uc)
      {
        this.UnionCase = uc;
      }
      public override bool Invoke(UnionCaseInfo uc2)
      {
        return Common.UnionCaseInfo_equal(UnionCase, uc2);
      }
    }

    internal abstract class UnionCaseArrayClosure : FSharpFunc<UnionCaseInfo, bool>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public UnionCaseInfo[] Cases;
      internal UnionCaseArrayClosure(UnionCaseInfo[] patternInput_1)
      {
        this.Cases = patternInput_1;
      }
    }

    [Serializable]
    internal class FieldIndexFormatter : FSharpFunc<int, string>
    {
      internal FieldIndexFormatter()
      {
      }
      public override string Invoke(int i)
      {
        // Index 3 becomes "a3"; the invariant culture keeps the digits independent of the current
        // culture.
        return "a" + i.ToString(null, CultureInfo.InvariantCulture);
      }
    }

    [Serializable]
    internal class FieldIndexLineFormatter : FSharpFunc<int, string>
    {
      internal FieldIndexLineFormatter()
      {
      }
      public override string Invoke(int i)
      {
        return "a" + i.ToString(null, CultureInfo.InvariantCulture);
      }
    }
  }

  [CompilationMapping(SourceConstructFlags.Module)]
  public static class DispatchUnionNoArgs
  {
    /// <summary>
    /// Requires a closed type, a non-negative argidx, and every case having more than argidx
    /// fields; otherwise an Exception is thrown.
    /// </summary>
    [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
    public static void OutputCode(IndentedTextWriter w, Type t, int argidx, string methodname, string name)
    {
      if (!t.ContainsGenericParameters)
      {
        if (argidx >= 0)
        {
          w.WriteLine("let {0} = function", name);
          w.Indent = (w.Indent + 1);
          var typeStr = Common.ClippedFSharpTypeName(t.Name);
          var cases = FSharpType.GetUnionCases(t, null);
          for (int i = 0; i <= cases.Length - 1; i++)
          {
            UnionCaseInfo uci = cases[i];
            int numargs = uci.GetFields().Length;
            // With argidx 1 and a case Add of two fields, this passes prefix "| T.Add(", separator
            // "," and suffix ") -> a1." plus methodname, so the arm calls the method on the second
            // field.
            if (argidx < numargs)
            {
              Common.WriteListLine(w, ("| "+ typeStr + "." + uci.Name) + "(", ",", @") -> a" + argidx.ToString(null, CultureInfo.InvariantCulture) + "." + methodname, numargs, new ArgumentIndexFormatter());
            }
            else
            {
              throw new Exception("EmitFSharpDispatchUnion.OutputCode: argument index out of range");
            }
          }
          w.Indent = (w.Indent - 1);
          // The ";;" ends the top-level definition, and the extra newline leaves a blank line
          // before the next output.
          w.WriteLine(";;\n");
        }
        else
        {
          throw new Exception("EmitFSharpDispatchUnion: invalid argument index");
        }
      }
      else
      {
        throw new Exception("EmitFSharpDispatchUnion.OutputCode: open types unsupported");
      }
    }

    [Serializable]
    internal class ArgumentIndexFormatter : FSharpFunc<int, string>
    {
      internal ArgumentIndexFormatter()
      {
      }
      public override string Invoke(int i)
      {
        return "a" + i.ToString(null, CultureInfo.InvariantCulture);
      }
    }
  }
}
