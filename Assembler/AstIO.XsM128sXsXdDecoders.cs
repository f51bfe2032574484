/*
 * Decodes JSON values into X64 instruction AST nodes for two instruction shapes, I_XsM128sXsXd and
 * I_YsYd, plus their operand records. OpcodeDispatchParser reads the case tag, either a bare
 * string or element 0 of an array. It looks the tag up in its CaseTable to get the field count and
 * the case decoder, then checks the array length before handing over the whole value. Nullary case
 * decoders ignore their input and return a fixed case; literal decoders read the immediate from
 * element 1 under key K. When the arity check fails, a formatted message is pushed through the
 * ArityThreeCurry, ArityTwoCurry, ArityOneCurry and WrappedParser chain into ParseErrorThrower11,
 * which throws it.
 */
using static X64instr;
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;


public static partial class AstIO{

	internal partial class ArgsParserM64 : FSharpFunc<DataFormats.JSON.Value,X64instr.Iargs_S_S_S_D<X64instr.X,X64instr.M64,X64instr.X,X64instr.X>>{
          /// <summary>
          /// Reads the four operands from the fixed keys S1, S2, S3 and D of a JSON object, in that
          /// order. S2 is decoded by MemoryOperandParser into an M64 and the other three by ParseX
          /// into X values. The result of an absent key depends on the JSON indexer and the operand
          /// parsers.
          /// </summary>
          public override X64instr.Iargs_S_S_S_D<X64instr.X,X64instr.M64,X64instr.X,X64instr.X> Invoke(DataFormats.JSON.Value x){
		
			return new X64instr.Iargs_S_S_S_D<X64instr.X,X64instr.M64,X64instr.X,X64instr.X>(this.ParseX.Invoke(x["S1"]),this.MemoryOperandParser.Invoke(x["S2"]),this.ParseX.Invoke(x["S3"]),this.ParseX.Invoke(x["D"]));
}
}
	/// <summary>
	/// Nullary case decoder that ignores its input. Only the dispatcher's arity check validates the
	/// JSON before this returns the Vblendvpd case.
	/// </summary>
	[Serializable()]
	internal class VblendvpdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vblendvpd;
}
}
	/// <summary>
	/// Same pattern as the other nullary decoders: the argument is never read, so any shape
	/// accepted by the dispatcher yields Vblendvps.
	/// </summary>
	[Serializable()]
	internal class VblendvpsOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vblendvps;
}
}
	/// <summary>
	/// Returns Vfmaddpd without reading the JSON; its CaseTable entry needs arity 0 for the
	/// bare-string form to reach it.
	/// </summary>
	[Serializable()]
	internal class VfmaddpdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vfmaddpd;
}
}
	[Serializable()]
	internal class VfmaddpsOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vfmaddps;
}
}
	[Serializable()]
	internal class VfmaddsubpdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vfmaddsubpd;
}
}
	[Serializable()]
	internal class VfmaddsubpsOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vfmaddsubps;
}
}
	/// <summary>
	/// Nullary decoder for Vfmsubaddpd; the input value is unused.
	/// </summary>
	[Serializable()]
	internal class VfmsubaddpdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vfmsubaddpd;
}
}
	[Serializable()]
	internal class VfmsubaddpsOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vfmsubaddps;
}
}
	[Serializable()]
	internal class VfmsubpdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vfmsubpd;
}
}
	[Serializable()]
	internal class VfmsubpsOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vfmsubps;
}
}
	[Serializable()]
	internal class VfnmaddpdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vfnmaddpd;
}
}
	[Serializable()]
	internal class VfnmaddpsOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vfnmaddps;
}
}
	[Serializable()]
	internal class VfnmsubpdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vfnmsubpd;
}
}
	[Serializable()]
	internal class VfnmsubpsOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vfnmsubps;
}
}
	/// <summary>
	/// Nullary decoder for Vpblendvb; the input value is unused.
	/// </summary>
	[Serializable()]
	internal class VpblendvbOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpblendvb;
}
}
	/// <summary>
	/// Decoder for the one-field Vpblendw case. It expects an array such as ["Vpblendw", {"K":
	/// expr}], takes element 1, then its K entry, parses that with ExpressionParser and wraps the
	/// result in Lit before building the case.
	/// </summary>
	[Serializable()]
	internal class VpblendwLiteralParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.NewVpblendw(new X64instr.Lit(this.ExpressionParser.Invoke(x[1]["K"])));
}
	/// <summary>
	/// Set only by the constructor; every Invoke passes the K entry through it, so it has to be
	/// assigned before the decoder is used.
	/// </summary>
	public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser ;
 public VpblendwLiteralParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser){
 this.ExpressionParser=ExpressionParser;
}
}
	/// <summary>
	/// Nullary decoder for Vpcmov; the input value is unused.
	/// </summary>
	[Serializable()]
	internal class VpcmovOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpcmov;
}
}
	/// <summary>
	/// Same layout as the Vpblendw decoder: element 1 must be an object whose K entry parses as an
	/// expression, which becomes the Lit field of Vpermil2pd.
	/// </summary>
	[Serializable()]
	internal class Vpermil2pdLiteralParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.NewVpermil2pd(new X64instr.Lit(this.ExpressionParser.Invoke(x[1]["K"])));
}
	public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser ;
 public Vpermil2pdLiteralParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser){
 this.ExpressionParser=ExpressionParser;
}
}
	/// <summary>
	/// Builds Vpermil2ps from the expression found at element 1, key K, wrapped in Lit.
	/// </summary>
	[Serializable()]
	internal class Vpermil2psLiteralParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.NewVpermil2ps(new X64instr.Lit(this.ExpressionParser.Invoke(x[1]["K"])));
}
	public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser ;
 public Vpermil2psLiteralParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser){
 this.ExpressionParser=ExpressionParser;
}
}
	/// <summary>
	/// Nullary decoder for Vpmacsdd; the input value is unused.
	/// </summary>
	[Serializable()]
	internal class VpmacsddOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpmacsdd;
}
}
	[Serializable()]
	internal class VpmacsdqhOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpmacsdqh;
}
}
	[Serializable()]
	internal class VpmacsdqlOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpmacsdql;
}
}
	[Serializable()]
	internal class VpmacssddOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpmacssdd;
}
}
	[Serializable()]
	internal class VpmacssdqhOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpmacssdqh;
}
}
	[Serializable()]
	internal class VpmacssdqlOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpmacssdql;
}
}
	[Serializable()]
	internal class VpmacsswdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpmacsswd;
}
}
	[Serializable()]
	internal class VpmacsswwOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpmacssww;
}
}
	[Serializable()]
	internal class VpmacswdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpmacswd;
}
}
	[Serializable()]
	internal class VpmacswwOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpmacsww;
}
}
	/// <summary>
	/// Nullary decoder for Vpmadcsswd; the input value is unused.
	/// </summary>
	[Serializable()]
	internal class VpmadcsswdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpmadcsswd;
}
}
	[Serializable()]
	internal class VpmadcswdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpmadcswd;
}
}
	/// <summary>
	/// Nullary decoder for Vpperm; the input value is unused.
	/// </summary>
	[Serializable()]
	internal class VppermOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_XsM128sXsXd.Vpperm;
}
}
	/// <summary>
	/// Final continuation of the arity-error formatter. It receives the finished message and throws
	/// it as a plain Exception, so Invoke never returns a value.
	/// </summary>
	[Serializable()]
	internal class ParseErrorThrower11 : FSharpFunc<string,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(string message){
		
			throw new Exception(message);
}
}
	/// <summary>
	/// Innermost adapter of the error chain: it forwards the JSON value to the formatter after the
	/// case name and both counts have already been applied, which completes the %A argument.
	/// </summary>
	[Serializable()]
	internal class WrappedParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value value){
		
			return this.Wrapped.Invoke(value);
}
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	public FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd> Wrapped ;
 public WrappedParser(FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd> Wrapped){
 this.Wrapped=Wrapped;
}
}
	/// <summary>
	/// Receives the third format argument, the expected element count (arity + 1), applies it to
	/// the wrapped function and wraps the result in WrappedParser for the final JSON argument.
	/// </summary>
	[Serializable()]
	internal class ArityOneCurry : FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>>{
          public override FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd> Invoke(int expected){
		
			return new AstIO.WrappedParser(this.Wrapped.Invoke(expected));
}
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	public FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>> Wrapped ;
 public ArityOneCurry(FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>> Wrapped){
 this.Wrapped=Wrapped;
}
}
	/// <summary>
	/// Receives the second format argument, the actual array length, applies it and passes the
	/// remaining function on to ArityOneCurry.
	/// </summary>
	[Serializable()]
	internal class ArityTwoCurry : FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>>>{
          public override FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>> Invoke(int actual){
		
			return new AstIO.ArityOneCurry(this.Wrapped.Invoke(actual));
}
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	public FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>>> Wrapped ;
 public ArityTwoCurry(FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>>> Wrapped){
 this.Wrapped=Wrapped;
}
}
	/// <summary>
	/// Outermost adapter: applies the case name to the formatter and wraps what is left in
	/// ArityTwoCurry, so four single-argument calls in a row reach ParseErrorThrower11.
	/// </summary>
	[Serializable()]
	internal class ArityThreeCurry : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>>>>{
          public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>>> Invoke(string caseName){
		
			return new AstIO.ArityTwoCurry(this.Wrapped.Invoke(caseName));
}
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>>>> Wrapped ;
 public ArityThreeCurry(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>>>> Wrapped){
 this.Wrapped=Wrapped;
}
}
	/// <summary>
	/// Top-level decoder for I_XsM128sXsXd. It accepts a bare string for a nullary case or an array
	/// whose element 0 is the tag and whose later elements are the case fields.
	/// </summary>
	[Serializable()]
	internal class OpcodeDispatchParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>{
          public override X64instr.I_XsM128sXsXd Invoke(DataFormats.JSON.Value x){
		
			// A bare string is its own tag; otherwise the tag is taken from element 0.
			DataFormats.JSON.Value tag;
			if ((x.IsString)) {
				
				tag=x;
			}
			else {
				
				tag=x[0];
			}
			
			var caseName=DataFormats.JSON.String_of_Value(tag);
			// Dictionary lookup by exact tag text; an unknown case name makes the indexer throw
			// KeyNotFoundException before any arity check.
			var entry=this.CaseTable[caseName];
			
			// Number of fields the case carries after the tag.
			var arity=entry.Item1;
			
			var parser=entry.Item2;
			
			bool isNullary;
			bool arityMatches;
			// The bare-string form counts as valid only for a zero-field case, such as "Vpcmov"
			// with arity 0.
			if ((x.IsString)) {
				
				isNullary=arity==0;
			}
			else {
				
				isNullary=false;
			}
			if (isNullary) {
				
				arityMatches=true;
			}
			else {
				
				// Array form: the tag plus one element per field. For Vpblendw with arity 1,
				// ["Vpblendw", {"K": e}] has length 2 = 1 + 1 and passes; ["Vpblendw"] has length
				// 1 and fails.
				arityMatches=x.Length==arity+1;
			}
			if (arityMatches) {
				
				// The decoder receives the whole value, not just the fields, which is why the
				// literal decoders index from element 1.
				return parser.Invoke(x);
			}
			else {
				
				// Builds a curried formatter that takes the case name, two ints and the JSON
				// value, then sends the formatted string to ParseErrorThrower11.
				var formatter=Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_XsM128sXsXd,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>>>>>(new AstIO.ParseErrorThrower11(),new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>>>>,Unit,string,X64instr.I_XsM128sXsXd,Tuple<string,int,int,DataFormats.JSON.Value>>("parse error X64instr.I_XsM128sXsXd.%s: wrong arity: got %d expected %d (%A)"));
// Applies the formatter to the case name, the actual length and arity + 1 through the adapter
// chain. For ["Vpblendw"] this throws "parse error X64instr.I_XsM128sXsXd.Vpblendw: wrong arity:
// got 1 expected 2 (...)".
return Microsoft.FSharp.Core.FSharpFunc<string,int>.InvokeFast<int,DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>(new AstIO.ArityThreeCurry(formatter),caseName,x.Length,arity+1,x);
			}
}
	/// <summary>
	/// Maps each case name to its field count and its decoder; it is supplied by the constructor
	/// and only read here.
	/// </summary>
	public Dictionary<string,Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>>> CaseTable ;
 public OpcodeDispatchParser(Dictionary<string,Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsM128sXsXd>>> CaseTable){
 this.CaseTable=CaseTable;
}
}
	/// <summary>
	/// Decodes the four-operand record used with I_XsM128sXsXd: S1, S3 and D are register operands
	/// and S2 is the 128-bit memory operand, read in that key order.
	/// </summary>
	[Serializable()]
	internal class ArgsS1S2S3DMemoryParser : FSharpFunc<DataFormats.JSON.Value,X64instr.Iargs_S_S_S_D<X64instr.X,X64instr.M128,X64instr.X,X64instr.X>>{
          public override X64instr.Iargs_S_S_S_D<X64instr.X,X64instr.M128,X64instr.X,X64instr.X> Invoke(DataFormats.JSON.Value x){
		
			return new X64instr.Iargs_S_S_S_D<X64instr.X,X64instr.M128,X64instr.X,X64instr.X>(this.RegisterOperandParser.Invoke(x["S1"]),this.MemoryOperandParser.Invoke(x["S2"]),this.RegisterOperandParser.Invoke(x["S3"]),this.RegisterOperandParser.Invoke(x["D"]));
}
	/// <summary>
	/// Applied to the S1, S3 and D keys.
	/// </summary>
	public FSharpFunc<DataFormats.JSON.Value,X64instr.X> RegisterOperandParser ;
	/// <summary>
	/// Applied only to S2 and yields an M128.
	/// </summary>
	public FSharpFunc<DataFormats.JSON.Value,X64instr.M128> MemoryOperandParser ;
 public ArgsS1S2S3DMemoryParser(FSharpFunc<DataFormats.JSON.Value,X64instr.X> RegisterOperandParser,FSharpFunc<DataFormats.JSON.Value,X64instr.M128> MemoryOperandParser){
 this.RegisterOperandParser=RegisterOperandParser;
this.MemoryOperandParser=MemoryOperandParser;
}
}
	/// <summary>
	/// Nullary decoder for the I_YsYd case Vmovddup; the input value is unused.
	/// </summary>
	[Serializable()]
	internal class VmovddupOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.Vmovddup;
}
}
	[Serializable()]
	internal class VmovapdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.Vmovapd;
}
}
	[Serializable()]
	internal class VmovapsOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.Vmovaps;
}
}
	[Serializable()]
	internal class VmovdqaOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.Vmovdqa;
}
}
	[Serializable()]
	internal class VmovdquOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.Vmovdqu;
}
}
	[Serializable()]
	internal class VmovupdOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.Vmovupd;
}
}
	[Serializable()]
	internal class VmovupsOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.Vmovups;
}
}
	/// <summary>
	/// Nullary decoder for Vrcpps; the input value is unused.
	/// </summary>
	[Serializable()]
	internal class VrcppsOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.Vrcpps;
}
}
	/// <summary>
	/// Builds Vroundpd from element 1, key K, parsed by ExpressionParser and wrapped in Lit. The
	/// input has the same array layout as the I_XsM128sXsXd literal decoders.
	/// </summary>
	[Serializable()]
	internal class VroundpdLiteralParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.NewVroundpd(new X64instr.Lit(this.ExpressionParser.Invoke(x[1]["K"])));
}
	public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser ;
 public VroundpdLiteralParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser){
 this.ExpressionParser=ExpressionParser;
}
}
	/// <summary>
	/// Builds Vroundps from the expression at element 1, key K, wrapped in Lit.
	/// </summary>
	[Serializable()]
	internal class VroundpsLiteralParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.NewVroundps(new X64instr.Lit(this.ExpressionParser.Invoke(x[1]["K"])));
}
	public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser ;
 public VroundpsLiteralParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser){
 this.ExpressionParser=ExpressionParser;
}
}
	/// <summary>
	/// Nullary decoder for Vrsqrtps; the input value is unused.
	/// </summary>
	[Serializable()]
	internal class VrsqrtpsOpcode : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.Vrsqrtps;
}
}
	/// <summary>
	/// Builds Vpermilpd from the expression at element 1, key K, wrapped in Lit.
	/// </summary>
	[Serializable()]
	internal class VpermilpdLiteralParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.NewVpermilpd(new X64instr.Lit(this.ExpressionParser.Invoke(x[1]["K"])));
}
	public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser ;
 public VpermilpdLiteralParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser){
 this.ExpressionParser=ExpressionParser;
}
}
	/// <summary>
	/// Builds Vpermilps from the expression at element 1, key K, wrapped in Lit.
	/// </summary>
	[Serializable()]
	internal class VpermilpsLiteralParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value x){
		
			return X64instr.I_YsYd.NewVpermilps(new X64instr.Lit(this.ExpressionParser.Invoke(x[1]["K"])));
}
	public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser ;
 public VpermilpsLiteralParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExpressionParser){
 this.ExpressionParser=ExpressionParser;
}
}
	/// <summary>
	/// Counterpart of ParseErrorThrower11 typed for I_YsYd: it throws the formatted message as an
	/// Exception instead of returning.
	/// </summary>
	[Serializable()]
	internal class ParseErrorThrower12 : FSharpFunc<string,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(string message){
		
			throw new Exception(message);
}
}
	/// <summary>
	/// Forwards a JSON value to the wrapped I_YsYd function unchanged; it plays the WrappedParser
	/// role for the I_YsYd result type.
	/// </summary>
	[Serializable()]
	internal class WrappedYmmParser : FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd>{
          public override X64instr.I_YsYd Invoke(DataFormats.JSON.Value value){
		
			return this.Wrapped.Invoke(value);
}
	[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
	public FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd> Wrapped ;
 public WrappedYmmParser(FSharpFunc<DataFormats.JSON.Value,X64instr.I_YsYd> Wrapped){
 this.Wrapped=Wrapped;
}
}
}
