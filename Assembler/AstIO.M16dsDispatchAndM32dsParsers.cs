/*
 * Turns JSON values into x64 instruction union values of the I_M16ds and I_M32ds types, using F#
 * function objects so each parser can sit in a table and be passed around. A tagged value is
 * either a bare string naming a case with no arguments, or an array whose element 0 is the case
 * name and whose later elements are the arguments. TaggedValueDecoder reads the name, looks up the
 * stored argument count and parser, checks the count, and hands the whole value to that parser. On
 * a wrong count it builds an F# printf message; a chain of wrapper classes feeds the message its
 * four arguments, and the last step throws. The per-case M32 reader classes, and
 * I32TaggedValueDecoder with a case table of the same shape, follow the same layout for I_M32ds.
 */
using Microsoft.FSharp.Core;

public static partial class AstIO {
  /// <summary>
  /// Last step of the M16 arity error. It receives the message that printf has finished formatting
  /// and throws it as a plain System.Exception, so a failed arity check never returns an I_M16ds.
  /// The I_M16ds return type is there only to match the result type the format expects.
  /// </summary>
  [System.Serializable]
  internal class ParseFailure2 : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_M16ds> {
    internal ParseFailure2() {
    }
    public override X64instr.I_M16ds Invoke(string message) {
      throw new System.Exception(message);
    }
  }

  /// <summary>
  /// Innermost layer of the error chain. It takes the JSON value that fills the %A hole and passes
  /// it to the formatter it wraps. Supplying this last argument makes printf run its continuation,
  /// ParseFailure2, which throws.
  /// </summary>
  [System.Serializable]
  internal class ValueAdapter : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds> {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds> Next;
    internal ValueAdapter(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds> next) {
      this.Next = next;
    }
    public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value value) {
      return this.Next.Invoke(value);
    }
  }

  /// <summary>
  /// Takes the second int, the expected element count for the second %d, and wraps the remaining
  /// one-argument formatter in a ValueAdapter.
  /// </summary>
  [System.Serializable]
  internal class IntThenValueFunc : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>> {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>> Next;
    internal IntThenValueFunc(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>> next) {
      this.Next = next;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds> Invoke(int expected) {
      return new AstIO.ValueAdapter(this.Next.Invoke(expected));
    }
  }

  /// <summary>
  /// Takes the first int, the element count actually received, and passes the rest of the formatter
  /// on as an IntThenValueFunc.
  /// </summary>
  [System.Serializable]
  internal class IntIntThenValueFunc : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>>> {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>>> Next;
    internal IntIntThenValueFunc(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>>> next) {
      this.Next = next;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>> Invoke(int actual) {
      return new AstIO.IntThenValueFunc(this.Next.Invoke(actual));
    }
  }

  /// <summary>
  /// Outer layer of the chain, applied with the case name for %s. Each layer removes one curried
  /// argument, and the order string, got, expected, value must match the order of the holes in the
  /// format text.
  /// </summary>
  [System.Serializable]
  internal class StringIntIntValueFunc : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>>>> {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>>>> Next;
    internal StringIntIntValueFunc(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>>>> next) {
      this.Next = next;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>>> Invoke(string name) {
      return new AstIO.IntIntThenValueFunc(this.Next.Invoke(name));
    }
  }

  /// <summary>
  /// Picks the parser for one tagged JSON value by its case name and checks the element count
  /// before calling it.
  /// </summary>
  [System.Serializable]
  internal class TaggedValueDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds> {
    /// <summary>
    /// Maps a case name to a pair of argument count and parser. The parser gets the whole tagged
    /// value, tag included, not only the arguments. A name missing from the table makes the
    /// Dictionary indexer throw KeyNotFoundException before any arity check runs.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>>> CaseTable;
    internal TaggedValueDecoder(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>>> caseTable) {
      this.CaseTable = caseTable;
    }
    public override X64instr.I_M16ds Invoke(DataFormats.JSON.Value x) {
      // A bare string is its own tag. Otherwise element 0 of the array holds the tag, so [Name,
      // {...}] gives the tag Name.
      DataFormats.JSON.Value tag = x.IsString ? x : x[0];
      string caseName = DataFormats.JSON.String_of_Value(tag);
      // Any exception from this lookup passes straight to the caller. Only a wrong count goes
      // through the formatted message below.
      System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>> entry = this.CaseTable[caseName];
      int arity = entry.Item1;
      Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds> parser = entry.Item2;
      // Two shapes pass. The first is a bare string for a case with arity 0. The second is an
      // array with one slot for the tag plus one per argument. Example: arity 1 needs Length 2, so
      // [Name, arg] passes, while [Name] (Length 1) and [Name, a, b] (Length 3) fail. An arity-0
      // case also accepts [Name], since 0 + 1 equals its length of 1.
      bool arityMatches = (x.IsString && arity == 0) || x.Length == arity + 1;
      if (arityMatches) {
        // The chosen parser indexes from the tag slot itself, so its arguments start at x[1].
        return parser.Invoke(x);
      }
      // Builds a curried formatter whose continuation is ParseFailure2. Nothing is formatted or
      // thrown until all four values are applied.
      Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>>>> report =
        Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_M16ds, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>>>>>(
          new AstIO.ParseFailure2(),
          new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M16ds>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_M16ds, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_M16ds.%s: wrong arity: got %d expected %d (%A)"));
      // Applies the name, the received count, the expected count and the value in one call. For an
      // arity-1 case given [Name, a, b], the message says got 3 expected 2, because both counts
      // include the tag slot. The chain ends in ParseFailure2, so this return never yields a
      // value; it throws System.Exception.
      return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M16ds>(new AstIO.StringIntIntValueFunc(report), caseName, x.Length, arity + 1, x);
    }
  }

  /// <summary>
  /// Builds the single-field argument record Iargs_DS from the "DS" field of the object it is
  /// given. The value passed in must already be that object, because this reader does no tag or
  /// array handling of its own.
  /// </summary>
  [System.Serializable]
  internal class DsArgsReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_DS<X64instr.M16>> {
    /// <summary>
    /// Decoder for the M16 operand, supplied by the caller, so this class holds no knowledge of how
    /// M16 is encoded.
    /// </summary>
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M16> DsConverter;
    internal DsArgsReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M16> dsConverter) {
      this.DsConverter = dsConverter;
    }
    public override X64instr.Iargs_DS<X64instr.M16> Invoke(DataFormats.JSON.Value x) {
      // Only the "DS" field is read, and any other fields of the object are ignored.
      return new X64instr.Iargs_DS<X64instr.M16>(this.DsConverter.Invoke(x["DS"]));
    }
  }

  /// <summary>
  /// Parser for the Adcl case, which takes one argument. x is the full tagged array and x[1] is its
  /// argument object. The object's "K" field is decoded by ExprReader and wrapped in Lit. For
  /// example, [tag, {"K": e}] gives Adcl(Lit(decoded e)). Element 0, the tag, is not read here.
  /// </summary>
  [System.Serializable]
  internal class AdclReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    /// <summary>
    /// Shared expression decoder from the caller. Every reader class in this group that has this
    /// field applies it only to x[1]["K"].
    /// </summary>
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal AdclReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewAdcl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Same layout as AdclReader, producing Addl. Index 1 relies on the tag at index 0, the same
  /// layout the arity check counts with Length == arity + 1.
  /// </summary>
  [System.Serializable]
  internal class AddlReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal AddlReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewAddl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Same layout, producing Andl. Readers in this group differ only in the union constructor they
  /// call, so another case that takes one argument follows the same pattern with its own
  /// constructor.
  /// </summary>
  [System.Serializable]
  internal class AndlReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal AndlReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewAndl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Btcl from x[1]["K"]. The decoded expression is wrapped in Lit rather than stored as a
  /// bare Iexpr.
  /// </summary>
  [System.Serializable]
  internal class BtclReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal BtclReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewBtcl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Btrl. An x without element 1 or without a "K" field fails inside the JSON indexing,
  /// before the constructor is reached.
  /// </summary>
  [System.Serializable]
  internal class BtrlReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal BtrlReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewBtrl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Btsl, with the same reading of x[1]["K"].
  /// </summary>
  [System.Serializable]
  internal class BtslReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal BtslReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewBtsl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Parser for a case with no arguments. It returns Decl without reading x, so it behaves the same
  /// whether x is a bare string or a one-element array.
  /// </summary>
  [System.Serializable]
  internal class DeclReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    internal DeclReader() {
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.Decl;
    }
  }

  /// <summary>
  /// Like DeclReader, it ignores its input and returns Incl. It holds no state, so one instance can
  /// serve any number of calls.
  /// </summary>
  [System.Serializable]
  internal class InclReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    internal InclReader() {
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.Incl;
    }
  }

  /// <summary>
  /// Returns Negl without reading x. There is no ExprReader field, because the case carries no
  /// argument.
  /// </summary>
  [System.Serializable]
  internal class NeglReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    internal NeglReader() {
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.Negl;
    }
  }

  /// <summary>
  /// Returns Notl without reading x, like the other readers with no arguments.
  /// </summary>
  [System.Serializable]
  internal class NotlReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    internal NotlReader() {
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.Notl;
    }
  }

  /// <summary>
  /// Produces Orl from the Lit-wrapped expression at x[1]["K"].
  /// </summary>
  [System.Serializable]
  internal class OrlReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal OrlReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewOrl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Rcll. The argument is read from the same object field as in every other reader of
  /// this group.
  /// </summary>
  [System.Serializable]
  internal class RcllReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal RcllReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewRcll(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Rcrl from x[1]["K"].
  /// </summary>
  [System.Serializable]
  internal class RcrlReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal RcrlReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewRcrl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Roll from x[1]["K"], wrapped in Lit.
  /// </summary>
  [System.Serializable]
  internal class RollReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal RollReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewRoll(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Rorl from x[1]["K"], wrapped in Lit.
  /// </summary>
  [System.Serializable]
  internal class RorlReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal RorlReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewRorl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Sarl. Any exception thrown by ExprReader passes through unchanged.
  /// </summary>
  [System.Serializable]
  internal class SarlReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal SarlReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewSarl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Sbbl from x[1]["K"].
  /// </summary>
  [System.Serializable]
  internal class SbblReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal SbblReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewSbbl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Shll from x[1]["K"], wrapped in Lit.
  /// </summary>
  [System.Serializable]
  internal class ShllReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal ShllReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewShll(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Shrl from x[1]["K"], wrapped in Lit.
  /// </summary>
  [System.Serializable]
  internal class ShrlReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal ShrlReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewShrl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Subl from x[1]["K"].
  /// </summary>
  [System.Serializable]
  internal class SublReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal SublReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewSubl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Produces Xorl from x[1]["K"], the last of the readers with one argument.
  /// </summary>
  [System.Serializable]
  internal class XorlReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal XorlReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> exprReader) {
      this.ExprReader = exprReader;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M32ds.NewXorl(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }

  /// <summary>
  /// Counterpart of ParseFailure2 for I_M32ds. It throws the formatted arity message as
  /// System.Exception, so the M32 error path also ends in an exception rather than a value.
  /// </summary>
  [System.Serializable]
  internal class I32ParseFailure : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_M32ds> {
    internal I32ParseFailure() {
    }
    public override X64instr.I_M32ds Invoke(string message) {
      throw new System.Exception(message);
    }
  }

  /// <summary>
  /// Innermost M32 error layer. It passes the JSON value for %A to the wrapped formatter, which
  /// completes the message and reaches I32ParseFailure.
  /// </summary>
  [System.Serializable]
  internal class I32ValueAdapter : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> Next;
    internal I32ValueAdapter(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> next) {
      this.Next = next;
    }
    public override X64instr.I_M32ds Invoke(DataFormats.JSON.Value value) {
      return this.Next.Invoke(value);
    }
  }

  /// <summary>
  /// Takes the expected count for the second %d and wraps what remains in an I32ValueAdapter.
  /// </summary>
  [System.Serializable]
  internal class I32IntThenValueFunc : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>> {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>> Next;
    internal I32IntThenValueFunc(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>> next) {
      this.Next = next;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> Invoke(int expected) {
      return new AstIO.I32ValueAdapter(this.Next.Invoke(expected));
    }
  }

  /// <summary>
  /// Takes the received count for the first %d and passes the rest on as an I32IntThenValueFunc.
  /// </summary>
  [System.Serializable]
  internal class I32IntIntValueFunc : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>>> {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>>> Next;
    internal I32IntIntValueFunc(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>>> next) {
      this.Next = next;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>> Invoke(int actual) {
      return new AstIO.I32IntThenValueFunc(this.Next.Invoke(actual));
    }
  }

  /// <summary>
  /// Outer M32 layer, applied with the case name. Its nesting mirrors StringIntIntValueFunc, with
  /// I_M32ds as the result type.
  /// </summary>
  [System.Serializable]
  internal class I32StringIntIntValueFunc : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>>>> {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>>>> Next;
    internal I32StringIntIntValueFunc(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>>>> next) {
      this.Next = next;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>>> Invoke(string name) {
      return new AstIO.I32IntIntValueFunc(this.Next.Invoke(name));
    }
  }

  [System.Serializable]
  internal partial class I32TaggedValueDecoder : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds> {
    /// <summary>
    /// Case table for I_M32ds, with the same shape as CaseTable: a case name maps to its argument
    /// count and its parser.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>>> M49_UCdict;
    /// <summary>
    /// Keeps a reference to the caller's dictionary rather than a copy, so entries added to it
    /// later are seen through this field.
    /// </summary>
    internal I32TaggedValueDecoder(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32ds>>> M49_UCdict) {
      this.M49_UCdict = M49_UCdict;
    }
  }
}
