/*
 * Generates F# source text for a fold function called `name` over type `t` and writes it to `w`.
 * `OutputCode` first reduces `newTypes` with `Common.RemoveIdenticalTypes`. If no types remain, it
 * writes a one-line fold that just returns the state. Otherwise it names each remaining type
 * `fold_<index>` in a shared dictionary and emits one mutually recursive helper per type. Each
 * helper threads the state `s` through the fields that need folding: fields of `mtype` accepted by
 * `userFilter` go to the user folder, and fields whose type has a helper go to that helper.
 * `GetUnionCasesAndFields` supplies the union cases and fields that the union helpers match on.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;
using System.IO;
using System.Reflection;

namespace CyteNia.EmitFSharp
{
    public static class Fold
    {
        /// <summary>
        /// Pairs each union case of `t` with the properties returned by its `GetFields`, in case
        /// order.
        /// </summary>
        public static Tuple<UnionCaseInfo, PropertyInfo[]>[] GetUnionCasesAndFields(Type t)
        {
            UnionCaseInfo[] ucs = FSharpType.GetUnionCases(t, null);
            
            if (ucs == null)
            {
                throw new ArgumentNullException("array");
            }

            int num_of_ucs = ucs.Length;

            var ucsAndFields = new Tuple<UnionCaseInfo, PropertyInfo[]>[num_of_ucs];

            for (int i = 0; i < num_of_ucs; i++)
            {
                ucsAndFields[i] = new Tuple<UnionCaseInfo, PropertyInfo[]> (ucs[i], ucs[i].GetFields());
            }

            return ucsAndFields;
        }

        public static void OutputCode(string name, FSharpList<Type> newTypes, Type t, Type mtype, FSharpFunc<PropertyInfo, bool> userFilter, FSharpOption<string> folderOption, FSharpOption<string> stateOption, TextWriter w)
        {
            var newTypes2 = Common.RemoveIdenticalTypes(mtype, userFilter, newTypes);

            // An empty F# list has a null `TailOrNull`, so this branch runs when no type needs a
            // helper and the emitted fold returns the state without looking at `arg`.
            if (newTypes2.TailOrNull == null)
            {
                // A null `FSharpOption` is `None`. Without a folder option the emitted function
                // takes `fold_it` as a parameter; with one, that parameter is left out.
                if (folderOption == null)
                {
                    if (stateOption == null)
                    {
                        w.WriteLine("let {0} fold_it s arg = s", name);
                    }
                    else
                    {
                        string state_param = stateOption.Value;

                        // With a fixed state expression, the function takes no `s` and returns
                        // that expression.
                        w.WriteLine("let {0} fold_it arg = {1}", name, state_param);
                    }
                }
                else
                {
                    string folder_param = folderOption.Value;

                    if (stateOption == null)
                    {
                        w.WriteLine("let {0} s arg = s", name);
                    }
                    else
                    {
                        string state_param = stateOption.Value;
                        string folder_param2 = folderOption.Value;

                        w.WriteLine("let {0} arg = {1}", name, state_param);
                    }
                }
            }
            else
            {
                // Each type is mapped to its helper name, e.g. `[A; B list]` gives `A→fold_0` and
                // `B list→fold_1`. `Add` throws on a duplicate type, so the list must be free of
                // repeats.
                var map = new Dictionary<Type, string>();

                ListModule.IterateIndexed(FSharpFunc<int, FSharpFunc<Type, Unit>>.FromConverter(index => FSharpFunc<Type, Unit>.FromConverter(t2 => {
                    map.Add(t2, "fold_" + index);
                    return null;
                })), newTypes2); 

                string fold_it;

                if (folderOption == null)
                {
                    fold_it = "fold_it";
                }
                else
                {
                    fold_it = folderOption.Value;
                }

                // For field index `i`, writes `let s = F s ai in `, where `F` is the user folder
                // or the field type's helper. Fields that match neither write nothing and are
                // skipped.
                var writeFold_of_argument = FSharpFunc<int, FSharpFunc<PropertyInfo, Unit>>.FromConverter(i => {

                    return FSharpFunc<PropertyInfo, Unit>.FromConverter(f =>
                    {
                        if (((f.PropertyType == mtype) && userFilter.Invoke(f)))
                        {
                            w.Write("let s = {0} s a{1} in ", fold_it, i);
                        }
                        else if (map.ContainsKey(f.PropertyType))
                        {
                            w.Write("let s = {0} s a{1} in ", map[f.PropertyType], i);
                        }
                        return (Unit)null;
                    });
                });

                var writeFold_of_T = FSharpFunc<int, FSharpFunc<Type, Unit>>.FromConverter(i => FSharpFunc<Type, Unit>.FromConverter(t2 => {
                    
                    // The first helper opens with `let rec` and the rest with `and`, so helpers
                    // can call each other in any order.
                    w.Write("  {0} ", (i == 0) ? "let rec" : "and");

                    var writeFold_of_type = FSharpFunc<Type, Unit>.FromConverter(t3 => {
                        
                        if (Common.is_FSharpList(t3))
                        {
                            // Delegates to `List.fold` with the element type's helper. The element
                            // type must be in `map`, or the indexer throws `KeyNotFoundException`.
                            w.WriteLine("{0} s xs = (* F# list *) List.fold {1} s xs", map[t3], map[t3.GetGenericArguments()[0]]);

                            return (Unit)null;
                        }

                        if (Common.is_FSharpOption(t3))
                        {
                            w.WriteLine("{0} s xs = (* F# option *) Option.fold {1} s xs", map[t3], map[t3.GetGenericArguments()[0]]);
                            
                            return (Unit)null;
                        }

                        if (Microsoft.FSharp.Reflection.FSharpType.IsRecord(t3, null))
                        {
                            var fs = Microsoft.FSharp.Reflection.FSharpType.GetRecordFields(t3, null);

                            // Writes a record pattern binding each field to `a0`, `a1`, and so on.
                            // For `R = {X:int; Y:M}` with `M` as `mtype` and Y accepted, this
                            // gives `fold_k s ( { X=a0; Y=a1 } : R ) = let s = fold_it s a1 in s`.
                            Common.WriteList(w, map[t3] + " s ( { ", "; ", " } : " + Common.FSharpTypeName(t3) + " ) = ", fs.Length, FSharpFunc<int, string>.FromConverter(i2 => { return fs[i2].Name + "=a" + i2; }));

                            ArrayModule.IterateIndexed(writeFold_of_argument, fs);

                            w.WriteLine("s");

                            return (Unit)null;
                        }

                        if (Microsoft.FSharp.Reflection.FSharpType.IsUnion(t3, null))
                        {
                            w.WriteLine("{0} s = function", map[t3]);

                            // The case qualifier is the type's CLR name, except that the option
                            // type is written as `Option`.
                            string num_of_T = (string.Equals(t3.Name, "FSharpOption`1")) ? "Option" : t3.Name;

                            bool matches_ended = false;

                            var union_cases_and_fields = GetUnionCasesAndFields(t3);
                            
                            foreach (var one_case_and_fields in union_cases_and_fields)
                            {
                                var one_case = one_case_and_fields.Item1;
                                var fs = one_case_and_fields.Item2;

                                // A case gets its own arm only when at least one field needs
                                // folding. Other cases set the flag so that one wildcard arm
                                // returning `s` is written after all the arms.
                                if (ArrayModule.Exists(FSharpFunc<PropertyInfo, bool>.FromConverter(f => { return (map.ContainsKey(f.PropertyType)) || ((f.PropertyType == mtype) && userFilter.Invoke(f)); }), fs))
                                {
                                    Common.WriteList(w, "    | " + num_of_T + "." + one_case.Name + "(", ",", ") -> ", fs.Length, FSharpFunc<int, string>.FromConverter(i2 => { return "a" + i2; }));

                                    ArrayModule.IterateIndexed(writeFold_of_argument, fs);

                                    w.WriteLine("s");
                                }
                                else
                                {
                                    matches_ended = true;
                                }
                            }

                            if (matches_ended)
                            {
                                w.WriteLine("    | _ -> s");
                            }

                            return (Unit)null;
                        }

                        // Types that are not lists, options, records or unions are passed whole to
                        // the folder.
                        w.WriteLine("{0} s (arg:{1}) = {2} s arg", map[t3], Common.FSharpTypeName(t3), fold_it);

                        return (Unit)null;
                    });

                    writeFold_of_type.Invoke(t2);
                    
                    return (Unit)null;
                }));

                // The `fold_it` parameter is added only when no folder name was given, matching
                // how the `fold_it` variable was chosen above.
                w.WriteLine("let {0}{1} =", name, (folderOption == null) ? " fold_it" : "");

                ListModule.IterateIndexed(writeFold_of_T, newTypes2); 
                
                if (stateOption != null)
                {
                    string state_param = stateOption.Value;

                    // The entry lambda starts at `t`'s helper, so `t` must be among the kept types
                    // or `map[t]` throws.
                    w.WriteLine("  fun arg -> {0} {1} arg", map[t], state_param);
                }
                else
                {
                    w.WriteLine("  fun s arg -> {0} s arg", map[t]);
                }
            }

            // Adds blank lines after the emitted definition to separate it from the next output.
            w.WriteLine("\n");
        }
    }
}
