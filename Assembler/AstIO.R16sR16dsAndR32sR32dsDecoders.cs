/*
 * Converts JSON values into X64instr.I_R16sR16ds and X64instr.I_R32sR32ds values, with one small
 * function object per instruction case. Most of these objects ignore their argument and return a
 * fixed case. The double-shift parsers are the exception: they read a shift count from the element
 * after the name, parse it with a function handed to their constructor, and wrap it in
 * X64instr.Lit. R16OpcodeDispatcher takes the case name from a bare string or from element 0 of an
 * array, finds the operand count and parser in the table given to its constructor, checks the
 * element count and then calls that parser with the whole value. On a count mismatch it builds an
 * error message with a curried F# printf formatter, passes the arguments along a chain of wrapper
 * objects, and ends in a thrower that raises System.Exception.
 */
using Microsoft.FSharp.Core;

public static partial class AstIO {
  internal sealed partial class AndwParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    /// <summary>
    /// Returns the fixed Andw case without looking at x, so any check that the JSON carries no
    /// operands must happen before this call, as R16OpcodeDispatcher does against the operand count
    /// stored with this parser in its table.
    /// </summary>
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R16sR16ds.Andw; }
  }
  
  /// <summary>
  /// Btcw, Btrw and Btsw follow the same pattern as the Andw parser: a stateless object whose
  /// Invoke returns one fixed case, so a single instance can serve any number of calls.
  /// </summary>
  [global::System.Serializable]
  internal sealed class BtcwParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R16sR16ds.Btcw; }
  }
  
  [global::System.Serializable]
  internal sealed class BtrwParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R16sR16ds.Btrw; }
  }
  
  [global::System.Serializable]
  internal sealed class BtswParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R16sR16ds.Btsw; }
  }
  
  /// <summary>
  /// Same fixed-case shape as the others; the value passed in, whether a bare string or a
  /// one-element array, is never read.
  /// </summary>
  [global::System.Serializable]
  internal sealed class Crc32wParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R16sR16ds.Crc32w; }
  }
  
  /// <summary>
  /// Returns the plain Imulw case; unlike ShldwParser2 and ShrdwParser2 below, nothing is read from
  /// x, so no immediate is attached.
  /// </summary>
  [global::System.Serializable]
  internal sealed class ImulwParser3 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R16sR16ds.Imulw; }
  }
  
  /// <summary>
  /// Orw, Sbbw, and further down Subw and Xorw, are also fixed cases with no fields to fill in.
  /// </summary>
  [global::System.Serializable]
  internal sealed class OrwParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R16sR16ds.Orw; }
  }
  
  [global::System.Serializable]
  internal sealed class SbbwParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R16sR16ds.Sbbw; }
  }
  
  /// <summary>
  /// Unlike the fixed-case parsers, builds a Shldw case that carries data: a literal shift count
  /// parsed out of the JSON.
  /// </summary>
  [global::System.Serializable]
  internal sealed class ShldwParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    /// <summary>
    /// Parser for the shift count expression, supplied by the constructor and used on every Invoke;
    /// it receives only the value under key "K", not the whole instruction.
    /// </summary>
    public global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.Iexpr> ShiftCountParser;
    
    /// <summary>
    /// Stores the count parser; the object holds no other state, so one instance can be reused
    /// across calls.
    /// </summary>
    internal ShldwParser2(global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.Iexpr> shiftCountParser) {
      this.ShiftCountParser = shiftCountParser;
    }
    
    /// <summary>
    /// Expects x laid out as [name, {"K": k}], so x[1] is the operand object and e becomes {"K":
    /// k}. The dispatcher passes the whole array only when x.Length equals the table's operand
    /// count plus 1, so with a count of 1 index 1 exists. The "K" field is then parsed and wrapped
    /// in Lit before the case is built.
    /// </summary>
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) {global::DataFormats.JSON.Value e = x[1];
    return X64instr.I_R16sR16ds.NewShldw( new X64instr.Lit(ShiftCountParser.Invoke(e["K"])));

    }
  }
  
  /// <summary>
  /// Mirror of ShldwParser2 that produces NewShrdw; the same [name, {"K": k}] layout and the same
  /// one-operand requirement apply.
  /// </summary>
  [global::System.Serializable]
  internal sealed class ShrdwParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    public global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.Iexpr> ShiftCountParser;
    
    internal ShrdwParser2(global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.Iexpr> shiftCountParser) {
      this.ShiftCountParser = shiftCountParser;
    }
    
    /// <summary>
    /// Renaming "K" or moving the operand to another index has to be done here, in ShldwParser2 and
    /// in the two 32-bit shift parsers together, since all four index x the same way.
    /// </summary>
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) {global::DataFormats.JSON.Value e = x[1];
    return X64instr.I_R16sR16ds.NewShrdw( new X64instr.Lit(ShiftCountParser.Invoke(e["K"])));

    }
  }
  
  /// <summary>
  /// Subw and Xorw close the 16-bit fixed-case parsers; like the others they ignore x.
  /// </summary>
  [global::System.Serializable]
  internal sealed class SubwParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R16sR16ds.Subw; }
  }
  
  [global::System.Serializable]
  internal sealed class XorwParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R16sR16ds.Xorw; }
  }
  
  [global::System.Serializable]
  internal sealed class ErrorThrowerR16 : global::Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R16sR16ds> {
    public override X64instr.I_R16sR16ds Invoke(string message) { throw new global::System.Exception(message);
    }
  }
  
  /// <summary>
  /// Last link of the curried error chain. Once the name and both counts have been applied, it
  /// takes the JSON value for %A and passes it to the inner function, which produces the message
  /// and hands it to ErrorThrowerR16.
  /// </summary>
  [global::System.Serializable]
  internal sealed class R16Forwarder : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    /// <summary>
    /// Hidden from debugger variable views. The field holds the partially applied formatter, which
    /// still needs its final JSON argument.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> Inner;
    
    internal R16Forwarder(global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> inner) {
      this.Inner = inner;
    }
    
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value arg40) { return this.Inner.Invoke(arg40); }
  }
  
  /// <summary>
  /// Second-to-last link: takes the expected count, N + 1, for the second %d and wraps the rest in
  /// R16Forwarder.
  /// </summary>
  [global::System.Serializable]
  internal sealed class R16IntCurry : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>> {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>> Inner;
    
    internal R16IntCurry(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>> inner) {
      this.Inner = inner;
    }
    
    /// <summary>
    /// Applies the int at once, so each Invoke yields a new forwarder over a formatter with one
    /// fewer pending argument.
    /// </summary>
    public override global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> Invoke(int arg30) {global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> inner = 
                                                                                                                          this.Inner.Invoke(arg30);
    return new global::AstIO.R16Forwarder(inner);
  }
  }
  
  /// <summary>
  /// Takes the actual element count, x.Length, for the first %d, then hands the remaining function
  /// to R16IntCurry.
  /// </summary>
  [global::System.Serializable]
  internal sealed class R16IntPairCurry : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>> {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>> Inner;
    
    internal R16IntPairCurry(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>> inner) {
      this.Inner = inner;
    }
    
    public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>> Invoke(
      int arg20
    ) {global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>> inner = 
        this.Inner.Invoke(arg20);return new global::AstIO.R16IntCurry(inner);
  }
  }
  
  /// <summary>
  /// Entry to the error chain: takes the case name for %s and returns R16IntPairCurry over the
  /// formatter with the name applied. R16OpcodeDispatcher passes all four arguments in through this
  /// object, so they reach the formatter one link at a time.
  /// </summary>
  [global::System.Serializable]
  internal sealed class R16NameCurry : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>>> {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>>> Inner;
    
    internal R16NameCurry(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>>> inner) {
      this.Inner = inner;
    }
    
    public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>> Invoke(
      string arg10
    ) {global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>> inner = 
        this.Inner.Invoke(arg10);return new global::AstIO.R16IntPairCurry(inner);
  }
  }
  
  /// <summary>
  /// Selects and runs the parser for one I_R16sR16ds case from its JSON form, and rejects input
  /// whose operand count does not match the table entry.
  /// </summary>
  [global::System.Serializable]
  internal sealed class R16OpcodeDispatcher : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> {
    /// <summary>
    /// Maps each case name to a pair of operand count N and parser. Invoke only reads it, so every
    /// name that may appear in input must be present before the first call.
    /// </summary>
    public global::System.Collections.Generic.Dictionary<string, global::System.Tuple<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>> CaseTable;
    
    internal R16OpcodeDispatcher(global::System.Collections.Generic.Dictionary<string, global::System.Tuple<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>> caseTable) {
      this.CaseTable = caseTable;
    }
    
    public override X64instr.I_R16sR16ds Invoke(global::DataFormats.JSON.Value x) {
      // A bare JSON string names an operand-free case; any other value is treated as an array
      // whose first element is the name.
      global::DataFormats.JSON.Value first = x.IsString ? x : x[0];
      string s = global::DataFormats.JSON.String_of_Value(first);
      // The Dictionary indexer throws KeyNotFoundException for a name with no entry, so an unknown
      // case name fails here rather than with the arity message below.
      global::System.Tuple<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>> dictvalue = this.CaseTable[s];
      int N = dictvalue.Item1;
      global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds> strmatch = dictvalue.Item2;
      // Accepts a bare string when N is 0, or a value of length N + 1: one slot for the name plus
      // N operands. For example, N = 1 accepts [name, op] of length 2, and N = 0 accepts "name" or
      // [name].
      if ((x.IsString ? (N == 0) : false) || x.Length == N + 1) {
        // The parser gets the whole value x, not just the operands, which is why the shift parsers
        // index x[1] themselves.
        return strmatch.Invoke(x);
      }
      // On a mismatch, builds a curried F# formatter whose finished string goes to
      // ErrorThrowerR16. The type arguments fix the four pending arguments as string, int, int and
      // JSON value, in that order.
      global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>>> formatter =
        global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_R16sR16ds, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>>>>(
          new global::AstIO.ErrorThrowerR16(),
          new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>>>>, global::Microsoft.FSharp.Core.Unit, string, X64instr.I_R16sR16ds, global::System.Tuple<string, int, int, global::DataFormats.JSON.Value>>("parse error X64instr.I_R16sR16ds.%s: wrong arity: got %d expected %d (%A)"));
      // Supplies the name, the actual length, the expected length and x through R16NameCurry. For
      // example, N = 1 with a three-element array gives "parse error X64instr.I_R16sR16ds.<name>:
      // wrong arity: got 3 expected 2 (...)", and the thrower raises it, so this return never
      // completes normally.
      return global::Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, global::DataFormats.JSON.Value, X64instr.I_R16sR16ds>(
        new global::AstIO.R16NameCurry(formatter), s, x.Length, N + 1, x);
    }
  }
  
  /// <summary>
  /// Parses the operand record of a two-register 16-bit instruction from an object with "S" and
  /// "DS" keys, using the same register parser for both.
  /// </summary>
  [global::System.Serializable]
  internal sealed class RegisterPairParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.Iargs_S_DS<X64instr.R16, X64instr.R16>> {
    /// <summary>
    /// Register parser from the constructor, applied once to each of the two fields.
    /// </summary>
    public global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.R16> RegisterParser;
    
    internal RegisterPairParser(global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.R16> registerParser) {
      this.RegisterParser = registerParser;
    }
    
    /// <summary>
    /// C# evaluates the arguments left to right, so "S" is parsed before "DS"; if parsing "S"
    /// throws, "DS" is never read.
    /// </summary>
    public override X64instr.Iargs_S_DS<X64instr.R16, X64instr.R16> Invoke(global::DataFormats.JSON.Value x) {return new X64instr.Iargs_S_DS<X64instr.R16, X64instr.R16>(RegisterParser.Invoke(x["S"]), RegisterParser.Invoke(x["DS"]));
  }
  }
  
  /// <summary>
  /// From here the fixed-case pattern repeats for X64instr.I_R32sR32ds: Adcl, Addl and Andl each
  /// return one case and never read x.
  /// </summary>
  [global::System.Serializable]
  internal sealed class AdclParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Adcl; }
  }
  
  [global::System.Serializable]
  internal sealed class AddlParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Addl; }
  }
  
  [global::System.Serializable]
  internal sealed class AndlParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Andl; }
  }
  
  /// <summary>
  /// Btcl, Btrl and Btsl are fixed cases with no operand data.
  /// </summary>
  [global::System.Serializable]
  internal sealed class BtclParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Btcl; }
  }
  
  [global::System.Serializable]
  internal sealed class BtrlParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Btrl; }
  }
  
  [global::System.Serializable]
  internal sealed class BtslParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Btsl; }
  }
  
  /// <summary>
  /// Crc32l and Imull match their 16-bit counterparts Crc32wParser and ImulwParser3 and likewise
  /// read nothing from x.
  /// </summary>
  [global::System.Serializable]
  internal sealed class Crc32lParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Crc32l; }
  }
  
  [global::System.Serializable]
  internal sealed class ImullParser4 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Imull; }
  }
  
  /// <summary>
  /// Orl and Sbbl also return fixed cases.
  /// </summary>
  [global::System.Serializable]
  internal sealed class OrlParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Orl; }
  }
  
  [global::System.Serializable]
  internal sealed class SbblParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Sbbl; }
  }
  
  /// <summary>
  /// 32-bit counterpart of ShldwParser2: same input layout [name, {"K": k}], with the result built
  /// by NewShldl.
  /// </summary>
  [global::System.Serializable]
  internal sealed class ShldlParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    /// <summary>
    /// Shift count parser, invoked on the "K" value only.
    /// </summary>
    public global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.Iexpr> ShiftCountParser;
    
    internal ShldlParser(global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.Iexpr> shiftCountParser) {
      this.ShiftCountParser = shiftCountParser;
    }
    
    /// <summary>
    /// Relies on the caller having checked that x has at least two elements. x[1] is the operand
    /// object and its "K" field becomes the literal count, so [name, {"K": k}] gives
    /// NewShldl(Lit(parsed k)).
    /// </summary>
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) {global::DataFormats.JSON.Value e = x[1];
    return X64instr.I_R32sR32ds.NewShldl( new X64instr.Lit(ShiftCountParser.Invoke(e["K"])));

    }
  }
  
  /// <summary>
  /// Same as ShldlParser except that it builds NewShrdl.
  /// </summary>
  [global::System.Serializable]
  internal sealed class ShrdlParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.Iexpr> ShiftCountParser;
    
    internal ShrdlParser(global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.Iexpr> shiftCountParser) {
      this.ShiftCountParser = shiftCountParser;
    }
    
    /// <summary>
    /// Like the other shift parsers, it ignores x[0]; the case it produces is fixed by the class,
    /// not by the name in the JSON.
    /// </summary>
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) {global::DataFormats.JSON.Value e = x[1];
    return X64instr.I_R32sR32ds.NewShrdl( new X64instr.Lit(ShiftCountParser.Invoke(e["K"])));

    }
  }
  
  /// <summary>
  /// Subl and Xorl are fixed cases as well.
  /// </summary>
  [global::System.Serializable]
  internal sealed class SublParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Subl; }
  }
  
  [global::System.Serializable]
  internal sealed class XorlParser2 : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Xorl; }
  }
  
  /// <summary>
  /// Each Cmov parser that follows maps to one fixed I_R32sR32ds case and ignores x, so which one
  /// runs depends only on the name lookup that selected it.
  /// </summary>
  [global::System.Serializable]
  internal sealed class CmovalParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmoval; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovclParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovcl; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovglParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovgl; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovllParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovll; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovnalParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovnal; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovnclParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovncl; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovnglParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovngl; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovnllParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovnll; }
  }
  
  /// <summary>
  /// Each Cmov class stands alone; adding another case means adding another class of this shape
  /// that returns the new case.
  /// </summary>
  [global::System.Serializable]
  internal sealed class CmovnplParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovnpl; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovplParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovpl; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovzlParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovzl; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovnzlParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovnzl; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovnolParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovnol; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovnslParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovnsl; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovolParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovol; }
  }
  
  [global::System.Serializable]
  internal sealed class CmovslParser : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value x) { return X64instr.I_R32sR32ds.Cmovsl; }
  }
  
  /// <summary>
  /// 32-bit twin of ErrorThrowerR16: it throws System.Exception carrying the formatted message and
  /// never returns a value.
  /// </summary>
  [global::System.Serializable]
  internal sealed class ErrorThrowerR32 : global::Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_R32sR32ds> {
    public override X64instr.I_R32sR32ds Invoke(string message) { throw new global::System.Exception(message);
    }
  }
  
  /// <summary>
  /// Last link of the 32-bit error chain; it applies the inner formatter to the JSON value and
  /// returns whatever that yields.
  /// </summary>
  [global::System.Serializable]
  internal sealed class R32Forwarder : global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> Inner;
    
    internal R32Forwarder(global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> inner) {
      this.Inner = inner;
    }
    
    public override X64instr.I_R32sR32ds Invoke(global::DataFormats.JSON.Value arg40) { return this.Inner.Invoke(arg40); }
  }
  
  /// <summary>
  /// Applies one int and wraps the remaining function in R32Forwarder, so a new wrapper is made on
  /// every call.
  /// </summary>
  [global::System.Serializable]
  internal sealed class R32IntCurry : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds>> {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds>> Inner;
    
    internal R32IntCurry(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds>> inner) {
      this.Inner = inner;
    }
    
    public override global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> Invoke(int arg30) {global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds> inner = 
                                                                                                                          this.Inner.Invoke(arg30);
    return new global::AstIO.R32Forwarder(inner);
  }
  }
  
  /// <summary>
  /// Applies one int and wraps the rest in R32IntCurry; together with R32IntCurry and R32Forwarder,
  /// it takes two ints and then a JSON value.
  /// </summary>
  [global::System.Serializable]
  internal sealed class R32IntPairCurry : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds>>> {
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds>>> Inner;
    
    internal R32IntPairCurry(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds>>> inner) {
      this.Inner = inner;
    }
    
    public override global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds>> Invoke(
      int arg20
    ) {global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds>> inner = 
        this.Inner.Invoke(arg20);return new global::AstIO.R32IntCurry(inner);
  }
  }
  
  [global::System.Serializable]
  internal sealed partial class R32NameCurry : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds>>>> {
    /// <summary>
    /// Function from a case name to the remaining int, int and JSON chain, the same shape as
    /// R16NameCurry.Inner but producing I_R32sR32ds.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds>>>> Inner;
    
    /// <summary>
    /// Stores the formatter; the object keeps no other state.
    /// </summary>
    internal R32NameCurry(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<global::DataFormats.JSON.Value, X64instr.I_R32sR32ds>>>> inner) {
      this.Inner = inner;
    }
  }
}
