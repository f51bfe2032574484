using System;
using System.Reflection;
using Microsoft.FSharp.Core;

using TDictionary = System.Collections.Generic.Dictionary<System.Type,string>;

namespace CyteNia.EmitFSharp
{
    public static partial class Map
    {
        /// <summary>
        /// True for a record field that the generated mapper leaves alone: neither the chosen type
        /// accepted by userFilter nor a type with a mapper of its own in map.
        /// </summary>
        static bool filter_iterating(Type mtype, FSharpFunc<PropertyInfo, bool> userFilter, TDictionary map, PropertyInfo f)
        {
            return !(f.PropertyType.Equals(mtype) && userFilter.Invoke(f)) && !map.ContainsKey(f.PropertyType);
        }
    }
}
