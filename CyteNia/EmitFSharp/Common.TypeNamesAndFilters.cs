using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace CyteNia
{
namespace EmitFSharp
{

public static partial class Common
{
    /// <summary>
    /// The F# name written in type annotations of generated code: builtin names ("int", "string"),
    /// "option&lt;..&gt;", "list&lt;..&gt;", tuples, arrays, otherwise the qualified name.
    /// </summary>
    public static string FSharpTypeName(Type t)
    {
        return Common.fsharpTypeName_of_Type.Invoke(t);
    }
    /// <summary>
    /// The name that qualifies union cases in generated patterns, e.g. "Instr" in "Instr.C(a0,a1)"
    /// and "Option" for FSharpOption.
    /// </summary>
    public static string UnionCaseQualifier(Type t)
    {
        return Common.ClippedFSharpTypeName(t.Name);
    }
    /// <summary>
    /// A generic argument of a displayed type: its full display name, so nested generics keep their
    /// own arguments.
    /// </summary>
    internal static string GetFullTypeName(Type t)
    {
        return Common.GetDisplayTypeName(t);
    }
    /// <summary>
    /// Drops from newTypes every type that a mapper or fold would give back unchanged: one with no
    /// field of mtype (accepted by userFilter) and no field of another type still in the list. The
    /// types are keyed by full name, so the result is in full-name order.
    /// </summary>
    public static FSharpList<Type> RemoveIdenticalTypes(Type mtype, FSharpFunc<PropertyInfo, bool> userFilter, FSharpList<Type> newTypes)
    {
        return Common.GetFilteredTypes(mtype, userFilter, MapModule.OfList<string, Type>(ListModule.Map<Type, Tuple<string, Type>>((FSharpFunc<Type, Tuple<string, Type>>)new TypeToNamedTupleFunc(), newTypes)));
    }

  internal partial class MemberInfoFilter
  {
    public override bool Invoke(MemberInfo m)
    {
      return m.MemberType == MemberTypes.Property;
    }
  }
  /// <summary>
  /// True for a type from which mtype can be reached (the type itself included). The walk of each
  /// type is kept, since the generators ask about the same types for many mtypes.
  /// </summary>
  internal partial class TypeMatchFilter
  {
    static readonly ConcurrentDictionary<Type, HashSet<Type>> Reached = new ConcurrentDictionary<Type, HashSet<Type>>();

    public override bool Invoke(Type t)
    {
      return Reached.GetOrAdd(t, x =>
      {
        HashSet<Type> set = new HashSet<Type>();
        Common.CollectReferencedTypesInternal(set, x);
        return set;
      }).Contains(this.mtype);
    }
  }
  internal partial class TypeToNamedTupleFunc
  {
    public override Tuple<string, Type> Invoke(Type t)
    {
      return new Tuple<string, Type>(t.FullName, t);
    }
  }
}
}
}
