/*
 * Decodes JSON values into instruction cases whose source is a byte memory operand and whose
 * destination is an 8-, 16-, 32- or 64-bit register. For each destination width, an opcode parser
 * takes the case name from a bare string or from the first array element. It looks the name up in
 * a table of operand counts and per-case parsers, checks the element count, and hands the whole
 * value to that parser. A count mismatch goes to an F# printf formatter whose continuation throws;
 * a chain of one-argument closures feeds it the name, the received and expected counts, and the
 * value. Source/destination parsers read the "S" and "D" fields of an object, and the extension
 * classes map any input to one fixed case.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using static X64instr;
using Value = DataFormats.JSON.Value;
using JSON = DataFormats.JSON;
using ByteMemory = X64instr.M8;
using Reg16 = X64instr.R16;
using Reg32 = X64instr.R32;
using Reg8 = X64instr.R8;
public static partial class AstIO {
/// <summary>
/// Adapts the error formatter after it has taken the case name, wrapping what remains in
/// M8sR8dTwoIntClosure so the later arguments are still applied one at a time.
/// </summary>
[Serializable]internal sealed class NameCurryClosure: FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR8d>>>> {
public FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR8d>>>> Inner;
public override FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR8d>>> Invoke(String name) {
FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR8d>>> next=this.Inner.Invoke(name) ;
return new M8sR8dTwoIntClosure(next);
}
internal NameCurryClosure(FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR8d>>>> inner) {
this.Inner= inner;
}}
[Serializable]internal sealed class OpcodeParser8to8: FSharpFunc<Value,I_M8sR8d> {
/// <summary>
/// Maps each case name to its operand count and to the parser that builds that case from the
/// complete JSON value.
/// </summary>
public Dictionary<String,Tuple<Int32,FSharpFunc<Value,I_M8sR8d>>> UnionCaseTable;
internal OpcodeParser8to8(Dictionary<String,Tuple<Int32,FSharpFunc<Value,I_M8sR8d>>> unionCaseTable) {
this.UnionCaseTable= unionCaseTable;
}
public override I_M8sR8d Invoke(Value x) {
// A bare string names a case with no operands; otherwise the name sits at index 0 and the operands
// follow it.
Value tag=( (x.IsString)?( x ):( x[0] ));
String caseName=JSON.String_of_Value(tag);
// An unknown name makes the dictionary indexer throw KeyNotFoundException before any arity check
// happens.
Tuple<Int32,FSharpFunc<Value,I_M8sR8d>> entry=this.UnionCaseTable[caseName];
Int32 arity=entry.Item1;
FSharpFunc<Value,I_M8sR8d> parser=entry.Item2;
// A string value is accepted outright only when the case takes no operands.
bool stringMatch=(object.Equals(x.IsString,true))?((object.Equals(arity,0)) ):(false);
// For arrays, the length must equal the arity plus one for the name element; for example, a
// two-operand case needs Length 3.
bool arityOk=( (stringMatch)?( stringMatch ):(object.Equals(x.Length,(arity) + (1))) );
if ((arityOk)) {
// The parser receives the whole value, so the name is still at index 0 when it reads operands.
return parser.Invoke(x);
} else {
// Builds a curried formatter for the four placeholders; once all four are supplied it formats the
// message and passes it to M8sR8dErrorThrower.
FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR8d>>>> fail=PrintfModule.PrintFormatToStringThen<I_M8sR8d,FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR8d>>>>>(new M8sR8dErrorThrower(),new PrintfFormat<FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR8d>>>>,Unit,String,I_M8sR8d,Tuple<String,Int32,Int32,Value>>("parse error X64instr.I_M8sR8d.%s: wrong arity: got %d expected %d (%A)"));
// Applies name, received length, expected length and value in one call; for example, a two-operand
// case given a two-element array reports got 2 expected 3.
return FSharpFunc<String,Int32>.InvokeFast<Int32,Value,I_M8sR8d>(new NameCurryClosure(fail),caseName,x.Length, (arity) + (1) ,x);
}
}}
/// <summary>
/// Builds the operand pair from an object with "S" and "D" fields; the source is parsed first, so a
/// bad "S" fails before "D" is read.
/// </summary>
[Serializable]internal sealed class SourceDestR8Parser: FSharpFunc<Value,Iargs_S_D<ByteMemory,Reg8>> {
public FSharpFunc<Value,Reg8> DestParser;
public FSharpFunc<Value,ByteMemory> SourceParser;
public override Iargs_S_D<ByteMemory,Reg8> Invoke(Value x) {
return new Iargs_S_D<ByteMemory,Reg8>(this.SourceParser.Invoke(x["S"]),this.DestParser.Invoke(x["D"]));
}
internal SourceDestR8Parser(FSharpFunc<Value,Reg8> destParser,FSharpFunc<Value,ByteMemory> sourceParser) {
this.DestParser= destParser;
this.SourceParser= sourceParser;
}}
/// <summary>
/// Ignores its argument and always yields Movsbw, whatever JSON value it is given.
/// </summary>
[Serializable]internal sealed class SignExtendByteToWord: FSharpFunc<Value,I_M8sR16d> {
public override I_M8sR16d Invoke(Value x) {
return I_M8sR16d.Movsbw;
}
}
/// <summary>
/// Ignores its argument and always yields Movzbw.
/// </summary>
[Serializable]internal sealed class ZeroExtendByteToWord: FSharpFunc<Value,I_M8sR16d> {
public override I_M8sR16d Invoke(Value x) {
return I_M8sR16d.Movzbw;
}
}
/// <summary>
/// Continuation for the 16-bit arity error: throws a plain Exception with the formatted message, so
/// no value is ever returned.
/// </summary>
[Serializable]internal sealed class ParseErrorThrower4: FSharpFunc<String,I_M8sR16d> {
public override I_M8sR16d Invoke(String message) {
throw new Exception(message);
}
}
/// <summary>
/// Last link of the 16-bit error chain: forwards the JSON value to the inner function, which
/// completes the format and reaches the throwing continuation.
/// </summary>
[Serializable]internal sealed class ValueArgClosure: FSharpFunc<Value,I_M8sR16d> {
public FSharpFunc<Value,I_M8sR16d> Inner;
public override I_M8sR16d Invoke(Value value) {
return this.Inner.Invoke(value);
}
internal ValueArgClosure(FSharpFunc<Value,I_M8sR16d> inner) {
this.Inner= inner;
}}
/// <summary>
/// Takes the expected count and wraps the remaining function in ValueArgClosure, so the value is
/// applied as a separate step.
/// </summary>
[Serializable]internal sealed class IntArgClosure: FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>> {
public FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>> Inner;
public override FSharpFunc<Value,I_M8sR16d> Invoke(Int32 expected) {
FSharpFunc<Value,I_M8sR16d> next=this.Inner.Invoke(expected) ;
return new ValueArgClosure(next);
}
internal IntArgClosure(FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>> inner) {
this.Inner= inner;
}}
/// <summary>
/// Takes the received count and passes the rest of the chain on to IntArgClosure.
/// </summary>
[Serializable]internal sealed class IntIntArgClosure: FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>>> {
public FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>>> Inner;
public override FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>> Invoke(Int32 got) {
FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>> next=this.Inner.Invoke(got) ;
return new IntArgClosure(next);
}
internal IntIntArgClosure(FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>>> inner) {
this.Inner= inner;
}}
/// <summary>
/// Entry of the 16-bit error chain: the name, the received count, the expected count and the value
/// are applied in that order, matching %s %d %d %A.
/// </summary>
[Serializable]internal sealed class NameCurryClosure16: FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>>>> {
public FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>>>> Inner;
public override FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>>> Invoke(String name) {
FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>>> next=this.Inner.Invoke(name) ;
return new IntIntArgClosure(next);
}
internal NameCurryClosure16(FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>>>> inner) {
this.Inner= inner;
}}
/// <summary>
/// Same dispatch and arity rule as the 8-bit parser, for cases with a 16-bit register destination.
/// </summary>
[Serializable]internal sealed class OpcodeParser8to16: FSharpFunc<Value,I_M8sR16d> {
public Dictionary<String,Tuple<Int32,FSharpFunc<Value,I_M8sR16d>>> UnionCaseTable;
internal OpcodeParser8to16(Dictionary<String,Tuple<Int32,FSharpFunc<Value,I_M8sR16d>>> unionCaseTable) {
this.UnionCaseTable= unionCaseTable;
}
public override I_M8sR16d Invoke(Value x) {
// A bare string is its own tag; an array carries its tag at index 0.
Value tag=( (x.IsString)?( x ):( x[0] ));
String caseName=JSON.String_of_Value(tag);
Tuple<Int32,FSharpFunc<Value,I_M8sR16d>> entry=this.UnionCaseTable[caseName];
Int32 arity=entry.Item1;
FSharpFunc<Value,I_M8sR16d> parser=entry.Item2;
bool stringMatch=(object.Equals(x.IsString,true))?((object.Equals(arity,0)) ):(false);
// Accepts a string only for arity 0, and otherwise requires a length of arity + 1.
bool arityOk=( (stringMatch)?( stringMatch ):(object.Equals(x.Length,(arity) + (1))) );
if ((arityOk)) {
return parser.Invoke(x);
} else {
FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>>>> fail=PrintfModule.PrintFormatToStringThen<I_M8sR16d,FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>>>>>(new ParseErrorThrower4(),new PrintfFormat<FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR16d>>>>,Unit,String,I_M8sR16d,Tuple<String,Int32,Int32,Value>>("parse error X64instr.I_M8sR16d.%s: wrong arity: got %d expected %d (%A)"));
// Reports the received length and the expected length arity + 1, then the offending value.
return FSharpFunc<String,Int32>.InvokeFast<Int32,Value,I_M8sR16d>(new NameCurryClosure16(fail),caseName,x.Length, (arity) + (1) ,x);
}
}}
/// <summary>
/// Same "S"/"D" decoding as the 8-bit version, with a 16-bit register destination parsed second.
/// </summary>
[Serializable]internal sealed class SourceDestR16Parser: FSharpFunc<Value,Iargs_S_D<ByteMemory,Reg16>> {
public FSharpFunc<Value,Reg16> DestParser;
public FSharpFunc<Value,ByteMemory> SourceParser;
public override Iargs_S_D<ByteMemory,Reg16> Invoke(Value x) {
return new Iargs_S_D<ByteMemory,Reg16>(this.SourceParser.Invoke(x["S"]),this.DestParser.Invoke(x["D"]));
}
internal SourceDestR16Parser(FSharpFunc<Value,Reg16> destParser,FSharpFunc<Value,ByteMemory> sourceParser) {
this.DestParser= destParser;
this.SourceParser= sourceParser;
}}
/// <summary>
/// Ignores its argument and always yields Movsbl.
/// </summary>
[Serializable]internal sealed class SignExtendByteToLong: FSharpFunc<Value,I_M8sR32d> {
public override I_M8sR32d Invoke(Value x) {
return I_M8sR32d.Movsbl;
}
}
/// <summary>
/// Ignores its argument and always yields Movzbl.
/// </summary>
[Serializable]internal sealed class ZeroExtendByteToLong: FSharpFunc<Value,I_M8sR32d> {
public override I_M8sR32d Invoke(Value x) {
return I_M8sR32d.Movzbl;
}
}
/// <summary>
/// Throws a plain Exception with the formatted 32-bit arity message.
/// </summary>
[Serializable]internal sealed class ParseErrorThrower322: FSharpFunc<String,I_M8sR32d> {
public override I_M8sR32d Invoke(String message) {
throw new Exception(message);
}
}
/// <summary>
/// Forwards the final value argument of the 32-bit error chain to the inner function.
/// </summary>
[Serializable]internal sealed class ValueArgClosure32: FSharpFunc<Value,I_M8sR32d> {
public FSharpFunc<Value,I_M8sR32d> Inner;
public override I_M8sR32d Invoke(Value value) {
return this.Inner.Invoke(value);
}
internal ValueArgClosure32(FSharpFunc<Value,I_M8sR32d> inner) {
this.Inner= inner;
}}
/// <summary>
/// Takes the expected count and wraps the rest in ValueArgClosure32.
/// </summary>
[Serializable]internal sealed class IntArgClosure32: FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>> {
public FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>> Inner;
public override FSharpFunc<Value,I_M8sR32d> Invoke(Int32 expected) {
FSharpFunc<Value,I_M8sR32d> next=this.Inner.Invoke(expected) ;
return new ValueArgClosure32(next);
}
internal IntArgClosure32(FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>> inner) {
this.Inner= inner;
}}
/// <summary>
/// Takes the received count and wraps the rest in IntArgClosure32.
/// </summary>
[Serializable]internal sealed class IntIntArgClosure32: FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>>> {
public FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>>> Inner;
public override FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>> Invoke(Int32 got) {
FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>> next=this.Inner.Invoke(got) ;
return new IntArgClosure32(next);
}
internal IntIntArgClosure32(FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>>> inner) {
this.Inner= inner;
}}
/// <summary>
/// Takes the case name first; the three remaining arguments then go through IntIntArgClosure32.
/// </summary>
[Serializable]internal sealed class NameCurryClosure32: FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>>>> {
public FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>>>> Inner;
public override FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>>> Invoke(String name) {
FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>>> next=this.Inner.Invoke(name) ;
return new IntIntArgClosure32(next);
}
internal NameCurryClosure32(FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>>>> inner) {
this.Inner= inner;
}}
/// <summary>
/// Decodes cases with a 32-bit register destination using the same tag lookup and arity rule.
/// </summary>
[Serializable]internal sealed class OpcodeParser8to32: FSharpFunc<Value,I_M8sR32d> {
public Dictionary<String,Tuple<Int32,FSharpFunc<Value,I_M8sR32d>>> UnionCaseTable;
internal OpcodeParser8to32(Dictionary<String,Tuple<Int32,FSharpFunc<Value,I_M8sR32d>>> unionCaseTable) {
this.UnionCaseTable= unionCaseTable;
}
public override I_M8sR32d Invoke(Value x) {
Value tag=( (x.IsString)?( x ):( x[0] ));
String caseName=JSON.String_of_Value(tag);
// Missing names fail here with KeyNotFoundException rather than with the arity message.
Tuple<Int32,FSharpFunc<Value,I_M8sR32d>> entry=this.UnionCaseTable[caseName];
Int32 arity=entry.Item1;
FSharpFunc<Value,I_M8sR32d> parser=entry.Item2;
bool stringMatch=(object.Equals(x.IsString,true))?((object.Equals(arity,0)) ):(false);
// For example, arity 1 needs a two-element array such as a name followed by one operand.
bool arityOk=( (stringMatch)?( stringMatch ):(object.Equals(x.Length,(arity) + (1))) );
if ((arityOk)) {
return parser.Invoke(x);
} else {
FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>>>> fail=PrintfModule.PrintFormatToStringThen<I_M8sR32d,FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>>>>>(new ParseErrorThrower322(),new PrintfFormat<FSharpFunc<String,FSharpFunc<Int32,FSharpFunc<Int32,FSharpFunc<Value,I_M8sR32d>>>>,Unit,String,I_M8sR32d,Tuple<String,Int32,Int32,Value>>("parse error X64instr.I_M8sR32d.%s: wrong arity: got %d expected %d (%A)"));
// The format is completed by the last argument, and at that point ParseErrorThrower322 throws.
return FSharpFunc<String,Int32>.InvokeFast<Int32,Value,I_M8sR32d>(new NameCurryClosure32(fail),caseName,x.Length, (arity) + (1) ,x);
}
}}
/// <summary>
/// Reads "S" as byte memory and then "D" as a 32-bit register into one pair.
/// </summary>
[Serializable]internal sealed class SourceDestR32Parser: FSharpFunc<Value,Iargs_S_D<ByteMemory,Reg32>> {
public FSharpFunc<Value,Reg32> DestParser;
public FSharpFunc<Value,ByteMemory> SourceParser;
public override Iargs_S_D<ByteMemory,Reg32> Invoke(Value x) {
return new Iargs_S_D<ByteMemory,Reg32>(this.SourceParser.Invoke(x["S"]),this.DestParser.Invoke(x["D"]));
}
internal SourceDestR32Parser(FSharpFunc<Value,Reg32> destParser,FSharpFunc<Value,ByteMemory> sourceParser) {
this.DestParser= destParser;
this.SourceParser= sourceParser;
}}
/// <summary>
/// Ignores its argument and always yields Movsbq.
/// </summary>
[Serializable]internal sealed class SignExtendByteToQuad: FSharpFunc<Value,I_M8sR64d> {
public override I_M8sR64d Invoke(Value x) {
return I_M8sR64d.Movsbq;
}
}
/// <summary>
/// Ignores its argument and always yields Movzbq.
/// </summary>
[Serializable]internal sealed class ZeroExtendByteToQuad: FSharpFunc<Value,I_M8sR64d> {
public override I_M8sR64d Invoke(Value x) {
return I_M8sR64d.Movzbq;
}
}
/// <summary>
/// Throws a plain Exception with the formatted 64-bit arity message.
/// </summary>
[Serializable]internal sealed class ParseErrorThrower642: FSharpFunc<String,I_M8sR64d> {
public override I_M8sR64d Invoke(String message) {
throw new Exception(message);
}
}
/// <summary>
/// Passes the value through to the inner function as the last step of the 64-bit error chain.
/// </summary>
[Serializable]internal sealed class ValueArgClosure64: FSharpFunc<Value,I_M8sR64d> {
public FSharpFunc<Value,I_M8sR64d> Inner;
public override I_M8sR64d Invoke(Value value) {
return this.Inner.Invoke(value);
}
internal ValueArgClosure64(FSharpFunc<Value,I_M8sR64d> inner) {
this.Inner= inner;
}}
[Serializable]internal sealed partial class IntArgClosure64: FSharpFunc<Int32,FSharpFunc<Value,I_M8sR64d>> {
/// <summary>
/// The remaining curried function, which still expects the count and then the value.
/// </summary>
public FSharpFunc<Int32,FSharpFunc<Value,I_M8sR64d>> Inner;
}}
