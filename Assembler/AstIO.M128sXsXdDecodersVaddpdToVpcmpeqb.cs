/*
 * Converts JSON values into instruction cases and operand records. It also builds the wrong-arity
 * error text through a chain of curried function wrappers. InstructionDispatcher takes the opcode
 * name from a bare JSON string or from element 0 of an array, then looks up that name's operand
 * count and parser in its table. It either runs the parser on the whole input or formats an error
 * message. That message comes from PrintFormatToStringThen, whose curried result is applied one
 * argument at a time by PartialStringArg, PartialTwoIntArgs, IntArgWrapper64 and finally
 * ArgWrapper64. The opcode factories return a fixed case, except those that parse the "K" field of
 * element 1 as an immediate and wrap it in Lit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;


	public static partial class AstIO {

	  internal partial class IntArgWrapper64 : FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>> {
	    /// <summary>
	    /// Third link of the error chain: it takes the expected operand count, the third format
	    /// argument, passes it to the held function, and wraps the function that still needs the
	    /// JSON input in ArgWrapper64.
	    /// </summary>
	    public override  FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd> Invoke(int arg30) {
	        return new AstIO.ArgWrapper64(this.IntFunction.Invoke(arg30));
	    }
	}
	
	/// <summary>
	/// Second link of the error chain. It holds a function that still needs the actual length, the
	/// expected length and the JSON input.
	/// </summary>
	[Serializable()]
	  internal class PartialTwoIntArgs : FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>>> {
		/// <summary>
		/// The attribute hides this field from the debugger's variable windows; the field itself is
		/// only set by the constructor shown here.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>>> TwoIntFunction;internal PartialTwoIntArgs(FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>>> TwoIntFunction) {
			this.TwoIntFunction = TwoIntFunction;
	} public override  FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>> Invoke(int arg20) {
	        // Applies the actual element count, the first %d, and passes the rest of the curried
	        // function to IntArgWrapper64 for the expected count.
	        return new AstIO.IntArgWrapper64(this.TwoIntFunction.Invoke(arg20));
	    }
	}
	
	/// <summary>
	/// Outermost link of the error chain. It wraps the function returned by PrintFormatToStringThen
	/// and receives the opcode name for %s.
	/// </summary>
	[Serializable()]
	  internal class PartialStringArg : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>>>> {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>>>> StringFunction;internal PartialStringArg(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>>>> StringFunction) {
			this.StringFunction = StringFunction;
	} public override  FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>>> Invoke(string arg10) {
	        // Invoke builds a new wrapper around the partly applied function and does not change
	        // this instance, so each stage can be applied again with other later arguments.
	        return new AstIO.PartialTwoIntArgs(this.StringFunction.Invoke(arg10));
	    }
	}
	
	/// <summary>
	/// Chooses the parser for a JSON instruction by name and checks the operand count before
	/// running it.
	/// </summary>
	[Serializable()]
	  internal class InstructionDispatcher : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd> {
		/// <summary>
		/// Maps an opcode name to its operand count and parser. The count excludes the name
		/// element, which is why array lengths are compared with arity + 1.
		/// </summary>
		public Dictionary<string,Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>>> CaseTable;internal InstructionDispatcher(Dictionary<string,Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>>> CaseTable) {
			this.CaseTable = CaseTable;
	} public override  X64instr.I_M64sXsXd Invoke(DataFormats.JSON.Value input) {
	        // A bare JSON string is the name itself, the form used for cases without operands; any
	        // other value is indexed as an array whose element 0 is the name.
	        DataFormats.JSON.Value nameValue =  (input.IsString) ? input : input[0];
	        string name =  DataFormats.JSON.String_of_Value(nameValue);
	        // The Dictionary indexer throws KeyNotFoundException for a name missing from the
	        // table, so an unknown opcode never reaches the arity test or the error formatting.
	        Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>> ArityAndFunc =  this.CaseTable[name];
	        int arity =  ArityAndFunc.Item1;
	        FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd> parser =  ArityAndFunc.Item2;
	        // && binds tighter than ||, so a string input with arity 0 passes without reading
	        // Length. Example: ["name", op] with arity 1 has length 2 = 1 + 1, so the parser gets
	        // the whole input, name included, and reads its operands from index 1. ["name"] alone
	        // fails with got 1 expected 2. On failure, InvokeFast applies name, input.Length,
	        // arity + 1 and input to %s, %d, %d and %A in that order. FailingParser64 receives the
	        // formatted text, and its result is what this method returns.
	        return ((input.IsString && arity == 0 || input.Length == arity + 1) ?
	                parser.Invoke(input) : FSharpFunc<string,int>.InvokeFast<int,DataFormats.JSON.Value,X64instr.I_M64sXsXd>(
	                    new AstIO.PartialStringArg(PrintfModule.PrintFormatToStringThen<X64instr.I_M64sXsXd,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>>>>>(
	                    new AstIO.FailingParser64(),
	                    new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXsXd>>>>,Unit,string,X64instr.I_M64sXsXd,Tuple<string,int,int,DataFormats.JSON.Value>>(
	                      "parse error X64instr.I_M64sXsXd.%s: wrong arity: got %d expected %d (%A)"))),
	                    name, input.Length, arity + 1, input));
	    }
	}
	
	/// <summary>
	/// Builds a three-operand argument record from a JSON object with fields S1, S2 and D.
	/// </summary>
	[Serializable()]
	  internal class ThreeOperandParser : FSharpFunc<DataFormats.JSON.Value,X64instr.Iargs_S_S_D<X64instr.M64,X64instr.X,X64instr.X>> {
		public FSharpFunc<DataFormats.JSON.Value,X64instr.X> ParseXmmOperand;
		/// <summary>
		/// S1 goes through the memory parser; S2 and D both go through the XMM parser. The two
		/// parsers are the only state and are set once by the constructor.
		/// </summary>
		public FSharpFunc<DataFormats.JSON.Value,X64instr.M64> ParseMemOperand;internal ThreeOperandParser(FSharpFunc<DataFormats.JSON.Value,X64instr.X> ParseXmmOperand, FSharpFunc<DataFormats.JSON.Value,X64instr.M64> ParseMemOperand) {
			this.ParseXmmOperand = ParseXmmOperand;
			this.ParseMemOperand = ParseMemOperand;
	} public override  X64instr.Iargs_S_S_D<X64instr.M64,X64instr.X,X64instr.X> Invoke(DataFormats.JSON.Value value) {
	        // C# evaluates constructor arguments left to right, so S1 is parsed first, then S2,
	        // then D. An exception while parsing an earlier field stops the later fields from
	        // being read.
	        return new X64instr.Iargs_S_S_D<X64instr.M64,X64instr.X,X64instr.X>(this.ParseMemOperand.Invoke(value["S1"]), this.ParseXmmOperand.Invoke(value["S2"]), this.ParseXmmOperand.Invoke(value["D"]));
	    }
	}
	
	/// <summary>
	/// Never reads its input and returns the same case value on every call. Any operand checking
	/// must happen before this factory is invoked.
	/// </summary>
	[Serializable()]
	  internal class VaddpdFactory2 : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VaddpdFactory2() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vaddpd;
	    }
	}
	
	[Serializable()]
	  internal class VaddpsFactory2 : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VaddpsFactory2() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vaddps;
	    }
	}
	
	[Serializable()]
	  internal class VaddsubpdFactory2 : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VaddsubpdFactory2() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vaddsubpd;
	    }
	}
	
	[Serializable()]
	  internal class VaddsubpsFactory2 : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VaddsubpsFactory2() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vaddsubps;
	    }
	}
	
	/// <summary>
	/// Like the other factories without an immediate, this one accepts any JSON value, including a
	/// bare name string, because the argument is ignored.
	/// </summary>
	[Serializable()]
	  internal class VaesdecFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VaesdecFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vaesdec;
	    }
	}
	
	[Serializable()]
	  internal class VaesdeclastFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VaesdeclastFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vaesdeclast;
	    }
	}
	
	[Serializable()]
	  internal class VaesencFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VaesencFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vaesenc;
	    }
	}
	
	[Serializable()]
	  internal class VaesenclastFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VaesenclastFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vaesenclast;
	    }
	}
	
	[Serializable()]
	  internal class VandnpdFactory2 : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VandnpdFactory2() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vandnpd;
	    }
	}
	
	[Serializable()]
	  internal class VandnpsFactory2 : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VandnpsFactory2() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vandnps;
	    }
	}
	
	[Serializable()]
	  internal class VandpdFactory2 : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VandpdFactory2() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vandpd;
	    }
	}
	
	[Serializable()]
	  internal class VandpsFactory2 : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VandpsFactory2() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vandps;
	    }
	}
	
	/// <summary>
	/// Keeps the immediate-expression parser given at construction. Each call builds a new case
	/// value, because that case carries the parsed immediate.
	/// </summary>
	[Serializable()]
	  internal class VblendpdFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		/// <summary>
		/// The only state of this factory. It is invoked once per call, on the "K" field of the
		/// first operand.
		/// </summary>
		public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate;internal VblendpdFactory(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate) {
			this.ParseImmediate = ParseImmediate;
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        // Element 1 is the first operand after the name. Its "K" field holds the immediate
	        // expression.
	        // The parsed expression is wrapped in Literal2 before it is stored in the opcode case,
	        // and the other immediate-taking factories do the same.
	        return X64instr.I_M128sXsXd.NewVblendpd(new X64instr.Lit(this.ParseImmediate.Invoke(input[1]["K"])));
	    }
	}
	
	/// <summary>
	/// Reads input[1]["K"], so the input must be an array with at least one element after the name,
	/// whose first operand has a "K" field. The case stores only the parsed immediate.
	/// </summary>
	[Serializable()]
	  internal class VblendpsFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate;internal VblendpsFactory(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate) {
			this.ParseImmediate = ParseImmediate;
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.NewVblendps(new X64instr.Lit(this.ParseImmediate.Invoke(input[1]["K"])));
	    }
	}
	
	/// <summary>
	/// The parsed expression is stored inside Lit as it is; nothing here checks its value or range.
	/// </summary>
	[Serializable()]
	  internal class VcmppdFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate;internal VcmppdFactory(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate) {
			this.ParseImmediate = ParseImmediate;
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.NewVcmppd(new X64instr.Lit(this.ParseImmediate.Invoke(input[1]["K"])));
	    }
	}
	
	[Serializable()]
	  internal class VcmppsFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate;internal VcmppsFactory(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate) {
			this.ParseImmediate = ParseImmediate;
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.NewVcmpps(new X64instr.Lit(this.ParseImmediate.Invoke(input[1]["K"])));
	    }
	}
	
	/// <summary>
	/// Returns a fixed case; the constructor takes no arguments, so one instance can serve every
	/// call.
	/// </summary>
	[Serializable()]
	  internal class VdivpdFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VdivpdFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vdivpd;
	    }
	}
	
	[Serializable()]
	  internal class VdivpsFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VdivpsFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vdivps;
	    }
	}
	
	/// <summary>
	/// Same pattern as the other immediate factories. The parser's result, not the raw JSON, is
	/// what ends up inside the case.
	/// </summary>
	[Serializable()]
	  internal class VdppdFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate;internal VdppdFactory(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate) {
			this.ParseImmediate = ParseImmediate;
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.NewVdppd(new X64instr.Lit(this.ParseImmediate.Invoke(input[1]["K"])));
	    }
	}
	
	[Serializable()]
	  internal class VdppsFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate;internal VdppsFactory(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate) {
			this.ParseImmediate = ParseImmediate;
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.NewVdpps(new X64instr.Lit(this.ParseImmediate.Invoke(input[1]["K"])));
	    }
	}
	
	/// <summary>
	/// Input is ignored; the result is the same case value each time.
	/// </summary>
	[Serializable()]
	  internal class VhaddpdFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VhaddpdFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vhaddpd;
	    }
	}
	
	[Serializable()]
	  internal class VhaddpsFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VhaddpsFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vhaddps;
	    }
	}
	
	[Serializable()]
	  internal class VhsubpdFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VhsubpdFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vhsubpd;
	    }
	}
	
	[Serializable()]
	  internal class VhsubpsFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VhsubpsFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vhsubps;
	    }
	}
	
	/// <summary>
	/// Stateless as well. The operands in the input are neither read nor checked by this factory.
	/// </summary>
	[Serializable()]
	  internal class VmaskmovpdFactory2 : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VmaskmovpdFactory2() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vmaskmovpd;
	    }
	}
	
	[Serializable()]
	  internal class VmaskmovpsFactory2 : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VmaskmovpsFactory2() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vmaskmovps;
	    }
	}
	
	/// <summary>
	/// Returns a fixed case and keeps no fields, so calls do not depend on earlier calls.
	/// </summary>
	[Serializable()]
	  internal class VmaxpdFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VmaxpdFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vmaxpd;
	    }
	}
	
	[Serializable()]
	  internal class VmaxpsFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VmaxpsFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vmaxps;
	    }
	}
	
	[Serializable()]
	  internal class VminpdFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VminpdFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vminpd;
	    }
	}
	
	[Serializable()]
	  internal class VminpsFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VminpsFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vminps;
	    }
	}
	
	/// <summary>
	/// Parses the immediate from the "K" field of element 1 on each call, so two calls on different
	/// inputs give cases with different immediates.
	/// </summary>
	[Serializable()]
	  internal class VmpsadbwFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate;internal VmpsadbwFactory(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate) {
			this.ParseImmediate = ParseImmediate;
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.NewVmpsadbw(new X64instr.Lit(this.ParseImmediate.Invoke(input[1]["K"])));
	    }
	}
	
	/// <summary>
	/// Input is not used; the case value is the same for every call.
	/// </summary>
	[Serializable()]
	  internal class VmulpdFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VmulpdFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vmulpd;
	    }
	}
	
	[Serializable()]
	  internal class VmulpsFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VmulpsFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vmulps;
	    }
	}
	
	[Serializable()]
	  internal class VorpdFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VorpdFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vorpd;
	    }
	}
	
	[Serializable()]
	  internal class VorpsFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VorpsFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vorps;
	    }
	}
	
	/// <summary>
	/// No immediate and no fields; Invoke ignores its argument.
	/// </summary>
	[Serializable()]
	  internal class VpackssdwFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpackssdwFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpackssdw;
	    }
	}
	
	[Serializable()]
	  internal class VpacksswbFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpacksswbFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpacksswb;
	    }
	}
	
	[Serializable()]
	  internal class VpackusdwFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpackusdwFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpackusdw;
	    }
	}
	
	[Serializable()]
	  internal class VpackuswbFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpackuswbFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpackuswb;
	    }
	}
	
	/// <summary>
	/// Returns a fixed case value whatever JSON value is passed in.
	/// </summary>
	[Serializable()]
	  internal class VpaddbFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpaddbFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpaddb;
	    }
	}
	
	[Serializable()]
	  internal class VpadddFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpadddFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpaddd;
	    }
	}
	
	[Serializable()]
	  internal class VpaddqFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpaddqFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpaddq;
	    }
	}
	
	[Serializable()]
	  internal class VpaddsbFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpaddsbFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpaddsb;
	    }
	}
	
	[Serializable()]
	  internal class VpaddswFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpaddswFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpaddsw;
	    }
	}
	
	[Serializable()]
	  internal class VpaddusbFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpaddusbFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpaddusb;
	    }
	}
	
	[Serializable()]
	  internal class VpadduswFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpadduswFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpaddusw;
	    }
	}
	
	[Serializable()]
	  internal class VpaddwFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpaddwFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpaddw;
	    }
	}
	
	/// <summary>
	/// Needs element 1 to exist and hold a "K" field, like every factory that takes a
	/// ParseImmediate delegate in its constructor.
	/// </summary>
	[Serializable()]
	  internal class VpalignrFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate;internal VpalignrFactory(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate) {
			this.ParseImmediate = ParseImmediate;
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.NewVpalignr(new X64instr.Lit(this.ParseImmediate.Invoke(input[1]["K"])));
	    }
	}
	
	/// <summary>
	/// Returns the same case every time and keeps no state.
	/// </summary>
	[Serializable()]
	  internal class VpandFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpandFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpand;
	    }
	}
	
	[Serializable()]
	  internal class VpandnFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpandnFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpandn;
	    }
	}
	
	[Serializable()]
	  internal class VpavgbFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpavgbFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpavgb;
	    }
	}
	
	[Serializable()]
	  internal class VpavgwFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpavgwFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpavgw;
	    }
	}
	
	/// <summary>
	/// The immediate is parsed with the delegate passed to the constructor and wrapped in Lit
	/// before the case is built.
	/// </summary>
	[Serializable()]
	  internal class VpclmulqdqFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate;internal VpclmulqdqFactory(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ParseImmediate) {
			this.ParseImmediate = ParseImmediate;
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.NewVpclmulqdq(new X64instr.Lit(this.ParseImmediate.Invoke(input[1]["K"])));
	    }
	}
	
	/// <summary>
	/// Ignores its input, like every factory whose constructor takes no delegate.
	/// </summary>
	[Serializable()]
	  internal class VpcmpeqbFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		internal VpcmpeqbFactory() {
	} public override  X64instr.I_M128sXsXd Invoke(DataFormats.JSON.Value input) {
	        return X64instr.I_M128sXsXd.Vpcmpeqb;
	    }
	}
	
	[Serializable()]
	  internal partial class VpcmpeqdFactory : FSharpFunc<DataFormats.JSON.Value,X64instr.I_M128sXsXd> {
		/// <summary>
		/// Takes no arguments and keeps no state, matching the factories above that ignore their
		/// input.
		/// </summary>
		internal VpcmpeqdFactory() {
	}
	}
}
