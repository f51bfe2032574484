/*
 * Turns JSON values into cases of the X64instr instruction unions I_M16sXds, I_M32sXds and
 * I_M64sXds, and into Iargs_S_DS operand records. A dispatcher takes the case name either from a
 * bare JSON string or from element 0 of an array, then looks it up in CaseTable to get an (arity,
 * parser) pair. If the value's shape fits that arity, the dispatcher hands the whole JSON value to
 * the per-case parser. Otherwise it builds an F# printf formatter and feeds it the case name, the
 * actual count, the expected count and the value, one curried argument at a time. Its string
 * continuation then throws System.Exception with the finished message.
 */
using static X64instr;
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Text;
using Microsoft.FSharp.Linq.RuntimeHelpers;


public static partial class AstIO {
internal partial class Instr16Dispatcher : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXds> {
/// <summary>
/// Validates the shape of x against the arity stored for its case name, and only then calls that
/// case's parser. It follows the same steps as Instr32Dispatcher.Invoke further down, but for
/// I_M16sXds.
/// </summary>
public override X64instr.I_M16sXds Invoke(DataFormats.JSON.Value x){
// The tag is read from x itself when x is a string, and from element 0 otherwise, so a case with
// no operands can be written as "Name" or as ["Name"].
DataFormats.JSON.Value tagValue;
if (x.IsString) {
tagValue = x;
}
else {
tagValue = x[0];
}
var caseName = DataFormats.JSON.String_of_Value(tagValue);
// Dictionary indexing throws KeyNotFoundException for a case name missing from CaseTable, so
// unknown tags fail here, before any arity check.
var entry = this.CaseTable[caseName];
var arity = entry.Item1;
var parser = entry.Item2;
bool isBareTag;
// A bare string is accepted outright only for a zero-arity case. A bare string naming a case that
// takes operands falls through to the length comparison below.
if (x.IsString) {
isBareTag = (arity == 0);
}
else {
isBareTag = false;
}
bool arityMatches;
if (isBareTag) {
arityMatches = true;
}
else {
// An array must hold the tag plus exactly arity operands. For arity 1 that means a length of 2,
// such as a tag followed by one object.
arityMatches = (x.Length == (arity + 1));
}
if (arityMatches) {
return parser.Invoke(x);
}
else {
// The format has four holes, %s %d %d %A. It is built with WordInsertErrorThrower as the
// continuation that receives the finished string.
var formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_M16sXds,Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXds>>>>>(new AstIO.WordInsertErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M16sXds>>>>,Microsoft.FSharp.Core.Unit,System.String,X64instr.I_M16sXds,System.Tuple<System.String,System.Int32,System.Int32,DataFormats.JSON.Value>>("parse error X64instr.I_M16sXds.%s: wrong arity: got %d expected %d (%A)"));
// Supplies the case name, x.Length as the count got, arity + 1 as the count expected, and x
// itself. The formatter is wrapped in WordInsertNamedArgBinder first.
return Microsoft.FSharp.Core.FSharpFunc<System.String,System.Int32>.InvokeFast<System.Int32,DataFormats.JSON.Value,X64instr.I_M16sXds>(new AstIO.WordInsertNamedArgBinder(formatter),caseName,x.Length,(arity + 1),x);
}
}
}
/// <summary>
/// Builds the 16-bit operand record by reading the "S" field with SParser and the "DS" field with
/// DsParser.
/// </summary>
[System.Serializable]
internal class Args16Parser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iargs_S_DS<X64instr.M16,X64instr.X>> {
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.X> DsParser;
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.M16> SParser;
/// <summary>
/// The constructor takes DsParser first and SParser second, the reverse of the order in which
/// Invoke uses them, so callers must pass the arguments in this order.
/// </summary>
internal Args16Parser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.X> DsParser,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.M16> SParser) {
this.DsParser = DsParser;
this.SParser = SParser;
}
public override X64instr.Iargs_S_DS<X64instr.M16,X64instr.X> Invoke(DataFormats.JSON.Value x){
// C# evaluates arguments left to right, so "S" is parsed before "DS", and an exception from
// SParser means DsParser never runs.
return new X64instr.Iargs_S_DS<X64instr.M16,X64instr.X>(this.SParser.Invoke(x["S"]),this.DsParser.Invoke(x["DS"]));
}
}
/// <summary>
/// Every operand-free parser in this file ignores x and returns one fixed union case. Any check of
/// x's shape is left to the dispatcher that calls it.
/// </summary>
[System.Serializable]
internal class Cvtsi2sdlParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
internal Cvtsi2sdlParser() {
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M32sXds.Cvtsi2sdl;
}
}
[System.Serializable]
internal class Cvtss2sdParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
internal Cvtss2sdParser() {
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M32sXds.Cvtss2sd;
}
}
[System.Serializable]
internal class Cvtsi2sslParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
internal Cvtsi2sslParser() {
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M32sXds.Cvtsi2ssl;
}
}
[System.Serializable]
internal class AddssParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
internal AddssParser() {
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M32sXds.Addss;
}
}
/// <summary>
/// Builds Cmpss with an immediate operand. The "K" field of the object in array element 1 is parsed
/// by ExprParser into an Iexpr, then wrapped in Lit.
/// </summary>
[System.Serializable]
internal class CmpssParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser;
internal CmpssParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser) {
this.ExprParser = ExprParser;
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
// Element 1 exists only because the dispatcher has already matched x.Length against arity + 1.
// Calling this parser directly on a shorter value skips that guarantee.
var e = x[1];
return X64instr.I_M32sXds.NewCmpss(new X64instr.Lit(this.ExprParser.Invoke(e["K"])));
}
}
[System.Serializable]
internal class DivssParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
internal DivssParser() {
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M32sXds.Divss;
}
}
/// <summary>
/// Same path as CmpssParser: element 1's "K" field becomes an Iexpr inside Lit, which is then
/// passed to the Insertps case.
/// </summary>
[System.Serializable]
internal class InsertpsParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser;
internal InsertpsParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser) {
this.ExprParser = ExprParser;
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
var e = x[1];
return X64instr.I_M32sXds.NewInsertps(new X64instr.Lit(this.ExprParser.Invoke(e["K"])));
}
}
[System.Serializable]
internal class MaxssParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
internal MaxssParser() {
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M32sXds.Maxss;
}
}
[System.Serializable]
internal class MinssParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
internal MinssParser() {
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M32sXds.Minss;
}
}
[System.Serializable]
internal class MulssParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
internal MulssParser() {
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M32sXds.Mulss;
}
}
/// <summary>
/// Builds Roundss from element 1's "K" field through ExprParser and Lit, like the other
/// immediate-carrying cases.
/// </summary>
[System.Serializable]
internal class RoundssParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser;
internal RoundssParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser) {
this.ExprParser = ExprParser;
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
var e = x[1];
return X64instr.I_M32sXds.NewRoundss(new X64instr.Lit(this.ExprParser.Invoke(e["K"])));
}
}
[System.Serializable]
internal class RsqrtssParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
internal RsqrtssParser() {
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M32sXds.Rsqrtss;
}
}
[System.Serializable]
internal class SqrtssParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
internal SqrtssParser() {
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M32sXds.Sqrtss;
}
}
[System.Serializable]
internal class SubssParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
internal SubssParser() {
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M32sXds.Subss;
}
}
/// <summary>
/// Builds Pinsrd from element 1's "K" field through ExprParser and Lit.
/// </summary>
[System.Serializable]
internal class PinsrdParser2 : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser;
internal PinsrdParser2(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser) {
this.ExprParser = ExprParser;
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
var e = x[1];
return X64instr.I_M32sXds.NewPinsrd(new X64instr.Lit(this.ExprParser.Invoke(e["K"])));
}
}
/// <summary>
/// This is the continuation given to the printf formatter in Instr32Dispatcher. It receives the
/// fully formatted message and always throws, so the arity-error path never produces an
/// instruction.
/// </summary>
[System.Serializable]
internal class Error32Thrower : Microsoft.FSharp.Core.FSharpFunc<System.String,X64instr.I_M32sXds> {
internal Error32Thrower() {
}
/// <summary>
/// The thrown type is plain System.Exception, so callers cannot tell an arity error apart from
/// other failures by exception type alone.
/// </summary>
public override X64instr.I_M32sXds Invoke(System.String message){
throw new System.Exception(message);
}
}
/// <summary>
/// This is the last link of the curried adapter chain. It takes the JSON value that fills the %A
/// hole and forwards it to the formatter's final stage.
/// </summary>
[System.Serializable]
internal class Arg32Forwarder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
/// <summary>
/// The wrapped function is hidden from debugger views by the attribute. It holds the formatter once
/// the name and both counts have been applied.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> InnerFunc;
internal Arg32Forwarder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> InnerFunc) {
this.InnerFunc = InnerFunc;
}
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value value){
return this.InnerFunc.Invoke(value);
}
}
/// <summary>
/// Takes the expected count, applies it to the wrapped formatter stage, and wraps the result in
/// Arg32Forwarder.
/// </summary>
[System.Serializable]
internal class Arity32Partial1 : Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>> {
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
public Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>> InnerFunc;
internal Arity32Partial1(Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>> InnerFunc) {
this.InnerFunc = InnerFunc;
}
/// <summary>
/// The result is still a function. Nothing is formatted until the JSON value arrives at the
/// forwarder.
/// </summary>
public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> Invoke(int expected){
var partial = this.InnerFunc.Invoke(expected);
return new AstIO.Arg32Forwarder(partial);
}
}
/// <summary>
/// Takes the actual count (the array length), applies it, and passes the remaining stage to
/// Arity32Partial1.
/// </summary>
[System.Serializable]
internal class Arity32Partial2 : Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>>> {
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
public Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>>> InnerFunc;
internal Arity32Partial2(Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>>> InnerFunc) {
this.InnerFunc = InnerFunc;
}
public override Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>> Invoke(int actual){
var partial = this.InnerFunc.Invoke(actual);
return new AstIO.Arity32Partial1(partial);
}
}
/// <summary>
/// This is the head of the adapter chain. It takes the case name for the %s hole and wraps the
/// remaining stage in Arity32Partial2.
/// </summary>
[System.Serializable]
internal class Arity32Partial3 : Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>>>> {
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
public Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>>>> InnerFunc;
internal Arity32Partial3(Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>>>> InnerFunc) {
this.InnerFunc = InnerFunc;
}
/// <summary>
/// For a wrong-arity call the flow is caseName into Arity32Partial3, then actual count into
/// Arity32Partial2, then expected count into Arity32Partial1, then value into Arg32Forwarder. After
/// the last step the formatter output reaches Error32Thrower.
/// </summary>
public override Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>>> Invoke(string caseName){
var partial = this.InnerFunc.Invoke(caseName);
return new AstIO.Arity32Partial2(partial);
}
}
/// <summary>
/// Dispatches a JSON value to the parser for its I_M32sXds case. CaseTable is supplied at
/// construction and is only read here.
/// </summary>
[System.Serializable]
internal class Instr32Dispatcher : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds> {
/// <summary>
/// Maps each case name to a pair of the number of operands expected after the tag and the parser to
/// run. For example, an entry of arity 0 accepts "Addss" or ["Addss"].
/// </summary>
public System.Collections.Generic.Dictionary<string,System.Tuple<int,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>>> CaseTable;
internal Instr32Dispatcher(System.Collections.Generic.Dictionary<string,System.Tuple<int,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>>> CaseTable) {
this.CaseTable = CaseTable;
}
/// <summary>
/// Every path either returns the parser's result or throws. Exceptions can come from the table
/// lookup, from the parser, or from the arity-error formatter.
/// </summary>
public override X64instr.I_M32sXds Invoke(DataFormats.JSON.Value x){
DataFormats.JSON.Value tagValue;
if (x.IsString) {
tagValue = x;
}
else {
tagValue = x[0];
}
var caseName = DataFormats.JSON.String_of_Value(tagValue);
// An unknown case name raises KeyNotFoundException from the dictionary, not the formatted parse
// error below.
var entry = this.CaseTable[caseName];
var arity = entry.Item1;
var parser = entry.Item2;
bool isBareTag;
// Only a string paired with a zero-arity entry skips the length comparison.
if (x.IsString) {
isBareTag = (arity == 0);
}
else {
isBareTag = false;
}
bool arityMatches;
if (isBareTag) {
arityMatches = true;
}
else {
// Example: an entry of arity 1 given a 3-element array gives 3 != 2, so control reaches the error
// branch with got 3 and expected 2.
arityMatches = (x.Length == (arity + 1));
}
if (arityMatches) {
return parser.Invoke(x);
}
else {
// The error message names the union and case, for example "parse error X64instr.I_M32sXds.<case>:
// wrong arity: got 3 expected 2", followed by the %A rendering of x.
var formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_M32sXds,Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>>>>>(new AstIO.Error32Thrower(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M32sXds>>>>,Microsoft.FSharp.Core.Unit,System.String,X64instr.I_M32sXds,System.Tuple<System.String,System.Int32,System.Int32,DataFormats.JSON.Value>>("parse error X64instr.I_M32sXds.%s: wrong arity: got %d expected %d (%A)"));
// InvokeFast applies the four arguments to the Arity32Partial3 chain. The chain's final
// continuation, Error32Thrower, throws, so this return statement never delivers a value.
return Microsoft.FSharp.Core.FSharpFunc<System.String,System.Int32>.InvokeFast<System.Int32,DataFormats.JSON.Value,X64instr.I_M32sXds>(new AstIO.Arity32Partial3(formatter),caseName,x.Length,(arity + 1),x);
}
}
}
/// <summary>
/// Builds the 32-bit operand record from the "S" field (through SParser) and the "DS" field
/// (through DsParser). As in the 16-bit version, the constructor takes DsParser first.
/// </summary>
[System.Serializable]
internal class Args32Parser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iargs_S_DS<X64instr.M32,X64instr.X>> {
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.X> DsParser;
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.M32> SParser;
internal Args32Parser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.X> DsParser,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.M32> SParser) {
this.DsParser = DsParser;
this.SParser = SParser;
}
public override X64instr.Iargs_S_DS<X64instr.M32,X64instr.X> Invoke(DataFormats.JSON.Value x){
// "S" is parsed before "DS" because of left-to-right argument evaluation.
return new X64instr.Iargs_S_DS<X64instr.M32,X64instr.X>(this.SParser.Invoke(x["S"]),this.DsParser.Invoke(x["DS"]));
}
}
/// <summary>
/// The I_M64sXds parsers mirror the 32-bit set. Cases without an immediate ignore x and return a
/// fixed value.
/// </summary>
[System.Serializable]
internal class Cvtsd2ssParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal Cvtsd2ssParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Cvtsd2ss;
}
}
[System.Serializable]
internal class Cvtsi2sdqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal Cvtsi2sdqParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Cvtsi2sdq;
}
}
[System.Serializable]
internal class Cvtsi2ssqParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal Cvtsi2ssqParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Cvtsi2ssq;
}
}
[System.Serializable]
internal class AddsdParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal AddsdParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Addsd;
}
}
/// <summary>
/// Builds Cmpsd by parsing element 1's "K" field with ExprParser and wrapping the result in Lit.
/// This relies on the dispatcher's length check to guarantee element 1 exists.
/// </summary>
[System.Serializable]
internal class CmpsdParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser;
internal CmpsdParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser) {
this.ExprParser = ExprParser;
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
var e = x[1];
return X64instr.I_M64sXds.NewCmpsd(new X64instr.Lit(this.ExprParser.Invoke(e["K"])));
}
}
[System.Serializable]
internal class DivsdParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal DivsdParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Divsd;
}
}
[System.Serializable]
internal class MaxsdParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal MaxsdParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Maxsd;
}
}
[System.Serializable]
internal class MinsdParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal MinsdParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Minsd;
}
}
/// <summary>
/// Returns the fixed Movhpd case and reads nothing from x.
/// </summary>
[System.Serializable]
internal class MovhpdParser2 : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal MovhpdParser2() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Movhpd;
}
}
[System.Serializable]
internal class MovhpsParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal MovhpsParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Movhps;
}
}
[System.Serializable]
internal class MovlpdParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal MovlpdParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Movlpd;
}
}
[System.Serializable]
internal class MovlpsParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal MovlpsParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Movlps;
}
}
[System.Serializable]
internal class MulsdParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal MulsdParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Mulsd;
}
}
/// <summary>
/// Builds Roundsd from element 1's "K" field through ExprParser and Lit.
/// </summary>
[System.Serializable]
internal class RoundsdParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser;
internal RoundsdParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser) {
this.ExprParser = ExprParser;
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
var e = x[1];
return X64instr.I_M64sXds.NewRoundsd(new X64instr.Lit(this.ExprParser.Invoke(e["K"])));
}
}
[System.Serializable]
internal class SqrtsdParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal SqrtsdParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Sqrtsd;
}
}
[System.Serializable]
internal class SubsdParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal SubsdParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Subsd;
}
}
/// <summary>
/// Builds Pinsrq from element 1's "K" field through ExprParser and Lit, matching the 32-bit
/// PinsrdParser2.
/// </summary>
[System.Serializable]
internal class PinsrqParser2 : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser;
internal PinsrqParser2(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ExprParser) {
this.ExprParser = ExprParser;
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
var e = x[1];
return X64instr.I_M64sXds.NewPinsrq(new X64instr.Lit(this.ExprParser.Invoke(e["K"])));
}
}
/// <summary>
/// Returns the fixed Cvtpi2ps case under I_M64sXds. Its input is not inspected.
/// </summary>
[System.Serializable]
internal class Cvtpi2psParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
internal Cvtpi2psParser() {
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value x){
return X64instr.I_M64sXds.Cvtpi2ps;
}
}
/// <summary>
/// This is the string continuation for I_M64sXds arity errors. It always throws System.Exception
/// carrying the formatted message.
/// </summary>
[System.Serializable]
internal class Error64Thrower : Microsoft.FSharp.Core.FSharpFunc<System.String,X64instr.I_M64sXds> {
internal Error64Thrower() {
}
public override X64instr.I_M64sXds Invoke(System.String message){
throw new System.Exception(message);
}
}
/// <summary>
/// This is the final adapter for the 64-bit error chain. It forwards the JSON value to the
/// formatter stage that completes the message.
/// </summary>
[System.Serializable]
internal class Arg64Forwarder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> {
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> InnerFunc;
internal Arg64Forwarder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> InnerFunc) {
this.InnerFunc = InnerFunc;
}
public override X64instr.I_M64sXds Invoke(DataFormats.JSON.Value value){
return this.InnerFunc.Invoke(value);
}
}
/// <summary>
/// Applies the expected count to the wrapped stage and returns an Arg64Forwarder, which waits for
/// the JSON value.
/// </summary>
[System.Serializable]
internal class Arity64Partial1 : Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds>> {
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
public Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds>> InnerFunc;
internal Arity64Partial1(Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds>> InnerFunc) {
this.InnerFunc = InnerFunc;
}
public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds> Invoke(int expected){
var partial = this.InnerFunc.Invoke(expected);
return new AstIO.Arg64Forwarder(partial);
}
}
[System.Serializable]
internal partial class Arity64Partial2 : Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds>>> {
/// <summary>
/// Holds the 64-bit formatter stage that still needs the actual count, the expected count and the
/// JSON value, hidden from debugger displays like the other adapter fields.
/// </summary>
[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
public Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<System.Int32,Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value,X64instr.I_M64sXds>>> InnerFunc;
}
}
