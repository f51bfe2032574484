using System;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static Basics;
using static X64instr;

public static partial class OptVecReallocGA
{
  /// <summary>
  /// Liveness from the block's end (every vector register outside inout0 dead there), the size of
  /// every high/low variant of each instruction, one gene bit per vector definition, then the
  /// search. Every vector register outside inout0 is free at the block's start (one not live in
  /// or out is either unused here or written before it is read), so none is kept out of the free
  /// pools. A block that defines no vector register, or that has an instruction with an implicit
  /// vector register (pblendvb's xmm0, vzeroupper), comes back unchanged.
  /// </summary>
  internal static Instr[] ReallocateBlock(ReassignXMM how, IBlock b, Instr[] instrs, FSharpSet<Operand> inout0, Unit unitVar)
  {
    if (instrs.Any(HasImplicitVectors)) return instrs;
    var vAll = new FSharpSet<Operand>(ListModule.Map(new XToVectorOperandB(), X.All));
    var augs = liveness(b, inout0, vAll - inout0, instrs).Item1;
    var prep = prep_of_liveness(inout0, augs);
    int nbits = ListModule.SumBy(new VectorCountOf(), prep);
    if (nbits == 0) return instrs;
    return OptimizeVectorRegisters(how, instrs, inout0, SetModule.Empty<Operand>(), prep, nbits, null);
  }

  /// <summary>
  /// Variant k of an instruction: bit j of k puts the j-th read register (used) high (xmm8) or low
  /// (xmm0), the bits after them do the same for the written ones (defined); registers in inout0
  /// keep their numbers. Only the encoded size of a variant matters.
  /// </summary>
  internal static Instr CreateInstrVariant(FSharpSet<Operand> inout0, Instr instr, int[] used, int[] defined, int k)
  {
    Instr i = InstrIO.Map_Xds_and_Xs_in_Instr(CreateXRemapper(inout0, k, 0, used)).Invoke(instr);
    i = InstrIO.Map_Xd_in_Instr(CreateXRemapper(inout0, k, used.Length, defined)).Invoke(i);
    i = InstrIO.Map_Yds_and_Ys_in_Instr(CreateYRemapper(inout0, k, 0, used)).Invoke(i);
    return InstrIO.Map_Yd_in_Instr(CreateYRemapper(inout0, k, used.Length, defined)).Invoke(i);
  }

  /// <summary>True when the instruction's opcode names an implicit vector register (Xs/Xds/Xd/Ys/Yds/Yd).</summary>
  internal static bool HasImplicitVectors(Instr i) => InstrIO.OpcodeOf(i).Fixed.Values.Any(v => v.Length > 0);

  /// <summary>A clear bit takes the low pool (the high one when low is empty), a set bit the reverse.</summary>
  internal static FSharpRef<FSharpList<int>> SelectFreeList(FSharpRef<FSharpList<int>> lo, FSharpRef<FSharpList<int>> hi, bool bit)
  {
    if (!bit) return lo.contents.IsEmpty ? hi : lo;
    return hi.contents.IsEmpty ? lo : hi;
  }

  internal partial class HillClimbStart
  {
    public override FSharpAsync<Tuple<double, Genes01.BitVector>> Invoke(Unit unitVar) =>
      ExtraTopLevelOperators.DefaultAsyncBuilder.Return(HillClimb(nbits, fitness_of_genes, Cost, Start));
  }
}
