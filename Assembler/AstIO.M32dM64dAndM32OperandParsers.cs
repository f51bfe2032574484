public static partial class AstIO {
  /// <summary>
  /// Holds the formatter once the tag and the actual length are bound; invoking it with the
  /// expected length returns the last stage, which takes the JSON value and builds the message.
  /// </summary>
  internal class BindIntM32d : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>> InnerFunc;
    internal BindIntM32d(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>> InnerFunc) {
      this.InnerFunc = InnerFunc;
    }
    /// <summary>
    /// Binds the third format argument (the expected length) and wraps what remains, a function of
    /// the JSON value, in M32dForwardingFunc.
    /// </summary>
    public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d> Invoke(int arg30) {
      return new AstIO.M32dForwardingFunc(this.InnerFunc.Invoke(arg30));
    }
  }
  /// <summary>
  /// Middle stage of the chain that supplies the four arguments of the I_M32d arity message one at
  /// a time. It holds the formatter after the tag is bound. Invoking it with the actual length (the
  /// "got %d" slot) binds that length and passes what remains to BindIntM32d.
  /// </summary>
  internal class BindTwoIntsM32d : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>> InnerFunc;
    internal BindTwoIntsM32d(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>> InnerFunc) {
      this.InnerFunc = InnerFunc;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>> Invoke(int arg20) {
      return new AstIO.BindIntM32d(this.InnerFunc.Invoke(arg20));
    }
  }
  /// <summary>
  /// Outermost wrapper around the curried I_M32d arity formatter. Binding the tag string yields
  /// BindTwoIntsM32d. Through the three wrappers, the arguments reach the format string in the
  /// order tag, actual length, expected length, JSON value.
  /// </summary>
  internal class BindStringTwoIntsM32d : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>>> InnerFunc;
    internal BindStringTwoIntsM32d(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>>> InnerFunc) {
      this.InnerFunc = InnerFunc;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>> Invoke(string arg10) {
      return new AstIO.BindTwoIntsM32d(this.InnerFunc.Invoke(arg10));
    }
  }
  /// <summary>
  /// Parses a JSON-encoded I_M32d by looking up its tag in CaseTable. It checks that the number of
  /// arguments matches the case's arity and then hands the whole value to that case's parser. An
  /// arity mismatch goes to a formatted error message instead.
  /// </summary>
  internal class TaggedM32dParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d> {
    /// <summary>
    /// Maps each case tag to a pair: the number of arguments that follow the tag, and the parser
    /// for that case. The parser receives the whole value with the tag included, so it reads its
    /// arguments from index 1 onward.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>> CaseTable;
    internal TaggedM32dParser(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>> CaseTable) {
      this.CaseTable = CaseTable;
    }
    public override X64instr.I_M32d Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value tagValue;
      // A case can be written as a bare string or as an array whose first element is the tag, so
      // the tag comes from one of those two places.
      if (x.IsString) {
        tagValue = x;
      } else {
        tagValue = x[0];
      }
      string tag = DataFormats.JSON.String_of_Value(tagValue);
      // The Dictionary indexer throws KeyNotFoundException for a tag that is not in the table.
      // That happens before any arity check, so an unknown tag never reaches the formatted arity
      // message below.
      System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>> entry = this.CaseTable[tag];
      int arity = entry.Item1;
      Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d> parser = entry.Item2;
      bool isNullaryString;
      // A bare string carries no arguments, so it is accepted outright only when the case's arity
      // is zero.
      if (x.IsString) {
        isNullaryString = (arity == 0);
      } else {
        isNullaryString = false;
      }
      bool arityMatches;
      if (isNullaryString) {
        arityMatches = true;
      } else {
        // An array must hold the tag plus exactly arity arguments. For example, arity 1 needs
        // length 2, and arity 0 also accepts a one-element array such as a lone tag, because 1 ==
        // 0 + 1.
        arityMatches = (x.Length == (arity + 1));
      }
      if (arityMatches) {
        // The parser gets x unchanged, not just the slice after the tag.
        return parser.Invoke(x);
      }
      // The placeholders are, in order: the tag, the actual array length, the expected length
      // (arity + 1), and the whole value rendered with %A.
      Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_M32d, System.Tuple<string, int, int, DataFormats.JSON.Value>> format = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_M32d, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_M32d.%s: wrong arity: got %d expected %d (%A)");
      // M32dErrorThrower receives the finished message and throws it, so this path never returns a
      // real Instr32d; the return type exists only to satisfy the curried formatter's signature.
      Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_M32d, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M32d>>>>>(new AstIO.M32dErrorThrower(), format);
      // InvokeFast feeds the four arguments through the wrapper chain in one call. For example, a
      // three-element array whose tag has arity 1 yields "got 3 expected 2".
      return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M32d>(new AstIO.BindStringTwoIntsM32d(formatter), tag, x.Length, (arity + 1), x);
    }
  }
  /// <summary>
  /// Builds an Iargs_D&lt;M32&gt; from a JSON object by reading only its "D" property with
  /// DArgReader. No other property of x is looked at, and a missing "D" fails in the JSON indexer
  /// rather than here.
  /// </summary>
  internal class DArgM32Reader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_D<X64instr.M32>> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32> DArgReader;
    internal DArgM32Reader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32> DArgReader) {
      this.DArgReader = DArgReader;
    }
    public override X64instr.Iargs_D<X64instr.M32> Invoke(DataFormats.JSON.Value x) {
      return new X64instr.Iargs_D<X64instr.M32>(this.DArgReader.Invoke(x["D"]));
    }
  }
  /// <summary>
  /// Reads the element at index 1, the first argument after the tag, with OperandReader and wraps
  /// the result as case S of M32. It relies on TaggedM32Parser having already checked the array
  /// length.
  /// </summary>
  internal class SingleOperandM32Reader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M> OperandReader;
    internal SingleOperandM32Reader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M> OperandReader) {
      this.OperandReader = OperandReader;
    }
    public override X64instr.M32 Invoke(DataFormats.JSON.Value x) {
      return X64instr.M32.NewS(this.OperandReader.Invoke(x[1]));
    }
  }
  /// <summary>
  /// Continuation given to PrintFormatToStringThen for the M32 arity error. It receives the
  /// finished message and always throws System.Exception carrying it. Because it never returns, its
  /// M32 return type only makes it fit the formatter's signature.
  /// </summary>
  internal class M32ErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.M32> {
    internal M32ErrorThrower() {
    }
    public override X64instr.M32 Invoke(string message) {
      throw new System.Exception(message);
    }
  }
  /// <summary>
  /// Final stage of the M32 error chain. It adds no behaviour: invoking it gives exactly what
  /// InnerFunc gives for the same JSON value.
  /// </summary>
  internal class M32ForwardingFunc : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32> InnerFunc;
    internal M32ForwardingFunc(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32> InnerFunc) {
      this.InnerFunc = InnerFunc;
    }
    public override X64instr.M32 Invoke(DataFormats.JSON.Value arg40) {
      return this.InnerFunc.Invoke(arg40);
    }
  }
  /// <summary>
  /// Binds the expected length, the third format argument, of the M32 arity message and wraps the
  /// remaining JSON-value function in M32ForwardingFunc.
  /// </summary>
  internal class BindIntM32 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>> InnerFunc;
    internal BindIntM32(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>> InnerFunc) {
      this.InnerFunc = InnerFunc;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32> Invoke(int arg30) {
      return new AstIO.M32ForwardingFunc(this.InnerFunc.Invoke(arg30));
    }
  }
  /// <summary>
  /// Binds the actual length, the second format argument, of the M32 arity message and passes the
  /// rest on to BindIntM32.
  /// </summary>
  internal class BindTwoIntsM32 : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>> InnerFunc;
    internal BindTwoIntsM32(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>> InnerFunc) {
      this.InnerFunc = InnerFunc;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>> Invoke(int arg20) {
      return new AstIO.BindIntM32(this.InnerFunc.Invoke(arg20));
    }
  }
  /// <summary>
  /// Binds the tag string, the first format argument, of the M32 arity message. Together with
  /// BindTwoIntsM32 and BindIntM32, it lets InvokeFast apply all four arguments in order.
  /// </summary>
  internal class BindStringTwoIntsM32 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>>> InnerFunc;
    internal BindStringTwoIntsM32(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>>> InnerFunc) {
      this.InnerFunc = InnerFunc;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>> Invoke(string arg10) {
      return new AstIO.BindTwoIntsM32(this.InnerFunc.Invoke(arg10));
    }
  }
  /// <summary>
  /// Same tag dispatch as TaggedM32dParser but producing M32. Its error message names X64instr.M32,
  /// and its failures are thrown by M32ErrorThrower.
  /// </summary>
  internal class TaggedM32Parser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32> {
    public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>> CaseTable;
    internal TaggedM32Parser(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>> CaseTable) {
      this.CaseTable = CaseTable;
    }
    public override X64instr.M32 Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value tagValue;
      if (x.IsString) {
        tagValue = x;
      } else {
        tagValue = x[0];
      }
      string tag = DataFormats.JSON.String_of_Value(tagValue);
      // An unknown tag fails here with KeyNotFoundException, not with the arity message.
      System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>> entry = this.CaseTable[tag];
      int arity = entry.Item1;
      Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32> parser = entry.Item2;
      bool isNullaryString;
      if (x.IsString) {
        // A bare string passes only for a zero-argument case. With any other arity, it falls
        // through to the length comparison below.
        isNullaryString = (arity == 0);
      } else {
        isNullaryString = false;
      }
      bool arityMatches;
      if (isNullaryString) {
        arityMatches = true;
      } else {
        // The length counts the tag, so a case with two arguments needs a three-element array.
        arityMatches = (x.Length == (arity + 1));
      }
      if (arityMatches) {
        // Control returns here only when the shape matches; every other path ends in the formatter
        // below.
        return parser.Invoke(x);
      }
      Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.M32, System.Tuple<string, int, int, DataFormats.JSON.Value>> format = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.M32, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.M32.%s: wrong arity: got %d expected %d (%A)");
      Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.M32, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M32>>>>>(new AstIO.M32ErrorThrower(), format);
      // For example, a two-element array whose tag expects 2 arguments produces "got 2 expected
      // 3". M32ErrorThrower then throws, so this return never yields a value.
      return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.M32>(new AstIO.BindStringTwoIntsM32(formatter), tag, x.Length, (arity + 1), x);
    }
  }
  /// <summary>
  /// Parses the literal form of Movq. Element 1 must be an object whose "K" property holds the
  /// expression read by ExprReader. The expression is wrapped in Lit and then in the Movq case of
  /// I_M64d.
  /// </summary>
  internal class MovqLitReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal MovqLitReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader) {
      this.ExprReader = ExprReader;
    }
    public override X64instr.I_M64d Invoke(DataFormats.JSON.Value x) {
      // The reads are chained, so the object at index 1 and its "K" property must both exist
      // before ExprReader runs.
      return X64instr.I_M64d.NewMovq(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }
  /// <summary>
  /// Returns the Popq case of I_M64d without reading its argument. Any value that passed the arity
  /// check in TaggedM64dParser therefore yields the same result.
  /// </summary>
  internal class PopqReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d> {
    internal PopqReader() {
    }
    public override X64instr.I_M64d Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M64d.Popq;
    }
  }
  /// <summary>
  /// Continuation for the I_M64d arity error. It always throws System.Exception with the formatted
  /// message, so its return type is only there to match the formatter.
  /// </summary>
  internal class M64dErrorThrower : Microsoft.FSharp.Core.FSharpFunc<string, X64instr.I_M64d> {
    internal M64dErrorThrower() {
    }
    public override X64instr.I_M64d Invoke(string message) {
      throw new System.Exception(message);
    }
  }
  /// <summary>
  /// Last link of the I_M64d error chain. It calls InnerFunc with the JSON value and returns its
  /// result unchanged.
  /// </summary>
  internal class M64dForwardingFunc : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d> InnerFunc;
    internal M64dForwardingFunc(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d> InnerFunc) {
      this.InnerFunc = InnerFunc;
    }
    public override X64instr.I_M64d Invoke(DataFormats.JSON.Value arg40) {
      return this.InnerFunc.Invoke(arg40);
    }
  }
  /// <summary>
  /// Binds the expected length of the I_M64d arity message and wraps what remains in
  /// M64dForwardingFunc.
  /// </summary>
  internal class BindIntM64d : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>> InnerFunc;
    internal BindIntM64d(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>> InnerFunc) {
      this.InnerFunc = InnerFunc;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d> Invoke(int arg30) {
      return new AstIO.M64dForwardingFunc(this.InnerFunc.Invoke(arg30));
    }
  }
  /// <summary>
  /// Binds the actual array length of the I_M64d arity message and hands the rest to BindIntM64d.
  /// </summary>
  internal class BindTwoIntsM64d : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>> InnerFunc;
    internal BindTwoIntsM64d(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>> InnerFunc) {
      this.InnerFunc = InnerFunc;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>> Invoke(int arg20) {
      return new AstIO.BindIntM64d(this.InnerFunc.Invoke(arg20));
    }
  }
  /// <summary>
  /// Binds the tag of the I_M64d arity message. It is the entry point that InvokeFast drives with
  /// tag, actual length, expected length and value.
  /// </summary>
  internal class BindStringTwoIntsM64d : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>>> {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>>> InnerFunc;
    internal BindStringTwoIntsM64d(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>>> InnerFunc) {
      this.InnerFunc = InnerFunc;
    }
    public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>> Invoke(string arg10) {
      return new AstIO.BindTwoIntsM64d(this.InnerFunc.Invoke(arg10));
    }
  }
  /// <summary>
  /// Tag dispatch for I_M64d with the same shape rules as the other tagged parsers. A mismatch
  /// reports X64instr.I_M64d in the message and is thrown through M64dErrorThrower.
  /// </summary>
  internal class TaggedM64dParser : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d> {
    public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>> CaseTable;
    internal TaggedM64dParser(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>> CaseTable) {
      this.CaseTable = CaseTable;
    }
    public override X64instr.I_M64d Invoke(DataFormats.JSON.Value x) {
      DataFormats.JSON.Value tagValue;
      if (x.IsString) {
        tagValue = x;
      } else {
        tagValue = x[0];
      }
      string tag = DataFormats.JSON.String_of_Value(tagValue);
      // Lookup of an unregistered tag throws KeyNotFoundException from the Dictionary.
      System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>> entry = this.CaseTable[tag];
      int arity = entry.Item1;
      Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d> parser = entry.Item2;
      bool isNullaryString;
      if (x.IsString) {
        // A bare-string value is valid only for a case with arity zero, such as one served by
        // PopqReader.
        isNullaryString = (arity == 0);
      } else {
        isNullaryString = false;
      }
      bool arityMatches;
      if (isNullaryString) {
        arityMatches = true;
      } else {
        // The expected length is arity + 1 because index 0 holds the tag. For instance, a literal
        // Movq value needs exactly two elements.
        arityMatches = (x.Length == (arity + 1));
      }
      if (arityMatches) {
        // The registered parser receives the full value, which is why MovqLitReader reads its
        // argument at index 1.
        return parser.Invoke(x);
      }
      Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_M64d, System.Tuple<string, int, int, DataFormats.JSON.Value>> format = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>>>, Microsoft.FSharp.Core.Unit, string, X64instr.I_M64d, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error X64instr.I_M64d.%s: wrong arity: got %d expected %d (%A)");
      Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<X64instr.I_M64d, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M64d>>>>>(new AstIO.M64dErrorThrower(), format);
      // Formats and throws through M64dErrorThrower. For example, a one-element array for a
      // one-argument case reports "got 1 expected 2".
      return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, X64instr.I_M64d>(new AstIO.BindStringTwoIntsM64d(formatter), tag, x.Length, (arity + 1), x);
    }
  }
  /// <summary>
  /// Reads the "D" property of a JSON object with DArgReader and wraps the M64 result in
  /// Iargs_D&lt;M64&gt;. It is the 64-bit counterpart of DArgM32Reader.
  /// </summary>
  internal class DArgM64Reader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iargs_D<X64instr.M64>> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M64> DArgReader;
    internal DArgM64Reader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M64> DArgReader) {
      this.DArgReader = DArgReader;
    }
    public override X64instr.Iargs_D<X64instr.M64> Invoke(DataFormats.JSON.Value x) {
      return new X64instr.Iargs_D<X64instr.M64>(this.DArgReader.Invoke(x["D"]));
    }
  }
  /// <summary>
  /// Parses the literal form of Adcb for I_M8ds. The expression under "K" of element 1 is read with
  /// ExprReader, wrapped in Lit, and then placed in the Adcb case.
  /// </summary>
  internal class AdcbLitReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal AdcbLitReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader) {
      this.ExprReader = ExprReader;
    }
    public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8ds.NewAdcb(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }
  /// <summary>
  /// Same reading path as AdcbLitReader: element 1, then its "K" property, then ExprReader, then
  /// Lit. The result is placed in the Addb case of I_M8ds.
  /// </summary>
  internal class AddbLitReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal AddbLitReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader) {
      this.ExprReader = ExprReader;
    }
    public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8ds.NewAddb(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }
  /// <summary>
  /// Reads element 1's "K" property as an expression and builds the Andb case of I_M8ds around the
  /// resulting Lit. Only the chosen case differs from the other two byte literal readers.
  /// </summary>
  internal class AndbLitReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds> {
    public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader;
    internal AndbLitReader(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> ExprReader) {
      this.ExprReader = ExprReader;
    }
    public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8ds.NewAndb(new X64instr.Lit(this.ExprReader.Invoke(x[1]["K"])));
    }
  }
  /// <summary>
  /// Returns the Decb case of I_M8ds without looking at its argument, so the JSON value's contents
  /// never affect the result.
  /// </summary>
  internal class DecbReader : Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.I_M8ds> {
    internal DecbReader() {
    }
    public override X64instr.I_M8ds Invoke(DataFormats.JSON.Value x) {
      return X64instr.I_M8ds.Decb;
    }
  }
}
