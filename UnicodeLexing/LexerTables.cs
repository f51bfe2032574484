/*
 * Declares a partial static class of lexer table fields, each hidden from debugger variable
 * windows by DebuggerBrowsable set to Never.
 */
using System.Diagnostics;

namespace UnicodeLexing
{
    internal static partial class LexerTables
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[][] CategoryRanges;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly ushort[] CategoryIndex;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Text.Lexing.UnicodeTables CategoryTables;

        /// <summary>
        /// Unlike the other three fields, RangeCount is not readonly, so it can still be reassigned
        /// after type initialization.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int RangeCount;
    }
}
