/*
 * Supports a list scheduler for x64 instructions. It gives structural comparison, hashing and
 * equality for the six port cases of XRes and for the scheduler State, and it keeps forward
 * dependency lists and backward dependency counts. TryReserveResource walks an XUse expression
 * recursively, threading a Reservation through it. FindCandidates turns the ready list of a State
 * into the candidates that can issue in its current cycle.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using CyteNia.Aux;
using static X64instr;
using ResourceTimes = Microsoft.FSharp.Collections.FSharpList<System.Tuple<ListScheduling.XRes, int>>;
using Reservation = System.Tuple<Microsoft.FSharp.Collections.FSharpList<System.Tuple<ListScheduling.XRes, int>>, int>;
using ForwardDependency = System.Tuple<int, System.Tuple<ListScheduling.Dependency, int>>;
using Candidate = System.Tuple<int, int, int, Microsoft.FSharp.Collections.FSharpSet<X64instr.Operand>>;
using DependencyFold = System.Tuple<Microsoft.FSharp.Collections.FSharpMap<X64instr.Operand, int>, Microsoft.FSharp.Collections.FSharpList<System.Tuple<int, int, int>>, Microsoft.FSharp.Collections.FSharpMap<int, System.Tuple<int, int>>>;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class ListScheduling {

 /// <summary>
 /// Shifts the running hash left 6 and right 2, adds both and the value, then adds the constant;
 /// overflow wraps. Example: hash 0 and value 5 give 5 - 1640531527 = -1640531522. The order of
 /// combining matters because the function is not symmetric.
 /// </summary>
 static int CombineHash(int hash, int value) {
  return -1640531527 + (value + ((hash << 6) + (hash >> 2)));
 }

 internal static int CompareResources(XRes @this, XRes obj, Unit unitVar) {
  if (@this is XRes.Port0) return ((XRes.Port0)@this).item.CompareTo(((XRes.Port0)obj).item);
  if (@this is XRes.Port1) return ((XRes.Port1)@this).item.CompareTo(((XRes.Port1)obj).item);
  if (@this is XRes.Port2) return ((XRes.Port2)@this).item.CompareTo(((XRes.Port2)obj).item);
  if (@this is XRes.Port3) return ((XRes.Port3)@this).item.CompareTo(((XRes.Port3)obj).item);
  if (@this is XRes.Port4) return ((XRes.Port4)@this).item.CompareTo(((XRes.Port4)obj).item);
  if (@this is XRes.Port5) return ((XRes.Port5)@this).item.CompareTo(((XRes.Port5)obj).item);
  return 0;
 }

 /// <summary>
 /// Same payload comparison as CompareResources, for an argument already typed as XRes.
 /// </summary>
 internal static int CompareResourcesDirect(XRes @this, XRes objCast, Unit unitVar) {
  if (@this is XRes.Port0) return ((XRes.Port0)@this).item.CompareTo(((XRes.Port0)objCast).item);
  if (@this is XRes.Port1) return ((XRes.Port1)@this).item.CompareTo(((XRes.Port1)objCast).item);
  if (@this is XRes.Port2) return ((XRes.Port2)@this).item.CompareTo(((XRes.Port2)objCast).item);
  if (@this is XRes.Port3) return ((XRes.Port3)@this).item.CompareTo(((XRes.Port3)objCast).item);
  if (@this is XRes.Port4) return ((XRes.Port4)@this).item.CompareTo(((XRes.Port4)objCast).item);
  if (@this is XRes.Port5) return ((XRes.Port5)@this).item.CompareTo(((XRes.Port5)objCast).item);
  return 0;
 }

 internal static int HashResource(XRes @this, Unit unitVar) {
  int tag = @this.Tag;
  int item;
  // Non-port cases hash to their tag alone.
  if (@this is XRes.Port0)      item = ((XRes.Port0)@this).item;
  else if (@this is XRes.Port1) item = ((XRes.Port1)@this).item;
  else if (@this is XRes.Port2) item = ((XRes.Port2)@this).item;
  else if (@this is XRes.Port3) item = ((XRes.Port3)@this).item;
  else if (@this is XRes.Port4) item = ((XRes.Port4)@this).item;
  else if (@this is XRes.Port5) item = ((XRes.Port5)@this).item;
  else return tag;
  // Example: tag 2 and item 3 give 128 + 0 + 3 = 131, then 131 - 1640531527.
  return CombineHash(tag, item);
 }

 internal static bool ResourceEquals(XRes @this, XRes that, Unit unitVar) {
  // Checking the tag first keeps the casts below on matching cases.
  if (@this._tag != that._tag) return false;
  if (@this is XRes.Port0) return ((XRes.Port0)@this).item == ((XRes.Port0)that).item;
  if (@this is XRes.Port1) return ((XRes.Port1)@this).item == ((XRes.Port1)that).item;
  if (@this is XRes.Port2) return ((XRes.Port2)@this).item == ((XRes.Port2)that).item;
  if (@this is XRes.Port3) return ((XRes.Port3)@this).item == ((XRes.Port3)that).item;
  if (@this is XRes.Port4) return ((XRes.Port4)@this).item == ((XRes.Port4)that).item;
  if (@this is XRes.Port5) return ((XRes.Port5)@this).item == ((XRes.Port5)that).item;
  // Values with the same tag in any non-port case are equal.
  return true;
 }

 internal static bool ResourceEqualsNullable(XRes @this, XRes obj, Unit unitVar) {
  // A null obj gives false before ResourceEquals reads its tag.
  return obj != null && ResourceEquals(@this, obj, unitVar);
 }

 /// <summary>
 /// Folds each State field into the hash in a fixed order, starting from 0. Nested structures are
 /// hashed with comp. Reordering these lines changes every hash.
 /// </summary>
 internal static int HashState(IEqualityComparer comp, State @this, Unit unitVar) {
  int hash = 0;
  hash = CombineHash(hash, @this.ResourceStates.GetHashCode(comp));
  hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, @this.ReadPortsInUse));
  hash = CombineHash(hash, @this.IssuedBytes);
  hash = CombineHash(hash, @this.IssuedIndexes.GetHashCode(comp));
  hash = CombineHash(hash, @this.CurrentCycle);
  hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, @this.WaitingInstrMap));
  hash = CombineHash(hash, @this.ReadyInstrList.GetHashCode(comp));
  hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, @this.ReadPortBlockUntil));
  hash = CombineHash(hash, @this.PastCycleList.GetHashCode(comp));
  hash = CombineHash(hash, @this.RemainingInstrs);
  return hash;
 }

 internal static void AddForwardDependency(FSharpList<ForwardDependency>[] fwDeps, int pred, int arg0, Dependency arg1, int arg2) {
  // Prepends, so each predecessor's list holds its dependencies newest first.
  fwDeps[pred] = FSharpList<ForwardDependency>.Cons(new ForwardDependency(arg0, new Tuple<Dependency, int>(arg1, arg2)), fwDeps[pred]);
 }

 /// <summary>
 /// Adds one to the count at Item1 for each entry, duplicates included. A null array throws before
 /// any count changes.
 /// </summary>
 internal static void CountBackwardDependencies(int[] bwDepsCnt, ForwardDependency[] array) {
  if (array == null) {
   throw new ArgumentNullException("array");
  }
  foreach (var dependency in array) {
   int pred = dependency.Item1;
   bwDepsCnt[pred] = 1 + bwDepsCnt[pred];
  }
 }

 // the finding of the resource for "use"

 internal static FSharpOption<Reservation> TryReserveResource(int t, Reservation tupledArg, XUse xuse) {
  // A Reservation pairs the list of resource times with the minimal issue time.
  ResourceTimes until_time = tupledArg.Item1;
  int minimal_t = tupledArg.Item2;
  // A curried allocator used by the FIRST and COND cases.
  FSharpFunc<int, FSharpFunc<Reservation, FSharpFunc<XUse, FSharpOption<Reservation>>>> allocate = new AllocateFirstClosure();
  Reservation current = new Reservation(until_time, minimal_t);

  switch (xuse.Tag) {
   case XUse.Tags.ALL:     {
    var we = (XUse.ALL)xuse;
    // Folds the sub-uses from the right, seeded with the current reservation wrapped in Some.
    return ListModule.FoldBack<XUse, FSharpOption<Reservation>>(new AllocateAllClosure(t), we.item, FSharpOption<Reservation>.Some(current));
   }

   case XUse.Tags.FIRST:   {
    var we = (XUse.FIRST)xuse;
    // Returns the result for the first sub-use that can be allocated. An empty list, or one where
    // nothing fits, gives None.
    return ListModule.TryPick(FSharpFunc<int, Reservation>.InvokeFast(allocate, t, current), we.item);
   }

   case XUse.Tags.NOT:     {
    var we = (XUse.NOT)xuse;
    // If the inner use fails, Option.Fold returns the seed, so NOT succeeds and leaves the
    // reservation unchanged. Otherwise the result is what the folder gives for the inner
    // reservation.
    return OptionModule.Fold<Reservation, FSharpOption<Reservation>>(new AlwaysNoneFolder(), FSharpOption<Reservation>.Some(current), TryReserveResource(t, current, we.item));
   }

   case XUse.Tags.NONE:    {
    // null is the F# representation of None, so NONE always fails.
    return null;
   }

   case XUse.Tags.PLUS:    { // from t
    var we = (XUse.PLUS)xuse;
    // Leaves the resource list alone and moves the minimal time. Example: 3 with PLUS 2 becomes 5.
    return FSharpOption<Reservation>.Some(new Reservation(until_time, minimal_t + we.item));
   }

   case XUse.Tags.COND:    {
    var we = (XUse.COND)xuse;
    XUse xuses = we.item1;
    XUse cond  = we.item2;
    XUse after = we.item3;
    // If xuses cannot be reserved, the fold keeps the seed, so the code goes on with after from
    // the original reservation. If it succeeds, CondFoldClosure picks the pair instead.
    Tuple<Reservation, XUse> next = OptionModule.Fold<Reservation, Tuple<Reservation, XUse>>(new CondFoldClosure(cond), new Tuple<Reservation, XUse>(current, after), TryReserveResource(t, current, xuses));
    // Allocates the chosen use from the chosen reservation at the same t.
    return FSharpFunc<Reservation, XUse>.InvokeFast(allocate.Invoke(t), next.Item1, next.Item2);
   }

   case XUse.Tags.TAKE:    {
    var we = (XUse.TAKE)xuse;
    XRes obj_res  = we.item1;
    int obj_size  = we.item2;
    // select_first returns a triple of a list, the matching entry and a list. ResourceReservation
    // maps that triple into the new reservation. If no entry matches, the result is None.
    return OptionModule.Map<Tuple<ResourceTimes, Tuple<XRes, int>, ResourceTimes>, Reservation>(new ResourceReservation(t, minimal_t, obj_res, obj_size), ListMisc.select_first<Tuple<XRes, int>>(new ResourceMatchPredicate(t, obj_res), until_time));
   }

   default:               {
    // Any other tag succeeds without changing the reservation.
    return FSharpOption<Reservation>.Some(current);
   }
  }
 }

 internal static FSharpList<Tuple<Tuple<int, int, int>, FSharpSet<Operand>, Reservation>> FindCandidates(Parameters info, Instr[] instrs, int[] sizes, FSharpSet<Operand>[] srcRPoperands, FSharpFunc<int, FSharpFunc<Reservation, FSharpFunc<XUse, FSharpOption<Reservation>>>> tryAlloc, State s) {
  // Read once so that every stage of the pipeline judges against the same cycle.
  int cycle = s.CurrentCycle;
  // Choose drops every candidate whose closure returns None. The filter, map and choose steps keep
  // the order of the ready list.
  return ListModule.Choose<Candidate, Tuple<Tuple<int, int, int>, FSharpSet<Operand>, Reservation>>(
   new CandidateChooserClosure(info, instrs, tryAlloc, s, cycle),
   ListModule.Filter<Candidate>(
    new CandidateFilterClosure(info, s),
    ListModule.Map<Tuple<int, int, int>, Candidate>(
     new CandidateMapClosure(srcRPoperands, s, cycle),
     ListModule.Filter<Tuple<int, int, int>>(new CandidateSizeFilterClosure(info, sizes, s, cycle), s.ReadyInstrList))));
 }

 internal static FSharpFunc<DependencyFold, FSharpFunc<ForwardDependency, DependencyFold>> CreateDependencyFolder(Parameters info, FSharpSet<Operand>[] dstRPoperands, int[] cpLens, int ix, int t, int latencyBias) {
  // The folder's accumulator holds an operand-to-int map, a list of triples and an int-to-pair
  // map. ix, t and latencyBias stay fixed for the whole fold.
  return new DependencyFolderClosure(info, dstRPoperands, cpLens, ix, t, latencyBias);
 }

 internal static FSharpFunc<Tuple<int, int, int>, Tuple<int, int, int>> CreateReadyTimeFunction(Instr[] instrs, ForwardDependency[][] fwDeps, FSharpMap<int, Tuple<int, int>> waiting) {
  // Captures the instructions, the forward dependencies and the waiting map, and maps each triple
  // to an adjusted triple.
  return new PriorityAdjuster(instrs, fwDeps, waiting);
 }

}
