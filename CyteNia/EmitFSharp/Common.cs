/*
 * Inspects .NET types through reflection and the F# reflection API. It recognises F# list, option
 * and event types, builds type names in several F#-style forms, gathers every type reachable from
 * a given type, and shrinks a map of candidate types to a fixed point. The name functions look a
 * type up in tables held by TypeNameTables before taking it apart, and they recurse on element and
 * argument types. Both the reachability walk and the fixed-point filter read union cases and
 * record fields through FSharpType. The nested FSharpFunc subclasses are closures that let these
 * methods be passed to F# collection functions, sprintf formatters and IOMisc.StringMany.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Reflection;
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using CyteNia.Aux;
using System.Text;
using App.TypeNames;

namespace CyteNia
{
namespace EmitFSharp
{

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class Common
{
    /// <summary>
    /// Compares the open generic definition of t with FSharpList's definition, so a list of any
    /// element type matches, and so does the open definition itself.
    /// typeof(FSharpList&lt;object&gt;) is always generic, so the ternary always takes its first
    /// branch. A non-generic type, arrays included, gives false.
    /// </summary>
    public static bool is_FSharpList(Type t)
    {
        if (t.IsGenericType)
            return Object.Equals((object)t.GetGenericTypeDefinition(), (object)(typeof(FSharpList<object>).IsGenericType ? typeof(FSharpList<object>).GetGenericTypeDefinition() : typeof(FSharpList<object>)));
        return false;
    }
    /// <summary>
    /// Same test as is_FSharpList, made against FSharpOption's generic definition.
    /// </summary>
    public static bool is_FSharpOption(Type t)
    {
        if (t.IsGenericType)
            return Object.Equals((object)t.GetGenericTypeDefinition(), (object)(typeof(FSharpOption<object>).IsGenericType ? typeof(FSharpOption<object>).GetGenericTypeDefinition() : typeof(FSharpOption<object>)));
        return false;
    }
    /// <summary>
    /// Same test as is_FSharpList, made against FSharpEvent's generic definition.
    /// </summary>
    public static bool is_FSharpEvent(Type t)
    {
        if (t.IsGenericType)
            return Object.Equals((object)t.GetGenericTypeDefinition(), (object)(typeof(FSharpEvent<object>).IsGenericType ? typeof(FSharpEvent<object>).GetGenericTypeDefinition() : typeof(FSharpEvent<object>)));
        return false;
    }
    /// <summary>
    /// True for structs and enums, whose base chain reaches ValueType. False for ValueType itself
    /// and for reference types.
    /// </summary>
    public static bool is_Struct(Type t)
    {
        return t.IsSubclassOf(typeof(ValueType));
    }
    /// <summary>
    /// Returns the property type of each case field in declared order. A case with no fields gives
    /// an empty array.
    /// </summary>
    public static Type[] propertyType_of_UnionCaseInfo(UnionCaseInfo uc)
    {
        PropertyInfo[] fields = uc.GetFields();
        Type[] types = new Type[fields.Length];
        for (int index = 0; index < fields.Length; ++index)
            types[index] = fields[index].PropertyType;
        return types;
    }
    /// <summary>
    /// GetGenericArguments returns an empty array for a non-generic type, so indexing [0] throws
    /// IndexOutOfRangeException there. For an open definition it returns the first type parameter.
    /// </summary>
    public static Type firstGenericArgument_of_Type(Type t)
    {
        return t.GetGenericArguments()[0];
    }
    /// <summary>
    /// GetMembers with no binding flags returns public members only. The result keeps those that
    /// MemberInfoFilter accepts, in the order GetMembers gave them.
    /// </summary>
    public static MemberInfo[] propertyMembers_of_Type(Type t)
    {
        return ArrayModule.Filter<MemberInfo>((FSharpFunc<MemberInfo, bool>)new MemberInfoFilter(), t.GetMembers());
    }
    /// <summary>
    /// This property and the other Value properties below each return a table held by
    /// TypeNameTables. The name functions in this class read builtinFSharpTypes_map, except
    /// AppendTypeName, which reads BuiltinNamesMap.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Tuple<Type, string>[] builtinFSharpTypes
    {
        get
        {
          return TypeNameTables.TypeNamePairs;
        }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    public static IDictionary<Type, string> builtinFSharpTypes_map
    {
        get
        {
          return TypeNameTables.TypeNameMap;
        }
    }
    /// <summary>
    /// Returns Some with the table name when t has an entry in builtinFSharpTypes_map. Otherwise it
    /// returns null, which is how F# represents None.
    /// </summary>
    public static FSharpOption<string> tryFindName_of_BuiltinFSharpType(Type t)
    {
        string obj = null;
        Tuple<bool, string> tuple = new Tuple<bool, string>(builtinFSharpTypes_map.TryGetValue(t, out obj), obj);
        if (tuple.Item1)
            return FSharpOption<string>.Some(tuple.Item2);
        return null;
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    public static FSharpList<Tuple<Type, string>> BuiltinFSharpTypeNames
    {
        get
        {
          return TypeNameTables.TypeNameList;
        }
    }
    /// <summary>
    /// Cuts the name at its first backtick, so 'FSharpList`1' becomes 'FSharpList' and
    /// 'Dictionary`2' becomes 'Dictionary'. Only a clipped 'FSharpOption' is renamed, to 'Option'.
    /// A name with no backtick comes back unchanged.
    /// </summary>
    public static string ClippedFSharpTypeName(string s)
    {
        string str = s.IndexOf('`') >= 0 ? s.Substring(0, s.IndexOf('`')) : s;
        if (string.Equals(str, "FSharpOption"))
            return "Option";
        return str;
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Dictionary<Type, string> BuiltinNamesMap
    {
        get
        {
          return TypeNameTables.TypeNameCache;
        }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static Dictionary<Type, string> InternalNameTable
    {
        get
        {
          return TypeNameTables.TypeNameLookup;
        }
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static IEnumerator<Tuple<Type, string>> BuiltinTypeNameEnumerator
    {
        get
        {
          return TypeNameTables.TypeNameEnumerator;
        }
    }
    /// <summary>
    /// Appends a short type name to sb and returns that same builder, so calls chain. A type found
    /// in BuiltinNamesMap gets its table name and is not taken apart. A non-generic type gets its
    /// Name. A generic type gets its clipped name, then its arguments between angle brackets, each
    /// written by this same method. For Dictionary&lt;K,V&gt; with no table entries involved, the
    /// text appended is 'Dictionary&lt;K,V&gt;'.
    /// </summary>
    internal static StringBuilder AppendTypeName(StringBuilder sb, Type t)
    {
        if (BuiltinNamesMap.ContainsKey(t))
            return sb.Append(BuiltinNamesMap[t]);
        if (!t.IsGenericType)
            return sb.Append(t.Name);
        StringBuilder sb1 = sb.Append(ClippedFSharpTypeName(t.Name)).Append('<');
        Type[] genericArguments = t.GetGenericArguments();
        // Writes each argument except the last, followed by a comma. The last is written after the
        // loop together with the closing bracket, so no comma trails. A generic type has at least
        // one argument, so the final index is valid.
        for (int index = 0; index <= genericArguments.Length - 2; ++index)
            sb1 = Common.AppendTypeName(sb1, genericArguments[index]).Append(',');
        return Common.AppendTypeName(sb1, genericArguments[genericArguments.Length - 1]).Append('>');
    }
    /// <summary>
    /// Adds t and every type reachable from it to set. The set also serves as the visited marker:
    /// when Add returns false the type was already walked, and that stops recursion on
    /// self-referencing types. A value type is added but not looked into. For any other type, the
    /// generic arguments of each implemented interface are walked first. A union then walks every
    /// case field and a record walks every field, and both stop there.
    /// </summary>
    internal static void CollectReferencedTypes(HashSet<Type> set, Type t)
    {
        while (true)
        {
            if (!set.Add(t))
                return;
            if (t.IsValueType)
                return;
            Type[] interfaces = t.GetInterfaces();
            if (interfaces != null)
            {
                for (int index1 = 0; index1 < interfaces.Length; ++index1)
                {
                    Type type = interfaces[index1];
                    Type[] genericArguments = type.GetGenericArguments();
                    if (genericArguments != null)
                    {
                        for (int index2 = 0; index2 < genericArguments.Length; ++index2)
                            Common.CollectReferencedTypes(set, genericArguments[index2]);
                    }
                }
            }
            // FSharpList and FSharpOption are unions, so their element types are reached through
            // their case fields.
            if (FSharpType.IsUnion(t, (FSharpOption<BindingFlags>) null))
            {
                UnionCaseInfo[] unionCases = FSharpType.GetUnionCases(t, (FSharpOption<BindingFlags>) null);
                for (int index1 = 0; index1 < unionCases.Length; ++index1)
                {
                    UnionCaseInfo unionCaseInfo = unionCases[index1];
                    PropertyInfo[] fields = unionCaseInfo.GetFields();
                    for (int index2 = 0; index2 < fields.Length; ++index2)
                    {
                        Common.CollectReferencedTypes(set, fields[index2].PropertyType);
                    }
                }
                // Returning here skips the generic-argument walk at the end. A union type argument
                // that appears in no case field and no interface is therefore not collected.
                return;
            }
            if (FSharpType.IsRecord(t, (FSharpOption<BindingFlags>) null))
            {
                PropertyInfo[] recordFields = FSharpType.GetRecordFields(t, (FSharpOption<BindingFlags>) null);
                for (int index1 = 0; index1 < recordFields.Length; ++index1)
                {
                    Common.CollectReferencedTypes(set, recordFields[index1].PropertyType);
                }
                return;
            }
            // Only element types continue the loop. t is replaced, and the next pass adds the
            // element type, so nested arrays unwrap one level per pass without further recursion.
            if (!t.HasElementType)
                break;
            t = t.GetElementType();
        }
        // Reached by a type that is neither union nor record and has no element type. A generic
        // class such as List<T> adds its type arguments here. Base classes and the members of
        // ordinary classes are never walked.
        if (!t.IsGenericType)
            return;
        Type[] typeArguments = t.GetGenericArguments();
        for (int index = 0; index < typeArguments.Length; ++index)
        {
            Common.CollectReferencedTypes(set, typeArguments[index]);
        }
    }

    /// <summary>
    /// Runs CollectReferencedTypes from a fresh set, so t itself is always in the result. It then
    /// conses each set member onto an F# list. The list comes out in reverse HashSet enumeration
    /// order, which has no defined relation to the order of the walk.
    /// </summary>
    public static FSharpList<Type> CollectTypes(Type t)
    {
        HashSet<Type> set = new HashSet<Type>();
        Common.CollectReferencedTypes(set, t);
        // The FSharpRef cell holds the growing list, and each Cons puts the current type at its
        // front.
        FSharpRef<FSharpList<Type>> fSharpRef = new FSharpRef<FSharpList<Type>>(FSharpList<Type>.Empty);
        using (HashSet<Type>.Enumerator enumerator = set.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                Type current = enumerator.Current;
                fSharpRef.contents = FSharpList<Type>.Cons(current, fSharpRef.contents);
            }
        }
        return fSharpRef.contents;
    }

    /// <summary>
    /// Keeps the elements of allTypes that a TypeMatchFilter built from mtype accepts, in their
    /// original order. An empty list gives an empty list.
    /// </summary>
    [CompilationArgumentCounts(new int[] {1, 1})]
    public static FSharpList<Type> GetRelevantTypes(FSharpList<Type> allTypes, Type mtype)
    {
        return ListModule.Filter<Type>((FSharpFunc<Type, bool>)new TypeMatchFilter(mtype), allTypes);
    }
    /// <summary>
    /// Writes sStart, then f(0) through f(n - 1) with sSeparator between them, then sEnd. For n = 3
    /// the output is sStart f(0) sSeparator f(1) sSeparator f(2) sEnd. With n = 1 the loop does not
    /// run. With n of 0 or less, f is still called once, with n - 1.
    /// </summary>
    [CompilationArgumentCounts(new int[] {1, 1, 1, 1, 1, 1})]
    public static void WriteList(TextWriter w, string sStart, string sSeparator, string sEnd, int n, FSharpFunc<int, string> f)
    {
        w.Write(sStart);
        for (int index = 0; index <= n - 2; ++index)
            w.Write(f.Invoke(index) + sSeparator);
        w.Write(f.Invoke(n - 1) + sEnd);
    }
    /// <summary>
    /// Produces the same text as WriteList, but writes the last item and sEnd with WriteLine, so a
    /// line terminator follows.
    /// </summary>
    [CompilationArgumentCounts(new int[] {1, 1, 1, 1, 1, 1})]
    public static void WriteListLine(TextWriter w, string sStart, string sSeparator, string sEnd, int n, FSharpFunc<int, string> f)
    {
        w.Write(sStart);
        for (int index = 0; index <= n - 2; ++index)
            w.Write(f.Invoke(index) + sSeparator);
        w.WriteLine(f.Invoke(n - 1) + sEnd);
    }
    /// <summary>
    /// Two cases are equal when they share a name, have the same number of fields, and their fields
    /// pair up by position with equal property types. Field names, tags and the declaring union are
    /// not compared. The length check comes first because Array.forall2 throws on arrays of
    /// different lengths.
    /// </summary>
    [CompilationArgumentCounts(new int[] {1, 1})]
    public static bool UnionCaseInfo_equal(UnionCaseInfo uc1, UnionCaseInfo uc2)
    {
        if (string.Equals(uc1.Name, uc2.Name))
        {
            PropertyInfo[] fields1 = uc1.GetFields();
            PropertyInfo[] fields2 = uc2.GetFields();
            if (fields1.Length == fields2.Length)
                return ArrayModule.ForAll2<PropertyInfo, PropertyInfo>((FSharpFunc<PropertyInfo, FSharpFunc<PropertyInfo, bool>>)new PropertyTypeEqualityComparer(), fields1, fields2);
            return false;
        }
        return false;
    }
    /// <summary>
    /// Builds a dotted name from the clipped Name. A top-level type with no namespace gets just its
    /// clipped name. Otherwise the prefix is the declaring type's FullName for a nested type, or
    /// else the namespace, joined with '.'. For FSharpMap&lt;string,int&gt;, 'FSharpMap`2' clips to
    /// 'FSharpMap', joins to 'Microsoft.FSharp.Collections.FSharpMap', and is then renamed
    /// 'Microsoft.FSharp.Collections.Map'. For an option type the result is
    /// 'Microsoft.FSharp.Core.Option'.
    /// </summary>
    public static string fullName_of_type(Type t)
    {
        string str1 = Common.ClippedFSharpTypeName(t.Name);
        Type declaringType = t.DeclaringType;
        string @namespace = t.Namespace;
        if (declaringType == null && (@namespace == null || string.Equals(@namespace, "")))
            return str1;
        // format is the curried sprintf "%s.%s". CurriedStringClosureA wraps it so that InvokeFast
        // can apply head first and then the clipped name.
        FSharpFunc<string, FSharpFunc<string, string>> format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>((Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>) new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s.%s"));
        string head = declaringType != null ? declaringType.FullName : @namespace;
        string str2 = Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<string>(new CurriedStringClosureA(format), head, str1);
        if (string.Equals(str2, "Microsoft.FSharp.Collections.FSharpMap"))
          return "Microsoft.FSharp.Collections.Map";
        if (string.Equals(str2, "Microsoft.FSharp.Collections.FSharpSet"))
          return "Microsoft.FSharp.Collections.Set";
        return str2;
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    public static FSharpFunc<Type, string> fsharpTypeName_of_Type
    {
        get
        {
          return TypeNameTables.TypeNameFormatter;
        }
    }
    /// <summary>
    /// Builds an F#-style display name, checking cases in this order: a builtinFSharpTypes_map
    /// entry, arrays, option, list, tuples, other generic types, and finally the plain dotted name.
    /// A table entry wins before any structural case is tried. The array, option, list and tuple
    /// cases recurse through this method, so when none of the types has an entry, a list of options
    /// of N reads 'list&lt;option&lt;N&gt;&gt;'.
    /// </summary>
    internal static string GetDisplayTypeName(Type t)
    {
        string obj = null;
        Tuple<bool, string> tuple = new Tuple<bool, string>(builtinFSharpTypes_map.TryGetValue(t, out obj), obj);
        string s = tuple.Item2;
        if (tuple.Item1)
            return s;
        // An array becomes the element's display name, a space, and brackets holding rank - 1
        // commas. A one-dimensional array of N gives 'N []' and a two-dimensional one gives 'N
        // [,]'.
        if (t.IsArray)
            return Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<string>(new CurriedStringClosureB(Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>((Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>) new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s [%s]"))), Common.GetDisplayTypeName(t.GetElementType()), StringModule.Replicate(t.GetArrayRank() - 1, ","));
        if (Common.is_FSharpOption(t))
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>((Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("option<%s>")).Invoke(Common.GetDisplayTypeName(t.GetGenericArguments()[0]));
        if (Common.is_FSharpList(t))
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>((Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("list<%s>")).Invoke(Common.GetDisplayTypeName(t.GetGenericArguments()[0]));
        // Tuples are tested after option and list. IOMisc.StringMany receives ' * ' between two
        // empty strings, along with DisplayTypeNameConverter, which names each element through
        // this method. Its result is then wrapped in parentheses.
        if (FSharpType.IsTuple(t))
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>((Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("(%s)")).Invoke(IOMisc.StringMany<Type>("", " * ", "", (FSharpFunc<Type, string>)new DisplayTypeNameConverter(), FSharpType.GetTupleElements(t)));
        // Any other generic type prints its dotted name followed by its arguments in angle
        // brackets. The arguments are named by TypeFullNameConverter, which calls GetFullTypeName
        // rather than this method.
        if (t.IsGenericType)
            return Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<string>(new CurriedStringClosureC(Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>((Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>) new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s<%s>"))), Common.fullName_of_type(t), IOMisc.StringMany<Type>("", ",", "", (FSharpFunc<Type, string>)new TypeFullNameConverter(), t.GetGenericArguments()));
        // A non-generic type without a table entry falls back to the dotted name from
        // fullName_of_type.
        return Common.fullName_of_type(t);
    }
    [CompilationMapping(SourceConstructFlags.Value)]
    public static FSharpFunc<Type, string> TypeDisplayNameFunction
    {
        get
        {
          return TypeNameTables.TypeNameResolver;
        }
    }
    /// <summary>
    /// Checks cases in the same order as GetDisplayTypeName and recurses into itself for array,
    /// option, list and tuple elements. The generic case differs: it keeps no type arguments and
    /// clips the dotted full name. So a Dictionary&lt;K,V&gt; without a table entry gives
    /// 'System.Collections.Generic.Dictionary'.
    /// </summary>
    internal static string GetClippedTypeName(Type t)
    {
        string obj = null;
        Tuple<bool, string> tuple = new Tuple<bool, string>(builtinFSharpTypes_map.TryGetValue(t, out obj), obj);
        string s = tuple.Item2;
        if (tuple.Item1)
            return s;
        if (t.IsArray)
            return Microsoft.FSharp.Core.FSharpFunc<string, string>.InvokeFast<string>(new CurriedStringClosureD(Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>((Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>)new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s [%s]"))), Common.GetClippedTypeName(t.GetElementType()), StringModule.Replicate(t.GetArrayRank() - 1, ","));
        if (Common.is_FSharpOption(t))
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>((Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("option<%s>")).Invoke(Common.GetClippedTypeName(t.GetGenericArguments()[0]));
        if (Common.is_FSharpList(t))
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>((Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("list<%s>")).Invoke(Common.GetClippedTypeName(t.GetGenericArguments()[0]));
        if (FSharpType.IsTuple(t))
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>((Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string>)new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("(%s)")).Invoke(IOMisc.StringMany<Type>("", " * ", "", (FSharpFunc<Type, string>)new ClippedTypeNameConverter(), FSharpType.GetTupleElements(t)));
        // fullName_of_type has already clipped the type's own Name, so any backtick left here
        // comes from the prefix. ClippedFSharpTypeName cuts at that backtick.
        if (t.IsGenericType)
            return Common.ClippedFSharpTypeName(Common.fullName_of_type(t));
        return Common.fullName_of_type(t);
    }
    /// <summary>
    /// Walks types with the same steps and stopping rules as CollectReferencedTypes, recursing only
    /// into itself. The two walks return the same sets only while their steps stay identical.
    /// </summary>
    internal static void CollectReferencedTypesInternal(HashSet<Type> set, Type t)
    {
        while (true)
        {
            if (!set.Add(t))
                return;
            if (t.IsValueType)
                return;
            Type[] interfaces = t.GetInterfaces();
            if (interfaces != null)
            {
                for (int index1 = 0; index1 < interfaces.Length; ++index1)
                {
                    Type type = interfaces[index1];
                    Type[] genericArguments = type.GetGenericArguments();
                    if (genericArguments != null)
                    {
                        for (int index2 = 0; index2 < genericArguments.Length; ++index2)
                            Common.CollectReferencedTypesInternal(set, genericArguments[index2]);
                    }
                }
            }
            if (FSharpType.IsUnion(t, (FSharpOption<BindingFlags>) null))
            {
                UnionCaseInfo[] unionCases = FSharpType.GetUnionCases(t, (FSharpOption<BindingFlags>) null);
                for (int index1 = 0; index1 < unionCases.Length; ++index1)
                {
                    UnionCaseInfo unionCaseInfo = unionCases[index1];
                    PropertyInfo[] fields = unionCaseInfo.GetFields();
                    for (int index2 = 0; index2 < fields.Length; ++index2)
                    {
                        Common.CollectReferencedTypesInternal(set, fields[index2].PropertyType);
                    }
                }
                return;
            }
            if (FSharpType.IsRecord(t, (FSharpOption<BindingFlags>) null))
            {
                PropertyInfo[] recordFields = FSharpType.GetRecordFields(t, (FSharpOption<BindingFlags>) null);
                for (int index = 0; index < recordFields.Length; ++index)
                {
                    Common.CollectReferencedTypesInternal(set, recordFields[index].PropertyType);
                }
                return;
            }
            if (!t.HasElementType)
                break;
            t = t.GetElementType();
        }
        if (!t.IsGenericType)
            return;
        Type[] typeArguments = t.GetGenericArguments();
        for (int index = 0; index < typeArguments.Length; ++index)
        {
            Common.CollectReferencedTypesInternal(set, typeArguments[index]);
        }
    }
    /// <summary>
    /// Returns true when every record field of t, or every field of every union case of t, passes a
    /// PropertyTypeFilter built for t. A field can also fail when its type's full name differs from
    /// t's and is still a key of newTypes. A record with no fields, or a union whose cases have no
    /// fields, passes. For a type that is neither record nor union, the final expression is true.
    /// </summary>
    internal static bool IsUnchangedByMapper(Type mtype, FSharpFunc<PropertyInfo, bool> userFilter, FSharpMap<string, Type> newTypes, Type t)
    {
        FSharpFunc<PropertyInfo, bool> check1 = (FSharpFunc<PropertyInfo, bool>)new PropertyTypeFilter(mtype, userFilter, newTypes, t);
        if (FSharpType.IsRecord(t, (FSharpOption<BindingFlags>) null))
            return ArrayModule.ForAll<PropertyInfo>(check1, FSharpType.GetRecordFields(t, (FSharpOption<BindingFlags>) null));
        if (FSharpType.IsUnion(t, (FSharpOption<BindingFlags>) null))
            return ArrayModule.ForAll<UnionCaseInfo>((FSharpFunc<UnionCaseInfo, bool>)new UnionCaseFieldsFilter(check1), FSharpType.GetUnionCases(t, (FSharpOption<BindingFlags>) null));
        return !(!string.Equals(t.FullName, t.FullName) && newTypes.ContainsKey(t.FullName));
    }
    /// <summary>
    /// Shrinks newTypes to a fixed point. Each pass keeps only the entries that ChangedTypeFilter
    /// selects, so a type whose only failing field refers to another candidate stays while that
    /// candidate stays. Filtering only removes entries, so a count that stops falling means nothing
    /// changed. Example, with full names as keys: A holds an accepted mtype field, B holds an A
    /// field, and C holds neither. The first pass drops C, the second drops nothing, and A and B
    /// are returned.
    /// </summary>
    internal static FSharpList<Type> GetFilteredTypes(Type mtype, FSharpFunc<PropertyInfo, bool> userFilter, FSharpMap<string, Type> newTypes)
    {
        while (true)
        {
            // ChangedTypeFilter is built from the current newTypes, so each later pass judges
            // field references against the reduced map.
            FSharpMap<string, Type> fSharpMap = MapModule.Filter<string, Type>((FSharpFunc<string, FSharpFunc<Type, bool>>)new ChangedTypeFilter(mtype, userFilter, newTypes), newTypes);
            if (fSharpMap.Count >= newTypes.Count)
                break;
            newTypes = fSharpMap;
        }
        // MapModule.ToList yields pairs sorted by key, and TupleItem2Selector keeps only the Type,
        // so the result is ordered by the string keys.
        return ListModule.Map<Tuple<string, Type>, Type>((FSharpFunc<Tuple<string, Type>, Type>)new TupleItem2Selector(), MapModule.ToList<string, Type>(newTypes));
    }

  [Serializable]
  internal partial class MemberInfoFilter : FSharpFunc<MemberInfo, bool>
  {
    internal MemberInfoFilter()
    {
    }
  }
  /// <summary>
  /// Predicate that is true when its argument equals the captured mtype under F# generic equality.
  /// </summary>
  [Serializable]
  internal class TypeEqualityFilter : FSharpFunc<Type, bool>
  {
    public Type mtype;

    internal TypeEqualityFilter(Type mtype)
    {
      this.mtype = mtype;
    }

    public override bool Invoke(Type y)
    {
      return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(this.mtype, y);
    }
  }
  [Serializable]
  internal partial class TypeMatchFilter : FSharpFunc<Type, bool>
  {
    /// <summary>
    /// The type given to GetRelevantTypes, kept here for the predicate.
    /// </summary>
    public Type mtype;

    internal TypeMatchFilter(Type mtype)
    {
      this.mtype = mtype;
    }
  }
  /// <summary>
  /// Two-argument closure used by UnionCaseInfo_equal. Fields match when their property types are
  /// equal, and their names play no part.
  /// </summary>
  [Serializable]
  internal class PropertyTypeEqualityComparer : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<PropertyInfo, PropertyInfo, bool>
  {
    internal PropertyTypeEqualityComparer()
    {
    }

    public override bool Invoke(PropertyInfo x1, PropertyInfo x2)
    {
      return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(x1.PropertyType, x2.PropertyType);
    }
  }
  /// <summary>
  /// Forwards each call unchanged to the wrapped one-argument function. CurriedStringClosureA
  /// returns one of these once its first argument is applied.
  /// </summary>
  [Serializable]
  internal class ClosureStringFunc1 : FSharpFunc<string, string>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, string> func;

    internal ClosureStringFunc1(FSharpFunc<string, string> func)
    {
      this.func = func;
    }

    public override string Invoke(string arg)
    {
      return this.func.Invoke(arg);
    }
  }
  /// <summary>
  /// Wraps the curried "%s.%s" formatter used by fullName_of_type. Applying the first string yields
  /// a ClosureStringFunc1 over the partly applied formatter, and applying the second completes the
  /// text.
  /// </summary>
  [Serializable]
  internal class CurriedStringClosureA : FSharpFunc<string, FSharpFunc<string, string>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<string, string>> curriedFunc;

    internal CurriedStringClosureA(FSharpFunc<string, FSharpFunc<string, string>> curriedFunc)
    {
      this.curriedFunc = curriedFunc;
    }

    public override FSharpFunc<string, string> Invoke(string arg)
    {
      return new ClosureStringFunc1(this.curriedFunc.Invoke(arg));
    }
  }
  /// <summary>
  /// Second stage of CurriedStringClosureB; it forwards each call to the partly applied array
  /// formatter.
  /// </summary>
  [Serializable]
  internal class ClosureStringFunc2 : FSharpFunc<string, string>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, string> func;

    internal ClosureStringFunc2(FSharpFunc<string, string> func)
    {
      this.func = func;
    }

    public override string Invoke(string arg)
    {
      return this.func.Invoke(arg);
    }
  }
  /// <summary>
  /// Follows the same pattern as CurriedStringClosureA for the "%s [%s]" array format in
  /// GetDisplayTypeName, with ClosureStringFunc2 as the second stage.
  /// </summary>
  [Serializable]
  internal class CurriedStringClosureB : FSharpFunc<string, FSharpFunc<string, string>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<string, string>> curriedFunc;

    internal CurriedStringClosureB(FSharpFunc<string, FSharpFunc<string, string>> curriedFunc)
    {
      this.curriedFunc = curriedFunc;
    }

    public override FSharpFunc<string, string> Invoke(string arg)
    {
      return new ClosureStringFunc2(this.curriedFunc.Invoke(arg));
    }
  }
  /// <summary>
  /// Lets GetDisplayTypeName be passed to IOMisc.StringMany to name each tuple element.
  /// </summary>
  [Serializable]
  internal class DisplayTypeNameConverter : FSharpFunc<Type, string>
  {
    internal DisplayTypeNameConverter()
    {
    }

    public override string Invoke(Type t)
    {
      return Common.GetDisplayTypeName(t);
    }
  }
  /// <summary>
  /// Second stage of CurriedStringClosureC; it forwards each call to the partly applied
  /// generic-type formatter.
  /// </summary>
  [Serializable]
  internal class ClosureStringFunc3 : FSharpFunc<string, string>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, string> func;

    internal ClosureStringFunc3(FSharpFunc<string, string> func)
    {
      this.func = func;
    }

    public override string Invoke(string arg)
    {
      return this.func.Invoke(arg);
    }
  }
  /// <summary>
  /// Follows the same pattern as CurriedStringClosureA for the "%s&lt;%s&gt;" generic-type format
  /// in GetDisplayTypeName, with ClosureStringFunc3 as the second stage.
  /// </summary>
  [Serializable]
  internal class CurriedStringClosureC : FSharpFunc<string, FSharpFunc<string, string>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<string, string>> curriedFunc;

    internal CurriedStringClosureC(FSharpFunc<string, FSharpFunc<string, string>> curriedFunc)
    {
      this.curriedFunc = curriedFunc;
    }

    public override FSharpFunc<string, string> Invoke(string arg)
    {
      return new ClosureStringFunc3(this.curriedFunc.Invoke(arg));
    }
  }
  /// <summary>
  /// Lets GetFullTypeName be passed to IOMisc.StringMany to name generic arguments in
  /// GetDisplayTypeName.
  /// </summary>
  [Serializable]
  internal class TypeFullNameConverter : FSharpFunc<Type, string>
  {
    internal TypeFullNameConverter()
    {
    }

    public override string Invoke(Type t)
    {
      return Common.GetFullTypeName(t);
    }
  }
  /// <summary>
  /// Wraps GetDisplayTypeName as an F# function, making the same call as DisplayTypeNameConverter.
  /// </summary>
  [Serializable]
  internal class DisplayTypeNameFunction : FSharpFunc<Type, string>
  {
    internal DisplayTypeNameFunction()
    {
    }

    public override string Invoke(Type t)
    {
      return Common.GetDisplayTypeName(t);
    }
  }
  /// <summary>
  /// Second stage of CurriedStringClosureD; it forwards each call to the partly applied array
  /// formatter.
  /// </summary>
  [Serializable]
  internal class ClosureStringFunc4 : FSharpFunc<string, string>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, string> func;

    internal ClosureStringFunc4(FSharpFunc<string, string> func)
    {
      this.func = func;
    }

    public override string Invoke(string arg)
    {
      return this.func.Invoke(arg);
    }
  }
  /// <summary>
  /// Follows the same pattern as CurriedStringClosureA for the "%s [%s]" array format in
  /// GetClippedTypeName, with ClosureStringFunc4 as the second stage.
  /// </summary>
  [Serializable]
  internal class CurriedStringClosureD : FSharpFunc<string, FSharpFunc<string, string>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<string, string>> curriedFunc;

    internal CurriedStringClosureD(FSharpFunc<string, FSharpFunc<string, string>> curriedFunc)
    {
      this.curriedFunc = curriedFunc;
    }

    public override FSharpFunc<string, string> Invoke(string arg)
    {
      return new ClosureStringFunc4(this.curriedFunc.Invoke(arg));
    }
  }
  /// <summary>
  /// Lets GetClippedTypeName be passed to IOMisc.StringMany to name each tuple element.
  /// </summary>
  [Serializable]
  internal class ClippedTypeNameConverter : FSharpFunc<Type, string>
  {
    internal ClippedTypeNameConverter()
    {
    }

    public override string Invoke(Type t)
    {
      return Common.GetClippedTypeName(t);
    }
  }
  /// <summary>
  /// Wraps GetClippedTypeName as an F# function, making the same call as ClippedTypeNameConverter.
  /// </summary>
  [Serializable]
  internal class ClippedTypeNameFunction : FSharpFunc<Type, string>
  {
    internal ClippedTypeNameFunction()
    {
    }

    public override string Invoke(Type t)
    {
      return Common.GetClippedTypeName(t);
    }
  }
  /// <summary>
  /// Per-field test used by IsUnchangedByMapper. It captures the mapped type, the user predicate,
  /// the map of candidate types for the current pass, and the type t that owns the field.
  /// </summary>
  [Serializable]
  internal class PropertyTypeFilter : FSharpFunc<PropertyInfo, bool>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Type mtype;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<PropertyInfo, bool> userFilter;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpMap<string, Type> newTypes;
    public Type t;

    internal PropertyTypeFilter(Type mtype, FSharpFunc<PropertyInfo, bool> userFilter, FSharpMap<string, Type> newTypes, Type t)
    {
      this.mtype = mtype;
      this.userFilter = userFilter;
      this.newTypes = newTypes;
      this.t = t;
    }

    public override bool Invoke(PropertyInfo f)
    {
      Type type = f.PropertyType;
      // A field whose type is t itself passes. So a self-referencing record or union is not failed
      // by its own key in newTypes.
      if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(type, this.t))
        return true;
      // A field of type mtype that userFilter accepts fails the check, which makes the whole
      // owning type fail in IsUnchangedByMapper.
      if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Type>(type, this.mtype) && this.userFilter.Invoke(f))
        return false;
      // Otherwise a field fails only if its type's full name differs from t's and is still a key
      // of newTypes. This carries a failure from one candidate type to every candidate that holds
      // it as a field.
      return !(!string.Equals(type.FullName, this.t.FullName) && this.newTypes.ContainsKey(type.FullName));
    }
  }
  /// <summary>
  /// A union case passes when all its fields pass check1. A case with no fields passes.
  /// </summary>
  [Serializable]
  internal class UnionCaseFieldsFilter : FSharpFunc<UnionCaseInfo, bool>
  {
    public FSharpFunc<PropertyInfo, bool> check1;

    internal UnionCaseFieldsFilter(FSharpFunc<PropertyInfo, bool> check1)
    {
      this.check1 = check1;
    }

    public override bool Invoke(UnionCaseInfo uc)
    {
      return ArrayModule.ForAll<PropertyInfo>(this.check1, uc.GetFields());
    }
  }
  [Serializable]
  internal class ChangedTypeFilter : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<string, Type, bool>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Type mtype;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<PropertyInfo, bool> userFilter;
    public FSharpMap<string, Type> newTypes;

    internal ChangedTypeFilter(Type mtype, FSharpFunc<PropertyInfo, bool> userFilter, FSharpMap<string, Type> newTypes)
    {
      this.mtype = mtype;
      this.userFilter = userFilter;
      this.newTypes = newTypes;
    }

    /// <summary>
    /// The map key is ignored and only the Type is judged. Because of the negation, the map filter
    /// keeps exactly the entries for which IsUnchangedByMapper is false.
    /// </summary>
    public override bool Invoke(string _arg1, Type t)
    {
      return !Common.IsUnchangedByMapper(this.mtype, this.userFilter, this.newTypes, t);
    }
  }
  /// <summary>
  /// Takes the Type out of a (key, Type) pair so GetFilteredTypes can return a plain list of types.
  /// </summary>
  [Serializable]
  internal class TupleItem2Selector : FSharpFunc<Tuple<string, Type>, Type>
  {
    internal TupleItem2Selector()
    {
    }

    public override Type Invoke(Tuple<string, Type> tuple)
    {
      return tuple.Item2;
    }
  }
  [Serializable]
  internal partial class TypeToNamedTupleFunc : FSharpFunc<Type, Tuple<string, Type>>
  {
    internal TypeToNamedTupleFunc()
    {
    }
  }
}
}
}
