/*
 * Turns JSON Value trees into cases of the X64instr.I_R16ds and X64instr.I_R32ds unions, using one
 * small FSharpFunc subclass for each case shown. Cases that carry an operand read the expression
 * stored under "K" in the second array element. They pass it through an ExprParser given to them
 * and wrap the result in X64instr.Lit. Cases without an operand ignore their input and return a
 * shared case value. ArityCheckedParser sits in front of such per-case parsers: it reads the case
 * name, looks up the expected operand count and parser in a table, and either delegates or formats
 * an error message and throws. The chain of partial-application classes feeds that message's four
 * printf arguments one at a time, ending in ArityErrorThrower.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Value = DataFormats.JSON.Value;

public static partial class AstIO
{
  internal partial class OrwLitParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    /// <summary>
    /// Reads the operand from x[1]["K"], so x must be an array whose second element is an object
    /// with a "K" key. The expression built by ExprParser is wrapped in Lit and becomes the Orw
    /// payload.
    /// </summary>
    public override X64instr.I_R16ds Invoke(Value x)
    {
      return X64instr.I_R16ds.NewOrw(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Holds only the expression parser it was built with, so one instance can serve every Rclw node
  /// it is given.
  /// </summary>
  [Serializable]
  internal class RclwParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal RclwParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R16ds Invoke(Value x)
    {
      // Indexing element 1 assumes the array has at least two elements, which ArityCheckedParser
      // ensures for a one-operand case.
      // The parsed expression is wrapped in Literal2 before it becomes the case payload.
      return X64instr.I_R16ds.NewRclw(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Same shape as RclwParser, producing the Rcrw case. Only the union constructor differs between
  /// these operand-carrying parsers, so a change to how "K" is read has to be repeated in each of
  /// them.
  /// </summary>
  [Serializable]
  internal class RcrwParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal RcrwParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R16ds Invoke(Value x)
    {
      return X64instr.I_R16ds.NewRcrw(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class RolwParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal RolwParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R16ds Invoke(Value x)
    {
      return X64instr.I_R16ds.NewRolw(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class RorwParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal RorwParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R16ds Invoke(Value x)
    {
      return X64instr.I_R16ds.NewRorw(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class SarwParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal SarwParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R16ds Invoke(Value x)
    {
      // When this is reached through ArityCheckedParser with a one-operand entry, an input like
      // ["Sarw", {"K": e}] has already passed the length check of 2, and only e is handed to
      // ExprParser.
      return X64instr.I_R16ds.NewSarw(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class SbbwParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal SbbwParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R16ds Invoke(Value x)
    {
      return X64instr.I_R16ds.NewSbbw(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class ShlwParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal ShlwParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R16ds Invoke(Value x)
    {
      return X64instr.I_R16ds.NewShlw(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class ShrwParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal ShrwParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R16ds Invoke(Value x)
    {
      return X64instr.I_R16ds.NewShrw(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class SubwParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal SubwParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R16ds Invoke(Value x)
    {
      return X64instr.I_R16ds.NewSubw(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class XorwParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal XorwParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R16ds Invoke(Value x)
    {
      return X64instr.I_R16ds.NewXorw(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Continuation given to the printf call in ArityCheckedParser. It receives the finished message
  /// and throws, so its declared I_R16ds result is never produced.
  /// </summary>
  [Serializable]
  internal class ArityErrorThrower : FSharpFunc<string, X64instr.I_R16ds>
  {
    public override X64instr.I_R16ds Invoke(string message)
    {
      // The message reaches callers as a plain System.Exception, not a parse-specific type, so a
      // caller has to catch Exception to handle a wrong arity.
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Last link of the argument chain. Target already has the case name and both counts applied, so
  /// applying it to the offending Value completes the message and triggers ArityErrorThrower.
  /// </summary>
  [Serializable]
  internal class PartialParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Value, X64instr.I_R16ds> Target;

    internal PartialParser(FSharpFunc<Value, X64instr.I_R16ds> Target)
    {
      this.Target = Target;
    }

    public override X64instr.I_R16ds Invoke(Value arg40)
    {
      return this.Target.Invoke(arg40);
    }
  }

  /// <summary>
  /// Takes the expected count, which ArityCheckedParser passes as num + 1, and wraps the remaining
  /// formatter stage in PartialParser.
  /// </summary>
  [Serializable]
  internal class IntArgPartial : FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>> Target;

    internal IntArgPartial(FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>> Target)
    {
      this.Target = Target;
    }

    public override FSharpFunc<Value, X64instr.I_R16ds> Invoke(int arg30)
    {
      return new AstIO.PartialParser(this.Target.Invoke(arg30));
    }
  }

  /// <summary>
  /// Takes the actual array length and passes the next stage to IntArgPartial. The order of the two
  /// ints matters because the format string prints "got" before "expected".
  /// </summary>
  [Serializable]
  internal class IntPairArgPartial : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>>> Target;

    internal IntPairArgPartial(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>>> Target)
    {
      this.Target = Target;
    }

    public override FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>> Invoke(int arg20)
    {
      return new AstIO.IntArgPartial(this.Target.Invoke(arg20));
    }
  }

  /// <summary>
  /// Entry of the chain. It applies the case name to the curried formatter and wraps the rest, so
  /// each later argument goes through its own wrapper class.
  /// </summary>
  [Serializable]
  internal class StringArgPartial : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>>>> Target;

    internal StringArgPartial(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>>>> Target)
    {
      this.Target = Target;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>>> Invoke(string arg10)
    {
      return new AstIO.IntPairArgPartial(this.Target.Invoke(arg10));
    }
  }

  /// <summary>
  /// Dispatcher for I_R16ds input. It checks the operand count against a table before any per-case
  /// parser runs, so those parsers can index x[1] without their own length test.
  /// </summary>
  [Serializable]
  internal class ArityCheckedParser : FSharpFunc<Value, X64instr.I_R16ds>
  {
    /// <summary>
    /// Keys are case names as they appear in the JSON. Item1 is the number of operands, not
    /// counting the name element, and Item2 is the parser that builds the case.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_R16ds>>> UnionCaseTable;

    internal ArityCheckedParser(Dictionary<string, Tuple<int, FSharpFunc<Value, X64instr.I_R16ds>>> UnionCaseTable)
    {
      this.UnionCaseTable = UnionCaseTable;
    }

    public override X64instr.I_R16ds Invoke(Value x)
    {
      // A bare JSON string names a case with no operands; otherwise the case name is the first
      // element of the array.
      Value jvalue = x.IsString ? x : x[0];
      string str = DataFormats.JSON.String_of_Value(jvalue);
      // The Dictionary indexer throws KeyNotFoundException for a name that is not in the table,
      // before the arity is ever checked.
      Tuple<int, FSharpFunc<Value, X64instr.I_R16ds>> tuple = this.UnionCaseTable[str];
      int num = tuple.Item1;
      FSharpFunc<Value, X64instr.I_R16ds> f = tuple.Item2;
      // Two shapes are accepted: a bare string when the case expects 0 operands, or an array
      // holding the name plus num operands. For example, ["Rclw", {"K": e}] has Length 2 and
      // passes with num = 1, while ["Rclw"] has Length 1 and falls through. The case parser
      // receives the whole x, name included, which is why operands start at index 1.
      if (x.IsString && num == 0 || x.Length == num + 1)
        return f.Invoke(x);
      // Builds a curried formatter whose continuation is ArityErrorThrower. Its four holes take
      // the case name, the actual length, the expected length and the input printed with %A.
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>>>> kk = PrintfModule.PrintFormatToStringThen<X64instr.I_R16ds, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>>>>>(new AstIO.ArityErrorThrower(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, X64instr.I_R16ds>>>>, Unit, string, X64instr.I_R16ds>("parse error X64instr.I_R16ds.%s: wrong arity: got %d expected %d (%A)"));
      // InvokeFast applies the four arguments through the wrapper chain, and the final application
      // throws, so this return never yields a value. With ["Rclw"] and num = 1 the message reads
      // "parse error X64instr.I_R16ds.Rclw: wrong arity: got 1 expected 2 (...)".
      return FSharpFunc<string, int>.InvokeFast<int, Value, X64instr.I_R16ds>(new AstIO.StringArgPartial(kk), str, x.Length, num + 1, x);
    }
  }

  /// <summary>
  /// Builds Iargs_DS from an object's "DS" field. The field's value goes to RegisterParser, and the
  /// R16 it returns is the only constructor argument.
  /// </summary>
  [Serializable]
  internal class DsArgsParser : FSharpFunc<Value, X64instr.Iargs_DS<X64instr.R16>>
  {
    public FSharpFunc<Value, X64instr.R16> RegisterParser;

    internal DsArgsParser(FSharpFunc<Value, X64instr.R16> RegisterParser)
    {
      this.RegisterParser = RegisterParser;
    }

    public override X64instr.Iargs_DS<X64instr.R16> Invoke(Value x)
    {
      // Indexing "DS" assumes x is a JSON object that contains that key.
      return new X64instr.Iargs_DS<X64instr.R16>(this.RegisterParser.Invoke(x["DS"]));
    }
  }

  /// <summary>
  /// Start of the I_R32ds parsers, which mirror the I_R16ds ones above: they read x[1]["K"], parse
  /// it with ExprParser and wrap it in Lit. The case names end in l where the 16-bit ones end in w.
  /// </summary>
  [Serializable]
  internal class AdclParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal AdclParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewAdcl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class AddlParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal AddlParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewAddl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class AndlParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal AndlParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewAndl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Case without an operand. The input is ignored and the shared Bswapl value is returned, so this
  /// parser needs no ExprParser and never indexes x.
  /// </summary>
  [Serializable]
  internal class BswaplParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.Bswapl;
    }
  }

  [Serializable]
  internal class BtclParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal BtclParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewBtcl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class BtrlParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal BtrlParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewBtrl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class BtslParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal BtslParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewBtsl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Like BswaplParser, it never indexes x, so a bare string input does not fail here.
  /// </summary>
  [Serializable]
  internal class DeclParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.Decl;
    }
  }

  /// <summary>
  /// Imull carries one parsed expression here, read from the same "K" position as the shift and
  /// bit-test cases.
  /// </summary>
  [Serializable]
  internal class ImullParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal ImullParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewImull(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Incl, and Negl and Notl below, follow the same pattern without an operand, each returning its
  /// shared case value.
  /// </summary>
  [Serializable]
  internal class InclParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.Incl;
    }
  }

  [Serializable]
  internal class NeglParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.Negl;
    }
  }

  [Serializable]
  internal class NotlParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.Notl;
    }
  }

  [Serializable]
  internal class OrlParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal OrlParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewOrl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Rcll, Rcrl, Roll and Rorl below take their operand expression through the same x[1]["K"] path
  /// as AdclParser.
  /// </summary>
  [Serializable]
  internal class RcllParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal RcllParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewRcll(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class RcrlParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal RcrlParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewRcrl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class RollParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal RollParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewRoll(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class RorlParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal RorlParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewRorl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class SarlParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal SarlParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewSarl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class SbblParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal SbblParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewSbbl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class ShllParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal ShllParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewShll(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class ShrlParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal ShrlParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewShrl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal class SublParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal SublParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewSubl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Last operand-carrying I_R32ds parser. Its input must meet the same array-with-"K" shape, or
  /// the indexing fails before ExprParser runs.
  /// </summary>
  [Serializable]
  internal class XorlParser : FSharpFunc<Value, X64instr.I_R32ds>
  {
    public FSharpFunc<Value, X64instr.Iexpr> ExprParser;

    internal XorlParser(FSharpFunc<Value, X64instr.Iexpr> ExprParser)
    {
      this.ExprParser = ExprParser;
    }

    public override X64instr.I_R32ds Invoke(Value x)
    {
      return X64instr.I_R32ds.NewXorl(new X64instr.Lit(this.ExprParser.Invoke(x[1]["K"])));
    }
  }

  [Serializable]
  internal partial class R32dsArityErrorThrower : FSharpFunc<string, X64instr.I_R32ds>
  {
    /// <summary>
    /// Has no fields, so construction takes no arguments and stores nothing.
    /// </summary>
    internal R32dsArityErrorThrower()
    {
    }
  }
}
