/*
 * Reorders the instructions of one block by moving selected instructions past their neighbours,
 * working on lists that pair each instruction with an auxiliary value and three operand sets. Both
 * passes first attach the sets from MoreInstrIO.S_of_Instr, DS_of_Instr and D_of_Instr to every
 * instruction. Only the first of those calls depends on the block. They then hand each selected
 * instruction to moveDown_Instr_until and strip the sets at the end. ApplyMoveDownPass folds from
 * the last instruction back to the first, while MoveDownSweep walks forward and keeps its output
 * reversed until it finishes. The private closure classes supply the predicates, projections and
 * per-element steps these list functions need.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Instr = X64instr.Instr;
using Operand = X64instr.Operand;

public static partial class LocalScheduling {

    /// <summary>
    /// Hands one annotated instruction and the list that follows it to moveDown_Instr_until. It
    /// uses Instr_is_J as the element test and a selector that returns the middle of its three
    /// arguments. The operand type is generic, so the sets pass through with whatever element type
    /// the caller uses.
    /// </summary>
    public static FSharpList<Tuple<Instr, TAux, FSharpSet<TOperand>, FSharpSet<TOperand>, FSharpSet<TOperand>>> moveDown_Instr<TAux, TOperand>(
        Instr instr,
        TAux aux,
        FSharpSet<TOperand> s,
        FSharpSet<TOperand> ds,
        FSharpSet<TOperand> d,
        FSharpList<Tuple<Instr, TAux, FSharpSet<TOperand>, FSharpSet<TOperand>, FSharpSet<TOperand>>> instrs) {
        return moveDown_Instr_until<Instr, TAux, Instr, TAux, TOperand>(
            new IsJumpPredicate<TAux>(),
            instr, aux, s, ds, d,
            new SecondOperandSelector<TAux, TOperand>(),
            instrs);
    }

    /// <summary>
    /// Runs one move-down pass over a block's instructions. The test decides which (instr, aux)
    /// pairs are moved, and each aux value stays attached to its instruction throughout.
    /// </summary>
    public static FSharpList<Tuple<Instr, TAux>> ApplyMoveDownPass<TAux>(
        Basics.IBlock b,
        FSharpFunc<Tuple<Instr, TAux>, bool> test,
        FSharpList<Tuple<Instr, TAux>> instrs) {
        // Every later step reads the operand sets from these tuples, so they are computed once per
        // instruction here rather than inside the fold.
        FSharpList<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> annotated =
            ListModule.Map(new AuxOperandAnnotator<TAux>(b), instrs);
        // FoldBack starts from the last instruction with an empty list, so each step sees only the
        // instructions after it, already processed. If no instruction passes the test, [a;b;c]
        // becomes c::[], then b::[c], then a::[b;c], which is the original order.
        FSharpList<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> moved =
            ListModule.FoldBack(
                new MoveDownStepFactory<TAux>(test),
                annotated,
                FSharpList<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>.Empty);
        // Drops the three sets again, so the result has the same shape as the input pairs.
        return ListModule.Map(new StripOperandSets<TAux>(), moved);
    }

    /// <summary>
    /// Variant for plain instruction lists. Each instruction gets a None aux so it fits
    /// ApplyMoveDownPass, and the test still sees only the instruction.
    /// </summary>
    public static FSharpList<Instr> moveDown_Instrs_like(
        Basics.IBlock b,
        FSharpFunc<Instr, bool> test,
        FSharpList<Instr> instrs) {
        // Tagging keeps the list length and order, one pair per instruction.
        FSharpList<Tuple<Instr, FSharpOption<object>>> tagged = ListModule.Map(new NoneOptionTagger(), instrs);
        // The None tags are dropped afterwards, so the caller gets back a list of bare
        // instructions.
        return ListModule.Map(
            new InstrSelector(),
            ApplyMoveDownPass<FSharpOption<object>>(b, new InstrPredicateAdapter(test), tagged));
    }

    /// <summary>
    /// Forward sweep. Bag holds the instructions already visited, most recent first, and instrs
    /// holds those still to visit. The test receives the current annotated instruction and the
    /// unvisited remainder. The walk itself is a loop, so the list length does not add stack depth
    /// here.
    /// </summary>
    internal static FSharpList<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> MoveDownSweep<TAux>(
        FSharpFunc<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>,
                   FSharpFunc<FSharpList<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>, bool>> test,
        FSharpList<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> bag,
        FSharpList<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> instrs) {
        while (!instrs.IsEmpty) {
            Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>> head = instrs.Head;
            FSharpList<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> rest = instrs.Tail;
            // Jumps are never movable, and because && short-circuits, the test is not called for
            // them at all.
            bool movable = !MoreInstrIO.Instr_is_J(head.Item1) && test.Invoke(head).Invoke(rest);
            if (movable) {
                // A movable instruction is given to moveDown_Instr_until together with the
                // reversed bag, whose later elements are earlier instructions of the block. The
                // predicate passed here returns false for every element, unlike the jump test used
                // by moveDown_Instr.
                bag = moveDown_Instr_until<Instr, FSharpOption<TAux>, Instr, FSharpOption<TAux>, Operand>(
                    new AlwaysFalsePredicate<TAux>(),
                    head.Item1, head.Item2, head.Item3, head.Item4, head.Item5,
                    new KeepRightOperand<TAux>(),
                    bag);
            } else {
                // Unmoved instructions are pushed onto the front, which keeps bag newest-first.
                bag = FSharpList<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>.Cons(head, bag);
            }
            // Advancing to the tail means each instruction is visited exactly once.
            instrs = rest;
        }
        // Reversing restores block order. With nothing movable, [a;b;c] builds bag [a], then
        // [b;a], then [c;b;a], and returns [a;b;c].
        return ListModule.Reverse(bag);
    }

    /// <summary>
    /// Entry point for the forward sweep. Aux starts as None for every instruction, and the test is
    /// passed straight to MoveDownSweep, so it sees the annotated tuple and the remaining list.
    /// Only the instructions are returned.
    /// </summary>
    public static FSharpList<Instr> moveUp_Instrs_like<TAux>(
        Basics.IBlock b,
        FSharpFunc<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>,
                   FSharpFunc<FSharpList<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>, bool>> test,
        FSharpList<Instr> instrs) {
        FSharpList<Tuple<Instr, FSharpOption<TAux>>> tagged = ListModule.Map(new NullOptionTagger<TAux>(), instrs);
        // The block supplies the aie value used by S_of_Instr. The other two sets depend only on
        // the instruction.
        FSharpList<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> annotated =
            ListModule.Map(new OptionAuxAnnotator<TAux>(b), tagged);
        // The sweep starts with an empty bag, so its output contains exactly the input
        // instructions.
        return ListModule.Map(
            new InstrOfAnnotated<TAux>(),
            MoveDownSweep<TAux>(
                test,
                FSharpList<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>.Empty,
                annotated));
    }

    /// <summary>
    /// Element test for moveDown_Instr: true exactly for instructions that Instr_is_J reports as
    /// jumps. The aux value is ignored.
    /// </summary>
    private sealed class IsJumpPredicate<TAux> : FSharpFunc<Tuple<Instr, TAux>, bool> {
        public override bool Invoke(Tuple<Instr, TAux> tupledArg) {
            return MoreInstrIO.Instr_is_J(tupledArg.Item1);
        }
    }

    /// <summary>
    /// Three-argument closure that ignores both optional neighbours and returns the middle element
    /// unchanged.
    /// </summary>
    private sealed class SecondOperandSelector<TAux, TOperand> : OptimizedClosures.FSharpFunc<
        FSharpOption<Tuple<Instr, TAux, FSharpSet<TOperand>, FSharpSet<TOperand>, FSharpSet<TOperand>>>,
        Tuple<Instr, TAux, FSharpSet<TOperand>, FSharpSet<TOperand>, FSharpSet<TOperand>>,
        FSharpOption<Tuple<Instr, TAux, FSharpSet<TOperand>, FSharpSet<TOperand>, FSharpSet<TOperand>>>,
        Tuple<Instr, TAux, FSharpSet<TOperand>, FSharpSet<TOperand>, FSharpSet<TOperand>>> {
        public override Tuple<Instr, TAux, FSharpSet<TOperand>, FSharpSet<TOperand>, FSharpSet<TOperand>> Invoke(
            FSharpOption<Tuple<Instr, TAux, FSharpSet<TOperand>, FSharpSet<TOperand>, FSharpSet<TOperand>>> ignoredFirst,
            Tuple<Instr, TAux, FSharpSet<TOperand>, FSharpSet<TOperand>, FSharpSet<TOperand>> x,
            FSharpOption<Tuple<Instr, TAux, FSharpSet<TOperand>, FSharpSet<TOperand>, FSharpSet<TOperand>>> ignoredLast) {
            return x;
        }
    }

    /// <summary>
    /// Attaches the three operand sets to an (instr, aux) pair. The block is kept only for its aie
    /// value, which S_of_Instr needs together with Basics.konstSizeDict.
    /// </summary>
    private sealed class AuxOperandAnnotator<TAux> : FSharpFunc<Tuple<Instr, TAux>, Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> {
        private readonly Basics.IBlock Block;

        internal AuxOperandAnnotator(Basics.IBlock block) {
            Block = block;
        }

        public override Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>> Invoke(Tuple<Instr, TAux> tupledArg) {
            Instr instr = tupledArg.Item1;
            return new Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>(
                instr,
                tupledArg.Item2,
                MoreInstrIO.S_of_Instr(Basics.konstSizeDict, Block.aie, instr),
                MoreInstrIO.DS_of_Instr(instr),
                MoreInstrIO.D_of_Instr(instr));
        }
    }

    /// <summary>
    /// Reverses the annotation by keeping the instruction and aux and discarding all three sets.
    /// </summary>
    private sealed class StripOperandSets<TAux> : FSharpFunc<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>, Tuple<Instr, TAux>> {
        public override Tuple<Instr, TAux> Invoke(Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>> tupledArg) {
            return new Tuple<Instr, TAux>(tupledArg.Item1, tupledArg.Item2);
        }
    }

    /// <summary>
    /// One fold step for ApplyMoveDownPass, capturing a single annotated instruction. Applied to
    /// the list of instructions after it, it returns a list that includes this instruction.
    /// </summary>
    private sealed class MoveDownStep<TAux> : FSharpFunc<
        FSharpList<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>,
        FSharpList<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>> {
        private readonly FSharpFunc<Tuple<Instr, TAux>, bool> test;
        private readonly Instr instr;
        private readonly TAux aux;
        private readonly FSharpSet<Operand> SourceOperands;
        private readonly FSharpSet<Operand> ReadWriteOperands;
        private readonly FSharpSet<Operand> DestOperands;

        internal MoveDownStep(FSharpFunc<Tuple<Instr, TAux>, bool> test, Instr instr, TAux aux, FSharpSet<Operand> s, FSharpSet<Operand> ds, FSharpSet<Operand> d) {
            this.test = test;
            this.instr = instr;
            this.aux = aux;
            SourceOperands = s;
            ReadWriteOperands = ds;
            DestOperands = d;
        }

        public override FSharpList<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> Invoke(
            FSharpList<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> instrs) {
            // The test sees only the instruction and aux, not the sets. Selected instructions go
            // through moveDown_Instr, and others are placed in front, keeping their position.
            if (test.Invoke(new Tuple<Instr, TAux>(instr, aux))) {
                return moveDown_Instr<TAux, Operand>(instr, aux, SourceOperands, ReadWriteOperands, DestOperands, instrs);
            }
            return FSharpList<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>.Cons(
                new Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>(instr, aux, SourceOperands, ReadWriteOperands, DestOperands),
                instrs);
        }
    }

    /// <summary>
    /// Curried adapter for FoldBack. Given an element, it returns the step that is then applied to
    /// the accumulated tail, and every step shares one test.
    /// </summary>
    private sealed class MoveDownStepFactory<TAux> : FSharpFunc<
        Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>,
        FSharpFunc<FSharpList<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>,
                   FSharpList<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>>> {
        private readonly FSharpFunc<Tuple<Instr, TAux>, bool> test;

        internal MoveDownStepFactory(FSharpFunc<Tuple<Instr, TAux>, bool> test) {
            this.test = test;
        }

        public override FSharpFunc<FSharpList<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>,
                                   FSharpList<Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>> Invoke(
            Tuple<Instr, TAux, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>> tupledArg) {
            // The tuple is unpacked into the step's fields and rebuilt when the step runs.
            return new MoveDownStep<TAux>(test, tupledArg.Item1, tupledArg.Item2, tupledArg.Item3, tupledArg.Item4, tupledArg.Item5);
        }
    }

    /// <summary>
    /// Gives every instruction a None aux, since plain instruction lists carry no extra data.
    /// </summary>
    private sealed class NoneOptionTagger : FSharpFunc<Instr, Tuple<Instr, FSharpOption<object>>> {
        public override Tuple<Instr, FSharpOption<object>> Invoke(Instr i) {
            return new Tuple<Instr, FSharpOption<object>>(i, FSharpOption<object>.None);
        }
    }

    /// <summary>
    /// Projects a tagged pair back to its instruction, ignoring the None tag.
    /// </summary>
    private sealed class InstrSelector : FSharpFunc<Tuple<Instr, FSharpOption<object>>, Instr> {
        public override Instr Invoke(Tuple<Instr, FSharpOption<object>> tupledArg) {
            return tupledArg.Item1;
        }
    }

    /// <summary>
    /// Lets an instruction-only test run on tagged pairs by ignoring the tag.
    /// </summary>
    private sealed class InstrPredicateAdapter : FSharpFunc<Tuple<Instr, FSharpOption<object>>, bool> {
        private readonly FSharpFunc<Instr, bool> test;

        internal InstrPredicateAdapter(FSharpFunc<Instr, bool> test) {
            this.test = test;
        }

        public override bool Invoke(Tuple<Instr, FSharpOption<object>> tupledArg) {
            return test.Invoke(tupledArg.Item1);
        }
    }

    /// <summary>
    /// Same tagging as NoneOptionTagger, but with the aux type left generic for the forward sweep.
    /// </summary>
    private sealed class NullOptionTagger<TAux> : FSharpFunc<Instr, Tuple<Instr, FSharpOption<TAux>>> {
        public override Tuple<Instr, FSharpOption<TAux>> Invoke(Instr instr) {
            return new Tuple<Instr, FSharpOption<TAux>>(instr, FSharpOption<TAux>.None);
        }
    }

    /// <summary>
    /// Same computation as AuxOperandAnnotator, for option-typed aux values, with the option passed
    /// through as given.
    /// </summary>
    private sealed class OptionAuxAnnotator<TAux> : FSharpFunc<Tuple<Instr, FSharpOption<TAux>>, Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> {
        private readonly Basics.IBlock Block;

        internal OptionAuxAnnotator(Basics.IBlock block) {
            Block = block;
        }

        public override Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>> Invoke(Tuple<Instr, FSharpOption<TAux>> tupledArg) {
            Instr instr = tupledArg.Item1;
            return new Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>(
                instr,
                tupledArg.Item2,
                MoreInstrIO.S_of_Instr(Basics.konstSizeDict, Block.aie, instr),
                MoreInstrIO.DS_of_Instr(instr),
                MoreInstrIO.D_of_Instr(instr));
        }
    }

    /// <summary>
    /// Returns false for every element, whatever the input.
    /// </summary>
    private sealed class AlwaysFalsePredicate<TAux> : FSharpFunc<Tuple<Instr, FSharpOption<TAux>>, bool> {
        public override bool Invoke(Tuple<Instr, FSharpOption<TAux>> ignored) {
            return false;
        }
    }

    /// <summary>
    /// Returns the middle of its three arguments. The two options are ignored.
    /// </summary>
    private sealed class KeepRightOperand<TAux> : OptimizedClosures.FSharpFunc<
        FSharpOption<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>,
        Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>,
        FSharpOption<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>>,
        Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> {
        public override Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>> Invoke(
            FSharpOption<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> ignoredFirst,
            Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>> x,
            FSharpOption<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>> ignoredLast) {
            return x;
        }
    }

    /// <summary>
    /// Final projection of the forward sweep back to bare instructions, discarding the aux and the
    /// sets.
    /// </summary>
    private sealed class InstrOfAnnotated<TAux> : FSharpFunc<Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>>, Instr> {
        public override Instr Invoke(Tuple<Instr, FSharpOption<TAux>, FSharpSet<Operand>, FSharpSet<Operand>, FSharpSet<Operand>> tupledArg) {
            return tupledArg.Item1;
        }
    }
}
