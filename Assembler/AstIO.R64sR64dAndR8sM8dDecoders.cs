/*
 * Turns parsed JSON values into x64 instruction cases for several operand families: 32-bit to
 * 64-bit registers, 64-bit to 64-bit registers, 8-bit register to 8-bit memory, and parts of
 * 16-bit register to 16-bit memory. A dispatcher reads a tag. The tag is the value itself when
 * that value is a JSON string, or element 0 when it is an array. The dispatcher looks the tag up
 * in a table that pairs it with an expected argument count and a case parser, checks the count,
 * and passes the whole value to that parser. Case parsers either return a fixed case or read
 * operands from later array elements, and the argument decoders build source/destination pairs
 * from the "S" and "D" keys of an object. On an arity mismatch, a curried printf formatter, fed
 * through a chain of one-argument wrappers, builds an error message that a thrower raises.
 */
using System;

public static partial class AstIO {
    internal partial class R32sR64dArityParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sR64d> {
      /// <summary>
      /// Dispatches on the tag through the M116_UCdict member, which returns an (arity, parser)
      /// pair for the tag; everything after the lookup mirrors R64sR64dOpcodeDecoder.Invoke below.
      /// </summary>
      public override X64instr.I_R32sR64d Invoke(DataFormats.JSON.Value x) {
        DataFormats.JSON.Value tagValue;
        // A bare JSON string is taken as its own tag with no arguments; any other value is treated
        // as an array whose element 0 is the tag and whose later elements are the arguments.
        if (x.IsString) {
          tagValue = x;
        } else {
          tagValue = x[0];
        }
        string tag = DataFormats.JSON.String_of_Value(tagValue);
        // Each entry pairs the number of arguments the case takes with the parser that builds the
        // case from the whole value, tag included.
        System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sR64d>> entry = M116_UCdict[tag];
        int arity = entry.Item1;
        Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sR64d> parser = entry.Item2;
        bool isNullary;
        // Only a string whose case has arity 0 skips the length check; a string naming a case that
        // needs arguments still goes through the length comparison below.
        if (x.IsString) {
          isNullary = arity == 0;
        } else {
          isNullary = false;
        }
        bool arityMatches;
        if (isNullary) {
          arityMatches = true;
        } else {
          // The array holds the tag plus its arguments, so a case with arity 1 needs a length of
          // 2, for example [tag, {"K": e}].
          arityMatches = x.Length == arity + 1;
        }
        if (arityMatches) {
          // The parser receives x unchanged, so it reads its own arguments starting at index 1,
          // not 0.
          return parser.Invoke(x);
        }
        // Builds a curried formatter whose continuation is ParseErrorThrower32To64; no text is
        // produced until all four arguments have been applied: case name, actual length, expected
        // length and the value.
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sR64d>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R32sR64d, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sR64d>>>>>(new AstIO.ParseErrorThrower32To64(), (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sR64d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R32sR64d>)new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32sR64d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R32sR64d, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R32sR64d.%s: wrong arity: got %d expected %d (%A)"));
        // Supplies the four arguments in one call through R32sR64dFormatBinder. With arity 1 and a
        // three-element array the message reads "got 3 expected 2". The formatting chain's result
        // is returned in place of a parsed instruction.
        return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R32sR64d>(new AstIO.R32sR64dFormatBinder(formatter), tag, x.Length, arity + 1, x);
      }
    }
    /// <summary>
    /// Builds the operand pair for a 32-bit source register and a 64-bit destination register from
    /// an object with keys "S" and "D", using a separate parser for each.
    /// </summary>
    [Serializable]
    internal class R32R64ArgsDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.R32, X64instr.R64>> {
      /// <summary>
      /// Parser for the 32-bit register under "S".
      /// </summary>
      public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R32> SourceParser;
      /// <summary>
      /// Parser for the 64-bit register under "D".
      /// </summary>
      public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R64> DestinationParser;
      internal R32R64ArgsDecoder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R32> sourceParser, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R64> destinationParser) {
        this.SourceParser = sourceParser;
        this.DestinationParser = destinationParser;
      }
      public override X64instr.Iargs_S_D<X64instr.R32, X64instr.R64> Invoke(DataFormats.JSON.Value x) {
        // The source is parsed before the destination, so a bad "S" is reported before "D" is
        // looked at.
        return new X64instr.Iargs_S_D<X64instr.R32, X64instr.R64>(this.SourceParser.Invoke(x["S"]), this.DestinationParser.Invoke(x["D"]));
      }
    }
    /// <summary>
    /// Case parser for a case with no arguments: it ignores its input and returns the fixed Bsfq
    /// value, so the dispatcher's arity check is the only validation applied.
    /// </summary>
    [Serializable]
    internal class BsfqDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d> {
      public override X64instr.I_R64sR64d Invoke(DataFormats.JSON.Value x) {
        return X64instr.I_R64sR64d.Bsfq;
      }
    }
    /// <summary>
    /// Case parser with no arguments that always yields Bsrq, whatever the input.
    /// </summary>
    [Serializable]
    internal class BsrqDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d> {
      public override X64instr.I_R64sR64d Invoke(DataFormats.JSON.Value x) {
        return X64instr.I_R64sR64d.Bsrq;
      }
    }
    /// <summary>
    /// Case parser for the Imulq case, which carries an immediate. The array's second element is an
    /// object whose "K" field holds an expression, and that expression is wrapped as a literal
    /// operand.
    /// </summary>
    [Serializable]
    internal class ImulqDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d> {
      /// <summary>
      /// Parser for the expression found under "K", supplied by whoever builds the tag table.
      /// </summary>
      public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprParser;
      internal ImulqDecoder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprParser) {
        this.ExprParser = exprParser;
      }
      public override X64instr.I_R64sR64d Invoke(DataFormats.JSON.Value x) {
        // Index 1 is the first argument after the tag. For [tag, {"K": e}] it selects the object
        // holding e, which is why the dispatcher must have confirmed a length of 2 first.
        DataFormats.JSON.Value literal = x[1];
        return X64instr.I_R64sR64d.NewImulq(new X64instr.Lit(this.ExprParser.Invoke(literal["K"])));
      }
    }
    /// <summary>
    /// Case parser with no arguments that always yields Lzcntq.
    /// </summary>
    [Serializable]
    internal class LzcntqDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d> {
      public override X64instr.I_R64sR64d Invoke(DataFormats.JSON.Value x) {
        return X64instr.I_R64sR64d.Lzcntq;
      }
    }
    /// <summary>
    /// Case parser with no arguments that always yields Movq.
    /// </summary>
    [Serializable]
    internal class MovqDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d> {
      public override X64instr.I_R64sR64d Invoke(DataFormats.JSON.Value x) {
        return X64instr.I_R64sR64d.Movq;
      }
    }
    /// <summary>
    /// Case parser with no arguments that always yields Popcntq.
    /// </summary>
    [Serializable]
    internal class PopcntqDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d> {
      public override X64instr.I_R64sR64d Invoke(DataFormats.JSON.Value x) {
        return X64instr.I_R64sR64d.Popcntq;
      }
    }
    [Serializable]
    internal class R64ParseErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R64sR64d> {
      public override X64instr.I_R64sR64d Invoke(string message) {
        throw new Exception(message);
      }
    }
    /// <summary>
    /// Last link of the wrapper chain: it passes the final argument, the offending JSON value, to
    /// the formatter stage it holds and returns that stage's result.
    /// </summary>
    [Serializable]
    internal class R64ParserClosure4 : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d> {
      /// <summary>
      /// Formatter stage still waiting for the JSON value; hidden from debugger variable views.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d> Inner;
      internal R64ParserClosure4(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d> inner) {
        this.Inner = inner;
      }
      public override X64instr.I_R64sR64d Invoke(DataFormats.JSON.Value value) {
        return this.Inner.Invoke(value);
      }
    }
    /// <summary>
    /// Third link: it applies the expected length to its stage and wraps the result in
    /// R64ParserClosure4 so the JSON value can follow.
    /// </summary>
    [Serializable]
    internal class R64ParserClosure3 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>> {
      /// <summary>
      /// Formatter stage still waiting for the expected length and the value.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>> Inner;
      internal R64ParserClosure3(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>> inner) {
        this.Inner = inner;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d> Invoke(int arg) {
        var next = this.Inner.Invoke(arg);
        return new AstIO.R64ParserClosure4(next);
      }
    }
    /// <summary>
    /// Second link: it applies the actual array length and wraps the result in R64ParserClosure3.
    /// </summary>
    [Serializable]
    internal class R64ParserClosure2 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>> {
      /// <summary>
      /// Formatter stage still waiting for both lengths and the value.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>> Inner;
      internal R64ParserClosure2(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>> inner) {
        this.Inner = inner;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>> Invoke(int arg) {
        var next = this.Inner.Invoke(arg);
        return new AstIO.R64ParserClosure3(next);
      }
    }
    /// <summary>
    /// Entry of the chain: it takes the case name and returns R64ParserClosure2. Four single
    /// applications in the order name, actual length, expected length, value therefore reach the
    /// formatter in the order its format string expects.
    /// </summary>
    [Serializable]
    internal class R64ParserClosure1 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>>> {
      /// <summary>
      /// The full curried formatter, before any argument is applied.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>>> Inner;
      internal R64ParserClosure1(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>>> inner) {
        this.Inner = inner;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>> Invoke(string name) {
        var next = this.Inner.Invoke(name);
        return new AstIO.R64ParserClosure2(next);
      }
    }
    /// <summary>
    /// Tag dispatch for 64-bit register to 64-bit register instructions. Its flow matches the
    /// 32-to-64 parser, but the tag table comes through the constructor instead of a member of the
    /// enclosing class.
    /// </summary>
    [Serializable]
    internal class R64sR64dOpcodeDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d> {
      /// <summary>
      /// Maps each tag to its argument count and case parser. Only the reference is stored, so
      /// changes the caller makes to the dictionary later are seen here.
      /// </summary>
      public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>> UnionCaseTable;
      internal R64sR64dOpcodeDecoder(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>> unionCaseTable) {
        this.UnionCaseTable = unionCaseTable;
      }
      public override X64instr.I_R64sR64d Invoke(DataFormats.JSON.Value x) {
        DataFormats.JSON.Value tagValue;
        if (x.IsString) {
          tagValue = x;
        } else {
          tagValue = x[0];
        }
        string tag = DataFormats.JSON.String_of_Value(tagValue);
        // The Dictionary indexer throws KeyNotFoundException for an unknown tag. That happens
        // before any arity check, so such input never produces the formatted arity message.
        System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>> entry = this.UnionCaseTable[tag];
        int arity = entry.Item1;
        Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d> parser = entry.Item2;
        bool isNullary;
        if (x.IsString) {
          isNullary = arity == 0;
        } else {
          isNullary = false;
        }
        bool arityMatches;
        // A string tag for a case with arity 0 is accepted without reading a length.
        if (isNullary) {
          arityMatches = true;
        } else {
          // Expected length is arity + 1 for the tag slot. A two-argument case passes only with a
          // three-element array; any other length falls through to the error path.
          arityMatches = x.Length == arity + 1;
        }
        if (arityMatches) {
          return parser.Invoke(x);
        }
        // Formatter whose continuation is R64ParseErrorThrower, so completing it throws an
        // Exception whose text is "parse error X64instr.I_R64sR64d." followed by the tag and the
        // two lengths.
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R64sR64d, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>>>>(new AstIO.R64ParseErrorThrower(), (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R64sR64d>)new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64sR64d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R64sR64d, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R64sR64d.%s: wrong arity: got %d expected %d (%A)"));
        // InvokeFast supplies tag, actual length, expected length and value in one call through
        // R64ParserClosure1. The return is there only for the type, because the thrower raises
        // first.
        return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R64sR64d>(new AstIO.R64ParserClosure1(formatter), tag, x.Length, arity + 1, x);
      }
    }
    /// <summary>
    /// Decodes a source/destination pair in which both operands are 64-bit registers, so one parser
    /// serves both keys.
    /// </summary>
    [Serializable]
    internal class R64R64ArgsDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.R64, X64instr.R64>> {
      /// <summary>
      /// Register parser applied to both "S" and "D".
      /// </summary>
      public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R64> RegisterParser;
      internal R64R64ArgsDecoder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R64> registerParser) {
        this.RegisterParser = registerParser;
      }
      public override X64instr.Iargs_S_D<X64instr.R64, X64instr.R64> Invoke(DataFormats.JSON.Value x) {
        // "S" is decoded before "D", using the same parser instance.
        return new X64instr.Iargs_S_D<X64instr.R64, X64instr.R64>(this.RegisterParser.Invoke(x["S"]), this.RegisterParser.Invoke(x["D"]));
      }
    }
    /// <summary>
    /// Case parser with no arguments that always yields Movb for the 8-bit register to 8-bit memory
    /// family.
    /// </summary>
    [Serializable]
    internal class MovbDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d> {
      public override X64instr.I_R8sM8d Invoke(DataFormats.JSON.Value x) {
        return X64instr.I_R8sM8d.Movb;
      }
    }
    [Serializable]
    internal class R8ParseErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R8sM8d> {
      public override X64instr.I_R8sM8d Invoke(string message) {
        throw new Exception(message);
      }
    }
    /// <summary>
    /// Last link of the 8-bit wrapper chain: it applies the JSON value to the stage it holds.
    /// </summary>
    [Serializable]
    internal class R8ParserClosure4 : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d> {
      /// <summary>
      /// Formatter stage still waiting for the JSON value; hidden from debugger views.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d> Inner;
      internal R8ParserClosure4(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d> inner) {
        this.Inner = inner;
      }
      public override X64instr.I_R8sM8d Invoke(DataFormats.JSON.Value value) {
        return this.Inner.Invoke(value);
      }
    }
    /// <summary>
    /// Applies the expected length and wraps the result in R8ParserClosure4.
    /// </summary>
    [Serializable]
    internal class R8ParserClosure3 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>> {
      /// <summary>
      /// Formatter stage still waiting for the expected length and the value.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>> Inner;
      internal R8ParserClosure3(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>> inner) {
        this.Inner = inner;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d> Invoke(int arg) {
        var next = this.Inner.Invoke(arg);
        return new AstIO.R8ParserClosure4(next);
      }
    }
    /// <summary>
    /// Applies the actual length and wraps the result in R8ParserClosure3.
    /// </summary>
    [Serializable]
    internal class R8ParserClosure2 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>> {
      /// <summary>
      /// Formatter stage still waiting for both lengths and the value.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>> Inner;
      internal R8ParserClosure2(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>> inner) {
        this.Inner = inner;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>> Invoke(int arg) {
        var next = this.Inner.Invoke(arg);
        return new AstIO.R8ParserClosure3(next);
      }
    }
    /// <summary>
    /// Entry of the 8-bit chain: it takes the case name and returns R8ParserClosure2, keeping the
    /// argument order name, actual length, expected length, value.
    /// </summary>
    [Serializable]
    internal class R8ParserClosure1 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>>> {
      /// <summary>
      /// The full curried 8-bit formatter, before any argument is applied.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>>> Inner;
      internal R8ParserClosure1(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>>> inner) {
        this.Inner = inner;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>> Invoke(string name) {
        var next = this.Inner.Invoke(name);
        return new AstIO.R8ParserClosure2(next);
      }
    }
    /// <summary>
    /// Tag dispatch for 8-bit register to 8-bit memory instructions. Its flow is identical to
    /// R64sR64dOpcodeDecoder, but it is typed for I_R8sM8d.
    /// </summary>
    [Serializable]
    internal class R8sM8dOpcodeDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d> {
      /// <summary>
      /// Tag table injected by the constructor; an entry's arity counts arguments only, not the
      /// tag.
      /// </summary>
      public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>> UnionCaseTable;
      internal R8sM8dOpcodeDecoder(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>> unionCaseTable) {
        this.UnionCaseTable = unionCaseTable;
      }
      public override X64instr.I_R8sM8d Invoke(DataFormats.JSON.Value x) {
        DataFormats.JSON.Value tagValue;
        if (x.IsString) {
          tagValue = x;
        } else {
          tagValue = x[0];
        }
        string tag = DataFormats.JSON.String_of_Value(tagValue);
        // An unknown tag throws KeyNotFoundException from the Dictionary indexer, not the arity
        // message below.
        System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>> entry = this.UnionCaseTable[tag];
        int arity = entry.Item1;
        Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d> parser = entry.Item2;
        bool isNullary;
        if (x.IsString) {
          isNullary = arity == 0;
        } else {
          isNullary = false;
        }
        bool arityMatches;
        if (isNullary) {
          arityMatches = true;
        } else {
          // For example, a tag with arity 1 passes only when the array has 2 elements.
          arityMatches = x.Length == arity + 1;
        }
        if (arityMatches) {
          return parser.Invoke(x);
        }
        // Formatter whose continuation is R8ParseErrorThrower, with the case name prefixed by
        // X64instr.I_R8sM8d in the message.
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R8sM8d, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>>>>(new AstIO.R8ParseErrorThrower(), (Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R8sM8d>)new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R8sM8d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_R8sM8d, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R8sM8d.%s: wrong arity: got %d expected %d (%A)"));
        // Applies all four formatter arguments through R8ParserClosure1. R8ParseErrorThrower
        // throws before any value is returned.
        return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_R8sM8d>(new AstIO.R8ParserClosure1(formatter), tag, x.Length, arity + 1, x);
      }
    }
    /// <summary>
    /// Builds the operand pair for an 8-bit source register under "S" and an 8-bit memory
    /// destination under "D", each read by its own parser.
    /// </summary>
    [Serializable]
    internal class R8M8ArgsDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.R8, X64instr.M8>> {
      /// <summary>
      /// Parser for the 8-bit register under "S".
      /// </summary>
      public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8> SourceParser;
      /// <summary>
      /// Parser for the 8-bit memory operand under "D".
      /// </summary>
      public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M8> MemoryParser;
      internal R8M8ArgsDecoder(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8> sourceParser, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M8> memoryParser) {
        this.SourceParser = sourceParser;
        this.MemoryParser = memoryParser;
      }
      public override X64instr.Iargs_S_D<X64instr.R8, X64instr.M8> Invoke(DataFormats.JSON.Value x) {
        // The register is parsed before the memory operand, so a bad "S" fails before "D" is read.
        return new X64instr.Iargs_S_D<X64instr.R8, X64instr.M8>(this.SourceParser.Invoke(x["S"]), this.MemoryParser.Invoke(x["D"]));
      }
    }
    /// <summary>
    /// Case parser with no arguments that always yields Movw for the 16-bit register to 16-bit
    /// memory family.
    /// </summary>
    [Serializable]
    internal class MovwDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d> {
      public override X64instr.I_R16sM16d Invoke(DataFormats.JSON.Value x) {
        return X64instr.I_R16sM16d.Movw;
      }
    }
    /// <summary>
    /// Case parser with no arguments that always yields Movbew, whatever the input.
    /// </summary>
    [Serializable]
    internal class MovbewDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d> {
      public override X64instr.I_R16sM16d Invoke(DataFormats.JSON.Value x) {
        return X64instr.I_R16sM16d.Movbew;
      }
    }
    [Serializable]
    internal class R16ParseErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R16sM16d> {
      public override X64instr.I_R16sM16d Invoke(string message) {
        throw new Exception(message);
      }
    }
    /// <summary>
    /// Last link of the 16-bit wrapper chain: it applies the JSON value to the stage it holds.
    /// </summary>
    [Serializable]
    internal class R16ParserClosure4 : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d> {
      /// <summary>
      /// Formatter stage still waiting for the JSON value; hidden from debugger views.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d> Inner;
      internal R16ParserClosure4(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d> inner) {
        this.Inner = inner;
      }
      public override X64instr.I_R16sM16d Invoke(DataFormats.JSON.Value value) {
        return this.Inner.Invoke(value);
      }
    }
    /// <summary>
    /// Applies the expected length and wraps the result in R16ParserClosure4 so the JSON value can
    /// follow.
    /// </summary>
    [Serializable]
    internal class R16ParserClosure3 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>> {
      /// <summary>
      /// Formatter stage still waiting for the expected length and the value.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>> Inner;
      internal R16ParserClosure3(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>> inner) {
        this.Inner = inner;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d> Invoke(int arg) {
        var next = this.Inner.Invoke(arg);
        return new AstIO.R16ParserClosure4(next);
      }
    }
    [Serializable]
    internal partial class R16IntClosure : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>> {
      /// <summary>
      /// Formatter stage still waiting for two integer arguments and then the JSON value; hidden
      /// from debugger views.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16sM16d>>> Inner;
    }
}
