/*
 * Decodes JSON-encoded instructions into X64instr.Instr values, one nested class per operand
 * shape, such as register-to-memory, memory-to-register and three-operand forms. Each class is an
 * F# function object that holds two parsers given to it at construction. Where a class overrides
 * Invoke, it reads element 1 of the incoming JSON value with its operand parser and element 2 with
 * its args parser, then wraps both results in the Instr case whose name matches the class. The two
 * parsers are the only state, so one instance can decode any number of values in any order, and
 * the caller chooses which instance fits each value.
 */
using System;
using Microsoft.FSharp.Core;
using static X64instr;

public static partial class AstIO
{
	/// <summary>
	/// Builds Instr.NewR16sM16ds values. [Serializable] allows .NET binary serialization of an
	/// instance, but that only succeeds if both FSharpFunc fields hold serializable objects too.
	/// Because the class derives from FSharpFunc, F# code can call it like any other function from
	/// JSON value to Instr.
	/// </summary>
	[Serializable]
	internal class R16sM16dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		/// <summary>
		/// Parses the element at index 1 into the I_R16sM16ds half of the result. The field is
		/// public and not readonly, so assigning a new function after construction changes the
		/// result of every later Invoke on this instance.
		/// </summary>
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16ds> OperandParser;
		/// <summary>
		/// Parses the element at index 2. The type arguments of Iargs_S_DS&lt;R16, M16&gt; follow
		/// the operand order in the class name, R16 first and M16 second, and every sibling class
		/// below keeps the same pairing.
		/// </summary>
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R16, X64instr.M16>> ArgsParser;

		/// <summary>
		/// Internal, so only code in this assembly can create one. Neither argument is checked
		/// here, so a null parser only shows up as a NullReferenceException on the first Invoke.
		/// </summary>
		internal R16sM16dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R16, X64instr.M16>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		/// <summary>
		/// C# evaluates arguments left to right, so OperandParser runs on x[1] before ArgsParser
		/// runs on x[2]. If the first throws, the second never runs and no Instr is built. For a
		/// value [e0, e1, e2], e1 goes to the operand parser, e2 to the args parser, and e0 is not
		/// read here.
		/// </summary>
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR16sM16ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Same layout as the 16-bit class above with every operand widened to 32 bits; only the field
	/// types and the Instr case differ.
	/// </summary>
	[Serializable]
	internal class R32sM32dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R32, X64instr.M32>> ArgsParser;

		internal R32sM32dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sM32ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R32, X64instr.M32>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		/// <summary>
		/// Uses the same indices as every sibling: 1 for the operand part, 2 for the arguments.
		/// </summary>
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR32sM32ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// The 64-bit member of the register-source, memory ds-destination group; its args type is
	/// Iargs_S_DS&lt;R64, M64&gt;.
	/// </summary>
	[Serializable]
	internal class R64sM64dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R64, X64instr.M64>> ArgsParser;

		internal R64sM64dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sM64ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R64, X64instr.M64>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR64sM64ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// First of the three-operand shapes. The class name lists R8, R16 and M16, and the args type
	/// carries all three as Iargs_S_S_DS&lt;R8, R16, M16&gt;, yet all three are still decoded from
	/// the single element at index 2.
	/// </summary>
	[Serializable]
	internal class R8sR16sM16dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds> OperandParser;
		/// <summary>
		/// A single parser returns all three operands at once, so their arrangement inside element
		/// 2 depends on this function and is not inspected here.
		/// </summary>
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R16, X64instr.M16>> ArgsParser;

		internal R8sR16sM16dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sM16ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R16, X64instr.M16>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		/// <summary>
		/// Apart from the element handed to ArgsParser carrying three operands, decoding matches
		/// the two-operand classes: one call on x[1], one on x[2].
		/// </summary>
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR8sR16sM16ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// The 32-bit form of the R8 plus register plus memory shape; the leading operand stays R8
	/// while the other two widen to R32 and M32.
	/// </summary>
	[Serializable]
	internal class R8sR32sM32dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R32, X64instr.M32>> ArgsParser;

		internal R8sR32sM32dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sM32ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R32, X64instr.M32>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR8sR32sM32ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Same three-operand shape with the last two operands at 64 bits, giving Iargs_S_S_DS&lt;R8,
	/// R64, M64&gt;.
	/// </summary>
	[Serializable]
	internal class R8sR64sM64dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R64, X64instr.M64>> ArgsParser;

		internal R8sR64sM64dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sM64ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R64, X64instr.M64>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR8sR64sM64ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Memory operand first: the args type is Iargs_DS_DS&lt;M8, R8&gt;, with both type arguments
	/// carrying the DS marker, unlike the S_DS classes above.
	/// </summary>
	[Serializable]
	internal class M8dsR8dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8dsR8ds> OperandParser;
		/// <summary>
		/// Argument order is M8 then R8. R8dsM8dsInstrParser further down uses the reverse,
		/// Iargs_DS_DS&lt;R8, M8&gt;, so its parsers cannot be passed here; the field types differ
		/// and the code would not compile.
		/// </summary>
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.M8, X64instr.R8>> ArgsParser;

		internal M8dsR8dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8dsR8ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.M8, X64instr.R8>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		/// <summary>
		/// Produces Instr.NewM8dsR8ds; the operand parser result and the args result must both come
		/// from the same JSON value x.
		/// </summary>
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewM8dsR8ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// 16-bit version of the memory-first DS_DS shape.
	/// </summary>
	[Serializable]
	internal class M16dsR16dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16dsR16ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.M16, X64instr.R16>> ArgsParser;

		internal M16dsR16dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16dsR16ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.M16, X64instr.R16>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewM16dsR16ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// 32-bit version of the memory-first DS_DS shape.
	/// </summary>
	[Serializable]
	internal class M32dsR32dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32dsR32ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.M32, X64instr.R32>> ArgsParser;

		internal M32dsR32dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32dsR32ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.M32, X64instr.R32>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewM32dsR32ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// 64-bit version of the memory-first DS_DS shape; the element index layout is unchanged.
	/// </summary>
	[Serializable]
	internal class M64dsR64dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64dsR64ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.M64, X64instr.R64>> ArgsParser;

		internal M64dsR64dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64dsR64ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.M64, X64instr.R64>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewM64dsR64ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Three-operand form with registers only: R8, then two R16 operands, the last marked ds. Its
	/// args type Iargs_S_S_DS&lt;R8, R16, R16&gt; repeats R16, so the type alone does not tell the
	/// second operand from the third; their order is fixed by ArgsParser.
	/// </summary>
	[Serializable]
	internal class R8sR16sR16dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sR16ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R16, X64instr.R16>> ArgsParser;

		internal R8sR16sR16dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16sR16ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R16, X64instr.R16>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR8sR16sR16ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Register-only three-operand form at 32 bits, Iargs_S_S_DS&lt;R8, R32, R32&gt;.
	/// </summary>
	[Serializable]
	internal class R8sR32sR32dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R32, X64instr.R32>> ArgsParser;

		internal R8sR32sR32dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32sR32ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R32, X64instr.R32>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR8sR32sR32ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Register-only three-operand form at 64 bits, Iargs_S_S_DS&lt;R8, R64, R64&gt;.
	/// </summary>
	[Serializable]
	internal class R8sR64sR64dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R64, X64instr.R64>> ArgsParser;

		internal R8sR64sR64dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64sR64ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_DS<X64instr.R8, X64instr.R64, X64instr.R64>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR8sR64sR64ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Register first, memory second, both marked ds: the mirror of M8dsR8dsInstrParser, built on
	/// Iargs_DS_DS&lt;R8, M8&gt;.
	/// </summary>
	[Serializable]
	internal class R8dsM8dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.R8, X64instr.M8>> ArgsParser;

		internal R8dsM8dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8dsM8ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.R8, X64instr.M8>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		/// <summary>
		/// Builds Instr.NewR8dsM8ds, a different case from Instr.NewM8dsR8ds even though both carry
		/// one R8 and one M8.
		/// </summary>
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR8dsM8ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// 16-bit member of the register-first DS_DS group.
	/// </summary>
	[Serializable]
	internal class R16dsM16dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsM16ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.R16, X64instr.M16>> ArgsParser;

		internal R16dsM16dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16dsM16ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.R16, X64instr.M16>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR16dsM16ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// 32-bit member of the register-first DS_DS group.
	/// </summary>
	[Serializable]
	internal class R32dsM32dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsM32ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.R32, X64instr.M32>> ArgsParser;

		internal R32dsM32dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32dsM32ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.R32, X64instr.M32>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR32dsM32ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// 64-bit member of the register-first DS_DS group.
	/// </summary>
	[Serializable]
	internal class R64dsM64dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64dsM64ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.R64, X64instr.M64>> ArgsParser;

		internal R64dsM64dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64dsM64ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS_DS<X64instr.R64, X64instr.M64>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR64dsM64ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Two registers of the same width: Iargs_S_DS&lt;R8, R8&gt;. With identical type arguments,
	/// only the position inside the args value separates the S operand from the DS operand.
	/// </summary>
	[Serializable]
	internal class R8sR8dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR8ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.R8>> ArgsParser;

		internal R8sR8dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR8ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.R8>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR8sR8ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Mixed-width register pair: the first operand is R8 and the second R16, so the two widths are
	/// fixed by the type and not read from JSON here.
	/// </summary>
	[Serializable]
	internal class R8sR16dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.R16>> ArgsParser;

		internal R8sR16dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR16ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.R16>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR8sR16ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Mixed-width register pair with an R8 first and an R32 second.
	/// </summary>
	[Serializable]
	internal class R8sR32dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.R32>> ArgsParser;

		internal R8sR32dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR32ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.R32>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR8sR32ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Mixed-width register pair with an R8 first and an R64 second.
	/// </summary>
	[Serializable]
	internal class R8sR64dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.R64>> ArgsParser;

		internal R8sR64dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sR64ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.R64>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR8sR64ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Same-width register pair at 16 bits, Iargs_S_DS&lt;R16, R16&gt;.
	/// </summary>
	[Serializable]
	internal class R16sR16dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sR16ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R16, X64instr.R16>> ArgsParser;

		internal R16sR16dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sR16ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R16, X64instr.R16>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR16sR16ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Same-width register pair at 32 bits, Iargs_S_DS&lt;R32, R32&gt;.
	/// </summary>
	[Serializable]
	internal class R32sR32dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sR32ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R32, X64instr.R32>> ArgsParser;

		internal R32sR32dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sR32ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R32, X64instr.R32>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR32sR32ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Same-width register pair at 64 bits, Iargs_S_DS&lt;R64, R64&gt;.
	/// </summary>
	[Serializable]
	internal class R64sR64dsInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64ds> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R64, X64instr.R64>> ArgsParser;

		internal R64sR64dsInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64ds> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R64, X64instr.R64>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewR64sR64ds(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// Memory source into a register destination, using Iargs_S_D; the second marker is plain D,
	/// not DS as in the groups above.
	/// </summary>
	[Serializable]
	internal class M8sR8dInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sR8d> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M8, X64instr.R8>> ArgsParser;

		internal M8sR8dInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sR8d> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M8, X64instr.R8>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		/// <summary>
		/// Builds Instr.NewM8sR8d; as everywhere else here, x[1] feeds the operand parser and x[2]
		/// the args parser.
		/// </summary>
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewM8sR8d(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// An M8 source with a wider R16 destination; the widths come from the type arguments of
	/// Iargs_S_D&lt;M8, R16&gt;.
	/// </summary>
	[Serializable]
	internal class M8sR16dInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sR16d> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M8, X64instr.R16>> ArgsParser;

		internal M8sR16dInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sR16d> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M8, X64instr.R16>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewM8sR16d(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// An M8 source with an R32 destination.
	/// </summary>
	[Serializable]
	internal class M8sR32dInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sR32d> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M8, X64instr.R32>> ArgsParser;

		internal M8sR32dInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sR32d> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M8, X64instr.R32>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewM8sR32d(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// An M8 source with an R64 destination.
	/// </summary>
	[Serializable]
	internal class M8sR64dInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sR64d> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M8, X64instr.R64>> ArgsParser;

		internal M8sR64dInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8sR64d> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M8, X64instr.R64>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewM8sR64d(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// An M16 source with an R16 destination.
	/// </summary>
	[Serializable]
	internal class M16sR16dInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR16d> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M16, X64instr.R16>> ArgsParser;

		internal M16sR16dInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR16d> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M16, X64instr.R16>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewM16sR16d(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	/// <summary>
	/// An M16 source with an R32 destination.
	/// </summary>
	[Serializable]
	internal class M16sR32dInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR32d> OperandParser;
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M16, X64instr.R32>> ArgsParser;

		internal M16sR32dInstrParser(FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR32d> OperandParser, FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M16, X64instr.R32>> ArgsParser) {
			this.OperandParser = OperandParser;
			this.ArgsParser = ArgsParser;
		}
    
		public override Instr Invoke(DataFormats.JSON.Value x) { return Instr.NewM16sR32d(OperandParser.Invoke(x[1]) ,ArgsParser.Invoke(x[2])); }
	}

	[Serializable]
	internal partial class M16sR64dInstrParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Instr> {
		/// <summary>
		/// Holds the I_M16sR64d parser for this partial class. It is named Mem16ToReg64Form, not
		/// OperandParser like the same field in every other class here, so any code that reaches
		/// these fields by name must treat this class separately.
		/// </summary>
		public FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16sR64d> Mem16ToReg64Form;
		/// <summary>
		/// Parser for the Iargs_S_D&lt;M16, R64&gt; arguments, with M16 as the source and R64 as
		/// the destination. The type argument order matches the other M-source, R-destination
		/// classes above.
		/// </summary>
		public FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.M16, X64instr.R64>> ArgsParser;
	}
}
