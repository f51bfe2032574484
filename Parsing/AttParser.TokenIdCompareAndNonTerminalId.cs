/*
 * Defines two closed sets of parser identifiers, tokenId and nonTerminalId, as partial classes
 * inside AttParser, written in the style of F# union types through FSharp.Core. Each case is a
 * shared static instance that holds only an integer tag, so all equality, ordering and hashing
 * reduce to comparing or reading that tag. Callers get a case through its static property and test
 * it with the matching Is property or with Tag. Comparison treats null as lower than any instance,
 * and the comparer argument of the structural overloads is not consulted.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

public static partial class AttParser {
    public partial class tokenId : IEquatable<tokenId>, IStructuralEquatable, IComparable<tokenId>, IComparable, IStructuralComparable {
        /// <summary>
        /// Builds the debugger text by running the FSharp.Core %A structured printer on this
        /// instance, so the display shows the case name rather than the raw tag.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<tokenId,string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Returns the shared instance for this case, so reference equality and tag equality agree
        /// for every value obtained here. The attribute records case index 0, which matches the tag
        /// the IsTOKEN_L_OR test checks.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_L_OR {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get { return _unique_TOKEN_L_OR; }
        }
        /// <summary>
        /// True only when the tag is 0; it reads Tag rather than the field directly, so both stay
        /// tied to the same value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsTOKEN_L_OR {
            [DebuggerNonUserCode]
            get { return (this.Tag == 0); }
        }

        /// <summary>
        /// The tag is the case index and is the only data any comparison, equality or hash in this
        /// class looks at.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public int Tag {
            [DebuggerNonUserCode]
            get { return _tag; }
        }

        /// <summary>
        /// Nulls sort first: null against null gives 0, null against an instance gives -1, an
        /// instance against null gives 1, and otherwise the sign follows the tag order.
        /// </summary>
        public int CompareTo(tokenId obj) {
            return this == null? (obj == null? 0 : -1) :
                                 (obj == null? 1 : Operators.Compare(this._tag, obj._tag));
        }
        /// <summary>
        /// The hard cast means an argument that is not a tokenId throws InvalidCastException
        /// instead of returning a result; a null argument passes the cast and sorts below this
        /// instance.
        /// </summary>
        public int CompareTo(object obj) {
            return this.CompareTo((tokenId) obj);
        }

        /// <summary>
        /// Uses the same rule as the typed CompareTo and ignores comp, so any structural comparer
        /// yields the plain tag order.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp) {
            tokenId obj2 = (tokenId) obj;
            return this == null? (obj2 == null? 0 : -1) :
                                 (obj2 == null? 1 : Operators.Compare(this._tag, obj2._tag));
        }

        /// <summary>
        /// The hash comes from AttParser.GetTokenIdTag called with this instance and null, and comp
        /// is not used; a null receiver hashes to 0.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) {
            return this == null? 0 : AttParser.GetTokenIdTag(this, null);
        }
        /// <summary>
        /// Delegates to the structural overload with the generic equality comparer, so both hash
        /// paths give the same number and stay consistent with the tag-based Equals.
        /// </summary>
        [DebuggerNonUserCode]
        public sealed override int GetHashCode() {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Two values are equal when both are tokenId with the same tag; comp is ignored.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
            if(this == null) return (obj == null);
            // The as cast yields null for any other type, so such an argument is reported unequal
            // rather than throwing.
            tokenId that = obj as tokenId;
            return (that != null) && this._tag.Equals(that._tag);
        }
        /// <summary>
        /// Typed equality: equal only when both are non-null and share a tag, matching the
        /// comparison rule where CompareTo returns 0.
        /// </summary>
        public bool Equals(tokenId obj) {
            return this == null? (obj == null) :
                               ((obj != null) && this._tag.Equals(obj._tag));
        }
        /// <summary>
        /// The type test fails for null and for other types, so both return false before the typed
        /// Equals runs.
        /// </summary>
        [DebuggerNonUserCode]
        public sealed override bool Equals(object obj) {
            if(!(obj is tokenId)) return false;
            return Equals((tokenId) obj);
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public partial class nonTerminalId : IEquatable<nonTerminalId>, IStructuralEquatable, IComparable<nonTerminalId>, IComparable, IStructuralComparable {
        /// <summary>
        /// Case index from 0 to 15, set once in the constructor and read by Tag, the Is tests and
        /// CompareTo.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        /// <summary>
        /// Each of the sixteen cases has one shared instance built with its index; the index given
        /// here must match both the CompilationMapping value and the Is test of the same case, or
        /// comparison and case tests would disagree.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM__startASTitem = new nonTerminalId(0);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM__startASTlines = new nonTerminalId(1);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM__startASTline = new nonTerminalId(2);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_ASTlines = new nonTerminalId(3);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_ASTitem = new nonTerminalId(4);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_ASTline = new nonTerminalId(5);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_Lines1 = new nonTerminalId(6);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_Line = new nonTerminalId(7);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_Items1 = new nonTerminalId(8);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_EOLS = new nonTerminalId(9);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_IDx = new nonTerminalId(10);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_Item = new nonTerminalId(11);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_EA32 = new nonTerminalId(12);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_EA64 = new nonTerminalId(13);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_Iexpr = new nonTerminalId(14);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_IexprI = new nonTerminalId(15);

        /// <summary>
        /// Internal, so code outside the assembly cannot make new instances and has to use the
        /// sixteen shared ones.
        /// </summary>
        [DebuggerNonUserCode]
        internal nonTerminalId(int _tag) {
            this._tag = _tag;
        }

        /// <summary>
        /// Feeds the DebuggerDisplay attribute on the class, formatting the instance with the %A
        /// structured printer so the debugger shows the case name.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() {
            return ExtraTopLevelOperators.PrintFormatToString(
                new PrintfFormat<FSharpFunc<nonTerminalId,string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Returns the shared instance whose tag is 15, the highest index, so it sorts after every
        /// other nonterminal.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_IexprI {
            [CompilationMapping(SourceConstructFlags.UnionCase, 15)]
            get { return _unique_NONTERM_IexprI; }
        }
        /// <summary>
        /// Checks the tag, not the reference, so it also holds for any instance built elsewhere in
        /// the assembly with tag 15.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_IexprI {
            [DebuggerNonUserCode]
            get { return (this.Tag == 15); }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_Iexpr {
            [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
            get { return _unique_NONTERM_Iexpr; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_Iexpr {
            [DebuggerNonUserCode]
            get { return (this.Tag == 14); }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_EA64 {
            [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
            get { return _unique_NONTERM_EA64; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_EA64 {
            [DebuggerNonUserCode]
            get { return (this.Tag == 13); }
        }
        /// <summary>
        /// EA32 has tag 12 and EA64 tag 13, so comparing the EA32 instance with the EA64 instance
        /// gives a negative result.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_EA32 {
            [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
            get { return _unique_NONTERM_EA32; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_EA32 {
            [DebuggerNonUserCode]
            get { return (this.Tag == 12); }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_Item {
            [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
            get { return _unique_NONTERM_Item; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_Item {
            [DebuggerNonUserCode]
            get { return (this.Tag == 11); }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_IDx {
            [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
            get { return _unique_NONTERM_IDx; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_IDx {
            [DebuggerNonUserCode]
            get { return (this.Tag == 10); }
        }
        /// <summary>
        /// Tag 9; ordering among the cases follows these numbers, not the order the properties are
        /// declared in.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_EOLS {
            [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
            get { return _unique_NONTERM_EOLS; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_EOLS {
            [DebuggerNonUserCode]
            get { return (this.Tag == 9); }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_Items1 {
            [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
            get { return _unique_NONTERM_Items1; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_Items1 {
            [DebuggerNonUserCode]
            get { return (this.Tag == 8); }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_Line {
            [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
            get { return _unique_NONTERM_Line; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_Line {
            [DebuggerNonUserCode]
            get { return (this.Tag == 7); }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_Lines1 {
            [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
            get { return _unique_NONTERM_Lines1; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_Lines1 {
            [DebuggerNonUserCode]
            get { return (this.Tag == 6); }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_ASTline {
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            get { return _unique_NONTERM_ASTline; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_ASTline {
            [DebuggerNonUserCode]
            get { return (this.Tag == 5); }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_ASTitem {
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            get { return _unique_NONTERM_ASTitem; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_ASTitem {
            [DebuggerNonUserCode]
            get { return (this.Tag == 4); }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_ASTlines {
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            get { return _unique_NONTERM_ASTlines; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM_ASTlines {
            [DebuggerNonUserCode]
            get { return (this.Tag == 3); }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM__startASTline {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            get { return _unique_NONTERM__startASTline; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM__startASTline {
            [DebuggerNonUserCode]
            get { return (this.Tag == 2); }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM__startASTlines {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get { return _unique_NONTERM__startASTlines; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM__startASTlines {
            [DebuggerNonUserCode]
            get { return (this.Tag == 1); }
        }
        /// <summary>
        /// Tag 0, the lowest index, so this case sorts before every other nonterminal but after
        /// null.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM__startASTitem {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get { return _unique_NONTERM__startASTitem; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public bool IsNONTERM__startASTitem {
            [DebuggerNonUserCode]
            get { return (this.Tag == 0); }
        }

        /// <summary>
        /// The only value CompareTo reads, so it alone decides how the cases order.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerNonUserCode]
        public int Tag {
            [DebuggerNonUserCode]
            get { return _tag; }
        }

        /// <summary>
        /// Same null handling as tokenId: null against null gives 0, null sorts before any
        /// instance, and two instances order by tag, for example NONTERM_Line (7) against
        /// NONTERM_Items1 (8) is negative.
        /// </summary>
        public int CompareTo(nonTerminalId obj) {
            return this == null? (obj == null? 0 : -1) :
                                 (obj == null? 1 : Operators.Compare(this._tag, obj._tag));
        }
        /// <summary>
        /// A value of another type throws InvalidCastException at the cast; null passes and sorts
        /// below this instance.
        /// </summary>
        public int CompareTo(object obj) {
            return this.CompareTo((nonTerminalId) obj);
        }

        /// <summary>
        /// Ignores comp and applies the tag rule, so structural sorting of collections that hold
        /// these values uses the plain index order.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp) {
            nonTerminalId obj2 = (nonTerminalId) obj;
            return this == null? (obj2 == null? 0 : -1) :
                                 (obj2 == null? 1 : Operators.Compare(this._tag, obj2._tag));
        }
    }
}
