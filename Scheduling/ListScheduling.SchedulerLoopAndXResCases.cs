/*
 * Drives cycle-by-cycle list scheduling of an x64 instruction array and defines the
 * execution-resource union XRes. llsched builds per-instruction operand sets, forward
 * dependencies, backward dependency counts and critical path lengths. It seeds an initial State
 * with ready and waiting instructions and hands it to either a greedy or a search scheduler.
 * RunScheduler repeats TryScheduleCycle then AdvanceCycle until no instructions remain, and
 * IssueInstruction updates State for one instruction issued inside a cycle. Each cycle's issued
 * indexes accumulate newest first in PastCycleList, which llsched reverses before collecting its
 * output pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using type2resAssign =
    Microsoft.FSharp.Core.FSharpFunc<int,
      Microsoft.FSharp.Core.FSharpFunc<
        System.Tuple<
            Microsoft.FSharp.Collections.FSharpList<
                System.Tuple<ListScheduling.XRes, int>
                >,
            int
            >,
        Microsoft.FSharp.Core.FSharpFunc<
            ListScheduling.XUse,
            Microsoft.FSharp.Core.FSharpOption<
                     System.Tuple<
                         Microsoft.FSharp.Collections.FSharpList<
                                  System.Tuple<ListScheduling.XRes, int>
                                  >, int>>>>>;
using allocRState =
    System.Tuple<
        Microsoft.FSharp.Collections.FSharpList<
            System.Tuple<ListScheduling.XRes, int>
            >,
        int
        >;



/// <summary>
/// List scheduling stuff.
/// </summary>
public static partial class ListScheduling
{
  /// <summary>
  /// Returns a new State for the same cycle after issuing instruction index. The candidate tuple
  /// carries (criticalLength, earliestStart, index), an operand set that replaces the state's set,
  /// and the allocation result of reservations plus a stall count. The stall count goes into the
  /// dependency folder, and the reservations replace the state's resource list. Issued bytes grow
  /// by sizes[index]; for example, 7 bytes already issued plus a 4-byte instruction gives 11.
  /// </summary>
  internal static State IssueInstruction (Parameters info, X64instr.Instr[] instrs, int[] sizes, FSharpSet<X64instr.Operand>[] dstRPoperands, Tuple<int, Tuple<Dependency, int>>[][] fwDeps, int[] cpLens, 
      State s, Tuple<Tuple<int, int, int>, FSharpSet<X64instr.Operand>, allocRState>  tupledArg)
  {
    var tupledArg1 = tupledArg.Item1;
    var RWs = tupledArg.Item2;
    var tupledArg2 = tupledArg.Item3;
    var index = tupledArg1.Item3;
    var earliestStart = tupledArg1.Item2;
    var criticalLength = tupledArg1.Item1;
    var reservations = tupledArg2.Item1;
    var stall = tupledArg2.Item2;
    var x = new Tuple<int, int, int>(criticalLength, earliestStart, index);
    // The issued instruction is identified by its (criticalLength, earliestStart, index) tuple, and
    // ReadyFilter removes it from the ready list so it cannot be issued a second time.
    FSharpFunc<Tuple<int, int, int>, bool> filterer = new ReadyFilter(index, earliestStart, criticalLength, x);
    var readyInstrs = ListModule.Filter(filterer, s.ReadyInstrList);
    var tupledArg1__1 = fwDeps[index];
    // Folding over the forward dependencies of instruction index updates read port blocking, the
    // ready list and the waiting map together. Instructions whose last dependency is resolved by
    // this issue move from waiting to ready.
    var z = ArrayModule.Fold(
             CreateDependencyFolder(info, dstRPoperands, cpLens, index, s.CurrentCycle, stall),
                new Tuple<FSharpMap<X64instr.Operand, int>, FSharpList<Tuple<int, int, int>>, FSharpMap<int, Tuple<int, int>>>(
                    s.ReadPortBlockUntil, readyInstrs, s.WaitingInstrMap),
                tupledArg1__1);
    var waitingMap = z.Item3;
    var readyList = z.Item2;
    // Ready entries are remapped through CreateReadyTimeFunction with the post-fold waiting map,
    // so newly readied instructions are timed from the same fwDeps data. The index is consed onto
    // the front, so IssuedIndexes lists this cycle's issues newest first.
    return new State(
        s.RemainingInstrs, s.PastCycleList, z.Item1, 
        ListModule.Map(CreateReadyTimeFunction(instrs, fwDeps, waitingMap), readyList), 
        waitingMap, s.CurrentCycle, FSharpList<int>.Cons(index, s.IssuedIndexes), s.IssuedBytes + sizes[index], RWs, reservations);
  }

  /// <summary>
  /// Closes the current cycle and opens the next one. The number of instructions issued this cycle
  /// is subtracted from RemainingInstrs, and (CurrentCycle, IssuedIndexes) is pushed onto
  /// PastCycleList. For example, 5 remaining with 2 issued in cycle 3 gives 3 remaining and cycle
  /// 4. Issued indexes, issued bytes and the operand set restart empty, while the ready list,
  /// waiting map and read-port blocking carry over unchanged.
  /// </summary>
  internal static State AdvanceCycle (Parameters info, State s)
  {
    var linCnt = s.CurrentCycle + 1;
    var issuedIndexes = FSharpList<int>.Empty;
    var srcRPmap = SetModule.Empty<X64instr.Operand>();
    // Each resource state is passed through ResourceMapper with the parameters to produce the
    // resource list for the new cycle.
    var realUsages = ListModule.Map(new ResourceMapper(info), s.ResourceStates);
    return new State(
        s.RemainingInstrs - s.IssuedIndexes.Length, 
        FSharpList<Tuple<int, FSharpList<int>>>.Cons(
            new Tuple<int, FSharpList<int>>(s.CurrentCycle, s.IssuedIndexes), s.PastCycleList), 
        s.ReadPortBlockUntil, s.ReadyInstrList, s.WaitingInstrMap, linCnt, issuedIndexes, 0, 
        srcRPmap, realUsages);
  }

  /// <summary>
  /// Runs one cycle per iteration. TryScheduleCycle receives a one-element candidate list holding
  /// the current state. When it yields None, DefaultArg substitutes (0, s), so the cycle still
  /// closes with whatever s already holds and time keeps moving forward.
  /// </summary>
  internal static FSharpList<Tuple<int, FSharpList<int>>> RunScheduler (
      Parameters info, X64instr.Instr[] instrs, int[] sizes, FSharpSet<X64instr.Operand>[] srcRPoperands, 
      FSharpSet<X64instr.Operand>[] dstRPoperands, Tuple<int, Tuple<Dependency, int>>[][] fwDeps, int[] cpLens, 
      type2resAssign tryAlloc, State s)
  {
    while (true)
    {
      // RemainingInstrs is lowered only inside AdvanceCycle, so this check sees the count as of
      // the end of the previous cycle. At this point s has an empty issued list, so the final
      // AdvanceCycle pushes the current cycle with no indexes. With zero instructions the result
      // is the single entry (0, []).
      if (s.RemainingInstrs < 1) {
        return AdvanceCycle(info, s).PastCycleList;
      }
      var tupledArg = new Tuple<int, State>(0, s);
      var u = Operators.DefaultArg(
          TryScheduleCycle(info, instrs, sizes, srcRPoperands, dstRPoperands, 
              fwDeps, cpLens, tryAlloc, null, 
              FSharpList<State>.Cons(s, FSharpList<State>.Empty)), 
          tupledArg);
      s = AdvanceCycle(info, u.Item2);
    }
  }

  /// <summary>
  /// Produces the schedule as (int, int) pairs in cycle order. Each pair is added by CollectCycles
  /// from the cycle entries returned by whichever scheduler is chosen.
  /// </summary>
  [CompilationArgumentCounts(new[] { 1, 1, 1 })]
  public static Tuple<int, int>[] llsched(Parameters info, Dictionary<string, int> kDict, X64instr.Instr[] instrs)
  {
    var sizes = InstrSize.sizes_of_Instrs(instrs);
    var srcRPoperands = ArrayModule.Create(instrs.Length, SetModule.Empty<X64instr.Operand>());
    var dstRPoperands = ArrayModule.Create(instrs.Length, SetModule.Empty<X64instr.Operand>());
    // A single reference cell shared by InstrDependencyBuilder across all instructions. Its final
    // contents seed the initial read-port blocking map.
    var srcRPoperandsR =  new FSharpRef<FSharpSet<X64instr.Operand>>(SetModule.Empty<X64instr.Operand>());
    // 1st dimension: 
    //    instruction index
    // 2nd dimension:
    //    instr that depends an instr of 1st dimension, Dependency type, modified operand index
    var fwDepsTvec =  ArrayModule.Create(instrs.Length, FSharpList<Tuple<int, Tuple<Dependency, int>>>.Empty);
    // Operand-keyed lookup tables used only by InstrDependencyBuilder while IterateIndexed walks
    // the instructions in index order.
    var refByDict = new Dictionary<X64instr.Operand, FSharpList<int>>();
    var refByCountDict = new Dictionary<X64instr.Operand, Tuple<int, int>>();
    ArrayModule.IterateIndexed<X64instr.Instr>(new InstrDependencyBuilder(info, kDict, srcRPoperands, dstRPoperands, 
      srcRPoperandsR,  fwDepsTvec, refByDict, refByCountDict), instrs);
    // The lists are converted to arrays so later stages can index fwDeps[i] and fold over it.
    var fwDeps = fwDepsTvec.Select(deps => ArrayModule.OfList(deps)).ToArray();
    // CountBackwardDependencies fills depCounts from every instruction's forward dependency array.
    // These counts decide which instructions start ready and which start waiting.
    var depCounts = ArrayModule.Create(instrs.Length, 0);
    for (var n = 0; n < fwDeps.Length; n++) {
      CountBackwardDependencies(depCounts, fwDeps[n]);
    }
    var cpLens = ArrayModule.Create(instrs.Length, 0);
    // Filling from the last index down means cpLens entries at higher indices are already final
    // when CriticalPathMax reads them, while lower entries still hold 0. An instruction with no
    // forward dependencies gets the fold seed of 0.
    for (var idx = instrs.Length - 1; idx >= 0; idx--) {
      // scan in the reverse direction along deps
      cpLens[idx] = ArrayModule.Fold<Tuple<int, Tuple<Dependency, int>>, int>(new CriticalPathMax(cpLens), 0, fwDeps[idx]);
    }

    // A curried allocator that takes an int, the current (reservations, stall) pair and an XUse,
    // and returns an optional updated (reservations, stall) pair.
    type2resAssign tryAlloc = new AllocationBinder();

    // Binds the per-instruction arrays and leaves State and the candidate tuple as curried
    // arguments. Only greedySchedule is given it here.
    FSharpFunc<State, FSharpFunc<Tuple<Tuple<int, int, int>, FSharpSet<X64instr.Operand>, allocRState>, State>> issue1 =
        new IssueInstr(info, instrs, sizes, dstRPoperands, fwDeps, cpLens);
    FSharpFunc<State, FSharpList<Tuple<int, FSharpList<int>>>> scheduleSearch =
        new ScheduleSearch(info, instrs, sizes, srcRPoperands, dstRPoperands, fwDeps, cpLens, tryAlloc);
    FSharpFunc<State, FSharpList<Tuple<int, FSharpList<int>>>> greedySchedule =
        new GreedySchedule(info, instrs, sizes, srcRPoperands, tryAlloc, issue1);

    // The initial state has every instruction remaining, cycle 0 and nothing issued.
    // ReadyInstrList holds the entries IndexedPlacer chooses from indices 0..n-1 using depCounts
    // and cpLens. WaitingInstrMap comes from folding MapEntryFactory over depCounts with a counter
    // starting at 0. Each XResourceList entry is paired by PairWithBusyUntil.
    var initState = new State(
        instrs.Length, 
        FSharpList<Tuple<int, FSharpList<int>>>.Empty,
        SetModule.Fold(new MapFolder(info), MapModule.Empty<X64instr.Operand, int>(), srcRPoperandsR.contents),
        ListModule.Choose(new IndexedPlacer(depCounts, cpLens), SeqModule.ToList(Enumerable.Range(0, instrs.Length))),
        ArrayModule.Fold(new MapEntryFactory(), 
            new Tuple<int, FSharpMap<int, Tuple<int, int>>>(0, MapModule.Empty<int, Tuple<int, int>>()), depCounts).Item2,
        0, FSharpList<int>.Empty, 0, SetModule.Empty<X64instr.Operand>(),
        ListModule.Map(new PairWithBusyUntil(), info.XResourceList));

    // A SchedulingMode tag of 1 selects the greedy scheduler; every other tag selects the
    // cycle-driven search.
    var scheduler = info.SchedulingMode.Tag == 1 ? greedySchedule : scheduleSearch;
    var clocked_work = scheduler.Invoke(initState);
    var output = new List<Tuple<int, int>>();
    // PastCycleList is built newest first, so it is reversed to emit cycles in ascending order.
    ListModule.Iterate(new CollectCycles(output), ListModule.Reverse(clocked_work));
    return output.ToArray();
  }

  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public partial class XRes :
      IEquatable<XRes>, IStructuralEquatable, IComparable<XRes>, IComparable, IStructuralComparable
  {
    /// <summary>
    /// Case tag. The shared instances below use 0 to 8, and the Port cases are tested against 9 to
    /// 14 through Tag.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// Each case without data has one preallocated instance, so its static property returns the
    /// same object on every call.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly XRes _unique_Fadd = new XRes(0);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly XRes _unique_Fmul = new XRes(1);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly XRes _unique_Fstore = new XRes(2);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly XRes _unique_Dcod = new XRes(3);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly XRes _unique_Load = new XRes(4);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly XRes _unique_Alu0 = new XRes(5);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly XRes _unique_Alu1 = new XRes(6);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly XRes _unique_Alu2 = new XRes(7);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly XRes _unique_Imul = new XRes(8);
    /// <summary>
    /// Internal constructor, so code outside the assembly obtains values through the static case
    /// properties and the New factories.
    /// </summary>
    [DebuggerNonUserCode]
    internal XRes(int _tag)
    {
      this._tag = _tag;
    }
    /// <summary>
    /// Port cases carry an int and allocate a new object on each call. NewP5 returns a Port5, and
    /// IsPort5 recognises it by tag 14.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
    public static ListScheduling.XRes NewP5(int item)
    {
      return new ListScheduling.XRes.Port5(item);
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
    public bool IsPort5
    {
      [DebuggerNonUserCode]
      get
      {
        return this.Tag == 14;
      }
    }
    [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
    public static ListScheduling.XRes NewP4(int item)
    {
      return new ListScheduling.XRes.Port4(item);
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
    public bool IsPort4
    {
      [DebuggerNonUserCode]
      get
      {
        return this.Tag == 13;
      }
    }
    [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
    public static ListScheduling.XRes NewP3(int item)
    {
      return new ListScheduling.XRes.Port3(item);
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
    public bool IsPort3
    {
      [DebuggerNonUserCode]
      get
      {
        return this.Tag == 12;
      }
    }
    [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
    public static ListScheduling.XRes NewP2(int item)
    {
      return new ListScheduling.XRes.Port2(item);
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
    public bool IsPort2
    {
      [DebuggerNonUserCode]
      get
      {
        return this.Tag == 11;
      }
    }
    [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
    public static ListScheduling.XRes NewP1(int item)
    {
      return new ListScheduling.XRes.Port1(item);
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
    public bool IsPort1
    {
      [DebuggerNonUserCode]
      get
      {
        return this.Tag == 10;
      }
    }
    [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
    public static ListScheduling.XRes NewP0(int item)
    {
      return new ListScheduling.XRes.Port0(item);
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
    public bool IsPort0
    {
      [DebuggerNonUserCode]
      get
      {
        return this.Tag == 9;
      }
    }
    
    /// <summary>
    /// Imul and ArithmeticUnit2 return the shared instances for tags 8 and 7.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
    public static ListScheduling.XRes Imul
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
      get
      {
        return ListScheduling.XRes._unique_Imul;
      }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
    public bool IsImul
    {
      [DebuggerNonUserCode]
      get
      {
        return this.Tag == 8;
      }
    }
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
    public static ListScheduling.XRes ArithmeticUnit2
    {
      [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
      get
      {
        return ListScheduling.XRes._unique_Alu2;
      }
    }
  }
}
