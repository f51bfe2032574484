/*
 * Turns JSON values into YsR64d instruction values and supplies closures that walk identifiers in
 * assembler items. OpcodeDispatcher2 reads the instruction tag from the value and looks up its
 * expected argument count and parser. It calls that parser when the count matches; otherwise it
 * builds an arity error message through a curried printf chain that TagApplier wraps. The
 * remaining closures parse source/destination argument pairs and adapt CollectItemIds and
 * MapItemIds for folds and maps.
 */
using System; // for Tuple below
using System.Collections.Generic;
using JSON = DataFormats.JSON;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

public static partial class AstIO {
  /// <summary>
  /// Applies the tag string to the inner curried function and wraps the resulting three-argument
  /// function in R64dIntIntValueFuncWrapper.
  /// </summary>
  [Serializable]
  internal class TagApplier : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_YsR64d>>>> {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_YsR64d>>>> Inner;
    internal TagApplier(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_YsR64d>>>> inner) {
        this.Inner = inner;
    }
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_YsR64d>>> Invoke(string arg10) {
        return new AstIO.R64dIntIntValueFuncWrapper(this.Inner.Invoke(arg10));
    }
  }

  [Serializable]
  internal class OpcodeDispatcher2 : FSharpFunc<JSON.Value, X64instr.I_YsR64d> {
    /// <summary>
    /// Maps each tag to its expected argument count and a parser, and that parser receives the
    /// whole value, tag included.
    /// </summary>
    public Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_YsR64d>>> CaseTable;
    internal OpcodeDispatcher2(Dictionary<string, Tuple<int, FSharpFunc<JSON.Value, X64instr.I_YsR64d>>> caseTable) {
        this.CaseTable = caseTable;
    }
    public override X64instr.I_YsR64d Invoke(JSON.Value x) {
        // A bare string is itself the tag. Otherwise element 0 is the tag and the remaining
        // elements are the arguments.
        JSON.Value z = x.IsString ? (x) : (x[0]);
        String e = JSON.String_of_Value(z);
        // The Dictionary indexer throws KeyNotFoundException for a tag that is not in the table.
        Tuple<int, FSharpFunc<JSON.Value, X64instr.I_YsR64d>> tuple = this.CaseTable[e];
        int m = tuple.Item1;
        FSharpFunc<JSON.Value, X64instr.I_YsR64d> s = tuple.Item2;
        // A bare string passes only when the arity is 0, and an array needs the tag plus m
        // arguments. For example, with m = 2, the value ["t", a, b] has Length 3 and is parsed.
        if ((x.IsString && m == 0) || x.Length == m + 1) { return s.Invoke(x); }
        // The format takes the tag, the actual length, the expected length and the value. The
        // finished message goes to the R64dParseErrorThrower continuation, whose result is
        // returned.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_YsR64d>>>> w = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_YsR64d, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_YsR64d>>>>>(new AstIO.R64dParseErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<JSON.Value, X64instr.I_YsR64d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_YsR64d, Tuple<string, int, int, JSON.Value>>("parse error X64instr.I_YsR64d.%s: wrong arity: got %d expected %d (%A)"));
		// For example, ["t", a] with m = 2 reports "got 2 expected 3".
		return FSharpFunc<string, int>.InvokeFast<int, JSON.Value, X64instr.I_YsR64d>(new AstIO.TagApplier(w), e, x.Length, m + 1, x);
    }
  }

  /// <summary>
  /// C# evaluates arguments left to right, so the "S" field is parsed before the "D" field.
  /// </summary>
  [Serializable]
  internal class SrcDstArgsParser3 : FSharpFunc<JSON.Value, X64instr.Iargs_S_D<X64instr.Y, X64instr.R64>> {
    public FSharpFunc<JSON.Value, X64instr.R64> DestParser;
    public FSharpFunc<JSON.Value, X64instr.Y> SourceParser;
    internal SrcDstArgsParser3(FSharpFunc<JSON.Value, X64instr.R64> destParser, FSharpFunc<JSON.Value, X64instr.Y> sourceParser) {
        this.DestParser = destParser;
        this.SourceParser = sourceParser;
    }
    public override X64instr.Iargs_S_D<X64instr.Y, X64instr.R64> Invoke(JSON.Value x) {
      return new X64instr.Iargs_S_D<X64instr.Y, X64instr.R64>((this.SourceParser.Invoke(x["S"])) , ((this.DestParser).Invoke(x["D"])));
    }
  }

  /// <summary>
  /// Gives fold-style callers a two-argument closure that takes the accumulated identifier list and
  /// an item and returns CollectItemIds' result.
  /// </summary>
  [Serializable]
  internal class ItemListAccumulator : OptimizedClosures.FSharpFunc<FSharpList<X64instr.Id>, Ast.Item, FSharpList<X64instr.Id>> {
    internal ItemListAccumulator() {
    }
    public override FSharpList<X64instr.Id> Invoke(FSharpList<X64instr.Id> s, Ast.Item arg) {
      return CollectItemIds(s, arg);
    }
  }

  /// <summary>
  /// Rewrites the identifiers in an item by passing Transform and the item to MapItemIds.
  /// </summary>
  [Serializable]
  internal class ItemIdMapper : FSharpFunc<Ast.Item, Ast.Item> {
    public FSharpFunc<X64instr.Id, X64instr.Id> Transform;
    internal ItemIdMapper(FSharpFunc<X64instr.Id, X64instr.Id> transform) {
        this.Transform = transform;
    }
    public override Ast.Item Invoke(Ast.Item x) {
      return MapItemIds(Transform, x);
    }
  }
}
