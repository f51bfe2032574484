/*
 * Converts JSON-style Value trees into x64 instruction cases from three groups: no-operand integer
 * instructions (I_I0), no-operand vector instructions (I_V0) and branch or call cases (I_C). Each
 * case has its own FSharpFunc parser. Most of them ignore their input and return a fixed case; the
 * push and return parsers instead read operand slot 1 through a literal parser passed to their
 * constructors. NamedInstrDispatcher and NamedVecInstrDispatcher sit in front of the parsers: they
 * read the case name, look up its arity and parser in a table, and check the operand count. They
 * then either call the parser or throw an exception with a formatted arity message, which the
 * forwarder classes build one curried printf argument at a time.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using static DataFormats.JSON;
using static X64instr;
using BranchInstr = X64instr.I_C;
using Literal2 = X64instr.Lit;
using I0Instr = X64instr.I_I0;
using NoOperandVectorInstr = X64instr.I_V0;

public static partial class AstIO
{
    /// <summary>
    /// Returns the nullary case without reading x and does no operand check of its own. Any arity
    /// test comes from the dispatcher that calls it, so input passed in directly is accepted
    /// whatever its shape.
    /// </summary>
    [Serializable]
    internal class PopfqParser : FSharpFunc<Value,I0Instr>
    {
        internal PopfqParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Popfq;
        }
    }
    [Serializable]
    internal class PushfqParser : FSharpFunc<Value,I0Instr>
    {
        internal PushfqParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Pushfq;
        }
    }
    /// <summary>
    /// Expects the array form [tag, operand]. Slot 0 holds the case name that the dispatcher has
    /// already matched, and slot 1 is handed to the injected literal parser. If the table gives
    /// this case arity 1, the dispatcher only lets through arrays of length 2, so x[1] is present.
    /// </summary>
    [Serializable]
    internal class PushqParser : FSharpFunc<Value,I0Instr>
    {
        public FSharpFunc<Value,Literal2> LiteralParser;
        internal PushqParser(FSharpFunc<Value,Literal2> LiteralParser) { this.LiteralParser = LiteralParser; }
        public override I0Instr Invoke(Value x) 
        {
          // Wraps the parsed literal in a new Pushq case. Any exception the literal parser raises
          // for a bad operand propagates out unchanged.
          return I0Instr.NewPushq(LiteralParser.Invoke(x[1]));
        }
    }
    [Serializable]
    internal class RdpmcParser : FSharpFunc<Value,I0Instr>
    {
        internal RdpmcParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Rdpmc;
        }
    }
    [Serializable]
    internal class RdtscParser : FSharpFunc<Value,I0Instr>
    {
        internal RdtscParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Rdtsc;
        }
    }
    [Serializable]
    internal class RdtscpParser : FSharpFunc<Value,I0Instr>
    {
        internal RdtscpParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Rdtscp;
        }
    }
    [Serializable]
    internal class RepParser : FSharpFunc<Value,I0Instr>
    {
        internal RepParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Rep;
        }
    }
    [Serializable]
    internal class RepeParser : FSharpFunc<Value,I0Instr>
    {
        internal RepeParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Repe;
        }
    }
    [Serializable]
    internal class RepneParser : FSharpFunc<Value,I0Instr>
    {
        internal RepneParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Repne;
        }
    }
    [Serializable]
    internal class RetqParser : FSharpFunc<Value,I0Instr>
    {
        internal RetqParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Retq;
        }
    }
    /// <summary>
    /// Has the same shape as PushqParser but keeps its own literal parser field, so the return
    /// operand can be read by a different function than the push operand.
    /// </summary>
    [Serializable]
    internal class RetParser : FSharpFunc<Value,I0Instr>
    {
        public FSharpFunc<Value,Literal2> ReturnLiteralParser;
        internal RetParser(FSharpFunc<Value,Literal2> ReturnLiteralParser) { this.ReturnLiteralParser = ReturnLiteralParser; }
        public override I0Instr Invoke(Value x) 
        {
          // Reads slot 1 exactly as PushqParser does, then wraps the result in a new Ret case
          // instead of returning the fixed Retq case.
          return I0Instr.NewRet(ReturnLiteralParser.Invoke(x[1]));
        }
    }
    [Serializable]
    internal class ScaslParser : FSharpFunc<Value,I0Instr>
    {
        internal ScaslParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Scasl;
        }
    }
    [Serializable]
    internal class ScasbParser : FSharpFunc<Value,I0Instr>
    {
        internal ScasbParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Scasb;
        }
    }
    [Serializable]
    internal class ScasqParser : FSharpFunc<Value,I0Instr>
    {
        internal ScasqParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Scasq;
        }
    }
    [Serializable]
    internal class ScaswParser : FSharpFunc<Value,I0Instr>
    {
        internal ScaswParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Scasw;
        }
    }
    [Serializable]
    internal class SfenceParser : FSharpFunc<Value,I0Instr>
    {
        internal SfenceParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Sfence;
        }
    }
    [Serializable]
    internal class StcParser : FSharpFunc<Value,I0Instr>
    {
        internal StcParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Stc;
        }
    }
    [Serializable]
    internal class StdParser : FSharpFunc<Value,I0Instr>
    {
        internal StdParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Std;
        }
    }
    [Serializable]
    internal class StiParser : FSharpFunc<Value,I0Instr>
    {
        internal StiParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Sti;
        }
    }
    [Serializable]
    internal class StoslParser : FSharpFunc<Value,I0Instr>
    {
        internal StoslParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Stosl;
        }
    }
    [Serializable]
    internal class StosbParser : FSharpFunc<Value,I0Instr>
    {
        internal StosbParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Stosb;
        }
    }
    [Serializable]
    internal class StosqParser : FSharpFunc<Value,I0Instr>
    {
        internal StosqParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Stosq;
        }
    }
    [Serializable]
    internal class StoswParser : FSharpFunc<Value,I0Instr>
    {
        internal StoswParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Stosw;
        }
    }
    [Serializable]
    internal class Ud2Parser : FSharpFunc<Value,I0Instr>
    {
        internal Ud2Parser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Ud2;
        }
    }
    [Serializable]
    internal class XlatbParser : FSharpFunc<Value,I0Instr>
    {
        internal XlatbParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Xlatb;
        }
    }
    [Serializable]
    internal class WaitParser : FSharpFunc<Value,I0Instr>
    {
        internal WaitParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Wait;
        }
    }
    [Serializable]
    internal class SahfParser : FSharpFunc<Value,I0Instr>
    {
        internal SahfParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Sahf;
        }
    }
    [Serializable]
    internal class LahfParser : FSharpFunc<Value,I0Instr>
    {
        internal LahfParser() { }
        public override I0Instr Invoke(Value x) 
        {
          return I0Instr.Lahf;
        }
    }
    /// <summary>
    /// Continuation for the printf call in NamedInstrDispatcher. It receives the fully formatted
    /// arity message and throws it as a plain System.Exception, so its I0Instr return type is never
    /// produced. Callers catching parse failures see Exception, not a more specific type.
    /// </summary>
    [Serializable]
    internal class ParseErrorThrower17 : FSharpFunc<string,I0Instr>
    {
        internal ParseErrorThrower17() { }
        public override I0Instr Invoke(string message) 
        {
          throw new Exception(message);
        }
    }
    /// <summary>
    /// Innermost stage of the curried error formatter. It takes the offending Value, which the
    /// format prints with %A, and passes it to the inner function. That call completes the message
    /// and reaches ParseErrorThrower17.
    /// </summary>
    [Serializable]
    internal class ArgForwarder3 : FSharpFunc<Value,I0Instr>
    {
        public FSharpFunc<Value,I0Instr> InnerFunc;
        internal ArgForwarder3(FSharpFunc<Value,I0Instr> InnerFunc) { this.InnerFunc = InnerFunc; }
        public override I0Instr Invoke(Value arg) 
        {
          return InnerFunc.Invoke(arg);
        }
    }
    /// <summary>
    /// Third stage: takes the expected operand count (arity plus one for the tag), applies it to
    /// the inner function and wraps the result in ArgForwarder3.
    /// </summary>
    [Serializable]
    internal class IntArgForwarder : FSharpFunc<int,FSharpFunc<Value,I0Instr>>
    {
        public FSharpFunc<int,FSharpFunc<Value,I0Instr>> InnerIntFunc;
        internal IntArgForwarder(FSharpFunc<int,FSharpFunc<Value,I0Instr>> InnerIntFunc) { this.InnerIntFunc = InnerIntFunc; }
        public override FSharpFunc<Value,I0Instr> Invoke(int arg) 
        {
          return new ArgForwarder3(InnerIntFunc.Invoke(arg));
        }
    }
    /// <summary>
    /// Second stage: takes the received length of x and wraps the next step in IntArgForwarder.
    /// </summary>
    [Serializable]
    internal class TwoIntArgForwarder : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I0Instr>>>
    {
        public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I0Instr>>> InnerTwoIntFunc;
        internal TwoIntArgForwarder(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I0Instr>>> InnerTwoIntFunc) { this.InnerTwoIntFunc = InnerTwoIntFunc; }
        public override FSharpFunc<int,FSharpFunc<Value,I0Instr>> Invoke(int arg) 
        {
          return new IntArgForwarder(InnerTwoIntFunc.Invoke(arg));
        }
    }
    /// <summary>
    /// Outermost stage of the chain. It takes the case name for %s and wraps each later result, so
    /// InvokeFast applies string, int, int and Value in order, in the same sequence as the format's
    /// placeholders.
    /// </summary>
    [Serializable]
    internal class StringArgForwarder : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I0Instr>>>>
    {
        public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I0Instr>>>> InnerStringFunc;
        internal StringArgForwarder(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I0Instr>>>> InnerStringFunc) { this.InnerStringFunc = InnerStringFunc; }
        public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I0Instr>>> Invoke(string arg) 
        {
          return new TwoIntArgForwarder(InnerStringFunc.Invoke(arg));
        }
    }
    /// <summary>
    /// Front-end parser for I_I0. It looks up the case name in CaseTable, enforces the recorded
    /// operand count, and only then delegates to the case's own parser.
    /// </summary>
    [Serializable]
    internal class NamedInstrDispatcher : FSharpFunc<Value,I0Instr>
    {
        /// <summary>
        /// Maps each case name to a pair: Item1 is the operand count excluding the tag, and Item2
        /// is the parser that builds the case from the whole Value.
        /// </summary>
        public Dictionary<string,Tuple<int,FSharpFunc<Value,I0Instr>>> CaseTable;
        internal NamedInstrDispatcher(Dictionary<string,Tuple<int,FSharpFunc<Value,I0Instr>>> CaseTable) { this.CaseTable = CaseTable; }
        public override I0Instr Invoke(Value x) 
        {
          // A bare string is its own tag, so a nullary case can appear without an array. Otherwise
          // the tag is taken from the first element.
          var tag = String_of_Value(x.IsString?x:x[0]);
          // An unknown name makes the Dictionary indexer throw KeyNotFoundException here, before
          // the arity check or the formatted message is reached.
          var p = CaseTable[tag];
          var ary = p.Item1;
          var fn = p.Item2;
          // && binds tighter than ||, so the test reads (bare string with arity 0) or (length
          // equals arity + 1). For example, "Rdtsc" with arity 0 passes, as does ["Rdtsc"] of
          // length 1, and ["Pushq", lit] with arity 1 passes because its length is 2. ["Ret"]
          // against arity 1 fails with length 1 versus expected 2. The message then becomes "parse
          // error X64instr.I_I0.Ret: wrong arity: got 1 expected 2 (...)", and the thrower raises
          // it, so this branch never returns a value.
          return x.IsString && ary==0 || x.Length==ary+1?fn.Invoke(x):FSharpFunc<string,int>.InvokeFast<int,Value,I0Instr>(new StringArgForwarder(PrintfModule.PrintFormatToStringThen<I0Instr,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I0Instr>>>>>(new ParseErrorThrower17(), new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,I0Instr>>>>,Unit,string,I0Instr,Tuple<string,int,int,Value>>("parse error X64instr.I_I0.%s: wrong arity: got %d expected %d (%A)"))), tag, x.Length, ary+1, x);
        }
    }
    /// <summary>
    /// Reads only the "K" member of the operand object, parses it with the injected immediate
    /// parser, and wraps the result in a Lit. Any other members are ignored.
    /// </summary>
    [Serializable]
    internal class LiteralValueParser : FSharpFunc<Value,Literal2>
    {
        public FSharpFunc<Value,Iexpr> ImmediateParser;
        internal LiteralValueParser(FSharpFunc<Value,Iexpr> ImmediateParser) { this.ImmediateParser = ImmediateParser; }
        public override Literal2 Invoke(Value x) 
        {
          return new Literal2(ImmediateParser.Invoke(x["K"]));
        }
    }
    /// <summary>
    /// Vector counterpart of the nullary parsers: it returns the fixed Vzeroall case and leaves
    /// operand checking to NamedVecInstrDispatcher.
    /// </summary>
    [Serializable]
    internal class VzeroallParser : FSharpFunc<Value,NoOperandVectorInstr>
    {
        internal VzeroallParser() { }
        public override NoOperandVectorInstr Invoke(Value x) 
        {
          return NoOperandVectorInstr.Vzeroall;
        }
    }
    [Serializable]
    internal class VzeroupperParser : FSharpFunc<Value,NoOperandVectorInstr>
    {
        internal VzeroupperParser() { }
        public override NoOperandVectorInstr Invoke(Value x) 
        {
          return NoOperandVectorInstr.Vzeroupper;
        }
    }
    /// <summary>
    /// Same role as ParseErrorThrower17 for the I_V0 table. A separate class exists because its
    /// Invoke must declare the NoOperandVectorInstr return type.
    /// </summary>
    [Serializable]
    internal class VecParseErrorThrower : FSharpFunc<string,NoOperandVectorInstr>
    {
        internal VecParseErrorThrower() { }
        public override NoOperandVectorInstr Invoke(string message) 
        {
          throw new Exception(message);
        }
    }
    /// <summary>
    /// Innermost stage of the I_V0 error chain: forwards the offending Value, printed with %A, to
    /// the inner function.
    /// </summary>
    [Serializable]
    internal class VecArgForwarder : FSharpFunc<Value,NoOperandVectorInstr>
    {
        public FSharpFunc<Value,NoOperandVectorInstr> VecInnerFunc;
        internal VecArgForwarder(FSharpFunc<Value,NoOperandVectorInstr> VecInnerFunc) { this.VecInnerFunc = VecInnerFunc; }
        public override NoOperandVectorInstr Invoke(Value arg) 
        {
          return VecInnerFunc.Invoke(arg);
        }
    }
    /// <summary>
    /// Takes the expected count and wraps the remaining step in VecArgForwarder.
    /// </summary>
    [Serializable]
    internal class VecIntArgForwarder : FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>>
    {
        public FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>> VecInnerIntFunc;
        internal VecIntArgForwarder(FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>> VecInnerIntFunc) { this.VecInnerIntFunc = VecInnerIntFunc; }
        public override FSharpFunc<Value,NoOperandVectorInstr> Invoke(int arg) 
        {
          return new VecArgForwarder(VecInnerIntFunc.Invoke(arg));
        }
    }
    /// <summary>
    /// Takes the received length of x and wraps the next step in VecIntArgForwarder.
    /// </summary>
    [Serializable]
    internal class VecTwoIntArgForwarder : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>>>
    {
        public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>>> VecInnerTwoIntFunc;
        internal VecTwoIntArgForwarder(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>>> VecInnerTwoIntFunc) { this.VecInnerTwoIntFunc = VecInnerTwoIntFunc; }
        public override FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>> Invoke(int arg) 
        {
          return new VecIntArgForwarder(VecInnerTwoIntFunc.Invoke(arg));
        }
    }
    /// <summary>
    /// Takes the case name and starts the I_V0 chain. The stages mirror the I_I0 forwarders one for
    /// one and differ only in their result type.
    /// </summary>
    [Serializable]
    internal class VecStringArgForwarder : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>>>>
    {
        public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>>>> VecInnerStringFunc;
        internal VecStringArgForwarder(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>>>> VecInnerStringFunc) { this.VecInnerStringFunc = VecInnerStringFunc; }
        public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>>> Invoke(string arg) 
        {
          return new VecTwoIntArgForwarder(VecInnerStringFunc.Invoke(arg));
        }
    }
    /// <summary>
    /// Applies the same lookup and arity rule as NamedInstrDispatcher, but builds I_V0 cases from
    /// its own table.
    /// </summary>
    [Serializable]
    internal class NamedVecInstrDispatcher : FSharpFunc<Value,NoOperandVectorInstr>
    {
        public Dictionary<string,Tuple<int,FSharpFunc<Value,NoOperandVectorInstr>>> CaseTable;
        internal NamedVecInstrDispatcher(Dictionary<string,Tuple<int,FSharpFunc<Value,NoOperandVectorInstr>>> CaseTable) { this.CaseTable = CaseTable; }
        public override NoOperandVectorInstr Invoke(Value x) 
        {
          // Either a bare string or the first array element names the case. An unregistered name
          // throws KeyNotFoundException on the next line.
          var tag = String_of_Value(x.IsString?x:x[0]);
          var p = CaseTable[tag];
          var ary = p.Item1;
          var fn = p.Item2;
          // The message is prefixed X64instr.I_V0, so a failure shows which table rejected the
          // input. For example, ["Vzeroall", 5] against arity 0 reports got 2 expected 1.
          return x.IsString && ary==0 || x.Length==ary+1?fn.Invoke(x):FSharpFunc<string,int>.InvokeFast<int,Value,NoOperandVectorInstr>(new VecStringArgForwarder(PrintfModule.PrintFormatToStringThen<NoOperandVectorInstr,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>>>>>(new VecParseErrorThrower(), new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,NoOperandVectorInstr>>>>,Unit,string,NoOperandVectorInstr,Tuple<string,int,int,Value>>("parse error X64instr.I_V0.%s: wrong arity: got %d expected %d (%A)"))), tag, x.Length, ary+1, x);
        }
    }
    /// <summary>
    /// Branch parsers return the bare I_C case. No target or other operand is read from x here, so
    /// any operand data has to be handled by whatever consumes these parsers.
    /// </summary>
    [Serializable]
    internal class CallqParser : FSharpFunc<Value,BranchInstr>
    {
        internal CallqParser() { }
        public override BranchInstr Invoke(Value x) 
        {
          return BranchInstr.Callq;
        }
    }
    [Serializable]
    internal class JmpParser : FSharpFunc<Value,BranchInstr>
    {
        internal JmpParser() { }
        public override BranchInstr Invoke(Value x) 
        {
          return BranchInstr.Jmp;
        }
    }
    [Serializable]
    internal class JaParser : FSharpFunc<Value,BranchInstr>
    {
        internal JaParser() { }
        public override BranchInstr Invoke(Value x) 
        {
          return BranchInstr.Ja;
        }
    }
    [Serializable]
    internal class JcParser : FSharpFunc<Value,BranchInstr>
    {
        internal JcParser() { }
        public override BranchInstr Invoke(Value x) 
        {
          return BranchInstr.Jc;
        }
    }
    [Serializable]
    internal class JecxzParser : FSharpFunc<Value,BranchInstr>
    {
        internal JecxzParser() { }
        public override BranchInstr Invoke(Value x) 
        {
          return BranchInstr.Jecxz;
        }
    }
    [Serializable]
    internal class JgParser : FSharpFunc<Value,BranchInstr>
    {
        internal JgParser() { }
        public override BranchInstr Invoke(Value x) 
        {
          return BranchInstr.Jg;
        }
    }
    [Serializable]
    internal class JlParser : FSharpFunc<Value,BranchInstr>
    {
        internal JlParser() { }
        public override BranchInstr Invoke(Value x) 
        {
          return BranchInstr.Jl;
        }
    }
    [Serializable]
    internal class JnaParser : FSharpFunc<Value,BranchInstr>
    {
        internal JnaParser() { }
        public override BranchInstr Invoke(Value x) 
        {
          return BranchInstr.Jna;
        }
    }
    /// <summary>
    /// Like every branch parser in this group, it never dereferences x, so it returns Jnc even for
    /// a null or malformed Value.
    /// </summary>
    [Serializable]
    internal class JncParser : FSharpFunc<Value,BranchInstr>
    {
        internal JncParser() { }
        public override BranchInstr Invoke(Value x) 
        {
          return BranchInstr.Jnc;
        }
    }
}
