/*
 * Writes F# source that maps a string, lowercased, to Some of the union case whose lowercased name
 * matches, or None, and then an active pattern that wraps that function.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;

namespace CyteNia.EmitFSharp
{
  public static class TagStringToUnion
  {
    public static void OutputCode
      ( IndentedTextWriter w
      , Type t
      , string name_fn
      , string name_activepattern
      )
    // Given a union type t, produce a function called name_fn
    // mapping lower-case strings of form tagi to Some (Union.TagI)
    // and an active pattern called name_activepattern wrapping it
    //
    {
      // Open generic types are rejected before anything is written, so a failure leaves the writer
      // untouched.
      if (t.ContainsGenericParameters)
      { throw
          ( new Exception
              ( "EmitFSharpDispatchUnion.OutputCode: "
              + "open types unsupported"
              )
          );
      }
      w.WriteLine ( "let {0} (arg:string) ="
                  , name_fn, Common.FSharpTypeName (t)
                  );
      w.Indent++;
      w.WriteLine ("match arg.ToLower () with");
        w.Indent++;
        string union_prefix = Common.ClippedFSharpTypeName (t.Name);
        foreach (UnionCaseInfo case_t in FSharpType.GetUnionCases (t, null))
        { w.WriteLine ( "| \"{2}\" -> Some({0}{1})"
                      , union_prefix + "." + case_t.Name
                      , case_t.GetFields ().Length == 0 ? "" : " (" + string.Join (", ", Enumerable.Repeat ("Unchecked.defaultof<_>", case_t.GetFields ().Length)) + ")"
                      , case_t.Name.ToLower ()
                      );
        }
        w.WriteLine ("| _ -> None");
        // Undoes both indent steps so that the active pattern starts at the writer's original
        // level.
        w.Indent -= 2;
        w.WriteLine ("let (|{0}|_|) (x:string) = {1} x", name_activepattern, name_fn);
    }
  }
}
