/*
 * Gives the XUse tagged union its ordering, hashing and debugger display. ALL and FIRST wrap lists
 * of XUse, NOT wraps one XUse, COND holds three, PLUS holds an int and TAKE pairs an XRes with an
 * int. Tag 3 is tested by IsFALSE and tag 4 carries no fields. Each case is a nested subclass with
 * an internal constructor, and every switch below is keyed on the Tag number. CompareTo orders
 * values by tag first and then field by field, and GetHashCode folds the tag and the field hashes
 * into one int.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

public static partial class ListScheduling
{
    public partial class XUse : IEquatable<XUse>, IStructuralEquatable, IComparable<XUse>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Tag 3 has no subclass or fields, so this test is all that identifies it; GetHashCode
        /// returns just 3 for it and CompareTo treats any two such values as equal.
        /// </summary>
        public bool IsFALSE
        {
            get { return Tag == 3; }
        }
        
        /// <summary>
        /// The constructors are internal, so code outside the assembly builds this case through
        /// this factory; the item is kept by reference, not copied.
        /// </summary>
        public static ListScheduling.XUse NewNOT(ListScheduling.XUse item)
        {
            return new ListScheduling.XUse.NOT(item);
        }
        public bool IsNOT
        {
            get { return Tag == 2; }
        }

        /// <summary>
        /// Keeps the caller's F# list by reference; F# lists are immutable, so sharing it cannot
        /// change this value later.
        /// </summary>
        public static ListScheduling.XUse NewFIRST(FSharpList<ListScheduling.XUse> item)
        {
            return new ListScheduling.XUse.FIRST(item);
        }
        public bool IsFIRST
        {
            get { return Tag == 1; }
        }
        
        /// <summary>
        /// An empty list is accepted as is; nothing here checks the list's length or contents.
        /// </summary>
        public static ListScheduling.XUse NewALL(FSharpList<ListScheduling.XUse> item)
        {
            return new ListScheduling.XUse.ALL(item);
        }
        public bool IsALL
        {
            get { return Tag == 0; }
        }

        /// <summary>
        /// Case ordinal: 0 ALL, 1 FIRST, 2 NOT, 3 FALSE, 5 COND, 6 PLUS, 7 TAKE. The Is properties,
        /// CompareTo and GetHashCode all switch on it, so a new case needs a distinct number
        /// handled in each of them.
        /// </summary>
        public int Tag
        {
            get { return _tag; }
        }

        [SpecialName]
        internal object __DebugDisplay()
        {
            // Formats the whole value with the F# %A structured printer, recursing into nested
            // cases; the DebuggerDisplay attribute on every case calls this for the debugger's
            // one-line view.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ListScheduling.XUse, string>>(new PrintfFormat<FSharpFunc<ListScheduling.XUse, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Orders by tag first, so every ALL sorts before every FIRST, NOT, COND, PLUS or TAKE.
        /// Equal tags fall through to a field-by-field comparison whose first nonzero result wins.
        /// </summary>
        public int CompareTo(ListScheduling.XUse obj) {
            if (this != null) {
                if (obj != null) {
                    // The difference is returned only when the tags differ, so its size carries no
                    // meaning beyond its sign; comparing ALL with TAKE gives 0 - 7 = -7.
                    int diff = this._tag - obj._tag;
                    if (this._tag == obj._tag)
                    {
                        switch (Tag) {
                            case 0:
                                {
                                    ListScheduling.XUse.ALL self = (ListScheduling.XUse.ALL)this;
                                    ListScheduling.XUse.ALL other = (ListScheduling.XUse.ALL)obj;
                                    // FSharpList.CompareTo with the generic comparer walks both
                                    // lists element by element, so [a] sorts before [a; b] when a
                                    // equals a; the same holds for FIRST below.
                                    return self.item.CompareTo(other.item, LanguagePrimitives.GenericComparer);
                                }
                            case 1:
                                {
                                    ListScheduling.XUse.FIRST self = (ListScheduling.XUse.FIRST)this;
                                    ListScheduling.XUse.FIRST other = (ListScheduling.XUse.FIRST)obj;
                                    return self.item.CompareTo(other.item, LanguagePrimitives.GenericComparer);
                                }
                            case 2:
                                {
                                    ListScheduling.XUse.NOT self = (ListScheduling.XUse.NOT)this;
                                    ListScheduling.XUse.NOT other = (ListScheduling.XUse.NOT)obj;
                                    // NOT compares its single wrapped value, which recurses into
                                    // whatever case that value holds.
                                    return self.item.CompareTo(other.item, LanguagePrimitives.GenericComparer);
                                }
                            case 5:
                                {
                                    ListScheduling.XUse.COND self = (ListScheduling.XUse.COND)this;
                                    ListScheduling.XUse.COND other = (ListScheduling.XUse.COND)obj;
                                    // COND is lexicographic over item1, item2, item3: item2 is
                                    // consulted only when the item1 values compare equal, and
                                    // item3 only when item2 also ties.
                                    int first = self.item1.CompareTo(other.item1, LanguagePrimitives.GenericComparer);
                                    if (first < 0) {
                                        return first;
                                    }
                                    else if (first > 0) {
                                        return first;
                                    }
                                    else {
                                        int second = self.item2.CompareTo(other.item2, LanguagePrimitives.GenericComparer);
                                        if (second < 0) {
                                            return second;
                                        }
                                        else if (second > 0) {
                                            return second;
                                        }
                                        else {
                                            return self.item3.CompareTo(other.item3, LanguagePrimitives.GenericComparer);
                                        }
                                    }
                                }
                            case 6:
                                {
                                    ListScheduling.XUse.PLUS self = (ListScheduling.XUse.PLUS)this;
                                    ListScheduling.XUse.PLUS other = (ListScheduling.XUse.PLUS)obj;
                                    // Compares with < and > instead of subtracting, so extreme
                                    // values such as int.MinValue against int.MaxValue give -1
                                    // rather than an overflowed positive difference.
                                    if (self.item < other.item) {
                                        return -1;
                                    }
                                    else
                                        return (self.item > other.item) ? 1 : 0;
                                }
                            case 7:
                                {
                                    ListScheduling.XUse.TAKE self = (ListScheduling.XUse.TAKE)this;
                                    ListScheduling.XUse.TAKE other = (ListScheduling.XUse.TAKE)obj;
                                    // TAKE compares its XRes field first and falls back to the int
                                    // count only on a tie, so TAKE(r, 9) sorts before TAKE(s, 1)
                                    // whenever r sorts before s.
                                    int first = self.item1.CompareTo(other.item1, LanguagePrimitives.GenericComparer);
                                    if (first < 0) {
                                        return first;
                                    }
                                    else if (first > 0) {
                                        return first;
                                    }
                                    else {
                                        // Same overflow-free three-way test as PLUS, applied to
                                        // the count.
                                        if (self.item2 < other.item2) {
                                            return -1;
                                        }
                                        else
                                            return (self.item2 > other.item2) ? 1 : 0;
                                    }
                                }
                            // Tags 3 and 4 carry no fields, so two values with the same one of
                            // those tags compare as equal.
                            default:
                                {
                                    return 0;
                                }
                        }
                    }
                    else {
                        return diff;
                    }
                }
                else {
                    // Any non-null value sorts after null.
                    return 1;
                }
            }
            else {
                // A null receiver compares equal to null and below anything else, which keeps the
                // ordering symmetric with the branch above.
                return ((obj == null) ? 0 : -1);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException for a non-XUse argument; a null argument passes
        /// through the cast as null and yields 1.
        /// </summary>
        public int CompareTo(object obj) {
            return this.CompareTo((ListScheduling.XUse)obj);
        }

        /// <summary>
        /// Starts from the tag and mixes each field's hash in with num = C + (fieldHash + (num
        /// &lt;&lt; 6) + (num &gt;&gt; 2)), using one fixed constant C throughout; the arithmetic
        /// wraps silently on overflow in C#'s default unchecked context.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
            if(this == null)
            {
                return 0;
            }
            else
            {
                int num = 0;
                
                switch(this.Tag)
                {
                    case 1:
                        {
                            ListScheduling.XUse.FIRST self = (ListScheduling.XUse.FIRST)this;
                            num = 1;
                            // With the tag seed 1, (1 << 6) + (1 >> 2) = 64, so a FIRST hashes to
                            // C + listHash + 64.
                            num = -1640531527 + (self.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                            return num;
                        }
                    case 2:
                        {
                            ListScheduling.XUse.NOT self = (ListScheduling.XUse.NOT)this;
                            num = 2;
                            num = -1640531527 + (self.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                            return num;
                        }
                    // Field-less tags hash to the bare tag, so all FALSE values share the hash 3
                    // and all tag-4 values share 4, consistent with CompareTo treating them as
                    // equal.
                    case 3:
                        num = 3;
                        return num;
                    case 4:
                        num = 4;
                        return num;
                    case 5:
                        {
                            ListScheduling.XUse.COND self = (ListScheduling.XUse.COND)this;
                            num = 5;
                            // Fields are mixed in reverse, item3 first and item1 last, so item1
                            // gets the final and least diluted influence; swapping the order would
                            // change every stored hash.
                            num = -1640531527 + (self.item3.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                            num = -1640531527 + (self.item2.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                            num = -1640531527 + (self.item1.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                            return num;
                        }
                    case 6:
                        {
                            ListScheduling.XUse.PLUS self = (ListScheduling.XUse.PLUS)this;
                            num = 6;
                            // The int is added as its own hash. For PLUS 5: num starts at 6, 384 +
                            // 1 + 5 = 390, and the result is C + 390.
                            num = -1640531527 + (self.item + ((num << 6) + (num >> 2)));
                            return num;
                        }
                    case 7:
                        {
                            ListScheduling.XUse.TAKE self = (ListScheduling.XUse.TAKE)this;
                            num = 7;
                            // The count is mixed in before the XRes hash, again in reverse field
                            // order.
                            num = -1640531527 + (self.item2 + ((num << 6) + (num >> 2)));
                            num = -1640531527 + (self.item1.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                            return num;
                        }
                    // ALL shares the fall-through branch, and with seed 0 the shift terms vanish,
                    // giving C + listHash.
                    case 0:
                    default:
                        {
                            ListScheduling.XUse.ALL self = (ListScheduling.XUse.ALL)this;
                            num = 0;
                            num = -1640531527 + (self.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                            return num;
                        }
                }
            }
        }

        public sealed override int GetHashCode() {
            // Uses the F# generic equality comparer, so nested lists and cases hash structurally
            // rather than by reference.
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public sealed override bool Equals(object obj) {
            // The as-cast turns null or any non-XUse object into a false result before the typed
            // Equals overload is reached.
            ListScheduling.XUse other = obj as ListScheduling.XUse;
            if (other != null)
                return this.Equals(other);
            else
                return false;
        }

        /// <summary>
        /// Case 0. The DebuggerDisplay and DebuggerTypeProxy attributes make the debugger show the
        /// formatted value and an Item property instead of the raw field.
        /// </summary>
        [Serializable]
        [SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(AllDebugProxy))]
        public class ALL : ListScheduling.XUse
        {
            /// <summary>
            /// Hidden from the debugger so that only the proxy's Item appears.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpList<ListScheduling.XUse> item;

            [DebuggerNonUserCode]
            internal ALL(FSharpList<ListScheduling.XUse> item) : base(0) {
                this.item = item;
            }

            /// <summary>
            /// The CompilationMapping attribute marks this property as field 0 of case 0, which is
            /// how F# reflection and the %A printer find the case's fields.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0, 0), DebuggerNonUserCode]
            public FSharpList<ListScheduling.XUse> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }
        
        [Serializable]
        [SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(FirstDebugProxy))]
        public class FIRST : ListScheduling.XUse
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly FSharpList<ListScheduling.XUse> item;

            [DebuggerNonUserCode]
            internal FIRST(FSharpList<ListScheduling.XUse> item) : base(1) {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0), DebuggerNonUserCode]
            public FSharpList<ListScheduling.XUse> Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }
        
        [Serializable]
        [SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(NotDebugProxy))]
        public class NOT : ListScheduling.XUse
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly ListScheduling.XUse item;

            [DebuggerNonUserCode]
            internal NOT(ListScheduling.XUse item) : base(2) {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0), DebuggerNonUserCode]
            public ListScheduling.XUse Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }
        
        [Serializable]
        [SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(CondDebugProxy))]
        public class COND : ListScheduling.XUse
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly ListScheduling.XUse item1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly ListScheduling.XUse item2;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly ListScheduling.XUse item3;

            [DebuggerNonUserCode]
            internal COND(ListScheduling.XUse item1, ListScheduling.XUse item2, ListScheduling.XUse item3) : base(5) {
                this.item1 = item1;
                this.item2 = item2;
                this.item3 = item3;
            }

            [CompilationMapping(SourceConstructFlags.Field, 5, 0), DebuggerNonUserCode]
            public ListScheduling.XUse Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 5, 1), DebuggerNonUserCode]
            public ListScheduling.XUse Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return item2;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 5, 2), DebuggerNonUserCode]
            public ListScheduling.XUse Item3
            {
                [DebuggerNonUserCode]
                get
                {
                    return item3;
                }
            }
        }
        
        [Serializable]
        [SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(PlusDebugProxy))]
        public class PLUS : ListScheduling.XUse
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int item;

            [DebuggerNonUserCode]
            internal PLUS(int item) : base(6) {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 6, 0), DebuggerNonUserCode]
            public int Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return item;
                }
            }
        }
        
        [Serializable]
        [SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}")]
        [DebuggerTypeProxy(typeof(TakeDebugProxy))]
        public class TAKE : ListScheduling.XUse
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly ListScheduling.XRes item1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int item2;

            [DebuggerNonUserCode]
            internal TAKE(ListScheduling.XRes item1, int item2) : base(7)
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            /// <summary>
            /// The index pairs 7, 0 and 7, 1 fix the field order that F# reflection and the printer
            /// report.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 7, 0), DebuggerNonUserCode]
            public ListScheduling.XRes Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 7, 1), DebuggerNonUserCode]
            public int Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return item2;
                }
            }
        }
        
        /// <summary>
        /// Debugger-only view of an ALL; each proxy below has a constructor that takes the case
        /// instance, as DebuggerTypeProxy requires.
        /// </summary>
        [SpecialName]
        internal class AllDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ListScheduling.XUse.ALL _obj;

            [DebuggerNonUserCode]
            public AllDebugProxy(ListScheduling.XUse.ALL obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0, 0), DebuggerNonUserCode]
            public FSharpList<ListScheduling.XUse> Item {
                [DebuggerNonUserCode]
                get {
                    // Reads the internal field directly, so the proxy lives in the same assembly
                    // as the cases.
                    return _obj.item;
                }
            }
        }

        [SpecialName]
        internal class FirstDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ListScheduling.XUse.FIRST _obj;

            [DebuggerNonUserCode]
            public FirstDebugProxy(ListScheduling.XUse.FIRST obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0), DebuggerNonUserCode]
            public FSharpList<ListScheduling.XUse> Item {
                [DebuggerNonUserCode]
                get {
                    return _obj.item;
                }
            }
        }

        [SpecialName]
        internal class NotDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ListScheduling.XUse.NOT _obj;

            [DebuggerNonUserCode]
            public NotDebugProxy(ListScheduling.XUse.NOT obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 2, 0), DebuggerNonUserCode]
            public ListScheduling.XUse Item {
                [DebuggerNonUserCode]
                get {
                    return _obj.item;
                }
            }
        }

        [SpecialName]
        internal class CondDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ListScheduling.XUse.COND _obj;

            [DebuggerNonUserCode]
            public CondDebugProxy(ListScheduling.XUse.COND obj)
            {
                _obj = obj;
            }

            /// <summary>
            /// Repeats the case's CompilationMapping indices so the debugger lists the three fields
            /// in declaration order.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 5, 0), DebuggerNonUserCode]
            public ListScheduling.XUse Item1 {
                [DebuggerNonUserCode]
                get {
                    return _obj.item1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 5, 1), DebuggerNonUserCode]
            public ListScheduling.XUse Item2 {
                [DebuggerNonUserCode]
                get {
                    return _obj.item2;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 5, 2), DebuggerNonUserCode]
            public ListScheduling.XUse Item3 {
                [DebuggerNonUserCode]
                get {
                    return _obj.item3;
                }
            }
        }

        [SpecialName]
        internal class PlusDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ListScheduling.XUse.PLUS _obj;

            [DebuggerNonUserCode]
            public PlusDebugProxy(ListScheduling.XUse.PLUS obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 6, 0), DebuggerNonUserCode]
            public int Item {
                [DebuggerNonUserCode]
                get {
                    return _obj.item;
                }
            }
        }

        [SpecialName]
        internal class TakeDebugProxy
        {
            /// <summary>
            /// Keeps the inspected TAKE; the proxy shows the XRes and the count as Item1 and Item2.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal ListScheduling.XUse.TAKE _obj;

            [DebuggerNonUserCode]
            public TakeDebugProxy(ListScheduling.XUse.TAKE obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 7, 0), DebuggerNonUserCode]
            public ListScheduling.XRes Item1 {
                [DebuggerNonUserCode]
                get {
                    return _obj.item1;
                }
            }

            /// <summary>
            /// Field index 1 of case 7, matching the count's position in the TAKE constructor.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 7, 1), DebuggerNonUserCode]
            public int Item2 {
                [DebuggerNonUserCode]
                get {
                    return _obj.item2;
                }
            }
        }
    }
}
