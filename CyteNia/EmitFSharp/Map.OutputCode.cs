/*
 * Emits F# source text for a function that applies a user function m to every mtype value found
 * inside a value of type t. When Common.RemoveIdenticalTypes leaves no types, the output is an
 * identity function. Otherwise each remaining type gets a helper named by its index, and WriteType
 * writes these as one let rec ... and group. A lambda that calls t's helper closes the group.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;

using CyteNia.Aux;

using TTypeList = Microsoft.FSharp.Collections.FSharpList<System.Type>;
using TDictionary = System.Collections.Generic.Dictionary<System.Type,string>;

namespace CyteNia.EmitFSharp
{
	public static partial class Map
	{        
        /// <summary>
        /// Tells F# callers that the six parameters are separate curried arguments.
        /// </summary>
        [CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1, 1 })]
        public static void OutputCode(string name, TTypeList newTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter, TextWriter w)
        {            
            TTypeList lst = Common.RemoveIdenticalTypes(mtype, userFilter, newTypes);
            // TailOrNull is null only for the empty list, so this branch runs when no types are
            // left to visit.
            if (lst.TailOrNull == null)
            {
                PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>, TextWriter, Unit, Unit>("let %s %s (x:%s) = x"))
                    .Invoke(name).Invoke("m").Invoke(Common.FSharpTypeName(t));
            }
            else
            {
                // Names come from list order, so with three types the second one is named m1.
                // WriteType reads this map, so it must be full before any definition is written.
                var map = new TDictionary();
                ListModule.IterateIndexed
                (
                        FSharpFunc<int, FSharpFunc<Type, Unit>>.FromConverter(i => FSharpFunc<Type, Unit>.FromConverter(newType =>
                        {
                            map.Add(newType, PrintfModule.PrintFormatToStringThen(new PrintfFormat<FSharpFunc<int, string>, Unit, string, string>("m%d")).Invoke(i));
                            return null;
                        })),
                        lst
                );

                PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, Unit>>>>, TextWriter, Unit, Unit>("let %s (%s : %s -> %s) ="))
                    .Invoke(name).Invoke("m").Invoke(Common.FSharpTypeName(mtype)).Invoke(Common.FSharpTypeName(mtype)); 
                ListModule.IterateIndexed
                (
                        FSharpFunc<int, FSharpFunc<Type, Unit>>.FromConverter(i => FSharpFunc<Type, Unit>.FromConverter(newType =>
                        {
                            // The first definition opens the recursive group and the rest join it,
                            // so the helpers can call one another.
                            PrintfModule.PrintFormatToTextWriter(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit>("  %s ")).Invoke(i == 0 ? "let rec" : "and");
                            WriteType(mtype, userFilter, w, map, newType);
                            return null;
                        })),
                        lst
                );                
                // map[t] throws when t is not among the listed types.
                PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<FSharpFunc<string, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit>("  fun(x:%s) -> %s(x)"))
                    .Invoke(Common.FSharpTypeName(t)).Invoke(map[t]);
            }
            // The format holds a newline and the call adds another, which leaves a blank line
            // after the function.
            PrintfModule.PrintFormatLineToTextWriter(w, new PrintfFormat<Unit, TextWriter, Unit, Unit>("\n"));
        }        
    }
}
