/*
 * Closures for one cycle of a list scheduler, written as F# function objects so they can be passed
 * to F# list, set, map and option functions. Their signatures chain together. A ready entry
 * (critical length, earliest start, index) can be checked against the window and byte budget, then
 * extended with the read-port operands it would use, then checked against the read-port limit. It
 * is then tried against execution resources, giving either None or an issue record with updated
 * reservations and stall, and IssueInstr hands such a record to IssueInstruction. After an issue,
 * DependencyFolderClosure and DependencyStep walk the instruction's forward edges, decrementing
 * successors' pending counts, moving successors with none left onto the ready list and raising
 * read-port exemption cycles. Closures that read State keep the State reference and cycle number
 * given at construction.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static X64instr;

public static partial class ListScheduling
{
    /// <summary>
    /// Final stage of the curried reservation function: holds the cycle and the (reservations,
    /// stall) pair and, given an XUse, returns TryReserveResource's option result unchanged.
    /// </summary>
    [Serializable]
    internal class AllocationStep : FSharpFunc<XUse, FSharpOption<Tuple<FSharpList<Tuple<XRes, int>>, int>>> {
        public int Cycle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpList<Tuple<XRes, int>> reservations;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int stall;

        internal AllocationStep(int t, FSharpList<Tuple<XRes, int>> reservations, int stall) {
            this.Cycle = t;
            this.reservations = reservations;
            this.stall = stall;
        }

        public override FSharpOption<Tuple<FSharpList<Tuple<XRes, int>>, int>> Invoke(XUse xuse) {
            return TryReserveResource(Cycle, new Tuple<FSharpList<Tuple<XRes, int>>, int>(reservations, stall), xuse);
        }
    }
    /// <summary>
    /// Two-argument closure (cycle, (reservations, stall)) returning an AllocationStep, so the
    /// three-argument reservation function can take its first two arguments in one InvokeFast call
    /// and the XUse afterwards; its shape matches CandidateChooserClosure.tryAlloc.
    /// </summary>
    [Serializable]
    internal class AllocationBinder : OptimizedClosures.FSharpFunc<int, Tuple<FSharpList<Tuple<XRes, int>>, int>, FSharpFunc<XUse, FSharpOption<Tuple<FSharpList<Tuple<XRes, int>>, int>>>> {
        internal AllocationBinder() {
        }

        public override FSharpFunc<XUse, FSharpOption<Tuple<FSharpList<Tuple<XRes, int>>, int>>> Invoke(int t, Tuple<FSharpList<Tuple<XRes, int>>, int> tupledArg) {
            FSharpList<Tuple<XRes, int>> reservations = tupledArg.Item1;
            int stall = tupledArg.Item2;
            return new AllocationStep(t, reservations, stall);
        }
    }
    /// <summary>
    /// Turns a successful reservation into an issue record: the ranking triple unchanged, the
    /// candidate's read-port set, and the reservation pair with extra stall added when the current
    /// cycle precedes the earliest start.
    /// </summary>
    [Serializable]
    internal class SlotAdvance : FSharpFunc<Tuple<FSharpList<Tuple<XRes, int>>, int>, Tuple<Tuple<int, int, int>, FSharpSet<Operand>, Tuple<FSharpList<Tuple<XRes, int>>, int>>> {
        public int Cycle;

        public int CriticalLength;

        public int EarliestStart;

        public int InstrIndex;

        public FSharpSet<Operand> ports;

        internal SlotAdvance(int t, int cpl, int est, int ix, FSharpSet<Operand> ports) {
            this.Cycle = t;
            this.CriticalLength = cpl;
            this.EarliestStart = est;
            this.InstrIndex = ix;
            this.ports = ports;
        }

        public override Tuple<Tuple<int, int, int>, FSharpSet<Operand>, Tuple<FSharpList<Tuple<XRes, int>>, int>> Invoke(Tuple<FSharpList<Tuple<XRes, int>>, int> tupledArg) {
            FSharpList<Tuple<XRes, int>> reservations = tupledArg.Item1;
            int stall = tupledArg.Item2;
            // The added stall counts cycles from Cycle up to and including EarliestStart. Example:
            // Cycle 5, EarliestStart 8, incoming stall 0 gives 0 + (1 + 8 - 5) = 4; with Cycle 8
            // or later nothing is added.
            return new Tuple<Tuple<int, int, int>, FSharpSet<Operand>, Tuple<FSharpList<Tuple<XRes, int>>, int>>(new Tuple<int, int, int>(CriticalLength, EarliestStart, InstrIndex), ports, new Tuple<FSharpList<Tuple<XRes, int>>, int>(reservations, stall + ((Cycle < EarliestStart) ? (1 + EarliestStart - Cycle) : 0)));
        }
    }
    /// <summary>
    /// Tries to place one candidate at Cycle: looks up the instruction's XUse through
    /// info.XUseFunc, starts from the state's ResourceStates with stall 0, and returns None if
    /// reservation fails, otherwise the record built by SlotAdvance.
    /// </summary>
    internal class CandidateChooserClosure : FSharpFunc<Tuple<int, int, int, FSharpSet<Operand>>, FSharpOption<Tuple<Tuple<int, int, int>, FSharpSet<Operand>, Tuple<FSharpList<Tuple<XRes, int>>, int>>>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Parameters info;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Instr[] instrs;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<Tuple<FSharpList<Tuple<XRes, int>>, int>, FSharpFunc<XUse, FSharpOption<Tuple<FSharpList<Tuple<XRes, int>>, int>>>>> tryAlloc;

        /// <summary>
        /// Supplies ResourceStates, the starting reservations for every candidate this closure
        /// tries.
        /// </summary>
        public State SchedulerState;

        public int Cycle;

        internal CandidateChooserClosure(Parameters info, Instr[] instrs, FSharpFunc<int, FSharpFunc<Tuple<FSharpList<Tuple<XRes, int>>, int>, FSharpFunc<XUse, FSharpOption<Tuple<FSharpList<Tuple<XRes, int>>, int>>>>> tryAlloc, State s, int t) {
            this.info = info;
            this.instrs = instrs;
            this.tryAlloc = tryAlloc;
            this.SchedulerState = s;
            this.Cycle = t;
        }

        public override FSharpOption<Tuple<Tuple<int, int, int>, FSharpSet<Operand>, Tuple<FSharpList<Tuple<XRes, int>>, int>>> Invoke(Tuple<int, int, int, FSharpSet<Operand>> tupledArg) {
            int criticalLength = tupledArg.Item1;
            int earliestStart = tupledArg.Item2;
            int index = tupledArg.Item3;
            FSharpSet<Operand> ports = tupledArg.Item4;
            SlotAdvance mapping = new SlotAdvance(Cycle, criticalLength, earliestStart, index, ports);
            XUse xUse = info.XUseFunc.Invoke(instrs[index]);
            // InvokeFast applies tryAlloc to the cycle and starting pair in one call; the XUse is
            // then applied to the returned function, and Option.Map runs SlotAdvance only on Some.
            return OptionModule.Map<Tuple<FSharpList<Tuple<XRes, int>>, int>, Tuple<Tuple<int, int, int>, FSharpSet<Operand>, Tuple<FSharpList<Tuple<XRes, int>>, int>>>(mapping, FSharpFunc<int, Tuple<FSharpList<Tuple<XRes, int>>, int>>.InvokeFast<FSharpFunc<XUse, FSharpOption<Tuple<FSharpList<Tuple<XRes, int>>, int>>>>(tryAlloc, Cycle, new Tuple<FSharpList<Tuple<XRes, int>>, int>(SchedulerState.ResourceStates, 0)).Invoke(xUse));
        }
    }
    /// <summary>
    /// Enforces the read-port limit except when IssuedIndexes is empty: the first instruction of a
    /// cycle is accepted however many ports it needs, so one needing more than MaxReadPortCount
    /// ports can still issue. Example: limit 3, ports {a,b,c,d} is rejected if anything has already
    /// issued, accepted if nothing has.
    /// </summary>
    [Serializable]
    internal class CandidateFilterClosure : FSharpFunc<Tuple<int, int, int, FSharpSet<Operand>>, bool> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Parameters info;

        public State SchedulerStateRef;

        internal CandidateFilterClosure(Parameters info, State s) {
            this.info = info;
            this.SchedulerStateRef = s;
        }

        public override bool Invoke(Tuple<int, int, int, FSharpSet<Operand>> tupledArg) {
            FSharpSet<Operand> ports = tupledArg.Item4;
            if (SchedulerStateRef.IssuedIndexes.Equals(FSharpList<int>.Empty, LanguagePrimitives.GenericEqualityComparer)) {
                return true;
            }
            return SetModule.Count<Operand>(ports) <= info.MaxReadPortCount;
        }
    }
    /// <summary>
    /// Keeps an operand only when its ReadPortBlockUntil cycle is strictly before Cycle; a value
    /// equal to Cycle is excluded.
    /// </summary>
    [Serializable]
    internal class OperandReadyCheck : FSharpFunc<Operand, bool> {
        public State SchedulerState;

        public int Cycle;

        internal OperandReadyCheck(State s, int t) {
            this.SchedulerState = s;
            this.Cycle = t;
        }

        public override bool Invoke(Operand o) {
            // FSharpMap's indexer throws KeyNotFoundException for a missing key, so every source
            // read-port operand needs an entry in ReadPortBlockUntil.
            return SchedulerState.ReadPortBlockUntil[o] < Cycle;
        }
    }
    /// <summary>
    /// Extends a ready entry with the read-port operands the cycle would use if it issued: ports
    /// already in use plus the instruction's source operands passing OperandReadyCheck. As a set
    /// union, an operand already reading this cycle counts once. Example: in use {a}, sources {a,b}
    /// with b's block cycle before Cycle gives {a,b}, size 2.
    /// </summary>
    internal class CandidateMapClosure : FSharpFunc<Tuple<int, int, int>, Tuple<int, int, int, FSharpSet<Operand>>> 
    { 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public FSharpSet<Operand>[] srcRPoperands; 
        public State SchedulerState; 
        public int Cycle;

        internal CandidateMapClosure(FSharpSet<Operand>[] srcRPoperands, State s, int t) { this.srcRPoperands = srcRPoperands; this.SchedulerState = s; this.Cycle = t; } 
        public override Tuple<int, int, int, FSharpSet<Operand>> Invoke(Tuple<int, int, int> tupledArg) { 
            int criticalLength = tupledArg.Item1; 
            int earliestStart = tupledArg.Item2; 
            int index = tupledArg.Item3; 
            return new Tuple<int, int, int, FSharpSet<Operand>>(criticalLength, earliestStart, index, SchedulerState.ReadPortsInUse + SetModule.Filter<Operand>(new OperandReadyCheck(SchedulerState, Cycle), srcRPoperands[index])); 
        } 
    } 
    /// <summary>
    /// Rejects entries whose earliest start is beyond the out-of-order window, then requires the
    /// instruction's bytes to fit the cycle's budget. Example: Cycle 10, OooCycleLimit 3: earliest
    /// start 13 passes, 14 fails; with IssuedBytes 12, size 5 and MaxIbytes 16 the entry fails
    /// since 17 &gt; 16.
    /// </summary>
    internal class CandidateSizeFilterClosure : FSharpFunc<Tuple<int, int, int>, bool> { 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public Parameters info; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public int[] sizes; 
        public State SchedulerState; 
        public int Cycle;

        internal CandidateSizeFilterClosure(Parameters info, int[] sizes, State s, int t) { this.info = info; this.sizes = sizes; this.SchedulerState = s; this.Cycle = t; } 
        public override bool Invoke(Tuple<int, int, int> tupledArg) { 
            int earliestStart = tupledArg.Item2; 
            int index = tupledArg.Item3; 
            if (Cycle + info.OooCycleLimit < earliestStart) { 
                return false; 
            } return SchedulerState.IssuedBytes + sizes[index] <= info.MaxIbytes; 
        } 
    }
    /// <summary>
    /// Fold step that raises an operand's entry to at least Threshold and never lowers it. Example:
    /// entry 7, Threshold 12 gives 12; entry 15 stays 15. The indexer throws for an operand with no
    /// entry, so the operand must already be a key.
    /// </summary>
    [Serializable] 
    internal class MaxReadyUpdater : OptimizedClosures.FSharpFunc<FSharpMap<Operand, int>, Operand, FSharpMap<Operand, int>>
    { 
        public int Threshold; 
        internal MaxReadyUpdater(int t2) { this.Threshold = t2; } 
        public override FSharpMap<Operand, int> Invoke(FSharpMap<Operand, int> noRPuntil, Operand operand) { 
            int val = ((noRPuntil[operand] > Threshold) ? noRPuntil[operand] : Threshold); 
            return noRPuntil.Add(operand, val); } 
    } 
    /// <summary>
    /// Handles one forward edge (successor id, (dependency kind, latency)) of the instruction at
    /// Index issued at Cycle, threading the triple (read-port exemption map, ready list, waiting
    /// map).
    /// </summary>
    internal class DependencyStep : FSharpFunc<Tuple<int, Tuple<Dependency, int>>, Tuple<FSharpMap<Operand, int>, FSharpList<Tuple<int, int, int>>, FSharpMap<int, Tuple<int, int>>>> { 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public Parameters info;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public FSharpSet<Operand>[] dstRPoperands; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public int[] cpLens; 
        public int Index; 
        public int Cycle; 
        public int latencyBias;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public FSharpMap<Operand, int> noRPuntil; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public FSharpList<Tuple<int, int, int>> ready; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public FSharpMap<int, Tuple<int, int>> waiting;

        internal DependencyStep(Parameters info, FSharpSet<Operand>[] dstRPoperands, int[] cpLens, int ix, int t, int latencyBias, FSharpMap<Operand, int> noRPuntil, FSharpList<Tuple<int, int, int>> ready, FSharpMap<int, Tuple<int, int>> waiting) { 
                this.info = info; this.dstRPoperands = dstRPoperands; this.cpLens = cpLens; this.Index = ix; this.Cycle = t; this.latencyBias = latencyBias; this.noRPuntil = noRPuntil; this.ready = ready; this.waiting = waiting; } 
        public override Tuple<FSharpMap<Operand, int>, FSharpList<Tuple<int, int, int>>, FSharpMap<int, Tuple<int, int>>> Invoke(Tuple<int, Tuple<Dependency, int>> tupledArg) { 
            int id = tupledArg.Item1;
            Tuple<Dependency, int> dependencyLatency = tupledArg.Item2; 
            int latency = dependencyLatency.Item2; 
            Dependency dependency = dependencyLatency.Item1; 
            // Only RAW edges add latencyBias to the cycle the dependency is satisfied.
            int depReady = Cycle + latency + (dependency.Equals(Dependency.RAW, LanguagePrimitives.GenericEqualityComparer) ? latencyBias : 0);
            int readPortBlock = depReady + info.ReadPortExemption;
            // waiting must contain id; its pair is (predecessors still unissued, earliest start so
            // far).
            Tuple<int, int> tuple = waiting[id];
            int pending = tuple.Item1;
            int earliest = tuple.Item2; 
            int remainingPreds = pending - 1; 
            // Only a RAW edge can push the successor's earliest start later; other kinds keep the
            // recorded value. Example: Cycle 4, latency 3, latencyBias 1, RAW gives depReady 8;
            // recorded earliest 6 becomes 8, recorded 10 stays 10.
            int xReady = (dependency.Equals(Dependency.RAW, LanguagePrimitives.GenericEqualityComparer) ? ((depReady < earliest) ? earliest : depReady) : earliest); 
            // The exemption is applied to the issuing instruction's destination operands, not the
            // successor's; since this fold runs per edge and MaxReadyUpdater keeps the larger
            // value, each operand ends with the largest readPortBlock over the edges, or its
            // earlier value if that was larger.
            FSharpMap<Operand, int> nextNoRPuntil = SetModule.Fold<Operand, FSharpMap<Operand, int>>(new MaxReadyUpdater(readPortBlock), noRPuntil, dstRPoperands[Index]); 
            // The successor joins the ready list as (critical-path length, earliest start, id)
            // only when this edge brings its pending count to 0 or below; the waiting entry is
            // rewritten either way, so the id stays in waiting after becoming ready.
            FSharpList<Tuple<int, int, int>> nextReady = ((remainingPreds > 0) ? ready : FSharpList<Tuple<int, int, int>>.Cons(new Tuple<int, int, int>(cpLens[id], xReady, id), ready)); 
            return new Tuple<FSharpMap<Operand, int>, FSharpList<Tuple<int, int, int>>, FSharpMap<int, Tuple<int, int>>>(nextNoRPuntil, nextReady, waiting.Add(id, new Tuple<int, int>(remainingPreds, xReady))); 
        } 
    }
    /// <summary>
    /// Curried folder: given the accumulated triple it returns a DependencyStep bound to it, which
    /// then takes one edge and yields the next triple; the other inputs are fixed per issued
    /// instruction.
    /// </summary>
    internal class DependencyFolderClosure : FSharpFunc<Tuple<FSharpMap<Operand, int>, FSharpList<Tuple<int, int, int>>, FSharpMap<int, Tuple<int, int>>>, FSharpFunc<Tuple<int, Tuple<Dependency, int>>, Tuple<FSharpMap<Operand, int>, FSharpList<Tuple<int, int, int>>, FSharpMap<int, Tuple<int, int>>>>> { 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public Parameters info; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public FSharpSet<Operand>[] dstRPoperands; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public int[] cpLens; 
        public int Index; 
        public int Cycle; 
        public int latencyBias;

        internal DependencyFolderClosure(Parameters info, FSharpSet<Operand>[] dstRPoperands, int[] cpLens, int ix, int t, int latencyBias) { 
            this.info = info; this.dstRPoperands = dstRPoperands; this.cpLens = cpLens; this.Index = ix; this.Cycle = t; this.latencyBias = latencyBias; } 
        public override FSharpFunc<Tuple<int, Tuple<Dependency, int>>, Tuple<FSharpMap<Operand, int>, FSharpList<Tuple<int, int, int>>, FSharpMap<int, Tuple<int, int>>>> Invoke(Tuple<FSharpMap<Operand, int>, FSharpList<Tuple<int, int, int>>, FSharpMap<int, Tuple<int, int>>> tupledArg) { 
            FSharpMap<Operand, int> noRPuntil = tupledArg.Item1;
            FSharpList<Tuple<int, int, int>> ready = tupledArg.Item2;
            FSharpMap<int, Tuple<int, int>> waiting = tupledArg.Item3; 
            return new DependencyStep(info, dstRPoperands, cpLens, Index, Cycle, latencyBias, noRPuntil, ready, waiting); 
        } 
    }
    /// <summary>
    /// True for a WAR edge whose successor has exactly one pending predecessor in waiting; any
    /// other dependency kind gives false. The waiting lookup happens only after the kind check, so
    /// it can throw for a missing successor only on WAR edges.
    /// </summary>
    [Serializable] 
    internal class WaitingWarPredicate : FSharpFunc<Tuple<int, Tuple<Dependency, int>>, bool> 
    { 
        public FSharpMap<int, Tuple<int, int>> waiting;

        internal WaitingWarPredicate(FSharpMap<int, Tuple<int, int>> waiting) { this.waiting = waiting; } 
        public override bool Invoke(Tuple<int, Tuple<Dependency, int>> tupledArg) {
            Tuple<Dependency, int> dependencyLatency = tupledArg.Item2;
            if (dependencyLatency.Item1.Equals(Dependency.WAR, LanguagePrimitives.GenericEqualityComparer)) {
                return waiting[tupledArg.Item1].Item1 == 1;
            }
            return false;
        }
    }
    /// <summary>
    /// Rewrites a ready entry's ranking fields by instruction tag while keeping the index. Tag 130
    /// gets +1000 on the first field only if some forward edge satisfies WaitingWarPredicate; tag
    /// 119 always gets +1000 on the first and -100 on the second; others pass unchanged. Example:
    /// (20, 7, 4) with tag 119 becomes (1020, -93, 4).
    /// </summary>
    internal class PriorityAdjuster : FSharpFunc<Tuple<int, int, int>, Tuple<int, int, int>> { 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public Instr[] instrs; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public Tuple<int, Tuple<Dependency, int>>[][] fwDeps; 
        public FSharpMap<int, Tuple<int, int>> waiting;

        internal PriorityAdjuster(Instr[] instrs, Tuple<int, Tuple<Dependency, int>>[][] fwDeps, FSharpMap<int, Tuple<int, int>> waiting) { 
            this.instrs = instrs; 
            this.fwDeps = fwDeps;
            this.waiting = waiting; 
        } 
        public override Tuple<int, int, int> Invoke(Tuple<int, int, int> tupledArg) { 
            int first = tupledArg.Item1;
            int second = tupledArg.Item2;
            int index = tupledArg.Item3;
            Instr instr = instrs[index]; 
            // The tag-130 test comes first; a tag-130 instruction with no qualifying edge falls
            // through and, not matching tag 119, is returned unchanged.
            if (instr.Tag == 130 && ArrayModule.Exists<Tuple<int, Tuple<Dependency, int>>>(new WaitingWarPredicate(waiting), fwDeps[index])) { 
                return new Tuple<int, int, int>(first + 1000, second, index); 
            }
            if (instr.Tag == 119) { 
                return new Tuple<int, int, int>(first + 1000, second - 100, index); 
            }
            return new Tuple<int, int, int>(first, second, index); 
        }
    }
    /// <summary>
    /// Predicate keeping every entry whose three fields differ from the stored ones; used with a
    /// filter it drops all equal entries, duplicates included. The constructor takes index,
    /// earliest start and critical length, the reverse of the tuple's order.
    /// </summary>
    [Serializable] 
    internal class ReadyFilter : FSharpFunc<Tuple<int, int, int>, bool> 
    { 
        public int Index; 
        public int EarliestStart; 
        public int CriticalLength; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] 
        public Tuple<int, int, int> Target;

        internal ReadyFilter(int ix, int est, int cpl, Tuple<int, int, int> x) { 
            this.Index = ix; this.EarliestStart = est; this.CriticalLength = cpl; this.Target = x; } 
        public override bool Invoke(Tuple<int, int, int> y) { 
            int criticalLength = y.Item1;
            int earliestStart = y.Item2;
            int index = y.Item3; 
            return !(CriticalLength == criticalLength && EarliestStart == earliestStart && Index == index); 
        } 
    }
    /// <summary>
    /// Two-argument closure (state, issue record) forwarding both to IssueInstruction together with
    /// the per-block arrays captured at construction, returning the next State, which suits it to a
    /// fold over issue records.
    /// </summary>
    internal class IssueInstr : OptimizedClosures.FSharpFunc<State, Tuple<Tuple<int, int, int>, FSharpSet<Operand>, Tuple<FSharpList<Tuple<XRes, int>>, int>>, State> { 
        public Parameters info; 
        public Instr[] instrs; 
        public int[] sizes; 
        public FSharpSet<Operand>[] dstRPoperands; 
        public Tuple<int, Tuple<Dependency, int>>[][] fwDeps; 
        public int[] cpLens;

        internal IssueInstr(Parameters info, Instr[] instrs, int[] sizes, FSharpSet<Operand>[] dstRPoperands, Tuple<int, Tuple<Dependency, int>>[][] fwDeps, int[] cpLens) { 
            this.info = info; this.instrs = instrs; this.sizes = sizes; this.dstRPoperands = dstRPoperands; this.fwDeps = fwDeps; this.cpLens = cpLens; } 
        public override State Invoke(State s, Tuple<Tuple<int, int, int>, FSharpSet<Operand>, Tuple<FSharpList<Tuple<XRes, int>>, int>> tupledArg) { 
            return IssueInstruction(info, instrs, sizes, dstRPoperands, fwDeps, cpLens, s, tupledArg); 
        } 
    }

    /// <summary>
    /// Moves each reservation to the next resource given by NextResourceFunc and keeps its
    /// busy-until cycle unchanged.
    /// </summary>
    [Serializable]
    internal class ResourceMapper: FSharpFunc<Tuple<XRes, int>, Tuple<XRes, int>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Parameters info;
        internal ResourceMapper(Parameters info){
            this.info = info;
        }
        public override Tuple<XRes, int> Invoke(Tuple<XRes, int> tupledArg){
          XRes resource = tupledArg.Item1; 
          int busyUntil = tupledArg.Item2; 
          // Builds a new tuple and leaves the input pair unchanged.
          return new Tuple<XRes, int>(info.NextResourceFunc.Invoke(resource), busyUntil); 

        }
    }
}
