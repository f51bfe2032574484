using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using static X64instr;

[Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
public static class OptSimple
{
  static bool IsMove(Instr i)
  {
    string m = InstrIO.OpcodeOf(i).Case.Name.ToLowerInvariant();
    return m.StartsWith("mov") || m.StartsWith("vmov");
  }

  /// <summary>
  /// Drops the vector register-to-register copies (an instruction writing one vector register from
  /// another and touching nothing else, e.g. movaps %xmm1,%xmm2) whose result is dead: overwritten
  /// before any read, or never read and not in out0. Works backwards over b.aid and stores the
  /// result in b.Instrs.
  /// </summary>
  public static void elim_useless_vec_copies_block(FSharpSet<Operand> out0, FSharpSet<Operand> in0, Basics.IBlock b)
  {
    Instr[] instrs = b.aid;
    var live = out0;
    var keep = new bool[instrs.Length];
    for (int ix = instrs.Length - 1; ix >= 0; ix--)
    {
      Instr i = instrs[ix];
      var s = MoreInstrIO.S_of_Instr(Basics.konstSizeDict, b.aie, i);
      var ds = MoreInstrIO.DS_of_Instr(i);
      var d = MoreInstrIO.D_of_Instr(i);
      bool copy = ds.IsEmpty && d.Count == 1 && s.Count == 1 && Operand_is_Vector(d.MinimumElement) && Operand_is_Vector(s.MinimumElement)
                  && (i.IsXsXd || i.IsYsYd) && IsMove(i);
      keep[ix] = !(copy && !live.Contains(d.MinimumElement));
      if (keep[ix]) live = live - d + s + ds;
    }
    b.Instrs = instrs.Where((i, ix) => keep[ix]).ToArray();
  }
}
