using System.Collections.Generic;
using System;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using DataFormats;

public static partial class AstIO
{
  [Serializable]
  internal class ArityCurryM128 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.Instruction128>>>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.Instruction128>>>> Parser;

    internal ArityCurryM128(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.Instruction128>>>> parser)
    {
        this.Parser = parser;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.Instruction128>>> Invoke(string tag)
    {
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.Instruction128>>> next = this.Parser.Invoke(tag);
        return new AstIO.IntPartial128Pair(next);
    }
  }
  [Serializable]
  internal class InstrParserM128 : FSharpFunc<JSON.Value, X64instr.Instruction128>
  {
    
    public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.Instruction128>>> Cases;

    internal InstrParserM128(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.Instruction128>>> cases)
    {
        this.Cases = cases;
    }

    /// <summary>
    /// Looks up the instruction by its tag, checks the operand count against the table entry and
    /// hands the whole JSON value, tag included, to that entry's parser.
    /// </summary>
    public override X64instr.Instruction128 Invoke(JSON.Value x)
    {
        // The tag is either the whole value, when the JSON is a plain string, or the first element
        // of an array.
        JSON.Value tagValue = x.IsString ? x : x[0];
        string tag = ((string) (JSON.String_of_Value (tagValue)));
        // An unknown tag is not reported as a parse error; the dictionary indexer throws
        // KeyNotFoundException before any arity check runs.
        Tuple<int, FSharpFunc<JSON.Value, X64instr.Instruction128>> entry = this.Cases[tag];
        int arity = entry.Item1;
        FSharpFunc<JSON.Value, X64instr.Instruction128> parser = entry.Item2;
        bool isNullary;
        // A bare JSON string is accepted only for an instruction whose arity is zero; a bare
        // string naming an instruction that takes operands falls through to the length check and
        // is reported as a wrong arity.
        if (x.IsString)
          isNullary = arity == 0;
        else
          isNullary = false;
        bool arityMatches;
        if (isNullary)
          arityMatches = true;
        else
          arityMatches = x.Length == (arity + 1);
        if (arityMatches)
          return parser.Invoke (x);
        // The format is applied to the tag, the actual length, the expected length and the whole
        // JSON value, and ErrorThrower128 turns the finished message into a thrown exception, so
        // this path never returns an instruction.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.Instruction128>>>> report = PrintfModule.PrintFormatToStringThen<X64instr.Instruction128, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.Instruction128>>>>> (new AstIO.ErrorThrower128(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.Instruction128>>>>, Unit, string, X64instr.Instruction128, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_M128sXsXsXd.%s: wrong arity: got %d expected %d (%A)"));
        // Both counts passed here include the tag slot, so the message for a three-operand
        // instruction sent with two operands reads "got 3 expected 4".
        return FSharpFunc<string, int>.InvokeFast <int, JSON.Value, X64instr.Instruction128> (new AstIO.ArityCurryM128(report), tag, x.Length, (arity + 1), x);
    }
  }
  [Serializable]
  internal class ArgsParserM128 : FSharpFunc<JSON.Value, X64instr.Iargs_S_S_S_D<X64instr.Mem128Operand, X64instr.Operand2, X64instr.Operand2, X64instr.Operand2>>
  {
    public FSharpFunc<JSON.Value, X64instr.Operand2> ParseX;
    
    public FSharpFunc<JSON.Value, X64instr.Mem128Operand> ParseM128;

    internal ArgsParserM128(FSharpFunc<JSON.Value, X64instr.Operand2> parseX, FSharpFunc<JSON.Value, X64instr.Mem128Operand> parseM128)
    {
        this.ParseX = parseX;
        this.ParseM128 = parseM128;
    }

    public override X64instr.Iargs_S_S_S_D<X64instr.Mem128Operand, X64instr.Operand2, X64instr.Operand2, X64instr.Operand2> Invoke(JSON.Value x)
    {
        // Operands are read by the field names S1, S2, S3 and D rather than by position, so their
        // order in the JSON object does not matter.
        return new X64instr.Iargs_S_S_S_D<X64instr.Mem128Operand, X64instr.Operand2, X64instr.Operand2, X64instr.Operand2>(this.ParseM128.Invoke(x["S1"]), this.ParseX.Invoke(x["S2"]), this.ParseX.Invoke(x["S3"]), this.ParseX.Invoke(x["D"]));
    }
  }
  [Serializable]
  internal class FmaddssFactory : FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>
  {
    
    internal FmaddssFactory()
    {
    }

    public override X64instr.ScalarFmaInstr32 Invoke(JSON.Value x)
    {
        return X64instr.ScalarFmaInstr32.Vfmaddss;
    }
  }
  [Serializable]
  internal class FmsubssFactory : FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>
  {
    
    internal FmsubssFactory()
    {
    }

    public override X64instr.ScalarFmaInstr32 Invoke(JSON.Value x)
    {
        return X64instr.ScalarFmaInstr32.Vfmsubss;
    }
  }
  [Serializable]
  internal class FnmaddssFactory : FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>
  {
    
    internal FnmaddssFactory()
    {
    }

    public override X64instr.ScalarFmaInstr32 Invoke(JSON.Value x)
    {
        return X64instr.ScalarFmaInstr32.Vfnmaddss;
    }
  }
  [Serializable]
  internal class FnmsubssFactory : FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>
  {
    
    internal FnmsubssFactory()
    {
    }

    public override X64instr.ScalarFmaInstr32 Invoke(JSON.Value x)
    {
        return X64instr.ScalarFmaInstr32.Vfnmsubss;
    }
  }
  [Serializable]
  internal class ErrorThrower322 : FSharpFunc<string, X64instr.ScalarFmaInstr32>
  {
    
    internal ErrorThrower322()
    {
    }

    public override X64instr.ScalarFmaInstr32 Invoke(string message)
    {
        throw new Exception(message);
    }
  }
  [Serializable]
  internal class ArityOneWrapperXsM32 : FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32> Inner;

    internal ArityOneWrapperXsM32(FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32> inner)
    {
        this.Inner = inner;
    }

    public override X64instr.ScalarFmaInstr32 Invoke(JSON.Value value)
    {
        return this.Inner.Invoke(value);
    }
  }
  [Serializable]
  internal class CurryStepXsM32 : FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>> Inner;

    internal CurryStepXsM32(FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>> inner)
    {
        this.Inner = inner;
    }

    public override FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32> Invoke(int expected)
    {
        FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32> next = this.Inner.Invoke(expected);
        return new AstIO.ArityOneWrapperXsM32(next);
    }
  }
  [Serializable]
  internal class CurryStep2XsM32 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>> Inner;

    internal CurryStep2XsM32(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>> inner)
    {
        this.Inner = inner;
    }

    public override FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>> Invoke(int actual)
    {
        FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>> next = this.Inner.Invoke(actual);
        return new AstIO.CurryStepXsM32(next);
    }
  }
  [Serializable]
  internal class ArityCurryXsM32 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>>> Inner;

    internal ArityCurryXsM32(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>>> inner)
    {
        this.Inner = inner;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>> Invoke(string tag)
    {
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>> next = this.Inner.Invoke(tag);
        return new AstIO.CurryStep2XsM32(next);
    }
  }
  [Serializable]
  internal class InstrParserXsM32 : FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>
  {
    
    public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>> Cases;

    internal InstrParserXsM32(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>> cases)
    {
        this.Cases = cases;
    }

    public override X64instr.ScalarFmaInstr32 Invoke(JSON.Value x)
    {
        JSON.Value tagValue = x.IsString ? x : x[0];
        string tag = ((string) (JSON.String_of_Value (tagValue)));
        Tuple<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>> entry = this.Cases[tag];
        int arity = entry.Item1;
        FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32> parser = entry.Item2;
        bool isNullary;
        if (x.IsString)
          isNullary = arity == 0;
        else
          isNullary = false;
        bool arityMatches;
        if (isNullary)
          arityMatches = true;
        else
          arityMatches = x.Length == (arity + 1);
        if (arityMatches)
          return parser.Invoke (x);
        // ErrorThrower322 throws with the formatted text, so a wrong count always ends in an
        // exception naming this tag.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>>> report = PrintfModule.PrintFormatToStringThen<X64instr.ScalarFmaInstr32, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>>>> (new AstIO.ErrorThrower322(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr32>>>>, Unit, string, X64instr.ScalarFmaInstr32, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_XsM32sXsXd.%s: wrong arity: got %d expected %d (%A)"));
        return FSharpFunc<string, int>.InvokeFast <int, JSON.Value, X64instr.ScalarFmaInstr32> (new AstIO.ArityCurryXsM32(report), tag, x.Length, (arity + 1), x);
    }
  }
  [Serializable]
  internal class ArgsParserM32 : FSharpFunc<JSON.Value, X64instr.Iargs_S_S_S_D<X64instr.Operand2, X64instr.MemOperand32, X64instr.Operand2, X64instr.Operand2>>
  {
    public FSharpFunc<JSON.Value, X64instr.Operand2> ParseX;
    
    public FSharpFunc<JSON.Value, X64instr.MemOperand32> ParseM32;

    internal ArgsParserM32(FSharpFunc<JSON.Value, X64instr.Operand2> parseX, FSharpFunc<JSON.Value, X64instr.MemOperand32> parseM32)
    {
        this.ParseX = parseX;
        this.ParseM32 = parseM32;
    }

    public override X64instr.Iargs_S_S_S_D<X64instr.Operand2, X64instr.MemOperand32, X64instr.Operand2, X64instr.Operand2> Invoke(JSON.Value x)
    {
        // S2 is the memory operand in this form, unlike the 128-bit form where S1 is.
        return new X64instr.Iargs_S_S_S_D<X64instr.Operand2, X64instr.MemOperand32, X64instr.Operand2, X64instr.Operand2>(this.ParseX.Invoke(x["S1"]), this.ParseM32.Invoke(x["S2"]), this.ParseX.Invoke(x["S3"]), this.ParseX.Invoke(x["D"]));
    }
  }
  [Serializable]
  internal class VfmaddsdFactory : FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>
  {
    
    internal VfmaddsdFactory()
    {
    }

    public override X64instr.ScalarFmaInstr64 Invoke(JSON.Value x)
    {
        return X64instr.ScalarFmaInstr64.Vfmaddsd;
    }
  }
  [Serializable]
  internal class VfmsubsdFactory : FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>
  {
    
    internal VfmsubsdFactory()
    {
    }

    public override X64instr.ScalarFmaInstr64 Invoke(JSON.Value x)
    {
        return X64instr.ScalarFmaInstr64.Vfmsubsd;
    }
  }
  [Serializable]
  internal class VfnmaddsdFactory : FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>
  {
    
    internal VfnmaddsdFactory()
    {
    }

    public override X64instr.ScalarFmaInstr64 Invoke(JSON.Value x)
    {
        return X64instr.ScalarFmaInstr64.Vfnmaddsd;
    }
  }
  [Serializable]
  internal class VfnmsubsdFactory : FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>
  {
    
    internal VfnmsubsdFactory()
    {
    }

    public override X64instr.ScalarFmaInstr64 Invoke(JSON.Value x)
    {
        return X64instr.ScalarFmaInstr64.Vfnmsubsd;
    }
  }
  [Serializable]
  internal class ErrorThrower643 : FSharpFunc<string, X64instr.ScalarFmaInstr64>
  {
    
    internal ErrorThrower643()
    {
    }

    public override X64instr.ScalarFmaInstr64 Invoke(string message)
    {
        throw new Exception(message);
    }
  }
  [Serializable]
  internal class ArityOneWrapperXsM64 : FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64> Inner;

    internal ArityOneWrapperXsM64(FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64> inner)
    {
        this.Inner = inner;
    }

    public override X64instr.ScalarFmaInstr64 Invoke(JSON.Value value)
    {
        return this.Inner.Invoke(value);
    }
  }
  [Serializable]
  internal class CurryStepXsM64 : FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>> Inner;

    internal CurryStepXsM64(FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>> inner)
    {
        this.Inner = inner;
    }

    public override FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64> Invoke(int expected)
    {
        FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64> next = this.Inner.Invoke(expected);
        return new AstIO.ArityOneWrapperXsM64(next);
    }
  }
  [Serializable]
  internal class CurryStep2XsM64 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>> Inner;

    internal CurryStep2XsM64(FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>> inner)
    {
        this.Inner = inner;
    }

    public override FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>> Invoke(int actual)
    {
        FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>> next = this.Inner.Invoke(actual);
        return new AstIO.CurryStepXsM64(next);
    }
  }
  [Serializable]
  internal class ArityCurryXsM64 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>>>
  {
    
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>>> Inner;

    internal ArityCurryXsM64(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>>> inner)
    {
        this.Inner = inner;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>> Invoke(string tag)
    {
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>> next = this.Inner.Invoke(tag);
        return new AstIO.CurryStep2XsM64(next);
    }
  }
  [Serializable]
  internal class InstrParserXsM64 : FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>
  {
    
    public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>> Cases;

    internal InstrParserXsM64(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>> cases)
    {
        this.Cases = cases;
    }

    public override X64instr.ScalarFmaInstr64 Invoke(JSON.Value x)
    {
        JSON.Value tagValue = x.IsString ? x : x[0];
        string tag = ((string) (JSON.String_of_Value (tagValue)));
        Tuple<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>> entry = this.Cases[tag];
        int arity = entry.Item1;
        FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64> parser = entry.Item2;
        bool isNullary;
        if (x.IsString)
          isNullary = arity == 0;
        else
          isNullary = false;
        bool arityMatches;
        if (isNullary)
          arityMatches = true;
        else
          arityMatches = x.Length == (arity + 1);
        if (arityMatches)
          return parser.Invoke (x);
        // The message names the instruction family and the tag, followed by the actual and
        // expected lengths and the offending JSON.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>>> report = PrintfModule.PrintFormatToStringThen<X64instr.ScalarFmaInstr64, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>>>> (new AstIO.ErrorThrower643(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.ScalarFmaInstr64>>>>, Unit, string, X64instr.ScalarFmaInstr64, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_XsM64sXsXd.%s: wrong arity: got %d expected %d (%A)"));
        return FSharpFunc<string, int>.InvokeFast <int, JSON.Value, X64instr.ScalarFmaInstr64> (new AstIO.ArityCurryXsM64(report), tag, x.Length, (arity + 1), x);
    }
  }
  [Serializable]
  internal partial class ArgsParserM64 : FSharpFunc<JSON.Value, X64instr.Iargs_S_S_S_D<X64instr.Operand2, X64instr.Mem64, X64instr.Operand2, X64instr.Operand2>>
  {
    public FSharpFunc<JSON.Value, X64instr.Operand2> ParseX;
    
    public FSharpFunc<JSON.Value, X64instr.Mem64> MemoryOperandParser;

    internal ArgsParserM64(FSharpFunc<JSON.Value, X64instr.Operand2> parseX, FSharpFunc<JSON.Value, X64instr.Mem64> memoryOperandParser)
    {
        this.ParseX = parseX;
        this.MemoryOperandParser = memoryOperandParser;
    }
  }
}
