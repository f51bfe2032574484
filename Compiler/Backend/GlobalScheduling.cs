using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

public static partial class GlobalScheduling
{
    /// <summary>
    /// Derives, for one block, each instruction's read and write sets, its latency, and a
    /// per-instruction dead set from a backward pass, plus the set still carried after the first
    /// instruction.
    /// </summary>
    public static Tuple<FSharpSet<X64instr.Operand>[], FSharpSet<X64instr.Operand>[], int[], FSharpSet<X64instr.Operand>[], FSharpSet<X64instr.Operand>>
    get_instrs_info(ListScheduling.Parameters schedinfo, Basics.IBlock b, FSharpSet<X64instr.Operand> in0, FSharpSet<X64instr.Operand> out0, X64instr.Instr[] instrs)
    {
        // All three arrays are indexed like instrs and start as empty sets. iSrcs and iDsts are
        // filled by the forward pass, and dead is filled by the backward fold below.
        FSharpSet<X64instr.Operand>[] iSrcs = ArrayModule.Create(instrs.Length, SetModule.Empty<X64instr.Operand>());
        FSharpSet<X64instr.Operand>[] iDsts = ArrayModule.Create(instrs.Length, SetModule.Empty<X64instr.Operand>());
        FSharpSet<X64instr.Operand>[] dead = ArrayModule.Create(instrs.Length, SetModule.Empty<X64instr.Operand>());

        // Calculate sources (all reads) and destinations (all writes) for each instruction
        ArrayModule.IterateIndexed(FSharpFunc<int, FSharpFunc<X64instr.Instr, Unit>>.FromConverter(ix => FSharpFunc<X64instr.Instr, Unit>.FromConverter(instr =>
        {
            // S_of_Instr needs the constant-size table and b.aie. Operands from DS_of_Instr go
            // into both the read set and the write set.
            FSharpSet<X64instr.Operand> src = MoreInstrIO.S_of_Instr(Basics.konstSizeDict, b.aie, instr);
            FSharpSet<X64instr.Operand> ds = MoreInstrIO.DS_of_Instr(instr);
            FSharpSet<X64instr.Operand> dst = MoreInstrIO.D_of_Instr(instr);

            iSrcs[ix] = src + ds;  // used later for dead calculation
            iDsts[ix] = ds + dst;  // used here

            return null;
        })), instrs);

        // Calculate block-wide total destinations
        FSharpSet<X64instr.Operand> scheduledInstrsDsts = ArrayModule.Fold(FSharpFunc<FSharpSet<X64instr.Operand>, FSharpFunc<FSharpSet<X64instr.Operand>, FSharpSet<X64instr.Operand>>>.FromConverter(
            set1 => FSharpFunc<FSharpSet<X64instr.Operand>, FSharpSet<X64instr.Operand>>.FromConverter(set2 => set1 + set2)), SetModule.Empty<X64instr.Operand>(), iDsts);

        // Acc contains calculation at any instruction, of the set of registers currently live due to being either global out/ins
        //  to the block, or used by instrs latent in the schedule.
        FSharpRef<FSharpSet<X64instr.Operand>> acc = new FSharpRef<FSharpSet<X64instr.Operand>>(scheduledInstrsDsts);

        // iLats[i] is the scheduler's latency for instrs[i]; it is not used further here and is
        // only returned.
        int[] iLats = Array.ConvertAll(instrs, instr => schedinfo.GetLatency.Invoke(instr));
        // FoldBack visits instrs from last to first, carrying (index, set). The index starts at
        // Length-1 and drops by one each step, so it always matches the visited element. The set
        // starts as every write in the block minus out0.
        var ig = ArrayModule.FoldBack(FSharpFunc<X64instr.Instr, FSharpFunc<Tuple<int, FSharpSet<X64instr.Operand>>, Tuple<int, FSharpSet<X64instr.Operand>>>>.FromConverter(
                                    instr => FSharpFunc<Tuple<int, FSharpSet<X64instr.Operand>>, Tuple<int, FSharpSet<X64instr.Operand>>>.FromConverter(tupledArg =>
                                    {
                                        int ix = tupledArg.Item1;
                                        FSharpSet<X64instr.Operand> instrsSrcs = tupledArg.Item2;

                                        FSharpSet<X64instr.Operand> dsts = MoreInstrIO.D_of_Instr(instr);
                                        FSharpSet<X64instr.Operand> src = iSrcs[ix];

                                        // acc active here is all instrs halfway through instrs, not including the instrs
                                        var acc2 = (instrsSrcs + dsts) - out0;

                                        // dead are those acc instrs, that wouldn't be live if the block wasn't scheduled
                                        var dead2 = SetModule.Intersect(acc2, src);
                                        dead[ix] = dead2;

                                        return new Tuple<int, FSharpSet<X64instr.Operand>>(ix - 1, (acc2 - dead2));
                                    })),
                                    instrs, new Tuple<int, FSharpSet<X64instr.Operand>>(instrs.Length - 1, acc.contents - out0));

        // The fifth item is the set left after the fold has passed the first instruction.
        return new Tuple<FSharpSet<X64instr.Operand>[], FSharpSet<X64instr.Operand>[], int[], FSharpSet<X64instr.Operand>[], FSharpSet<X64instr.Operand>>(
            iSrcs, iDsts, iLats, dead, ig.Item2);
    }

    /// <summary>
    /// schedinfo is not used. Only instructions with IsLoadOrStoreMem are selected for
    /// moveDown_Instrs_like.
    /// </summary>
    public static X64instr.Instr[] loopMD<label>(label schedinfo, Basics.IBlock b, X64instr.Instr[] instrs)
    {
        return ArrayModule.OfList(LocalScheduling.moveDown_Instrs_like(b, FSharpFunc<X64instr.Instr, bool>.FromConverter(_arg1 => _arg1.IsLoadOrStoreMem), ArrayModule.ToList(instrs)));
    }

    internal static X64instr.Instr[] ScheduleUntilStable(ListScheduling.Parameters schedinfo, Dictionary<string, Tuple<FSharpSet<X64instr.Operand>, FSharpSet<X64instr.Operand>>> inoutDict,
        string lbl, Basics.IBlock b, FSharpOption<Tuple<int, X64instr.Instr[]>> prevOpt, X64instr.Instr[] instrs)
    {
        // Each pass cleans, schedules, moves and reallocates the block. The loop exits only when a
        // pass's t is not lower than the previous pass's t, and then the previous pass's order is
        // returned.
        while (true)
        {
            var Item1 = inoutDict[lbl];
            var in0 = Item1.Item1;
            var out0 = Item1.Item2;
            // b.Instrs must be set before elim_useless_vec_copies_block runs on b. The cleaned
            // instructions are then read back through b.aid.
            b.Instrs = instrs;
            OptSimple.elim_useless_vec_copies_block(out0, in0, b);
            
            X64instr.Instr[] newinstrs = b.aid;

            Tuple<int, int>[] kss = ListScheduling.llsched(schedinfo, Basics.konstSizeDict, newinstrs);
            // t is Item1 of the last entry in llsched's result. Each entry's Item2 is an index
            // into newinstrs, used below to build the new order.
            int thisT = kss[kss.Length - 1].Item1;
            Console.Error.WriteLine("t = {0}", thisT);
            // prevOpt is null on the first pass, so the first schedule always continues. An equal
            // t also stops the loop.
            if (prevOpt != null && prevOpt.Value.Item1 <= thisT) return prevOpt.Value.Item2;

            var Item = inoutDict[lbl];
            var outs = Item.Item2;
            var ins = Item.Item1;
            {
                X64instr.Instr[] newinstrs2 = Array.ConvertAll(kss, ks => newinstrs[ks.Item2]);
                b.Instrs = loopMD(schedinfo, b, newinstrs2);
                instrs = regreallocV(schedinfo, b, ins, outs, b.aid);
                // The array recorded with thisT is the reordered list from before loopMD and
                // regreallocV. The reallocated array becomes the input for the next pass.
                prevOpt = FSharpOption<Tuple<int, X64instr.Instr[]>>.Some(new Tuple<int, X64instr.Instr[]>(thisT, newinstrs2));
            }
        }
    }

    public static void ScheduleComponents(ListScheduling.Parameters schedinfo,
        Dictionary<string, Tuple<FSharpSet<X64instr.Operand>, FSharpSet<X64instr.Operand>>> inoutDict, Dictionary<string, Basics.IBlock> tDict, string[] comp)
    {
        for (int i = 0; i < comp.Length; i++)
        {
            string lbl = comp[i];
            Basics.IBlock b = tDict[lbl];

            // Blocks with no instructions are skipped. Every other block starts with no previous
            // result, in the order given by comp.
            if (b.aid.Length > 0)
            {
                b.Instrs = ScheduleUntilStable(schedinfo, inoutDict, lbl, b, null, b.aid);
            }
        }
    }
}
