/*
 * Holds parser actions that build X64instr.Iexpr trees, plus the token and error hooks the F#
 * parsing runtime calls. Sixteen binary classes share one shape: Invoke reads the right-hand-side
 * values at positions 1 and 3, unboxes each as an Iexpr, and wraps them in an Iexpr binary node.
 * The IbinaryOp of that node is fixed by the class, so position 2 is never read. Two more actions
 * build a "$"-prefixed identifier and pass a sub-expression through unchanged. The last three
 * objects give the runtime a token's integer tag and its carried value, and take parse-error
 * contexts.
 */
using System;

public static partial class AttParser
{
  internal partial class IexprReduction9 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    /// <summary>
    /// Positions passed to GetInput count from 1, so inputs 1 and 3 are the outer symbols of a
    /// three-symbol rule. The left operand is input 1 and the right is input 3, giving
    /// Binary(A_MUL, left, right) in source order.
    /// </summary>
    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      // UnboxGeneric throws a cast exception if the value at that position is not an Iexpr. The
      // new node is returned as object because the runtime keeps its value stack untyped.
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.A_MUL, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(A_DIV, input 1, input 3). Operand order matters here, so swapping the two
  /// GetInput calls would make the right operand the dividend.
  /// </summary>
  [Serializable]
  internal class DivideRule : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal DivideRule()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      // No action here sets precedence or grouping; nesting follows the order of reductions. For
      // "a / b / c" reduced from the left, the first Binary(A_DIV, a, b) comes back as input 1 of
      // the second reduction.
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.A_DIV, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(A_REM, input 1, input 3); as with division, the left operand must stay at input
  /// 1.
  /// </summary>
  [Serializable]
  internal class IexprReduction11 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal IexprReduction11()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.A_REM, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(A_SHL, input 1, input 3); the operands are not interchangeable, so their
  /// positions must stay as they are.
  /// </summary>
  [Serializable]
  internal class IexprReduction12 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal IexprReduction12()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.A_SHL, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(A_SHR, input 1, input 3), with the same fixed operand order as the left shift.
  /// </summary>
  [Serializable]
  internal class IexprReduction13 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal IexprReduction13()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.A_SHR, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(B_IOR, input 1, input 3) from the two unboxed operands.
  /// </summary>
  [Serializable]
  internal class BitOrRule : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal BitOrRule()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.B_IOR, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(B_AND, input 1, input 3) from the two unboxed operands.
  /// </summary>
  [Serializable]
  internal class BitAndRule : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal BitAndRule()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.B_AND, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(B_XOR, input 1, input 3) from the two unboxed operands.
  /// </summary>
  [Serializable]
  internal class BitXorRule : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal BitXorRule()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.B_XOR, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(B_ORNOT, input 1, input 3); operand order is kept from the source, which matters
  /// if B_ORNOT treats its two sides differently.
  /// </summary>
  [Serializable]
  internal class BitOrNotRule : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal BitOrNotRule()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.B_ORNOT, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(L_AND, input 1, input 3); both operands are already built trees, so nothing is
  /// evaluated or short-circuited here.
  /// </summary>
  [Serializable]
  internal class IexprReduction18 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal IexprReduction18()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.L_AND, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(L_OR, input 1, input 3); like L_AND, it only records the node and evaluates
  /// nothing.
  /// </summary>
  [Serializable]
  internal class IexprReduction19 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal IexprReduction19()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.L_OR, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(L_EQ, input 1, input 3) from the two unboxed operands.
  /// </summary>
  [Serializable]
  internal class EqualRule : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal EqualRule()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.L_EQ, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(L_NEQ, input 1, input 3) from the two unboxed operands.
  /// </summary>
  [Serializable]
  internal class IexprReduction21 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal IexprReduction21()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.L_NEQ, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(L_LT, input 1, input 3). Comparisons are ordered, so the left side must come
  /// from input 1 for the node to mean left-less-than-right.
  /// </summary>
  [Serializable]
  internal class IexprReduction22 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal IexprReduction22()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.L_LT, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(L_GT, input 1, input 3), with the left side taken from input 1.
  /// </summary>
  [Serializable]
  internal class GreaterThanRule : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal GreaterThanRule()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.L_GT, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(L_LEQ, input 1, input 3), with the left side taken from input 1.
  /// </summary>
  [Serializable]
  internal class IexprReduction24 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal IexprReduction24()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.L_LEQ, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Builds Binary(L_GEQ, input 1, input 3), with the left side taken from input 1.
  /// </summary>
  [Serializable]
  internal class GreaterOrEqualRule : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal GreaterOrEqualRule()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      return X64instr.Iexpr.NewBinary(X64instr.IbinaryOp.L_GEQ, Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1)), Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(3)));
    }
  }

  /// <summary>
  /// Makes an identifier node from the value at position 2, so a rule of at least two symbols must
  /// reach this action; position 1 is not read.
  /// </summary>
  [Serializable]
  internal class IexprIReduction1 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal IexprIReduction1()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      // The direct cast throws InvalidCastException if the value at position 2 is not a string.
      string name = (string) parseState.GetInput(2);
      // Prepends "$" to the name, so a value "x" becomes Id "$x".
      return X64instr.Iexpr.NewId(new X64instr.Id(string.Concat("$", name)));
    }
  }

  /// <summary>
  /// Passes the Iexpr at position 1 up unchanged and adds no node.
  /// </summary>
  [Serializable]
  internal class IexprIReduction2 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.IParseState,object>
  {
    internal IexprIReduction2()
    {
    }

    public override object Invoke(Microsoft.FSharp.Text.Parsing.IParseState parseState)
    {
      // Unboxing still checks that the value is an Iexpr before it is returned as object.
      return Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<X64instr.Iexpr>(parseState.GetInput(1));
    }
  }

  /// <summary>
  /// Handles a parse-error context passed in by the runtime.
  /// </summary>
  [Serializable]
  internal class IgnoreParseError : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Text.Parsing.ParseErrorContext<AttParser.token>,Microsoft.FSharp.Core.Unit>
  {
    internal IgnoreParseError()
    {
    }

    public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Text.Parsing.ParseErrorContext<AttParser.token> ctxt)
    {
      // The message is read into a local and nothing more is done with it. The handler throws
      // nothing and stores nothing, so what follows a parse error is left to the runtime.
      string message = ctxt.Message;
      // A null return is the F# Unit value, which is the only result this signature allows.
      return null;
    }
  }

  /// <summary>
  /// Maps a token to its integer tag by delegating to tagOfToken. The runtime uses this number to
  /// tell token kinds apart.
  /// </summary>
  [Serializable]
  internal class TokenTagRule : Microsoft.FSharp.Core.FSharpFunc<AttParser.token,int>
  {
    internal TokenTagRule()
    {
    }

    public override int Invoke(AttParser.token t)
    {
      return AttParser.tagOfToken(t);
    }
  }

  /// <summary>
  /// Returns the value a token carries, as object, by delegating to _fsyacc_dataOfToken. The
  /// runtime can place this value on the stack that the actions above read with GetInput.
  /// </summary>
  [Serializable]
  internal class TokenDataRule : Microsoft.FSharp.Core.FSharpFunc<AttParser.token,object>
  {
    internal TokenDataRule()
    {
    }

    public override object Invoke(AttParser.token t)
    {
      return AttParser._fsyacc_dataOfToken(t);
    }
  }
}
