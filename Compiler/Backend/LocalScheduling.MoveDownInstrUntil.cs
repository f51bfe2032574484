using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

public static partial class LocalScheduling {
  /// <summary>
  /// Sinks an instruction (with its read set s, read-write set ds, write set d) into the list that
  /// follows it: it passes each element that neither reads what it writes (RAW), nor writes what it
  /// reads (WAR), nor writes what it writes (WAW), and stops before the first element that does or
  /// that stop accepts. select(element before, instruction, element after) gives what is inserted.
  /// </summary>
  public static FSharpList<Tuple<I, A, FSharpSet<O>, FSharpSet<O>, FSharpSet<O>>> moveDown_Instr_until<I, A, I2, A2, O>(
      FSharpFunc<Tuple<I, A>, bool> stop, I instr, A aux, FSharpSet<O> s, FSharpSet<O> ds, FSharpSet<O> d,
      OptimizedClosures.FSharpFunc<FSharpOption<Tuple<I, A, FSharpSet<O>, FSharpSet<O>, FSharpSet<O>>>, Tuple<I, A, FSharpSet<O>, FSharpSet<O>, FSharpSet<O>>,
                                   FSharpOption<Tuple<I, A, FSharpSet<O>, FSharpSet<O>, FSharpSet<O>>>, Tuple<I, A, FSharpSet<O>, FSharpSet<O>, FSharpSet<O>>> select,
      FSharpList<Tuple<I, A, FSharpSet<O>, FSharpSet<O>, FSharpSet<O>>> instrs) {
    var reads = s + ds;
    var writes = ds + d;
    var passed = FSharpList<Tuple<I, A, FSharpSet<O>, FSharpSet<O>, FSharpSet<O>>>.Empty;
    var rest = instrs;
    while (!rest.IsEmpty) {
      var e = rest.Head;
      var eReads = e.Item3 + e.Item4;
      var eWrites = e.Item4 + e.Item5;
      if (stop.Invoke(new Tuple<I, A>(e.Item1, e.Item2))
          || !SetModule.Intersect(writes, eReads).IsEmpty
          || !SetModule.Intersect(reads, eWrites).IsEmpty
          || !SetModule.Intersect(writes, eWrites).IsEmpty)
        break;
      passed = FSharpList<Tuple<I, A, FSharpSet<O>, FSharpSet<O>, FSharpSet<O>>>.Cons(e, passed);
      rest = rest.Tail;
    }
    var x = select.Invoke(passed.IsEmpty ? null : FSharpOption<Tuple<I, A, FSharpSet<O>, FSharpSet<O>, FSharpSet<O>>>.Some(passed.Head),
                          new Tuple<I, A, FSharpSet<O>, FSharpSet<O>, FSharpSet<O>>(instr, aux, s, ds, d),
                          rest.IsEmpty ? null : FSharpOption<Tuple<I, A, FSharpSet<O>, FSharpSet<O>, FSharpSet<O>>>.Some(rest.Head));
    return ListModule.Append(ListModule.Reverse(passed), FSharpList<Tuple<I, A, FSharpSet<O>, FSharpSet<O>, FSharpSet<O>>>.Cons(x, rest));
  }
}
