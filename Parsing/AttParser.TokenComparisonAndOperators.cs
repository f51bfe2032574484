/*
 * Gives the parser's token type value equality, ordering and hashing, plus a named accessor and
 * Is-test for each payload-free case, a factory for each register case, and nested case classes
 * that carry a register value. Every comparison and equality path first checks the integer case
 * tag held in _tag. Only when two tokens share a tag does it hand off to AttParser.CompareTokens,
 * CompareTokensWith, TokensEqual or TokensEqualWith to compare payloads. The comparer-taking
 * overloads pass the supplied IComparer or IEqualityComparer to those helpers. The plain overloads
 * call helpers that take no comparer, except GetHashCode(), which passes the F# generic equality
 * comparer.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

public static partial class AttParser
{
    public partial class token : IEquatable<AttParser.token>, IStructuralEquatable, IComparable<AttParser.token>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Orders tokens by case tag first, so every L_OR (tag 0) sorts before every L_AND (tag 1),
        /// and so on up to R64reg (tag 23). Payloads only matter when the tags match.
        /// </summary>
        public int CompareTo(AttParser.token obj)
        {
            // Returns 0 at once when the two operands compare equal under ==, such as the same
            // instance, so the tag and payload work is skipped.
            if (this == obj)
            {
                return 0;
            }
            if (this == null)
            {
                return -1;
            }
            // A null argument sorts before any token, so a non-null token compares greater and the
            // result is 1.
            if (obj == null)
            {
                return 1;
            }
            // Reads the _tag field directly rather than the Tag property. Both give the same
            // number here, since Tag just returns _tag.
            int num = this._tag;
            int num2 = obj._tag;
            // Same case: the order is decided by CompareTokens, passing null as its third
            // argument.
            if (num == num2)
            {
                return AttParser.CompareTokens(this, obj, null);
            }
            // Different cases: the sign of the tag difference gives the order. For PLUS (13)
            // against STAR (15) this yields -2, and for XMMreg (22) against YMMreg (21) it yields
            // 1. Tags shown here run 0 to 23, so the subtraction cannot overflow.
            return (num - num2);
        }

        /// <summary>
        /// Non-generic IComparable entry point. The cast throws InvalidCastException for a
        /// non-token argument. A null argument casts to null and so compares as 1 in the typed
        /// overload.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompareTo((AttParser.token) obj);
        }

        /// <summary>
        /// IStructuralComparable entry point. It follows the same tag-first order, but payloads are
        /// compared through the caller's comparer.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            // The cast happens before any null test, so a non-token obj throws
            // InvalidCastException here rather than returning a result.
            if (this == ((AttParser.token) obj))
            {
                return 0;
            }
            if (this == null)
            {
                return -1;
            }
            AttParser.token token = (AttParser.token) obj;
            if (token == null)
            {
                return 1;
            }
            int num = this._tag;
            int num2 = token._tag;
            if (num == num2)
            {
                // Same tag: the supplied comparer is forwarded to CompareTokensWith, which decides
                // the order of the payloads.
                return AttParser.CompareTokensWith(comp, this, token, null);
            }
            return (num - num2);
        }

        /// <summary>
        /// Typed equality. Tokens are equal only when both the tags match and TokensEqual agrees on
        /// the payloads.
        /// </summary>
        public bool Equals(AttParser.token obj)
        {
            if (this == obj)
            {
                return true;
            }
            if (this == null)
            {
                return false;
            }
            // Null is never equal to a token, so the result is false rather than an exception.
            if (obj == null)
            {
                return false;
            }
            int num = this._tag;
            int num2 = obj._tag;
            // The tag test runs first, so TokensEqual is only reached for two tokens of the same
            // case.
            return ((num == num2) && AttParser.TokensEqual(this, obj, null));
        }

        /// <summary>
        /// Sealed override so that object-based equality always routes through the typed Equals.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            // Uses as rather than a cast, so any non-token argument, or null, gives false instead
            // of throwing.
            AttParser.token token = obj as AttParser.token;
            return (((token != null) && this.Equals(token)));
        }

        /// <summary>
        /// IStructuralEquatable equality. Its checks mirror Equals(token), but the payloads are
        /// compared with the supplied IEqualityComparer.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this == (obj as AttParser.token))
            {
                return true;
            }
            if (this == null)
            {
                return false;
            }
            // As in Equals(object), a non-token argument becomes null here and the method returns
            // false at the next check.
            AttParser.token token = obj as AttParser.token;
            if (token == null)
            {
                return false;
            }
            int num = this._tag;
            int num2 = token._tag;
            // Payload comparison is delegated to TokensEqualWith, which receives the two tokens,
            // the comparer and null.
            return ((num == num2) && AttParser.TokensEqualWith(this, token, comp, null));
        }

        /// <summary>
        /// Structural hash: the token and the given comparer go to GetTokenHashCode.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this == null)
            {
                return 0;
            }
            return AttParser.GetTokenHashCode(comp, this, null);
        }

        /// <summary>
        /// Hashes through LanguagePrimitives.GenericEqualityComparer, the same comparer F# generic
        /// equality uses. Because of this, code that hashes without a comparer still reaches
        /// GetTokenHashCode.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Builds the debugger text named by the DebuggerDisplay attributes on the case classes
        /// below.
        /// </summary>
        [SpecialName, DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            // Formats the token with F# structured %A printing through a one-argument printf
            // function, then invokes that function on this token.
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<AttParser.token, string>>(new PrintfFormat<FSharpFunc<AttParser.token, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Public factory for the XMMreg case (tag 22). The case constructor is internal, so code
        /// outside the assembly builds this case through here.
        /// </summary>
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.UnionCase, 22)]
        public static AttParser.token NewXMMreg(X64instr.X item)
        {
            return new AttParser.token.XMMreg(item);
        }

        /// <summary>
        /// Public factory for the YMMreg case (tag 21). It wraps the given register value the same
        /// way as NewXMMreg.
        /// </summary>
        [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.UnionCase, 21)]
        public static AttParser.token NewYMMreg(X64instr.Y item)
        {
            return new AttParser.token.YMMreg(item);
        }

        /// <summary>
        /// Case test for R64reg. The number 23 must match the tag that the R64reg constructor
        /// passes to the base class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsR64reg
        {
            [DebuggerNonUserCode]
            get
            {
                // Each Is-property compares Tag with one fixed number. That number is the same one
                // given in the case's CompilationMapping UnionCase attribute.
                return (this.Tag == 23);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsXMMreg
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 22);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsYMMreg
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 21);
            }
        }

        /// <summary>
        /// Payload-free cases such as A_NOT return a cached static instance rather than allocating
        /// a new token on each access.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token A_NOT
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 20)]
            get
            {
                return _unique_A_NOT;
            }
        }

        /// <summary>
        /// The tag test works for any A_NOT token, whether it is the cached instance or not.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsA_NOT
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 20);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token A_SHR
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 19)]
            get
            {
                return _unique_A_SHR;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsA_SHR
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 19);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token A_SHL
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 18)]
            get
            {
                return _unique_A_SHL;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsA_SHL
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 18);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token PERCENT
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 17)]
            get
            {
                return _unique_PERCENT;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsPERCENT
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 17);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token SLASH
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 16)]
            get
            {
                return _unique_SLASH;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsSLASH
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 16);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token STAR
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 15)]
            get
            {
                return _unique_STAR;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsSTAR
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 15);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token MINUS
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
            get
            {
                return _unique_MINUS;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsMINUS
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 14);
            }
        }

        /// <summary>
        /// PLUS is tag 13, so under CompareTo it orders after TILDE (12) and before MINUS (14).
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token PLUS
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
            get
            {
                return _unique_PLUS;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsPLUS
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 13);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token TILDE
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
            get
            {
                return _unique_TILDE;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsTILDE
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 12);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token BANG
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
            get
            {
                return _unique_BANG;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsBANG
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 11);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token HAT
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
            get
            {
                return _unique_HAT;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsHAT
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 10);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token AMPERSAND
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
            get
            {
                return _unique_AMPERSAND;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsAMPERSAND
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 9);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token PIPE
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
            get
            {
                return _unique_PIPE;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsPIPE
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 8);
            }
        }

        /// <summary>
        /// The L_-prefixed cases hold tags 0 to 7, so they sort ahead of every operator and
        /// register case.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token L_EQ
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
            get
            {
                return _unique_L_EQ;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsL_EQ
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 7);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token L_NEQ
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
            get
            {
                return _unique_L_NEQ;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsL_NEQ
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 6);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token L_GT
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            get
            {
                return _unique_L_GT;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsL_GT
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 5);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token L_LT
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            get
            {
                return _unique_L_LT;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsL_LT
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 4);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token L_GEQ
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            get
            {
                return _unique_L_GEQ;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsL_GEQ
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 3);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token L_LEQ
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            get
            {
                return _unique_L_LEQ;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsL_LEQ
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 2);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token L_AND
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get
            {
                return _unique_L_AND;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsL_AND
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 1);
            }
        }

        /// <summary>
        /// L_OR holds tag 0, the lowest, so it sorts before every other case.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public static AttParser.token L_OR
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get
            {
                return _unique_L_OR;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public bool IsL_OR
        {
            [DebuggerNonUserCode]
            get
            {
                return (this.Tag == 0);
            }
        }

        /// <summary>
        /// The case number (0 to 23 among the cases shown here) that the comparison, equality and
        /// Is-members test.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                return this._tag;
            }
        }

        /// <summary>
        /// Register-carrying case with tag 23, the highest tag shown, so it sorts after all other
        /// cases shown here.
        /// </summary>
        [Serializable, SpecialName, DebuggerTypeProxy(typeof(AttParser.token.R64RegDebugView)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class R64reg : AttParser.token
        {
            /// <summary>
            /// The wrapped register value. It is set once by the constructor and never changed.
            /// </summary>
            internal readonly X64instr.R64 item;

            /// <summary>
            /// The internal constructor fixes the tag at 23 through the base constructor. This
            /// keeps IsR64reg and the tag-first ordering consistent.
            /// </summary>
            internal R64reg(X64instr.R64 item) : base(23)
            {
                this.item = item;
            }

            /// <summary>
            /// The CompilationMapping Field attribute marks this as field 0 of union case 23.
            /// </summary>
            [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 23, 0)]
            public X64instr.R64 Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item;
                }
            }
        }

        [Serializable, SpecialName, DebuggerTypeProxy(typeof(AttParser.token.R32RegDebugView)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        public partial class R32reg : AttParser.token
        {
            /// <summary>
            /// The register payload of R32reg. It is hidden from the debugger's variable view by
            /// DebuggerBrowsable(Never).
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly X64instr.R32 item;
        }

        /// <summary>
        /// Case that carries an XMM register value, with tag 22. Its debugger view goes through
        /// XmmRegDebugView and __DebugDisplay.
        /// </summary>
        [Serializable, SpecialName, DebuggerTypeProxy(typeof(AttParser.token.XmmRegDebugView)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class XMMreg : AttParser.token
        {
            internal readonly X64instr.X item;

            /// <summary>
            /// Passes 22 to the base constructor, which is the same value IsXMMreg tests.
            /// </summary>
            internal XMMreg(X64instr.X item) : base(22)
            {
                this.item = item;
            }

            /// <summary>
            /// Exposes the stored register as field 0 of case 22.
            /// </summary>
            [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 22, 0)]
            public X64instr.X Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item;
                }
            }
        }

        /// <summary>
        /// Case that carries a YMM register value, with tag 21, which places it just before XMMreg
        /// in the ordering.
        /// </summary>
        [Serializable, SpecialName, DebuggerTypeProxy(typeof(AttParser.token.YmmRegDebugView)), DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class YMMreg : AttParser.token
        {
            internal readonly X64instr.Y item;

            /// <summary>
            /// Passes 21 to the base constructor, so IsYMMreg matches this instance.
            /// </summary>
            internal YMMreg(X64instr.Y item) : base(21)
            {
                this.item = item;
            }

            /// <summary>
            /// Read-only access to the wrapped YMM register, marked as field 0 of case 21.
            /// </summary>
            [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 21, 0)]
            public X64instr.Y Item
            {
                [DebuggerNonUserCode]
                get
                {
                    return this.item;
                }
            }
        }
    }
}
