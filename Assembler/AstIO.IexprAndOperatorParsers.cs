/*
 * Converts JSON values into integer-expression trees and operator cases. Each union parser accepts
 * either a bare name string or an array whose first element names the case. It looks the name up
 * in a table of (argument count, case parser), checks the element count, and passes the whole
 * value on. Case parsers read their arguments from index 1 onward and call the expression and
 * operator parsers they were given, so nested argument values are parsed by the same dispatch. On
 * an arity mismatch, a chain of wrappers feeds name, actual length, expected length and value into
 * a formatted message, and then an exception is thrown.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static X64instr;
using Value = DataFormats.JSON.Value;
using Identifier = X64instr.Id;
using Operand = X64instr.M;

public static partial class AstIO {
  /// <summary>
  /// Picks a case parser for operand values by name, then requires the value to carry exactly the
  /// registered number of arguments before delegating.
  /// </summary>
  [Serializable]
  internal class MemOperandDispatcher : FSharpFunc<Value, Operand> {
    /// <summary>
    /// Maps a case name to its argument count, not counting the name itself, and the parser for
    /// that case; a name absent from the table makes the dictionary indexer throw
    /// KeyNotFoundException.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<Value, Operand>>> CaseTable;
    internal MemOperandDispatcher(System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<Value, Operand>>> CaseTable) {
      this.CaseTable = CaseTable;
    }

    public override Operand Invoke(Value x) {
      // - decompose
      Value z;
      // A bare string stands for a case written without an argument array; otherwise element 0 of
      // the array holds the case name.
      if (x.IsString) {
        z = x;
      } else {
        z = x[0];
      }
      string s = DataFormats.JSON.String_of_Value(z);
      // - finds constructor with given name (and possibly arity)
      Tuple<int, FSharpFunc<Value, Operand>> m = CaseTable[s];
      int k = m.Item1;
      FSharpFunc<Value, Operand> v = m.Item2;
      // - apply
      if ((x.IsString && k == 0) || x.Length == k + 1) {
        // Accepted when the value is a bare string for a zero-argument case, or an array of
        // exactly k + 1 elements with the name included; for k = 2 that means a three-element
        // array such as [name, a, b]. The case parser receives the whole value, not just the
        // arguments.
        return v.Invoke(x);
      } else {
        // The format continuation throws an Exception with the finished message, so this branch
        // never returns normally; both counts include the name slot, so a two-element array for k
        // = 2 reports "got 2 expected 3".
        return FSharpFunc<string, int>.InvokeFast<int, Value, Operand>(new MCurriedName(PrintfModule.PrintFormatToStringThen<Operand, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Operand>>>>>(
          new MArityError()
          , new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Operand>>>>, Unit, string, Operand, Tuple<string, int, int, Value>>("parse error X64instr.M.%s: wrong arity: got %d expected %d (%A)")
        )), s, x.Length, k + 1, x);
      }
    }
  }

  /// <summary>
  /// Builds a unary node from an array laid out as [name, operator, operand]; the operand goes
  /// through the supplied expression parser, so it may itself be any nested expression.
  /// </summary>
  [Serializable]
  internal class UnaryExprParser : FSharpFunc<Value, Iexpr> {
    public FSharpFunc<Value, Iexpr> ExprParser;
    public FSharpFunc<Value, IunaryOp> UnaryOpParser;
    internal UnaryExprParser(FSharpFunc<Value, Iexpr> ExprParser, FSharpFunc<Value, IunaryOp> UnaryOpParser) {
      this.ExprParser = ExprParser;
      this.UnaryOpParser = UnaryOpParser;
    }

    public override Iexpr Invoke(Value x) {
      // Assumes elements 1 and 2 exist, which the dispatcher's length check provides; the operator
      // is parsed before the operand because C# evaluates arguments left to right.
      return Iexpr.NewUnary(UnaryOpParser.Invoke(x[1]), ExprParser.Invoke(x[2]));
    }
  }

  /// <summary>
  /// Builds a binary node from [name, operator, left, right]; both operands go through the same
  /// expression parser, so either side can nest further.
  /// </summary>
  [Serializable]
  internal class BinaryExprParser : FSharpFunc<Value, Iexpr> {
    public FSharpFunc<Value, Iexpr> ExprParser;
    public FSharpFunc<Value, IbinaryOp> BinaryOpParser;
    internal BinaryExprParser(FSharpFunc<Value, Iexpr> ExprParser, FSharpFunc<Value, IbinaryOp> BinaryOpParser) {
      this.ExprParser = ExprParser;
      this.BinaryOpParser = BinaryOpParser;
    }

    public override Iexpr Invoke(Value x) {
      // Operator, left operand and right operand are parsed in that order, so an error in the left
      // operand is raised before the right one is examined.
      return Iexpr.NewBinary(BinaryOpParser.Invoke(x[1]), ExprParser.Invoke(x[2]), ExprParser.Invoke(x[3]));
    }
  }

  /// <summary>
  /// Wraps the identifier parsed from element 1 in an identifier expression.
  /// </summary>
  [Serializable]
  internal class IdExprParser : FSharpFunc<Value, Iexpr> {
    public FSharpFunc<Value, Identifier> IdParser;
    internal IdExprParser(FSharpFunc<Value, Identifier> IdParser) {
      this.IdParser = IdParser;
    }

    public override Iexpr Invoke(Value x) {
      return Iexpr.NewId(IdParser.Invoke(x[1]));
    }
  }

  [Serializable]
  internal class IntExprParser : FSharpFunc<Value, Iexpr> {
    internal IntExprParser() { }
    public override Iexpr Invoke(Value x) {
      // Element 1 is read as a BigInteger, so literals wider than 64 bits keep their full value
      // instead of overflowing.
      return Iexpr.NewInt(DataFormats.JSON.BigInt_of_Value(x[1]));
    }
  }

  /// <summary>
  /// Continuation for the arity message: it receives the fully formatted text and throws a plain
  /// Exception carrying it, so the declared return type is never produced.
  /// </summary>
  [Serializable]
  internal class ExprErrorThrower : FSharpFunc<string, Iexpr> {
    internal ExprErrorThrower() { }
    public override Iexpr Invoke(string message) {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// Last link of the argument chain: it forwards the offending value to the function left after
  /// both counts were supplied.
  /// </summary>
  [Serializable]
  internal class ExprClosure : FSharpFunc<Value, Iexpr> {
    public FSharpFunc<Value, Iexpr> Inner;
    internal ExprClosure(FSharpFunc<Value, Iexpr> Inner) {
      this.Inner = Inner;
    }

    public override Iexpr Invoke(Value x) {
      return Inner.Invoke(x);
    }
  }

  /// <summary>
  /// Takes the expected count and wraps the remaining one-argument function in ExprClosure.
  /// </summary>
  [Serializable]
  internal class ExprPartialApp1 : FSharpFunc<int, FSharpFunc<Value, Iexpr>> {
    public FSharpFunc<int, FSharpFunc<Value, Iexpr>> Inner;
    internal ExprPartialApp1(FSharpFunc<int, FSharpFunc<Value, Iexpr>> Inner) {
      this.Inner = Inner;
    }

    public override FSharpFunc<Value, Iexpr> Invoke(int expected) {
      return new ExprClosure(Inner.Invoke(expected));
    }
  }

  /// <summary>
  /// Takes the actual count and wraps what remains in ExprPartialApp1.
  /// </summary>
  [Serializable]
  internal class ExprPartialApp2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Iexpr>>> {
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Iexpr>>> Inner;
    internal ExprPartialApp2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Iexpr>>> Inner) {
      this.Inner = Inner;
    }

    public override FSharpFunc<int, FSharpFunc<Value, Iexpr>> Invoke(int got) {
      return new ExprPartialApp1(Inner.Invoke(got));
    }
  }

  /// <summary>
  /// First link of the chain: takes the case name. The later links take actual length, expected
  /// length and value, and formatting finishes with the last one.
  /// </summary>
  [Serializable]
  internal class ExprPartialApp3 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Iexpr>>>> {
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Iexpr>>>> Inner;
    internal ExprPartialApp3(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Iexpr>>>> Inner) {
      this.Inner = Inner;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Iexpr>>> Invoke(string name) {
      return new ExprPartialApp2(Inner.Invoke(name));
    }
  }

  /// <summary>
  /// Same name-and-arity dispatch as MemOperandDispatcher, applied to integer expressions.
  /// </summary>
  [Serializable]
  internal class UnionExprParser : FSharpFunc<Value, Iexpr> {
    /// <summary>
    /// Same layout as the operand table: name to (argument count without the name, case parser).
    /// </summary>
    public System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<Value, Iexpr>>> CaseTable;
    internal UnionExprParser(System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<Value, Iexpr>>> CaseTable) {
      this.CaseTable = CaseTable;
    }

    public override Iexpr Invoke(Value x) {
      // - decompose
      Value z;
      // A bare string names an argument-less case; an array carries its name in element 0.
      if (x.IsString) {
        z = x;
      } else {
        z = x[0];
      }
      string s = DataFormats.JSON.String_of_Value(z);
      // - finds constructor with given name (and possibly arity)
      Tuple<int, FSharpFunc<Value, Iexpr>> m = CaseTable[s];
      int k = m.Item1;
      FSharpFunc<Value, Iexpr> v = m.Item2;
      // - apply
      if ((x.IsString && k == 0) || x.Length == k + 1) {
        // Passes when a bare string meets k = 0 or the array length is k + 1; for a binary case
        // registered with k = 3, ["name", op, a, b] has length 4 and is accepted.
        return v.Invoke(x);
      } else {
        // Raises the arity error through ExprErrorThrower; with k = 3 and a three-element array
        // the message reads "got 3 expected 4".
        return FSharpFunc<string, int>.InvokeFast<int, Value, Iexpr>(new ExprPartialApp3(PrintfModule.PrintFormatToStringThen<Iexpr, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Iexpr>>>>>(
          new ExprErrorThrower()
          , new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, Iexpr>>>>, Unit, string, Iexpr, Tuple<string, int, int, Value>>("parse error X64instr.Iexpr.%s: wrong arity: got %d expected %d (%A)")
        )), s, x.Length, k + 1, x);
      }
    }
  }

  /// <summary>
  /// Ignores its value and returns A_NEG; the table lookup has already chosen this case by name.
  /// </summary>
  [Serializable]
  internal class ANegParser : FSharpFunc<Value, IunaryOp> {
    internal ANegParser() { }
    public override IunaryOp Invoke(Value x) {
      return IunaryOp.A_NEG;
    }
  }

  [Serializable]
  internal class BNegParser : FSharpFunc<Value, IunaryOp> {
    internal BNegParser() { }
    public override IunaryOp Invoke(Value x) {
      return IunaryOp.B_NEG;
    }
  }

  /// <summary>
  /// Throws the formatted unary-operator arity message as an Exception.
  /// </summary>
  [Serializable]
  internal class UnaryOpErrorThrower : FSharpFunc<string, IunaryOp> {
    internal UnaryOpErrorThrower() { }
    public override IunaryOp Invoke(string message) {
      throw new Exception(message);
    }
  }

  /// <summary>
  /// End of the unary-operator argument chain; forwards the offending value.
  /// </summary>
  [Serializable]
  internal class UnaryOpClosure : FSharpFunc<Value, IunaryOp> {
    public FSharpFunc<Value, IunaryOp> Inner;
    internal UnaryOpClosure(FSharpFunc<Value, IunaryOp> Inner) {
      this.Inner = Inner;
    }

    public override IunaryOp Invoke(Value x) {
      return Inner.Invoke(x);
    }
  }

  /// <summary>
  /// Takes the expected count and wraps the rest in UnaryOpClosure.
  /// </summary>
  [Serializable]
  internal class UnaryOpPartialApp1 : FSharpFunc<int, FSharpFunc<Value, IunaryOp>> {
    public FSharpFunc<int, FSharpFunc<Value, IunaryOp>> Inner;
    internal UnaryOpPartialApp1(FSharpFunc<int, FSharpFunc<Value, IunaryOp>> Inner) {
      this.Inner = Inner;
    }

    public override FSharpFunc<Value, IunaryOp> Invoke(int expected) {
      return new UnaryOpClosure(Inner.Invoke(expected));
    }
  }

  /// <summary>
  /// Takes the actual count and wraps the rest in UnaryOpPartialApp1.
  /// </summary>
  [Serializable]
  internal class UnaryOpPartialApp2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IunaryOp>>> {
    public FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IunaryOp>>> Inner;
    internal UnaryOpPartialApp2(FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IunaryOp>>> Inner) {
      this.Inner = Inner;
    }

    public override FSharpFunc<int, FSharpFunc<Value, IunaryOp>> Invoke(int got) {
      return new UnaryOpPartialApp1(Inner.Invoke(got));
    }
  }

  /// <summary>
  /// Starts the unary-operator error chain with the case name.
  /// </summary>
  [Serializable]
  internal class UnaryOpPartialApp3 : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IunaryOp>>>> {
    public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IunaryOp>>>> Inner;
    internal UnaryOpPartialApp3(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IunaryOp>>>> Inner) {
      this.Inner = Inner;
    }

    public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IunaryOp>>> Invoke(string name) {
      return new UnaryOpPartialApp2(Inner.Invoke(name));
    }
  }

  /// <summary>
  /// Name-and-arity dispatch for unary operators; its result is what UnaryExprParser stores as the
  /// operator of a unary node.
  /// </summary>
  [Serializable]
  internal class UnaryOpUnionParser : FSharpFunc<Value, IunaryOp> {
    public System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<Value, IunaryOp>>> CaseTable;
    internal UnaryOpUnionParser(System.Collections.Generic.Dictionary<string, Tuple<int, FSharpFunc<Value, IunaryOp>>> CaseTable) {
      this.CaseTable = CaseTable;
    }

    public override IunaryOp Invoke(Value x) {
      // - decompose
      Value z;
      // A bare string is treated as the whole case name; an array carries the name in element 0.
      if (x.IsString) {
        z = x;
      } else {
        z = x[0];
      }
      string s = DataFormats.JSON.String_of_Value(z);
      // - finds constructor with given name (and possibly arity)
      Tuple<int, FSharpFunc<Value, IunaryOp>> m = CaseTable[s];
      int k = m.Item1;
      FSharpFunc<Value, IunaryOp> v = m.Item2;
      // - apply
      if ((x.IsString && k == 0) || x.Length == k + 1) {
        // The selected parser receives the whole value; for argument-less operator cases it simply
        // ignores it.
        return v.Invoke(x);
      } else {
        // Builds and throws the arity error; the name is looked up first, so an unknown name fails
        // in the dictionary before any arity message is produced.
        return FSharpFunc<string, int>.InvokeFast<int, Value, IunaryOp>(new UnaryOpPartialApp3(PrintfModule.PrintFormatToStringThen<IunaryOp, FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IunaryOp>>>>>(
          new UnaryOpErrorThrower()
          , new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<Value, IunaryOp>>>>, Unit, string, IunaryOp, Tuple<string, int, int, Value>>("parse error X64instr.IunaryOp.%s: wrong arity: got %d expected %d (%A)")
        )), s, x.Length, k + 1, x);
      }
    }
  }

  /// <summary>
  /// This parser and every parser after it to the end ignores its value and returns one fixed
  /// binary-operator case; the choice is made by the name lookup before it is called.
  /// </summary>
  [Serializable]
  internal class AddParser : FSharpFunc<Value, IbinaryOp> {
    internal AddParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.A_ADD;
    }
  }
  [Serializable]
  internal class DivParser : FSharpFunc<Value, IbinaryOp> {
    internal DivParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.A_DIV;
    }
  }
  [Serializable]
  internal class MulParser : FSharpFunc<Value, IbinaryOp> {
    internal MulParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.A_MUL;
    }
  }
  [Serializable]
  internal class RemParser : FSharpFunc<Value, IbinaryOp> {
    internal RemParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.A_REM;
    }
  }
  [Serializable]
  internal class ShlParser : FSharpFunc<Value, IbinaryOp> {
    internal ShlParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.A_SHL;
    }
  }
  [Serializable]
  internal class ShrParser : FSharpFunc<Value, IbinaryOp> {
    internal ShrParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.A_SHR;
    }
  }
  [Serializable]
  internal class SubParser : FSharpFunc<Value, IbinaryOp> {
    internal SubParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.A_SUB;
    }
  }
  [Serializable]
  internal class BAndParser : FSharpFunc<Value, IbinaryOp> {
    internal BAndParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.B_AND;
    }
  }
  /// <summary>
  /// Returns B_IOR; which input name reaches this parser is set by the case table, not by this
  /// class.
  /// </summary>
  [Serializable]
  internal class BOrParser : FSharpFunc<Value, IbinaryOp> {
    internal BOrParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.B_IOR;
    }
  }
  [Serializable]
  internal class BXorParser : FSharpFunc<Value, IbinaryOp> {
    internal BXorParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.B_XOR;
    }
  }
  /// <summary>
  /// Returns B_ORNOT regardless of input, like the other fixed-case parsers.
  /// </summary>
  [Serializable]
  internal class BOrNotParser : FSharpFunc<Value, IbinaryOp> {
    internal BOrNotParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.B_ORNOT;
    }
  }
  /// <summary>
  /// The L_ cases follow. Like the others they accept any value, so a wrongly shaped operator is
  /// caught only by the dispatcher's element count.
  /// </summary>
  [Serializable]
  internal class LAndParser : FSharpFunc<Value, IbinaryOp> {
    internal LAndParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.L_AND;
    }
  }
  [Serializable]
  internal class LEqParser : FSharpFunc<Value, IbinaryOp> {
    internal LEqParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.L_EQ;
    }
  }
  [Serializable]
  internal class LGeqParser : FSharpFunc<Value, IbinaryOp> {
    internal LGeqParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.L_GEQ;
    }
  }
  [Serializable]
  internal class LGtParser : FSharpFunc<Value, IbinaryOp> {
    internal LGtParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.L_GT;
    }
  }
  [Serializable]
  internal class LLeqParser : FSharpFunc<Value, IbinaryOp> {
    internal LLeqParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.L_LEQ;
    }
  }
  [Serializable]
  internal class LLtParser : FSharpFunc<Value, IbinaryOp> {
    internal LLtParser() { }
    public override IbinaryOp Invoke(Value x) {
      return IbinaryOp.L_LT;
    }
  }
  [Serializable]
  internal class LNeqParser : FSharpFunc<Value, IbinaryOp> {
    internal LNeqParser() { }
    public override IbinaryOp Invoke(Value x) {
      // Last fixed-case parser; any new binary-operator case needs a parser like these plus an
      // entry in the case table that dispatches to it.
      return IbinaryOp.L_NEQ;
    }
  }
}
