/*
 * Models one parsed assembly source line as one of three kinds: an instruction wrapping an
 * X64instr.Instr, a label holding a name and an integer, or a directive holding a name and a list
 * of Ast.Item arguments. Factory methods build each kind, and MakeDirective also lowercases the
 * name and maps it through the alias table. Tag is derived from the runtime subclass and orders
 * the kinds Instr, ALabel, Directive. Comparison, equality and hashing check the tag first, then
 * compare the payload of the matching kind, with same-kind comparison handed to
 * Ast.CompareLineSameKind.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

public static partial class Ast{
	[CompilationMapping(SourceConstructFlags.SumType)]
	[Serializable]
	public abstract class ILine : IEquatable<ILine>, IStructuralEquatable, IComparable<ILine>, IComparable, IStructuralComparable{
		public static class Tags{ public const int Instr = 0; public const int ALabel = 1; public const int Directive = 2; }
		/// <summary>
		/// The internal constructor keeps other assemblies from adding kinds beyond the three
		/// nested subclasses.
		/// </summary>
		internal ILine(){
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 2)]
		public static ILine NewDirective(string item1, FSharpList<Ast.Item> item2){
			return new Directive(item1, item2);
		}
		public bool IsDirective{
			get{
				return this is Directive;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 1)]
		public static ILine NewALabel(string item1, int item2){
			return new ALabel(item1, item2);
		}
		public bool IsALabel{
			get{
				return this is ALabel;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 0)]
		public static ILine NewInstr(X64instr.Instr item){
			return new Instr(item);
		}
		public bool IsInstr{
			get{
				return this is Instr;
			}
		}
		/// <summary>
		/// Instr is the fallback, so any ILine that is neither a Directive nor an ALabel reports 0.
		/// </summary>
		public int Tag{
			get{
				if(this is Directive){
					return 2;
				}
				if(this is ALabel){
					return 1;
				}
				return 0;
			}
		}
		/// <summary>
		/// Different kinds order by tag difference. For example, an Instr against a Directive gives
		/// 0 - 2 = -2. Only lines of the same kind reach CompareLineSameKind, which casts both
		/// sides. A null argument gives 1.
		/// </summary>
		public int CompareTo(ILine obj){
			if(obj == null){
				return 1;
			}
			int thisTag = Tag;
			int otherTag = obj.Tag;
			if(thisTag == otherTag){
				return Ast.CompareLineSameKind(this, obj, null);
			}
			return thisTag - otherTag;
		}
		public int CompareTo(object obj){
			return CompareTo((ILine)obj);
		}
		/// <summary>
		/// This is the same ordering as CompareTo(ILine), but it passes comp down to the payload
		/// comparison. A non-ILine argument throws InvalidCastException at the cast.
		/// </summary>
		public int CompareTo(object obj, IComparer comp){
			var other = (ILine)obj;
			if(other == null){
				return 1;
			}
			int thisTag = Tag;
			int otherTag = other.Tag;
			if(thisTag == otherTag){
				return Ast.CompareLineSameKindWith(comp, this, other, null);
			}
			return thisTag - otherTag;
		}
		/// <summary>
		/// The kind tag seeds the hash. For a label, its integer is mixed in first, then its name's
		/// hash. For a directive, the argument-list hash comes first, then the name. An instruction
		/// mixes only its payload hash with tag 0.
		/// </summary>
		public int GetHashCode(IEqualityComparer comp){
			var label = this as ALabel;
			if(label != null){
				int hash = MixHash(1, label.item2);
				return MixHash(hash, HashString(label.item1));
			}
			var directive = this as Directive;
			if(directive != null){
				int hash = MixHash(2, directive.item2.GetHashCode(comp));
				return MixHash(hash, HashString(directive.item1));
			}
			return MixHash(0, ((Instr)this).item.GetHashCode(comp));
		}
		public sealed override int GetHashCode(){
			return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}
		public bool Equals(object obj, IEqualityComparer comp){
			var other = obj as ILine;
			// Checking the tag first guarantees that the casts to the matching subclass below
			// cannot fail.
			if(other == null || Tag != other.Tag){
				return false;
			}
			var label = this as ALabel;
			if(label != null){
				var otherLabel = (ALabel)other;
				return string.Equals(label.item1, otherLabel.item1) && label.item2 == otherLabel.item2;
			}
			var directive = this as Directive;
			if(directive != null){
				var otherDirective = (Directive)other;
				return string.Equals(directive.item1, otherDirective.item1) && directive.item2.Equals(otherDirective.item2, comp);
			}
			return ((Instr)this).item.Equals(((Instr)other).item, comp);
		}
		/// <summary>
		/// The name is lowercased with the current culture's ToLower before lookup. If
		/// normlDirectiveDict maps the lowered name, the mapped name is stored. Otherwise the
		/// lowered name itself is stored, so "Text" becomes "text" when no alias exists.
		/// </summary>
		public static ILine MakeDirective(string name, FSharpList<Ast.Item> args){
			string lowered = name.ToLower();
			string normalized;
			if(Ast.normlDirectiveDict.TryGetValue(lowered, out normalized)){
				return NewDirective(normalized, args);
			}
			return NewDirective(lowered, args);
		}
		/// <summary>
		/// Unlike Equals(object, IEqualityComparer), directive arguments here are compared with F#
		/// equivalence-relation equality instead of a supplied comparer. Names are compared first
		/// so the list comparison is skipped when they differ.
		/// </summary>
		public bool Equals(ILine obj){
			if(obj == null || Tag != obj.Tag){
				return false;
			}
			var label = this as ALabel;
			if(label != null){
				var otherLabel = (ALabel)obj;
				return string.Equals(label.item1, otherLabel.item1) && label.item2 == otherLabel.item2;
			}
			var directive = this as Directive;
			if(directive != null){
				var otherDirective = (Directive)obj;
				if(string.Equals(directive.item1, otherDirective.item1)){
					return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpList<Ast.Item>>(directive.item2, otherDirective.item2);
				}
				return false;
			}
			return ((Instr)this).item.Equals(((Instr)obj).item);
		}
		public sealed override bool Equals(object obj){
			var other = obj as ILine;
			if(other != null){
				return Equals(other);
			}
			return false;
		}

		[Serializable]
		public class Instr : ILine{
			internal readonly X64instr.Instr item;
			internal Instr(X64instr.Instr item){
				this.item = item;
			}
			[CompilationMapping(SourceConstructFlags.Field, 0, 0)]
			public X64instr.Instr Item{
				get{
					return item;
				}
			}
		}
		[Serializable]
		public class ALabel : ILine{
			internal readonly string item1;
			internal readonly int item2;
			internal ALabel(string item1, int item2){
				this.item1 = item1;
				this.item2 = item2;
			}
			[CompilationMapping(SourceConstructFlags.Field, 1, 0)]
			public string Item1{
				get{
					return item1;
				}
			}
			[CompilationMapping(SourceConstructFlags.Field, 1, 1)]
			public int Item2{
				get{
					return item2;
				}
			}
		}
		[Serializable]
		public class Directive : ILine{
			internal readonly string item1;
			internal readonly FSharpList<Ast.Item> item2;
			internal Directive(string item1, FSharpList<Ast.Item> item2){
				this.item1 = item1;
				this.item2 = item2;
			}
			[CompilationMapping(SourceConstructFlags.Field, 2, 0)]
			public string Item1{
				get{
					return item1;
				}
			}
			[CompilationMapping(SourceConstructFlags.Field, 2, 1)]
			public FSharpList<Ast.Item> Item2{
				get{
					return item2;
				}
			}
		}
	}
}
