/*
 * Holds shared static state: a switch starting false, a six-entry table pairing 64-bit registers
 * with positions 1 to 6, and an argument counter starting at zero.
 */
using System;
using Microsoft.FSharp.Core;

namespace Compiler.Backend {
  static class ArgumentRegisterTable
  {
    /// <summary>
    /// Wrapped in FSharpRef so callers share one mutable cell.
    /// </summary>
    internal static readonly FSharpRef<bool> Enabled = new FSharpRef<bool> (false);
    /// <summary>
    /// Positions start at 1, so each entry's number is its array index plus one.
    /// </summary>
    internal static readonly Tuple<X64instr.R64,Int32>[] ArgumentRegisterOrder = new [] {
      new Tuple<X64instr.R64,Int32> (X64instr.R64.NewQ (7), 1),
      new Tuple<X64instr.R64,Int32> (X64instr.R64.NewQ (6), 2),
      new Tuple<X64instr.R64,Int32> (X64instr.R64.NewQ (2), 3),
      new Tuple<X64instr.R64,Int32> (X64instr.R64.NewQ (1), 4),
      new Tuple<X64instr.R64,Int32> (X64instr.R64.NewQ (8), 5),
      new Tuple<X64instr.R64,Int32> (X64instr.R64.NewQ (9), 6)};
    internal static Int32 CurrentArgument = 0;
  }
}
