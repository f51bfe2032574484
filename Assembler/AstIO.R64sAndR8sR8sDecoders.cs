/*
 * Decodes JSON values into x64 instruction cases for several operand groups: 32-bit, 64-bit, 8-bit
 * pairs and 16-bit pairs. Each group's parser takes the tag from a bare JSON string or from the
 * first element of an array. It looks the tag up in a table of (arity, case reader) pairs and
 * calls the reader only when the element count is arity plus one. Case readers either return a
 * fixed case without reading their input, or build a Lit from the "K" member of element 1. On an
 * arity mismatch, a chain of curried closures passes the tag, the actual count, the expected count
 * and the value into an F# format string whose continuation throws System.Exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Value = DataFormats.JSON.Value;
public static partial class AstIO{
internal partial class R32CaseParser : FSharpFunc<Value,X64instr.I_R32s>{
/// <summary>
/// The tag is the value itself when x is a string, otherwise x[0]; a tag absent from M80_UCdict
/// makes the Dictionary indexer throw KeyNotFoundException before any arity check. A bare string
/// passes only when the arity is 0, while an array must hold exactly arity+1 elements, the extra
/// one being the tag. For example, a 3-element array against arity 1 fails and the message reports
/// "got 3 expected 2". The matched reader receives the whole x, tag included, so its operands start
/// at index 1.
/// </summary>
public override X64instr.I_R32s Invoke(Value x){Value P;if (x.IsString){P=x;}else{P=x[0];}var x1=DataFormats.JSON.String_of_Value(P);var find=M80_UCdict[x1];var arity=find.Item1;var f=find.Item2;if(((x.IsString&&(arity==0))||(x.Length==arity+1))){return f.Invoke(x);}else{var format="parse error X64instr.I_R32s.%s: wrong arity: got %d expected %d (%A)";var clo5=Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R32s,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R32s>>>>>(new ThrowR32Error(),new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R32s>>>>,Unit,string,X64instr.I_R32s,Tuple<string,int,int,Value>>(format));return Microsoft.FSharp.Core.FSharpFunc<string,int>.InvokeFast<int,Value,X64instr.I_R32s>(new R32ErrorFormatter(clo5), x1, x.Length, arity + 1, x);}}}
/// <summary>
/// Builds the single-operand record for 32-bit registers by decoding the "S" member of the given
/// object with the supplied register reader.
/// </summary>
[System.Serializable]internal class R32ArgsSReader : FSharpFunc<Value,X64instr.Iargs_S<X64instr.R32>>{
public FSharpFunc<Value,X64instr.R32>SReader;
internal R32ArgsSReader(FSharpFunc<Value,X64instr.R32> SReader){this.SReader=SReader;}
public override X64instr.Iargs_S<X64instr.R32> Invoke(Value x){return new X64instr.Iargs_S<X64instr.R32>(SReader.Invoke(x["S"]));}}
/// <summary>
/// Reads element 1 of the array, takes its "K" member, decodes it with ExprReader and wraps the
/// result in Lit to form a Btq case. An input such as [tag, {"K": e}] has two elements, so the
/// parser admits it when the table arity is 1.
/// </summary>
[System.Serializable]internal class BtqLitReader : FSharpFunc<Value,X64instr.I_R64s>{
public FSharpFunc<Value,X64instr.Iexpr>ExprReader;
internal BtqLitReader(FSharpFunc<Value,X64instr.Iexpr> ExprReader){this.ExprReader=ExprReader;}
public override X64instr.I_R64s Invoke(Value x){Value x0=x[1];return X64instr.I_R64s.NewBtq(new X64instr.Lit(ExprReader.Invoke(x0["K"])));}}
/// <summary>
/// Same shape as BtqLitReader, producing a Cmpq case from the "K" member of element 1.
/// </summary>
[System.Serializable]internal class CmpqLitReader : FSharpFunc<Value,X64instr.I_R64s>{
public FSharpFunc<Value,X64instr.Iexpr>ExprReader;
internal CmpqLitReader(FSharpFunc<Value,X64instr.Iexpr> ExprReader){this.ExprReader=ExprReader;}
public override X64instr.I_R64s Invoke(Value x){Value x0=x[1];return X64instr.I_R64s.NewCmpq(new X64instr.Lit(ExprReader.Invoke(x0["K"])));}}
/// <summary>
/// Nullary case reader: the input, whether a bare string or a one-element array, is ignored and the
/// fixed Divq case is returned. The parser admits a bare string here only if the table arity is 0.
/// The Idivq, Imulq, Mulq, Pushq and Nopq readers below follow the same pattern.
/// </summary>
[System.Serializable]internal class DivqReader : FSharpFunc<Value,X64instr.I_R64s>{
internal DivqReader(){}
public override X64instr.I_R64s Invoke(Value x){return X64instr.I_R64s.Divq;}}
[System.Serializable]internal class IdivqReader : FSharpFunc<Value,X64instr.I_R64s>{
internal IdivqReader(){}
public override X64instr.I_R64s Invoke(Value x){return X64instr.I_R64s.Idivq;}}
[System.Serializable]internal class ImulqReader : FSharpFunc<Value,X64instr.I_R64s>{
internal ImulqReader(){}
public override X64instr.I_R64s Invoke(Value x){return X64instr.I_R64s.Imulq;}}
[System.Serializable]internal class MulqReader : FSharpFunc<Value,X64instr.I_R64s>{
internal MulqReader(){}
public override X64instr.I_R64s Invoke(Value x){return X64instr.I_R64s.Mulq;}}
[System.Serializable]internal class PushqReader : FSharpFunc<Value,X64instr.I_R64s>{
internal PushqReader(){}
public override X64instr.I_R64s Invoke(Value x){return X64instr.I_R64s.Pushq;}}
/// <summary>
/// Same shape as BtqLitReader, producing a Testq case from the "K" member of element 1.
/// </summary>
[System.Serializable]internal class TestqLitReader : FSharpFunc<Value,X64instr.I_R64s>{
public FSharpFunc<Value,X64instr.Iexpr>ExprReader;
internal TestqLitReader(FSharpFunc<Value,X64instr.Iexpr> ExprReader){this.ExprReader=ExprReader;}
public override X64instr.I_R64s Invoke(Value x){Value x0=x[1];return X64instr.I_R64s.NewTestq(new X64instr.Lit(ExprReader.Invoke(x0["K"])));}}
[System.Serializable]internal class NopqReader : FSharpFunc<Value,X64instr.I_R64s>{
internal NopqReader(){}
public override X64instr.I_R64s Invoke(Value x){return X64instr.I_R64s.Nopq;}}
/// <summary>
/// Continuation given to PrintFormatToStringThen: it receives the fully formatted message and
/// throws it. The declared I_R64s return type is therefore never produced, and every arity error
/// surfaces as a plain System.Exception.
/// </summary>
[System.Serializable]internal class R64ErrorThrower : FSharpFunc<string,X64instr.I_R64s>{
internal R64ErrorThrower(){}
public override X64instr.I_R64s Invoke(string message){throw new System.Exception(message);}}
/// <summary>
/// Last stage of the error chain: it forwards the offending JSON value to the format closure, which
/// fills the %A slot and then invokes R64ErrorThrower.
/// </summary>
[System.Serializable]internal class R64ArityWrapper : FSharpFunc<Value,X64instr.I_R64s>{
/// <summary>
/// Closure still waiting for the %A argument.
/// </summary>
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public FSharpFunc<Value,X64instr.I_R64s> Inner;
internal R64ArityWrapper(FSharpFunc<Value,X64instr.I_R64s> Inner){this.Inner=Inner;}
public override X64instr.I_R64s Invoke(Value arg40){return Inner.Invoke(arg40);}}
/// <summary>
/// Third stage: applies the expected count (arity+1) to the %d slot and wraps the resulting closure
/// for the final Value argument.
/// </summary>
[System.Serializable]internal class R64ArityClosureLevel3 : FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>>{
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>> Inner;
internal R64ArityClosureLevel3(FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>> Inner){this.Inner=Inner;}
public override FSharpFunc<Value,X64instr.I_R64s> Invoke(int arg30){FSharpFunc<Value,X64instr.I_R64s> closureParameter31=Inner.Invoke(arg30);return new R64ArityWrapper(closureParameter31);}}
/// <summary>
/// Second stage: applies the actual element count to the first %d slot and wraps the result for the
/// expected count.
/// </summary>
[System.Serializable]internal class R64ArityClosureLevel2 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>>>{
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>>> Inner;
internal R64ArityClosureLevel2(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>>> Inner){this.Inner=Inner;}
public override FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>> Invoke(int arg20){FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>> closureParameter21=Inner.Invoke(arg20);return new R64ArityClosureLevel3(closureParameter21);}}
/// <summary>
/// First stage: applies the tag string to %s. InvokeFast supplies all four arguments in one call,
/// and each stage peels off one of them.
/// </summary>
[System.Serializable]internal class R64ArityClosureLevel1 : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>>>>{
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>>>> Inner;
internal R64ArityClosureLevel1(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>>>> Inner){this.Inner=Inner;}
public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>>> Invoke(string arg10){FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>>> closureParameter11=Inner.Invoke(arg10);return new R64ArityClosureLevel2(closureParameter11);}}
/// <summary>
/// Parser for 64-bit single-register instruction cases; its logic matches R32CaseParser but uses
/// its own CaseTable.
/// </summary>
[System.Serializable]internal class R64InstrParser : FSharpFunc<Value,X64instr.I_R64s>{
/// <summary>
/// Maps each tag to its operand count and the reader that builds the case; the arity excludes the
/// tag element.
/// </summary>
public Dictionary<string,Tuple<int, FSharpFunc<Value,X64instr.I_R64s>>>CaseTable;
internal R64InstrParser(Dictionary<string,Tuple<int, FSharpFunc<Value,X64instr.I_R64s>>> CaseTable){this.CaseTable=CaseTable;}
/// <summary>
/// Looks up the tag from a bare string or from x[0], checks that a string has arity 0 or that an
/// array has arity+1 elements, and then calls the reader with the whole value. On a mismatch it
/// formats tag, x.Length, arity+1 and x into the message and throws through R64ErrorThrower.
/// </summary>
public override X64instr.I_R64s Invoke(Value x){Value R;if (x.IsString){R=x;}else{R=x[0];}var x3=DataFormats.JSON.String_of_Value(R);var find=CaseTable[x3];var arity=find.Item1;var f=find.Item2;if(((x.IsString&&(arity==0))||(x.Length==arity+1))){return f.Invoke(x);}else{var format="parse error X64instr.I_R64s.%s: wrong arity: got %d expected %d (%A)";var clo44=Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R64s,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>>>>>(new R64ErrorThrower(),new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R64s>>>>,Unit,string,X64instr.I_R64s,Tuple<string,int,int,Value>>(format));return Microsoft.FSharp.Core.FSharpFunc<string,int>.InvokeFast<int,Value,X64instr.I_R64s>(new R64ArityClosureLevel1(clo44), x3, x.Length, arity + 1, x);}}}
/// <summary>
/// Builds a single 64-bit register operand from the "S" member.
/// </summary>
[System.Serializable]internal class R64ArgsSReader : FSharpFunc<Value,X64instr.Iargs_S<X64instr.R64>>{
public FSharpFunc<Value,X64instr.R64>SReader;
internal R64ArgsSReader(FSharpFunc<Value,X64instr.R64> SReader){this.SReader=SReader;}
public override X64instr.Iargs_S<X64instr.R64> Invoke(Value x){return new X64instr.Iargs_S<X64instr.R64>(SReader.Invoke(x["S"]));}}
/// <summary>
/// Nullary 8-bit pair cases: Cmpb and Testb ignore their input and return a fixed case.
/// </summary>
[System.Serializable]internal class CmpbReader : FSharpFunc<Value,X64instr.I_R8sR8s>{
internal CmpbReader(){}
public override X64instr.I_R8sR8s Invoke(Value x){return X64instr.I_R8sR8s.Cmpb;}}
[System.Serializable]internal class TestbReader : FSharpFunc<Value,X64instr.I_R8sR8s>{
internal TestbReader(){}
public override X64instr.I_R8sR8s Invoke(Value x){return X64instr.I_R8sR8s.Testb;}}
/// <summary>
/// Throws the formatted arity message for the 8-bit pair parser.
/// </summary>
[System.Serializable]internal class R8ErrorThrower : FSharpFunc<string,X64instr.I_R8sR8s>{
internal R8ErrorThrower(){}
public override X64instr.I_R8sR8s Invoke(string message){throw new System.Exception(message);}}
/// <summary>
/// Final stage of the 8-bit error chain; it passes the JSON value into the %A slot.
/// </summary>
[System.Serializable]internal class R8ArityWrapper : FSharpFunc<Value,X64instr.I_R8sR8s>{
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public FSharpFunc<Value,X64instr.I_R8sR8s> Inner;
internal R8ArityWrapper(FSharpFunc<Value,X64instr.I_R8sR8s> Inner){this.Inner=Inner;}
public override X64instr.I_R8sR8s Invoke(Value arg40){return Inner.Invoke(arg40);}}
/// <summary>
/// Applies the expected count and wraps the result for the value argument.
/// </summary>
[System.Serializable]internal class R8ArityClosureLevel3 : FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>>{
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>> Inner;
internal R8ArityClosureLevel3(FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>> Inner){this.Inner=Inner;}
public override FSharpFunc<Value,X64instr.I_R8sR8s> Invoke(int arg30){FSharpFunc<Value,X64instr.I_R8sR8s> closureParameter31=Inner.Invoke(arg30);return new R8ArityWrapper(closureParameter31);}}
/// <summary>
/// Applies the actual element count and wraps the result for the expected count.
/// </summary>
[System.Serializable]internal class R8ArityClosureLevel2 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>>>{
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>>> Inner;
internal R8ArityClosureLevel2(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>>> Inner){this.Inner=Inner;}
public override FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>> Invoke(int arg20){FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>> closureParameter21=Inner.Invoke(arg20);return new R8ArityClosureLevel3(closureParameter21);}}
/// <summary>
/// Applies the tag to %s and starts the 8-bit error chain.
/// </summary>
[System.Serializable]internal class R8ArityClosureLevel1 : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>>>>{
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>>>> Inner;
internal R8ArityClosureLevel1(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>>>> Inner){this.Inner=Inner;}
public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>>> Invoke(string arg10){FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>>> closureParameter11=Inner.Invoke(arg10);return new R8ArityClosureLevel2(closureParameter11);}}
/// <summary>
/// Parser for two-operand 8-bit instruction cases, using the same tag lookup and arity rule as the
/// other parsers.
/// </summary>
[System.Serializable]internal class R8InstrParser : FSharpFunc<Value,X64instr.I_R8sR8s>{
public Dictionary<string,Tuple<int, FSharpFunc<Value,X64instr.I_R8sR8s>>>CaseTable;
internal R8InstrParser(Dictionary<string,Tuple<int, FSharpFunc<Value,X64instr.I_R8sR8s>>> CaseTable){this.CaseTable=CaseTable;}
/// <summary>
/// A tag is taken from w, which is either x or x[0]. An unknown tag throws from the dictionary
/// lookup, and a count mismatch throws the formatted "wrong arity" exception, so a case value is
/// returned only after the arity check passes.
/// </summary>
public override X64instr.I_R8sR8s Invoke(Value x){Value w;if (x.IsString){w=x;}else{w=x[0];}var x6=DataFormats.JSON.String_of_Value(w);var find=CaseTable[x6];var arity=find.Item1;var f=find.Item2;if(((x.IsString&&(arity==0))||(x.Length==arity+1))){return f.Invoke(x);}else{var format="parse error X64instr.I_R8sR8s.%s: wrong arity: got %d expected %d (%A)";var clo47=Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R8sR8s,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>>>>>(new R8ErrorThrower(),new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,X64instr.I_R8sR8s>>>>,Unit,string,X64instr.I_R8sR8s,Tuple<string,int,int,Value>>(format));return Microsoft.FSharp.Core.FSharpFunc<string,int>.InvokeFast<int,Value,X64instr.I_R8sR8s>(new R8ArityClosureLevel1(clo47), x6, x.Length, arity + 1, x);}}}
/// <summary>
/// Decodes both operands, "S1" and then "S2", with the same 8-bit register reader, so the two
/// members must use the same JSON encoding.
/// </summary>
[System.Serializable]internal class R8PairArgsReader : FSharpFunc<Value,X64instr.Iargs_S_S<X64instr.R8,X64instr.R8>>{
public FSharpFunc<Value,X64instr.R8>SReader;
internal R8PairArgsReader(FSharpFunc<Value,X64instr.R8> SReader){this.SReader=SReader;}
public override X64instr.Iargs_S_S<X64instr.R8,X64instr.R8> Invoke(Value x){return new X64instr.Iargs_S_S<X64instr.R8,X64instr.R8>(SReader.Invoke(x["S1"]),SReader.Invoke(x["S2"]));}}
/// <summary>
/// Nullary 16-bit pair cases: Btw, Cmpw and Testw ignore their input and return a fixed case.
/// </summary>
[System.Serializable]internal class BtwReader : FSharpFunc<Value,X64instr.I_R16sR16s>{
internal BtwReader(){}
public override X64instr.I_R16sR16s Invoke(Value x){return X64instr.I_R16sR16s.Btw;}}
[System.Serializable]internal class CmpwReader : FSharpFunc<Value,X64instr.I_R16sR16s>{
internal CmpwReader(){}
public override X64instr.I_R16sR16s Invoke(Value x){return X64instr.I_R16sR16s.Cmpw;}}
[System.Serializable]internal class TestwReader : FSharpFunc<Value,X64instr.I_R16sR16s>{
internal TestwReader(){}
public override X64instr.I_R16sR16s Invoke(Value x){return X64instr.I_R16sR16s.Testw;}}
/// <summary>
/// Throws the formatted arity message for the 16-bit pair parser.
/// </summary>
[System.Serializable]internal class R16ErrorThrower : FSharpFunc<string,X64instr.I_R16sR16s>{
internal R16ErrorThrower(){}
public override X64instr.I_R16sR16s Invoke(string message){throw new System.Exception(message);}}
/// <summary>
/// Final stage of the 16-bit error chain; it forwards the JSON value to the format closure.
/// </summary>
[System.Serializable]internal class R16ArityWrapper : FSharpFunc<Value,X64instr.I_R16sR16s>{
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public FSharpFunc<Value,X64instr.I_R16sR16s> Inner;
internal R16ArityWrapper(FSharpFunc<Value,X64instr.I_R16sR16s> Inner){this.Inner=Inner;}
public override X64instr.I_R16sR16s Invoke(Value arg40){return Inner.Invoke(arg40);}}
[System.Serializable]internal partial class R16ArityClosureLevel3 : FSharpFunc<int,FSharpFunc<Value,X64instr.I_R16sR16s>>{
/// <summary>
/// Closure waiting for the expected count in the 16-bit error chain.
/// </summary>
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
public FSharpFunc<int,FSharpFunc<Value,X64instr.I_R16sR16s>> Inner;
}
}
