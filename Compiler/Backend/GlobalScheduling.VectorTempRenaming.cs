using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Collections;
using static X64instr;

public static partial class GlobalScheduling
{
  /// <summary>
  /// Renames the block's vector temporaries (registers it writes that are not live in or out) after
  /// a schedule: each definition takes the temporary freed longest ago, so the next schedule sees
  /// fewer false (WAR/WAW) dependencies. Reads use the names from before the instruction, writes
  /// the new ones, as in OptVecReallocGA.express_genes. When a definition finds no free temporary,
  /// or an instruction has an implicit vector register, the block comes back unchanged.
  /// </summary>
  internal static Instr[] regreallocV(ListScheduling.Parameters schedinfo, Basics.IBlock b, FSharpSet<Operand> ins, FSharpSet<Operand> outs, Instr[] instrs)
  {
    if (instrs.Any(OptVecReallocGA.HasImplicitVectors)) return instrs;
    var inout0 = ins + outs;
    var vAll = new FSharpSet<Operand>(Enumerable.Range(0, 16).Select(Operand.NewVector));
    var temps = instrs.SelectMany(i => MoreInstrIO.D_of_Instr(i) + MoreInstrIO.DS_of_Instr(i)).Where(o => Operand_is_Vector(o) && !inout0.Contains(o))
                      .Select(Int32_of_VectorOperand).Distinct().OrderBy(v => v);
    var free = new Queue<int>(temps);
    var mapping = Enumerable.Range(0, 16).ToArray();
    var output = new List<Instr>();
    foreach (var aug in OptVecReallocGA.liveness(b, inout0, vAll - inout0, instrs).Item1)
    {
      var usedMap = aug.Item1.Select(Int32_of_VectorOperand).Select(v => new Tuple<int, int>(v, mapping[v])).ToArray();
      foreach (var v in aug.Item2) free.Enqueue(mapping[Int32_of_VectorOperand(v)]);
      foreach (var v in aug.Item3)
      {
        if (free.Count == 0) return instrs;
        mapping[Int32_of_VectorOperand(v)] = free.Dequeue();
      }
      var definedMap = aug.Item3.Select(Int32_of_VectorOperand).Select(v => new Tuple<int, int>(v, mapping[v])).ToArray();
      Instr i = InstrIO.Map_Xds_and_Xs_in_Instr(OptVecReallocGA.CreateXRenamer(inout0, usedMap)).Invoke(aug.Item4);
      i = InstrIO.Map_Xd_in_Instr(OptVecReallocGA.CreateXRenamer(inout0, definedMap)).Invoke(i);
      i = InstrIO.Map_Yds_and_Ys_in_Instr(OptVecReallocGA.CreateYRenamer(inout0, usedMap)).Invoke(i);
      output.Add(InstrIO.Map_Yd_in_Instr(OptVecReallocGA.CreateYRenamer(inout0, definedMap)).Invoke(i));
    }
    return output.ToArray();
  }
}
