/*
 * Wraps the list scheduler's shared tables and its step functions as F# closure objects, so F#
 * folds, maps and iterations can call them with only their per-item arguments. The search closures
 * hold the instruction tables and forward them unchanged to TryScheduleCycle, IssueInstruction,
 * RunScheduler or RunGreedyScheduler. The setup closures build starting values: operand read-port
 * maps, ready-list entries with critical path priority, indexed count maps and resources that
 * start free. CollectCycles and IssuedInstrRecorder flatten a scheduler result of (cycle,
 * instruction list) pairs into one mutable List of (cycle, instruction index) pairs. Within these
 * classes, appending to that List is the one mutation; every other field is only read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static partial class ListScheduling
{
    /// <summary>
    /// Closure folded over candidate states; each step hands the running best (score, state) option
    /// and the remaining states to TryScheduleCycle, so the choice rule lives there.
    /// </summary>
    internal class MaxStateChooser : OptimizedClosures.FSharpFunc<FSharpOption<Tuple<int, State>>, FSharpList<State>, FSharpOption<Tuple<int, State>>>
    {
        /// <summary>
        /// Captured environment, shared by reference with every other closure built from the same
        /// tables; these fields are never reassigned after construction, so every fold step sees
        /// the same tables.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ListScheduling.Parameters info;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public X64instr.Instr[] instrs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int[] sizes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpSet<X64instr.Operand>[] srcRPoperands;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpSet<X64instr.Operand>[] dstRPoperands;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Tuple<int, Tuple<ListScheduling.Dependency, int>>[][] fwDeps;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int[] cpLens;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>, FSharpFunc<ListScheduling.XUse, FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>>>>> tryAlloc;

        internal MaxStateChooser(ListScheduling.Parameters info, X64instr.Instr[] instrs, int[] sizes, FSharpSet<X64instr.Operand>[] srcRPoperands, FSharpSet<X64instr.Operand>[] dstRPoperands, Tuple<int, Tuple<ListScheduling.Dependency, int>>[][] fwDeps, int[] cpLens, FSharpFunc<int, FSharpFunc<Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>, FSharpFunc<ListScheduling.XUse, FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>>>>> tryAlloc)
        {
            this.info = info;
            this.instrs = instrs;
            this.sizes = sizes;
            this.srcRPoperands = srcRPoperands;
            this.dstRPoperands = dstRPoperands;
            this.fwDeps = fwDeps;
            this.cpLens = cpLens;
            this.tryAlloc = tryAlloc;
        }

        /// <summary>
        /// mxOpt is None before any state has been compared; TryScheduleCycle decides how it is replaced.
        /// </summary>
        public override FSharpOption<Tuple<int, State>> Invoke(FSharpOption<Tuple<int, State>> mxOpt, FSharpList<State> rest)
        {
            // The running option and the remaining states go in unchanged, so whether a state
            // replaces the current best and how the remaining states are walked are both decided
            // by TryScheduleCycle.
            return ListScheduling.TryScheduleCycle(this.info, this.instrs, this.sizes, this.srcRPoperands, this.dstRPoperands, this.fwDeps, this.cpLens, this.tryAlloc, mxOpt, rest);
        }
    }

    /// <summary>
    /// Adapts the critical path length table to an F# int -&gt; int function for code that takes a
    /// priority lookup rather than the array.
    /// </summary>
    internal class CriticalPathLookup : FSharpFunc<int, int>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int[] cpLens;

        internal CriticalPathLookup(int[] cpLens)
        {
            this.cpLens = cpLens;
        }

        public override int Invoke(int ix)
        {
            // No bounds check of its own: an index outside cpLens throws IndexOutOfRangeException
            // from the array access.
            return cpLens[ix];
        }
    }

    /// <summary>
    /// Fold step that expands one search node: each candidate issue (a priority triple, an operand
    /// set and an allocation result) becomes one successor state of CurrentState.
    /// </summary>
    internal class NodeExpander : OptimizedClosures.FSharpFunc<FSharpList<State>, Tuple<Tuple<int, int, int>, FSharpSet<X64instr.Operand>, Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>>, FSharpList<State>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ListScheduling.Parameters info;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public X64instr.Instr[] instrs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int[] sizes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpSet<X64instr.Operand>[] dstRPoperands;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Tuple<int, Tuple<ListScheduling.Dependency, int>>[][] fwDeps;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int[] cpLens;
        /// <summary>
        /// The state being expanded; every candidate folded through this instance is issued from
        /// this same state, so successors are siblings and not a chain.
        /// </summary>
        public State CurrentState;

        internal NodeExpander(ListScheduling.Parameters info, X64instr.Instr[] instrs, int[] sizes, FSharpSet<X64instr.Operand>[] dstRPoperands, Tuple<int, Tuple<ListScheduling.Dependency, int>>[][] fwDeps, int[] cpLens, State s)
        {
            this.info = info;
            this.instrs = instrs;
            this.sizes = sizes;
            this.dstRPoperands = dstRPoperands;
            this.fwDeps = fwDeps;
            this.cpLens = cpLens;
            this.CurrentState = s;
        }

        public override FSharpList<State> Invoke(FSharpList<State> nodes, Tuple<Tuple<int, int, int>, FSharpSet<X64instr.Operand>, Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>> n)
        {
            // Consing puts each new successor at the head, so after a left fold over candidates
            // [a; b; c] the list reads [succ c; succ b; succ a] followed by the fold's starting
            // list.
            return FSharpList<State>.Cons(ListScheduling.IssueInstruction(this.info, this.instrs, this.sizes, this.dstRPoperands, this.fwDeps, this.cpLens, this.CurrentState, n), nodes);
        }
    }

    /// <summary>
    /// Runs the full scheduler from a given state, with all tables bound in so the caller supplies
    /// only the state.
    /// </summary>
    internal class ScheduleSearch : FSharpFunc<State, FSharpList<Tuple<int, FSharpList<int>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ListScheduling.Parameters info;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public X64instr.Instr[] instrs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int[] sizes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpSet<X64instr.Operand>[] srcRPoperands;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpSet<X64instr.Operand>[] dstRPoperands;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Tuple<int, Tuple<ListScheduling.Dependency, int>>[][] fwDeps;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int[] cpLens;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>, FSharpFunc<ListScheduling.XUse, FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>>>>> tryAlloc;

        internal ScheduleSearch(ListScheduling.Parameters info, X64instr.Instr[] instrs, int[] sizes, FSharpSet<X64instr.Operand>[] srcRPoperands, FSharpSet<X64instr.Operand>[] dstRPoperands, Tuple<int, Tuple<ListScheduling.Dependency, int>>[][] fwDeps, int[] cpLens, FSharpFunc<int, FSharpFunc<Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>, FSharpFunc<ListScheduling.XUse, FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>>>>> tryAlloc)
        {
            this.info = info;
            this.instrs = instrs;
            this.sizes = sizes;
            this.srcRPoperands = srcRPoperands;
            this.dstRPoperands = dstRPoperands;
            this.fwDeps = fwDeps;
            this.cpLens = cpLens;
            this.tryAlloc = tryAlloc;
        }

        public override FSharpList<Tuple<int, FSharpList<int>>> Invoke(State s)
        {
            // Hands srcRPoperands and tryAlloc through as well as the tables that IssueInstruction
            // takes; the returned pairs have the same shape that CollectCycles later flattens.
            return ListScheduling.RunScheduler(this.info, this.instrs, this.sizes, this.srcRPoperands, this.dstRPoperands, this.fwDeps, this.cpLens, this.tryAlloc, s);
        }
    }

    /// <summary>
    /// Same shape as ScheduleSearch, but delegates to RunGreedyScheduler with a supplied issue1 step instead of the
    /// dependency and critical path tables.
    /// </summary>
    internal class GreedySchedule : FSharpFunc<State, FSharpList<Tuple<int, FSharpList<int>>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ListScheduling.Parameters info;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public X64instr.Instr[] instrs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int[] sizes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpSet<X64instr.Operand>[] srcRPoperands;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>, FSharpFunc<ListScheduling.XUse, FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>>>>> tryAlloc;
        /// <summary>
        /// Issue step supplied from outside, taking a state and a candidate and returning the next
        /// state; it takes the place of the fwDeps and cpLens tables that ScheduleSearch holds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<State, FSharpFunc<Tuple<Tuple<int, int, int>, FSharpSet<X64instr.Operand>, Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>>, State>> issue1;

        internal GreedySchedule(ListScheduling.Parameters info, X64instr.Instr[] instrs, int[] sizes, FSharpSet<X64instr.Operand>[] srcRPoperands, FSharpFunc<int, FSharpFunc<Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>, FSharpFunc<ListScheduling.XUse, FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>>>>> tryAlloc, FSharpFunc<State, FSharpFunc<Tuple<Tuple<int, int, int>, FSharpSet<X64instr.Operand>, Tuple<FSharpList<Tuple<ListScheduling.XRes, int>>, int>>, State>> issue1)
        {
            this.info = info;
            this.instrs = instrs;
            this.sizes = sizes;
            this.srcRPoperands = srcRPoperands;
            this.tryAlloc = tryAlloc;
            this.issue1 = issue1;
        }

        public override FSharpList<Tuple<int, FSharpList<int>>> Invoke(State s)
        {
            // dstRPoperands, fwDeps and cpLens are not passed, so any use of them has to happen
            // inside the supplied issue1.
            return ListScheduling.RunGreedyScheduler(this.info, this.instrs, this.sizes, this.srcRPoperands, this.tryAlloc, this.issue1, s);
        }
    }

    /// <summary>
    /// Fold step that marks operands in the read-port map: each operand is bound to
    /// info.ReadPortExemption.
    /// </summary>
    [Serializable]
    internal class MapFolder : OptimizedClosures.FSharpFunc<FSharpMap<X64instr.Operand, int>, X64instr.Operand, FSharpMap<X64instr.Operand, int>>
    {
        public ListScheduling.Parameters info;

        internal MapFolder(ListScheduling.Parameters info)
        {
            this.info = info;
        }

        public override FSharpMap<X64instr.Operand, int> Invoke(FSharpMap<X64instr.Operand, int> noRPuntil, X64instr.Operand operand)
        {
            // FSharpMap.Add returns a new map and replaces an existing key, so an operand folded
            // twice still ends with the single value ReadPortExemption and the input map is left
            // unchanged.
            return noRPuntil.Add(operand, this.info.ReadPortExemption);
        }
    }

    /// <summary>
    /// Chooses for one instruction index whether it enters the starting ready list, returning a
    /// (critical path length, 0, index) triple when it does.
    /// </summary>
    internal class IndexedPlacer : FSharpFunc<int, FSharpOption<Tuple<int, int, int>>>
    {
        public int[] bwDepsCnt;

        public int[] cpLens;

        internal IndexedPlacer(int[] bwDepsCnt, int[] cpLens)
        {
            this.bwDepsCnt = bwDepsCnt;
            this.cpLens = cpLens;
        }

        public override FSharpOption<Tuple<int, int, int>> Invoke(int ix)
        {
            // A null FSharpOption is F# None, so any instruction still waiting on backward
            // dependencies is left out. For example bwDepsCnt[3] = 0 and cpLens[3] = 7 give
            // Some(7, 0, 3), while bwDepsCnt[3] = 2 gives None.
            return (bwDepsCnt[ix] > 0) ? null : FSharpOption<Tuple<int, int, int>>.Some(new Tuple<int, int, int>(this.cpLens[ix], 0, ix));
        }
    }

    /// <summary>
    /// Second half of a curried fold step over counts that numbers the entries as it goes; Index is
    /// the key that the current count will get.
    /// </summary>
    [Serializable]
    internal class MapEntryAdder : FSharpFunc<int, Tuple<int, FSharpMap<int, Tuple<int, int>>>>
    {
        public int Index;

        public FSharpMap<int, Tuple<int, int>> map;

        internal MapEntryAdder(int ix, FSharpMap<int, Tuple<int, int>> map)
        {
            this.Index = ix;
            this.map = map;
        }

        public override Tuple<int, FSharpMap<int, Tuple<int, int>>> Invoke(int cnt)
        {
            // The returned index moves forward by one, so consecutive counts get consecutive keys,
            // starting from whatever index the fold began with.
            int item = Index + 1;
            Tuple<int, int> value = new Tuple<int, int>(cnt, 0);
            // Starting from (0, empty) and folding counts [2; 0] gives (1, {0: (2, 0)}) and then
            // (2, {0: (2, 0), 1: (0, 0)}); the second item of every stored pair starts at 0.
            return new Tuple<int, FSharpMap<int, Tuple<int, int>>>(item, map.Add(Index, value));
        }
    }

    /// <summary>
    /// Curried wrapper so the step can be called as f (index, map) count, as a fold with a tuple
    /// accumulator needs.
    /// </summary>
    [Serializable]
    internal class MapEntryFactory : FSharpFunc<Tuple<int, FSharpMap<int, Tuple<int, int>>>, FSharpFunc<int, Tuple<int, FSharpMap<int, Tuple<int, int>>>>>
    {
        internal MapEntryFactory()
        {
        }

        public override FSharpFunc<int, Tuple<int, FSharpMap<int, Tuple<int, int>>>> Invoke(Tuple<int, FSharpMap<int, Tuple<int, int>>> tupledArg)
        {
            int item = tupledArg.Item1;
            FSharpMap<int, Tuple<int, int>> item2 = tupledArg.Item2;
            // Unpacks the accumulator tuple and captures both parts in a fresh MapEntryAdder,
            // which then waits for the count.
            return new ListScheduling.MapEntryAdder(item, item2);
        }
    }

    /// <summary>
    /// Pairs each resource with a busy-until cycle of zero, so every resource starts out free.
    /// </summary>
    [Serializable]
    internal class PairWithBusyUntil : FSharpFunc<ListScheduling.XRes, Tuple<ListScheduling.XRes, int>>
    {
        internal PairWithBusyUntil()
        {
        }

        public override Tuple<ListScheduling.XRes, int> Invoke(ListScheduling.XRes x)
        {
            return new Tuple<ListScheduling.XRes, int>(x, 0);
        }
    }

    /// <summary>
    /// Appends one (cycle, instruction index) pair to the shared list; Cycle is fixed for every
    /// instruction of one group.
    /// </summary>
    [Serializable]
    internal class IssuedInstrRecorder : FSharpFunc<int, Unit>
    {
        public List<Tuple<int, int>> arr;

        public int Cycle;

        internal IssuedInstrRecorder(List<Tuple<int, int>> arr, int t)
        {
            this.arr = arr;
            this.Cycle = t;
        }

        public override Unit Invoke(int instrix)
        {
            // The list is owned by the caller and shared with every recorder made by the same
            // CollectCycles, so pairs build up in call order across all groups.
            arr.Add(new Tuple<int, int>(Cycle, instrix));
            // null is the F# unit value, since the step is run only for its effect.
            return null;
        }
    }

    /// <summary>
    /// Flattens one scheduler result group into the shared list: the int is recorded as the cycle
    /// of every index in its list.
    /// </summary>
    [Serializable]
    internal class CollectCycles : FSharpFunc<Tuple<int, FSharpList<int>>, Unit>
    {
        public List<Tuple<int, int>> arr;

        internal CollectCycles(List<Tuple<int, int>> arr)
        {
            this.arr = arr;
        }

        public override Unit Invoke(Tuple<int, FSharpList<int>> tupledArg)
        {
            int item = tupledArg.Item1;
            FSharpList<int> item2 = tupledArg.Item2;
            // The index list is reversed before iterating, so (4, [9; 5]) appends (4, 5) and then
            // (4, 9); an empty list appends nothing for that cycle.
            ListModule.Iterate<int>(new ListScheduling.IssuedInstrRecorder(this.arr, item), ListModule.Reverse<int>(item2));
            return null;
        }
    }
}
