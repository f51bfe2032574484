/*
 * Generates F# source that converts values of a type to and from DataFormats.JSON values.
 * WriteUnparser and WriteParser both go through Write, which collects the types reachable from the
 * root, keeps those that Kind classifies, numbers them and emits one mutually recursive function
 * per type. Encoder or Decoder builds each function body and looks up every element or field type
 * through a name function passed in by Write. The generated bodies call helpers such as
 * JSONcheck_arity and JSONtag_of_Value, which only ModulePrelude defines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;

namespace CyteNia.EmitFSharp
{
    /// <summary>
    /// Writes F# encoders to and decoders from DataFormats.JSON values for a type and every type
    /// reachable from it. A union case is "Tag" (no fields) or ["Tag", f1, ...], a record an object
    /// keyed by field name, a tuple, list or array an array, an option [] or [x].
    /// </summary>
    public static class JSONio
    {
        /// <summary>
        /// JSONcheck_arity accepts a bare string only when the case has no fields; otherwise it
        /// needs an array of n + 1 items, the tag plus n fields, so a two-field case needs length
        /// 3. JSONcheck_length rejects a string even when n is 0.
        /// </summary>
        public static readonly string ModulePrelude = string.Join("\n",
            "open type DataFormats.JSON",
            "let JSONvalue_of_string (x:string) = Value.String0 x",
            "let JSONvalue_of_int (x:int) = Value.BigInt(bigint x)",
            "let JSONvalue_of_int64 (x:int64) = Value.BigInt(bigint x)",
            "let JSONvalue_of_bigint (x:bigint) = Value.BigInt x",
            "let JSONvalue_of_float (x:float) = Value.Double x",
            "let string_of_JSONvalue (v:Value) = String0_of_Value v",
            "let int_of_JSONvalue (v:Value) = Int32_of_Value v",
            "let int64_of_JSONvalue (v:Value) = Int64_of_Value v",
            "let bigint_of_JSONvalue (v:Value) = BigInt_of_Value v",
            "let float_of_JSONvalue (v:Value) = Double_of_Value v",
            "let JSONtag_of_Value (v:Value) = if v.IsString then String_of_Value v else String_of_Value v.[0]",
            "let JSONcheck_arity (name:string) (v:Value) (n:int) =",
            "  if not (v.IsString && n = 0 || v.Length = n + 1) then",
            "    failwithf \"parse error %s: wrong arity: got %d expected %d (%A)\" name (v.Length - 1) n v",
            "let JSONcheck_length (name:string) (v:Value) (n:int) =",
            "  if v.IsString || v.Length <> n then failwithf \"parse error %s: wrong length, expected %d (%A)\" name n v",
            "");

        public static void WriteUnparser(string name, Type t, TextWriter w) => Write(name, t, w, true);

        public static void WriteParser(string name, Type t, TextWriter w) => Write(name, t, w, false);

        /// <summary>
        /// One function per non-builtin type, all in one recursive group named name_0, name_1, ...
        /// (in full-name order), then name itself applied to t.
        /// </summary>
        static void Write(string name, Type t, TextWriter w, bool encode)
        {
            // Kind is null for builtin types such as int or string, so they get no generated
            // function. The ordinal sort makes the numbering depend only on the set of types: with
            // name "enc" and sorted types A, B, A becomes enc_0 and B becomes enc_1.
            Type[] types = Common.CollectTypes(t).Where(x => Kind(x) != null)
                                                 .OrderBy(x => x.FullName, StringComparer.Ordinal).ToArray();
            var map = new Dictionary<Type, string>();
            for (int i = 0; i < types.Length; i++)
                map.Add(types[i], name + "_" + i);
            // A type outside the group resolves to a converter named after its F# name, e.g. int
            // gives "JSONvalue_of_int" when encoding and "int_of_JSONvalue" when decoding, which
            // matches the prelude helpers for string, int, int64, bigint and float.
            Func<Type, string> f = x => map.TryGetValue(x, out string s) ? s
                : encode ? "JSONvalue_of_" + Common.FSharpTypeName(x) : Common.FSharpTypeName(x) + "_of_JSONvalue";
            w.WriteLine("let {0} =", name);
            for (int i = 0; i < types.Length; i++)
            {
                Type u = types[i];
                string tn = Common.FSharpTypeName(u);
                // The first function opens with "let rec" and the rest with "and", so every
                // function can call any other whatever order they reference each other in. When
                // the root is builtin, no group is written and the last line only wraps its
                // converter.
                w.Write(i == 0 ? "  let rec " : "  and ");
                if (encode)
                    w.WriteLine("{0} (x:{1}) : Value =", map[u], tn);
                else
                    w.WriteLine("{0} (v:Value) : {1} =", map[u], tn);
                w.WriteLine(encode ? Encoder(u, f) : Decoder(u, f));
            }
            // The group stays local to the outer let, and name is bound to a lambda that applies
            // the root's function; the decoder also gets a type annotation on its result.
            w.WriteLine(encode ? "  fun (x:{0}) -> {1} x\n" : "  fun (v:Value) -> ({1} v : {0})\n", Common.FSharpTypeName(t), f(t));
        }

        /// <summary>
        /// Arrays, lists and options are tested before records and unions, because F# list and
        /// option are unions themselves and would otherwise get the generic union form.
        /// </summary>
        static string Kind(Type t) =>
            t.IsArray ? "array" : Common.is_FSharpList(t) ? "list" : Common.is_FSharpOption(t) ? "option"
            : FSharpType.IsTuple(t) ? "tuple" : FSharpType.IsRecord(t, null) ? "record" : FSharpType.IsUnion(t, null) ? "union" : null;

        /// <summary>
        /// "; " is the separator F# uses between array and record elements.
        /// </summary>
        static string Args(int n, Func<int, string> g) => string.Join("; ", Enumerable.Range(0, n).Select(g));

        static string Encoder(Type t, Func<Type, string> f)
        {
            switch (Kind(t))
            {
                case "array": return "    Value.Array(Array.map " + f(t.GetElementType()) + " x)";
                case "list": return "    Value.Array(List.toArray (List.map " + f(t.GetGenericArguments()[0]) + " x))";
                case "option": return "    match x with None -> Value.Array [||] | Some a -> Value.Array [| " + f(t.GetGenericArguments()[0]) + " a |]";
                case "tuple":
                    Type[] es = FSharpType.GetTupleElements(t);
                    // The tuple is destructured into a0, a1, ..., and each part is encoded by its
                    // own element function.
                    return "    let (" + string.Join(",", Enumerable.Range(0, es.Length).Select(i => "a" + i)) + ") = x in Value.Array [| "
                        + Args(es.Length, i => f(es[i]) + " a" + i) + " |]";
                case "record":
                    PropertyInfo[] fs = FSharpType.GetRecordFields(t, null);
                    return "    Value.Assoc [| " + Args(fs.Length, i => "(\"" + fs[i].Name + "\", " + f(fs[i].PropertyType) + " x." + fs[i].Name + ")") + " |]";
                default:
                    var sb = new StringWriter();
                    sb.Write("    match x with");
                    foreach (UnionCaseInfo uc in FSharpType.GetUnionCases(t, null))
                    {
                        PropertyInfo[] ps = uc.GetFields();
                        // A case with no fields becomes Value.String of its name; a case Foo with
                        // two fields becomes Value.Array [| Value.String "Foo"; f a0; f a1 |].
                        sb.Write("\n    | {0}.{1}{2} -> ", Common.UnionCaseQualifier(t), uc.Name, CyteNia.Aux.IOMisc.string_aI("(", ")", ps.Length));
                        sb.Write(ps.Length == 0 ? "Value.String \"" + uc.Name + "\""
                            : "Value.Array [| Value.String \"" + uc.Name + "\"; " + Args(ps.Length, i => f(ps[i].PropertyType) + " a" + i) + " |]");
                    }
                    return sb.ToString();
            }
        }

        static string Decoder(Type t, Func<Type, string> f)
        {
            string tn = Common.FSharpTypeName(t);
            switch (Kind(t))
            {
                case "array": return "    MappedArray_of_Value(" + f(t.GetElementType()) + ", v)";
                case "list": return "    List.ofArray (MappedArray_of_Value(" + f(t.GetGenericArguments()[0]) + ", v))";
                // An empty array decodes to None; otherwise element 0 is decoded into Some.
                case "option": return "    if v.Length = 0 then None else Some(" + f(t.GetGenericArguments()[0]) + " v.[0])";
                case "tuple":
                    Type[] es = FSharpType.GetTupleElements(t);
                    // The length is checked before elements are read by index.
                    return "    JSONcheck_length \"" + tn + "\" v " + es.Length + "; (" + string.Join(", ", Enumerable.Range(0, es.Length).Select(i => f(es[i]) + " v.[" + i + "]")) + ")";
                case "record":
                    PropertyInfo[] fs = FSharpType.GetRecordFields(t, null);
                    return "    ({ " + Args(fs.Length, i => fs[i].Name + " = " + f(fs[i].PropertyType) + " v.[\"" + fs[i].Name + "\"]") + " } : " + tn + ")";
                default:
                    var sb = new StringWriter();
                    // JSONtag_of_Value takes the tag from a bare string or from element 0 of an
                    // array, so both union forms reach the same match.
                    sb.Write("    match JSONtag_of_Value v with");
                    foreach (UnionCaseInfo uc in FSharpType.GetUnionCases(t, null))
                    {
                        PropertyInfo[] ps = uc.GetFields();
                        // Fields are read from v.[1] on, because v.[0] holds the tag; for a
                        // two-field case the arity check needs length 3 before the reads.
                        sb.Write("\n    | \"{0}\" -> JSONcheck_arity \"{1}.{0}\" v {2}; {3}.{0}", uc.Name, tn, ps.Length, Common.UnionCaseQualifier(t));
                        if (ps.Length > 0)
                            sb.Write("(" + string.Join(", ", Enumerable.Range(0, ps.Length).Select(i => f(ps[i].PropertyType) + " v.[" + (i + 1) + "]")) + ")");
                    }
                    // Any other tag falls to this arm, which fails and names the type and the tag.
                    sb.Write("\n    | s -> failwithf \"unknown constructor: {0}.%s (%A)\" s v", tn);
                    return sb.ToString();
            }
        }
    }
}
