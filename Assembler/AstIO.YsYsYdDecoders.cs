/*
 * Turns JSON values into cases of two opcode union types, I_YsYsYd and I_M256sYsYd, and into a
 * three-register operand record. Each opcode has its own small function object. Most return one
 * fixed case and never look at their input. Those whose case carries an immediate hold an injected
 * ImmediateParser, read the object at array element 1 under "K", and wrap the result in Lit.
 * MnemonicDispatcher is the entry point. It reads the mnemonic from a bare string or from element
 * 0, looks it up in a caller-supplied table of arity and parser, and checks the element count
 * before handing the whole value to that parser. On a count mismatch it formats an error through a
 * chain of curry adapters and throws.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

static public partial class AstIO
{
  internal partial class VaddpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    /// <summary>
    /// Ignores x, so the same case comes back for any input. Because x is never touched, even null
    /// does not fail here, and extra array elements go unchecked.
    /// </summary>
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vaddpd;
    }
  }
  /// <summary>
  /// Each function object here is marked serializable, so a built parser table can go through .NET
  /// binary serialization along with the injected parsers it holds.
  /// </summary>
  [Serializable]
  internal class VaddpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vaddps;
    }
  }
  [Serializable]
  internal class VaddsubpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vaddsubpd;
    }
  }
  [Serializable]
  internal class VaddsubpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vaddsubps;
    }
  }
  [Serializable]
  internal class VandnpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vandnpd;
    }
  }
  [Serializable]
  internal class VandnpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vandnps;
    }
  }
  [Serializable]
  internal class VandpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vandpd;
    }
  }
  [Serializable]
  internal class VandpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vandps;
    }
  }
  [Serializable]
  internal class VblendpdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    /// <summary>
    /// Stored exactly as passed in, with no null check, so a null parser only fails when Invoke
    /// runs.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    internal VblendpdParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser)
    {
      this.ImmediateParser = ImmediateParser;
    }
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      // Element 1 must be an object holding the immediate under key "K". Any further array
      // elements are not read here.
      // The immediate is kept as an expression wrapped in Literal2 rather than as a number, so its
      // value is not range-checked at this point.
      return X64instr.I_YsYsYd.NewVblendpd(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class VblendpsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    internal VblendpsParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser)
    {
      this.ImmediateParser = ImmediateParser;
    }
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      // Same shape as Vblendpd. For ["Vblendps", {"K": 5}], x[1] is the object and ["K"] picks the
      // value 5, which ImmediateParser turns into an Iexpr. Whatever range rules apply belong to
      // that parser, not to this class.
      return X64instr.I_YsYsYd.NewVblendps(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class VcmppdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    internal VcmppdParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser)
    {
      this.ImmediateParser = ImmediateParser;
    }
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.NewVcmppd(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class VcmppsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    internal VcmppsParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser)
    {
      this.ImmediateParser = ImmediateParser;
    }
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      // Needs x to be an array with at least two elements and element 1 to hold key "K". The
      // dispatcher's arity check covers the count only when the table gives this mnemonic arity 1.
      return X64instr.I_YsYsYd.NewVcmpps(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class VdivpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      // Nullary case. Its table entry needs arity 0 for a bare string like "Vdivpd" to be accepted
      // by the dispatcher.
      return X64instr.I_YsYsYd.Vdivpd;
    }
  }
  [Serializable]
  internal class VdivpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vdivps;
    }
  }
  [Serializable]
  internal class VdppdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    internal VdppdParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser)
    {
      this.ImmediateParser = ImmediateParser;
    }
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      // The immediate expression is built first and then wrapped in Lit, so the case holds an
      // unevaluated expression rather than a number.
      return X64instr.I_YsYsYd.NewVdppd(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class VdppsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    internal VdppsParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser)
    {
      this.ImmediateParser = ImmediateParser;
    }
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.NewVdpps(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class VhaddpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      // No payload, so nothing from x reaches the result.
      return X64instr.I_YsYsYd.Vhaddpd;
    }
  }
  [Serializable]
  internal class VhaddpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vhaddps;
    }
  }
  [Serializable]
  internal class VhsubpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vhsubpd;
    }
  }
  [Serializable]
  internal class VhsubpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vhsubps;
    }
  }
  [Serializable]
  internal class VmaxpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vmaxpd;
    }
  }
  [Serializable]
  internal class VmaxpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vmaxps;
    }
  }
  [Serializable]
  internal class VminpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vminpd;
    }
  }
  [Serializable]
  internal class VminpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vminps;
    }
  }
  [Serializable]
  internal class VmulpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vmulpd;
    }
  }
  [Serializable]
  internal class VmulpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vmulps;
    }
  }
  [Serializable]
  internal class VorpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vorpd;
    }
  }
  [Serializable]
  internal class VorpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vorps;
    }
  }
  [Serializable]
  internal class VshufpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    internal VshufpdParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser)
    {
      this.ImmediateParser = ImmediateParser;
    }
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      // Like the other immediate-taking parsers, it relies on the caller having already routed
      // here by mnemonic. It does not check that element 0 names Vshufpd.
      return X64instr.I_YsYsYd.NewVshufpd(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class VshufpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    internal VshufpsParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser)
    {
      this.ImmediateParser = ImmediateParser;
    }
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.NewVshufps(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class VsubpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      // Returns the shared case value. Nothing in x is read.
      return X64instr.I_YsYsYd.Vsubpd;
    }
  }
  [Serializable]
  internal class VsubpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vsubps;
    }
  }
  [Serializable]
  internal class VunpckhpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vunpckhpd;
    }
  }
  [Serializable]
  internal class VunpckhpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vunpckhps;
    }
  }
  [Serializable]
  internal class VunpcklpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vunpcklpd;
    }
  }
  [Serializable]
  internal class VunpcklpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vunpcklps;
    }
  }
  [Serializable]
  internal class VxorpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vxorpd;
    }
  }
  [Serializable]
  internal class VxorpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_YsYsYd.Vxorps;
    }
  }
  [Serializable]
  internal class ParseErrorThrower13 : FSharpFunc<string, X64instr.I_YsYsYd>
  {
    /// <summary>
    /// Continuation given to the printf call in MnemonicDispatcher. It gets the finished message
    /// and throws a plain Exception, so no I_YsYsYd value is ever actually returned from it.
    /// </summary>
    public override X64instr.I_YsYsYd Invoke(string message)
    {
      throw new Exception(message);
    }
  }
  [Serializable]
  internal class ArgForwarder2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    /// <summary>
    /// Hidden from the debugger's variable view. The wrapped function can still be reached through
    /// the public field.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd> Inner;
    internal ArgForwarder2(FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd> Inner) { this.Inner = Inner; }
    /// <summary>
    /// Last link of the curry chain. It passes the offending JSON value to the formatter as the %A
    /// argument, which completes the message and triggers the throw.
    /// </summary>
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value value)
    {
      return this.Inner.Invoke(value);
    }
  }
  [Serializable]
  internal class SecondArgCurry : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>> Inner;
    internal SecondArgCurry(FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>> Inner) { this.Inner = Inner; }
    /// <summary>
    /// Takes the expected element count (the %d after "expected") and returns an adapter that still
    /// waits for the JSON value.
    /// </summary>
    public override FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd> Invoke(int expected)
    {
      return new ArgForwarder2(this.Inner.Invoke(expected));
    }
  }
  [Serializable]
  internal class ThirdArgCurry : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>> Inner;
    internal ThirdArgCurry(FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>> Inner) { this.Inner = Inner; }
    /// <summary>
    /// Takes the actual element count (the first %d) and wraps the rest of the chain in
    /// SecondArgCurry. This keeps the argument order mnemonic, got, expected, value in line with
    /// the format string.
    /// </summary>
    public override FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>> Invoke(int got)
    {
      return new SecondArgCurry(this.Inner.Invoke(got));
    }
  }
  [Serializable]
  internal class MnemonicCurry : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>>>
  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>>> Inner;
    internal MnemonicCurry(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>>> Inner) { this.Inner = Inner; }
    /// <summary>
    /// Outermost adapter. It applies the mnemonic for %s and then builds the next link, so the four
    /// arguments are supplied one at a time in format order.
    /// </summary>
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>> Invoke(string mnemonic)
    {
      return new ThirdArgCurry(this.Inner.Invoke(mnemonic));
    }
  }
  [Serializable]
  internal class MnemonicDispatcher : FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>
  {
    /// <summary>
    /// Maps a mnemonic string to a pair. Item1 is the number of array elements expected after the
    /// name, and Item2 is the parser. The parser receives the whole value, not just the arguments,
    /// which is why the immediate parsers index x[1] rather than x[0].
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>> CaseTable;
    internal MnemonicDispatcher(Dictionary<string, Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>> CaseTable)
    {
      this.CaseTable = CaseTable;
    }
    public override X64instr.I_YsYsYd Invoke(DataFormats.JSON.Value x)
    {
      DataFormats.JSON.Value nameValue;
      // Two input shapes are accepted: a bare JSON string holding just the mnemonic, or an array
      // whose first element is the mnemonic.
      if (x.IsString)
      {
        nameValue = x;
      }
      else
      {
        nameValue = x[0];
      }
      // For ["Vblendpd", {"K": 3}] this yields the string "Vblendpd". For the bare value "Vaddpd"
      // it yields "Vaddpd".
      string mnemonic = DataFormats.JSON.String_of_Value(nameValue);
      // The Dictionary indexer throws KeyNotFoundException for a mnemonic with no entry, before
      // any arity check. Matching uses whatever comparer the table was built with.
      Tuple<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>> entry = this.CaseTable[mnemonic];
      int arity = entry.Item1;
      FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd> parser = entry.Item2;
      bool isNullaryString;
      // A bare string counts as a full instruction only when the entry's arity is 0. A bare string
      // naming an opcode that needs arguments falls through to the length comparison below.
      if (x.IsString)
      {
        isNullaryString = arity == 0;
      }
      else
      {
        isNullaryString = false;
      }
      bool arityMatches;
      if (isNullaryString)
      {
        arityMatches = true;
      }
      else
      {
        // Element count must equal arity plus one for the name. With ["Vblendpd", {"K": 3}] and
        // arity 1, the length is 2 and 1 + 1 = 2, so it passes. With ["Vblendpd"] the length is 1
        // and it fails. With ["Vaddpd"] and arity 0, the length 1 equals 1, so the array form also
        // works for nullary opcodes.
        arityMatches = x.Length == arity + 1;
      }
      if (arityMatches)
      {
        // Only the element count has been checked. The contents of the elements are left to the
        // parser.
        return parser.Invoke(x);
      }
      // Builds a curried formatter for the message. PrintFormatToStringThen renders the four
      // arguments and then hands the text to ParseErrorThrower13, so applying the last argument
      // throws rather than returns.
      FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_YsYsYd, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>>>>((FSharpFunc<string, X64instr.I_YsYsYd>)new ParseErrorThrower13(), (Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>>>, Unit, string, X64instr.I_YsYsYd>)new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.I_YsYsYd>>>>, Unit, string, X64instr.I_YsYsYd, Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.AvxXmmOpcode.%s: wrong arity: got %d expected %d (%A)"));
      // Applies all four arguments at once: the mnemonic, the actual length as "got", arity plus
      // one as "expected", and x for %A. For ["Vblendpd"] with arity 1 the message reads got 1
      // expected 2. The return statement only satisfies the type checker, since the call always
      // ends in the throw.
      return FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_YsYsYd>(new MnemonicCurry(formatter), mnemonic, x.Length, arity + 1, x);
    }
  }
  [Serializable]
  internal class ThreeOperandParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_S_D<X64instr.Y, X64instr.Y, X64instr.Y>>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Y> OperandParser;
    internal ThreeOperandParser2(FSharpFunc<DataFormats.JSON.Value, X64instr.Y> OperandParser)
    {
      this.OperandParser = OperandParser;
    }
    public override X64instr.Iargs_S_S_D<X64instr.Y, X64instr.Y, X64instr.Y> Invoke(DataFormats.JSON.Value x)
    {
      // Reads three keys from one JSON object and decodes each with the same OperandParser,
      // building the record in the order S1, S2, D. C# evaluates these arguments left to right, so
      // when several fields are bad, the failure in S1 is the one raised.
      return new X64instr.Iargs_S_S_D<X64instr.Y, X64instr.Y, X64instr.Y>(OperandParser.Invoke(x["S1"]), OperandParser.Invoke(x["S2"]), OperandParser.Invoke(x["D"]));
    }
  }
  /// <summary>
  /// The same pattern applied to the second case type. The I_M256sYsYd parsers mirror the I_YsYsYd
  /// ones case for case, including the immediate-taking shape.
  /// </summary>
  [Serializable]
  internal class YmmVperm2f128Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    internal YmmVperm2f128Parser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser)
    {
      this.ImmediateParser = ImmediateParser;
    }
    public override X64instr.I_M256sYsYd Invoke(DataFormats.JSON.Value x)
    {
      // Reads the immediate from x[1]["K"], like the I_YsYsYd parsers. Routing and arity checks
      // for this family are the caller's job, since only I_YsYsYd has a dispatcher here.
      return X64instr.I_M256sYsYd.NewVperm2f128(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal class YmmVpermilpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    public override X64instr.I_M256sYsYd Invoke(DataFormats.JSON.Value x)
    {
      // Nullary case of the second family. It ignores x and returns the same value every time.
      return X64instr.I_M256sYsYd.Vpermilpd;
    }
  }
  [Serializable]
  internal class YmmVpermilpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    public override X64instr.I_M256sYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_M256sYsYd.Vpermilps;
    }
  }
  [Serializable]
  internal class YmmVaddpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    public override X64instr.I_M256sYsYd Invoke(DataFormats.JSON.Value x)
    {
      // This shares its case name with the I_YsYsYd parser but builds a value of the other union
      // type. Which one applies depends only on which table or parser the caller picked.
      return X64instr.I_M256sYsYd.Vaddpd;
    }
  }
  [Serializable]
  internal class YmmVaddpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    public override X64instr.I_M256sYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_M256sYsYd.Vaddps;
    }
  }
  [Serializable]
  internal class YmmVaddsubpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    public override X64instr.I_M256sYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_M256sYsYd.Vaddsubpd;
    }
  }
  [Serializable]
  internal class YmmVaddsubpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    public override X64instr.I_M256sYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_M256sYsYd.Vaddsubps;
    }
  }
  [Serializable]
  internal class YmmVandnpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    public override X64instr.I_M256sYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_M256sYsYd.Vandnpd;
    }
  }
  [Serializable]
  internal class YmmVandnpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    public override X64instr.I_M256sYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_M256sYsYd.Vandnps;
    }
  }
  [Serializable]
  internal class YmmVandpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    public override X64instr.I_M256sYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_M256sYsYd.Vandpd;
    }
  }
  [Serializable]
  internal class YmmVandpsParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    public override X64instr.I_M256sYsYd Invoke(DataFormats.JSON.Value x)
    {
      return X64instr.I_M256sYsYd.Vandps;
    }
  }
  [Serializable]
  internal class YmmVblendpdParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser;
    internal YmmVblendpdParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ImmediateParser)
    {
      this.ImmediateParser = ImmediateParser;
    }
    public override X64instr.I_M256sYsYd Invoke(DataFormats.JSON.Value x)
    {
      // Input must be an array whose element 1 is an object with key "K". A missing key or a short
      // array fails inside the JSON indexers, not with the dispatcher's arity message.
      return X64instr.I_M256sYsYd.NewVblendpd(new X64instr.Lit(ImmediateParser.Invoke(x[1]["K"])));
    }
  }
  [Serializable]
  internal partial class VblendpsBuilder : FSharpFunc<DataFormats.JSON.Value, X64instr.I_M256sYsYd>
  {
    /// <summary>
    /// Function that turns a JSON value into an immediate expression. It has the same type as the
    /// ImmediateParser fields held by the other immediate-taking parsers.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprParser;
  }
}
