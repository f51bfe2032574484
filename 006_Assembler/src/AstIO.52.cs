using System; 
using System.Collections.Generic; 
using System.Diagnostics; 
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft;
using static DataFormats.JSON;

public static partial class AstIO {

  internal partial class Byte8OpParser : FSharpFunc<Value, X64instr.ByteOpcode2>
  {
    /// <summary>
    /// Decodes one 8-bit opcode from JSON: either a bare tag string, or an array whose first
    /// element is the tag and whose remaining elements are the arguments.
    /// </summary>
    public override X64instr.ByteOpcode2 Invoke(Value x)
    {
      Value tagValue;
      // A bare string is its own tag. Any other value must be an array with the tag at index 0.
      if (x.IsString) { tagValue = x; } else { tagValue = (x)[0]; }
      String tag = String_of_Value(tagValue);
      // The tag must be a key in the table. The table's entry gives how many arguments the tag
      // takes and which parser builds the opcode.
      Tuple<int,FSharpFunc<Value, X64instr.ByteOpcode2>> entry = M144_UCdict[tag];
      var arity = entry.Item1;
      FSharpFunc<Value, X64instr.ByteOpcode2> parser = entry.Item2;
      // A bare string is accepted only for tags that take no arguments. An array must hold the tag
      // plus exactly `arity` items, so for arity 1 the length must be 2.
      if ((x.IsString && arity == 0) || x.Length == arity + 1)
      {
        // The whole value, tag included, goes to the entry parser, so a parser that takes
        // arguments reads them from index 1 onward.
        return parser.Invoke(x);
      }
      else
      {
        // Reports the tag, the actual length and the expected length (arity + 1), followed by the
        // raw value.
        var format = new PrintfFormat<FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.ByteOpcode2>>>>, Unit, String, X64instr.ByteOpcode2, Tuple<String, int, int, Value>>("parse error X64instr.I_R8sM8ds.%s: wrong arity: got %d expected %d (%A)");
        // The continuation turns the finished message into a thrown Exception, so this branch
        // never yields an opcode.
        FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.ByteOpcode2>>>> formatter = PrintfModule.PrintFormatToStringThen<X64instr.ByteOpcode2, FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.ByteOpcode2>>>>>(new R8M8ErrorThrower(), format);
        // Applies the four printf arguments in order: tag, got, expected, value. Their order must
        // match the %s %d %d %A placeholders.
        return FSharpFunc<String, int>.InvokeFast<int, Value, X64instr.ByteOpcode2>(new R8M8NamedArgBinder(formatter), tag, x.Length, arity + 1, x);
      }
    }
  }

  /// <summary>
  /// Reads the source register from field "S" and the memory destination from field "DS" of a JSON
  /// object.
  /// </summary>
  [Serializable]
  internal class Byte8ArgsParser : FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.Reg8, X64instr.ByteMemory>>
  {
    public FSharpFunc<Value, X64instr.Reg8> ByteRegisterParser;
    public FSharpFunc<Value, X64instr.ByteMemory> ByteMemoryParser;
    internal Byte8ArgsParser(FSharpFunc<Value, X64instr.Reg8> ByteRegisterParser,FSharpFunc<Value, X64instr.ByteMemory> ByteMemoryParser){ this.ByteRegisterParser = ByteRegisterParser; this.ByteMemoryParser = ByteMemoryParser;}
    public override X64instr.Iargs_S_DS<X64instr.Reg8, X64instr.ByteMemory> Invoke(Value x)
    {
      // "S" is parsed before "DS", so when both are malformed, the register error is the one that
      // surfaces.
      return new X64instr.Iargs_S_DS<X64instr.Reg8, X64instr.ByteMemory>(ByteRegisterParser.Invoke((x)["S"]), ByteMemoryParser.Invoke((x)["DS"]));
    }
  }

  [Serializable]
  internal class AdcwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    /// <summary>
    /// The no-argument makers below ignore their input and return a fixed case. They suit table
    /// entries of arity 0.
    /// </summary>
    internal AdcwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Adcw;
    }
  }

  [Serializable]
  internal class AddwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal AddwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Addw;
    }
  }

  [Serializable]
  internal class AndwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal AndwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Andw;
    }
  }

  [Serializable]
  internal class BtcwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal BtcwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Btcw;
    }
  }

  [Serializable]
  internal class BtrwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal BtrwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Btrw;
    }
  }

  [Serializable]
  internal class BtswMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal BtswMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Btsw;
    }
  }

  [Serializable]
  internal class OrwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal OrwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Orw;
    }
  }

  [Serializable]
  internal class RclwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal RclwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Rclw;
    }
  }

  [Serializable]
  internal class RcrwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal RcrwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Rcrw;
    }
  }

  [Serializable]
  internal class RolwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal RolwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Rolw;
    }
  }

  [Serializable]
  internal class RorwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal RorwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Rorw;
    }
  }

  [Serializable]
  internal class SarwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal SarwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Sarw;
    }
  }

  [Serializable]
  internal class SbbwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal SbbwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Sbbw;
    }
  }

  [Serializable]
  internal class ShlwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal ShlwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Shlw;
    }
  }

  /// <summary>
  /// Builds Shldw with an immediate count. The count is read from field "K" of the object at index
  /// 1.
  /// </summary>
  [Serializable]
  internal class ShldwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ImmediateParser;
    internal ShldwMaker(FSharpFunc<Value, X64instr.Iexpr> ImmediateParser){ this.ImmediateParser = ImmediateParser;}
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      // Index 1 is the first argument after the tag. The dispatcher checks the array length before
      // calling here, so the table entry for this maker must have arity of at least 1.
      Value v = x[1];
      // The parsed immediate is wrapped in Literal2 before being stored in the opcode.
      return X64instr.Reg16MemRmwOp.NewShldw(new X64instr.Literal2(ImmediateParser.Invoke(v["K"])));
    }
  }

  /// <summary>
  /// Same layout as Shldw: the count comes from field "K" of element 1.
  /// </summary>
  [Serializable]
  internal class ShrdwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ImmediateParser;
    internal ShrdwMaker(FSharpFunc<Value, X64instr.Iexpr> ImmediateParser){ this.ImmediateParser = ImmediateParser;}
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      Value v = x[1];
      return X64instr.Reg16MemRmwOp.NewShrdw(new X64instr.Literal2(ImmediateParser.Invoke(v["K"])));
    }
  }

  [Serializable]
  internal class ShrwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal ShrwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Shrw;
    }
  }

  [Serializable]
  internal class SubwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal SubwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Subw;
    }
  }

  [Serializable]
  internal class XorwMaker : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    internal XorwMaker() { }
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      return X64instr.Reg16MemRmwOp.Xorw;
    }
  }

  /// <summary>
  /// Turns a formatted parse-error message into an exception. The declared return type exists only
  /// to fit the printf continuation's type. This method never returns normally.
  /// </summary>
  [Serializable]
  internal class WordOpErrorThrower : FSharpFunc<String, X64instr.Reg16MemRmwOp>
  {
    internal WordOpErrorThrower() { }
    public override X64instr.Reg16MemRmwOp Invoke(String message)
    {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Forwards the last curried argument, the raw value, to the formatter chain.
  /// </summary>
  [Serializable]
  internal class WordOpWrapper : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, X64instr.Reg16MemRmwOp> Target;
    internal WordOpWrapper(FSharpFunc<Value, X64instr.Reg16MemRmwOp> Target){ this.Target = Target;}
    public override X64instr.Reg16MemRmwOp Invoke(Value arg40)
    {
      return Target.Invoke(arg40);
    }
  }

  /// <summary>
  /// WordOpPartial1, WordOpPartial2 and WordOpPartial3 each apply one curried argument and wrap the
  /// resulting function. Together they feed tag, got, expected and value into the formatter one at
  /// a time.
  /// </summary>
  [Serializable]
  internal class WordOpPartial3 : FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>> Partial3Function;
    internal WordOpPartial3(FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>> Partial3Function){ this.Partial3Function = Partial3Function;}
    public override FSharpFunc<Value, X64instr.Reg16MemRmwOp> Invoke(int arg30)
    {
      FSharpFunc<Value, X64instr.Reg16MemRmwOp> inner;
      inner = this.Partial3Function.Invoke(arg30);
      return new WordOpWrapper(inner);
    }
  }

  [Serializable]
  internal class WordOpPartial2 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>>> Partial2Function;
    internal WordOpPartial2(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>>> Partial2Function){ this.Partial2Function = Partial2Function;}
    public override FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>> Invoke(int arg20)
    {
      FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>> inner;
      inner = this.Partial2Function.Invoke(arg20);
      return new WordOpPartial3(inner);
    }
  }

  [Serializable]
  internal class WordOpPartial1 : FSharpFunc<String, FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<String, FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>>>> Partial1Function;
    internal WordOpPartial1(FSharpFunc<String, FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>>>> Partial1Function){ this.Partial1Function = Partial1Function;}
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>>> Invoke(String arg10)
    {
      FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>>> inner;
      inner = this.Partial1Function.Invoke(arg10);
      return new WordOpPartial2(inner);
    }
  }

  /// <summary>
  /// Decodes one 16-bit memory read-modify-write opcode. It follows the same tag, arity and
  /// dispatch rules as the 8-bit parser.
  /// </summary>
  [Serializable]
  internal class Word16OpParser : FSharpFunc<Value, X64instr.Reg16MemRmwOp>
  {
    /// <summary>
    /// Maps each tag to its arity and its parser. An unknown tag makes the Dictionary indexer throw
    /// KeyNotFoundException before any arity check runs.
    /// </summary>
    public Dictionary<String,Tuple<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>>> M146_UCdict;
    internal Word16OpParser(Dictionary<String,Tuple<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>>> M146_UCdict){ this.M146_UCdict = M146_UCdict;}
    public override X64instr.Reg16MemRmwOp Invoke(Value x)
    {
      Value tagValue;
      // A bare string is its own tag. Any other value must be an array with the tag at index 0.
      if (x.IsString) { tagValue = x; } else { tagValue = (x)[0]; }
      String tag = String_of_Value(tagValue);
      Tuple<int,FSharpFunc<Value, X64instr.Reg16MemRmwOp>> entry = M146_UCdict[tag];
      var arity = entry.Item1;
      FSharpFunc<Value, X64instr.Reg16MemRmwOp> parser = entry.Item2;
      // A string alone is valid only for arity 0. An array needs length arity + 1, so a tag with
      // one argument needs length 2.
      if ((x.IsString && arity == 0) || x.Length == arity + 1)
      {
        return parser.Invoke(x);
      }
      else
      {
        // The message text names I_R16sM16ds so that errors can be told apart from those of the
        // 8-bit parser.
        var format = new PrintfFormat<FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.Reg16MemRmwOp>>>>, Unit, String, X64instr.Reg16MemRmwOp, Tuple<String, int, int, Value>>("parse error X64instr.I_R16sM16ds.%s: wrong arity: got %d expected %d (%A)");
        FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.Reg16MemRmwOp>>>> formatter = PrintfModule.PrintFormatToStringThen<X64instr.Reg16MemRmwOp, FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.Reg16MemRmwOp>>>>>(new WordOpErrorThrower(), format);
        // Throws through WordOpErrorThrower. The returned value is never produced.
        return FSharpFunc<String, int>.InvokeFast<int, Value, X64instr.Reg16MemRmwOp>(new WordOpPartial1(formatter), tag, x.Length, arity + 1, x);
      }
    }
  }

  /// <summary>
  /// Reads the register source "S" and the 16-bit memory destination "DS". Both fields must be
  /// present.
  /// </summary>
  [Serializable]
  internal class Word16ArgsParser : FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.Reg16, X64instr.Mem16>>
  {
    public FSharpFunc<Value, X64instr.Reg16> WordRegisterParser;
    public FSharpFunc<Value, X64instr.Mem16> WordMemoryParser;
    internal Word16ArgsParser(FSharpFunc<Value, X64instr.Reg16> WordRegisterParser,FSharpFunc<Value, X64instr.Mem16> WordMemoryParser){ this.WordRegisterParser = WordRegisterParser; this.WordMemoryParser = WordMemoryParser;}
    public override X64instr.Iargs_S_DS<X64instr.Reg16, X64instr.Mem16> Invoke(Value x)
    {
      // The register is parsed first, so an "S" error is reported ahead of a "DS" error.
      return new X64instr.Iargs_S_DS<X64instr.Reg16, X64instr.Mem16>(WordRegisterParser.Invoke((x)["S"]), WordMemoryParser.Invoke((x)["DS"]));
    }
  }

  [Serializable]
  internal class AdclMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    /// <summary>
    /// The 32-bit makers below ignore their input and return a fixed case, except Shldl and Shrdl.
    /// </summary>
    internal AdclMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Adcl;
    }
  }

  [Serializable]
  internal class AddlMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal AddlMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Addl;
    }
  }

  [Serializable]
  internal class AndlMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal AndlMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Andl;
    }
  }

  [Serializable]
  internal class BtclMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal BtclMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Btcl;
    }
  }

  [Serializable]
  internal class BtrlMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal BtrlMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Btrl;
    }
  }

  [Serializable]
  internal class BtslMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal BtslMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Btsl;
    }
  }

  [Serializable]
  internal class CmpxchglMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal CmpxchglMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Cmpxchgl;
    }
  }

  [Serializable]
  internal class OrlMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal OrlMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Orl;
    }
  }

  [Serializable]
  internal class RcllMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal RcllMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Rcll;
    }
  }

  [Serializable]
  internal class RcrlMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal RcrlMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Rcrl;
    }
  }

  [Serializable]
  internal class RollMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal RollMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Roll;
    }
  }

  [Serializable]
  internal class RorlMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal RorlMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Rorl;
    }
  }

  [Serializable]
  internal class SarlMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal SarlMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Sarl;
    }
  }

  [Serializable]
  internal class SbblMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal SbblMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Sbbl;
    }
  }

  [Serializable]
  internal class ShllMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal ShllMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Shll;
    }
  }

  /// <summary>
  /// Builds Shldl from the immediate in field "K" of element 1. This needs a table arity of at
  /// least 1.
  /// </summary>
  [Serializable]
  internal class ShldlMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ImmediateParser;
    internal ShldlMaker(FSharpFunc<Value, X64instr.Iexpr> ImmediateParser){ this.ImmediateParser = ImmediateParser;}
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      // Index 1 holds the first argument after the tag.
      Value v = x[1];
      return X64instr.DwordOpcode.NewShldl(new X64instr.Literal2(ImmediateParser.Invoke(v["K"])));
    }
  }

  /// <summary>
  /// Same layout as Shldl.
  /// </summary>
  [Serializable]
  internal class ShrdlMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ImmediateParser;
    internal ShrdlMaker(FSharpFunc<Value, X64instr.Iexpr> ImmediateParser){ this.ImmediateParser = ImmediateParser;}
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      Value v = x[1];
      return X64instr.DwordOpcode.NewShrdl(new X64instr.Literal2(ImmediateParser.Invoke(v["K"])));
    }
  }

  [Serializable]
  internal class ShrlMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal ShrlMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Shrl;
    }
  }

  [Serializable]
  internal class SublMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal SublMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Subl;
    }
  }

  [Serializable]
  internal class XorlMaker : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    internal XorlMaker() { }
    public override X64instr.DwordOpcode Invoke(Value x)
    {
      return X64instr.DwordOpcode.Xorl;
    }
  }

  /// <summary>
  /// Converts a formatted 32-bit parse-error message into an exception. This method never returns
  /// normally.
  /// </summary>
  [Serializable]
  internal class DwordOpErrorThrower : FSharpFunc<String, X64instr.DwordOpcode>
  {
    internal DwordOpErrorThrower() { }
    public override X64instr.DwordOpcode Invoke(String message)
    {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Final link of the curried error formatter. It passes the raw value through to the target
  /// function.
  /// </summary>
  [Serializable]
  internal class DwordOpWrapper : FSharpFunc<Value, X64instr.DwordOpcode>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, X64instr.DwordOpcode> Target;
    internal DwordOpWrapper(FSharpFunc<Value, X64instr.DwordOpcode> Target){ this.Target = Target;}
    public override X64instr.DwordOpcode Invoke(Value arg40)
    {
      return Target.Invoke(arg40);
    }
  }
}
