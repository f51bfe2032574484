/*
 * Defines the resource type XRes and part of the resource-use type XUse used by list scheduling.
 * Both are tagged unions whose integer tag identifies the case. In XRes, tags 0 to 7 are shared
 * argument-free values, and tags 9 to 14 are the Port0 to Port5 cases, each carrying one int. XRes
 * ordering compares tags first and hands same-tag pairs to ListScheduling helpers, and its
 * equality and hashing likewise defer to ListScheduling helpers. XUse cases are built through New*
 * factory methods or read from shared TRUE and FALSE instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;

public static partial class ListScheduling
{
    public partial class XRes : IEquatable<XRes>, IStructuralEquatable, IComparable<XRes>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Each Is* property tests only the integer tag, and each argument-free case property
        /// returns a shared _unique_ field instead of allocating.
        /// </summary>
        public bool IsAlu2 => Tag == 7;
        public static XRes Alu1 => _unique_Alu1;
        public bool IsAlu1 => Tag == 6;
        public static XRes Alu0 => _unique_Alu0;
        public bool IsAlu0 => Tag == 5;
        public static XRes Load => _unique_Load;
        public bool IsLoad => Tag == 4;
        public static XRes Dcod => _unique_Dcod;
        public bool IsDcod => Tag == 3;
        public static XRes Fstore => _unique_Fstore;
        public bool IsFstore => Tag == 2;
        public static XRes Fmul => _unique_Fmul;
        public bool IsFmul => Tag == 1;
        public static XRes Fadd => _unique_Fadd;
        public bool IsFadd => Tag == 0;
        public int Tag => _tag;

        /// <summary>
        /// Renders the value with F# structured "%+0.8A" formatting; the DebuggerDisplay attributes
        /// on the Port cases call this.
        /// </summary>
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<XRes, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Orders by tag first and returns the raw difference, so only the sign is meaningful: Fadd
        /// (0) against Load (4) gives -4. Same-tag pairs go to CompareResources with a null
        /// comparer. A null obj returns 1, so null sorts before every value.
        /// </summary>
        public int CompareTo(XRes obj)
        {
            if (this is XRes)
            {
                if (obj is XRes)
                {
                    int tag1 = _tag, tag2 = obj._tag;
                    if (tag1 == tag2)
                    {
                        return ListScheduling.CompareResources(this, obj, null);
                    }
                    else
                    {
                        return tag1 - tag2;
                    }
                }
                else
                {
                    return 1;
                }
            }
            if (obj is XRes)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The cast throws InvalidCastException for a non-XRes argument, while null passes through
        /// and yields 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((XRes)obj);
        }

        /// <summary>
        /// The comp argument is ignored; same-tag pairs go to CompareResourcesDirect with null.
        /// Because the cast comes before the type test, a non-XRes argument throws instead of
        /// reaching the checks, and null yields 1.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            var other = (XRes)obj;
            if (this is XRes)
            {
                if (obj is XRes)
                {
                    int tag1 = _tag, tag2 = other._tag;
                    if (tag1 == tag2)
                    {
                        return ListScheduling.CompareResourcesDirect(this, other, null);
                    }
                    else
                    {
                        return tag1 - tag2;
                    }
                }
                else
                {
                    return 1;
                }
            }
            if (obj is XRes)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The supplied comparer is ignored, and hashing is done entirely by HashResource.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            if (this is XRes)
            {
                return ListScheduling.HashResource(this, null);
            }
            return 0;
        }

        /// <summary>
        /// Sealed, so every Port case shares this hash, which routes through the structural
        /// overload and HashResource.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// A null or non-XRes obj gives false without calling ResourceEquals.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            if (this is XRes)
            {
                if (obj is XRes)
                {
                    return ListScheduling.ResourceEquals(this, (XRes)obj, null);
                }
                return false;
            }
            return obj == null;
        }

        /// <summary>
        /// obj is passed on unchecked, so a null argument reaches ResourceEqualsNullable.
        /// </summary>
        public bool Equals(XRes obj)
        {
            if (this is XRes)
            {
                return ListScheduling.ResourceEqualsNullable(this, obj, null);
            }
            return obj == null;
        }

        /// <summary>
        /// Anything that is not an XRes, null included, is unequal without consulting any helper.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (obj is XRes) { return Equals((XRes)obj); } return false;
        }

        /// <summary>
        /// Port0 passes tag 9 to the base constructor and stores its int payload. The internal
        /// constructor keeps creation inside the assembly, and the raw field is hidden from the
        /// debugger in favour of the proxy view.
        /// </summary>
        [System.Diagnostics.DebuggerTypeProxy(typeof(ResourceSlot0DebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        public class Port0 : XRes
        {
            public int Item => item;
            [DebuggerNonUserCode]
            internal Port0(int item) : base(9) { this.item = item; }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int item;
        }

        /// <summary>
        /// Port case with tag 10 and one int payload, shown in the debugger through
        /// ResourceSlot1DebugView.
        /// </summary>
        [System.Diagnostics.DebuggerTypeProxy(typeof(ResourceSlot1DebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        public class Port1 : XRes
        {
            public int Item => item;
            [DebuggerNonUserCode]
            internal Port1(int item) : base(10) { this.item = item; }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int item;
        }

        /// <summary>
        /// Port case with tag 11 and one int payload, shown in the debugger through
        /// ResourceSlot2DebugView.
        /// </summary>
        [System.Diagnostics.DebuggerTypeProxy(typeof(ResourceSlot2DebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        public class Port2 : XRes
        {
            public int Item => item;
            [DebuggerNonUserCode]
            internal Port2(int item) : base(11) { this.item = item; }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int item;
        }

        /// <summary>
        /// Port case with tag 12 and one int payload, shown in the debugger through
        /// ResourceSlot3DebugView.
        /// </summary>
        [System.Diagnostics.DebuggerTypeProxy(typeof(ResourceSlot3DebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        public class Port3 : XRes
        {
            public int Item => item;
            [DebuggerNonUserCode]
            internal Port3(int item) : base(12) { this.item = item; }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int item;
        }

        /// <summary>
        /// Port case with tag 13 and one int payload, shown in the debugger through
        /// ResourceSlot4DebugView.
        /// </summary>
        [System.Diagnostics.DebuggerTypeProxy(typeof(ResourceSlot4DebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        public class Port4 : XRes
        {
            public int Item => item;
            [DebuggerNonUserCode]
            internal Port4(int item) : base(13) { this.item = item; }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int item;
        }

        /// <summary>
        /// Port case with tag 14 and one int payload, shown in the debugger through
        /// ResourceSlot5DebugView.
        /// </summary>
        [System.Diagnostics.DebuggerTypeProxy(typeof(ResourceSlot5DebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        public class Port5 : XRes
        {
            public int Item => item;
            [DebuggerNonUserCode]
            internal Port5(int item) : base(14) { this.item = item; }
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int item;
        }

        /// <summary>
        /// Debugger proxy that hides the wrapped Port0 and shows only its Item payload; the five
        /// classes after it do the same for Port1 to Port5.
        /// </summary>
        internal class ResourceSlot0DebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Port0 _obj;
            [DebuggerNonUserCode]
            public ResourceSlot0DebugView(Port0 obj) { _obj = obj; }
            public int Item => _obj.item;
        }

        internal class ResourceSlot1DebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Port1 _obj;
            [DebuggerNonUserCode]
            public ResourceSlot1DebugView(Port1 obj) { _obj = obj; }
            public int Item => _obj.item;
        }

        internal class ResourceSlot2DebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Port2 _obj;
            [DebuggerNonUserCode]
            public ResourceSlot2DebugView(Port2 obj) { _obj = obj; }
            public int Item => _obj.item;
        }

        internal class ResourceSlot3DebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Port3 _obj;
            [DebuggerNonUserCode]
            public ResourceSlot3DebugView(Port3 obj) { _obj = obj; }
            public int Item => _obj.item;
        }

        internal class ResourceSlot4DebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Port4 _obj;
            [DebuggerNonUserCode]
            public ResourceSlot4DebugView(Port4 obj) { _obj = obj; }
            public int Item => _obj.item;
        }

        internal class ResourceSlot5DebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Port5 _obj;
            [DebuggerNonUserCode]
            public ResourceSlot5DebugView(Port5 obj) { _obj = obj; }
            public int Item => _obj.item;
        }

    }

    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public partial class XUse : IEquatable<XUse>, IStructuralEquatable, IComparable<XUse>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Case tag read by the Is* properties: TAKE is 7, PLUS 6, COND 5, TRUE 4 and FALSE 3.
        /// </summary>
        internal readonly int _tag;
        [DebuggerNonUserCode]
        internal XUse(int _tag) => this._tag = _tag;

        /// <summary>
        /// TAKE pairs a resource with an int.
        /// </summary>
        public static XUse NewTAKE(XRes item1, int item2) { return new XUse.TAKE(item1, item2); }

        public bool IsTAKE => Tag == 7;
        /// <summary>
        /// PLUS wraps a single int.
        /// </summary>
        public static XUse NewPLUS(int item) { return new XUse.PLUS(item); }

        public bool IsPLUS => Tag == 6;
        /// <summary>
        /// COND holds three XUse operands, so uses can nest into trees of conditions.
        /// </summary>
        public static XUse NewCOND(XUse item1, XUse item2, XUse item3) { return new XUse.COND(item1, item2, item3); }

        public bool IsCOND => Tag == 5;
        /// <summary>
        /// TRUE is one shared instance built with tag 4 and no payload.
        /// </summary>
        public static XUse TRUE { get => _unique_TRUE; }
        internal readonly static XUse _unique_TRUE = new XUse(4);

        public bool IsTRUE => Tag == 4;
        /// <summary>
        /// FALSE is one shared instance built with tag 3.
        /// </summary>
        public static XUse FALSE { get => _unique_FALSE; }
        internal readonly static XUse _unique_FALSE = new XUse(3);
    }
}
