/*
 * Builds one shared set of list-scheduling parameters in the static constructor, from an ordered
 * resource list, a chosen algorithm, fixed numeric settings and latency, throughput and dispatch
 * tables. Callers read DefaultParameters, while Counter is a separate mutable static.
 */
using Microsoft.FSharp.Collections;
namespace Scheduling
{
    static class SchedulerDefaults
    {
        internal static readonly ListScheduling.Parameters  DefaultParameters;
        /// <summary>
        /// Starts at zero and is shared process-wide; nothing in this class changes it.
        /// </summary>
        internal static int                                 Counter;
        static SchedulerDefaults()
        {
            // Cons prepends, so the list is built from its tail; the final order is Fadd, Fmul,
            // Fstore, Load, Load, Alu0, Alu1, ArithmeticUnit2, Dcod, Dcod, Dcod.
            FSharpList<ListScheduling.XRes> empty = FSharpList<ListScheduling.XRes>.Empty;
            FSharpList<ListScheduling.XRes> decode1 = FSharpList<ListScheduling.XRes>.Cons(ListScheduling.XRes.Dcod, empty);
            FSharpList<ListScheduling.XRes> decode2 = FSharpList<ListScheduling.XRes>.Cons(ListScheduling.XRes.Dcod, decode1);
            FSharpList<ListScheduling.XRes> decode3 = FSharpList<ListScheduling.XRes>.Cons(ListScheduling.XRes.Dcod, decode2);
            FSharpList<ListScheduling.XRes> alu2 = FSharpList<ListScheduling.XRes>.Cons(ListScheduling.XRes.ArithmeticUnit2, decode3);
            FSharpList<ListScheduling.XRes> alu1 = FSharpList<ListScheduling.XRes>.Cons(ListScheduling.XRes.Alu1, alu2);
            FSharpList<ListScheduling.XRes> alu0 = FSharpList<ListScheduling.XRes>.Cons(ListScheduling.XRes.Alu0, alu1);
            FSharpList<ListScheduling.XRes> load1 = FSharpList<ListScheduling.XRes>.Cons(ListScheduling.XRes.Load, alu0);
            // A repeated resource appears as another list entry rather than as a count.
            FSharpList<ListScheduling.XRes> load2 = FSharpList<ListScheduling.XRes>.Cons(ListScheduling.XRes.Load, load1);
            FSharpList<ListScheduling.XRes> fstore = FSharpList<ListScheduling.XRes>.Cons(ListScheduling.XRes.Fstore, load2);
            FSharpList<ListScheduling.XRes> fmul = FSharpList<ListScheduling.XRes>.Cons(ListScheduling.XRes.Fmul, fstore);
            FSharpList<ListScheduling.XRes> resources = FSharpList<ListScheduling.XRes>.Cons(ListScheduling.XRes.Fadd, fmul);
            // The static constructor runs once, so every reader gets this same instance.
            DefaultParameters = new ListScheduling.Parameters(resources, 3, 32, 0, 100000, ListScheduling.Algorithm.CritPathCC, 4, new ListScheduling_AMD_K10.AmdK10LatencyTable(), new ListScheduling_AMD_K10.AmdK10ThroughputTable(), new ListScheduling_AMD_K10.AmdK10DispatchTable());
        }
    }
}
