/*
 * Defines operand values (Item) and output lines (ELine) for the assembler AST, plus helpers that
 * compare, hash, classify and print them. Items store their case as an integer tag, and ELine
 * derives its tag from its subclass. Comparisons order by tag and pass same-case pairs to static
 * helpers that cast both sides, so the tag check must come first. The As* functions extract a
 * typed operand from an Item or a directive from an ILine, giving None (null) on a mismatch.
 * WriteELine_to and WriteELine0_to print an ELine as text using Item.ToString for each operand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

public static partial class Ast{
	/// <summary>
	/// Folds one hash into an accumulator as (accumulator &lt;&lt; 6) + (accumulator &gt;&gt; 2) +
	/// hash + a fixed constant. For accumulator 1 and hash 5, that is 64 + 0 + 5 - 1640531527 =
	/// -1640531458. Callers pass the case tag as the first accumulator, so the case enters every
	/// hash.
	/// </summary>
	internal static int MixHash(int accumulator, int hash){
		return -1640531527 + (hash + ((accumulator << 6) + (accumulator >> 2)));
	}
	/// <summary>
	/// A null string hashes to 0 instead of throwing.
	/// </summary>
	internal static int HashString(string s){
		return s != null ? s.GetHashCode() : 0;
	}
	/// <summary>
	/// This uses the F# generic comparer for the payload comparisons.
	/// </summary>
	internal static int CompareItemSameCase(Item left, Item right, Unit unitVar){
		return CompareItemSameCaseWith(LanguagePrimitives.GenericComparer, left, right, unitVar);
	}
	/// <summary>
	/// Precondition: both items have the same tag, which Item.CompareTo checks first. Otherwise the
	/// casts throw InvalidCastException. Tag 11, the Unit case, has no payload and falls to
	/// default, so two Unit items compare as 0.
	/// </summary>
	internal static int CompareItemSameCaseWith(IComparer comp, Item left, Item right, Unit unitVar){
		switch(left.Tag){
		case 0:
			return ((Item.R8reg)left).item.CompareTo(((Item.R8reg)right).item, comp);
		case 1:
			return ((Item.R16reg)left).item.CompareTo(((Item.R16reg)right).item, comp);
		case 2:
			return ((Item.R32reg)left).item.CompareTo(((Item.R32reg)right).item, comp);
		case 3:
			return ((Item.R64reg)left).item.CompareTo(((Item.R64reg)right).item, comp);
		case 4:
			return ((Item.XMMreg)left).item.CompareTo(((Item.XMMreg)right).item, comp);
		case 5:
			return ((Item.YMMreg)left).item.CompareTo(((Item.YMMreg)right).item, comp);
		case 6:
			return ((Item.Mem)left).item.CompareTo(((Item.Mem)right).item, comp);
		case 7:
			return ((Item.NR64reg)left).item.CompareTo(((Item.NR64reg)right).item, comp);
		case 8:
			return ((Item.NMem)left).item.CompareTo(((Item.NMem)right).item, comp);
		case 9:{
			// Ordinary doubles are decided by the three direct tests. Only when a NaN is involved
			// do all three fail and the generic comparer decides.
			double x = ((Item.Float)left).item;
			double y = ((Item.Float)right).item;
			if(x < y) return -1;
			if(x > y) return 1;
			if(x == y) return 0;
			return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, x, y);
		}
		case 10:
			// Ordinal comparison goes by code point, so "B" sorts before "a".
			return string.CompareOrdinal(((Item.String)left).item, ((Item.String)right).item);
		case 12:
			return string.CompareOrdinal(((Item.Type)left).item, ((Item.Type)right).item);
		case 13:
			return ((Item.Iexpr)left).item.CompareTo(((Item.Iexpr)right).item, comp);
		case 14:
			return ((Item.Literal)left).item.CompareTo(((Item.Literal)right).item, comp);
		default:
			return 0;
		}
	}
	/// <summary>
	/// Tag 0 (R8reg) is handled in the default branch. Unit has no payload, so its hash is the
	/// constant 11.
	/// </summary>
	internal static int HashItem(IEqualityComparer comp, Item item, Unit unitVar){
		switch(item.Tag){
		case 1:
			return MixHash(1, ((Item.R16reg)item).item.GetHashCode(comp));
		case 2:
			return MixHash(2, ((Item.R32reg)item).item.GetHashCode(comp));
		case 3:
			return MixHash(3, ((Item.R64reg)item).item.GetHashCode(comp));
		case 4:
			return MixHash(4, ((Item.XMMreg)item).item.GetHashCode(comp));
		case 5:
			return MixHash(5, ((Item.YMMreg)item).item.GetHashCode(comp));
		case 6:
			return MixHash(6, ((Item.Mem)item).item.GetHashCode(comp));
		case 7:
			return MixHash(7, ((Item.NR64reg)item).item.GetHashCode(comp));
		case 8:
			return MixHash(8, ((Item.NMem)item).item.GetHashCode(comp));
		case 9:
			return MixHash(9, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, ((Item.Float)item).item));
		case 10:
			return MixHash(10, HashString(((Item.String)item).item));
		case 11:
			return 11;
		case 12:
			return MixHash(12, HashString(((Item.Type)item).item));
		case 13:
			return MixHash(13, ((Item.Iexpr)item).item.GetHashCode(comp));
		case 14:
			return MixHash(14, ((Item.Literal)item).item.GetHashCode(comp));
		default:
			return MixHash(0, ((Item.R8reg)item).item.GetHashCode(comp));
		}
	}
	/// <summary>
	/// This has the same same-tag precondition as the comparison helper, and Unit or any unlisted
	/// tag counts as equal. Floats here use ==, so a NaN payload is not equal to itself.
	/// </summary>
	internal static bool EqualsItemWith(Item left, Item right, IEqualityComparer comp, Unit unitVar){
		switch(left.Tag){
		case 0:
			return ((Item.R8reg)left).item.Equals(((Item.R8reg)right).item, comp);
		case 1:
			return ((Item.R16reg)left).item.Equals(((Item.R16reg)right).item, comp);
		case 2:
			return ((Item.R32reg)left).item.Equals(((Item.R32reg)right).item, comp);
		case 3:
			return ((Item.R64reg)left).item.Equals(((Item.R64reg)right).item, comp);
		case 4:
			return ((Item.XMMreg)left).item.Equals(((Item.XMMreg)right).item, comp);
		case 5:
			return ((Item.YMMreg)left).item.Equals(((Item.YMMreg)right).item, comp);
		case 6:
			return ((Item.Mem)left).item.Equals(((Item.Mem)right).item, comp);
		case 7:
			return ((Item.NR64reg)left).item.Equals(((Item.NR64reg)right).item, comp);
		case 8:
			return ((Item.NMem)left).item.Equals(((Item.NMem)right).item, comp);
		case 9:
			return ((Item.Float)left).item == ((Item.Float)right).item;
		case 10:
			return string.Equals(((Item.String)left).item, ((Item.String)right).item);
		case 12:
			return string.Equals(((Item.Type)left).item, ((Item.Type)right).item);
		case 13:
			return ((Item.Iexpr)left).item.Equals(((Item.Iexpr)right).item, comp);
		case 14:
			return ((Item.Literal)left).item.Equals(((Item.Literal)right).item, comp);
		default:
			return true;
		}
	}
	/// <summary>
	/// Item.Equals(Item) uses this helper without a comparer. Here two NaN floats count as equal,
	/// because x != x holds only for NaN.
	/// </summary>
	internal static bool EqualsItem(Item left, Item right, Unit unitVar){
		switch(left.Tag){
		case 0:
			return ((Item.R8reg)left).item.Equals(((Item.R8reg)right).item);
		case 1:
			return ((Item.R16reg)left).item.Equals(((Item.R16reg)right).item);
		case 2:
			return ((Item.R32reg)left).item.Equals(((Item.R32reg)right).item);
		case 3:
			return ((Item.R64reg)left).item.Equals(((Item.R64reg)right).item);
		case 4:
			return ((Item.XMMreg)left).item.Equals(((Item.XMMreg)right).item);
		case 5:
			return ((Item.YMMreg)left).item.Equals(((Item.YMMreg)right).item);
		case 6:
			return ((Item.Mem)left).item.Equals(((Item.Mem)right).item);
		case 7:
			return ((Item.NR64reg)left).item.Equals(((Item.NR64reg)right).item);
		case 8:
			return ((Item.NMem)left).item.Equals(((Item.NMem)right).item);
		case 9:{
			double x = ((Item.Float)left).item;
			double y = ((Item.Float)right).item;
			if(x != x && y != y) return true;
			return x == y;
		}
		case 10:
			return string.Equals(((Item.String)left).item, ((Item.String)right).item);
		case 12:
			return string.Equals(((Item.Type)left).item, ((Item.Type)right).item);
		case 13:
			return ((Item.Iexpr)left).item.Equals(((Item.Iexpr)right).item);
		case 14:
			return ((Item.Literal)left).item.Equals(((Item.Literal)right).item);
		default:
			return true;
		}
	}
	/// <summary>
	/// Tags 1 to 3 map to the 16-, 32- and 64-bit cases. Every other tag is cast to Rbyte and
	/// becomes an R8reg item.
	/// </summary>
	public static Item Item_of_R(X64instr.R register){
		switch(register.Tag){
		case 1:
			return Item.NewR16reg(((X64instr.R.Rword)register).Item);
		case 2:
			return Item.NewR32reg(((X64instr.R.Rlong)register).Item);
		case 3:
			return Item.NewR64reg(((X64instr.R.Rquad)register).Item);
		default:
			return Item.NewR8reg(((X64instr.R.Rbyte)register).Item);
		}
	}
	/// <summary>
	/// Only the Literal case (tag 14) matches, and its expression is wrapped in a new X64instr.Lit.
	/// Any other case returns null, which is F# None.
	/// </summary>
	public static FSharpOption<X64instr.Lit> AsLiteral(Item item){
		if(item.Tag == 14){
			return FSharpOption<X64instr.Lit>.Some(new X64instr.Lit(((Item.Literal)item).item));
		}
		return null;
	}
	public static FSharpOption<X64instr.Iexpr> AsIexpr(Item item){
		if(item.Tag == 13){
			return FSharpOption<X64instr.Iexpr>.Some(((Item.Iexpr)item).item);
		}
		return null;
	}
	public static FSharpOption<X64instr.NM64> AsNMem(Item item){
		if(item.Tag == 8){
			return FSharpOption<X64instr.NM64>.Some(((Item.NMem)item).item);
		}
		return null;
	}
	public static FSharpOption<X64instr.NR64> AsNR64reg(Item item){
		if(item.Tag == 7){
			return FSharpOption<X64instr.NR64>.Some(((Item.NR64reg)item).item);
		}
		return null;
	}
	/// <summary>
	/// Besides a real Mem operand, a bare Iexpr (tag 13) is accepted and wrapped with M.NewK. An
	/// unprefixed expression can therefore serve as a memory operand, while a Literal (tag 14)
	/// cannot.
	/// </summary>
	public static FSharpOption<X64instr.M> AsMem(Item item){
		if(item.Tag == 6){
			return FSharpOption<X64instr.M>.Some(((Item.Mem)item).item);
		}
		if(item.Tag == 13){
			return FSharpOption<X64instr.M>.Some(X64instr.M.NewK(((Item.Iexpr)item).item));
		}
		return null;
	}
	public static FSharpOption<X64instr.R8> AsR8reg(Item item){
		if(item.Tag == 0){
			return FSharpOption<X64instr.R8>.Some(((Item.R8reg)item).item);
		}
		return null;
	}
	public static FSharpOption<X64instr.R16> AsR16reg(Item item){
		if(item.Tag == 1){
			return FSharpOption<X64instr.R16>.Some(((Item.R16reg)item).item);
		}
		return null;
	}
	public static FSharpOption<X64instr.R32> AsR32reg(Item item){
		if(item.Tag == 2){
			return FSharpOption<X64instr.R32>.Some(((Item.R32reg)item).item);
		}
		return null;
	}
	public static FSharpOption<X64instr.R64> AsR64reg(Item item){
		if(item.Tag == 3){
			return FSharpOption<X64instr.R64>.Some(((Item.R64reg)item).item);
		}
		return null;
	}
	/// <summary>
	/// This is the reverse of Item_of_R for the four integer register sizes. XMM, YMM, memory and
	/// all other cases give None.
	/// </summary>
	public static FSharpOption<X64instr.R> AsGeneralRegister(Item item){
		switch(item.Tag){
		case 0:
			return FSharpOption<X64instr.R>.Some(X64instr.R.NewRbyte(((Item.R8reg)item).item));
		case 1:
			return FSharpOption<X64instr.R>.Some(X64instr.R.NewRword(((Item.R16reg)item).item));
		case 2:
			return FSharpOption<X64instr.R>.Some(X64instr.R.NewRlong(((Item.R32reg)item).item));
		case 3:
			return FSharpOption<X64instr.R>.Some(X64instr.R.NewRquad(((Item.R64reg)item).item));
		default:
			return null;
		}
	}
	public static FSharpOption<X64instr.X> AsXmmReg(Item item){
		if(item.Tag == 4){
			return FSharpOption<X64instr.X>.Some(((Item.XMMreg)item).item);
		}
		return null;
	}
	public static FSharpOption<X64instr.Y> AsYmmReg(Item item){
		if(item.Tag == 5){
			return FSharpOption<X64instr.Y>.Some(((Item.YMMreg)item).item);
		}
		return null;
	}
	/// <summary>
	/// ILine.MakeDirective looks up the lowercased directive name here to find its normalized
	/// spelling.
	/// </summary>
	public static Dictionary<string, string> normlDirectiveDict{
		get{
			return AsmDirectives.DirectiveTables.AliasSource;
		}
	}
	/// <summary>
	/// This is a separate table from normlDirectiveDict, and DirectiveAliasAdder writes into this
	/// one.
	/// </summary>
	internal static Dictionary<string, string> DirectiveAliases{
		get{
			return AsmDirectives.DirectiveTables.DirectiveAliases;
		}
	}
	internal static int CompareLineSameKind(ILine left, ILine right, Unit unitVar){
		return CompareLineSameKindWith(LanguagePrimitives.GenericComparer, left, right, unitVar);
	}
	/// <summary>
	/// Precondition: both lines are the same kind. Labels compare by ordinal name, then by integer,
	/// so ("a", 2) against ("a", 5) gives -1. Directives compare by ordinal name, then by argument
	/// list using comp. Instructions defer to their payload.
	/// </summary>
	internal static int CompareLineSameKindWith(IComparer comp, ILine left, ILine right, Unit unitVar){
		var label = left as ILine.ALabel;
		if(label != null){
			var otherLabel = (ILine.ALabel)right;
			int c = string.CompareOrdinal(label.item1, otherLabel.item1);
			if(c != 0){
				return c;
			}
			if(label.item2 < otherLabel.item2){
				return -1;
			}
			return label.item2 > otherLabel.item2 ? 1 : 0;
		}
		var directive = left as ILine.Directive;
		if(directive != null){
			var otherDirective = (ILine.Directive)right;
			int c = string.CompareOrdinal(directive.item1, otherDirective.item1);
			if(c != 0){
				return c;
			}
			return directive.item2.CompareTo(otherDirective.item2, comp);
		}
		return ((ILine.Instr)left).item.CompareTo(((ILine.Instr)right).item, comp);
	}
	/// <summary>
	/// Returns true for every Directive. Because an is-test on null fails, a null line also returns
	/// true.
	/// </summary>
	public static bool ILineIsDirective(ILine line){
		return !(line is ILine.Instr) && !(line is ILine.ALabel);
	}
	/// <summary>
	/// The names go into a HashSet, so each test is one hash lookup. Duplicates in xs collapse, and
	/// matching is case-sensitive and ordinal.
	/// </summary>
	public static FSharpFunc<string, bool> makeHashedTest(string[] xs){
		var names = new HashSet<string>();
		if(xs == null){
			throw new ArgumentNullException("array");
		}
		foreach(var x in xs){
			names.Add(x);
		}
		return new HashedStringTest(names);
	}
	public static string[] DataDirectives{
		get{
			return AsmDirectives.DirectiveTables.DataSizeDirectives;
		}
	}
	public static FSharpFunc<string,bool> IsDataDirective{
		get{
			return AsmDirectives.DirectiveTables.IsDataDirective;
		}
	}
	/// <summary>
	/// Returns the directive's name and arguments when IsDataDirective accepts the name. Labels,
	/// instructions and other directives return None.
	/// </summary>
	public static FSharpOption<Tuple<string, FSharpList<Item>>> AsDataDirective(ILine line){
		var directive = line as ILine.Directive;
		if(directive != null && IsDataDirective.Invoke(directive.item1)){
			return FSharpOption<Tuple<string, FSharpList<Item>>>.Some(new Tuple<string, FSharpList<Item>>(directive.item1, directive.item2));
		}
		return null;
	}
	/// <summary>
	/// This is an exact, case-sensitive match: "text" is true, while "Text" and ".text" are false.
	/// </summary>
	public static bool IsNamedSection(string name){
		return string.Equals(name, "data") || string.Equals(name, "text") || string.Equals(name, "bss");
	}
	public static string[] AttributeDirectives{
		get{
			return AsmDirectives.DirectiveTables.AttributeDirectiveNames;
		}
	}
	public static FSharpFunc<string,bool> IsAttributeDirective{
		get{
			return AsmDirectives.DirectiveTables.IsAttributeDirective;
		}
	}
	/// <summary>
	/// Works like AsDataDirective, but tests the name with IsAttributeDirective.
	/// </summary>
	public static FSharpOption<Tuple<string, FSharpList<Item>>> AsAttributeDirective(ILine line){
		var directive = line as ILine.Directive;
		if(directive != null && IsAttributeDirective.Invoke(directive.item1)){
			return FSharpOption<Tuple<string, FSharpList<Item>>>.Some(new Tuple<string, FSharpList<Item>>(directive.item1, directive.item2));
		}
		return null;
	}
	public static string[] UnsupportedDirectives{
		get{
			return AsmDirectives.DirectiveTables.UnsupportedDirectiveNames;
		}
	}
	public static FSharpFunc<string,bool> IsUnsupportedDirective{
		get{
			return AsmDirectives.DirectiveTables.IsUnsupportedDirective;
		}
	}
	/// <summary>
	/// Returns only the directive name, without its arguments, when the name is in the unsupported
	/// table.
	/// </summary>
	public static FSharpOption<string> AsUnsupportedDirective(ILine line){
		var directive = line as ILine.Directive;
		if(directive != null && IsUnsupportedDirective.Invoke(directive.item1)){
			return FSharpOption<string>.Some(directive.item1);
		}
		return null;
	}
	public static string[] IgnoredDirectives{
		get{
			return AsmDirectives.DirectiveTables.IgnoredDirectiveNames;
		}
	}
	public static FSharpFunc<string,bool> IsIgnoredDirective{
		get{
			return AsmDirectives.DirectiveTables.IsIgnoredDirective;
		}
	}
	/// <summary>
	/// Returns only the directive name when the name is in the ignored table. Any other line gives
	/// None.
	/// </summary>
	public static FSharpOption<string> AsIgnoredDirective(ILine line){
		var directive = line as ILine.Directive;
		if(directive != null && IsIgnoredDirective.Invoke(directive.item1)){
			return FSharpOption<string>.Some(directive.item1);
		}
		return null;
	}
	/// <summary>
	/// Writes 16 - n spaces but never fewer than one. A 3-character name gets 13 spaces, and a name
	/// of 16 or more characters gets exactly 1.
	/// </summary>
	public static void printAsmIndent(TextWriter w, int n){
		int nCols = 1 < 16 - n ? 16 - n : 1;
		for(var count = 1; count <= nCols; count++){
			PrintfModule.PrintFormatToTextWriter<Unit>(w, new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>(" "));
		}
	}
	/// <summary>
	/// An F# list is empty when its tail is null, so an empty list prints nothing. Otherwise the
	/// head prints bare and each later item is prefixed by ", ", so [a; b; c] prints "a, b, c".
	/// </summary>
	public static void Write_ASTlineargs<T>(TextWriter w, FSharpList<T> args){
		if(args.TailOrNull != null){
			var tail = args.TailOrNull;
			T head = args.HeadOrDefault;
			PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, Unit>>(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("%s")).Invoke(head.ToString());
			ListModule.Iterate<T>(new ListItemWriter<T>(w), tail);
		}
	}
	/// <summary>
	/// Prints a tab, then the name padded by printAsmIndent so name and padding span 16 columns
	/// before the operands. For example, "mov" is followed by 13 spaces. A label prints as "name:".
	/// No line terminator is written, so the caller must end each line.
	/// </summary>
	public static void WriteELine_to(ELine line, TextWriter w){
		var tagged = line as ELine.Tagged;
		if(tagged != null){
			string name = tagged.item1;
			PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, Unit>>(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("\t%s")).Invoke(name);
			printAsmIndent(w, name.Length);
			Write_ASTlineargs<Item>(w, tagged.item2);
			return;
		}
		var label = (ELine.Label)line;
		PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, Unit>>(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("%s:")).Invoke(label.item);
	}
	/// <summary>
	/// The output matches WriteELine_to, except that a single tab separates the name from the
	/// operands instead of space padding.
	/// </summary>
	public static void WriteELine0_to(ELine line, TextWriter w){
		var tagged = line as ELine.Tagged;
		if(tagged != null){
			PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, Unit>>(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("\t%s\t")).Invoke(tagged.item1);
			Write_ASTlineargs<Item>(w, tagged.item2);
			return;
		}
		var label = (ELine.Label)line;
		PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, Unit>>(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>("%s:")).Invoke(label.item);
	}

	/// <summary>
	/// Represents one instruction operand or directive argument. Each subclass passes its fixed tag
	/// to the base constructor, and Tag, the Is* properties and every Ast helper switch on that
	/// tag. The Unit case has no subclass and no payload.
	/// </summary>
	[CompilationMapping(SourceConstructFlags.SumType)]
	[Serializable]
	public class Item : IEquatable<Item>, IStructuralEquatable, IComparable<Item>, IComparable, IStructuralComparable{
		public static class Tags{ public const int R8reg = 0; public const int R16reg = 1; public const int R32reg = 2; public const int R64reg = 3; public const int XMMreg = 4; public const int YMMreg = 5; public const int Mem = 6; public const int NR64reg = 7; public const int NMem = 8; public const int Float = 9; public const int String = 10; public const int Unit = 11; public const int Type = 12; public const int Iexpr = 13; public const int Literal = 14; }
		internal readonly int _tag;
		/// <summary>
		/// Unit is the only case held as a shared instance, and the Unit property returns it on
		/// every call.
		/// </summary>
		internal static readonly Item _unique_Unit = new Item(11);
		internal Item(int _tag){
			this._tag = _tag;
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 14)]
		public static Item NewLiteral(X64instr.Iexpr item){
			return new Literal(item);
		}
		public bool IsLiteral{
			get{
				return Tag == 14;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 13)]
		public static Item NewIexpr(X64instr.Iexpr item){
			return new Iexpr(item);
		}
		public bool IsIexpr{
			get{
				return Tag == 13;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 12)]
		public static Item NewType(string item){
			return new Type(item);
		}
		public bool IsType{
			get{
				return Tag == 12;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 11)]
		public static Item Unit{
			get{
				return _unique_Unit;
			}
		}
		public bool IsUnit{
			get{
				return Tag == 11;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 10)]
		public static Item NewString(string item){
			return new String(item);
		}
		public bool IsString{
			get{
				return Tag == 10;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 9)]
		public static Item NewFloat(double item){
			return new Float(item);
		}
		public bool IsFloat{
			get{
				return Tag == 9;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 8)]
		public static Item NewNMem(X64instr.NM64 item){
			return new NMem(item);
		}
		public bool IsNMem{
			get{
				return Tag == 8;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 7)]
		public static Item NewNR64reg(X64instr.NR64 item){
			return new NR64reg(item);
		}
		public bool IsNR64reg{
			get{
				return Tag == 7;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 6)]
		public static Item NewMem(X64instr.M item){
			return new Mem(item);
		}
		public bool IsMem{
			get{
				return Tag == 6;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 5)]
		public static Item NewYMMreg(X64instr.Y item){
			return new YMMreg(item);
		}
		public bool IsYMMreg{
			get{
				return Tag == 5;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 4)]
		public static Item NewXMMreg(X64instr.X item){
			return new XMMreg(item);
		}
		public bool IsXMMreg{
			get{
				return Tag == 4;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 3)]
		public static Item NewR64reg(X64instr.R64 item){
			return new R64reg(item);
		}
		public bool IsR64reg{
			get{
				return Tag == 3;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 2)]
		public static Item NewR32reg(X64instr.R32 item){
			return new R32reg(item);
		}
		public bool IsR32reg{
			get{
				return Tag == 2;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 1)]
		public static Item NewR16reg(X64instr.R16 item){
			return new R16reg(item);
		}
		public bool IsR16reg{
			get{
				return Tag == 1;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 0)]
		public static Item NewR8reg(X64instr.R8 item){
			return new R8reg(item);
		}
		public bool IsR8reg{
			get{
				return Tag == 0;
			}
		}
		public int Tag{
			get{
				return _tag;
			}
		}
		/// <summary>
		/// Different cases order by tag difference. For example, an R8reg (0) against a Mem (6)
		/// gives -6. Same-case pairs go to CompareItemSameCase, and null sorts below everything
		/// with result 1.
		/// </summary>
		public int CompareTo(Item obj){
			if(obj == null){
				return 1;
			}
			if(_tag == obj._tag){
				return Ast.CompareItemSameCase(this, obj, null);
			}
			return _tag - obj._tag;
		}
		public int CompareTo(object obj){
			return CompareTo((Item)obj);
		}
		/// <summary>
		/// This is the same ordering as CompareTo(Item), but comp is forwarded to the payload
		/// comparisons.
		/// </summary>
		public int CompareTo(object obj, IComparer comp){
			var other = (Item)obj;
			if(other == null){
				return 1;
			}
			if(_tag == other._tag){
				return Ast.CompareItemSameCaseWith(comp, this, other, null);
			}
			return _tag - other._tag;
		}
		public int GetHashCode(IEqualityComparer comp){
			return Ast.HashItem(comp, this, null);
		}
		public sealed override int GetHashCode(){
			return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}
		/// <summary>
		/// The tag test runs before EqualsItemWith because that helper casts both sides to the same
		/// subclass.
		/// </summary>
		public bool Equals(object obj, IEqualityComparer comp){
			var other = obj as Item;
			if(other == null){
				return false;
			}
			if(_tag == other._tag){
				return Ast.EqualsItemWith(this, other, comp, null);
			}
			return false;
		}
		/// <summary>
		/// A null value prints as an empty string. IFormattable values use the invariant culture,
		/// so numbers never take a locale's decimal comma.
		/// </summary>
		private static string FormatAny(object value){
			if(value == null){
				return "";
			}
			var formattable = value as IFormattable;
			if(formattable != null){
				return formattable.ToString(null, CultureInfo.InvariantCulture);
			}
			return value.ToString();
		}
		/// <summary>
		/// Renders the item as assembler operand text. Registers and memory use their payload's
		/// text, and indirect register and memory operands get a "*" prefix. Types get "@",
		/// literals get "$" before the expression, and a bare Iexpr prints unprefixed. Unit, or any
		/// unlisted tag, prints as "".
		/// </summary>
		public override string ToString(){
			switch(Tag){
			case 0:
				return FormatAny(((R8reg)this).item);
			case 1:
				return FormatAny(((R16reg)this).item);
			case 2:
				return FormatAny(((R32reg)this).item);
			case 3:
				return FormatAny(((R64reg)this).item);
			case 4:
				return FormatAny(((XMMreg)this).item);
			case 5:
				return FormatAny(((YMMreg)this).item);
			case 6:
				return FormatAny(((Mem)this).item);
			case 7:
				return string.Concat("*", FormatAny(((NR64reg)this).item.S));
			case 8:
				return string.Concat("*", FormatAny(((NMem)this).item.S));
			case 9:
				// %f prints six decimal places, so 2.5 becomes "2.500000".
				return PrintfModule.PrintFormatToStringThen<FSharpFunc<double, string>>(new PrintfFormat<FSharpFunc<double, string>, Microsoft.FSharp.Core.Unit, string, string, double>("%f")).Invoke(((Float)this).item);
			case 10:{
				string text = ((String)this).item;
				// Quotes the text and escapes quotes and control characters so the assembler reads
				// back the same bytes. Other control characters become three octal digits, so a
				// 0x01 char prints as \001 (as reads all hex digits after \x, so \x1 then "a" is 0x1a).
				var writer = new StringWriter();
				writer.Write('"');
				for(int i = 0; i < text.Length; i++){
					char ch = text[i];
					switch(ch){
					case '\b':
						writer.Write("\\b");
						break;
					case '\t':
						writer.Write("\\t");
						break;
					case '\n':
						writer.Write("\\n");
						break;
					case '\f':
						writer.Write("\\f");
						break;
					case '\r':
						writer.Write("\\r");
						break;
					case '"':
						writer.Write("\\\"");
						break;
					case '\\':
						writer.Write("\\\\");
						break;
					default:
						// char.IsControl is also true for U+007F and U+0080 to U+009F, so DEL
						// (127) prints as \177 and U+0085 as \205.
						if(char.IsControl(ch)){
							PrintfModule.PrintFormatToTextWriter<FSharpFunc<int, Microsoft.FSharp.Core.Unit>>(writer, new PrintfFormat<FSharpFunc<int, Microsoft.FSharp.Core.Unit>, TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, int>("\\%03o")).Invoke((int)ch);
						}
						else{
							writer.Write(ch);
						}
						break;
					}
				}
				writer.Write('"');
				return writer.ToString();
			}
			case 12:
				// A Type item holding "function" prints as "@function".
				return string.Concat("@", ((Type)this).item);
			case 13:
				return ((Iexpr)this).item.ToString();
			case 14:
				// The expression's own ToString follows a "$" prefix, so an expression printing as
				// "8" becomes "$8".
				return PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>("$%s")).Invoke(((Literal)this).item.ToString());
			default:
				return "";
			}
		}
		/// <summary>
		/// Equal tags are required first. Payloads are then compared by EqualsItem, which counts
		/// two NaN floats as equal.
		/// </summary>
		public bool Equals(Item obj){
			if(obj == null){
				return false;
			}
			if(_tag == obj._tag){
				return Ast.EqualsItem(this, obj, null);
			}
			return false;
		}
		public sealed override bool Equals(object obj){
			var other = obj as Item;
			if(other != null){
				return Equals(other);
			}
			return false;
		}

		/// <summary>
		/// Each case subclass stores one readonly payload field, which the static helpers in Ast
		/// read directly after casting.
		/// </summary>
		[Serializable]
		public class R8reg : Item{
			internal readonly X64instr.R8 item;
			internal R8reg(X64instr.R8 item) : base(0){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 0, 0)]
			public X64instr.R8 Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class R16reg : Item{
			internal readonly X64instr.R16 item;
			internal R16reg(X64instr.R16 item) : base(1){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 1, 0)]
			public X64instr.R16 Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class R32reg : Item{
			internal readonly X64instr.R32 item;
			internal R32reg(X64instr.R32 item) : base(2){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 2, 0)]
			public X64instr.R32 Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class R64reg : Item{
			internal readonly X64instr.R64 item;
			internal R64reg(X64instr.R64 item) : base(3){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 3, 0)]
			public X64instr.R64 Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class XMMreg : Item{
			internal readonly X64instr.X item;
			internal XMMreg(X64instr.X item) : base(4){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 4, 0)]
			public X64instr.X Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class YMMreg : Item{
			internal readonly X64instr.Y item;
			internal YMMreg(X64instr.Y item) : base(5){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 5, 0)]
			public X64instr.Y Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class Mem : Item{
			internal readonly X64instr.M item;
			internal Mem(X64instr.M item) : base(6){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 6, 0)]
			public X64instr.M Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class NR64reg : Item{
			internal readonly X64instr.NR64 item;
			internal NR64reg(X64instr.NR64 item) : base(7){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 7, 0)]
			public X64instr.NR64 Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class NMem : Item{
			internal readonly X64instr.NM64 item;
			internal NMem(X64instr.NM64 item) : base(8){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 8, 0)]
			public X64instr.NM64 Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class Float : Item{
			internal readonly double item;
			internal Float(double item) : base(9){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 9, 0)]
			public double Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class String : Item{
			internal readonly string item;
			internal String(string item) : base(10){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 10, 0)]
			public string Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class Type : Item{
			internal readonly string item;
			internal Type(string item) : base(12){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 12, 0)]
			public string Item{
				get{
					return item;
				}
			}
		}
		/// <summary>
		/// Iexpr and Literal both hold an X64instr.Iexpr and differ only by tag. The tag decides
		/// the "$" prefix in ToString, which As* function accepts the item, and AddImpliedLiteral's
		/// check.
		/// </summary>
		[Serializable]
		public class Iexpr : Item{
			internal readonly X64instr.Iexpr item;
			internal Iexpr(X64instr.Iexpr item) : base(13){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 13, 0)]
			public X64instr.Iexpr Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class Literal : Item{
			internal readonly X64instr.Iexpr item;
			internal Literal(X64instr.Iexpr item) : base(14){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 14, 0)]
			public X64instr.Iexpr Item{
				get{
					return item;
				}
			}
		}
	}

	/// <summary>
	/// Represents a line ready for output: a Tagged line with a name and operand list, or a Label
	/// with a name. Tag is 1 for Label and 0 for anything else, so Tagged lines sort first.
	/// </summary>
	[CompilationMapping(SourceConstructFlags.SumType)]
	[Serializable]
	public abstract class ELine : IEquatable<ELine>, IStructuralEquatable, IComparable<ELine>, IComparable, IStructuralComparable{
		public static class Tags{ public const int Tagged = 0; public const int Label = 1; }
		internal ELine(){
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 1)]
		public static ELine NewLabel(string item){
			return new Label(item);
		}
		public bool IsLabel{
			get{
				return this is Label;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 0)]
		public static ELine NewTagged(string item1, FSharpList<Ast.Item> item2){
			return new Tagged(item1, item2);
		}
		public bool IsTagged{
			get{
				return this is Tagged;
			}
		}
		public int Tag{
			get{
				return this is Label ? 1 : 0;
			}
		}
		/// <summary>
		/// Delegates to the comparer overload with the F# generic comparer.
		/// </summary>
		public int CompareTo(ELine obj){
			return CompareTo(obj, LanguagePrimitives.GenericComparer);
		}
		public int CompareTo(object obj){
			return CompareTo((ELine)obj);
		}
		/// <summary>
		/// Different kinds order by tag difference. Tagged lines compare by ordinal name, then by
		/// operand list using comp. Labels compare by ordinal name.
		/// </summary>
		public int CompareTo(object obj, IComparer comp){
			var other = (ELine)obj;
			if(other == null){
				return 1;
			}
			int thisTag = Tag;
			int otherTag = other.Tag;
			if(thisTag != otherTag){
				return thisTag - otherTag;
			}
			var tagged = this as Tagged;
			if(tagged != null){
				var otherTagged = (Tagged)other;
				int c = string.CompareOrdinal(tagged.item1, otherTagged.item1);
				if(c != 0){
					return c;
				}
				return tagged.item2.CompareTo(otherTagged.item2, comp);
			}
			return string.CompareOrdinal(((Label)this).item, ((Label)other).item);
		}
		/// <summary>
		/// The tag seeds the hash. A Tagged line mixes in its operand-list hash, then its name. A
		/// Label mixes only its name.
		/// </summary>
		public int GetHashCode(IEqualityComparer comp){
			var tagged = this as Tagged;
			if(tagged != null){
				int hash = MixHash(0, tagged.item2.GetHashCode(comp));
				return MixHash(hash, HashString(tagged.item1));
			}
			return MixHash(1, HashString(((Label)this).item));
		}
		public sealed override int GetHashCode(){
			return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}
		public bool Equals(object obj, IEqualityComparer comp){
			var other = obj as ELine;
			if(other == null || Tag != other.Tag){
				return false;
			}
			var tagged = this as Tagged;
			if(tagged != null){
				var otherTagged = (Tagged)other;
				return string.Equals(tagged.item1, otherTagged.item1) && tagged.item2.Equals(otherTagged.item2, comp);
			}
			return string.Equals(((Label)this).item, ((Label)other).item);
		}
		/// <summary>
		/// A Label is returned as is.
		/// </summary>
		public ELine AddImpliedLiteral{
			get{
				var tagged = this as Tagged;
				if(tagged == null){
					return this;
				}
				FSharpList<Ast.Item> args = tagged.item2;
				// A non-empty operand list whose first operand is already a Literal is returned
				// unchanged. Applying this property twice therefore adds at most one literal.
				if(args.TailOrNull != null && args.HeadOrDefault.Tag == 14){
					return this;
				}
				// GetImpliedLiteral receives the name and the operand count. When it returns Some
				// (newName, n), the result is a new Tagged line named newName, with literal n
				// prepended to the original operands. None leaves the line unchanged.
				FSharpOption<Tuple<string, int>> implied = FSharpFunc<string, int>.InvokeFast<FSharpOption<Tuple<string, int>>>(X64instr.GetImpliedLiteral, tagged.item1, args.Length);
				if(implied == null){
					return this;
				}
				return NewTagged(implied.Value.Item1, FSharpList<Ast.Item>.Cons(Ast.Item.NewLiteral(X64instr.Iexpr.NewInt(new BigInteger(implied.Value.Item2))), args));
			}
		}
		/// <summary>
		/// True when any operand is an NR64reg or NMem item, tested by IndirectOperandTest. Labels
		/// always give false.
		/// </summary>
		public bool UsesIndirectAddressing{
			get{
				var tagged = this as Tagged;
				if(tagged != null){
					return ListModule.Exists<Ast.Item>(new IndirectOperandTest(), tagged.item2);
				}
				return false;
			}
		}
		public bool Equals(ELine obj){
			if(obj == null || Tag != obj.Tag){
				return false;
			}
			var tagged = this as Tagged;
			if(tagged != null){
				var otherTagged = (Tagged)obj;
				if(string.Equals(tagged.item1, otherTagged.item1)){
					// Operands are compared with F# equivalence-relation equality, and only when
					// the names already match.
					return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<Ast.Item>>(tagged.item2, otherTagged.item2);
				}
				return false;
			}
			return string.Equals(((Label)this).item, ((Label)obj).item);
		}
		public sealed override bool Equals(object obj){
			var other = obj as ELine;
			if(other != null){
				return Equals(other);
			}
			return false;
		}

		[Serializable]
		public class Tagged : ELine{
			internal readonly string item1;
			internal readonly FSharpList<Ast.Item> item2;
			internal Tagged(string item1, FSharpList<Ast.Item> item2){
				this.item1 = item1;
				this.item2 = item2;
			}
			[CompilationMapping(SourceConstructFlags.Field, 0, 0)]
			public string Item1{
				get{
					return item1;
				}
			}
			[CompilationMapping(SourceConstructFlags.Field, 0, 1)]
			public FSharpList<Ast.Item> Item2{
				get{
					return item2;
				}
			}
		}
		[Serializable]
		public class Label : ELine{
			internal readonly string item;
			internal Label(string item){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 1, 0)]
			public string Item{
				get{
					return item;
				}
			}
		}
	}

	[Serializable]
	internal class IndirectOperandTest : FSharpFunc<Item, bool>{
		internal IndirectOperandTest(){
		}
		public override bool Invoke(Item item){
			// Tags 7 and 8 are the NR64reg and NMem cases, the ones ToString prints with a "*"
			// prefix.
			return item.Tag == 7 || item.Tag == 8;
		}
	}

	[Serializable]
	internal class DirectiveAliasAdder : FSharpFunc<Tuple<string, string>, Unit>{
		internal DirectiveAliasAdder(){
		}
		/// <summary>
		/// Dictionary.Add throws ArgumentException if the alias key is already present. The null
		/// return is the F# unit value.
		/// </summary>
		public override Unit Invoke(Tuple<string, string> tupledArg){
			DirectiveAliases.Add(tupledArg.Item1, tupledArg.Item2);
			return null;
		}
	}

	[Serializable]
	internal class HashedStringTest : FSharpFunc<string, bool>{
		public HashSet<string> names;
		internal HashedStringTest(HashSet<string> names){
			this.names = names;
		}
		/// <summary>
		/// The lookup uses the set's own comparer. For a set built by makeHashedTest, that is the
		/// default case-sensitive string comparison.
		/// </summary>
		public override bool Invoke(string s){
			return names.Contains(s);
		}
	}

	[Serializable]
	internal class ListItemWriter<T> : FSharpFunc<T, Unit>{
		public TextWriter w;
		internal ListItemWriter(TextWriter w){
			this.w = w;
		}
		/// <summary>
		/// Writes ", " before each item's ToString text. This is why Write_ASTlineargs prints the
		/// head separately, without a separator.
		/// </summary>
		public override Unit Invoke(T arg){
			return PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, Unit>>(w, new PrintfFormat<FSharpFunc<string, Unit>, TextWriter, Unit, Unit, string>(", %s")).Invoke(arg.ToString());
		}
	}
}
