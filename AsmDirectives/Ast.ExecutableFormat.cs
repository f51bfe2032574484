/*
 * Models a choice between two executable formats, ELF and A_OUT, as a tagged value with no
 * payload. Each case is one shared instance created when the type loads. The integer tag alone
 * drives every case test, comparison, equality check and hash.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

public static partial class Ast{
	[CompilationMapping(SourceConstructFlags.SumType)]
	[Serializable]
	public class ExecutableFormat : IEquatable<ExecutableFormat>, IStructuralEquatable, IComparable<ExecutableFormat>, IComparable, IStructuralComparable{
		public static class Tags{ public const int ELF = 0; public const int A_OUT = 1; }
		internal readonly int _tag;
		/// <summary>
		/// Both cases are singletons, so the ELF and A_OUT properties return the same object on
		/// every call. Equality still compares tags rather than references.
		/// </summary>
		internal static readonly ExecutableFormat _unique_ELF = new ExecutableFormat(0);
		internal static readonly ExecutableFormat _unique_A_OUT = new ExecutableFormat(1);
		internal ExecutableFormat(int _tag){
			this._tag = _tag;
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 1)]
		public static ExecutableFormat A_OUT{
			get{
				return _unique_A_OUT;
			}
		}
		public bool IsA_OUT{
			get{
				return Tag == 1;
			}
		}
		[CompilationMapping(SourceConstructFlags.UnionCase, 0)]
		public static ExecutableFormat ELF{
			get{
				return _unique_ELF;
			}
		}
		public bool IsELF{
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
		/// A null argument sorts below any value and gives 1. Otherwise the result is the tag
		/// difference, so ELF.CompareTo(A_OUT) is 0 - 1 = -1.
		/// </summary>
		public int CompareTo(ExecutableFormat obj){
			if(obj == null){
				return 1;
			}
			if(_tag == obj._tag){
				return 0;
			}
			return _tag - obj._tag;
		}
		public int CompareTo(object obj){
			return CompareTo((ExecutableFormat)obj);
		}
		/// <summary>
		/// The comparer is ignored because neither case carries data to compare. A
		/// non-ExecutableFormat argument throws InvalidCastException at the cast.
		/// </summary>
		public int CompareTo(object obj, IComparer comp){
			return CompareTo((ExecutableFormat)obj);
		}
		/// <summary>
		/// The hash is simply the tag, 0 or 1.
		/// </summary>
		public int GetHashCode(IEqualityComparer comp){
			if(Tag == 0){
				return 0;
			}
			return 1;
		}
		public sealed override int GetHashCode(){
			return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
		}
		public bool Equals(object obj, IEqualityComparer comp){
			var other = obj as ExecutableFormat;
			if(other != null){
				return _tag == other._tag;
			}
			return false;
		}
		public bool Equals(ExecutableFormat obj){
			if(obj != null){
				return _tag == obj._tag;
			}
			return false;
		}
		public sealed override bool Equals(object obj){
			var other = obj as ExecutableFormat;
			if(other != null){
				return Equals(other);
			}
			return false;
		}
	}
}
