/*
 * Holds shared static state that pairs System.Type values with strings in several shapes: an array
 * and an F# list of tuples, dictionaries, an enumerator over the pairs, F# functions from a type
 * to a string, and an integer counter.
 */
namespace App.TypeNames
{


    internal static partial class TypeNameTables
    {
        /// <summary>
        /// Readonly fixes only the array reference, which can be set just in a static initializer
        /// or constructor; its elements can still be replaced.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Tuple<global::System.Type, string>[] TypeNamePairs;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Collections.Generic.IDictionary<global::System.Type, string> TypeNameMap;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Collections.FSharpList<global::System.Tuple<global::System.Type, string>> TypeNameList;
        /// <summary>
        /// Entries can still be added or removed despite readonly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Collections.Generic.Dictionary<global::System.Type, string> TypeNameCache;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Collections.Generic.Dictionary<global::System.Type, string> TypeNameLookup;
        /// <summary>
        /// An enumerator has one cursor, so every reader of this field advances the same position.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::System.Collections.Generic.IEnumerator<global::System.Tuple<global::System.Type, string>> TypeNameEnumerator;
        /// <summary>
        /// C# callers run this through Invoke, as in TypeNameFormatter.Invoke(type).
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string> TypeNameFormatter;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, string> TypeNameResolver;
        /// <summary>
        /// Unlike the other fields, this one is not readonly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int NameCounter;
    }//--- TypeNameTables

}//--- App.TypeNames
