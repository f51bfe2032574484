/*
 * Reassigns the vector registers of one x64 basic block so that its encoded code is as small as
 * possible, choosing for each vector register the code defines whether it lands in registers 0–7
 * or 8–15. A backward liveness fold records, per instruction, which vector registers it reads,
 * which it frees and which it defines, leaving out those live into or out of the block. Each
 * instruction then gets one size per low/high combination of its read and defined registers. A bit
 * vector with one bit per definition is scored by replaying free-register counts (evaluate_genes)
 * and improved by hill climbing or, when requested, a genetic search. The winning bit vector is
 * replayed with real register numbers by express_genes to rewrite the instructions.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using static Basics;
using static X64instr;
using Xmm = X64instr.X;
using Ymm = X64instr.Y;
using Register = X64instr.R;
public static partial class OptVecReallocGA
{
    /// <summary>
    /// Runs the backward liveness fold over instrs, starting from dead0 as the set of vector
    /// registers dead at the block's end. The result pairs the per-instruction records (used,
    /// freed, defined, instruction) in program order with the set dead at the block's start.
    /// Registers in inout0 are removed from every record and from the dead set.
    /// </summary>
    public static Tuple<FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>>, FSharpSet<Operand>>
    liveness(
        IBlock b,
        FSharpSet<Operand> inout0, FSharpSet<Operand> dead0, Instr[] instrs)
    {
        FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>> val0 =
            FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>>.Empty;
        // FoldBack visits the last instruction first; because each step conses its record onto the
        // front, the finished list comes out in original instruction order.
        return ArrayModule.FoldBack<
            Instr, Tuple<FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>>, FSharpSet<Operand>>
        > (new LivenessStep(b, inout0), instrs, new Tuple<FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>>, FSharpSet<Operand>>(val0, dead0));
    }

    /// <summary>
    /// Builds a mapper that sends each vector register outside inout0 to register 0 or 8, according
    /// to its bit in the mask ix; ofs shifts the bit position found for the register's index in
    /// where.
    /// </summary>
    internal static FSharpFunc<Xmm, Xmm> CreateXRemapper(
        FSharpSet<Operand> inout0,
        int ix, int ofs,
        int[] where)
    {
        return new XSpillMapper(inout0, ix, ofs, where);
    }

    /// <summary>
    /// Same as CreateXRemapper, for 256-bit registers.
    /// </summary>
    internal static FSharpFunc<Ymm, Ymm> CreateYRemapper(
        FSharpSet<Operand> inout0,
        int ix, int ofs,
        int[] where)
    {
        return new YSpillMapper(inout0, ix, ofs, where);
    }

    /// <summary>
    /// Turns each liveness record into register-number arrays plus the encoded size of every
    /// low/high variant of its instruction. The Item5 array returned per instruction is indexed by
    /// the same mask evaluate_genes builds: one bit per used register, then one per defined
    /// register.
    /// </summary>
    public static FSharpList<Tuple<int [], int [], int [], Instr, int[]>> prep_of_liveness(
        FSharpSet<Operand> inout0,
        FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>> augs)
    {
        // Each record gets 2^(used+defined) variant instructions, so an instruction with 2 reads
        // and 1 definition yields 8 variants.
        FSharpFunc<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>, Tuple<int[], int[], int[], Instr, Instr[]>> func =
            new PrepareAugmentation(inout0);
        FSharpList<Tuple<int [], int [], int [], Instr, Instr[]>> val0 =
            ListModule.Map<
                Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>,
                Tuple<int [], int [], int [], Instr, Instr[]>
            > (func, augs);
        FSharpFunc<Tuple<int [], int [], int [], Instr, Instr [] >, Instr []> func0 =
            new ExtractInstrs();
        FSharpList<Instr []> val1 =
            ListModule.Map<
                Tuple<int [], int [], int [], Instr, Instr []>, Instr []
            > (func0, val0);
        // All variants of the block are passed to the sizing routine in one batch before the
        // per-variant sizes are read; the return value is not kept.
        InstrSize.sizes_of_Instrs08(ArrayModule.Concat<Instr>(val1));
        // Replaces each variant array by the matching array of byte sizes, keeping positions, so
        // sizes[k] belongs to variant k.
        FSharpFunc<Tuple<int[], int[], int[], Instr, Instr[]>, Tuple<int[], int[], int[], Instr, int[]>> func1 =
            new ComputeInstrSizes();
        return ListModule.Map<
            Tuple<int [], int [], int [], Instr, Instr []>,
            Tuple<int[], int[], int[], Instr, int[]>
        > (func1, val0);
    }

    /// <summary>
    /// Scores a bit vector without building instructions: it walks the multi-variant records in
    /// order, tracks which register numbers currently sit in the high bank, and adds each
    /// instruction's size for the resulting variant. size0 is the fixed cost of single-variant
    /// instructions; _arg12_0 and _arg12_1 are the numbers of free low and high registers at block
    /// entry. Each defined register consumes one bit, so g must hold at least as many bits as there
    /// are definitions in p. The result is the negated total size, so a larger value means smaller
    /// code.
    /// </summary>
    public static double evaluate_genes(int size0, int _arg12_0, int _arg12_1, Tuple<int[], int[], int[], Instr, int[]>[] p, Genes01.BitVector g)
    {
        // Bit n set means register number n is currently assigned to the high bank; 0xFF00 starts
        // with the identity mapping, where numbers 8–15 are high.
        int v_used = 65280;

        int nVfreeLo = _arg12_0, nVfreeHi = _arg12_1;

        int size = size0;

        int nbit = 0;
        for (int i = 0; i < p.Length; i++)
        {
            var x = p[i];
            var used0s = x.Item2;
            var mappingUsed = x.Item1;
            var mappingFree = x.Item3;
            var costs = x.Item5;
            int mappingUsedb = 0;

            // Sets bit j of the variant mask when the j-th read register is currently high, using
            // the mapping as it was before this instruction.
            for (int j = 0; j < mappingUsed.Length; j++)
            {
                if ((v_used & (1 << (mappingUsed[j]))) != 0)
                {
                    mappingUsedb = mappingUsedb | (1 << j);
                }
            }

            // Freed registers return to the pool of their current bank before the definitions are
            // placed, so an instruction can reuse a register it frees as its own destination.
            for (int j0 = 0; j0 < used0s.Length; j0++)
            {
                if ((v_used & (1 << (used0s[j0]))) == 0)
                {
                    nVfreeLo++;
                }
                else
                {
                    nVfreeHi++;
                }
            }

            // Places each definition. Gene bit 0 prefers the low bank and bit 1 the high bank; if
            // the preferred bank is empty, the other one is used. Example: with 0 low and 2 high
            // registers free, a 0 bit still takes a high one, leaving 1 high free.
            for (int j1 = 0; j1 < mappingFree.Length; j1++)
            {
                int v_j = mappingFree[j1];

                // nbit advances once per definition across all instructions, so gene bits line up
                // with definitions in program order.
                bool cond = Genes01.getBit(g.words, nbit);
                if (!cond)
                {
                    if (nVfreeLo > 0)
                    {
                        nVfreeLo--;
                        v_used = v_used & ~(1 << (v_j));
                    }
                    else if (nVfreeHi > 0)
                    {
                        nVfreeHi--;
                        v_used = (v_used | (1 << (v_j)));
                        // High definitions set mask bits after those of the read registers,
                        // matching the variant layout; a low choice leaves its bit 0.
                        mappingUsedb = (mappingUsedb | (1 << (j1 + mappingUsed.Length)));
                    }
                    else
                    {
                        // Reached only when neither bank has a free register left for this
                        // definition.
                        throw new Exception("OptVecReallocGA.evaluate_genes (2)");
                    }
                }
                else
                {
                    if (nVfreeHi > 0)
                    {
                        nVfreeHi--;
                        v_used = (v_used | (1 << (v_j)));
                        mappingUsedb = (mappingUsedb | (1 << (j1 + mappingUsed.Length)));
                    }
                    else if (nVfreeLo > 0)
                    {
                        nVfreeLo--;
                        v_used = v_used & ~(1 << (v_j));
                    }
                    else
                    {
                        throw new Exception("OptVecReallocGA.evaluate_genes (1)");
                    }
                }
                nbit++;
            }

            // Example: 1 read register currently low and 1 definition placed high give mask 0b10,
            // so costs[2] is added.
            size += costs[mappingUsedb];
        }
        return -size;
    }

    /// <summary>
    /// Builds a renamer that leaves inout0 registers unchanged and maps every other register
    /// through the (old, new) pairs in v_map.
    /// </summary>
    internal static FSharpFunc<Xmm, Xmm> CreateXRenamer(FSharpSet<Operand> inout0, Tuple<int, int>[] v_map)
    {
        return new XRenamer(inout0, v_map);
    }

    internal static FSharpFunc<Ymm, Ymm> CreateYRenamer(FSharpSet<Operand> inout0, Tuple<int, int>[] v_map)
    {
        return new YRenamer(inout0, v_map);
    }

    /// <summary>
    /// Replays a bit vector with real register numbers and returns the rewritten instructions. It
    /// uses the same rules as evaluate_genes: freed registers go back to their bank's list first,
    /// then each definition takes one gene bit and a register from the list that SelectFreeList
    /// returns. The state in the closure is shared across calls and mutated in order, so p must be
    /// visited from first to last.
    /// </summary>
    public static Instr[]
    express_genes(FSharpSet<Operand> inout0, FSharpSet<Operand> vec_uninitialized, Tuple<int[], int[], int[], Instr, int[]>[] p, Genes01.BitVector g)
    {
        var v_all_set =
            new FSharpSet<Operand>(
                ListModule.Map<
                    Xmm, Operand
                > (new XToVectorOperand(), Xmm.All));
        // Registers in vec_uninitialized and in inout0 are removed; what remains forms the initial
        // free lists.
        var v_all1 =
            v_all_set - vec_uninitialized;
        var v_todo =
            v_all1 - inout0;
        // mappingV[v] is the physical register currently holding original register v; it starts as
        // the identity, so registers never redefined keep their numbers.
        var mappingV = new int[16];
        for (int i = 0; i < 16; i++) { mappingV[i] = i; }
        var v_freeLo = SetModule.ToList<Operand>(SetModule.Filter<Operand>(new LowVectorFilter(), v_todo));
        var v_freeHi = SetModule.ToList<Operand>(SetModule.Filter<Operand>(new HighVectorFilter(), v_todo));
        int pos = 0;
        // The free lists and the gene position sit in ref cells because RemapInstr updates them as
        // it moves from one instruction to the next.
        var v_freeLo0 = new FSharpRef<FSharpList<int>>(ListModule.Map<Operand, int>(new VectorOperandToInt(), v_freeLo));
        var v_freeHi0 = new FSharpRef<FSharpList<int>>(ListModule.Map<Operand, int>(new VectorOperandToIntB(), v_freeHi));
        return ArrayModule.MapIndexed<
            Tuple<int[], int[], int[], Instr, int[]>, Instr
        > (new RemapInstr(inout0, g, mappingV, v_freeLo0, v_freeHi0, new FSharpRef<int>(pos)), p);
    }

    /// <summary>
    /// Makes one pass over the bit positions 0 to nbits-1, flipping each bit in a copy of the
    /// current best genome and keeping the copy only when its fitness is strictly higher. Accepted
    /// flips carry into later positions, because later copies start from the new best. Returns the
    /// best fitness and genome; if no flip helps, the inputs are returned.
    /// </summary>
    internal static Tuple<double, Genes01.BitVector> HillClimb(
        int nbits, FSharpFunc<Genes01.BitVector,
        double> fitness_of_genes, double _arg14_0, Genes01.BitVector _arg14_1)
    {
        FSharpRef<Genes01.BitVector> x = new FSharpRef<Genes01.BitVector>(_arg14_1);
        FSharpRef<double> best = new FSharpRef<double>(_arg14_0);
        int i = 0;
        for (int idx = i; idx <= nbits - 1; idx++)
        {
            // The words array is cloned so that a rejected flip never changes the genome held in
            // x.
            Genes01.BitVector genes2 = new Genes01.BitVector((long[]) x.contents.words.Clone(), x.contents.nbits);
            Genes01.flipBit(genes2.words, idx);
            double v_fit = fitness_of_genes.Invoke(genes2);
            if (v_fit > best.contents)
            {
                best.contents = v_fit;
                x.contents = genes2;
            }
        }
        return new Tuple<double, Genes01.BitVector>(best.contents, x.contents);
    }

    /// int 
    /// --> ('genes -> float) 
    /// --> float
    /// --> Genes01.BitVector
    /// --> Microsoft.FSharp.Control.FSharpAsync<Tuple<double, Genes01.BitVector>>
    internal static FSharpAsync<Tuple<double, Genes01.BitVector>> HillClimbAsync(
        int nbits,
        FSharpFunc<Genes01.BitVector, double> fitness_of_genes,
        double x_0, Genes01.BitVector x_1)
    {
            // Wraps the climb in a delayed async computation; nothing runs until the async is
            // started, as Async.Parallel does in RunGeneticSearch.
            return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Tuple<double, Genes01.BitVector>>(
                new HillClimbStart(nbits, fitness_of_genes, x_0, x_1));
    }

    /// int
    /// --> (genes -> float)
    /// --> double
    /// --> double
    /// --> unit 
    /// --> Tuple<double, Genes01.BitVector>
    internal static Tuple<double, Genes01.BitVector> RunGeneticSearch(int nbits,
    FSharpFunc<Genes01.BitVector, double> fitness_of_genes,
    double costs1, double costs2, Unit unitVar)
    {
        // Unseeded, so successive runs can return different genomes; the same instance feeds all
        // operators and the optimizer.
        Random rng = new Random();

        List<Genes01.BitVector> generated = new List<Genes01.BitVector>();
        // Two loops of 1001 build an initial population of 2002 random genomes of nbits bits.
        for (int i = 0; i < 1001; i++)
        {
            generated.Add(new Genes01.BitVector(Genes01.makeRandomBits(rng, nbits), nbits));
        }

        for (int i = 0; i < 1001; i++)
        {
            generated.Add(new Genes01.BitVector(Genes01.makeRandomBits(rng, nbits), nbits));
        }

        Genes01.BitVector[] population = generated.ToArray<Genes01.BitVector>();

        // Crossover, mutation and random-genome creation come from the closure classes below;
        // selection is tournament-based with parameters 0.7 and 2.
        GeneticAlgorithm.GeneticOptimizer<Genes01.BitVector> g = new GeneticAlgorithm.GeneticOptimizer<Genes01.BitVector>(fitness_of_genes,
                                                        new CrossoverOperator(nbits, rng),
                                                        new MutationOperator(rng),
                                                        new RandomGenomeFactory(nbits, rng),
            FSharpOption<int>.Some(100),
            null,
            null,
            FSharpOption<double>.Some(0.0001),
            FSharpOption<int>.Some(2500),
            FSharpOption<Random>.Some(rng),
            FSharpOption<GeneticAlgorithm.SelectionMethod>.Some(GeneticAlgorithm.SelectionMethod.NewTournamentSelection(0.7,2)));
        
        // Each returned (fitness, genome) pair is refined by its own hill climb.
        Tuple<double, Genes01.BitVector>[] bests = g.Do(1000, population, 50);
        if (bests == null)
        {
            throw new ArgumentNullException("array");
        }
        int num = bests.Length;
        FSharpAsync<Tuple<double, Genes01.BitVector>>[] array = new FSharpAsync<Tuple<double, Genes01.BitVector>>[num];
        for (int i = 0; i < num; i++)
        {
            Tuple<double, Genes01.BitVector> x2 = bests[i];
            array[i] = OptVecReallocGA.HillClimbAsync(nbits, fitness_of_genes, x2.Item1, x2.Item2);
        }
        // The climbs run in parallel and share fitness_of_genes, which only reads its captured
        // data when called through GenomeFitness.
        FSharpAsync<Tuple<double, Genes01.BitVector>[]> computation = FSharpAsync.Parallel(array);
        Tuple<double, Genes01.BitVector>[] array2 = FSharpAsync.RunSynchronously(computation, null, null);
        if (array2 == null)
        {
            throw new ArgumentNullException("array");
        }
        if (array2.Length == 0)
        {
            throw new ArgumentException(LanguagePrimitives.ErrorStrings.InputArrayEmptyString, "array");
        }
        // Picks the highest fitness; ties keep the earliest pair, because the comparison is
        // strict.
        Tuple<double, Genes01.BitVector> tuple = array2[0];
        double num2 = tuple.Item1;
        int j = 1;
        while (j < array2.Length)
        {
            Tuple<double, Genes01.BitVector> tuple2 = array2[j];
            double num3 = tuple2.Item1;
            if (num3 > num2)
            {
                num2 = num3;
                tuple = tuple2;
            }
            j++;
        }
        return tuple;
    }

    /// <summary>
    /// Drives the whole search for one block: counts free low and high registers, splits off
    /// instructions with a single variant, scores the all-low and all-high genomes, hill-climbs
    /// from both, and optionally runs the genetic search. It then expresses the chosen genome.
    /// Diagnostics go to standard error. The returned instructions come from prep, not from instrs,
    /// which is only used for the reference sizes.
    /// </summary>
    internal static Instr[] OptimizeVectorRegisters(ReassignXMM how, Instr[] instrs,
    FSharpSet<Operand> inout0, FSharpSet<Operand> vfree0, FSharpList<Tuple<int[], int[], int[], Instr, int[]>> prep,
    int nbits, Unit unitVar)
    {
        var v_all_set =
            new FSharpSet<Operand>(
                ListModule.Map<
                    Xmm, Operand
                > (new XToVectorOperandD(), Xmm.All));
        var v_all1 =
            v_all_set - vfree0;
        var v_todo =
            v_all1 - inout0;
        // Free registers are those not reserved by vfree0 and not live across the block boundary,
        // split at register 8 into low and high.
        var v_freeLo = ListModule.Map<Operand, int>(new VectorOperandToIntC(), SetModule.ToList<Operand>(SetModule.Filter<Operand>(new LowVectorFilterB(), v_todo)));
        var v_freeHi = ListModule.Map<Operand, int>(new VectorOperandToIntD(), SetModule.ToList<Operand>(SetModule.Filter<Operand>(new HighVectorFilterB(), v_todo)));
        var nVfreeLo = v_freeLo.Length;
        var nVfreeHi = v_freeHi.Length;

        Tuple<int[], int[], int[], Instr, int[]>[] prepAll = ArrayModule.OfList<Tuple<int[], int[], int[], Instr, int[]>>(prep);
        // Partition puts records with exactly one size into Item1; these have no vector registers
        // to choose, so they consume no gene bits and their cost is constant.
        Tuple<Tuple<int[], int[], int[], Instr, int[]>[], Tuple<int[], int[], int[], Instr, int[]>[]> tmp =
            ArrayModule.Partition<Tuple<int[], int[], int[], Instr, int[]>>(new SingleSlotFilter(), prepAll);
        Tuple<int[], int[], int[], Instr, int[]>[] prepV = tmp.Item2;
        Tuple<int[], int[], int[], Instr, int[]>[] prepS = tmp.Item1;

        int hoistedcosts = 0;
        for (int idx = 0; idx < prepS.Length; idx++)
        {
            // checked makes an overflowing sum throw instead of wrapping.
            hoistedcosts = checked(hoistedcosts + prepS[idx].Item5[0]);
        }

        FSharpFunc<Genes01.BitVector, double> evaluate_genesAux =
            new GenomeFitness(nVfreeLo, nVfreeHi, prepV, hoistedcosts);
        // (nbits + 63) >> 6 rounds up to whole 64-bit words, for example 70 bits need 2 words;
        // genes00 is all zeros (prefer low) and genes11 all ones (prefer high).
        Genes01.BitVector genes00 = new Genes01.BitVector(Genes01.cutLast(nbits, ArrayModule.Create<long>((nbits + 63) >> 6, 0L)), nbits);
        Genes01.BitVector genes11 = new Genes01.BitVector(Genes01.cutLast(nbits, ArrayModule.Create<long>((nbits + 63) >> 6, unchecked((long)0xFFFFFFFFFFFFFFFF))), nbits);

        // instrs2 maps every vector register to 0 and instrs3 to 8, giving reference sizes for
        // all-low and all-high encodings that are only printed.
        FSharpFunc<Instr, Instr> f = InstrIO.Map_X_in_Instr(new ZeroXMapper());
        FSharpFunc<Instr, Instr> g = InstrIO.Map_Y_in_Instr(new ZeroYMapper());
        FSharpFunc<Instr, Instr> func = new ComposeInstrMap(f, g);
        Instr[] instrs2 = ArrayModule.Map<Instr, Instr>(func, instrs);

        FSharpFunc<Instr, Instr> clo = InstrIO.Map_X_in_Instr(new EightXMapper());
        FSharpFunc<Instr, Instr> clo2 = InstrIO.Map_Y_in_Instr(new EightYMapper());
        FSharpFunc<Instr, Instr> clo3 = new ComposeInstrMapB(clo, clo2);
        Instr[] instrs3 = ArrayModule.Map<Instr, Instr>(clo3, instrs);

        int[] sizes_of_Instrs = InstrSize.sizes_of_Instrs(instrs2);
        int size_all_lo = sizes_of_Instrs.Sum();

        int[] sizes_of_Instrs2 = InstrSize.sizes_of_Instrs(instrs3);
        int size_all_hi = sizes_of_Instrs2.Sum();

        // These starting fitness values let each hill climb compare its first flip against the
        // unflipped genome.
        double eval_lo = evaluate_genes(hoistedcosts, nVfreeLo, nVfreeHi, prepV, genes00);
        double eval_hi = evaluate_genes(hoistedcosts, nVfreeLo, nVfreeHi, prepV, genes11);

        PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int,Unit>>(Console.Error, new PrintfFormat<FSharpFunc<int,Unit>, System.IO.TextWriter, Unit, Unit, int>("size_all_lo = %d")).Invoke(size_all_lo);
        PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<double,Unit>>(Console.Error, new PrintfFormat<FSharpFunc<double,Unit>, System.IO.TextWriter, Unit, Unit, double>("eval(all0) = %A")).Invoke(eval_lo);
        PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<double,Unit>>(Console.Error, new PrintfFormat<FSharpFunc<double,Unit>, System.IO.TextWriter, Unit, Unit, double>("eval(all1) = %A")).Invoke(eval_hi);

        Tuple<double, Genes01.BitVector> tuple = HillClimb(nbits, evaluate_genesAux, eval_lo, genes00);
        double fitness_lo00 = tuple.Item1;
        Genes01.BitVector genes_hc00 = tuple.Item2;

        Tuple<double, Genes01.BitVector> tuple2 = HillClimb(nbits, evaluate_genesAux, eval_hi, genes11);
        double fitness_hi11 = tuple2.Item1;

        PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int,Unit>>(Console.Error, new PrintfFormat<FSharpFunc<int,Unit>, System.IO.TextWriter, Unit, Unit, int>("size_all_hi = %d")).Invoke(size_all_hi);

        PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<double, FSharpFunc<double,Unit>>>(Console.Error, new PrintfFormat<FSharpFunc<double, FSharpFunc<double,Unit>>, System.IO.TextWriter, Unit, Unit, Tuple<double, double>>("fitness hc all0 : %A => %A")).Invoke(eval_lo).Invoke(fitness_lo00);
        PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<double, FSharpFunc<double,Unit>>>(Console.Error, new PrintfFormat<FSharpFunc<double, FSharpFunc<double,Unit>>, System.IO.TextWriter, Unit, Unit, Tuple<double, double>>("fitness hc all1 : %A => %A")).Invoke(eval_hi).Invoke(fitness_hi11);
        Tuple<double, Genes01.BitVector> tuple3;
        // Tag 2 of ReassignXMM selects the genetic search; every other tag uses the hill-climbed
        // all-zero genome.
        if (how.Tag == 2)
        {
            tuple3 = RunGeneticSearch(nbits, evaluate_genesAux, eval_lo, eval_hi, (Unit) null);
        }
        else
        {
            tuple3 = new Tuple<double, Genes01.BitVector>(fitness_lo00, genes_hc00);
        }
        double fitness_genes = tuple3.Item1;
        Genes01.BitVector genes = tuple3.Item2;
        // prepAll, with single-variant records included, is passed so that every instruction is
        // emitted; those records consume no gene bits, so positions still match evaluate_genes.
        Instr[] instrs4 =
            express_genes(inout0, vfree0, prepAll, genes);
        int[] sizes_of_Instrs3 = InstrSize.sizes_of_Instrs(instrs4);
        int size1 = sizes_of_Instrs3.Sum();
        PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<double,FSharpFunc<int,Unit>>>(Console.Error, new PrintfFormat<FSharpFunc<double, FSharpFunc<int,Unit>>, System.IO.TextWriter, Unit, Unit, Tuple<double,int>>("GA: fitness = %A, size1 = %d")).Invoke(fitness_genes).Invoke(size1);
        return instrs4;
    }

    /// <summary>
    /// Entry point for one block: the two sets are combined into the registers live across the
    /// boundary. Blocks whose instructions need fixed registers or a high-byte register are
    /// returned unchanged; any other block goes on to ReallocateBlock.
    /// </summary>
    public static Instr[] doit(ReassignXMM how, IBlock b, FSharpSet<Operand> _arg13_0, FSharpSet<Operand> _arg13_1, Instr[] instrs)
    {
        var inout0 = _arg13_0 + _arg13_1;

        // Any instruction with a non-empty fixed source, fixed source-destination or fixed
        // destination register list stops the rewrite.
        bool check_1 = ArrayModule.Exists<Instr>(new HasFixedRegisters(), instrs);
        if (check_1)
        {
            return instrs;
        }

        bool check_2 = ArrayModule.Exists<Instr>(new UsesHighByteRegister(), instrs);
        if (check_2)
        {
            return instrs;
        }

        return OptVecReallocGA.ReallocateBlock(how, b, instrs, inout0, null);
    }

    /// <summary>
    /// Keeps only vector operands; the filters A to F below are identical and each serves one call
    /// site.
    /// </summary>
    internal class VectorOperandFilterA : FSharpFunc<Operand, bool>
    {
        internal VectorOperandFilterA()
        {
        }

        public override bool Invoke(Operand _arg1)
        {
            return X64instr.Operand_is_Vector(_arg1);
        }
    }

    internal class VectorOperandFilterB : FSharpFunc<Operand, bool>
    {
        internal VectorOperandFilterB()
        {
        }

        public override bool Invoke(Operand _arg1)
        {
            return X64instr.Operand_is_Vector(_arg1);
        }
    }

    internal class VectorOperandFilterC : FSharpFunc<Operand, bool>
    {
        internal VectorOperandFilterC()
        {
        }

        public override bool Invoke(Operand _arg1)
        {
            return X64instr.Operand_is_Vector(_arg1);
        }
    }

    /// <summary>
    /// One backward step of the liveness fold, capturing the block for source lookup and the
    /// boundary-live set to strip from every record.
    /// </summary>
    internal class LivenessStep : OptimizedClosures.FSharpFunc<
        Instr,
        Tuple<FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>>, FSharpSet<Operand>>,
        Tuple<FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>>, FSharpSet<Operand>>>
    {
        public IBlock Block;
        public FSharpSet<Operand> inout0;

        internal LivenessStep(IBlock block, FSharpSet<Operand> inout0)
        {
            this.Block = block;
            this.inout0 = inout0;
        }

        public override Tuple<FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>>, FSharpSet<Operand>> Invoke(
            Instr i,
            Tuple<FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>>, FSharpSet<Operand>> tupledArg)
        {
            FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>> augs = tupledArg.Item1;
            FSharpSet<Operand> dead = tupledArg.Item2;
            // defs are written only, defsUses are read and written, and uses are read, each
            // limited to vector operands.
            FSharpSet<Operand> defs = SetModule.Filter<Operand>(new VectorOperandFilterA(), MoreInstrIO.D_of_Instr(i));
            FSharpSet<Operand> defsUses = SetModule.Filter<Operand>(new VectorOperandFilterB(), MoreInstrIO.DS_of_Instr(i));
            FSharpSet<Operand> uses = SetModule.Filter<Operand>(new VectorOperandFilterC(), MoreInstrIO.S_of_Instr(Basics.konstSizeDict, Block.aie, i));
            // A register defined here is dead just before this instruction unless it is also read
            // here, so defs join the dead set going upward.
            FSharpSet<Operand> deadAfter = dead + defs;
            // A register read here that is dead afterwards ends its life at this instruction; it
            // is the freed set evaluate_genes returns to the pool.
            FSharpSet<Operand> freed = SetModule.Intersect<Operand>(uses, deadAfter);
            // Registers read here are live before the instruction, so they leave the dead set
            // passed to the preceding instruction.
            FSharpSet<Operand> deadBefore = deadAfter - uses - defsUses;
            FSharpSet<Operand> used = uses + defsUses;
            // used includes read-write operands, so they take a variant bit as reads;
            // boundary-live registers are removed so they never enter the search.
            var entry = new Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>(used - inout0, freed - inout0, defs - inout0, i);
            return new Tuple<FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>>, FSharpSet<Operand>>(
                FSharpList<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>>.Cons(entry, augs),
                deadBefore - inout0);
        }
    }

    internal class VectorOperandFilterD : FSharpFunc<Operand, bool>
    {
        internal VectorOperandFilterD()
        {
        }

        public override bool Invoke(Operand _arg1)
        {
            return X64instr.Operand_is_Vector(_arg1);
        }
    }

    internal class VectorOperandFilterE : FSharpFunc<Operand, bool>
    {
        internal VectorOperandFilterE()
        {
        }

        public override bool Invoke(Operand _arg1)
        {
            return X64instr.Operand_is_Vector(_arg1);
        }
    }

    internal class VectorOperandFilterF : FSharpFunc<Operand, bool>
    {
        internal VectorOperandFilterF()
        {
        }

        public override bool Invoke(Operand _arg1)
        {
            return X64instr.Operand_is_Vector(_arg1);
        }
    }

    /// <summary>
    /// Equality test used by FindIndex to find a register's position in a where array.
    /// </summary>
    internal class EqualsIndexPredicate : FSharpFunc<int, bool>
    {
        public int Expected;

        internal EqualsIndexPredicate(int expected)
        {
            this.Expected = expected;
        }

        public override bool Invoke(int y)
        {
            return Expected == y;
        }
    }

    /// <summary>
    /// Maps one 128-bit register to the low or high representative for a variant: boundary-live
    /// registers stay as they are, and every other register must appear in where.
    /// </summary>
    internal class XSpillMapper : FSharpFunc<Xmm, Xmm>
    {
        public FSharpSet<Operand> inout0;
        public int BitMask;
        public int Offset;
        public int[] where;

        internal XSpillMapper(FSharpSet<Operand> inout0, int bitMask, int offset, int[] where)
        {
            this.inout0 = inout0;
            this.BitMask = bitMask;
            this.Offset = offset;
            this.where = where;
        }

        public override Xmm Invoke(Xmm what)
        {
            if (SetModule.Contains<Operand>(Operand.NewVector(what.Item), inout0))
            {
                return what;
            }
            // ArrayModule.FindIndex throws when the register is missing from where, so callers
            // must list every non-boundary register of the instruction.
            int bit = Offset + ArrayModule.FindIndex<int>(new EqualsIndexPredicate(what.Item), where);
            // A clear bit selects register 0 and a set bit register 8; for example, with Offset 2
            // and the register at index 1, bit 3 of BitMask decides.
            if ((BitMask & (1 << bit)) == 0)
            {
                return Xmm.NewX128(0);
            }
            return Xmm.NewX128(8);
        }
    }

    internal class EqualsIndexPredicateY : FSharpFunc<int, bool>
    {
        public int Expected;

        internal EqualsIndexPredicateY(int expected)
        {
            this.Expected = expected;
        }

        public override bool Invoke(int y)
        {
            return Expected == y;
        }
    }

    /// <summary>
    /// 256-bit counterpart of XSpillMapper, with the same rules.
    /// </summary>
    internal class YSpillMapper : FSharpFunc<Ymm, Ymm>
    {
        public FSharpSet<Operand> inout0;
        public int BitMask;
        public int Offset;
        public int[] where;

        internal YSpillMapper(FSharpSet<Operand> inout0, int bitMask, int offset, int[] where)
        {
            this.inout0 = inout0;
            this.BitMask = bitMask;
            this.Offset = offset;
            this.where = where;
        }

        public override Ymm Invoke(Ymm what)
        {
            if (SetModule.Contains<Operand>(Operand.NewVector(what.Item), inout0))
            {
                return what;
            }
            int bit = Offset + ArrayModule.FindIndex<int>(new EqualsIndexPredicateY(what.Item), where);
            if ((BitMask & (1 << bit)) == 0)
            {
                return Ymm.NewY256(0);
            }
            return Ymm.NewY256(8);
        }
    }

    /// <summary>
    /// Converts one liveness record to sorted register-number arrays and builds every variant of
    /// its instruction, indexed by mask k.
    /// </summary>
    internal class PrepareAugmentation : FSharpFunc<Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr>, Tuple<int[], int[], int[], Instr, Instr[]>>
    {
        public FSharpSet<Operand> inout0;

        internal PrepareAugmentation(FSharpSet<Operand> inout0)
        {
            this.inout0 = inout0;
        }

        public override Tuple<int[], int[], int[], Instr, Instr[]> Invoke(Tuple<FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>, Instr> tupledArg)
        {
            // SetModule.ToArray yields elements in set order, so the positions in these arrays,
            // and thus the variant mask bits, are stable between preparation and evaluation.
            int[] used = SetModule.ToArray<Operand>(SetModule.Filter<Operand>(new VectorOperandFilterD(), tupledArg.Item1))
                .Select(o => X64instr.Int32_of_VectorOperand(o)).ToArray();
            int[] freed = SetModule.ToArray<Operand>(SetModule.Filter<Operand>(new VectorOperandFilterE(), tupledArg.Item2))
                .Select(o => X64instr.Int32_of_VectorOperand(o)).ToArray();
            int[] defined = SetModule.ToArray<Operand>(SetModule.Filter<Operand>(new VectorOperandFilterF(), tupledArg.Item3))
                .Select(o => X64instr.Int32_of_VectorOperand(o)).ToArray();
            Instr instr = tupledArg.Item4;
            // Zero vector registers give count 1, the case SingleSlotFilter later separates out.
            int count = 1 << (used.Length + defined.Length);
            Instr[] variants = new Instr[count];
            for (int k = 0; k < count; k++)
            {
                variants[k] = OptVecReallocGA.CreateInstrVariant(inout0, instr, used, defined, k);
            }
            return new Tuple<int[], int[], int[], Instr, Instr[]>(used, freed, defined, instr, variants);
        }
    }

    internal class ExtractInstrs : FSharpFunc<Tuple<int[], int[], int[], Instr, Instr[]>, Instr[]>
    {
        internal ExtractInstrs()
        {
        }

        public override Instr[] Invoke(Tuple<int[], int[], int[], Instr, Instr[]> tupledArg)
        {
            return tupledArg.Item5;
        }
    }

    /// <summary>
    /// Replaces variants by their sizes, keeping the three register arrays and the original
    /// instruction.
    /// </summary>
    internal class ComputeInstrSizes : FSharpFunc<Tuple<int[], int[], int[], Instr, Instr[]>, Tuple<int[], int[], int[], Instr, int[]>>
    {
        internal ComputeInstrSizes()
        {
        }

        public override Tuple<int[], int[], int[], Instr, int[]> Invoke(Tuple<int[], int[], int[], Instr, Instr[]> tupledArg)
        {
            Instr[] variants = tupledArg.Item5;
            int[] sizes = new int[variants.Length];
            for (int n = 0; n < variants.Length; n++)
            {
                Instr variant = variants[n];
                // Each variant is prepared on its own, then its size is read from the shared sizes
                // table keyed by that variant.
                InstrSize.prepareForInstrs(new Instr[] { variant });
                sizes[n] = InstrSize.sizes[variant];
            }
            return new Tuple<int[], int[], int[], Instr, int[]>(tupledArg.Item1, tupledArg.Item2, tupledArg.Item3, tupledArg.Item4, sizes);
        }
    }

    internal class XToVectorOperand : FSharpFunc<Xmm, Operand>
    {
        internal XToVectorOperand()
        {
        }

        public override Operand Invoke(Xmm _arg1)
        {
            return Operand.NewVector(_arg1.Item);
        }
    }

    internal class VectorOperandToInt : FSharpFunc<Operand, int>
    {
        internal VectorOperandToInt()
        {
        }

        public override int Invoke(Operand o)
        {
            return X64instr.Int32_of_VectorOperand(o);
        }
    }

    /// <summary>
    /// Low bank means register numbers 0–7; HighVectorFilter takes 8 and above, so the two split
    /// every register.
    /// </summary>
    internal class LowVectorFilter : FSharpFunc<Operand, bool>
    {
        internal LowVectorFilter()
        {
        }

        public override bool Invoke(Operand v)
        {
            return X64instr.Int32_of_VectorOperand(v) < 8;
        }
    }

    internal class VectorOperandToIntB : FSharpFunc<Operand, int>
    {
        internal VectorOperandToIntB()
        {
        }

        public override int Invoke(Operand o)
        {
            return X64instr.Int32_of_VectorOperand(o);
        }
    }

    internal class HighVectorFilter : FSharpFunc<Operand, bool>
    {
        internal HighVectorFilter()
        {
        }

        public override bool Invoke(Operand v)
        {
            return X64instr.Int32_of_VectorOperand(v) >= 8;
        }
    }

    internal class XVectorMatch : FSharpFunc<Tuple<int, int>, bool>
    {
        public Xmm Target;

        internal XVectorMatch(Xmm target)
        {
            this.Target = target;
        }

        public override bool Invoke(Tuple<int, int> tupledArg)
        {
            return tupledArg.Item1 == Target.Item;
        }
    }

    /// <summary>
    /// Renames a 128-bit register through v_map, leaving boundary-live registers untouched.
    /// </summary>
    internal class XRenamer : FSharpFunc<Xmm, Xmm>
    {
        public FSharpSet<Operand> inout0;
        public Tuple<int, int>[] v_map;

        internal XRenamer(FSharpSet<Operand> inout0, Tuple<int, int>[] v_map)
        {
            this.inout0 = inout0;
            this.v_map = v_map;
        }

        public override Xmm Invoke(Xmm v)
        {
            if (SetModule.Contains<Operand>(Operand.NewVector(v.Item), inout0))
            {
                return v;
            }
            // ArrayModule.Find throws when no pair matches, so v_map must cover every non-boundary
            // register in the operand positions being mapped.
            return Xmm.NewX128(ArrayModule.Find<Tuple<int, int>>(new XVectorMatch(v), v_map).Item2);
        }
    }

    internal class YVectorMatch : FSharpFunc<Tuple<int, int>, bool>
    {
        public Ymm Target;

        internal YVectorMatch(Ymm target)
        {
            this.Target = target;
        }

        public override bool Invoke(Tuple<int, int> tupledArg)
        {
            return tupledArg.Item1 == Target.Item;
        }
    }

    internal class YRenamer : FSharpFunc<Ymm, Ymm>
    {
        public FSharpSet<Operand> inout0;
        public Tuple<int, int>[] v_map;

        internal YRenamer(FSharpSet<Operand> inout0, Tuple<int, int>[] v_map)
        {
            this.inout0 = inout0;
            this.v_map = v_map;
        }

        public override Ymm Invoke(Ymm v)
        {
            if (SetModule.Contains<Operand>(Operand.NewVector(v.Item), inout0))
            {
                return v;
            }
            return Ymm.NewY256(ArrayModule.Find<Tuple<int, int>>(new YVectorMatch(v), v_map).Item2);
        }
    }

    /// <summary>
    /// Raises a failure with the formatted message; used when express_genes finds the chosen free
    /// list empty.
    /// </summary>
    internal class FailWithMessage : FSharpFunc<string, Unit>
    {
        internal FailWithMessage()
        {
        }

        public override Unit Invoke(string message)
        {
            return Operators.FailWith<Unit>(message);
        }
    }

    /// <summary>
    /// Rewrites one instruction during express_genes. The state shared between calls (mapping, free
    /// lists, gene position) is updated in place, so calls must come in instruction order.
    /// </summary>
    internal class RemapInstr : OptimizedClosures.FSharpFunc<int, Tuple<int[], int[], int[], Instr, int[]>, Instr>
    {
        public FSharpSet<Operand> inout0;
        public Genes01.BitVector Genome;
        public int[] mappingV;
        public FSharpRef<FSharpList<int>> v_freeLo;
        public FSharpRef<FSharpList<int>> v_freeHi;
        public FSharpRef<int> pos;

        internal RemapInstr(FSharpSet<Operand> inout0, Genes01.BitVector genome, int[] mappingV, FSharpRef<FSharpList<int>> v_freeLo, FSharpRef<FSharpList<int>> v_freeHi, FSharpRef<int> pos)
        {
            this.inout0 = inout0;
            this.Genome = genome;
            this.mappingV = mappingV;
            this.v_freeLo = v_freeLo;
            this.v_freeHi = v_freeHi;
            this.pos = pos;
        }

        public override Instr Invoke(int i, Tuple<int[], int[], int[], Instr, int[]> tupledArg)
        {
            int[] used = tupledArg.Item1;
            int[] freed = tupledArg.Item2;
            int[] defined = tupledArg.Item3;
            Instr instr = tupledArg.Item4;

            // Source mappings are taken before any definition of this instruction changes
            // mappingV, so reads still name the registers that hold the old values.
            Tuple<int, int>[] usedMap = new Tuple<int, int>[used.Length];
            for (int j = 0; j < used.Length; j++)
            {
                int v = used[j];
                usedMap[j] = new Tuple<int, int>(v, mappingV[v]);
            }

            // Freed registers are translated to physical numbers and pushed onto their bank's list
            // before definitions are placed, so a destination can reuse a register freed here.
            for (int j = 0; j < freed.Length; j++)
            {
                int v = mappingV[freed[j]];
                if (v < 8)
                {
                    v_freeLo.contents = FSharpList<int>.Cons(v, v_freeLo.contents);
                }
                else
                {
                    v_freeHi.contents = FSharpList<int>.Cons(v, v_freeHi.contents);
                }
            }

            for (int j = 0; j < defined.Length; j++)
            {
                // Each definition consumes the next gene bit, in the same order evaluate_genes
                // reads them.
                FSharpRef<FSharpList<int>> free = OptVecReallocGA.SelectFreeList(v_freeLo, v_freeHi, Genes01.getBit(Genome.words, pos.contents));
                pos.contents = pos.contents + 1;
                FSharpList<int> list = free.contents;
                // The head of the chosen list becomes the physical register for the definition;
                // lists are last-in first-out, so the most recently freed register is taken first.
                if (!list.IsEmpty)
                {
                    mappingV[defined[j]] = list.Head;
                    free.contents = list.Tail;
                }
                else
                {
                    // An empty list fails with the instruction index; the message text is built by
                    // the format string.
                    PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, Unit>>(
                        new FailWithMessage(),
                        new PrintfFormat<FSharpFunc<int, Unit>, Unit, string, Unit, int>("express_genes %d")).Invoke(i);
                }
            }

            Tuple<int, int>[] definedMap = new Tuple<int, int>[defined.Length];
            for (int j = 0; j < defined.Length; j++)
            {
                int v = defined[j];
                definedMap[j] = new Tuple<int, int>(v, mappingV[v]);
            }

            // Source and read-write operands are renamed with the old mapping, and destinations
            // with the new one, first for 128-bit then for 256-bit operands.
            Instr renamed = InstrIO.Map_Xds_and_Xs_in_Instr(OptVecReallocGA.CreateXRenamer(inout0, usedMap)).Invoke(instr);
            renamed = InstrIO.Map_Xd_in_Instr(OptVecReallocGA.CreateXRenamer(inout0, definedMap)).Invoke(renamed);
            renamed = InstrIO.Map_Yds_and_Ys_in_Instr(OptVecReallocGA.CreateYRenamer(inout0, usedMap)).Invoke(renamed);
            return InstrIO.Map_Yd_in_Instr(OptVecReallocGA.CreateYRenamer(inout0, definedMap)).Invoke(renamed);
        }
    }

    /// <summary>
    /// True when the instruction has any fixed source, fixed read-write or fixed destination
    /// register.
    /// </summary>
    internal class HasFixedRegisters : FSharpFunc<Instr, bool>
    {
        internal HasFixedRegisters()
        {
        }

        public override bool Invoke(Instr i)
        {
            if (!InstrIO.FixedRs_of_Instr.Invoke(i).IsEmpty || !InstrIO.FixedRds_of_Instr.Invoke(i).IsEmpty)
            {
                return true;
            }
            return !InstrIO.FixedRd_of_Instr.Invoke(i).IsEmpty;
        }
    }

    /// <summary>
    /// True only for byte registers of the R8.Hi form; all other registers give false.
    /// </summary>
    internal class IsHighByteRegister : FSharpFunc<Register, bool>
    {
        internal IsHighByteRegister()
        {
        }

        public override bool Invoke(Register _arg1)
        {
            Register.Rbyte rbyte = _arg1 as Register.Rbyte;
            if (rbyte != null)
            {
                return rbyte.Item is R8.Hi;
            }
            return false;
        }
    }

    /// <summary>
    /// Checks destination, read-write and source registers together for a high-byte register.
    /// </summary>
    internal class UsesHighByteRegister : FSharpFunc<Instr, bool>
    {
        internal UsesHighByteRegister()
        {
        }

        public override bool Invoke(Instr i)
        {
            return ListModule.Exists<Register>(
                new IsHighByteRegister(),
                Operators.op_Append<Register>(InstrIO.Rd_of_Instr(i), Operators.op_Append<Register>(InstrIO.Rds_of_Instr(i), InstrIO.Rs_of_Instr(i))));
        }
    }

    internal class XToVectorOperandB : FSharpFunc<Xmm, Operand>
    {
        internal XToVectorOperandB()
        {
        }

        public override Operand Invoke(Xmm _arg1)
        {
            return Operand.NewVector(_arg1.Item);
        }
    }

    internal class RToOperand : FSharpFunc<Register, Operand>
    {
        internal RToOperand()
        {
        }

        public override Operand Invoke(Register _arg1)
        {
            return X64instr.Operand_of_R(_arg1);
        }
    }

    internal class XToVectorOperandC : FSharpFunc<Xmm, Operand>
    {
        internal XToVectorOperandC()
        {
        }

        public override Operand Invoke(Xmm _arg1)
        {
            return Operand.NewVector(_arg1.Item);
        }
    }

    internal class RToOperandB : FSharpFunc<Register, Operand>
    {
        internal RToOperandB()
        {
        }

        public override Operand Invoke(Register _arg1)
        {
            return X64instr.Operand_of_R(_arg1);
        }
    }

    /// <summary>
    /// Counts the defined vector registers of a record, the number of gene bits it consumes.
    /// </summary>
    internal class VectorCountOf : FSharpFunc<Tuple<int[], int[], int[], Instr, int[]>, int>
    {
        internal VectorCountOf()
        {
        }

        public override int Invoke(Tuple<int[], int[], int[], Instr, int[]> tupledArg)
        {
            return tupledArg.Item3.Length;
        }
    }

    internal class XToVectorOperandD : FSharpFunc<Xmm, Operand>
    {
        internal XToVectorOperandD()
        {
        }

        public override Operand Invoke(Xmm _arg1)
        {
            return Operand.NewVector(_arg1.Item);
        }
    }

    internal class VectorOperandToIntC : FSharpFunc<Operand, int>
    {
        internal VectorOperandToIntC()
        {
        }

        public override int Invoke(Operand o)
        {
            return X64instr.Int32_of_VectorOperand(o);
        }
    }

    internal class LowVectorFilterB : FSharpFunc<Operand, bool>
    {
        internal LowVectorFilterB()
        {
        }

        public override bool Invoke(Operand v)
        {
            return X64instr.Int32_of_VectorOperand(v) < 8;
        }
    }

    internal class VectorOperandToIntD : FSharpFunc<Operand, int>
    {
        internal VectorOperandToIntD()
        {
        }

        public override int Invoke(Operand o)
        {
            return X64instr.Int32_of_VectorOperand(o);
        }
    }

    internal class HighVectorFilterB : FSharpFunc<Operand, bool>
    {
        internal HighVectorFilterB()
        {
        }

        public override bool Invoke(Operand v)
        {
            return X64instr.Int32_of_VectorOperand(v) >= 8;
        }
    }

    /// <summary>
    /// True when the record has exactly one size, meaning no used and no defined vector registers.
    /// </summary>
    internal class SingleSlotFilter : FSharpFunc<Tuple<int[], int[], int[], Instr, int[]>, bool>
    {
        internal SingleSlotFilter()
        {
        }

        public override bool Invoke(Tuple<int[], int[], int[], Instr, int[]> tupledArg)
        {
            return tupledArg.Item5.Length == 1;
        }
    }

    /// <summary>
    /// Fitness closure that evaluates genomes with fixed free counts, records and hoisted cost.
    /// </summary>
    internal class GenomeFitness : FSharpFunc<Genes01.BitVector, double>
    {
        public int nVfreeLo;
        public int nVfreeHi;
        public Tuple<int[], int[], int[], Instr, int[]>[] prepV;
        public int hoistedcosts;

        internal GenomeFitness(int nVfreeLo, int nVfreeHi, Tuple<int[], int[], int[], Instr, int[]>[] prepV, int hoistedcosts)
        {
            this.nVfreeLo = nVfreeLo;
            this.nVfreeHi = nVfreeHi;
            this.prepV = prepV;
            this.hoistedcosts = hoistedcosts;
        }

        public override double Invoke(Genes01.BitVector g)
        {
            return OptVecReallocGA.evaluate_genes(hoistedcosts, nVfreeLo, nVfreeHi, prepV, g);
        }
    }

    /// <summary>
    /// Sends every 128-bit register to register 0, for the all-low reference size; ZeroYMapper does
    /// the same for 256-bit registers.
    /// </summary>
    internal class ZeroXMapper : FSharpFunc<Xmm, Xmm>
    {
        internal ZeroXMapper()
        {
        }

        public override Xmm Invoke(Xmm _arg11)
        {
            return Xmm.NewX128(0);
        }
    }

    internal class ZeroYMapper : FSharpFunc<Ymm, Ymm>
    {
        internal ZeroYMapper()
        {
        }

        public override Ymm Invoke(Ymm _arg12)
        {
            return Ymm.NewY256(0);
        }
    }

    /// <summary>
    /// Applies First, then Second, so the X mapping runs before the Y mapping.
    /// </summary>
    internal class ComposeInstrMap : FSharpFunc<Instr, Instr>
    {
        public FSharpFunc<Instr, Instr> First;
        public FSharpFunc<Instr, Instr> Second;

        internal ComposeInstrMap(FSharpFunc<Instr, Instr> first, FSharpFunc<Instr, Instr> second)
        {
            this.First = first;
            this.Second = second;
        }

        public override Instr Invoke(Instr x)
        {
            return Second.Invoke(First.Invoke(x));
        }
    }

    /// <summary>
    /// Sends every 128-bit register to register 8, for the all-high reference size; EightYMapper
    /// does the same for 256-bit registers.
    /// </summary>
    internal class EightXMapper : FSharpFunc<Xmm, Xmm>
    {
        internal EightXMapper()
        {
        }

        public override Xmm Invoke(Xmm _arg13)
        {
            return Xmm.NewX128(8);
        }
    }

    internal class EightYMapper : FSharpFunc<Ymm, Ymm>
    {
        internal EightYMapper()
        {
        }

        public override Ymm Invoke(Ymm _arg14)
        {
            return Ymm.NewY256(8);
        }
    }

    internal class ComposeInstrMapB : FSharpFunc<Instr, Instr>
    {
        public FSharpFunc<Instr, Instr> First;
        public FSharpFunc<Instr, Instr> Second;

        internal ComposeInstrMapB(FSharpFunc<Instr, Instr> first, FSharpFunc<Instr, Instr> second)
        {
            this.First = first;
            this.Second = second;
        }

        public override Instr Invoke(Instr x)
        {
            return Second.Invoke(First.Invoke(x));
        }
    }

    /// <summary>
    /// Crossover with two random cut points drawn from 0 to nbits-1, returning both children as a
    /// two-element array.
    /// </summary>
    internal class CrossoverOperator : OptimizedClosures.FSharpFunc<Genes01.BitVector, Genes01.BitVector, Genes01.BitVector[]>
    {
        public int nbits;
        public Random Random;

        internal CrossoverOperator(int nbits, Random random)
        {
            this.nbits = nbits;
            this.Random = random;
        }

        public override Genes01.BitVector[] Invoke(Genes01.BitVector xx, Genes01.BitVector yy)
        {
            Tuple<Genes01.BitVector, Genes01.BitVector> children = xx.CrossoverMulti(new int[] { Random.Next(nbits), Random.Next(nbits) }, yy);
            return new Genes01.BitVector[] { children.Item1, children.Item2 };
        }
    }

    /// <summary>
    /// Mutates a genome in place by flipping one random bit; it returns null as the unit value.
    /// </summary>
    internal class MutationOperator : FSharpFunc<Genes01.BitVector, Unit>
    {
        public Random Random;

        internal MutationOperator(Random random)
        {
            this.Random = random;
        }

        public override Unit Invoke(Genes01.BitVector x)
        {
            Genes01.flipBit(x.words, Random.Next(x.nbits));
            return null;
        }
    }

    /// <summary>
    /// Creates a new random genome of nbits bits on each call.
    /// </summary>
    internal class RandomGenomeFactory : FSharpFunc<Unit, Genes01.BitVector>
    {
        public int nbits;
        public Random Random;

        internal RandomGenomeFactory(int nbits, Random random)
        {
            this.nbits = nbits;
            this.Random = random;
        }

        public override Genes01.BitVector Invoke(Unit unitVar0)
        {
            return new Genes01.BitVector(Genes01.makeRandomBits(Random, nbits), nbits);
        }
    }

    internal partial class HillClimbStart : FSharpFunc<Unit, FSharpAsync<Tuple<double, Genes01.BitVector>>>
    {
        /// <summary>
        /// Arguments for one delayed hill climb, kept until the async computation starts.
        /// </summary>
        public int nbits;
        public FSharpFunc<Genes01.BitVector, double> fitness_of_genes;
        public double Cost;
        public Genes01.BitVector Start;

        internal HillClimbStart(int nbits, FSharpFunc<Genes01.BitVector, double> fitness_of_genes, double cost, Genes01.BitVector start)
        {
            this.nbits = nbits;
            this.fitness_of_genes = fitness_of_genes;
            this.Cost = cost;
            this.Start = start;
        }
    }
}
