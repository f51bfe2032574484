/*
 * Defines the token values a lexer hands to a table-driven parser, and the entry points that run
 * that parser over a LexBuffer to build Ast results. Each token is an F# union case identified by
 * an integer tag. Cases without data share one static instance each, while cases with data
 * (numbers, strings, registers) are built as new objects by the New methods. tables() gathers the
 * static parse tables into a Tables<token>, and every entry point interprets those tables from a
 * fixed start state, then casts the untyped result to the Ast type that start state produces.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text;
using Microsoft.FSharp.Text.Lexing;
using Microsoft.FSharp.Text.Parsing;
using System;
using System.Collections;
using System.Diagnostics;
using System.Numerics;
using System.Runtime.InteropServices;

public static partial class AttParser
{
	[Serializable, StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto), CompilationMapping(SourceConstructFlags.SumType)]
	[DebuggerDisplay("{__DebugDisplay(),nq}")]
	public partial class token : IEquatable<AttParser.token>, IStructuralEquatable, IComparable<AttParser.token>, IComparable, IStructuralComparable
	{
		/// <summary>
		/// Case number of this token. Each Is property compares Tag against a fixed value, so every
		/// tag passed to a constructor here must agree with the Is property and the
		/// CompilationMapping index for the same case.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal readonly int _tag;

		/// <summary>
		/// Shared instance for the tag-0 case, so every L_OR token handed out by the L_OR property
		/// is this same object. The fields below follow the same pattern for each case that carries
		/// no data.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_L_OR = new AttParser.token(0);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_L_AND = new AttParser.token(1);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_L_LEQ = new AttParser.token(2);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_L_GEQ = new AttParser.token(3);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_L_LT = new AttParser.token(4);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_L_GT = new AttParser.token(5);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_L_NEQ = new AttParser.token(6);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_L_EQ = new AttParser.token(7);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_PIPE = new AttParser.token(8);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_AMPERSAND = new AttParser.token(9);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_HAT = new AttParser.token(10);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_BANG = new AttParser.token(11);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_TILDE = new AttParser.token(12);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_PLUS = new AttParser.token(13);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_MINUS = new AttParser.token(14);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_STAR = new AttParser.token(15);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_SLASH = new AttParser.token(16);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_PERCENT = new AttParser.token(17);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_A_SHL = new AttParser.token(18);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_A_SHR = new AttParser.token(19);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_A_NOT = new AttParser.token(20);

		/// <summary>
		/// Nullary tags jump from 20 to 34 because tags 23 through 33 belong to the data-carrying
		/// cases built by the New methods further down.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_EOF = new AttParser.token(34);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_EOL = new AttParser.token(35);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_AT = new AttParser.token(36);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_DOLLAR = new AttParser.token(37);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_LPAREN = new AttParser.token(38);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_RPAREN = new AttParser.token(39);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_COMMA = new AttParser.token(40);

		/// <summary>
		/// The four register-like cases without payload take tags 41 to 44, after COMMA at 40. The
		/// values only need to be unique and to match their Is properties.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_R32ip = new AttParser.token(41);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_R64ip = new AttParser.token(42);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_R32iz = new AttParser.token(43);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		internal static readonly AttParser.token _unique_R64iz = new AttParser.token(44);

		/// <summary>
		/// Returns the shared singleton rather than allocating, so R64iz tokens can be recognised
		/// by reference or by tag.
		/// </summary>
		[DebuggerNonUserCode]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static AttParser.token R64iz
		{
			[CompilationMapping(SourceConstructFlags.UnionCase, 44)]
			get
			{
				return AttParser.token._unique_R64iz;
			}
		}

		/// <summary>
		/// The 44 here must stay equal to the tag given to _unique_R64iz and the CompilationMapping
		/// index on the getter. If any of the three drifts, the token would be misclassified.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsR64iz
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 44;
			}
		}

		[DebuggerNonUserCode]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static AttParser.token R32iz
		{
			[CompilationMapping(SourceConstructFlags.UnionCase, 43)]
			get
			{
				return AttParser.token._unique_R32iz;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsR32iz
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 43;
			}
		}

		[DebuggerNonUserCode]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static AttParser.token R64ip
		{
			[CompilationMapping(SourceConstructFlags.UnionCase, 42)]
			get
			{
				return AttParser.token._unique_R64ip;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsR64ip
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 42;
			}
		}

		[DebuggerNonUserCode]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static AttParser.token R32ip
		{
			[CompilationMapping(SourceConstructFlags.UnionCase, 41)]
			get
			{
				return AttParser.token._unique_R32ip;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsR32ip
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 41;
			}
		}

		[DebuggerNonUserCode]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static AttParser.token COMMA
		{
			[CompilationMapping(SourceConstructFlags.UnionCase, 40)]
			get
			{
				return AttParser.token._unique_COMMA;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsCOMMA
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 40;
			}
		}

		[DebuggerNonUserCode]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static AttParser.token RPAREN
		{
			[CompilationMapping(SourceConstructFlags.UnionCase, 39)]
			get
			{
				return AttParser.token._unique_RPAREN;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsRPAREN
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 39;
			}
		}

		[DebuggerNonUserCode]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static AttParser.token LPAREN
		{
			[CompilationMapping(SourceConstructFlags.UnionCase, 38)]
			get
			{
				return AttParser.token._unique_LPAREN;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsLPAREN
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 38;
			}
		}

		[DebuggerNonUserCode]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static AttParser.token DOLLAR
		{
			[CompilationMapping(SourceConstructFlags.UnionCase, 37)]
			get
			{
				return AttParser.token._unique_DOLLAR;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsDOLLAR
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 37;
			}
		}

		[DebuggerNonUserCode]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static AttParser.token AT
		{
			[CompilationMapping(SourceConstructFlags.UnionCase, 36)]
			get
			{
				return AttParser.token._unique_AT;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsAT
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 36;
			}
		}

		[DebuggerNonUserCode]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static AttParser.token EOL
		{
			[CompilationMapping(SourceConstructFlags.UnionCase, 35)]
			get
			{
				return AttParser.token._unique_EOL;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsEOL
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 35;
			}
		}

		[DebuggerNonUserCode]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public static AttParser.token EOF
		{
			[CompilationMapping(SourceConstructFlags.UnionCase, 34)]
			get
			{
				return AttParser.token._unique_EOF;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsEOF
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 34;
			}
		}

		/// <summary>
		/// Unlike the nullary cases, each call allocates a new LiteralToken holding the value. Two
		/// LIT tokens with the same number are therefore separate objects and should be
		/// distinguished by tag and payload, not by reference.
		/// </summary>
		[CompilationMapping(SourceConstructFlags.UnionCase, 33)]
		public static AttParser.token NewLIT(BigInteger item)
		{
			return new AttParser.token.LiteralToken(item);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsLIT
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 33;
			}
		}

		/// <summary>
		/// INT uses the same BigInteger payload type as LIT but is a separate case with tag 32,
		/// carried by an IntegerToken object.
		/// </summary>
		[CompilationMapping(SourceConstructFlags.UnionCase, 32)]
		public static AttParser.token NewINT(BigInteger item)
		{
			return new AttParser.token.IntegerToken(item);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsINT
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 32;
			}
		}

		/// <summary>
		/// FLOAT is the only numeric case whose payload is a double rather than a BigInteger.
		/// </summary>
		[CompilationMapping(SourceConstructFlags.UnionCase, 31)]
		public static AttParser.token NewFLOAT(double item)
		{
			return new AttParser.token.FLOAT(item);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsFLOAT
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 31;
			}
		}

		/// <summary>
		/// LABEL, IDeol, ID and STR (tags 30 down to 27) all carry a string and differ only in
		/// their tag, so code must check the case rather than the payload type to tell them apart.
		/// </summary>
		[CompilationMapping(SourceConstructFlags.UnionCase, 30)]
		public static AttParser.token NewLABEL(string item)
		{
			return new AttParser.token.LABEL(item);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsLABEL
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 30;
			}
		}

		[CompilationMapping(SourceConstructFlags.UnionCase, 29)]
		public static AttParser.token NewIDeol(string item)
		{
			return new AttParser.token.IDeol(item);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsIDeol
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 29;
			}
		}

		[CompilationMapping(SourceConstructFlags.UnionCase, 28)]
		public static AttParser.token NewID(string item)
		{
			return new AttParser.token.IdentifierToken(item);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsID
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 28;
			}
		}

		[CompilationMapping(SourceConstructFlags.UnionCase, 27)]
		public static AttParser.token NewSTR(string item)
		{
			return new AttParser.token.STR(item);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsSTR
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 27;
			}
		}

		/// <summary>
		/// The register cases (tags 26 down to 23) wrap an X64instr register value of the matching
		/// width: R8, R16, R32 or R64.
		/// </summary>
		[CompilationMapping(SourceConstructFlags.UnionCase, 26)]
		public static AttParser.token NewR8reg(X64instr.R8 item)
		{
			return new AttParser.token.R8reg(item);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsR8reg
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 26;
			}
		}

		[CompilationMapping(SourceConstructFlags.UnionCase, 25)]
		public static AttParser.token NewR16reg(X64instr.R16 item)
		{
			return new AttParser.token.R16reg(item);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsR16reg
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 25;
			}
		}

		[CompilationMapping(SourceConstructFlags.UnionCase, 24)]
		public static AttParser.token NewR32reg(X64instr.R32 item)
		{
			return new AttParser.token.R32reg(item);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerNonUserCode]
		public bool IsR32reg
		{
			[DebuggerNonUserCode]
			get
			{
				return this.Tag == 24;
			}
		}

		/// <summary>
		/// R64reg has tag 23, the lowest data-carrying tag defined in this part of the type.
		/// </summary>
		[CompilationMapping(SourceConstructFlags.UnionCase, 23)]
		public static AttParser.token NewR64reg(X64instr.R64 item)
		{
			return new AttParser.token.R64reg(item);
		}

		/// <summary>
		/// Internal so that token values come only from the static properties and New methods. Each
		/// singleton field above passes its own tag through here once.
		/// </summary>
		[DebuggerNonUserCode]
		internal token(int _tag)
		{
			this._tag = _tag;
		}
	}

	/// <summary>
	/// Builds a new Tables record on every call from the static fsyacc arrays, the reduction
	/// actions and the tag and data rule objects. Each parse therefore gets its own Tables object,
	/// although the arrays are the same static fields.
	/// </summary>
	public static Tables<AttParser.token> tables()
	{
		// In the FsYacc Tables constructor, the integer arguments fill the end-of-input tag (47),
		// the number of terminals (48) and the error-terminal tag (45), in that order. These
		// values must stay consistent with the token tags and the action tables.
		return new Tables<AttParser.token>(AttParser._fsyacc_reductions(), 47, new AttParser.TokenTagRule(), new AttParser.TokenDataRule(), AttParser._fsyacc_actionTableElements, AttParser._fsyacc_actionTableRowOffsets, AttParser._fsyacc_reductionSymbolCounts, AttParser._fsyacc_immediateActions, AttParser._fsyacc_gotos, AttParser._fsyacc_sparseGotoTableRowOffsets, AttParser._fsyacc_stateToProdIdxsTableElements, AttParser._fsyacc_stateToProdIdxsTableRowOffsets, AttParser._fsyacc_productionToNonTerminalTable, new AttParser.IgnoreParseError(), 48, 45);
	}

	/// <summary>
	/// The argument-count attribute makes F# callers see three curried parameters. The same applies
	/// to the two-argument entry points below.
	/// </summary>
	[CompilationArgumentCounts(new int[]
	{
		1,
		1,
		1
	})]
	public static object engine<a>(FSharpFunc<LexBuffer<a>, AttParser.token> lexer, LexBuffer<a> lexbuf, int startState)
	{
		// Interpret pulls tokens by applying lexer to lexbuf until the tables accept. Its result
		// is untyped because the produced value depends on which start state was chosen.
		return AttParser.tables().Interpret<a>(lexer, lexbuf, startState);
	}

	/// <summary>
	/// Parses a single item by starting the interpreter in state 0.
	/// </summary>
	[CompilationArgumentCounts(new int[]
	{
		1,
		1
	})]
	public static Ast.Item ASTitem<a>(FSharpFunc<LexBuffer<a>, AttParser.token> lexer, LexBuffer<a> lexbuf)
	{
		// The cast assumes state 0 produces an Ast.Item. If a different start state were passed,
		// the cast would throw InvalidCastException after a successful parse.
		return (Ast.Item)AttParser.tables().Interpret<a>(lexer, lexbuf, 0);
	}

	/// <summary>
	/// Parses a sequence of lines and returns them as an array.
	/// </summary>
	[CompilationArgumentCounts(new int[]
	{
		1,
		1
	})]
	public static Ast.ELine[] ASTlines<a>(FSharpFunc<LexBuffer<a>, AttParser.token> lexer, LexBuffer<a> lexbuf)
	{
		// Start state 2 must produce an Ast.ELine[]; otherwise this cast throws.
		return (Ast.ELine[])AttParser.tables().Interpret<a>(lexer, lexbuf, 2);
	}

	/// <summary>
	/// Parses one line through start state 4, using the same lexer and buffer contract as the other
	/// entry points.
	/// </summary>
	[CompilationArgumentCounts(new int[]
	{
		1,
		1
	})]
	public static Ast.ELine ASTline<a>(FSharpFunc<LexBuffer<a>, AttParser.token> lexer, LexBuffer<a> lexbuf)
	{
		// The cast to Ast.ELine relies on state 4 yielding a single line rather than an array.
		return (Ast.ELine)AttParser.tables().Interpret<a>(lexer, lexbuf, 4);
	}
}
