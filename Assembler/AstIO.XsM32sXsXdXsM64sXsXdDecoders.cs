/*
 * Decodes JSON values into x64 instruction cases for three operand families: one with a 128-bit
 * memory source, and two scalar fused multiply forms with M32 or M64 memory sources. An
 * instruction parser reads a tag, which is either the whole JSON string or the first array
 * element. It looks the tag up in its case table to get an arity and a case parser, then checks
 * that the array holds the tag plus exactly that many arguments. On a match the case parser runs:
 * a factory that returns a fixed case, or an argument parser that reads the S1, S2, S3 and D
 * fields. On a mismatch an F# printf formatter is applied through a chain of curried wrappers, one
 * argument per stage, to build the error.
 */
using System.Collections.Generic;
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using DataFormats;

public static partial class AstIO
{
  /// <summary>
  /// First stage of the M128 error path: it takes the tag, the first format argument, and returns a
  /// stage that still expects the two counts and the JSON value.
  /// </summary>
  [Serializable]
  internal class ArityCurryM128 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M128sXsXsXd>>>>
  {
    
    /// <summary>
    /// The formatter built by InstrParserM128 when the arity check fails.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M128sXsXsXd>>>> Parser;

    internal ArityCurryM128(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M128sXsXsXd>>>> parser)
    {
        this.Parser = parser;
    }

    /// <summary>
    /// Applies the tag and wraps the remaining three-argument function so that the counts and the
    /// value are applied in turn.
    /// </summary>
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M128sXsXsXd>>> Invoke(string tag)
    {
        return new AstIO.IntPartial128Pair(this.Parser.Invoke(tag));
    }
  }
  /// <summary>
  /// Looks up the tag in Cases, checks the argument count, then delegates to that case's parser.
  /// </summary>
  [Serializable]
  internal class InstrParserM128 : FSharpFunc<JSON.Value, X64instr.I_M128sXsXsXd>
  {
    
    /// <summary>
    /// Maps each tag to its argument count, not counting the tag itself, and the parser for that
    /// case. A tag that is not present makes the dictionary indexer throw KeyNotFoundException
    /// before any arity check.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_M128sXsXsXd>>> Cases;

    internal InstrParserM128(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_M128sXsXsXd>>> cases)
    {
        this.Cases = cases;
    }

    public override X64instr.I_M128sXsXsXd Invoke(JSON.Value x)
    {
        // A bare JSON string is a tag alone; any other value is indexed as an array whose element
        // 0 is the tag.
        JSON.Value tagValue = x.IsString ? x : x[0];
        string tag = JSON.String_of_Value (tagValue);
        Tuple<int, FSharpFunc<JSON.Value, X64instr.I_M128sXsXsXd>> entry = this.Cases[tag];
        int arity = entry.Item1;
        FSharpFunc<JSON.Value, X64instr.I_M128sXsXsXd> parser = entry.Item2;
        // A bare string passes only when the case takes no arguments. isNullary is false for every
        // array, so arrays always go through the length check below.
        bool isNullary;
        if (x.IsString)
          isNullary = arity == 0;
        else
          isNullary = false;
        // For arrays the length must equal arity plus one for the tag. With arity 2, [tag, a, b]
        // has Length 3 and matches, while [tag, a] has Length 2 and fails.
        bool arityMatches;
        if (isNullary)
          arityMatches = true;
        else
          arityMatches = x.Length == (arity + 1);
        // The case parser receives the whole value, tag included, not only the arguments.
        if (arityMatches)
          return parser.Invoke (x);
        // Builds a curried formatter for the placeholders %s, %d, %d and %A, and passes
        // ErrorThrower128 as the function that receives the finished string.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M128sXsXsXd>>>> report = PrintfModule.PrintFormatToStringThen<X64instr.I_M128sXsXsXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M128sXsXsXd>>>>> (new AstIO.ErrorThrower128(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_M128sXsXsXd>>>>, Unit, string, X64instr.I_M128sXsXsXd, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_M128sXsXsXd.%s: wrong arity: got %d expected %d (%A)"));
        // Supplies the tag, the actual length, the expected length and the value, in the order of
        // the format string. A three-element array on an arity-1 case gives "got 3 expected 2".
        return FSharpFunc<string, int>.InvokeFast <int, JSON.Value, X64instr.I_M128sXsXsXd> (new AstIO.ArityCurryM128(report), tag, x.Length, (arity + 1), x);
    }
  }
  /// <summary>
  /// Reads S1, S2, S3 and D from a JSON object. Only S1 is a 128-bit memory operand; the other
  /// three are parsed as X.
  /// </summary>
  [Serializable]
  internal class ArgsParserM128 : FSharpFunc<JSON.Value, X64instr.Iargs_S_S_S_D<X64instr.M128, X64instr.X, X64instr.X, X64instr.X>>
  {
    public FSharpFunc<JSON.Value, X64instr.X> ParseX;
    
    public FSharpFunc<JSON.Value, X64instr.M128> ParseM128;

    internal ArgsParserM128(FSharpFunc<JSON.Value, X64instr.X> parseX, FSharpFunc<JSON.Value, X64instr.M128> parseM128)
    {
        this.ParseX = parseX;
        this.ParseM128 = parseM128;
    }

    public override X64instr.Iargs_S_S_S_D<X64instr.M128, X64instr.X, X64instr.X, X64instr.X> Invoke(JSON.Value x)
    {
        // C# evaluates arguments left to right, so a failure while parsing S1 stops before S2, S3
        // or D are read.
        return new X64instr.Iargs_S_S_S_D<X64instr.M128, X64instr.X, X64instr.X, X64instr.X>(this.ParseM128.Invoke(x["S1"]), this.ParseX.Invoke(x["S2"]), this.ParseX.Invoke(x["S3"]), this.ParseX.Invoke(x["D"]));
    }
  }
  /// <summary>
  /// A case parser that ignores its JSON input and always returns Vfmaddss.
  /// </summary>
  [Serializable]
  internal class VfmaddssFactory : FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>
  {
    
    internal VfmaddssFactory()
    {
    }

    public override X64instr.I_XsM32sXsXd Invoke(JSON.Value x)
    {
        return X64instr.I_XsM32sXsXd.Vfmaddss;
    }
  }
  /// <summary>
  /// Ignores its input and always returns Vfmsubss.
  /// </summary>
  [Serializable]
  internal class VfmsubssFactory : FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>
  {
    
    internal VfmsubssFactory()
    {
    }

    public override X64instr.I_XsM32sXsXd Invoke(JSON.Value x)
    {
        return X64instr.I_XsM32sXsXd.Vfmsubss;
    }
  }
  /// <summary>
  /// Ignores its input and always returns Vfnmaddss.
  /// </summary>
  [Serializable]
  internal class VfnmaddssFactory : FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>
  {
    
    internal VfnmaddssFactory()
    {
    }

    public override X64instr.I_XsM32sXsXd Invoke(JSON.Value x)
    {
        return X64instr.I_XsM32sXsXd.Vfnmaddss;
    }
  }
  /// <summary>
  /// Ignores its input and always returns Vfnmsubss.
  /// </summary>
  [Serializable]
  internal class VfnmsubssFactory : FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>
  {
    
    internal VfnmsubssFactory()
    {
    }

    public override X64instr.I_XsM32sXsXd Invoke(JSON.Value x)
    {
        return X64instr.I_XsM32sXsXd.Vfnmsubss;
    }
  }
  /// <summary>
  /// Last step of the XsM32 error path. PrintFormatToStringThen hands it the formatted message, and
  /// it throws a plain Exception, so the declared return value is never produced.
  /// </summary>
  [Serializable]
  internal class ErrorThrower322 : FSharpFunc<string, X64instr.I_XsM32sXsXd>
  {
    
    internal ErrorThrower322()
    {
    }

    public override X64instr.I_XsM32sXsXd Invoke(string message)
    {
        throw new Exception(message);
    }
  }
  /// <summary>
  /// Innermost curried stage: it forwards the JSON value, the %A argument, to the formatter, which
  /// completes the message.
  /// </summary>
  [Serializable]
  internal class ArityOneWrapperXsM32 : FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd> Inner;

    internal ArityOneWrapperXsM32(FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd> inner)
    {
        this.Inner = inner;
    }

    public override X64instr.I_XsM32sXsXd Invoke(JSON.Value value)
    {
        return this.Inner.Invoke(value);
    }
  }
  /// <summary>
  /// Applies the expected count, which is the arity plus one, and wraps the stage that still needs
  /// the JSON value.
  /// </summary>
  [Serializable]
  internal class CurryStepXsM32 : FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>> Inner;

    internal CurryStepXsM32(FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>> inner)
    {
        this.Inner = inner;
    }

    public override FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd> Invoke(int expected)
    {
        return new AstIO.ArityOneWrapperXsM32(this.Inner.Invoke(expected));
    }
  }
  /// <summary>
  /// Applies the actual array length, the second argument in the order InstrParserXsM32 passes
  /// them.
  /// </summary>
  [Serializable]
  internal class CurryStep2XsM32 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>> Inner;

    internal CurryStep2XsM32(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>> inner)
    {
        this.Inner = inner;
    }

    public override FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>> Invoke(int actual)
    {
        return new AstIO.CurryStepXsM32(this.Inner.Invoke(actual));
    }
  }
  /// <summary>
  /// Entry of the XsM32 curried chain: applies the tag and returns the stage for the two counts.
  /// </summary>
  [Serializable]
  internal class ArityCurryXsM32 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>>> Inner;

    internal ArityCurryXsM32(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>>> inner)
    {
        this.Inner = inner;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>> Invoke(string tag)
    {
        return new AstIO.CurryStep2XsM32(this.Inner.Invoke(tag));
    }
  }
  /// <summary>
  /// Runs the same tag lookup and arity check as InstrParserM128, over the XsM32 case table.
  /// </summary>
  [Serializable]
  internal class InstrParserXsM32 : FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>
  {
    
    public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>> Cases;

    internal InstrParserXsM32(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>> cases)
    {
        this.Cases = cases;
    }

    public override X64instr.I_XsM32sXsXd Invoke(JSON.Value x)
    {
        // A bare string is its own tag; otherwise element 0 of the array is the tag.
        JSON.Value tagValue = x.IsString ? x : x[0];
        string tag = JSON.String_of_Value (tagValue);
        Tuple<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>> entry = this.Cases[tag];
        int arity = entry.Item1;
        FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd> parser = entry.Item2;
        bool isNullary;
        // A bare string counts as complete only for zero-argument cases.
        if (x.IsString)
          isNullary = arity == 0;
        else
          isNullary = false;
        bool arityMatches;
        // Arrays must hold the tag plus exactly arity elements, so arity 3 needs Length 4.
        if (isNullary)
          arityMatches = true;
        else
          arityMatches = x.Length == (arity + 1);
        if (arityMatches)
          return parser.Invoke (x);
        // Builds the four-placeholder formatter whose finished message goes to ErrorThrower322.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>>> report = PrintfModule.PrintFormatToStringThen<X64instr.I_XsM32sXsXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>>>> (new AstIO.ErrorThrower322(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM32sXsXd>>>>, Unit, string, X64instr.I_XsM32sXsXd, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_XsM32sXsXd.%s: wrong arity: got %d expected %d (%A)"));
        // Feeds tag, x.Length, arity + 1 and x through the ArityCurryXsM32 chain, which ends in
        // ErrorThrower322 raising the exception.
        return FSharpFunc<string, int>.InvokeFast <int, JSON.Value, X64instr.I_XsM32sXsXd> (new AstIO.ArityCurryXsM32(report), tag, x.Length, (arity + 1), x);
    }
  }
  /// <summary>
  /// Here the memory operand is S2 (M32), while S1, S3 and D are X. This differs from
  /// ArgsParserM128, where the memory operand is S1.
  /// </summary>
  [Serializable]
  internal class ArgsParserM32 : FSharpFunc<JSON.Value, X64instr.Iargs_S_S_S_D<X64instr.X, X64instr.M32, X64instr.X, X64instr.X>>
  {
    public FSharpFunc<JSON.Value, X64instr.X> ParseX;
    
    public FSharpFunc<JSON.Value, X64instr.M32> ParseM32;

    internal ArgsParserM32(FSharpFunc<JSON.Value, X64instr.X> parseX, FSharpFunc<JSON.Value, X64instr.M32> parseM32)
    {
        this.ParseX = parseX;
        this.ParseM32 = parseM32;
    }

    public override X64instr.Iargs_S_S_S_D<X64instr.X, X64instr.M32, X64instr.X, X64instr.X> Invoke(JSON.Value x)
    {
        // Fields are read by name, so the JSON object must contain all four keys. They are parsed
        // left to right, so S1 is parsed first.
        return new X64instr.Iargs_S_S_S_D<X64instr.X, X64instr.M32, X64instr.X, X64instr.X>(this.ParseX.Invoke(x["S1"]), this.ParseM32.Invoke(x["S2"]), this.ParseX.Invoke(x["S3"]), this.ParseX.Invoke(x["D"]));
    }
  }
  /// <summary>
  /// Ignores its input and always returns Vfmaddsd.
  /// </summary>
  [Serializable]
  internal class VfmaddsdFactory : FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>
  {
    
    internal VfmaddsdFactory()
    {
    }

    public override X64instr.I_XsM64sXsXd Invoke(JSON.Value x)
    {
        return X64instr.I_XsM64sXsXd.Vfmaddsd;
    }
  }
  /// <summary>
  /// Ignores its input and always returns Vfmsubsd.
  /// </summary>
  [Serializable]
  internal class VfmsubsdFactory : FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>
  {
    
    internal VfmsubsdFactory()
    {
    }

    public override X64instr.I_XsM64sXsXd Invoke(JSON.Value x)
    {
        return X64instr.I_XsM64sXsXd.Vfmsubsd;
    }
  }
  /// <summary>
  /// Ignores its input and always returns Vfnmaddsd.
  /// </summary>
  [Serializable]
  internal class VfnmaddsdFactory : FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>
  {
    
    internal VfnmaddsdFactory()
    {
    }

    public override X64instr.I_XsM64sXsXd Invoke(JSON.Value x)
    {
        return X64instr.I_XsM64sXsXd.Vfnmaddsd;
    }
  }
  /// <summary>
  /// Ignores its input and always returns Vfnmsubsd.
  /// </summary>
  [Serializable]
  internal class VfnmsubsdFactory : FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>
  {
    
    internal VfnmsubsdFactory()
    {
    }

    public override X64instr.I_XsM64sXsXd Invoke(JSON.Value x)
    {
        return X64instr.I_XsM64sXsXd.Vfnmsubsd;
    }
  }
  /// <summary>
  /// Receives the finished XsM64 arity message and throws it as a plain Exception.
  /// </summary>
  [Serializable]
  internal class ErrorThrower643 : FSharpFunc<string, X64instr.I_XsM64sXsXd>
  {
    
    internal ErrorThrower643()
    {
    }

    public override X64instr.I_XsM64sXsXd Invoke(string message)
    {
        throw new Exception(message);
    }
  }
  /// <summary>
  /// Innermost XsM64 stage: it passes the JSON value on as the last format argument.
  /// </summary>
  [Serializable]
  internal class ArityOneWrapperXsM64 : FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd> Inner;

    internal ArityOneWrapperXsM64(FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd> inner)
    {
        this.Inner = inner;
    }

    public override X64instr.I_XsM64sXsXd Invoke(JSON.Value value)
    {
        return this.Inner.Invoke(value);
    }
  }
  /// <summary>
  /// Applies the expected count (arity plus one) and wraps the stage that still needs the value.
  /// </summary>
  [Serializable]
  internal class CurryStepXsM64 : FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>> Inner;

    internal CurryStepXsM64(FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>> inner)
    {
        this.Inner = inner;
    }

    public override FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd> Invoke(int expected)
    {
        return new AstIO.ArityOneWrapperXsM64(this.Inner.Invoke(expected));
    }
  }
  /// <summary>
  /// Applies the actual array length and wraps the stage for the expected count.
  /// </summary>
  [Serializable]
  internal class CurryStep2XsM64 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>> Inner;

    internal CurryStep2XsM64(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>> inner)
    {
        this.Inner = inner;
    }

    public override FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>> Invoke(int actual)
    {
        return new AstIO.CurryStepXsM64(this.Inner.Invoke(actual));
    }
  }
  /// <summary>
  /// Starts the XsM64 chain by applying the tag.
  /// </summary>
  [Serializable]
  internal class ArityCurryXsM64 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>>> Inner;

    internal ArityCurryXsM64(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>>> inner)
    {
        this.Inner = inner;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>> Invoke(string tag)
    {
        return new AstIO.CurryStep2XsM64(this.Inner.Invoke(tag));
    }
  }
  /// <summary>
  /// Runs the same tag lookup and arity check, over the XsM64 case table.
  /// </summary>
  [Serializable]
  internal class InstrParserXsM64 : FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>
  {
    
    public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>> Cases;

    internal InstrParserXsM64(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>> cases)
    {
        this.Cases = cases;
    }

    public override X64instr.I_XsM64sXsXd Invoke(JSON.Value x)
    {
        // The tag is the string itself, or element 0 of the array.
        JSON.Value tagValue = x.IsString ? x : x[0];
        string tag = JSON.String_of_Value (tagValue);
        Tuple<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>> entry = this.Cases[tag];
        int arity = entry.Item1;
        FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd> parser = entry.Item2;
        bool isNullary;
        // Zero-argument cases may be written as a bare string.
        if (x.IsString)
          isNullary = arity == 0;
        else
          isNullary = false;
        bool arityMatches;
        // For example, an arity-3 case needs [tag, s1, s2, s3], so Length 4 equals 3 + 1.
        if (isNullary)
          arityMatches = true;
        else
          arityMatches = x.Length == (arity + 1);
        if (arityMatches)
          return parser.Invoke (x);
        // Formats the mismatch message and hands it to ErrorThrower643.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>>> report = PrintfModule.PrintFormatToStringThen<X64instr.I_XsM64sXsXd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>>>> (new AstIO.ErrorThrower643(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_XsM64sXsXd>>>>, Unit, string, X64instr.I_XsM64sXsXd, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_XsM64sXsXd.%s: wrong arity: got %d expected %d (%A)"));
        // The arguments follow the format order: tag, actual length, expected length, value.
        return FSharpFunc<string, int>.InvokeFast <int, JSON.Value, X64instr.I_XsM64sXsXd> (new AstIO.ArityCurryXsM64(report), tag, x.Length, (arity + 1), x);
    }
  }
  [Serializable]
  internal partial class ArgsParserM64 : FSharpFunc<JSON.Value, X64instr.Iargs_S_S_S_D<X64instr.X, X64instr.M64, X64instr.X, X64instr.X>>
  {
    /// <summary>
    /// Parses the X operands. MemoryOperandParser handles the single M64 operand.
    /// </summary>
    public FSharpFunc<JSON.Value, X64instr.X> ParseX;
    
    public FSharpFunc<JSON.Value, X64instr.M64> MemoryOperandParser;

    /// <summary>
    /// Stores both operand parsers for use when the arguments are read.
    /// </summary>
    internal ArgsParserM64(FSharpFunc<JSON.Value, X64instr.X> parseX, FSharpFunc<JSON.Value, X64instr.M64> memoryOperandParser)
    {
        this.ParseX = parseX;
        this.MemoryOperandParser = memoryOperandParser;
    }
  }
}
