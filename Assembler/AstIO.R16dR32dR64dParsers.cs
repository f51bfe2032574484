/*
 * Turns parsed JSON values into instruction cases whose destination is a 16-, 32- or 64-bit
 * register. Each class is an F# function object: it keeps the converter it needs in a field and
 * applies it in Invoke. The per-case parsers read their operand from element 1 of a JSON array,
 * with literals one level deeper under key "K"; the D-args parsers read field "D" instead. The
 * arity parsers take a case name, look up the expected operand count and the parser in a
 * dictionary, and check the array length before dispatching. On a count mismatch, a chain of
 * curried wrappers formats a message and ends in a thrower that raises System.Exception.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using static X64instr;
using Literal2 = X64instr.Lit;
using Operand = X64instr.M;
using Reg16 = X64instr.R16;
using Reg16Instruction = X64instr.I_R16d;
using Reg32 = X64instr.R32;
using Reg32Instruction = X64instr.I_R32d;
using Reg64Instruction = X64instr.I_R64d;
public static partial class AstIO
{
  /// <summary>
  /// Builds the Movw case from an array whose second element is an object holding the immediate
  /// under "K". That value goes through ExprConverter, and the resulting expression is wrapped in a
  /// literal before the case is constructed.
  /// </summary>
  [Serializable]
  internal class MovwLitParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>
  {
    /// <summary>
    /// Converter for the immediate expression, supplied by whoever builds the case table; this
    /// class never replaces it.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value, Iexpr> ExprConverter;
    
    internal MovwLitParser(FSharpFunc<DataFormats.JSON.Value, Iexpr> exprConverter)
    {
      this.ExprConverter = exprConverter;
    }
    
    public override X64instr.I_R16d Invoke(DataFormats.JSON.Value x)
    {
      return Reg16Instruction.NewMovw(new Literal2(this.ExprConverter.Invoke(x[1]["K"])));
    }
  }
  
  /// <summary>
  /// Returns the fixed Popw case and never reads x. It therefore behaves the same whether the arity
  /// check passed a bare string or a one-element array.
  /// </summary>
  [Serializable]
  internal class PopwParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>
  {
    internal PopwParser2()
    {
    }
    
    public override X64instr.I_R16d Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_R16d.Popw;
    }
  }
  
  /// <summary>
  /// Continuation handed to PrintFormatToStringThen. It receives the fully formatted arity message
  /// and throws it as System.Exception, so its declared I_R16d result is never produced.
  /// </summary>
  [Serializable]
  internal class ParseErrorThrower19 : FSharpFunc<string, X64instr.I_R16d>
  {
    internal ParseErrorThrower19()
    {
    }
    
    public override X64instr.I_R16d Invoke(string message)
    {
      throw new System.Exception(message);
    }
  }
  
  /// <summary>
  /// Last link of the curried error chain. It forwards the final argument, the offending JSON
  /// value, to the wrapped function, and that call completes the formatting and triggers the throw.
  /// </summary>
  [Serializable]
  internal class ParserThunk : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d> Operand;
    
    internal ParserThunk(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d> operand)
    {
      this.Operand = operand;
    }
    
    public override X64instr.I_R16d Invoke(DataFormats.JSON.Value arg40)
    {
      return this.Operand.Invoke(arg40);
    }
  }
  
  /// <summary>
  /// Third link of the chain. It applies the expected length to the wrapped function and wraps what
  /// comes back in a ParserThunk, which waits for the JSON value.
  /// </summary>
  [Serializable]
  internal class IntArgCurry : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>> FirstCurry;
    
    internal IntArgCurry(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>> firstCurry)
    {
      this.FirstCurry = firstCurry;
    }
    
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d> Invoke(int arg30)
    {
      FSharpFunc<DataFormats.JSON.Value, Reg16Instruction> arg4;
      return new AstIO.ParserThunk(this.FirstCurry.Invoke(arg30));
    }
  }
  
  /// <summary>
  /// Second link. It applies the actual array length and hands the partly applied result to
  /// IntArgCurry for the expected length.
  /// </summary>
  [Serializable]
  internal class IntPairCurry : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>>> SecondCurry;
    
    internal IntPairCurry(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>>> secondCurry)
    {
      this.SecondCurry = secondCurry;
    }
    
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>> Invoke(int arg20)
    {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Reg16Instruction>> arg3;
      return new AstIO.IntArgCurry(this.SecondCurry.Invoke(arg20));
    }
  }
  
  /// <summary>
  /// First link, wrapped around the formatter. It applies the case name, and InvokeFast then feeds
  /// the two lengths and the JSON value through IntPairCurry, IntArgCurry and ParserThunk in that
  /// order.
  /// </summary>
  [Serializable]
  internal class StringArgCurry : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>>>> ThirdCurry;
    
    internal StringArgCurry(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>>>> thirdCurry)
    {
      this.ThirdCurry = thirdCurry;
    }
    
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>>> Invoke(string arg10)
    {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Reg16Instruction>>> arg2;
      return new AstIO.IntPairCurry(this.ThirdCurry.Invoke(arg10));
    }
  }
  
  /// <summary>
  /// Reads a 16-bit-destination instruction by name and checks its operand count before calling the
  /// parser registered for that name.
  /// </summary>
  [Serializable]
  internal class R16ArityParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>
  {
    /// <summary>
    /// Maps a case name to a pair: the operand count excluding the name, and the parser for that
    /// case. Names are compared by the default string comparer, so the lookup is case-sensitive.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>>> M58_UCdict;
    
    internal R16ArityParser(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R16d>>> M58_UCdict)
    {
      this.M58_UCdict = M58_UCdict;
    }
    
    public override X64instr.I_R16d Invoke(DataFormats.JSON.Value x)
    {
      string str;
      DataFormats.JSON.Value z;
      // A zero-operand case may arrive as a bare string. Otherwise the name is the first array
      // element and the operands follow it.
      z = x.IsString ? x : x[0];
      str = DataFormats.JSON.String_of_Value(z);
      {
        Tuple<int, FSharpFunc<DataFormats.JSON.Value, Reg16Instruction>> tuple;
        // An unknown name makes the Dictionary indexer throw KeyNotFoundException, before any
        // arity check or formatted message.
        tuple = this.M58_UCdict[str];
        var encoded_l = tuple.Item1;
        var encoded_f = tuple.Item2;
        {
          // The stored count excludes the name, which is why one is added to it when comparing
          // with the array length. A case stored with count 1 passes only for a two-element array.
          // A case stored with 0 passes for a bare string or a one-element array.
          if ((x.IsString && encoded_l == 0) || x.Length == encoded_l + 1)
            return encoded_f.Invoke(x);
          else
          {
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Reg16Instruction>>>> format;
            // Builds a curried formatter that fills %s, %d, %d and %A in turn and then passes the
            // string to the thrower. For example, a name stored with count 1 that arrives in a
            // three-element array yields "wrong arity: got 3 expected 2", followed by the value
            // printed with %A.
            format = PrintfModule.PrintFormatToStringThen<Reg16Instruction, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Reg16Instruction>>>>>(new AstIO.ParseErrorThrower19(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Reg16Instruction>>>>, Unit, string, Reg16Instruction, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R16d.%s: wrong arity: got %d expected %d (%A)"));
            // Applies the name, actual length, expected length and value in one call. The final
            // application throws, so this return never completes normally.
            return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, Reg16Instruction>(new AstIO.StringArgCurry(format), str, x.Length, encoded_l + 1, x);
          }
        }
      }
    }
  }
  
  /// <summary>
  /// Builds the argument record for a form that has only a destination. The register comes from the
  /// object's "D" field by name, not by array position.
  /// </summary>
  [Serializable]
  internal class R16DArgsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_D<X64instr.R16>>
  {
    /// <summary>
    /// Converts a JSON value to a 16-bit register and is applied only to the "D" field.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value, Reg16> R16Converter;
    
    internal R16DArgsParser(FSharpFunc<DataFormats.JSON.Value, X64instr.R16> r16Converter)
    {
      this.R16Converter = r16Converter;
    }
    
    public override X64instr.Iargs_D<X64instr.R16> Invoke(DataFormats.JSON.Value x)
    {
      return new Iargs_D<Reg16>(this.R16Converter.Invoke(x["D"]));
    }
  }
  
  /// <summary>
  /// Builds the Leal case. Element 1 is converted whole as a memory operand, whereas the literal
  /// parsers look one level deeper under "K".
  /// </summary>
  [Serializable]
  internal class LeaLParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>
  {
    public FSharpFunc<DataFormats.JSON.Value, Operand> MemConverter;
    
    internal LeaLParser(FSharpFunc<DataFormats.JSON.Value, X64instr.M> memConverter)
    {
      this.MemConverter = memConverter;
    }
    
    public override X64instr.I_R32d Invoke(DataFormats.JSON.Value x)
    {
      return Reg32Instruction.NewLeal(this.MemConverter.Invoke(x[1]));
    }
  }
  
  /// <summary>
  /// Builds the Movl case the same way Movw is built: element 1's "K" value is converted to an
  /// expression and then wrapped as a literal.
  /// </summary>
  [Serializable]
  internal class MovlLitParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>
  {
    public FSharpFunc<DataFormats.JSON.Value, Iexpr> ExprConverter;
    
    internal MovlLitParser(FSharpFunc<DataFormats.JSON.Value, Iexpr> exprConverter)
    {
      this.ExprConverter = exprConverter;
    }
    
    public override X64instr.I_R32d Invoke(DataFormats.JSON.Value x)
    {
      return Reg32Instruction.NewMovl(new Literal2(this.ExprConverter.Invoke(x[1]["K"])));
    }
  }
  
  /// <summary>
  /// Thrower for the 32-bit error chain. It raises the formatted message, so no I_R32d is ever
  /// returned.
  /// </summary>
  [Serializable]
  internal class R32ParseErrorThrower : FSharpFunc<string, X64instr.I_R32d>
  {
    internal R32ParseErrorThrower()
    {
    }
    
    public override X64instr.I_R32d Invoke(string message)
    {
      throw new System.Exception(message);
    }
  }
  
  /// <summary>
  /// Last link of the 32-bit error chain, forwarding the JSON value to the partly applied
  /// formatter.
  /// </summary>
  [Serializable]
  internal class R32ThunkWrapper : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d> Operand;
    
    internal R32ThunkWrapper(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d> operand)
    {
      this.Operand = operand;
    }
    
    public override X64instr.I_R32d Invoke(DataFormats.JSON.Value arg40)
    {
      return this.Operand.Invoke(arg40);
    }
  }
  
  /// <summary>
  /// Applies the expected length in the 32-bit chain and then waits for the JSON value.
  /// </summary>
  [Serializable]
  internal class R32IntArgCurry : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>> FirstCurry;
    
    internal R32IntArgCurry(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>> firstCurry)
    {
      this.FirstCurry = firstCurry;
    }
    
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d> Invoke(int arg30)
    {
      FSharpFunc<DataFormats.JSON.Value, Reg32Instruction> arg4;
      return new AstIO.R32ThunkWrapper(this.FirstCurry.Invoke(arg30));
    }
  }
  
  /// <summary>
  /// Applies the actual array length in the 32-bit chain.
  /// </summary>
  [Serializable]
  internal class R32IntPairCurry2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>>> SecondCurry;
    
    internal R32IntPairCurry2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>>> secondCurry)
    {
      this.SecondCurry = secondCurry;
    }
    
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>> Invoke(int arg20)
    {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Reg32Instruction>> arg3;
      return new AstIO.R32IntArgCurry(this.SecondCurry.Invoke(arg20));
    }
  }
  
  /// <summary>
  /// First link of the 32-bit chain. It takes the case name and passes the rest of the arguments
  /// along the same order as the 16-bit chain.
  /// </summary>
  [Serializable]
  internal class R32StringArgCurry : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>>>> ThirdCurry;
    
    internal R32StringArgCurry(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>>>> thirdCurry)
    {
      this.ThirdCurry = thirdCurry;
    }
    
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>>> Invoke(string arg10)
    {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Reg32Instruction>>> arg2;
      return new AstIO.R32IntPairCurry2(this.ThirdCurry.Invoke(arg10));
    }
  }
  
  /// <summary>
  /// Checks the name and arity of 32-bit-destination instructions using the same rule as the 16-bit
  /// parser. Its messages name I_R32d.
  /// </summary>
  [Serializable]
  internal class R32ArityParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>
  {
    /// <summary>
    /// Maps a case name to its operand count excluding the name and its parser, in the same form as
    /// the 16-bit table.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>>> M60_UCdict;
    
    internal R32ArityParser(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R32d>>> M60_UCdict)
    {
      this.M60_UCdict = M60_UCdict;
    }
    
    public override X64instr.I_R32d Invoke(DataFormats.JSON.Value x)
    {
      string str;
      DataFormats.JSON.Value z;
      z = x.IsString ? x : x[0];
      str = DataFormats.JSON.String_of_Value(z);
      {
        Tuple<int, FSharpFunc<DataFormats.JSON.Value, Reg32Instruction>> tuple;
        tuple = this.M60_UCdict[str];
        var encoded_l = tuple.Item1;
        var encoded_f = tuple.Item2;
        {
          // The same acceptance rule: a bare string only for count 0, otherwise an array length of
          // count plus one.
          if ((x.IsString && encoded_l == 0) || x.Length == encoded_l + 1)
            return encoded_f.Invoke(x);
          else
          {
            FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Reg32Instruction>>>> format;
            // Builds the formatter with the thrower as its continuation. The message reports the
            // expected length including the name.
            format = PrintfModule.PrintFormatToStringThen<Reg32Instruction, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Reg32Instruction>>>>>(new AstIO.R32ParseErrorThrower(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Reg32Instruction>>>>, Unit, string, Reg32Instruction, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_R32d.%s: wrong arity: got %d expected %d (%A)"));
            return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, Reg32Instruction>(new AstIO.R32StringArgCurry(format), str, x.Length, encoded_l + 1, x);
          }
        }
      }
    }
  }
  
  /// <summary>
  /// Reads the 32-bit destination register from field "D" into the argument record.
  /// </summary>
  [Serializable]
  internal class R32DArgsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_D<X64instr.R32>>
  {
    public FSharpFunc<DataFormats.JSON.Value, Reg32> R32Converter;
    
    internal R32DArgsParser(FSharpFunc<DataFormats.JSON.Value, X64instr.R32> r32Converter)
    {
      this.R32Converter = r32Converter;
    }
    
    public override X64instr.Iargs_D<X64instr.R32> Invoke(DataFormats.JSON.Value x)
    {
      return new Iargs_D<Reg32>(this.R32Converter.Invoke(x["D"]));
    }
  }
  
  /// <summary>
  /// Builds the Leaq case from the memory operand at element 1, converted whole.
  /// </summary>
  [Serializable]
  internal class LeaqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>
  {
    public FSharpFunc<DataFormats.JSON.Value, Operand> MemConverter;
    
    internal LeaqParser(FSharpFunc<DataFormats.JSON.Value, X64instr.M> memConverter)
    {
      this.MemConverter = memConverter;
    }
    
    public override X64instr.I_R64d Invoke(DataFormats.JSON.Value x)
    {
      return Reg64Instruction.NewLeaq(this.MemConverter.Invoke(x[1]));
    }
  }
  
  /// <summary>
  /// Builds the Movq case from the immediate under "K" in element 1.
  /// </summary>
  [Serializable]
  internal class MovqLitParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>
  {
    public FSharpFunc<DataFormats.JSON.Value, Iexpr> ExprConverter;
    
    internal MovqLitParser(FSharpFunc<DataFormats.JSON.Value, Iexpr> exprConverter)
    {
      this.ExprConverter = exprConverter;
    }
    
    public override X64instr.I_R64d Invoke(DataFormats.JSON.Value x)
    {
      return Reg64Instruction.NewMovq(new Literal2(this.ExprConverter.Invoke(x[1]["K"])));
    }
  }
  
  /// <summary>
  /// Extracts the immediate exactly as Movq does and differs only in the case it builds. Which of
  /// the two applies is decided by the dictionary key, not by the literal's value.
  /// </summary>
  [Serializable]
  internal class MovabsqLitParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>
  {
    public FSharpFunc<DataFormats.JSON.Value, Iexpr> ExprConverter;
    
    internal MovabsqLitParser(FSharpFunc<DataFormats.JSON.Value, Iexpr> exprConverter)
    {
      this.ExprConverter = exprConverter;
    }
    
    public override X64instr.I_R64d Invoke(DataFormats.JSON.Value x)
    {
      return Reg64Instruction.NewMovabsq(new Literal2(this.ExprConverter.Invoke(x[1]["K"])));
    }
  }
  
  /// <summary>
  /// Returns the fixed Popq case and never reads x, so a bare string is acceptable input.
  /// </summary>
  [Serializable]
  internal class PopqParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>
  {
    internal PopqParser()
    {
    }
    
    public override X64instr.I_R64d Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_R64d.Popq;
    }
  }
  
  /// <summary>
  /// Thrower at the end of the 64-bit error chain. It raises the formatted message and never
  /// returns an I_R64d.
  /// </summary>
  [Serializable]
  internal class R64ParseErrorThrower2 : FSharpFunc<string, X64instr.I_R64d>
  {
    internal R64ParseErrorThrower2()
    {
    }
    
    public override X64instr.I_R64d Invoke(string message)
    {
      throw new System.Exception(message);
    }
  }
  
  /// <summary>
  /// Last link of the 64-bit error chain, forwarding the JSON value to complete the message.
  /// </summary>
  [Serializable]
  internal class R64ThunkWrapper : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d> Operand;
    
    internal R64ThunkWrapper(FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d> operand)
    {
      this.Operand = operand;
    }
    
    public override X64instr.I_R64d Invoke(DataFormats.JSON.Value arg40)
    {
      return this.Operand.Invoke(arg40);
    }
  }
  
  /// <summary>
  /// Applies the expected length in the 64-bit chain.
  /// </summary>
  [Serializable]
  internal class R64IntArgCurry : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>> FirstCurry;
    
    internal R64IntArgCurry(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>> firstCurry)
    {
      this.FirstCurry = firstCurry;
    }
    
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d> Invoke(int arg30)
    {
      FSharpFunc<DataFormats.JSON.Value, Reg64Instruction> arg4;
      return new AstIO.R64ThunkWrapper(this.FirstCurry.Invoke(arg30));
    }
  }
  
  /// <summary>
  /// Applies the actual array length in the 64-bit chain.
  /// </summary>
  [Serializable]
  internal class R64IntPairCurry : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>>> SecondCurry;
    
    internal R64IntPairCurry(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>>> secondCurry)
    {
      this.SecondCurry = secondCurry;
    }
    
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>> Invoke(int arg20)
    {
      FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Reg64Instruction>> arg3;
      return new AstIO.R64IntArgCurry(this.SecondCurry.Invoke(arg20));
    }
  }
  
  /// <summary>
  /// First link of the 64-bit chain, taking the case name.
  /// </summary>
  [Serializable]
  internal class R64StringArgCurry : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>>>> ThirdCurry;
    
    internal R64StringArgCurry(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>>>> thirdCurry)
    {
      this.ThirdCurry = thirdCurry;
    }
    
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>>> Invoke(string arg10)
    {
      FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Reg64Instruction>>> arg2;
      return new AstIO.R64IntPairCurry(this.ThirdCurry.Invoke(arg10));
    }
  }
  
  [Serializable]
  internal partial class R64ArityTable : FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>
  {
    /// <summary>
    /// Maps a 64-bit case name to its operand count excluding the name, paired with its parser.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>>> M62_UCdict;
    
    /// <summary>
    /// Stores the table as given. Entries added to the dictionary after construction are seen,
    /// because only the reference is kept.
    /// </summary>
    internal R64ArityTable(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_R64d>>> M62_UCdict)
    {
      this.M62_UCdict = M62_UCdict;
    }
  }
}
