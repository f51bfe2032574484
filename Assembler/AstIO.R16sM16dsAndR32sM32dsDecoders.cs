/*
 * Decodes JSON Value trees into x64 instruction operation tags for the 8-, 16- and 32-bit forms
 * that take a register source and a register-or-memory destination. Each dispatcher
 * (Byte8OpParser, Word16OpParser) gets a tag string, looks up an (arity, parser) pair for it in a
 * dictionary, and checks the element count before calling that parser. Most maker classes ignore
 * their input and return a fixed union case, while the double-shift makers also read an immediate
 * from x[1]["K"]. The argument parsers read the "S" and "DS" fields separately. On an arity
 * mismatch, the dispatcher builds an F# printf message through a chain of curried wrapper objects
 * and passes it to a continuation.
 */
using System; 
using System.Collections.Generic; 
using System.Diagnostics; 
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft;
using static DataFormats.JSON;

public static partial class AstIO {

  internal partial class Byte8OpParser : FSharpFunc<Value, X64instr.I_R8sM8ds>
  {
    /// <summary>
    /// Resolves the tag from x, finds its arity and sub-parser in M144_UCdict, and calls the
    /// sub-parser only if x has the expected shape. Otherwise it reports the wrong arity through
    /// the printf error path.
    /// </summary>
    public override X64instr.I_R8sM8ds Invoke(Value x)
    {
      Value tagValue;
      // A bare string is its own tag, so an operation with no arguments can be written as just its
      // name. In the array form, element 0 names the case and the elements after it are its
      // arguments.
      if (x.IsString) { tagValue = x; } else { tagValue = (x)[0]; }
      String tag = String_of_Value(tagValue);
      Tuple<int,FSharpFunc<Value, X64instr.I_R8sM8ds>> entry = M144_UCdict[tag];
      var arity = entry.Item1;
      FSharpFunc<Value, X64instr.I_R8sM8ds> parser = entry.Item2;
      // Arity counts the arguments after the tag. With arity 1 the array must have length 2, for
      // example [tag, {"K": ...}]. A bare string passes only when the arity is 0.
      if ((x.IsString && arity == 0) || x.Length == arity + 1)
      {
        return parser.Invoke(x);
      }
      else
      {
        // The format string takes four holes: the tag, the actual length, the expected length and
        // the whole value printed with %A. These match the four arguments passed below.
        var format = new PrintfFormat<FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R8sM8ds>>>>, Unit, String, X64instr.I_R8sM8ds, Tuple<String, int, int, Value>>("parse error X64instr.I_R8sM8ds.%s: wrong arity: got %d expected %d (%A)");
        // PrintFormatToStringThen fills the holes and hands the finished string to
        // R8M8ErrorThrower as its continuation. The returned value is the curried function that
        // expects those four arguments.
        FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R8sM8ds>>>> formatter = PrintfModule.PrintFormatToStringThen<X64instr.I_R8sM8ds, FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R8sM8ds>>>>>(new R8M8ErrorThrower(), format);
        // Supplies the tag, x.Length, arity + 1 and x in one call. R8M8NamedArgBinder wraps the
        // curried formatter, and InvokeFast applies all four arguments.
        return FSharpFunc<String, int>.InvokeFast<int, Value, X64instr.I_R8sM8ds>(new R8M8NamedArgBinder(formatter), tag, x.Length, arity + 1, x);
      }
    }
  }

  /// <summary>
  /// Builds the source/destination argument pair for 8-bit forms. The register parser reads field
  /// "S" and the memory parser reads field "DS". Both parsers are injected through the constructor.
  /// </summary>
  [Serializable]
  internal class Byte8ArgsParser : FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.R8, X64instr.M8>>
  {
    public FSharpFunc<Value, X64instr.R8> ByteRegisterParser;
    public FSharpFunc<Value, X64instr.M8> ByteMemoryParser;
    internal Byte8ArgsParser(FSharpFunc<Value, X64instr.R8> ByteRegisterParser,FSharpFunc<Value, X64instr.M8> ByteMemoryParser){ this.ByteRegisterParser = ByteRegisterParser; this.ByteMemoryParser = ByteMemoryParser;}
    public override X64instr.Iargs_S_DS<X64instr.R8, X64instr.M8> Invoke(Value x)
    {
      // Reads "S" before "DS". If either field is absent or malformed, the error comes from the
      // Value indexer or the injected parser, not from this class.
      return new X64instr.Iargs_S_DS<X64instr.R8, X64instr.M8>(ByteRegisterParser.Invoke((x)["S"]), ByteMemoryParser.Invoke((x)["DS"]));
    }
  }

  /// <summary>
  /// Makers like this one serve as the sub-parser for a no-argument case. They ignore x completely
  /// and return the same union case every time, so any extra data in x is dropped.
  /// </summary>
  [Serializable]
  internal class AdcwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal AdcwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Adcw;
    }
  }

  [Serializable]
  internal class AddwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal AddwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Addw;
    }
  }

  [Serializable]
  internal class AndwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal AndwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Andw;
    }
  }

  [Serializable]
  internal class BtcwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal BtcwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Btcw;
    }
  }

  [Serializable]
  internal class BtrwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal BtrwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Btrw;
    }
  }

  [Serializable]
  internal class BtswMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal BtswMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Btsw;
    }
  }

  [Serializable]
  internal class OrwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal OrwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Orw;
    }
  }

  [Serializable]
  internal class RclwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal RclwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Rclw;
    }
  }

  [Serializable]
  internal class RcrwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal RcrwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Rcrw;
    }
  }

  [Serializable]
  internal class RolwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal RolwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Rolw;
    }
  }

  [Serializable]
  internal class RorwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal RorwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Rorw;
    }
  }

  [Serializable]
  internal class SarwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal SarwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Sarw;
    }
  }

  [Serializable]
  internal class SbbwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal SbbwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Sbbw;
    }
  }

  [Serializable]
  internal class ShlwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal ShlwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Shlw;
    }
  }

  /// <summary>
  /// Builds the 16-bit double-shift case, which carries an immediate shift count. The injected
  /// ImmediateParser turns the JSON expression into an Iexpr.
  /// </summary>
  [Serializable]
  internal class ShldwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ImmediateParser;
    internal ShldwMaker(FSharpFunc<Value, X64instr.Iexpr> ImmediateParser){ this.ImmediateParser = ImmediateParser;}
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      // Element 1 is the first argument after the tag. The dispatcher has already checked the
      // array length, so this index exists whenever the registered arity is at least 1.
      Value v = x[1];
      // The parsed expression is wrapped in Lit before it becomes the payload of the Shldw case.
      return X64instr.I_R16sM16ds.NewShldw(new X64instr.Lit(ImmediateParser.Invoke(v["K"])));
    }
  }

  /// <summary>
  /// Mirrors ShldwMaker for the right double shift: it reads x[1]["K"] as the immediate and wraps
  /// it in Lit.
  /// </summary>
  [Serializable]
  internal class ShrdwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ImmediateParser;
    internal ShrdwMaker(FSharpFunc<Value, X64instr.Iexpr> ImmediateParser){ this.ImmediateParser = ImmediateParser;}
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      Value v = x[1];
      return X64instr.I_R16sM16ds.NewShrdw(new X64instr.Lit(ImmediateParser.Invoke(v["K"])));
    }
  }

  [Serializable]
  internal class ShrwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal ShrwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Shrw;
    }
  }

  [Serializable]
  internal class SubwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal SubwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Subw;
    }
  }

  [Serializable]
  internal class XorwMaker : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    internal XorwMaker() { }
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      return X64instr.I_R16sM16ds.Xorw;
    }
  }

  /// <summary>
  /// Serves as the continuation that receives the formatted arity-error message. It always throws a
  /// plain Exception, so the dispatcher's error branch never returns a value.
  /// </summary>
  [Serializable]
  internal class WordOpErrorThrower : FSharpFunc<String, X64instr.I_R16sM16ds>
  {
    internal WordOpErrorThrower() { }
    public override X64instr.I_R16sM16ds Invoke(String message)
    {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// The innermost layer of the curried error formatter. It forwards the final Value argument to
  /// the function it holds.
  /// </summary>
  [Serializable]
  internal class WordOpWrapper : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    /// <summary>
    /// Hidden from the debugger display because it is only a forwarding reference.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, X64instr.I_R16sM16ds> Target;
    internal WordOpWrapper(FSharpFunc<Value, X64instr.I_R16sM16ds> Target){ this.Target = Target;}
    public override X64instr.I_R16sM16ds Invoke(Value arg40)
    {
      return Target.Invoke(arg40);
    }
  }

  /// <summary>
  /// Takes the expected-length argument, applies it to the held function, and wraps the result in
  /// WordOpWrapper so that one more argument can follow.
  /// </summary>
  [Serializable]
  internal class WordOpPartial3 : FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>> Partial3Function;
    internal WordOpPartial3(FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>> Partial3Function){ this.Partial3Function = Partial3Function;}
    public override FSharpFunc<Value, X64instr.I_R16sM16ds> Invoke(int arg30)
    {
      FSharpFunc<Value, X64instr.I_R16sM16ds> inner;
      inner = this.Partial3Function.Invoke(arg30);
      return new WordOpWrapper(inner);
    }
  }

  /// <summary>
  /// Takes the actual-length argument and returns a WordOpPartial3 around the partly applied
  /// function.
  /// </summary>
  [Serializable]
  internal class WordOpPartial2 : FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>>> Partial2Function;
    internal WordOpPartial2(FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>>> Partial2Function){ this.Partial2Function = Partial2Function;}
    public override FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>> Invoke(int arg20)
    {
      FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>> inner;
      inner = this.Partial2Function.Invoke(arg20);
      return new WordOpPartial3(inner);
    }
  }

  /// <summary>
  /// The outer layer of the chain. It accepts the tag string and wraps the rest in WordOpPartial2,
  /// so the four arguments arrive one at a time in the order string, int, int, Value.
  /// </summary>
  [Serializable]
  internal class WordOpPartial1 : FSharpFunc<String, FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<String, FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>>>> Partial1Function;
    internal WordOpPartial1(FSharpFunc<String, FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>>>> Partial1Function){ this.Partial1Function = Partial1Function;}
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>>> Invoke(String arg10)
    {
      FSharpFunc<int,FSharpFunc<int,FSharpFunc<Value, X64instr.I_R16sM16ds>>> inner;
      inner = this.Partial1Function.Invoke(arg10);
      return new WordOpPartial2(inner);
    }
  }

  /// <summary>
  /// The 16-bit dispatcher. It follows the same steps as Byte8OpParser but keeps its own table,
  /// which is passed in through the constructor.
  /// </summary>
  [Serializable]
  internal class Word16OpParser : FSharpFunc<Value, X64instr.I_R16sM16ds>
  {
    /// <summary>
    /// Maps each tag to its argument count and its sub-parser. The Dictionary indexer throws
    /// KeyNotFoundException for a tag that is not in the table.
    /// </summary>
    public Dictionary<String,Tuple<int,FSharpFunc<Value, X64instr.I_R16sM16ds>>> M146_UCdict;
    internal Word16OpParser(Dictionary<String,Tuple<int,FSharpFunc<Value, X64instr.I_R16sM16ds>>> M146_UCdict){ this.M146_UCdict = M146_UCdict;}
    public override X64instr.I_R16sM16ds Invoke(Value x)
    {
      Value tagValue;
      if (x.IsString) { tagValue = x; } else { tagValue = (x)[0]; }
      String tag = String_of_Value(tagValue);
      Tuple<int,FSharpFunc<Value, X64instr.I_R16sM16ds>> entry = M146_UCdict[tag];
      var arity = entry.Item1;
      FSharpFunc<Value, X64instr.I_R16sM16ds> parser = entry.Item2;
      // For example, a no-argument case such as Addw accepts either "Addw" or a one-element array
      // ["Addw"]. Both pass because length 1 equals arity 0 plus 1, as long as the table registers
      // it with arity 0.
      if ((x.IsString && arity == 0) || x.Length == arity + 1)
      {
        return parser.Invoke(x);
      }
      else
      {
        // Same message layout as the 8-bit dispatcher: tag, length received, length expected, and
        // the value printed with %A.
        var format = new PrintfFormat<FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16sM16ds>>>>, Unit, String, X64instr.I_R16sM16ds, Tuple<String, int, int, Value>>("parse error X64instr.I_R16sM16ds.%s: wrong arity: got %d expected %d (%A)");
        FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16sM16ds>>>> formatter = PrintfModule.PrintFormatToStringThen<X64instr.I_R16sM16ds, FSharpFunc<String, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16sM16ds>>>>>(new WordOpErrorThrower(), format);
        // WordOpPartial1 feeds the tag into the formatter. The three remaining arguments then pass
        // through WordOpPartial2, WordOpPartial3 and WordOpWrapper before the message reaches
        // WordOpErrorThrower.
        return FSharpFunc<String, int>.InvokeFast<int, Value, X64instr.I_R16sM16ds>(new WordOpPartial1(formatter), tag, x.Length, arity + 1, x);
      }
    }
  }

  /// <summary>
  /// The 16-bit counterpart of Byte8ArgsParser. It reads the register from "S" and the memory
  /// operand from "DS".
  /// </summary>
  [Serializable]
  internal class Word16ArgsParser : FSharpFunc<Value, X64instr.Iargs_S_DS<X64instr.R16, X64instr.M16>>
  {
    public FSharpFunc<Value, X64instr.R16> WordRegisterParser;
    public FSharpFunc<Value, X64instr.M16> WordMemoryParser;
    internal Word16ArgsParser(FSharpFunc<Value, X64instr.R16> WordRegisterParser,FSharpFunc<Value, X64instr.M16> WordMemoryParser){ this.WordRegisterParser = WordRegisterParser; this.WordMemoryParser = WordMemoryParser;}
    public override X64instr.Iargs_S_DS<X64instr.R16, X64instr.M16> Invoke(Value x)
    {
      return new X64instr.Iargs_S_DS<X64instr.R16, X64instr.M16>(WordRegisterParser.Invoke((x)["S"]), WordMemoryParser.Invoke((x)["DS"]));
    }
  }

  /// <summary>
  /// The 32-bit makers repeat the 16-bit pattern. Each returns a fixed I_R32sM32ds case regardless
  /// of x.
  /// </summary>
  [Serializable]
  internal class AdclMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal AdclMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Adcl;
    }
  }

  [Serializable]
  internal class AddlMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal AddlMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Addl;
    }
  }

  [Serializable]
  internal class AndlMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal AndlMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Andl;
    }
  }

  [Serializable]
  internal class BtclMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal BtclMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Btcl;
    }
  }

  [Serializable]
  internal class BtrlMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal BtrlMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Btrl;
    }
  }

  [Serializable]
  internal class BtslMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal BtslMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Btsl;
    }
  }

  /// <summary>
  /// Like the other fixed makers, this one takes no immediate and ignores its input.
  /// </summary>
  [Serializable]
  internal class CmpxchglMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal CmpxchglMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Cmpxchgl;
    }
  }

  [Serializable]
  internal class OrlMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal OrlMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Orl;
    }
  }

  [Serializable]
  internal class RcllMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal RcllMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Rcll;
    }
  }

  [Serializable]
  internal class RcrlMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal RcrlMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Rcrl;
    }
  }

  [Serializable]
  internal class RollMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal RollMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Roll;
    }
  }

  [Serializable]
  internal class RorlMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal RorlMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Rorl;
    }
  }

  [Serializable]
  internal class SarlMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal SarlMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Sarl;
    }
  }

  [Serializable]
  internal class SbblMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal SbblMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Sbbl;
    }
  }

  [Serializable]
  internal class ShllMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal ShllMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Shll;
    }
  }

  /// <summary>
  /// Reads the immediate for the 32-bit left double shift from x[1]["K"]. The registered arity must
  /// let the length check guarantee that element 1 exists.
  /// </summary>
  [Serializable]
  internal class ShldlMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ImmediateParser;
    internal ShldlMaker(FSharpFunc<Value, X64instr.Iexpr> ImmediateParser){ this.ImmediateParser = ImmediateParser;}
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      Value v = x[1];
      return X64instr.I_R32sM32ds.NewShldl(new X64instr.Lit(ImmediateParser.Invoke(v["K"])));
    }
  }

  /// <summary>
  /// The 32-bit right double shift takes its immediate the same way, from the object at index 1.
  /// </summary>
  [Serializable]
  internal class ShrdlMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ImmediateParser;
    internal ShrdlMaker(FSharpFunc<Value, X64instr.Iexpr> ImmediateParser){ this.ImmediateParser = ImmediateParser;}
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      Value v = x[1];
      return X64instr.I_R32sM32ds.NewShrdl(new X64instr.Lit(ImmediateParser.Invoke(v["K"])));
    }
  }

  [Serializable]
  internal class ShrlMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal ShrlMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Shrl;
    }
  }

  [Serializable]
  internal class SublMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal SublMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Subl;
    }
  }

  [Serializable]
  internal class XorlMaker : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    internal XorlMaker() { }
    public override X64instr.I_R32sM32ds Invoke(Value x)
    {
      return X64instr.I_R32sM32ds.Xorl;
    }
  }

  /// <summary>
  /// The 32-bit message continuation. Like WordOpErrorThrower, it throws whatever string it is
  /// given as a plain Exception.
  /// </summary>
  [Serializable]
  internal class DwordOpErrorThrower : FSharpFunc<String, X64instr.I_R32sM32ds>
  {
    internal DwordOpErrorThrower() { }
    public override X64instr.I_R32sM32ds Invoke(String message)
    {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// The innermost layer of the 32-bit curried error formatter. It passes the final Value argument
  /// through to the function it holds.
  /// </summary>
  [Serializable]
  internal class DwordOpWrapper : FSharpFunc<Value, X64instr.I_R32sM32ds>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, X64instr.I_R32sM32ds> Target;
    internal DwordOpWrapper(FSharpFunc<Value, X64instr.I_R32sM32ds> Target){ this.Target = Target;}
    public override X64instr.I_R32sM32ds Invoke(Value arg40)
    {
      return Target.Invoke(arg40);
    }
  }
}
