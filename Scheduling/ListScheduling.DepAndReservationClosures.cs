/*
 * Builds forward dependency edges for a list of x64 instructions, and defines equality for
 * scheduler states and the function objects that reserve execution resources.
 * InstrDependencyBuilder is invoked once per instruction index. It splits the instruction's
 * operands into reads and writes, and stores its read-port operands in the per-index arrays and
 * the shared allRPoperands cell. Through the other closures it appends RAW, WAW and WAR edges to
 * the shared fwDeps array, using the lastWrite and lastReads tables left by earlier calls, and
 * then updates those tables. CriticalPathMax folds those edges into path lengths. The remaining
 * closures wrap TryReserveResource so that resource uses can be tried against a list of
 * per-resource busy-until cycles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

using CyteNia.Aux;

public static partial class ListScheduling {
    public  sealed partial class State : IEquatable<ListScheduling.State>, IStructuralEquatable, IComparable, IComparable<ListScheduling.State>, IStructuralComparable {
        /// <summary>
        /// States are compared on RemainingInstrs first and then on PastCycleList. The remaining
        /// fields are left to EqualStateRest and are not checked if either of those differs.
        /// </summary>
        public bool Equals (object obj, IEqualityComparer comp) {
            if (this != null) {
                // A non-State argument, including null, fails this cast, so the method returns
                // false before any field is compared.
                ListScheduling.State a = obj as ListScheduling.State;
                if (a != null)
                    if (this.RemainingInstrs == a.RemainingInstrs)
                        if (this.PastCycleList.Equals (a.PastCycleList, comp))
                            return ListScheduling.EqualStateRest (this, a, comp, null);
                        else return false;
                    else return false;
                else return false;
            } else
                return !(((object) obj != null));
    }

    /// <summary>
    /// Typed equality delegates the whole field comparison to EqualState and passes a null
    /// comparer.
    /// </summary>
    public bool Equals (ListScheduling.State obj) {
            if (this != null)
                if (obj != null)
                    return ListScheduling.EqualState (this, obj, null);
                else return false;
            else
                return !(((object) obj != null));
    }
    /// <summary>
    /// Sealed override of object equality: anything that is not a State, null included, compares
    /// unequal, and a State is routed through the typed Equals above.
    /// </summary>
    public  sealed override bool Equals (object obj) {
            ListScheduling.State a = obj as ListScheduling.State;
            if (a != null)
                return this.Equals (a);
            else return false;
        }
    }


    /// <summary>
    /// Predicate used to keep only the operands in an instruction's read set that need a read port.
    /// </summary>
    [Serializable]
    internal class SrcReadPortFilter : FSharpFunc<X64instr.Operand,bool> {
        internal SrcReadPortFilter () {
    }

    public  override bool Invoke (X64instr.Operand operand) {
            return X64instr.Operand_needs_ReadPort (operand);
        }
    }

    /// <summary>
    /// Uses the same Operand_needs_ReadPort test as SrcReadPortFilter but is applied to the write
    /// set, so both per-index arrays use one rule.
    /// </summary>
    [Serializable]
    internal class DstReadPortFilter : FSharpFunc<X64instr.Operand,bool> {
        internal DstReadPortFilter () {
    }

    public  override bool Invoke (X64instr.Operand operand) {
            return X64instr.Operand_needs_ReadPort (operand);
        }
    }

    /// <summary>
    /// Turns one lastWrite entry into a RAW edge from that writer to the reading instruction Index.
    /// </summary>
    internal class RawDependencyAdder : FSharpFunc<Tuple<int, int>,Unit> {
        public FSharpList<Tuple<int,Tuple<ListScheduling.Dependency,int>>>[] fwDeps;
        public int Index;
        internal RawDependencyAdder (FSharpList<Tuple<int, Tuple<ListScheduling.Dependency, int>>>[] fwDeps, int index) {
            this.fwDeps = fwDeps;
            this.Index = index;
        }

        public  override Unit Invoke (Tuple<int,int> tupledArg) {
            int writerIX = tupledArg.Item1;
            // The second item is the latency that LastWriteRecorder stored for the writer, so the
            // RAW edge weight is that latency, or 0 when the operand is Gmemory. For example, a
            // write with latency 3 gives a weight-3 edge to the later reader.
            int wIX = tupledArg.Item2;
            ListScheduling.AddForwardDependency (this.fwDeps, writerIX, this.Index, ListScheduling.Dependency.RAW, wIX);
            return null;
        }
    }

    /// <summary>
    /// Applied to each operand an instruction reads. It adds a RAW edge only when some earlier
    /// instruction has a recorded write of that operand; otherwise TryGet yields no value and
    /// nothing happens.
    /// </summary>
    internal class RawWriteDependency : FSharpFunc<X64instr.Operand,Unit> {
        public FSharpList<Tuple<int,Tuple<ListScheduling.Dependency,int>>>[] fwDeps;
        public Dictionary<X64instr.Operand,Tuple<int,int>> lastWrite;
        public int ix;
        internal RawWriteDependency (FSharpList<Tuple<int, Tuple<ListScheduling.Dependency, int>>>[] fwDeps, Dictionary<X64instr.Operand, Tuple<int, int>> lastWrite, int ix) {
            this.fwDeps = fwDeps;
            this.lastWrite = lastWrite;
            this.ix = ix;
        }

        public  override Unit Invoke (X64instr.Operand r) {
            OptionModule.Iterate<Tuple<int,int>> (FSharpFunc<Tuple<int,int>,Unit>.FromConverter (new Converter<Tuple<int, int>, Unit> (new ListScheduling.RawDependencyAdder (this.fwDeps, this.ix).Invoke)), DictMisc.TryGet (this.lastWrite, r));
            return null;
        }
    }

    /// <summary>
    /// Adds a WAW edge from the previous writer of an operand to instruction ix.
    /// </summary>
    internal class WawDependencyAdder : FSharpFunc<Tuple<int,int>,Unit> {
        public FSharpList<Tuple<int,Tuple<ListScheduling.Dependency,int>>>[] fwDeps;
        public int ix;
        internal WawDependencyAdder (FSharpList<Tuple<int, Tuple<ListScheduling.Dependency, int>>>[] fwDeps, int ix) {
            this.fwDeps = fwDeps;
            this.ix = ix;
        }

        public  override Unit Invoke (Tuple<int,int> tupledArg) {
            int writerIX = tupledArg.Item1;
            int wRX = tupledArg.Item2;
            // WAW edges always carry weight 0, and the writer's stored latency in wRX is ignored.
            ListScheduling.AddForwardDependency (this.fwDeps, writerIX, this.ix, ListScheduling.Dependency.WAW, 0);
            return null;
        }
    }

    /// <summary>
    /// Adds a WAR edge of weight 0 from an earlier reader rIX to the writing instruction ix.
    /// </summary>
    internal class WarDependencyAdder : FSharpFunc<int,Unit> {
        public FSharpList<Tuple<int,Tuple<ListScheduling.Dependency,int>>>[] fwDeps;
        public int ix;
        internal WarDependencyAdder (FSharpList<Tuple<int, Tuple<ListScheduling.Dependency, int>>>[] fwDeps, int ix) {
            this.fwDeps = fwDeps;
            this.ix = ix;
        }

        public  override Unit Invoke (int rIX) {
            ListScheduling.AddForwardDependency (this.fwDeps, rIX, this.ix, ListScheduling.Dependency.WAR, 0);
            return null;
        }
    }

    /// <summary>
    /// Lifts an int action to a whole list so that an optional reader list can be handled with a
    /// single Option iteration.
    /// </summary>
    [Serializable]
    internal class ListIterator : FSharpFunc<FSharpList<int>,Unit> {
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        public FSharpFunc<int,Unit> action;
        internal ListIterator (FSharpFunc<int,Unit> action) {
            this.action = action;
        }

        public  override Unit Invoke (FSharpList<int> list) {
            ListModule.Iterate<int> (this.action, list);
            return null;
        }
    }

    /// <summary>
    /// Applied to each operand an instruction writes. It orders the write after the operand's last
    /// writer (WAW) and after every reader recorded since that write (WAR).
    /// </summary>
    internal class OperandDependencyAdder : FSharpFunc<X64instr.Operand,Unit> {
        public FSharpList<Tuple<int,Tuple<ListScheduling.Dependency,int>>>[] fwDeps;
        public Dictionary<X64instr.Operand,FSharpList<int>> lastReads;
        public Dictionary<X64instr.Operand,Tuple<int,int>> lastWrite;
        public int ix;
        internal OperandDependencyAdder (FSharpList<Tuple<int, Tuple<ListScheduling.Dependency, int>>>[] fwDeps, Dictionary<X64instr.Operand, FSharpList<int>> lastReads, Dictionary<X64instr.Operand, Tuple<int, int>> lastWrite, int ix) {
            this.fwDeps = fwDeps;
            this.lastReads = lastReads;
            this.lastWrite = lastWrite;
            this.ix = ix;
        }

        public  override Unit Invoke (X64instr.Operand w) {
            OptionModule.Iterate<Tuple<int,int>> (FSharpFunc<Tuple<int,int>,Unit>.FromConverter (new Converter<Tuple<int, int>, Unit> (new ListScheduling.WawDependencyAdder (this.fwDeps, this.ix).Invoke)), DictMisc.TryGet (this.lastWrite, w));
            FSharpFunc<int,Unit> tmp = new ListScheduling.WarDependencyAdder (this.fwDeps, this.ix);
            // lastReads holds only readers recorded since the operand's last write, because
            // LastWriteRecorder clears the list. A reader that was already followed by another
            // write therefore gets no second WAR edge.
            OptionModule.Iterate<FSharpList<int>> (FSharpFunc<FSharpList<int>,Unit>.FromConverter (new Converter<FSharpList<int>, Unit> (new ListScheduling.ListIterator (tmp).Invoke)), DictMisc.TryGet (this.lastReads, w));
            return null;
        }
    }

    /// <summary>
    /// Records instruction ix as a reader of operand r by prepending it to any reader list already
    /// stored, so the newest reader comes first.
    /// </summary>
    [Serializable]
    internal class LastReadRecorder : FSharpFunc<X64instr.Operand,Unit> {
        public Dictionary<X64instr.Operand,FSharpList<int>> lastReads;
        public int ix;
        internal LastReadRecorder (Dictionary<X64instr.Operand, FSharpList<int>> lastReads, int ix) {
            this.lastReads = lastReads;
            this.ix = ix;
        }

        public  override Unit Invoke (X64instr.Operand r) {
            Dictionary<X64instr.Operand,FSharpList<int>> i = this.lastReads;
            int ix = this.ix;
            Tuple<bool,FSharpList<int>> lookup;
            FSharpList<int> found = null;
            lookup = new Tuple<bool,FSharpList<int>> (this.lastReads.TryGetValue (r, out found), found);
            FSharpList<int> readers;
            if (lookup.Item1)
                readers = lookup.Item2;
            else
                readers = FSharpList<int>.Empty;
            i[r] = FSharpList<int>.Cons (ix, readers);
            return null;
        }
    }

    /// <summary>
    /// Records instruction ix as the latest writer of an operand, together with the latency that
    /// later RAW edges will use.
    /// </summary>
    [Serializable]
    internal class LastWriteRecorder : FSharpFunc<X64instr.Operand,Unit> {
        public Dictionary<X64instr.Operand,FSharpList<int>> lastReads;
        public Dictionary<X64instr.Operand,Tuple<int,int>> lastWrite;
        public int ix;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        public int Delay;
        internal LastWriteRecorder (Dictionary<X64instr.Operand, FSharpList<int>> lastReads, Dictionary<X64instr.Operand, Tuple<int, int>> lastWrite, int ix, int delay) {
            this.lastReads = lastReads;
            this.lastWrite = lastWrite;
            this.ix = ix;
            this.Delay = delay;
        }

        public  override Unit Invoke (X64instr.Operand r) {
            // Clearing the reader list makes later WAR edges come only from readers that follow
            // this write. For an operand the instruction both reads and writes, this also drops
            // the entry LastReadRecorder has just added.
            this.lastReads[r] = FSharpList<int>.Empty;
            Dictionary<X64instr.Operand,Tuple<int,int>> i = this.lastWrite;
            int ix = this.ix;
            X64instr.Operand memory = X64instr.Operand.Gmemory;
            int latency;
            // A write to Gmemory is stored with latency 0, so a later read of memory gets a RAW
            // edge of weight 0 rather than the instruction's latency.
            if (r.Equals (memory, LanguagePrimitives.GenericEqualityComparer))
                latency = 0;
            else
                latency = this.Delay;
            i[r] = new Tuple<int,int> (ix, latency);
            return null;
        }
    }

    /// <summary>
    /// Per-instruction step of dependency construction. All fields are shared mutable tables that
    /// persist across calls, so each call sees the writes and reads recorded by the calls before
    /// it.
    /// </summary>
    internal class InstrDependencyBuilder : OptimizedClosures.FSharpFunc<int,X64instr.Instr,Unit> {
        public ListScheduling.Parameters info;
        public Dictionary<string,int> kDict;
        public FSharpSet<X64instr.Operand>[] srcRPoperands;
        public FSharpSet<X64instr.Operand>[] dstRPoperands;
        public FSharpRef<FSharpSet<X64instr.Operand>> allRPoperands;
        public FSharpList<Tuple<int,Tuple<ListScheduling.Dependency,int>>>[] fwDeps;
        public Dictionary<X64instr.Operand,FSharpList<int>> lastReads;
        public Dictionary<X64instr.Operand,Tuple<int,int>> lastWrite;
        internal InstrDependencyBuilder (ListScheduling.Parameters info, Dictionary<string, int> kDict, FSharpSet<X64instr.Operand>[] srcRPoperands, FSharpSet<X64instr.Operand>[] dstRPoperands, FSharpRef<FSharpSet<X64instr.Operand>> allRPoperands, FSharpList<Tuple<int, Tuple<ListScheduling.Dependency, int>>>[] fwDeps, Dictionary<X64instr.Operand, FSharpList<int>> lastReads, Dictionary<X64instr.Operand, Tuple<int, int>> lastWrite) {
            this.info = info;
            this.kDict = kDict;
            this.srcRPoperands = srcRPoperands;
            this.dstRPoperands = dstRPoperands;
            this.allRPoperands = allRPoperands;
            this.fwDeps = fwDeps;
            this.lastReads = lastReads;
            this.lastWrite = lastWrite;
        }

        public  override Unit Invoke (int ix, X64instr.Instr instr) {
            FSharpSet<X64instr.Operand> S = MoreInstrIO.S_of_Instr (this.kDict, false, instr);
            FSharpSet<X64instr.Operand> DS = MoreInstrIO.DS_of_Instr (instr);
            FSharpSet<X64instr.Operand> D = MoreInstrIO.D_of_Instr (instr);
            int latency = this.info.LatencyFunc.Invoke (instr);
            // Operands in DS are both read and written, so they land in both sets. For example, an
            // instruction with S={a}, DS={b}, D={c} reads {a,b} and writes {b,c}.
            FSharpSet<X64instr.Operand> reads = S + DS;
            FSharpSet<X64instr.Operand> writes = DS + D;
            this.srcRPoperands[ix] = SetModule.Filter<X64instr.Operand> (FSharpFunc<X64instr.Operand,bool>.FromConverter (new Converter<X64instr.Operand, bool> (new ListScheduling.SrcReadPortFilter ().Invoke)), reads);
            this.dstRPoperands[ix] = SetModule.Filter<X64instr.Operand> (FSharpFunc<X64instr.Operand,bool>.FromConverter (new Converter<X64instr.Operand, bool> (new ListScheduling.DstReadPortFilter ().Invoke)), writes);
            FSharpRef<FSharpSet<X64instr.Operand>> allRef = this.allRPoperands;
            FSharpSet<X64instr.Operand> instrRP = this.srcRPoperands[ix] + this.dstRPoperands[ix];
            FSharpSet<X64instr.Operand> previousRP = this.allRPoperands.contents;
            // Accumulates the union of read-port operands over every instruction processed so far.
            allRef.contents = instrRP + previousRP;
            // RAW edges are added before this instruction's own write is recorded. For a DS
            // operand the edge therefore comes from the earlier writer and not from ix itself.
            SetModule.Iterate<X64instr.Operand> (FSharpFunc<X64instr.Operand,Unit>.FromConverter (new Converter<X64instr.Operand, Unit> (new ListScheduling.RawWriteDependency (this.fwDeps, this.lastWrite, ix).Invoke)), reads);
            // WAW and WAR edges are added before this instruction's reads are recorded, so a DS
            // operand cannot produce a WAR edge from ix to itself.
            SetModule.Iterate<X64instr.Operand> (FSharpFunc<X64instr.Operand,Unit>.FromConverter (new Converter<X64instr.Operand, Unit> (new ListScheduling.OperandDependencyAdder (this.fwDeps, this.lastReads, this.lastWrite, ix).Invoke)), writes);
            // Reads are recorded before writes, so LastWriteRecorder then clears the reader entry
            // for any operand this instruction also writes.
            SetModule.Iterate<X64instr.Operand> (FSharpFunc<X64instr.Operand,Unit>.FromConverter (new Converter<X64instr.Operand, Unit> (new ListScheduling.LastReadRecorder (this.lastReads, ix).Invoke)), reads);
            SetModule.Iterate<X64instr.Operand> (FSharpFunc<X64instr.Operand,Unit>.FromConverter (new Converter<X64instr.Operand, Unit> (new ListScheduling.LastWriteRecorder (this.lastReads, this.lastWrite, ix, latency).Invoke)), writes);
            return null;
        }
    }

    /// <summary>
    /// Folder over an instruction's forward edges that keeps the longest edge weight plus target
    /// path length. cpLens[target] must already hold a final value when the edge is folded.
    /// </summary>
    internal class CriticalPathMax : OptimizedClosures.FSharpFunc<int,Tuple<int,Tuple<ListScheduling.Dependency,int>>,int> {
        public int[] cpLens;
        internal CriticalPathMax (int[] cpLens) {
            this.cpLens = cpLens;
        }

        public  override int Invoke (int mx, Tuple<int,Tuple<ListScheduling.Dependency,int>> tupledArg) {
            int target = tupledArg.Item1;
            Tuple<ListScheduling.Dependency,int> dependency = tupledArg.Item2;
            int w = dependency.Item2;
            // For example, with mx = 5, an edge of weight 3 to a target whose cpLens is 4 gives
            // length 7, so 7 is returned. The dependency kind in Item1 does not affect the result.
            int length = w + this.cpLens[target];
            int result;
            if (mx < length)
                result = length;
            else
                result = mx;
            return result;
        }
    }

    /// <summary>
    /// Binds a cycle, a busy-until list and a structural-hazard value, so that one resource use can
    /// be tried with TryReserveResource.
    /// </summary>
    [Serializable]
    internal class ResourceSlotSearch : FSharpFunc<ListScheduling.XUse,FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>> {
        public int Time;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        public FSharpList<Tuple<ListScheduling.XRes,int>> CurrentEnd;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        public int StructHazard;
        internal ResourceSlotSearch (int time, FSharpList<Tuple<ListScheduling.XRes, int>> currentEnd, int structHazard) {
            this.Time = time;
            this.CurrentEnd = currentEnd;
            this.StructHazard = structHazard;
        }

        public  override FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>> Invoke (ListScheduling.XUse xuse) {
            return ListScheduling.TryReserveResource (this.Time, new Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int> (this.CurrentEnd, this.StructHazard), xuse);
        }
    }

    /// <summary>
    /// Curried builder: given a time and the current reservation state, it returns the function
    /// that tests one resource use against that state.
    /// </summary>
    [Serializable]
    internal class AllocateFirstClosure : OptimizedClosures.FSharpFunc<int,Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>,FSharpFunc<ListScheduling.XUse,FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>>> {
        internal AllocateFirstClosure () {
        }

        public  override FSharpFunc<ListScheduling.XUse,FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>> Invoke (int t, Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int> tupledArg) {
            FSharpList<Tuple<ListScheduling.XRes,int>> curEnd = tupledArg.Item1;
            int structHzd = tupledArg.Item2;
            return new ListScheduling.ResourceSlotSearch (t, curEnd, structHzd);
        }
    }

    /// <summary>
    /// Folder that discards both its accumulator and the candidate and always returns null, which
    /// is the F# representation of None.
    /// </summary>
    [Serializable]
    internal class AlwaysNoneFolder : OptimizedClosures.FSharpFunc<FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>,Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>,FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>> {
        internal AlwaysNoneFolder () {
        }

        public  override FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>> Invoke (FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>> state, Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int> candidate) {
            return null;
        }
    }

    /// <summary>
    /// Counterpart of ResourceSlotSearch with the resource use fixed and the reservation state
    /// supplied at call time, which makes it usable with Option.Bind.
    /// </summary>
    [Serializable]
    internal class ResourceFitBinder : FSharpFunc<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>,FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>> {
        public int Time;
        public ListScheduling.XUse Use;
        internal ResourceFitBinder (int time, ListScheduling.XUse use) {
            this.Time = time;
            this.Use = use;
        }

        public  override FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>> Invoke (Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int> tupledArg) {
            FSharpList<Tuple<ListScheduling.XRes,int>> curEnd = tupledArg.Item1;
            int structHzd = tupledArg.Item2;
            return ListScheduling.TryReserveResource (this.Time, new Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int> (curEnd, structHzd), this.Use);
        }
    }

    /// <summary>
    /// Wraps a binder with Option.Bind. A None input passes straight through, and a Some input is
    /// handed to the binder.
    /// </summary>
    [Serializable]
    internal class OptionBinder : FSharpFunc<FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>,FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>> {
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        public FSharpFunc<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>,FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>> binder;
        internal OptionBinder (FSharpFunc<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>,FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>> binder) {
            this.binder = binder;
        }

        public  override FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>> Invoke (FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>> option) {
            return OptionModule.Bind<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>,Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>> (this.binder, option);
        }
    }

    /// <summary>
    /// For one resource use, it yields a step from an optional reservation state to the next one.
    /// Chaining these steps over several uses gives None as soon as any use cannot be reserved, and
    /// every later step is skipped.
    /// </summary>
    [Serializable]
    internal class AllocateAllClosure : FSharpFunc<ListScheduling.XUse,FSharpFunc<FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>,FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>>> {
        public int Time;
        internal AllocateAllClosure (int time) {
            this.Time = time;
        }

        public  override FSharpFunc<FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>,FSharpOption<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>>> Invoke (ListScheduling.XUse x) {
            return new ListScheduling.OptionBinder (new ListScheduling.ResourceFitBinder (this.Time, x));
        }
    }

    /// <summary>
    /// Builds the new state once a free resource entry has been found, given the list split into
    /// before, match and after.
    /// </summary>
    [Serializable]
    internal class ResourceReservation : FSharpFunc<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,Tuple<ListScheduling.XRes,int>,FSharpList<Tuple<ListScheduling.XRes,int>>>,Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>> {
        public int Time;
        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        public int StructHazard;
        public ListScheduling.XRes Resource;
        public int Latency;
        internal ResourceReservation (int time, int structHazard, ListScheduling.XRes resource, int latency) {
            this.Time = time;
            this.StructHazard = structHazard;
            this.Resource = resource;
            this.Latency = latency;
        }

        public  override Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int> Invoke (Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,Tuple<ListScheduling.XRes,int>,FSharpList<Tuple<ListScheduling.XRes,int>>> tupledArg) {
            FSharpList<Tuple<ListScheduling.XRes,int>> before = tupledArg.Item1;
            Tuple<ListScheduling.XRes,int> match = tupledArg.Item2;
            FSharpList<Tuple<ListScheduling.XRes,int>> after = tupledArg.Item3;
            // The matched entry is removed and the resource is put at the head, busy until Time +
            // Latency, while the structural-hazard value is kept. For example, Time 10 and Latency
            // 3 give a new entry busy until 13.
            return new Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int> (FSharpList<Tuple<ListScheduling.XRes,int>>.Cons (new Tuple<ListScheduling.XRes,int> (this.Resource, this.Time + this.Latency), ListModule.Append (before, after)), this.StructHazard);
        }
    }

    /// <summary>
    /// Selects a busy-until entry for the wanted resource that is already free at Time.
    /// </summary>
    [Serializable]
    internal class ResourceMatchPredicate : FSharpFunc<Tuple<ListScheduling.XRes,int>,bool> {
        public int Time;
        public ListScheduling.XRes Resource;
        internal ResourceMatchPredicate (int time, ListScheduling.XRes resource) {
            this.Time = time;
            this.Resource = resource;
        }

        public  override bool Invoke (Tuple<ListScheduling.XRes,int> tupledArg) {
            ListScheduling.XRes x1 = tupledArg.Item1;
            int busyUntil = tupledArg.Item2;
            // An entry is free when Time is at least its busy-until value. For example, busyUntil
            // 12 at Time 10 is rejected, while busyUntil 10 at Time 10 is accepted.
            if (x1.Equals (this.Resource, LanguagePrimitives.GenericEqualityComparer))
                return this.Time >= busyUntil;
            else
                return false;
        }
    }

    /// <summary>
    /// Fold step that discards the previous accumulator and pairs the new reservation state s1 with
    /// the fixed ResourceUse, so after a fold only the last state is kept.
    /// </summary>
    [Serializable]
    internal class CondFoldClosure : OptimizedClosures.FSharpFunc<Tuple<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>,ListScheduling.XUse>,Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>,Tuple<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>,ListScheduling.XUse>> {
        public ListScheduling.XUse ResourceUse;
        internal CondFoldClosure (ListScheduling.XUse resourceUse) {
            this.ResourceUse = resourceUse;
        }

        public  override Tuple<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>,ListScheduling.XUse> Invoke (Tuple<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>,ListScheduling.XUse> previous, Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int> s1) {
            return new Tuple<Tuple<FSharpList<Tuple<ListScheduling.XRes,int>>,int>,ListScheduling.XUse> (s1, this.ResourceUse);
        }
    }
}
