/*
 * Turns JSON values into x64 instruction variants for the I_XsYsYd, I_YsXd, I_YsR32d and I_YsR64d
 * groups. Each group's dispatcher takes the case name from a bare JSON string or from element 0 of
 * an array, looks it up in a case table of (arity, parser) pairs, checks the array length against
 * arity + 1, and hands the whole value to the case parser. Case parsers either return a fixed
 * nullary case or read named operand fields and pass them to operand readers. On an arity
 * mismatch, an F# printf format is applied through a chain of wrapper closures, and the last one
 * throws an Exception carrying the formatted message.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;

public static partial class AstIO
{
  [Serializable]
  internal partial class XArityCheckedParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsYsYd>
  {
    /// <summary>
    /// Sends one JSON value to the I_XsYsYd case parser registered under its case name. Two shapes
    /// are accepted: a bare string for an arity-0 case, or an array ["Name", arg1, ..., argN] whose
    /// length is exactly N + 1. The whole value, tag included, is passed on, so case parsers index
    /// their own arguments from 1.
    /// </summary>
    public override X64instr.I_XsYsYd Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value tag;
      // A bare string is its own tag; otherwise the tag is the first element.
      if (x.IsString)
      {
        tag = x;
      }
      else
      {
        tag = x[0];}

      string caseName;
      caseName = DataFormats.JSON.String_of_Value(tag);
      System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsYsYd>> entry;
      // The Dictionary indexer throws KeyNotFoundException for an unknown name, so unknown tags
      // never reach the arity check or the formatted error below.
      entry = this.CaseTable[caseName];
      int arity;
      arity = entry.Item1;
      Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsYsYd> caseParser;
      caseParser = entry.Item2;
      bool isNullary;
      // The string shorthand counts as a match only for arity-0 cases; a string naming a case that
      // takes operands falls through to the length comparison.
      if (x.IsString)
      {
        isNullary = arity == 0;
      }
      else
      {
        isNullary = false;
      }

      bool arityMatches;
      if (isNullary)
      {
        arityMatches = true;
      }
      else
      {
        // Worked example: an arity-1 case written ["Name", {...}] has length 2 = 1 + 1 and
        // matches, while ["Name"] alone has length 1 and fails. An arity-0 case is also accepted
        // as the one-element array ["Name"].
        arityMatches = x.Length == arity + 1;
      }

      if (arityMatches)
      {
        return caseParser.Invoke(x);
      }

      // Mismatch path: the message is built from the format below and filled with the case name,
      // the actual length, the expected length and the value itself.
      Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_XsYsYd> clo;
      clo = new AstIO.XmmParseErrorThrower();
      PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsYsYd>>>>, Unit, string, X64instr.I_XsYsYd, Tuple<string, int, int, DataFormats.JSON.Value>> printfFormat;
      // The four placeholders take, in order, the case name, the element count found, the count
      // expected and the whole value printed with %A. For example, a length-3 array for an arity-1
      // case reports "got 3 expected 2".
      printfFormat = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsYsYd>>>>, Unit, string, X64instr.I_XsYsYd, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_XsYsYd.%s: wrong arity: got %d expected %d (%A)");
      FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsYsYd>>>> formatter;
      formatter = PrintfModule.PrintFormatToStringThen<X64instr.I_XsYsYd, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsYsYd>>>>>(clo, printfFormat);
      FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsYsYd>>>> clo2;
      clo2 = new AstIO.XFirstArgApplier(formatter);
      // InvokeFast applies all four curried arguments in one call, and their order must match the
      // placeholders in the format string.
      return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_XsYsYd>(clo2, caseName, x.Length, arity + 1, x);
    }
  }

  /// <summary>
  /// Builds the two-source, one-destination operand record from an object with fields "S1", "S2"
  /// and "D". Both sources go through the X reader and the destination through the Y reader,
  /// matching the generic arguments X, X, Y.
  /// </summary>
  [Serializable]
  internal class SSDArgsReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_D<X64instr.X, X64instr.X, X64instr.Y>>
  {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.X> XOperandReader;
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Y> YOperandReader;

    internal SSDArgsReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.X> XOperandReader, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Y> YOperandReader)
    {
      this.XOperandReader = XOperandReader;
      this.YOperandReader = YOperandReader;
    }

    /// <summary>
    /// All three field lookups run before any operand reader does. C# then evaluates the
    /// constructor arguments left to right, so S1 is parsed first, then S2, then D, and an
    /// exception in an earlier operand stops the later ones from being read.
    /// </summary>
    public override X64instr.Iargs_S_S_D<X64instr.X, X64instr.X, X64instr.Y> Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value source1;
      source1 = x["S1"];
      DataFormats.JSON.Value source2;
      source2 = x["S2"];
      DataFormats.JSON.Value destination;
      destination = x["D"];
      return new X64instr.Iargs_S_S_D<X64instr.X, X64instr.X, X64instr.Y>(this.XOperandReader.Invoke(source1), this.XOperandReader.Invoke(source2), this.YOperandReader.Invoke(destination));
    }
  }

  /// <summary>
  /// Case parser for Vextractf128 in the I_YsXd group; the only argument it reads is the immediate
  /// stored under key "K".
  /// </summary>
  [Serializable]
  internal class Vextractf128Reader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>
  {
    /// <summary>
    /// Reader for the immediate expression; its result is wrapped in X64instr.Lit before it goes
    /// into the case.
    /// </summary>
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;

    internal Vextractf128Reader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader)
    {
      this.ExprReader = ExprReader;
    }

    /// <summary>
    /// Only "K" is read from the operands object, so any other fields there are ignored by this
    /// parser.
    /// </summary>
    public override X64instr.I_YsXd Invoke(DataFormats.JSON.Value x)
    {
      // Index 1 is the operands object. The dispatcher has already checked that the array length
      // is arity + 1, so index 1 exists whenever the arity is at least 1.
      // The immediate is parsed as an expression and wrapped as a Literal2 before the variant is
      // built.
      return X64instr.I_YsXd.NewVextractf128(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Final continuation for the I_YsXd arity error. It receives the fully formatted message and
  /// throws a plain System.Exception with it. Its I_YsXd return type only makes it fit the printf
  /// continuation type, and it never returns normally.
  /// </summary>
  [Serializable]
  internal class ParseErrorThrower15 : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_YsXd>
  {
    internal ParseErrorThrower15()
    {
    }

    public override X64instr.I_YsXd Invoke(string message)
    {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Last link of the curried error-formatter chain. It forwards the JSON value, the fourth and
  /// final printf argument, to the inner function; once all arguments are applied, the format
  /// completes and the thrower runs.
  /// </summary>
  [Serializable]
  internal class ValueFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>
  {
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd> InnerFunc;

    internal ValueFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd> InnerFunc)
    {
      this.InnerFunc = InnerFunc;
    }

    public override X64instr.I_YsXd Invoke(DataFormats.JSON.Value value)
    {
      return this.InnerFunc.Invoke(value);
    }
  }

  /// <summary>
  /// Third link: applying the expected element count (arity + 1) gives the function that awaits the
  /// value, wrapped again as a ValueFuncWrapper.
  /// </summary>
  [Serializable]
  internal class IntValueFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>
  {
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>> InnerFunc;

    internal IntValueFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>> InnerFunc)
    {
      this.InnerFunc = InnerFunc;
    }

    public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd> Invoke(int expectedArity)
    {
      return new AstIO.ValueFuncWrapper(this.InnerFunc.Invoke(expectedArity));
    }
  }

  /// <summary>
  /// Second link: applying the actual element count (x.Length) gives the next function, wrapped in
  /// an IntValueFuncWrapper.
  /// </summary>
  [Serializable]
  internal class IntIntValueFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>>
  {
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>> InnerFunc;

    internal IntIntValueFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>> InnerFunc)
    {
      this.InnerFunc = InnerFunc;
    }

    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>> Invoke(int actualArity)
    {
      return new AstIO.IntValueFuncWrapper(this.InnerFunc.Invoke(actualArity));
    }
  }

  /// <summary>
  /// Outermost link: applying the case name gives the next function, wrapped in an
  /// IntIntValueFuncWrapper. Each partial application therefore passes through this file's wrapper
  /// types until the value arrives.
  /// </summary>
  [Serializable]
  internal class StringIntIntValueFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>>>
  {
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>>> InnerFunc;

    internal StringIntIntValueFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>>> InnerFunc)
    {
      this.InnerFunc = InnerFunc;
    }

    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>> Invoke(string caseName)
    {
      return new AstIO.IntIntValueFuncWrapper(this.InnerFunc.Invoke(caseName));
    }
  }

  /// <summary>
  /// Dispatcher for I_YsXd values, with the same logic as the I_XsYsYd dispatcher: the tag comes
  /// from a bare string or element 0, then the case table lookup, the arity check against length
  /// arity + 1, and either the case parser or the wrong-arity exception.
  /// </summary>
  [Serializable]
  internal class YsXdInstrParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>
  {
    /// <summary>
    /// Maps each case name to its operand count and its case parser; the constructor stores the
    /// given dictionary as is.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>> CaseTable;

    internal YsXdInstrParser(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>> CaseTable)
    {
      this.CaseTable = CaseTable;
    }

    public override X64instr.I_YsXd Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value tag;
      if (x.IsString)
      {
        tag = x;
      }
      else
      {
        tag = x[0];}

      string caseName;
      caseName = DataFormats.JSON.String_of_Value(tag);
      System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>> entry;
      // An unknown case name makes the indexer throw KeyNotFoundException before any arity check.
      entry = this.CaseTable[caseName];
      int arity;
      arity = entry.Item1;
      Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd> caseParser;
      caseParser = entry.Item2;
      bool isNullary;
      if (x.IsString)
      {
        // A bare string is treated as complete only when the case takes no operands.
        isNullary = arity == 0;
      }
      else
      {
        isNullary = false;
      }

      bool arityMatches;
      if (isNullary)
      {
        arityMatches = true;
      }
      else
      {
        // For array input the length must be the operand count plus one for the tag.
        arityMatches = x.Length == arity + 1;
      }

      if (arityMatches)
      {
        return caseParser.Invoke(x);
      }

      // This thrower is the continuation that receives the finished message. It always throws, so
      // the return below exits by exception instead of producing an I_YsXd.
      Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_YsXd> clo;
      clo = new AstIO.ParseErrorThrower15();
      PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>>>, Unit, string, X64instr.I_YsXd, Tuple<string, int, int, DataFormats.JSON.Value>> printfFormat;
      printfFormat = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>>>, Unit, string, X64instr.I_YsXd, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_YsXd.%s: wrong arity: got %d expected %d (%A)");
      Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>>> clo2;
      // Wrapping the formatter in StringIntIntValueFuncWrapper sends each curried application
      // through the wrapper chain defined above.
      clo2 = new AstIO.StringIntIntValueFuncWrapper(PrintfModule.PrintFormatToStringThen<X64instr.I_YsXd, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsXd>>>>>(clo, printfFormat));
      // Arguments in placeholder order: case name, actual length, expected length arity + 1,
      // value. For example, ["Name"] for an arity-1 case reports got 1 expected 2.
      return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_YsXd>(clo2, caseName, x.Length, arity + 1, x);
    }
  }

  /// <summary>
  /// Builds the source/destination record for a Y source and an X destination: "S" is read as Y and
  /// "D" as X. The constructor takes the X reader first, but the record puts the Y source first, so
  /// each reader has to stay paired with its own key.
  /// </summary>
  [Serializable]
  internal class SDArgsReaderYX : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.Y, X64instr.X>>
  {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.X> XOperandReader;
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Y> YOperandReader;

    internal SDArgsReaderYX(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.X> XOperandReader, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Y> YOperandReader)
    {
      this.XOperandReader = XOperandReader;
      this.YOperandReader = YOperandReader;
    }

    public override X64instr.Iargs_S_D<X64instr.Y, X64instr.X> Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value source;
      source = x["S"];
      DataFormats.JSON.Value destination;
      destination = x["D"];
      // The source is parsed before the destination because constructor arguments are evaluated
      // left to right.
      return new X64instr.Iargs_S_D<X64instr.Y, X64instr.X>(this.YOperandReader.Invoke(source), this.XOperandReader.Invoke(destination));
    }
  }

  /// <summary>
  /// Case parser for the nullary Vmovmskpsl case. It ignores its input, so it returns the same case
  /// whether the dispatcher passed the bare string or a one-element array.
  /// </summary>
  [Serializable]
  internal class VmovmskpslReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>
  {
    internal VmovmskpslReader()
    {
    }

    public override X64instr.I_YsR32d Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsR32d.Vmovmskpsl;
    }
  }

  /// <summary>
  /// Case parser for the nullary Vmovmskpdl case; like Vmovmskpsl, it returns the fixed case
  /// whatever value it is given.
  /// </summary>
  [Serializable]
  internal class VmovmskpdlReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>
  {
    internal VmovmskpdlReader()
    {
    }

    public override X64instr.I_YsR32d Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsR32d.Vmovmskpdl;
    }
  }

  /// <summary>
  /// Final continuation for the I_YsR32d arity error: it throws System.Exception with the formatted
  /// message and never returns.
  /// </summary>
  [Serializable]
  internal class R32dParseErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_YsR32d>
  {
    internal R32dParseErrorThrower()
    {
    }

    public override X64instr.I_YsR32d Invoke(string message)
    {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Innermost I_YsR32d wrapper; it forwards the JSON value, the last printf argument, to the inner
  /// function.
  /// </summary>
  [Serializable]
  internal class R32dValueFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>
  {
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d> InnerFunc;

    internal R32dValueFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d> InnerFunc)
    {
      this.InnerFunc = InnerFunc;
    }

    public override X64instr.I_YsR32d Invoke(DataFormats.JSON.Value value)
    {
      return this.InnerFunc.Invoke(value);
    }
  }

  /// <summary>
  /// Applies the expected element count and wraps the result as an R32dValueFuncWrapper.
  /// </summary>
  [Serializable]
  internal class R32dIntValueFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>
  {
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>> InnerFunc;

    internal R32dIntValueFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>> InnerFunc)
    {
      this.InnerFunc = InnerFunc;
    }

    public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d> Invoke(int expectedArity)
    {
      return new AstIO.R32dValueFuncWrapper(this.InnerFunc.Invoke(expectedArity));
    }
  }

  /// <summary>
  /// Applies the actual element count and wraps the result as an R32dIntValueFuncWrapper.
  /// </summary>
  [Serializable]
  internal class R32dIntIntValueFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>>
  {
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>> InnerFunc;

    internal R32dIntIntValueFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>> InnerFunc)
    {
      this.InnerFunc = InnerFunc;
    }

    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>> Invoke(int actualArity)
    {
      return new AstIO.R32dIntValueFuncWrapper(this.InnerFunc.Invoke(actualArity));
    }
  }

  /// <summary>
  /// Applies the case name and wraps the result as an R32dIntIntValueFuncWrapper, the start of the
  /// I_YsR32d error chain.
  /// </summary>
  [Serializable]
  internal class R32dStringIntIntWrapper : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>>>
  {
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>>> InnerFunc;

    internal R32dStringIntIntWrapper(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>>> InnerFunc)
    {
      this.InnerFunc = InnerFunc;
    }

    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>> Invoke(string caseName)
    {
      return new AstIO.R32dIntIntValueFuncWrapper(this.InnerFunc.Invoke(caseName));
    }
  }

  /// <summary>
  /// Dispatcher for I_YsR32d values. It uses the same tag extraction, case table lookup and arity
  /// check as the other dispatchers and differs only in the result type and the error continuation.
  /// </summary>
  [Serializable]
  internal class YsR32dInstrParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>
  {
    /// <summary>
    /// Case name to (operand count, case parser) table, stored as given by the constructor.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>> CaseTable;

    internal YsR32dInstrParser(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>> CaseTable)
    {
      this.CaseTable = CaseTable;
    }

    public override X64instr.I_YsR32d Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value tag;
      if (x.IsString)
      {
        tag = x;
      }
      else
      {
        tag = x[0];}

      string caseName;
      caseName = DataFormats.JSON.String_of_Value(tag);
      System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>> entry;
      // An unknown case name throws KeyNotFoundException here, before the arity check.
      entry = this.CaseTable[caseName];
      int arity;
      arity = entry.Item1;
      Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d> caseParser;
      caseParser = entry.Item2;
      bool isNullary;
      if (x.IsString)
      {
        // The bare-string shorthand is accepted only for arity-0 cases such as Vmovmskpsl.
        isNullary = arity == 0;
      }
      else
      {
        isNullary = false;
      }

      bool arityMatches;
      if (isNullary)
      {
        arityMatches = true;
      }
      else
      {
        // Worked example: an arity-1 case needs a two-element array, the tag plus one operands
        // value.
        arityMatches = x.Length == arity + 1;
      }

      if (arityMatches)
      {
        return caseParser.Invoke(x);
      }

      Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_YsR32d> clo;
      // The thrower always throws, so the mismatch path ends in an exception and not in a returned
      // value.
      clo = new AstIO.R32dParseErrorThrower();
      PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>>>, Unit, string, X64instr.I_YsR32d, Tuple<string, int, int, DataFormats.JSON.Value>> printfFormat;
      printfFormat = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>>>, Unit, string, X64instr.I_YsR32d, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_YsR32d.%s: wrong arity: got %d expected %d (%A)");
      Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>>> clo2;
      // The wrapper chain carries the formatter through the case name, the two counts and the
      // value.
      clo2 = new AstIO.R32dStringIntIntWrapper(PrintfModule.PrintFormatToStringThen<X64instr.I_YsR32d, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR32d>>>>>(clo, printfFormat));
      // The counts reported are x.Length and arity + 1, in that order, matching "got %d expected
      // %d".
      return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_YsR32d>(clo2, caseName, x.Length, arity + 1, x);
    }
  }

  /// <summary>
  /// Builds the source/destination record for a Y source and a 32-bit register destination: "S"
  /// goes through the Y reader and "D" through the R32 reader. The constructor takes the R32 reader
  /// first, but the record lists the Y source first.
  /// </summary>
  [Serializable]
  internal class SDArgsReaderYR32 : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.Y, X64instr.R32>>
  {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R32> R32OperandReader;
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Y> YOperandReader;

    internal SDArgsReaderYR32(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R32> R32OperandReader, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Y> YOperandReader)
    {
      this.R32OperandReader = R32OperandReader;
      this.YOperandReader = YOperandReader;
    }

    public override X64instr.Iargs_S_D<X64instr.Y, X64instr.R32> Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value source;
      source = x["S"];
      DataFormats.JSON.Value destination;
      destination = x["D"];
      // Both field lookups are done before parsing, and the source is parsed before the
      // destination.
      return new X64instr.Iargs_S_D<X64instr.Y, X64instr.R32>(this.YOperandReader.Invoke(source), this.R32OperandReader.Invoke(destination));
    }
  }

  /// <summary>
  /// Case parser for the nullary Vmovmskpdq case of I_YsR64d; it ignores its input and always
  /// returns that case.
  /// </summary>
  [Serializable]
  internal class VmovmskpdqReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d>
  {
    internal VmovmskpdqReader()
    {
    }

    public override X64instr.I_YsR64d Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsR64d.Vmovmskpdq;
    }
  }

  /// <summary>
  /// Case parser for the nullary Vmovmskpsq case; like Vmovmskpdq, its input is not examined.
  /// </summary>
  [Serializable]
  internal class VmovmskpsqReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d>
  {
    internal VmovmskpsqReader()
    {
    }

    public override X64instr.I_YsR64d Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsR64d.Vmovmskpsq;
    }
  }

  /// <summary>
  /// Final continuation for the I_YsR64d arity error: it throws System.Exception with the formatted
  /// message and never returns.
  /// </summary>
  [Serializable]
  internal class R64dParseErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_YsR64d>
  {
    internal R64dParseErrorThrower()
    {
    }

    public override X64instr.I_YsR64d Invoke(string message)
    {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Innermost I_YsR64d wrapper; it forwards the JSON value, the last printf argument, to the inner
  /// function.
  /// </summary>
  [Serializable]
  internal class R64dValueFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d>
  {
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d> InnerFunc;

    internal R64dValueFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d> InnerFunc)
    {
      this.InnerFunc = InnerFunc;
    }

    public override X64instr.I_YsR64d Invoke(DataFormats.JSON.Value value)
    {
      return this.InnerFunc.Invoke(value);
    }
  }

  /// <summary>
  /// Applies the expected element count (arity + 1) and wraps the result as an
  /// R64dValueFuncWrapper.
  /// </summary>
  [Serializable]
  internal class R64dIntValueFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d>>
  {
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d>> InnerFunc;

    internal R64dIntValueFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d>> InnerFunc)
    {
      this.InnerFunc = InnerFunc;
    }

    public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d> Invoke(int expectedArity)
    {
      return new AstIO.R64dValueFuncWrapper(this.InnerFunc.Invoke(expectedArity));
    }
  }

  /// <summary>
  /// Applies the actual element count (x.Length) and wraps the result as an
  /// R64dIntValueFuncWrapper.
  /// </summary>
  [Serializable]
  internal class R64dIntIntValueFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d>>>
  {
    [DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d>>> InnerFunc;

    internal R64dIntIntValueFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d>>> InnerFunc)
    {
      this.InnerFunc = InnerFunc;
    }

    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsR64d>> Invoke(int actualArity)
    {
      return new AstIO.R64dIntValueFuncWrapper(this.InnerFunc.Invoke(actualArity));
    }
  }
}
