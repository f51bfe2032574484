/*
 * Decodes JSON values into the X64instr.I_XsXd and I_XsXds instruction cases, and decodes a
 * source/destination operand record into Iargs_S_D. ArityCheckedParser2 is the entry point for a
 * case: it reads the tag, looks up the declared operand count and leaf decoder in its table,
 * checks the element count, and then passes the whole value to that leaf. A leaf either returns a
 * fixed case without reading its input, or decodes an immediate from element 1, key "K", through
 * an injected constant parser and wraps it in Lit. When the element count is wrong, a chain of
 * curried wrappers feeds a printf-style format whose continuation throws. The case table and the
 * constant and operand parsers must be supplied before any Invoke, because no method checks them
 * for null.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

public static partial class AstIO {

  internal partial class RoundpdImmParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    /// <summary>
    /// Reads the object at array index 1, takes its "K" member, decodes it with ConstantParser and
    /// wraps the expression in Lit to build the Roundpd case. The dispatcher reaches this only
    /// after x.Length equals the entry's declared arity plus one, so index 1 exists when that arity
    /// is at least 1.
    /// </summary>
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.NewRoundpd(new X64instr.Lit(this.ConstantParser.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Same shape as the Roundpd decoder but builds Roundps. The constant parser is passed in through
  /// the constructor, so a single parser instance can serve every immediate-taking decoder.
  /// </summary>
  [Serializable]
  internal class RoundpsImmParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal RoundpsImmParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> constantParser) {
      this.ConstantParser = constantParser;
    }
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.NewRoundps(new X64instr.Lit(this.ConstantParser.Invoke(x[1]["K"])));
    }
    /// <summary>
    /// Turns the JSON under "K" into an expression. Invoke calls it unconditionally, so it must be
    /// set before the first call.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ConstantParser;
  }

  /// <summary>
  /// Fixed-case decoder: it ignores x and returns Pabsb. Any payload after the tag is neither read
  /// nor validated here, so only the dispatcher's element-count check constrains the input. The
  /// decoders that follow, up to the rotate ones, use the same pattern.
  /// </summary>
  [Serializable]
  internal class PabsbParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal PabsbParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Pabsb;
    }
  }

  [Serializable]
  internal class PabsdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal PabsdParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Pabsd;
    }
  }

  [Serializable]
  internal class PabswParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal PabswParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Pabsw;
    }
  }

  [Serializable]
  internal class VfrczpdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VfrczpdParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vfrczpd;
    }
  }

  [Serializable]
  internal class VfrczpsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VfrczpsParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vfrczps;
    }
  }

  [Serializable]
  internal class VfrczsdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VfrczsdParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vfrczsd;
    }
  }

  /// <summary>
  /// Behaves exactly like the suffixed fixed-case decoders around it. It returns Vfrczss and never
  /// reads x.
  /// </summary>
  [Serializable]
  internal class VfrczssParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VfrczssParser() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vfrczss;
    }
  }

  [Serializable]
  internal class VphaddbdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphaddbdParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphaddbd;
    }
  }

  [Serializable]
  internal class VphaddbqParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphaddbqParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphaddbq;
    }
  }

  [Serializable]
  internal class VphaddbwParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphaddbwParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphaddbw;
    }
  }

  [Serializable]
  internal class VphadddqParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphadddqParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphadddq;
    }
  }

  [Serializable]
  internal class VphaddubdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphaddubdParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphaddubd;
    }
  }

  [Serializable]
  internal class VphaddubqParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphaddubqParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphaddubq;
    }
  }

  [Serializable]
  internal class VphaddubwParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphaddubwParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphaddubw;
    }
  }

  [Serializable]
  internal class VphaddudqParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphaddudqParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphaddudq;
    }
  }

  [Serializable]
  internal class VphadduwdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphadduwdParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphadduwd;
    }
  }

  [Serializable]
  internal class VphadduwqParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphadduwqParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphadduwq;
    }
  }

  [Serializable]
  internal class VphaddwdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphaddwdParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphaddwd;
    }
  }

  [Serializable]
  internal class VphaddwqParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphaddwqParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphaddwq;
    }
  }

  [Serializable]
  internal class VphsubbwParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphsubbwParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphsubbw;
    }
  }

  [Serializable]
  internal class VphsubdqParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphsubdqParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphsubdq;
    }
  }

  [Serializable]
  internal class VphsubwdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VphsubwdParser2() {}
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.Vphsubwd;
    }
  }

  /// <summary>
  /// Immediate decoder for Vprotb, using the same index 1 and key "K" as the round decoders. The
  /// arity check only counts elements, so if the second element has no "K" member, the failure
  /// happens inside the JSON indexing here, not in the dispatcher.
  /// </summary>
  [Serializable]
  internal class VprotbImmParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VprotbImmParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> constantParser) {
      this.ConstantParser = constantParser;
    }
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.NewVprotb(new X64instr.Lit(this.ConstantParser.Invoke(x[1]["K"])));
    }
    /// <summary>
    /// Injected constant decoder. The four rotate decoders each hold their own reference, which may
    /// point to the same parser.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ConstantParser;
  }

  [Serializable]
  internal class VprotdImmParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VprotdImmParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> constantParser) {
      this.ConstantParser = constantParser;
    }
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.NewVprotd(new X64instr.Lit(this.ConstantParser.Invoke(x[1]["K"])));
    }
    public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ConstantParser;
  }

  [Serializable]
  internal class VprotqImmParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VprotqImmParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> constantParser) {
      this.ConstantParser = constantParser;
    }
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.NewVprotq(new X64instr.Lit(this.ConstantParser.Invoke(x[1]["K"])));
    }
    public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ConstantParser;
  }

  [Serializable]
  internal class VprotwImmParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal VprotwImmParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> constantParser) {
      this.ConstantParser = constantParser;
    }
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXd.NewVprotw(new X64instr.Lit(this.ConstantParser.Invoke(x[1]["K"])));
    }
    public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ConstantParser;
  }

  [Serializable]
  internal class ErrorThrower10 : FSharpFunc<string, X64instr.I_XsXd> {
    internal ErrorThrower10() {}
    public override X64instr.I_XsXd Invoke(string message) {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Innermost wrapper of the curried error chain. It runs once the case name and both integers
  /// have been applied. It forwards the JSON value to the inner function, which finishes the
  /// message and so triggers ErrorThrower10.
  /// </summary>
  [Serializable]
  internal class BoundParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    internal BoundParser(FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd> inner) {
      this.Inner = inner;
    }
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value value) {
      return this.Inner.Invoke(value);
    }
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd> Inner;
  }

  /// <summary>
  /// Applies the second integer, the expected element count, to the partly applied formatter. It
  /// wraps the result in BoundParser so that the next call supplies the JSON value.
  /// </summary>
  [Serializable]
  internal class IntArgBinder2 : FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>> {
    internal IntArgBinder2(FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd> Invoke(int expected) {
      return new AstIO.BoundParser(this.Inner.Invoke(expected));
    }
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>> Inner;
  }

  /// <summary>
  /// Applies the first integer, the element count actually received, and wraps the result in
  /// IntArgBinder2. Together the wrappers take arguments in the order of the format string: string,
  /// then int, then int, then value.
  /// </summary>
  [Serializable]
  internal class IntPairBinder2 : FSharpFunc<int, FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>>> {
    internal IntPairBinder2(FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>> Invoke(int actual) {
      return new AstIO.IntArgBinder2(this.Inner.Invoke(actual));
    }
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>>> Inner;
  }

  /// <summary>
  /// Outermost wrapper. It applies the case name and hands back an IntPairBinder2, so the nesting
  /// of the four wrappers matches the %s, %d, %d, %A placeholders one for one.
  /// </summary>
  [Serializable]
  internal class NamedArgBinder2 : FSharpFunc<string, FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>>>> {
    internal NamedArgBinder2(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>>>> inner) {
      this.Inner = inner;
    }
    public override FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>>> Invoke(string name) {
      return new AstIO.IntPairBinder2(this.Inner.Invoke(name));
    }
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>>>> Inner;
  }

  /// <summary>
  /// Dispatcher for the I_XsXd cases. It accepts either a bare tag string or an array whose first
  /// element is the tag, validates the element count against the table, and delegates to the leaf
  /// decoder for that tag.
  /// </summary>
  [Serializable]
  internal class ArityCheckedParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXd> {
    /// <summary>
    /// Each key is a tag. Its value pairs the number of operands that follow the tag with the leaf
    /// decoder. The dictionary is stored by reference, so later additions to it are seen by later
    /// calls.
    /// </summary>
    internal ArityCheckedParser2(Dictionary<string,Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>>> caseTable) {
      this.CaseTable = caseTable;
    }
    public override X64instr.I_XsXd Invoke(DataFormats.JSON.Value x) {
      // For a bare string the tag is the value itself. Otherwise it is element 0 of the array.
      DataFormats.JSON.Value z;
      if (x.IsString) {
        z = x;
      }
      else {
        z = x[0];
      }
      // The Dictionary indexer throws KeyNotFoundException for an unknown tag. An unrecognised
      // case therefore fails here, before any arity check or formatted message.
      string e = DataFormats.JSON.String_of_Value(z);
      Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>> tupledArg = this.CaseTable[e];
      int m = tupledArg.Item1;
      FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd> s = tupledArg.Item2;
      // A bare string is accepted outright only when the entry declares zero operands. A bare
      // string with nonzero arity falls through to the length comparison below.
      bool predicate;
      if (x.IsString) {
        predicate = (m == 0);
      }
      else {
        predicate = false;
      }
      bool arityMatches;
      if (predicate) {
        arityMatches = true;
      }
      else {
        // The array form must have exactly the tag plus m operands. Example: an entry with arity 1
        // given [tag, {"K": ...}] has Length 2 = 1 + 1 and passes. A zero-arity entry given [tag]
        // has Length 1 = 0 + 1 and also passes, so zero-arity cases accept both forms.
        arityMatches = (x.Length == (m + 1));
      }
      if (arityMatches) {
        // The whole value, tag included, goes to the leaf. That is why the immediate decoders read
        // index 1 rather than 0.
        return s.Invoke(x);
      }
      else {
        // Builds a curried formatter that waits for the name, two integers and the value. Once all
        // four arrive, it formats the message and passes it to ErrorThrower10.
        FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>>>> formatter = PrintfModule.PrintFormatToStringThen<X64instr.I_XsXd,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>>>>>(new AstIO.ErrorThrower10(), new PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>>>>,Unit,string,X64instr.I_XsXd,Tuple<string,int,int,DataFormats.JSON.Value>>("parse error X64instr.I_XsXd.%s: wrong arity: got %d expected %d (%A)"));
        // Supplies the tag, the received length and the expected m + 1, then the value, in the
        // order the wrappers expect. Example: a zero-arity tag given as a three-element array
        // yields "got 3 expected 1". Because the continuation throws, this return never actually
        // delivers a result.
        return FSharpFunc<string,int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_XsXd>(new AstIO.NamedArgBinder2(formatter), e, x.Length, (m + 1), x);
      }
    }
    /// <summary>
    /// Shared with whoever built the dispatcher. It is read on every call and never modified here.
    /// </summary>
    public Dictionary<string,Tuple<int,FSharpFunc<DataFormats.JSON.Value,X64instr.I_XsXd>>> CaseTable;
  }

  /// <summary>
  /// Decodes a source/destination operand record. It reads the "S" and "D" members of an object and
  /// parses each with the same operand parser. S is decoded before D, so any error raised by the
  /// operand parser for S surfaces first.
  /// </summary>
  [Serializable]
  internal class SrcDstArgsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_S_D<X64instr.X, X64instr.X>> {
    internal SrcDstArgsParser2(FSharpFunc<DataFormats.JSON.Value,X64instr.X> operandParser) {
      this.OperandParser = operandParser;
    }
    public override X64instr.Iargs_S_D<X64instr.X, X64instr.X> Invoke(DataFormats.JSON.Value x) {
      // Both members are read by key. The record is expected to be an object, not the tag-prefixed
      // array that the case decoders receive.
      return new X64instr.Iargs_S_D<X64instr.X, X64instr.X>(this.OperandParser.Invoke(x["S"]), this.OperandParser.Invoke(x["D"]));
    }
    public FSharpFunc<DataFormats.JSON.Value,X64instr.X> OperandParser;
  }

  /// <summary>
  /// The I_XsXds fixed-case decoders start here. Like the I_XsXd ones, each returns its single case
  /// and ignores x, leaving all shape checking to whatever dispatches to it.
  /// </summary>
  [Serializable]
  internal class AddpdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal AddpdParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Addpd;
    }
  }

  [Serializable]
  internal class AddpsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal AddpsParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Addps;
    }
  }

  [Serializable]
  internal class AddsdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal AddsdParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Addsd;
    }
  }

  [Serializable]
  internal class AddssParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal AddssParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Addss;
    }
  }

  [Serializable]
  internal class AndnpdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal AndnpdParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Andnpd;
    }
  }

  [Serializable]
  internal class AndnpsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal AndnpsParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Andnps;
    }
  }

  [Serializable]
  internal class AndpdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal AndpdParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Andpd;
    }
  }

  [Serializable]
  internal class AndpsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal AndpsParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Andps;
    }
  }

  /// <summary>
  /// The first of four immediate-taking I_XsXds decoders. It reads x[1]["K"] exactly as the I_XsXd
  /// immediate decoders do and wraps the decoded expression in Lit for the Cmppd case.
  /// </summary>
  [Serializable]
  internal class CmppdImmParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal CmppdImmParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> constantParser) {
      this.ConstantParser = constantParser;
    }
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.NewCmppd(new X64instr.Lit(this.ConstantParser.Invoke(x[1]["K"])));
    }
    /// <summary>
    /// Must be supplied through the constructor. Invoke calls it without a null check.
    /// </summary>
    public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ConstantParser;
  }

  [Serializable]
  internal class CmppsImmParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal CmppsImmParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> constantParser) {
      this.ConstantParser = constantParser;
    }
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.NewCmpps(new X64instr.Lit(this.ConstantParser.Invoke(x[1]["K"])));
    }
    public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ConstantParser;
  }

  /// <summary>
  /// Same immediate handling as the packed compare decoders, applied to the Cmpsd case. A value
  /// without an element at index 1 cannot be decoded here.
  /// </summary>
  [Serializable]
  internal class CmpsdImmParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal CmpsdImmParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> constantParser) {
      this.ConstantParser = constantParser;
    }
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.NewCmpsd(new X64instr.Lit(this.ConstantParser.Invoke(x[1]["K"])));
    }
    public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ConstantParser;
  }

  [Serializable]
  internal class CmpssImmParser : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal CmpssImmParser(FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> constantParser) {
      this.ConstantParser = constantParser;
    }
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.NewCmpss(new X64instr.Lit(this.ConstantParser.Invoke(x[1]["K"])));
    }
    public FSharpFunc<DataFormats.JSON.Value,X64instr.Iexpr> ConstantParser;
  }

  /// <summary>
  /// Fixed-case decoder for Cvtsd2ss. Like the other conversion decoder after it, it takes no
  /// operands from the JSON.
  /// </summary>
  [Serializable]
  internal class Cvtsd2ssParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal Cvtsd2ssParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Cvtsd2ss;
    }
  }

  [Serializable]
  internal class Cvtss2sdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal Cvtss2sdParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Cvtss2sd;
    }
  }

  [Serializable]
  internal class DivpdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal DivpdParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Divpd;
    }
  }

  [Serializable]
  internal class DivpsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal DivpsParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Divps;
    }
  }

  [Serializable]
  internal class DivsdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal DivsdParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Divsd;
    }
  }

  [Serializable]
  internal class DivssParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal DivssParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Divss;
    }
  }

  [Serializable]
  internal class MaxpdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal MaxpdParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Maxpd;
    }
  }

  [Serializable]
  internal class MaxpsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal MaxpsParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Maxps;
    }
  }

  [Serializable]
  internal class MaxsdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal MaxsdParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Maxsd;
    }
  }

  [Serializable]
  internal class MaxssParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal MaxssParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Maxss;
    }
  }

  [Serializable]
  internal class MinpdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal MinpdParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Minpd;
    }
  }

  [Serializable]
  internal class MinpsParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal MinpsParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Minps;
    }
  }

  [Serializable]
  internal class MinsdParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal MinsdParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Minsd;
    }
  }

  [Serializable]
  internal class MinssParser2 : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    internal MinssParser2() {}
    public override X64instr.I_XsXds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_XsXds.Minss;
    }
  }

  [Serializable]
  internal partial class MovhlpsSelector : FSharpFunc<DataFormats.JSON.Value, X64instr.I_XsXds> {
    /// <summary>
    /// Takes no arguments and declares no fields in this part, so every instance behaves the same.
    /// </summary>
    internal MovhlpsSelector() {}
  }
}
