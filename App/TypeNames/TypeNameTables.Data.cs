/*
 * Fills the F# keyword type-name tables once, in the static constructor: the pairs array is the
 * single source, and the map, list, cache, lookup and enumerator are all built from it, so a type
 * added to the pairs reaches every table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using CyteNia.EmitFSharp;

namespace App.TypeNames
{
    /// <summary>
    /// The tables' contents: the .NET types that F# source names with a keyword, and the name
    /// functions built on them.
    /// </summary>
    internal static partial class TypeNameTables
    {
        static TypeNameTables()
        {
            TypeNamePairs = new Tuple<Type, string>[] {
                new(typeof(bool), "bool"), new(typeof(char), "char"), new(typeof(string), "string"),
                new(typeof(sbyte), "sbyte"), new(typeof(byte), "byte"), new(typeof(short), "int16"),
                new(typeof(ushort), "uint16"), new(typeof(int), "int"), new(typeof(uint), "uint32"),
                new(typeof(long), "int64"), new(typeof(ulong), "uint64"), new(typeof(float), "float32"),
                new(typeof(double), "float"), new(typeof(decimal), "decimal"), new(typeof(BigInteger), "bigint"),
                new(typeof(Unit), "unit"), new(typeof(object), "obj"),
            };
            // ToDictionary throws on a repeated type, so each type may appear only once among the
            // pairs.
            TypeNameMap = TypeNamePairs.ToDictionary(p => p.Item1, p => p.Item2);
            TypeNameList = ListModule.OfArray(TypeNamePairs);
            // The cache and the lookup get their own copies of the map's entries, so adding to one
            // leaves the map and the other unchanged.
            TypeNameCache = new Dictionary<Type, string>(TypeNameMap);
            TypeNameLookup = new Dictionary<Type, string>(TypeNameMap);
            // The single shared enumerator starts before the first pair, so MoveNext must be
            // called before Current.
            TypeNameEnumerator = ((IEnumerable<Tuple<Type, string>>)TypeNamePairs).GetEnumerator();
            TypeNameFormatter = new Common.DisplayTypeNameFunction();
            TypeNameResolver = new Common.ClippedTypeNameFunction();
        }
    }
}
