using System; // for Tuple below
using System.Collections.Generic;
using Lst = DataFormats.JSON;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

public static partial class AstIO {
  [Serializable]
  internal class TagApplier : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Lst.Value, X64instr.Instruction>>>> {
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Lst.Value, X64instr.Instruction>>>> Inner;
    internal TagApplier(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Lst.Value, X64instr.Instruction>>>> inner) {
        this.Inner = inner;
    }
    /// <summary>
    /// Passes on the opcode name, then wraps the remaining curried function so it takes the two
    /// lengths and the record.
    /// </summary>
    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Lst.Value, X64instr.Instruction>>> Invoke(string arg10) {
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<Lst.Value, X64instr.Instruction>>> e = this.Inner.Invoke(arg10);
        return new AstIO.R64dIntIntValueFuncWrapper(e);
    }
  }

  [Serializable]
  internal class OpcodeDispatcher2 : FSharpFunc<Lst.Value, X64instr.Instruction> {
    public Dictionary<string, Tuple<int, FSharpFunc<Lst.Value, X64instr.Instruction>>> CaseTable;
    internal OpcodeDispatcher2(Dictionary<string, Tuple<int, FSharpFunc<Lst.Value, X64instr.Instruction>>> caseTable) {
        this.CaseTable = caseTable;
    }
    /// <summary>
    /// Looks up the opcode name and calls its parser only when the operand count matches; otherwise
    /// the arity error is raised through R64dParseErrorThrower.
    /// </summary>
    public override X64instr.Instruction Invoke(Lst.Value x) {
        // A bare string record has no operands; otherwise element 0 holds the opcode name and the
        // rest hold operands.
        Lst.Value z = x.IsString ? (x) : (x[0]);
        String e = Lst.String_of_Value(z);
        // Throws KeyNotFoundException for an opcode name missing from the table.
        Tuple<int, FSharpFunc<Lst.Value, X64instr.Instruction>> tuple = this.CaseTable[e];
        int m = tuple.Item1;
        FSharpFunc<Lst.Value, X64instr.Instruction> s = tuple.Item2;
        // Item1 counts operands only, so an array record must have Item1 + 1 elements; for
        // example, two operands means length 3.
        bool tmp = ((x.IsString) && (m == 0));
        if ((tmp) || ((x.Length == (m + 1)))) { return s.Invoke(x); }
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Lst.Value, X64instr.Instruction>>>> w = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.Instruction, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Lst.Value, X64instr.Instruction>>>>>(new AstIO.R64dParseErrorThrower(), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Lst.Value, X64instr.Instruction>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.Instruction, Tuple<string, int, int, Lst.Value>>("parse error X64instr.I_YsR64d.%s: wrong arity: got %d expected %d (%A)"));
		// The error message gets the name, the actual length, the expected length (m + 1) and the
		// whole record, in the order the format string expects.
		return FSharpFunc<string, int>.InvokeFast<int, Lst.Value, X64instr.Instruction>(new AstIO.TagApplier(w), e, x.Length, m + 1, x);
    }
  }

  [Serializable]
  internal class SrcDstArgsParser3 : FSharpFunc<Lst.Value, X64instr.Iargs_S_D<X64instr.DestOperand, X64instr.Reg64>> {
    public FSharpFunc<Lst.Value, X64instr.Reg64> DestParser;
    public FSharpFunc<Lst.Value, X64instr.DestOperand> SourceParser;
    internal SrcDstArgsParser3(FSharpFunc<Lst.Value, X64instr.Reg64> destParser, FSharpFunc<Lst.Value, X64instr.DestOperand> sourceParser) {
        this.DestParser = destParser;
        this.SourceParser = sourceParser;
    }
    /// <summary>
    /// Reads the "S" and "D" fields of the record and parses each with its own parser.
    /// </summary>
    public override X64instr.Iargs_S_D<X64instr.DestOperand, X64instr.Reg64> Invoke(Lst.Value x) {
      return new X64instr.Iargs_S_D<X64instr.DestOperand, X64instr.Reg64>((this.SourceParser.Invoke(x["S"])) , ((this.DestParser).Invoke(x["D"])));
    }
  }

  [Serializable]
  internal class ItemListAccumulator : OptimizedClosures.FSharpFunc<FSharpList<X64instr.Identifier>, SyntaxTree.Item, FSharpList<X64instr.Identifier>> {
    internal ItemListAccumulator() {
    }
    /// <summary>
    /// Fold step that adds the identifiers of one item to the running list.
    /// </summary>
    public override FSharpList<X64instr.Identifier> Invoke(FSharpList<X64instr.Identifier> s, SyntaxTree.Item arg) {
      return CollectItemIds(s, arg);
    }
  }

  [Serializable]
  internal class ItemIdMapper : FSharpFunc<SyntaxTree.Item, SyntaxTree.Item> {
    public FSharpFunc<X64instr.Identifier, X64instr.Identifier> Transform;
    internal ItemIdMapper(FSharpFunc<X64instr.Identifier, X64instr.Identifier> transform) {
        this.Transform = transform;
    }
  }
}
