using System;
using System.Collections;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static X64instr;
using Reservation = System.Tuple<Microsoft.FSharp.Collections.FSharpList<System.Tuple<ListScheduling.XRes, int>>, int>;
using Issue = System.Tuple<System.Tuple<int, int, int>, Microsoft.FSharp.Collections.FSharpSet<X64instr.Operand>, System.Tuple<Microsoft.FSharp.Collections.FSharpList<System.Tuple<ListScheduling.XRes, int>>, int>>;
using TryAlloc = Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<Microsoft.FSharp.Collections.FSharpList<System.Tuple<ListScheduling.XRes, int>>, int>, Microsoft.FSharp.Core.FSharpFunc<ListScheduling.XUse, Microsoft.FSharp.Core.FSharpOption<System.Tuple<Microsoft.FSharp.Collections.FSharpList<System.Tuple<ListScheduling.XRes, int>>, int>>>>>;

/// <summary>
/// The parts of the list scheduler that the other pieces call: XUse's structural equality and tags,
/// State's field-wise equality and order, and the two per-cycle searches.
/// </summary>
public static partial class ListScheduling
{
  public partial class XUse
  {
    /// <summary>Case tags; NONE is the FALSE case (a use that can never be reserved).</summary>
    public static class Tags
    {
      public const int ALL = 0, FIRST = 1, NOT = 2, FALSE = 3, NONE = 3, TRUE = 4, COND = 5, PLUS = 6, TAKE = 7;
    }

    public bool Equals(XUse obj) => Equals(obj, LanguagePrimitives.GenericEqualityComparer);

    public bool Equals(object obj, IEqualityComparer comp)
    {
      var o = obj as XUse;
      if (o == null || o._tag != _tag) return false;
      switch (_tag)
      {
        case Tags.ALL: return ((ALL)this).item.Equals(((ALL)o).item, comp);
        case Tags.FIRST: return ((FIRST)this).item.Equals(((FIRST)o).item, comp);
        case Tags.NOT: return ((NOT)this).item.Equals(((NOT)o).item, comp);
        case Tags.COND:
          var c = (COND)this; var d = (COND)o;
          return c.item1.Equals(d.item1, comp) && c.item2.Equals(d.item2, comp) && c.item3.Equals(d.item3, comp);
        case Tags.PLUS: return ((PLUS)this).item == ((PLUS)o).item;
        case Tags.TAKE: return ((TAKE)this).item1.Equals(((TAKE)o).item1, comp) && ((TAKE)this).item2 == ((TAKE)o).item2;
        default: return true;
      }
    }

    public int CompareTo(object obj, IComparer comp) => CompareTo((XUse)obj);
  }

  /// <summary>Fields 2..9 of two states (after nREM and pastCycles), in field order.</summary>
  static int CompareStateFields(IComparer comp, State a, State b)
  {
    object[] x = { a.ReadPortBlockUntil, a.ReadyInstrList, a.WaitingInstrMap, a.CurrentCycle, a.IssuedIndexes, a.IssuedBytes, a.ReadPortsInUse, a.ResourceStates };
    object[] y = { b.ReadPortBlockUntil, b.ReadyInstrList, b.WaitingInstrMap, b.CurrentCycle, b.IssuedIndexes, b.IssuedBytes, b.ReadPortsInUse, b.ResourceStates };
    for (int i = 0; i < x.Length; i++)
    {
      int c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, x[i], y[i]);
      if (c != 0) return c;
    }
    return 0;
  }

  static bool EqualStateFields(IEqualityComparer comp, State a, State b) =>
    LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, a.ReadPortBlockUntil, b.ReadPortBlockUntil)
    && a.ReadyInstrList.Equals(b.ReadyInstrList, comp)
    && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, a.WaitingInstrMap, b.WaitingInstrMap)
    && a.CurrentCycle == b.CurrentCycle && a.IssuedIndexes.Equals(b.IssuedIndexes, comp) && a.IssuedBytes == b.IssuedBytes
    && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, a.ReadPortsInUse, b.ReadPortsInUse)
    && a.ResourceStates.Equals(b.ResourceStates, comp);

  internal static bool EqualStateRest(State a, State b, IEqualityComparer comp, Unit unitVar) => EqualStateFields(comp, a, b);

  /// <summary>All ten fields, since Equals(State) calls it without comparing nREM and pastCycles first.</summary>
  internal static bool EqualState(State a, State b, Unit unitVar) =>
    a.RemainingInstrs == b.RemainingInstrs && a.PastCycleList.Equals(b.PastCycleList, LanguagePrimitives.GenericEqualityComparer)
    && EqualStateFields(LanguagePrimitives.GenericEqualityComparer, a, b);

  internal static int CompareState(State a, State b, Unit unitVar) => CompareStateFields(LanguagePrimitives.GenericComparer, a, b);

  internal static int CompareStateWith(IComparer comp, State a, State b, Unit unitVar) => CompareStateFields(comp, a, b);

  /// <summary>How many of the best-priority candidates a state of the search expands into.</summary>
  const int SearchWidth = 4;

  /// <summary>Candidates best first: longest critical path, then earliest start, then program order.</summary>
  static Issue[] RankCandidates(FSharpList<Issue> cands) =>
    cands.OrderByDescending(c => c.Item1.Item1).ThenBy(c => c.Item1.Item2).ThenBy(c => c.Item1.Item3).ToArray();

  /// <summary>
  /// Searches the ways to fill the current cycle of the first state of the work list: each state
  /// issues, in rising index order, one of its best candidates, up to MaxInstrsPerCycle. A state that
  /// can issue nothing more is scored (instructions issued, then their critical paths) and the best
  /// (score, state) is kept in mxOpt. None when the cycle can issue nothing.
  /// </summary>
  internal static FSharpOption<Tuple<int, State>> TryScheduleCycle(Parameters info, Instr[] instrs, int[] sizes, FSharpSet<Operand>[] srcRPoperands,
      FSharpSet<Operand>[] dstRPoperands, Tuple<int, Tuple<Dependency, int>>[][] fwDeps, int[] cpLens, TryAlloc tryAlloc,
      FSharpOption<Tuple<int, State>> mxOpt, FSharpList<State> states)
  {
    while (!states.IsEmpty)
    {
      State s = states.Head;
      states = states.Tail;
      int last = s.IssuedIndexes.IsEmpty ? -1 : s.IssuedIndexes.Head;
      var cands = s.IssuedIndexes.Length >= info.MaxInstrs ? new Issue[0]
        : RankCandidates(FindCandidates(info, instrs, sizes, srcRPoperands, tryAlloc, s)).Where(c => c.Item1.Item3 > last).Take(SearchWidth).ToArray();
      if (cands.Length == 0)
      {
        if (s.IssuedIndexes.IsEmpty) continue;
        int score = 100000 * s.IssuedIndexes.Length + s.IssuedIndexes.Sum(ix => cpLens[ix]);
        if (mxOpt == null || score > mxOpt.Value.Item1) mxOpt = FSharpOption<Tuple<int, State>>.Some(new Tuple<int, State>(score, s));
        continue;
      }
      states = ListModule.Fold(new NodeExpander(info, instrs, sizes, dstRPoperands, fwDeps, cpLens, s), states, ListModule.OfArray(cands.Reverse().ToArray()));
    }
    return mxOpt;
  }

  /// <summary>
  /// Greedy list scheduling: each cycle issues the best candidate (longest critical path first)
  /// while one fits, up to MaxInstrsPerCycle, then advances the cycle, until nothing remains.
  /// Returns PastCycleList, newest cycle first.
  /// </summary>
  internal static FSharpList<Tuple<int, FSharpList<int>>> RunGreedyScheduler(Parameters info, Instr[] instrs, int[] sizes, FSharpSet<Operand>[] srcRPoperands,
      TryAlloc tryAlloc, FSharpFunc<State, FSharpFunc<Issue, State>> issue1, State s)
  {
    while (s.RemainingInstrs >= 1)
    {
      while (s.IssuedIndexes.Length < info.MaxInstrs)
      {
        var cands = FindCandidates(info, instrs, sizes, srcRPoperands, tryAlloc, s);
        if (cands.IsEmpty) break;
        s = FSharpFunc<State, Issue>.InvokeFast(issue1, s, RankCandidates(cands)[0]);
      }
      s = AdvanceCycle(info, s);
    }
    return AdvanceCycle(info, s).PastCycleList;
  }
}
