/*
 * Decodes JSON values into x64 instruction cases whose operand is a memory destination of 32, 64
 * or 128 bits. A dispatcher takes the tag string from a value, which is either the bare string or
 * element 0 of an array. It looks the tag up in a dictionary of (arity, parser) pairs, checks the
 * element count and hands the whole value to that parser. Case parsers either return a fixed
 * nullary case or read element 1's "K" field through an injected expression parser and wrap the
 * result in a Lit. An arity mismatch is formatted by an F# printf continuation and thrown, with
 * small wrapper classes adapting the curried formatter.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Value = DataFormats.JSON.Value;

public static partial class AstIO {
  internal partial class I32TaggedValueDecoder: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M32ds> {
    /// <summary>
    /// Decodes one tagged 32-bit-destination instruction. M49_UCdict must hold every tag the input
    /// can carry, because an unknown tag makes the Dictionary indexer throw KeyNotFoundException
    /// before any arity check runs.
    /// </summary>
    public override X64instr.I_M32ds Invoke(Value x) {
      Value tagValue;
      // A bare JSON string is its own tag; any other value is indexed as an array with the tag at
      // position 0.
      if (x.IsString) {
        tagValue = x;
      } else {
        tagValue = x[0];
      }
      string name= DataFormats.JSON.String_of_Value(tagValue);
      Tuple<int, FSharpFunc<Value, X64instr.I_M32ds>> entry= this.M49_UCdict[name];
      int arity= entry.Item1;
      FSharpFunc<Value, X64instr.I_M32ds> parser= entry.Item2;
      bool nullaryString;
      // Only a bare string whose entry has arity 0 skips the length check, so a nullary case may
      // be written as just its name.
      if (x.IsString) {
        nullaryString = arity == 0;
      } else {
        nullaryString = false;
      }
      bool arityMatches;
      if (nullaryString) {
        arityMatches = true;
      } else {
        // The tag counts as one element. An entry with arity 1 needs exactly two elements, a tag
        // and one operand: Length 2 equals 1 + 1 and passes, while Length 3 fails.
        arityMatches = (x.Length == (arity + 1));
      }
      if (arityMatches) {
        // The parser receives the whole value with the tag still in it, so it reads its operands
        // starting at index 1.
        return parser.Invoke(x);
      } else {
        // PrintFormatToStringThen builds a curried formatter that takes the name, the actual
        // count, the expected count and the value. Once all four are applied, the finished message
        // is passed to I32ParseFailure, and that continuation's result becomes the return value.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32ds>>>> formatter= Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_M32ds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32ds>>>>>(new AstIO.I32ParseFailure(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M32ds>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_M32ds, Tuple<string, int, int, Value>>("parse error X64instr.I_M32ds.%s: wrong arity: got %d expected %d (%A)"));
        // InvokeFast applies all four arguments in one call. For example, a two-element array
        // whose entry has arity 0 reports "got 2 expected 1".
        return FSharpFunc<string, int>.InvokeFast<int, Value, X64instr.I_M32ds>(new AstIO.I32StringIntIntValueFunc(formatter), name, x.Length, (arity + 1), x);
      }
    }
  }
  /// <summary>
  /// Builds a DS argument record by running the injected 32-bit memory operand parser on the
  /// object's "DS" field; no other field is read.
  /// </summary>
  internal class DsArgs32Parser: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.Iargs_DS<X64instr.M32>> {
    public FSharpFunc<Value, X64instr.M32> OperandParser32;
    internal DsArgs32Parser(FSharpFunc<Value, X64instr.M32> OperandParser32) {
      this.OperandParser32 = OperandParser32;
    }
    public override X64instr.Iargs_DS<X64instr.M32> Invoke(Value x) {
      return new X64instr.Iargs_DS<X64instr.M32>(this.OperandParser32.Invoke(x["DS"]));
    }
  }
  /// <summary>
  /// Parses the operand form of Adcq. Element 1 of the tagged array must be an object with a "K"
  /// field, which the injected expression parser turns into an Iexpr wrapped as a literal. The tag
  /// at element 0 is not read, because the dispatcher has already chosen this parser.
  /// </summary>
  internal class AdcqParser4: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal AdcqParser4(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewAdcq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Same shape as AdcqParser4: the "K" field of element 1 becomes the Lit operand of the Addq
  /// case.
  /// </summary>
  internal class AddqParser4: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal AddqParser4(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewAddq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Reads element 1's "K" field as an expression and builds Andq with it as a literal.
  /// </summary>
  internal class AndqParser4: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal AndqParser4(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewAndq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Reads element 1's "K" field as an expression and builds Btcq with it as a literal.
  /// </summary>
  internal class BtcqParser4: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal BtcqParser4(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewBtcq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Reads element 1's "K" field as an expression and builds Btrq with it as a literal.
  /// </summary>
  internal class BtrqParser4: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal BtrqParser4(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewBtrq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Reads element 1's "K" field as an expression and builds Btsq with it as a literal.
  /// </summary>
  internal class BtsqParser4: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal BtsqParser4(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewBtsq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Ignores its input and returns the nullary Cmpxchg8b case, so the dispatcher's arity check is
  /// the only validation applied.
  /// </summary>
  internal class Cmpxchg8bParser: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    internal Cmpxchg8bParser() {
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      return X64instr.I_M64ds.Cmpxchg8b;
    }
  }
  /// <summary>
  /// Ignores its input and returns the nullary Decq case.
  /// </summary>
  internal class DecqParser2: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    internal DecqParser2() {
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      return X64instr.I_M64ds.Decq;
    }
  }
  /// <summary>
  /// Ignores its input and returns the nullary Incq case.
  /// </summary>
  internal class IncqParser2: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    internal IncqParser2() {
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      return X64instr.I_M64ds.Incq;
    }
  }
  /// <summary>
  /// Ignores its input and returns the nullary Negq case.
  /// </summary>
  internal class NegqParser2: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    internal NegqParser2() {
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      return X64instr.I_M64ds.Negq;
    }
  }
  /// <summary>
  /// Ignores its input and returns the nullary Notq case.
  /// </summary>
  internal class NotqParser2: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    internal NotqParser2() {
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      return X64instr.I_M64ds.Notq;
    }
  }
  /// <summary>
  /// Reads element 1's "K" field as an expression and builds Orq with it as a literal.
  /// </summary>
  internal class OrqParser4: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal OrqParser4(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewOrq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Rotate-through-carry form: element 1's "K" field, parsed as an expression, becomes the literal
  /// operand of Rclq.
  /// </summary>
  internal class RclqParser3: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal RclqParser3(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewRclq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Element 1's "K" field, parsed as an expression, becomes the literal operand of Rcrq.
  /// </summary>
  internal class RcrqParser3: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal RcrqParser3(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewRcrq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Element 1's "K" field, parsed as an expression, becomes the literal operand of Rolq.
  /// </summary>
  internal class RolqParser3: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal RolqParser3(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewRolq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Element 1's "K" field, parsed as an expression, becomes the literal operand of Rorq.
  /// </summary>
  internal class RorqParser3: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal RorqParser3(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewRorq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Element 1's "K" field, parsed as an expression, becomes the literal operand of Sarq.
  /// </summary>
  internal class SarqParser3: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal SarqParser3(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewSarq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Element 1's "K" field, parsed as an expression, becomes the literal operand of Sbbq.
  /// </summary>
  internal class SbbqParser4: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal SbbqParser4(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewSbbq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Element 1's "K" field, parsed as an expression, becomes the literal operand of Shlq.
  /// </summary>
  internal class ShlqParser3: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal ShlqParser3(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewShlq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Element 1's "K" field, parsed as an expression, becomes the literal operand of Shrq.
  /// </summary>
  internal class ShrqParser3: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal ShrqParser3(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewShrq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Element 1's "K" field, parsed as an expression, becomes the literal operand of Subq.
  /// </summary>
  internal class SubqParser4: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal SubqParser4(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewSubq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Element 1's "K" field, parsed as an expression, becomes the literal operand of Xorq.
  /// </summary>
  internal class XorqParser4: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;
    internal XorqParser4(FSharpFunc<Value, X64instr.Iexpr> ExprParser) {
      this.ExprParser = ExprParser;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value operand= x[1];
      return X64instr.I_M64ds.NewXorq(new X64instr.Lit(this.ExprParser.Invoke(operand["K"])));
    }
  }
  /// <summary>
  /// Continuation for the 64-bit arity error. It receives the fully formatted message and always
  /// throws a plain Exception carrying it, so the declared return type is never produced.
  /// </summary>
  internal class ArityErrorThrower4: Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_M64ds> {
    internal ArityErrorThrower4() {
    }
    public override X64instr.I_M64ds Invoke(string message) {
      throw new Exception(message);
    }
  }
  /// <summary>
  /// Last link of the curried formatter chain. It forwards the offending Value to the captured
  /// function, which completes the message and invokes the thrower.
  /// </summary>
  internal class WrappedParser2: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    public FSharpFunc<Value, X64instr.I_M64ds> Captured;
    internal WrappedParser2(FSharpFunc<Value, X64instr.I_M64ds> captured) {
      this.Captured = captured;
    }
    public override X64instr.I_M64ds Invoke(Value arg40) {
      return this.Captured.Invoke(arg40);
    }
  }
  /// <summary>
  /// Takes the expected element count and wraps the function that remains in WrappedParser2,
  /// keeping the chain's types aligned.
  /// </summary>
  internal class CurriedCapture1: Microsoft.FSharp.Core.FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>> {
    public FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>> Captured;
    internal CurriedCapture1(FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>> captured) {
      this.Captured = captured;
    }
    public override FSharpFunc<Value, X64instr.I_M64ds> Invoke(int arg30) {
      return new AstIO.WrappedParser2(this.Captured.Invoke(arg30));
    }
  }
  /// <summary>
  /// Takes the actual element count and wraps the function that remains in CurriedCapture1.
  /// </summary>
  internal class CurriedCapture2: Microsoft.FSharp.Core.FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>>> {
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>>> Captured;
    internal CurriedCapture2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>>> captured) {
      this.Captured = captured;
    }
    public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>> Invoke(int arg20) {
      return new AstIO.CurriedCapture1(this.Captured.Invoke(arg20));
    }
  }
  /// <summary>
  /// Entry of the chain: it takes the tag name and wraps the function that remains in
  /// CurriedCapture2. Each layer only delegates and adds no behaviour of its own.
  /// </summary>
  internal class CurriedCapture3: Microsoft.FSharp.Core.FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>>>> {
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>>>> Captured;
    internal CurriedCapture3(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>>>> captured) {
      this.Captured = captured;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>>> Invoke(string arg10) {
      return new AstIO.CurriedCapture2(this.Captured.Invoke(arg10));
    }
  }
  /// <summary>
  /// Dispatcher for 64-bit destination instructions. It follows the 32-bit decoder step for step
  /// but reads M51_UCdict and fails through ArityErrorThrower4.
  /// </summary>
  internal class OpcodeDispatcher64: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M64ds> {
    /// <summary>
    /// Maps each tag to a pair: the number of operands after the tag, and a parser that receives
    /// the whole tagged value.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_M64ds>>> M51_UCdict;
    internal OpcodeDispatcher64(Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_M64ds>>> M51_UCdict) {
      this.M51_UCdict = M51_UCdict;
    }
    public override X64instr.I_M64ds Invoke(Value x) {
      Value tagValue;
      // Same tag rule as the 32-bit decoder: a bare string is the tag, otherwise element 0 is.
      if (x.IsString) {
        tagValue = x;
      } else {
        tagValue = x[0];
      }
      string name= DataFormats.JSON.String_of_Value(tagValue);
      Tuple<int, FSharpFunc<Value, X64instr.I_M64ds>> entry= this.M51_UCdict[name];
      int arity= entry.Item1;
      FSharpFunc<Value, X64instr.I_M64ds> parser= entry.Item2;
      bool nullaryString;
      if (x.IsString) {
        // Only a bare string mapped to arity 0 is accepted without comparing lengths.
        nullaryString = arity == 0;
      } else {
        nullaryString = false;
      }
      bool arityMatches;
      if (nullaryString) {
        arityMatches = true;
      } else {
        // The extra 1 counts the tag. Shift entries such as Shlq read only index 1, so they need
        // arity 1 to match a two-element array.
        arityMatches = (x.Length == (arity + 1));
      }
      if (arityMatches) {
        return parser.Invoke(x);
      } else {
        // The format string carries four holes (%s, %d, %d, %A), matching the four-level curried
        // function type that the printf module returns here.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>>>> formatter= Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_M64ds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>>>>>(new AstIO.ArityErrorThrower4(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M64ds>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_M64ds, Tuple<string, int, int, Value>>("parse error X64instr.I_M64ds.%s: wrong arity: got %d expected %d (%A)"));
        // The formatter is wrapped in CurriedCapture3 before its four arguments are applied, so
        // each curried step passes through the wrapper classes above before the message reaches
        // ArityErrorThrower4.
        return FSharpFunc<string, int>.InvokeFast<int, Value, X64instr.I_M64ds>(new AstIO.CurriedCapture3(formatter), name, x.Length, (arity + 1), x);
      }
    }
  }
  /// <summary>
  /// Builds a DS argument record from the object's "DS" field using the injected 64-bit memory
  /// operand parser.
  /// </summary>
  internal class DsArgs64Parser: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.Iargs_DS<X64instr.M64>> {
    public FSharpFunc<Value, X64instr.M64> OperandParser64;
    internal DsArgs64Parser(FSharpFunc<Value, X64instr.M64> OperandParser64) {
      this.OperandParser64 = OperandParser64;
    }
    public override X64instr.Iargs_DS<X64instr.M64> Invoke(Value x) {
      return new X64instr.Iargs_DS<X64instr.M64>(this.OperandParser64.Invoke(x["DS"]));
    }
  }
  /// <summary>
  /// Ignores its input and returns the nullary Cmpxchg16b case of the 128-bit destination set.
  /// </summary>
  internal class Cmpxchg16bParser: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M128ds> {
    internal Cmpxchg16bParser() {
    }
    public override X64instr.I_M128ds Invoke(Value x) {
      return X64instr.I_M128ds.Cmpxchg16b;
    }
  }
  /// <summary>
  /// 128-bit counterpart of ArityErrorThrower4: it always throws a plain Exception carrying the
  /// formatted message.
  /// </summary>
  internal class ArityErrorThrower128: Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_M128ds> {
    internal ArityErrorThrower128() {
    }
    public override X64instr.I_M128ds Invoke(string message) {
      throw new Exception(message);
    }
  }
  /// <summary>
  /// Final wrapper of the 128-bit formatter chain; it forwards the offending Value to the captured
  /// function.
  /// </summary>
  internal class WrappedParser128: Microsoft.FSharp.Core.FSharpFunc<Value, X64instr.I_M128ds> {
    public FSharpFunc<Value, X64instr.I_M128ds> Captured;
    internal WrappedParser128(FSharpFunc<Value, X64instr.I_M128ds> captured) {
      this.Captured = captured;
    }
    public override X64instr.I_M128ds Invoke(Value arg40) {
      return this.Captured.Invoke(arg40);
    }
  }
  /// <summary>
  /// Takes the expected count and wraps the function that remains in WrappedParser128.
  /// </summary>
  internal class CurriedCapture128a: Microsoft.FSharp.Core.FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128ds>> {
    public FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128ds>> Captured;
    internal CurriedCapture128a(FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128ds>> captured) {
      this.Captured = captured;
    }
    public override FSharpFunc<Value, X64instr.I_M128ds> Invoke(int arg30) {
      return new AstIO.WrappedParser128(this.Captured.Invoke(arg30));
    }
  }
  /// <summary>
  /// Takes the actual count and wraps the function that remains in CurriedCapture128a, mirroring
  /// CurriedCapture2 for the 128-bit result type.
  /// </summary>
  internal class CurriedCapture128b: Microsoft.FSharp.Core.FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128ds>>> {
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128ds>>> Captured;
    internal CurriedCapture128b(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128ds>>> captured) {
      this.Captured = captured;
    }
    public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_M128ds>> Invoke(int arg20) {
      return new AstIO.CurriedCapture128a(this.Captured.Invoke(arg20));
    }
  }
}
