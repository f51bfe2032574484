/*
 * Holds one shared item-identifier accumulator closure, built once when the class is first used,
 * plus a static counter field.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Assembler {
  internal static class ParserRegistry {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly FSharpFunc<FSharpList<X64instr.Id>, FSharpFunc<Ast.Item, FSharpList<X64instr.Id>>> Accumulator;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static int Counter;
    static ParserRegistry() {
        Accumulator = new AstIO.ItemListAccumulator();
    }
  }
}
