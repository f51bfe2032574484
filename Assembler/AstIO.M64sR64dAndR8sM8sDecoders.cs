/*
 * Turns JSON values into x64 instruction cases for three operand groups: a 32-bit memory source
 * with a 64-bit register destination, a 64-bit memory source with a 64-bit register destination,
 * and 8-bit register and memory sources. An arity checker reads the case name from the JSON value,
 * which is either a bare string or element 0 of an array. It looks that name up in a dictionary of
 * (arity, constructor) pairs and calls the constructor only when the value's length matches. On a
 * mismatch it builds an error message with F# printf, feeding the name, the actual length, the
 * expected length and the value through a chain of wrappers. Each wrapper takes one of those
 * arguments, and the last step passes the message to a continuation that throws. Separate argument
 * parsers read the "S" and "D" fields into a source/destination pair.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

using static X64instr;
using Value = DataFormats.JSON.Value;
using Literal2 = X64instr.Lit;
using M32SourceR64DestInstr = X64instr.I_M32sR64d;
using M64SourceR64DestInstr = X64instr.I_M64sR64d;
using Mem64 = X64instr.M64;
using MemOperand32 = X64instr.M32;
using OpcodeR8M8 = X64instr.I_R8sM8s;
using Reg64 = X64instr.R64;

public static partial class AstIO {
  internal sealed partial class ClosureLevel4M32R64 : FSharpFunc<Value,M32SourceR64DestInstr> {
    /// <summary>
    /// Last link of the error-formatting chain for the 32-bit memory group: it passes the offending
    /// JSON value to Inner, which finishes the formatted message and hands it to the throwing
    /// continuation.
    /// </summary>
    public override M32SourceR64DestInstr Invoke(Value value) {
      return Inner.Invoke(value);
    }
  }

  [System.Serializable]
  internal sealed class M32sR64dPartialInt : FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>> {
    /// <summary>
    /// Curried function that still expects the expected-arity integer and then the JSON value.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>> Target;
    internal M32sR64dPartialInt(FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>> target) {
      this.Target = target;
    }
    /// <summary>
    /// Applies the integer to the wrapped function and wraps the result, so the next call, with the
    /// JSON value, also goes through this group's chain.
    /// </summary>
    public override FSharpFunc<Value,M32SourceR64DestInstr> Invoke(int arg) {
      FSharpFunc<Value,M32SourceR64DestInstr> next = this.Target.Invoke(arg);
      return new ClosureLevel4M32R64(next);
    }
  }

  [System.Serializable]
  internal sealed class M32sR64dPartialIntPair : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>>> {
    /// <summary>
    /// Curried function that still expects the actual length, the expected arity and the JSON
    /// value, in that order.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>>> Target;
    internal M32sR64dPartialIntPair(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>>> target) {
      this.Target = target;
    }
    /// <summary>
    /// Consumes the actual length ("got %d") and returns a wrapper that waits for the expected
    /// count.
    /// </summary>
    public override FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>> Invoke(int arg) {
      FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>> next = this.Target.Invoke(arg);
      return new M32sR64dPartialInt(next);
    }
  }

  [System.Serializable]
  internal sealed class M32sR64dPartialString : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>>>> {
    /// <summary>
    /// Printf formatter holding the message with its four holes, %s, %d, %d and %A, still to fill.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>>>> Target;
    internal M32sR64dPartialString(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>>>> target) {
      this.Target = target;
    }
    /// <summary>
    /// Fills %s with the case name, then hands on to the wrapper that takes both integers.
    /// </summary>
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>>> Invoke(string arg) {
      FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>>> next = this.Target.Invoke(arg);
      return new M32sR64dPartialIntPair(next);
    }
  }

  [System.Serializable]
  internal sealed class M32sR64dArityChecker : FSharpFunc<Value,M32SourceR64DestInstr> {
    /// <summary>
    /// Maps each case name of the 32-bit memory to 64-bit register group to its argument count and
    /// to the function that builds that case from the full JSON value.
    /// </summary>
    public Dictionary<string,Tuple<int,FSharpFunc<Value,M32SourceR64DestInstr>>> M210_UCdict;
    internal M32sR64dArityChecker(Dictionary<string,Tuple<int,FSharpFunc<Value,M32SourceR64DestInstr>>> M210_UCdict) {
      this.M210_UCdict = M210_UCdict;
    }
    public override M32SourceR64DestInstr Invoke(Value x) {
      // A bare JSON string stands for a case with no arguments, so the string itself is the tag;
      // any other value is read as an array whose element 0 holds the name.
      Value tag = x.IsString ? x : x[0];
      string name = DataFormats.JSON.String_of_Value(tag);
      // The dictionary indexer throws KeyNotFoundException for a name that has no entry, before
      // any arity check runs.
      Tuple<int,FSharpFunc<Value,M32SourceR64DestInstr>> entry = M210_UCdict[name];
      int arity = entry.Item1;
      FSharpFunc<Value,M32SourceR64DestInstr> ctor = entry.Item2;
      // The length counts the tag as well as the arguments, so a one-argument case needs an array
      // of length 2, and a no-argument case is accepted either as a bare string or as a
      // one-element array.
      bool arityMatches = (x.IsString && arity == 0) || x.Length == arity + 1;
      if (arityMatches) {
        // The constructor gets the whole value, tag included, so it reads its arguments from index
        // 1 onward.
        return ctor.Invoke(x);
      }
      // The throwing continuation receives the finished message text; the format's holes are the
      // name, the actual length, the expected length and the value printed with %A.
      FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>>>> formatter = PrintfModule.PrintFormatToStringThen<M32SourceR64DestInstr,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>>>>>(new ThrowParseErrorR64M32(), new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M32SourceR64DestInstr>>>>,Unit,string,M32SourceR64DestInstr,Tuple<string,int,int,Value>>("parse error X64instr.I_M32sR64d.%s: wrong arity: got %d expected %d (%A)"));
      // InvokeFast applies the four arguments in one call. Example: a one-argument case given as a
      // three-element array produces "got 3 expected 2" followed by the value.
      return FSharpFunc<string,int>.InvokeFast<int,Value,M32SourceR64DestInstr>(new M32sR64dPartialString(formatter), name, x.Length, arity + 1, x);
    }
  }

  [System.Serializable]
  internal sealed class M32R64ArgsParser : FSharpFunc<Value,Iargs_S_D<MemOperand32,Reg64>> {
    /// <summary>
    /// Parses the "D" field into a 64-bit register.
    /// </summary>
    public FSharpFunc<Value,Reg64> DestParser;
    /// <summary>
    /// Parses the "S" field into a 32-bit memory operand.
    /// </summary>
    public FSharpFunc<Value,MemOperand32> SourceParser;
    internal M32R64ArgsParser(FSharpFunc<Value,Reg64> destParser, FSharpFunc<Value,MemOperand32> sourceParser) {
      this.DestParser = destParser;
      this.SourceParser = sourceParser;
    }
    public override Iargs_S_D<MemOperand32,Reg64> Invoke(Value x) {
      // "S" is parsed before "D", so when both fields are bad the source field's error is the one
      // raised.
      MemOperand32 source = this.SourceParser.Invoke(x["S"]);
      Reg64 dest = this.DestParser.Invoke(x["D"]);
      return new Iargs_S_D<MemOperand32, Reg64>(source, dest);
    }
  }

  /// <summary>
  /// Builds a case that has no arguments: the JSON value is ignored and the same case is always
  /// returned, so the arity checker alone decides whether the input shape is valid.
  /// </summary>
  [System.Serializable]
  internal sealed class CvtsdToSiqParser : FSharpFunc<Value,M64SourceR64DestInstr> {
    internal CvtsdToSiqParser() {}
    public override M64SourceR64DestInstr Invoke(Value x) {
      return M64SourceR64DestInstr.Cvtsd2siq;
    }
  }

  /// <summary>
  /// Has no arguments, so the input is ignored in the same way as the converter above.
  /// </summary>
  [System.Serializable]
  internal sealed class CvttsdToSiqParser : FSharpFunc<Value,M64SourceR64DestInstr> {
    internal CvttsdToSiqParser() {}
    public override M64SourceR64DestInstr Invoke(Value x) {
      return M64SourceR64DestInstr.Cvttsd2siq;
    }
  }

  /// <summary>
  /// Has no arguments and ignores its input.
  /// </summary>
  [System.Serializable]
  internal sealed class CvtssToSiqParser : FSharpFunc<Value,M64SourceR64DestInstr> {
    internal CvtssToSiqParser() {}
    public override M64SourceR64DestInstr Invoke(Value x) {
      return M64SourceR64DestInstr.Cvtss2siq;
    }
  }

  /// <summary>
  /// Has no arguments and ignores its input.
  /// </summary>
  [System.Serializable]
  internal sealed class CvttssToSiqParser : FSharpFunc<Value,M64SourceR64DestInstr> {
    internal CvttssToSiqParser() {}
    public override M64SourceR64DestInstr Invoke(Value x) {
      return M64SourceR64DestInstr.Cvttss2siq;
    }
  }

  /// <summary>
  /// Has no arguments and ignores its input.
  /// </summary>
  [System.Serializable]
  internal sealed class BsfqParser : FSharpFunc<Value,M64SourceR64DestInstr> {
    internal BsfqParser() {}
    public override M64SourceR64DestInstr Invoke(Value x) {
      return M64SourceR64DestInstr.Bsfq;
    }
  }

  /// <summary>
  /// Has no arguments and ignores its input.
  /// </summary>
  [System.Serializable]
  internal sealed class BsrqParser : FSharpFunc<Value,M64SourceR64DestInstr> {
    internal BsrqParser() {}
    public override M64SourceR64DestInstr Invoke(Value x) {
      return M64SourceR64DestInstr.Bsrq;
    }
  }

  /// <summary>
  /// Builds the one-argument multiply case; it expects the array form [name, {"K": ...}], which
  /// matches an arity of 1, so length 2.
  /// </summary>
  [System.Serializable]
  internal sealed class ImulqParser3 : FSharpFunc<Value,M64SourceR64DestInstr> {
    /// <summary>
    /// Turns the JSON under "K" into an expression, which is then wrapped as a literal operand.
    /// </summary>
    public FSharpFunc<Value,Iexpr> LiteralParser;
    internal ImulqParser3(FSharpFunc<Value,Iexpr> literalParser) {
      this.LiteralParser = literalParser;
    }
    public override M64SourceR64DestInstr Invoke(Value x) {
      // Element 1 is the single argument object; element 0 is the tag the arity checker has
      // already read.
      Value operand = x[1];
      // A missing "K" field or a badly formed expression fails here, inside LiteralParser, rather
      // than in the arity check.
      Literal2 literal = new Literal2(this.LiteralParser.Invoke(operand["K"]));
      return M64SourceR64DestInstr.NewImulq(literal);
    }
  }

  /// <summary>
  /// Has no arguments and ignores its input.
  /// </summary>
  [System.Serializable]
  internal sealed class LzcntqParser : FSharpFunc<Value,M64SourceR64DestInstr> {
    internal LzcntqParser() {}
    public override M64SourceR64DestInstr Invoke(Value x) {
      return M64SourceR64DestInstr.Lzcntq;
    }
  }

  /// <summary>
  /// Has no arguments and ignores its input.
  /// </summary>
  [System.Serializable]
  internal sealed class MovqParser : FSharpFunc<Value,M64SourceR64DestInstr> {
    internal MovqParser() {}
    public override M64SourceR64DestInstr Invoke(Value x) {
      return M64SourceR64DestInstr.Movq;
    }
  }

  /// <summary>
  /// Has no arguments and ignores its input.
  /// </summary>
  [System.Serializable]
  internal sealed class MovbeqParser : FSharpFunc<Value,M64SourceR64DestInstr> {
    internal MovbeqParser() {}
    public override M64SourceR64DestInstr Invoke(Value x) {
      return M64SourceR64DestInstr.Movbeq;
    }
  }

  /// <summary>
  /// Has no arguments and ignores its input.
  /// </summary>
  [System.Serializable]
  internal sealed class PopcntqParser : FSharpFunc<Value,M64SourceR64DestInstr> {
    internal PopcntqParser() {}
    public override M64SourceR64DestInstr Invoke(Value x) {
      return M64SourceR64DestInstr.Popcntq;
    }
  }

  /// <summary>
  /// Continuation for printf in the 64-bit memory group: it receives the formatted arity message
  /// and always throws, so its declared return type only satisfies the signature.
  /// </summary>
  [System.Serializable]
  internal sealed class ThrowMessageFunc : FSharpFunc<string,M64SourceR64DestInstr> {
    internal ThrowMessageFunc() {}
    public override M64SourceR64DestInstr Invoke(string message) {
      throw new System.Exception(message);
    }
  }

  [System.Serializable]
  internal sealed class M64sR64dForwarder : FSharpFunc<Value,M64SourceR64DestInstr> {
    /// <summary>
    /// Function waiting for the JSON value, the last argument of the formatted message.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<Value,M64SourceR64DestInstr> Target;
    internal M64sR64dForwarder(FSharpFunc<Value,M64SourceR64DestInstr> target) {
      this.Target = target;
    }
    /// <summary>
    /// Passes the value straight through, so formatting and the throw happen inside Target.
    /// </summary>
    public override M64SourceR64DestInstr Invoke(Value value) {
      return this.Target.Invoke(value);
    }
  }

  [System.Serializable]
  internal sealed class M64sR64dPartialInt : FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>> {
    /// <summary>
    /// Still expects the expected-arity integer, then the value.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>> Target;
    internal M64sR64dPartialInt(FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>> target) {
      this.Target = target;
    }
    /// <summary>
    /// Applies the expected count and wraps the remainder in the forwarder.
    /// </summary>
    public override FSharpFunc<Value,M64SourceR64DestInstr> Invoke(int arg) {
      FSharpFunc<Value,M64SourceR64DestInstr> next = this.Target.Invoke(arg);
      return new M64sR64dForwarder(next);
    }
  }

  [System.Serializable]
  internal sealed class M64sR64dPartialIntPair : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>>> {
    /// <summary>
    /// Still expects the actual length, the expected count and the value.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>>> Target;
    internal M64sR64dPartialIntPair(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>>> target) {
      this.Target = target;
    }
    /// <summary>
    /// Applies the actual length and wraps the remainder so it waits for the expected count.
    /// </summary>
    public override FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>> Invoke(int arg) {
      FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>> next = this.Target.Invoke(arg);
      return new M64sR64dPartialInt(next);
    }
  }

  [System.Serializable]
  internal sealed class M64sR64dPartialString : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>>>> {
    /// <summary>
    /// Holds the formatter before the case name has been supplied.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>>>> Target;
    internal M64sR64dPartialString(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>>>> target) {
      this.Target = target;
    }
    /// <summary>
    /// Applies the case name, the first hole in the message.
    /// </summary>
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>>> Invoke(string arg) {
      FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>>> next = this.Target.Invoke(arg);
      return new M64sR64dPartialIntPair(next);
    }
  }

  [System.Serializable]
  internal sealed class M64sR64dArityChecker : FSharpFunc<Value,M64SourceR64DestInstr> {
    /// <summary>
    /// Maps each name of the 64-bit memory to 64-bit register group to its arity and constructor,
    /// with the same shape and lookup rules as the 32-bit group.
    /// </summary>
    public Dictionary<string,Tuple<int,FSharpFunc<Value,M64SourceR64DestInstr>>> M212_UCdict;
    internal M64sR64dArityChecker(Dictionary<string,Tuple<int,FSharpFunc<Value,M64SourceR64DestInstr>>> M212_UCdict) {
      this.M212_UCdict = M212_UCdict;
    }
    public override M64SourceR64DestInstr Invoke(Value x) {
      // A bare string names a case with no arguments; otherwise element 0 of the array is the tag.
      Value tag = x.IsString ? x : x[0];
      string name = DataFormats.JSON.String_of_Value(tag);
      // A name missing from the dictionary throws KeyNotFoundException here.
      Tuple<int,FSharpFunc<Value,M64SourceR64DestInstr>> entry = M212_UCdict[name];
      int arity = entry.Item1;
      FSharpFunc<Value,M64SourceR64DestInstr> ctor = entry.Item2;
      // Example: the multiply case has arity 1, so ["Imulq", {...}] with length 2 passes; a bare
      // string naming a no-argument case also passes.
      bool arityMatches = (x.IsString && arity == 0) || x.Length == arity + 1;
      if (arityMatches) {
        return ctor.Invoke(x);
      }
      // ThrowMessageFunc receives the message and throws System.Exception with it as the text.
      FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>>>> formatter = PrintfModule.PrintFormatToStringThen<M64SourceR64DestInstr,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>>>>>(new ThrowMessageFunc(), new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,M64SourceR64DestInstr>>>>,Unit,string,M64SourceR64DestInstr,Tuple<string,int,int,Value>>("parse error X64instr.I_M64sR64d.%s: wrong arity: got %d expected %d (%A)"));
      // For the multiply case given as a three-element array, the message reads "wrong arity: got
      // 3 expected 2" followed by the value.
      return FSharpFunc<string,int>.InvokeFast<int,Value,M64SourceR64DestInstr>(new M64sR64dPartialString(formatter), name, x.Length, arity + 1, x);
    }
  }

  [System.Serializable]
  internal sealed class M64R64ArgsParser2 : FSharpFunc<Value,Iargs_S_D<Mem64,Reg64>> {
    /// <summary>
    /// Parses the "D" field into a 64-bit register.
    /// </summary>
    public FSharpFunc<Value,Reg64> DestParser;
    /// <summary>
    /// Parses the "S" field into a 64-bit memory operand.
    /// </summary>
    public FSharpFunc<Value,Mem64> SourceParser;
    internal M64R64ArgsParser2(FSharpFunc<Value,Reg64> destParser, FSharpFunc<Value,Mem64> sourceParser) {
      this.DestParser = destParser;
      this.SourceParser = sourceParser;
    }
    public override Iargs_S_D<Mem64,Reg64> Invoke(Value x) {
      // The source is parsed first, so its errors surface before any error in the destination
      // field.
      Mem64 source = this.SourceParser.Invoke(x["S"]);
      Reg64 dest = this.DestParser.Invoke(x["D"]);
      return new Iargs_S_D<Mem64, Reg64>(source, dest);
    }
  }

  /// <summary>
  /// Builds a byte-sized compare case with no arguments; it ignores the JSON value.
  /// </summary>
  [System.Serializable]
  internal sealed class CmpbParser2 : FSharpFunc<Value,OpcodeR8M8> {
    internal CmpbParser2() {}
    public override OpcodeR8M8 Invoke(Value x) {
      return OpcodeR8M8.Cmpb;
    }
  }

  /// <summary>
  /// Builds a byte-sized test case with no arguments; it ignores the JSON value.
  /// </summary>
  [System.Serializable]
  internal sealed class TestbParser2 : FSharpFunc<Value,OpcodeR8M8> {
    internal TestbParser2() {}
    public override OpcodeR8M8 Invoke(Value x) {
      return OpcodeR8M8.Testb;
    }
  }

  /// <summary>
  /// Continuation for printf in the 8-bit group: it throws System.Exception with the formatted
  /// message and never returns.
  /// </summary>
  [System.Serializable]
  internal sealed class ThrowMessageFuncR8 : FSharpFunc<string,OpcodeR8M8> {
    internal ThrowMessageFuncR8() {}
    public override OpcodeR8M8 Invoke(string message) {
      throw new System.Exception(message);
    }
  }

  [System.Serializable]
  internal sealed class R8sM8sForwarder : FSharpFunc<Value,OpcodeR8M8> {
    /// <summary>
    /// Function waiting for the JSON value that completes the 8-bit group's error message.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<Value,OpcodeR8M8> Target;
    internal R8sM8sForwarder(FSharpFunc<Value,OpcodeR8M8> target) {
      this.Target = target;
    }
    /// <summary>
    /// Passes the value to Target, which finishes the message and raises the exception.
    /// </summary>
    public override OpcodeR8M8 Invoke(Value value) {
      return this.Target.Invoke(value);
    }
  }

  [System.Serializable]
  internal sealed class R8sM8sPartialInt : FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>> {
    /// <summary>
    /// Still expects the expected-arity integer, then the value.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>> Target;
    internal R8sM8sPartialInt(FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>> target) {
      this.Target = target;
    }
    /// <summary>
    /// Applies the expected count and wraps what remains in the 8-bit forwarder.
    /// </summary>
    public override FSharpFunc<Value,OpcodeR8M8> Invoke(int arg) {
      FSharpFunc<Value,OpcodeR8M8> next = this.Target.Invoke(arg);
      return new R8sM8sForwarder(next);
    }
  }

  [System.Serializable]
  internal sealed class R8sM8sPartialIntPair : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>>> {
    /// <summary>
    /// Still expects the actual length, the expected count and the value.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>>> Target;
    internal R8sM8sPartialIntPair(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>>> target) {
      this.Target = target;
    }
    /// <summary>
    /// Applies the actual length, then waits for the expected count.
    /// </summary>
    public override FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>> Invoke(int arg) {
      FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>> next = this.Target.Invoke(arg);
      return new R8sM8sPartialInt(next);
    }
  }

  [System.Serializable]
  internal sealed class R8sM8sPartialString : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>>>> {
    /// <summary>
    /// Holds the 8-bit group's formatter before the case name is supplied.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>>>> Target;
    internal R8sM8sPartialString(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>>>> target) {
      this.Target = target;
    }
    /// <summary>
    /// Applies the case name and passes the rest of the chain on to the two-integer wrapper.
    /// </summary>
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>>> Invoke(string arg) {
      FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value,OpcodeR8M8>>> next = this.Target.Invoke(arg);
      return new R8sM8sPartialIntPair(next);
    }
  }

  [System.Serializable]
  internal sealed partial class Opcode8Parser : FSharpFunc<Value,OpcodeR8M8> {
    /// <summary>
    /// Lookup table of the 8-bit register and 8-bit memory group, keyed by case name, with an
    /// argument count and a constructor in each entry, the same shape as the other two groups.
    /// </summary>
    public Dictionary<string,Tuple<int,FSharpFunc<Value,OpcodeR8M8>>> M214_UCdict;
    internal Opcode8Parser(Dictionary<string,Tuple<int,FSharpFunc<Value,OpcodeR8M8>>> M214_UCdict) {
      this.M214_UCdict = M214_UCdict;
    }
  }

}
