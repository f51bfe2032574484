/*
 * Provides loop-based helpers over immutable F# lists, each walking the list once while carrying
 * an accumulator instead of recursing. Several build their prefix or output in reverse as they go,
 * and select_first undoes this with a final reverse. Equality tests use F# generic structural
 * equality, so elements compare by value where their types support it.
 */
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.LanguagePrimitives;
using System;

namespace CyteNia.Aux
{
    public static partial class ListMisc
    {
        /// <summary>
        /// Moves each element of xs onto the front of ys, so xs ends up reversed ahead of it:
        /// rev_append [1;2] [3] gives [2;1;3]. An empty xs returns ys unchanged, and ys is shared
        /// as the tail rather than rebuilt.
        /// </summary>
        [CompilationArgumentCounts(new int[]
        {
            1, 
            1
        })]
        public static FSharpList<a> rev_append<a>(FSharpList<a> xs, FSharpList<a> ys)
        {
            FSharpList<a> result;
            while (true)
            {
                // For an F# list, TailOrNull is null only on the empty list, so this tests for a
                // non-empty list.
                if (xs.TailOrNull != null)
                {
                    var tail = xs.TailOrNull;
                    a hd = xs.HeadOrDefault;
                    xs = tail;
                    ys = FSharpList<a>.Cons(hd, ys);
                    continue;
                }
                result = ys;
                break;
            }
            return result;
        }

        /// <summary>
        /// True if any element equals x under F# generic structural equality; false for an empty
        /// list.
        /// </summary>
        [CompilationArgumentCounts(new int[]
        {
            1, 
            1
        })]
        public static bool member_of<a>(a x, FSharpList<a> xs)
        {
            return ListModule.Exists(new MemberOfPredicate<a>(x), xs);
        }

        /// <summary>
        /// Drops an element when the next one is equal, so each run of equal neighbours keeps only
        /// its last copy: [1;1;2;2;1] gives [1;2;1], and non-adjacent repeats stay. Kept elements
        /// gather in bag in reverse and are reversed at the end, so an empty starting bag gives the
        /// plain result.
        /// </summary>
        internal static FSharpList<b> RemoveAdjacentDuplicates<b>(FSharpList<b> bag, FSharpList<b> xs)
        {
            while (true)
            {
                if (xs.TailOrNull != null)
                {
                    var tail = xs.TailOrNull;
                    b hd = xs.HeadOrDefault;
                    bool repeated = false;
                    // Compares only when a next element exists, so the last element is always
                    // kept.
                    if (tail.TailOrNull != null)
                    {
                        if (HashCompare.GenericEqualityIntrinsic(hd, tail.HeadOrDefault))
                        {
                            repeated = true;
                        }
                    }
                    xs = tail;
                    bag = repeated ? bag : FSharpList<b>.Cons(hd, bag);
                    continue;
                }
                return ListModule.Reverse(bag);
            }
        }

        /// <summary>
        /// Walks xxs until p holds and returns the elements before the match in reverse order, the
        /// match, and the remaining tail; None if no element satisfies p. p is not called on
        /// anything after the first match.
        /// </summary>
        internal static FSharpOption<Tuple<FSharpList<a>, a, FSharpList<a>>> SplitOnPredicate<a>(FSharpFunc<a, bool> p, FSharpList<a> prefix, FSharpList<a> xxs)
        {
            FSharpOption<Tuple<FSharpList<a>, a, FSharpList<a>>> result;
            while (true)
            {
                if (xxs.TailOrNull != null)
                {
                    var tail = xxs.TailOrNull;
                    a hd = xxs.HeadOrDefault;
                    if (p.Invoke(hd))
                    {
                        result = FSharpOption<Tuple<FSharpList<a>, a, FSharpList<a>>>.Some(Tuple.Create(prefix, hd, tail));
                        break;
                    }
                    xxs = tail;
                    prefix = FSharpList<a>.Cons(hd, prefix);
                    continue;
                }
                result = null;
                break;
            }
            return result;
        }

        /// <summary>
        /// Calls f for each position in turn with the elements seen so far (reversed), the current
        /// element and the rest, and returns the first Some it gives; None if every call returns
        /// None or the list is empty.
        /// </summary>
        internal static FSharpOption<d> TryPickWithPrefix<c, d>(FSharpFunc<FSharpList<c>, FSharpFunc<c, FSharpFunc<FSharpList<c>, FSharpOption<d>>>> f, FSharpList<c> prefix, FSharpList<c> xs)
        {
            FSharpOption<d> result;
            while (true)
            {
                if (xs.TailOrNull != null)
                {
                    var tail = xs.TailOrNull;
                    c hd = xs.HeadOrDefault;
                    FSharpOption<d> picked = FSharpFunc<FSharpList<c>, c>.InvokeFast<FSharpList<c>, FSharpOption<d>>(f, prefix, hd, tail);
                    if (picked != null)
                    {
                        result = picked;
                        break;
                    }
                    xs = tail;
                    prefix = FSharpList<c>.Cons(hd, prefix);
                    continue;
                }
                result = null;
                break;
            }
            return result;
        }

        /// <summary>
        /// Deals elements alternately into two lists by consing each onto the current second list
        /// and then swapping the pair. From two empty lists, [1;2;3] gives ([3;1], [2]) and
        /// [1;2;3;4] gives ([4;2], [3;1]), so for non-empty input the first list holds the last
        /// element and every second one before it, both in reverse order.
        /// </summary>
        internal static Tuple<FSharpList<b>, FSharpList<b>> PartitionReversed<b>(FSharpList<b> ls, FSharpList<b> rs, FSharpList<b> xs)
        {
            while (true)
            {
                if (xs.TailOrNull != null)
                {
                    var tail = xs.TailOrNull;
                    b hd = xs.HeadOrDefault;
                    var newLs = FSharpList<b>.Cons(hd, rs);
                    xs = tail;
                    rs = ls;
                    ls = newLs;
                    continue;
                }
                return Tuple.Create(ls, rs);
            }
        }

        [Serializable]
        internal partial class MemberOfPredicate<a> : FSharpFunc<a, bool>
        {
            /// <summary>
            /// Value compared against each element when member_of searches the list.
            /// </summary>
            public a Operand;
            internal MemberOfPredicate(a operand)
            {
                this.Operand = operand;
            }

            public override bool Invoke(a y)
            {
                return HashCompare.GenericEqualityIntrinsic(this.Operand, y);
            }
        }

        /// <summary>
        /// Splits xs at the first element matching p: the elements before it in order, the element
        /// and the rest; None if nothing matches.
        /// </summary>
        public static FSharpOption<Tuple<FSharpList<a>, a, FSharpList<a>>> select_first<a>(FSharpFunc<a, bool> p, FSharpList<a> xs)
        {
            // SplitOnPredicate returns the prefix reversed, so it is reversed back here; the
            // matched element and the tail pass through unchanged.
            var r = SplitOnPredicate(p, FSharpList<a>.Empty, xs);
            return r == null ? null : FSharpOption<Tuple<FSharpList<a>, a, FSharpList<a>>>.Some(Tuple.Create(ListModule.Reverse(r.Value.Item1), r.Value.Item2, r.Value.Item3));
        }
    }
}
