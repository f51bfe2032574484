/*
 * Writes the body of each helper definition in the F# mapping code that OutputCode emits, one type
 * at a time. WriteType looks up the helper's name (m0, m1, ...) in the shared map from type to
 * name. For a union it emits a match with one arm per case through WriteUnionCase, for a record a
 * record expression, and for any other type a stub. A field is wrapped in a call to the user
 * function m when its type is mtype and userFilter accepts it. Otherwise it is wrapped in the
 * helper for its type when the map holds one, or else left as is.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;

using CyteNia.Aux;

using TDictionary = System.Collections.Generic.Dictionary<System.Type,string>;
using TWriteAction = Microsoft.FSharp.Core.FSharpFunc<System.IO.TextWriter, Microsoft.FSharp.Core.Unit>;

namespace CyteNia.EmitFSharp
{
    public static partial class Map
    {
                    
        /// <summary>
        /// Writes one match arm for case uc, or raises the shared incomplete flag when no field
        /// holds a value to map, so the caller can add a catch-all arm. A case with no fields has
        /// nothing to check and always sets the flag. Arms are built from writeMapIthUCfield, which
        /// gets each field's index for its binding name.
        /// </summary>
        static void WriteUnionCase(Type mtype, FSharpFunc<PropertyInfo, bool> userFilter, TextWriter w, TDictionary map, FSharpFunc<int, FSharpFunc<PropertyInfo, FSharpFunc<TextWriter, Unit>>> writeMapIthUCfield, string tName, FSharpRef<bool> incomplete, Microsoft.FSharp.Reflection.UnionCaseInfo uc){
            var fs = uc.GetFields();
            if (ArrayModule.Exists(FSharpFunc<PropertyInfo, bool>.FromConverter(
                    (PropertyInfo f) => 
                                       map.ContainsKey(f.PropertyType) || 
                                        f.PropertyType.Equals(mtype) && userFilter.Invoke(f)), fs))
            {
                TWriteAction writeFields = TWriteAction.FromConverter(writer =>
                {
                    IOMisc.WriteManyI_to<PropertyInfo, TextWriter>("(", ",", ")", writeMapIthUCfield, fs, writer);
                    return null;
                });
                // For a case named C with two fields, this gives an arm such as "| T.C(a0,a1) ->
                // T.C(m(a0),a1)". Here T is the name from Common.UnionCaseQualifier, which can
                // differ from the annotation name.
                PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<TWriteAction, Unit>>>>>>, TextWriter, Unit, Unit>(@"      | %s.%s%s -> %s.%s%t"))
                    .Invoke(tName).Invoke(uc.Name).Invoke(IOMisc.string_aI("(", ")", fs.Length)).Invoke(tName).Invoke(uc.Name)
                    .Invoke(writeFields);
            }
            else{
                // Skipped cases still need a match, and WriteType covers all of them with one
                // pass-through arm.
                incomplete.contents = true;
            }
        }

        static void WriteType(Type mtype, FSharpFunc<PropertyInfo, bool> userFilter, TextWriter w, TDictionary map, Type t)
        {
            string tname = Common.fsharpTypeName_of_Type.Invoke(t);
            // Every type passed here must already have a helper name. Otherwise an Exception is
            // thrown with the message "record not contained" followed by the type name.
            if(!map.ContainsKey(t)){
                PrintfModule.PrintFormatToStringThen
                (
                    FSharpFunc<string, Unit>.FromConverter(message => { throw new Exception(message); }),
                    new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit>(@"record not contained %s")
                ).Invoke(tname);
            }
            else
            if (FSharpType.IsUnion(t, null))
            {
                FSharpFunc<int, FSharpFunc<PropertyInfo, FSharpFunc<TextWriter, Unit>>> writeMapIthUCfield 
                  = FSharpFunc<int, FSharpFunc<PropertyInfo, FSharpFunc<TextWriter, Unit>>>.FromConverter(i =>
                    FSharpFunc<PropertyInfo, FSharpFunc<TextWriter, Unit>>.FromConverter(f =>
                    FSharpFunc<TextWriter, Unit>.FromConverter(writer =>  
                    {
                        Type t2 = f.PropertyType;
                        // The user function is checked first, so a field of type mtype that
                        // userFilter accepts calls m even when mtype also has a helper, and one it
                        // rejects falls to the map lookup. For index 2 this writes m(a2), m1(a2)
                        // or a2.
                        if (t2.Equals(mtype) && userFilter.Invoke(f)) 
                        {
                            return PrintfModule.PrintFormatToTextWriter(writer, new PrintfFormat<FSharpFunc<string, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit>("%s(a%d)")).Invoke("m").Invoke(i);
                        }
                        else if (map.ContainsKey(t2)) 
                        {
                            return PrintfModule.PrintFormatToTextWriter(writer, new PrintfFormat<FSharpFunc<string, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit>("%s(a%d)")).Invoke(map[t2]).Invoke(i);
                        }
                        else return PrintfModule.PrintFormatToTextWriter(writer, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit>("a%d")).Invoke(i);
                    })));
                PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit>("%s(x:%s) =")).Invoke(map[t]).Invoke(tname);
                PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<Unit, TextWriter, Unit, Unit>("    match x with"));
                string tI = Common.UnionCaseQualifier(t);
                // The flag is a ref cell so that WriteUnionCase can set it across calls.
                FSharpRef<bool> incomplete = new FSharpRef<bool>(false);
                foreach(var uc in FSharpType.GetUnionCases(t, null))
                {
                    WriteUnionCase(mtype, userFilter, w, map, writeMapIthUCfield, tI, incomplete, uc);
                }
                // One trailing "| x -> x" returns unchanged every case that got no arm of its own.
                if(incomplete.contents){
                    PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<Unit, TextWriter, Unit, Unit>(@"      | x -> x"));
                }
            }
            else
            if (FSharpType.IsRecord(t, null)) 
            {
                var fields = FSharpType.GetRecordFields(t, null);
                FSharpFunc<PropertyInfo, FSharpFunc<TextWriter, Unit>> write1 = FSharpFunc<PropertyInfo, FSharpFunc<TextWriter, Unit>>.FromConverter(f =>
                    FSharpFunc<TextWriter, Unit>.FromConverter(writer => 
                    {
                         // Fields that match neither test write nothing here.
                         if (f.PropertyType.Equals(mtype) && userFilter.Invoke(f))
                         {
                             PrintfModule.PrintFormatToTextWriter(writer, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit>("%s=%s(x.%s)")).Invoke(f.Name).Invoke("m").Invoke(f.Name);
                         }
                         else if (map.ContainsKey(f.PropertyType))
                         {
                             PrintfModule.PrintFormatToTextWriter(writer, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit>("%s=%s(x.%s)")).Invoke(f.Name).Invoke(map[f.PropertyType]).Invoke(f.Name);
                         }
                         return (Unit)null;
                    }));
                // xs keeps the fields for which Map.filter_iterating is false, and only these are
                // written into the record expression.
                var xs = ArrayModule.Filter(FSharpFunc<PropertyInfo, bool>.FromConverter(
                                (PropertyInfo x) => !Map.filter_iterating(mtype, userFilter, map, x)), fields);
                // When filter_iterating dropped any field, the expression uses copy-and-update
                // syntax from x, so the dropped fields keep their values.
                string withPart = xs.Length != fields.Length ? " x with" : "";
                PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<TWriteAction, Unit>>>>>, TextWriter, Unit, Unit>("%s(x:%s) : %s = {%s%t}"))
                    .Invoke(map[t]).Invoke(tname).Invoke(tname).Invoke(withPart)
                    .Invoke(TWriteAction.FromConverter(writer =>
                    {
                        IOMisc.WriteMany_to<PropertyInfo, TextWriter>(" ", "; ", " ", write1, xs, writer);
                        return null;
                    }));
            }
            else
            {
                // A type that is neither a union nor a record gets a definition whose body is the
                // bare name not_implemented.
                PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit>("%s (arg:%s) = not_implemented")).Invoke(map[t]).Invoke(tname);
            }
        }
    }
}
