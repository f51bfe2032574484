/*
 * Walks assembler AST items to collect or rename the identifiers found in integer expressions
 * inside memory operands, expression items and literal items, and supplies F# function objects
 * that decode JSON values into Ast.Item values and 8-bit register operands. The Collect methods
 * thread an accumulator list through nested expressions, consing each Id they reach. The Map
 * methods rebuild the same shape with each Id passed through a caller-supplied function. The
 * parser classes are closures that hold the sub-parsers they delegate to; TaggedItemParser picks
 * one by a case name and arity and, on a mismatch, builds its error through a chain of curried
 * wrappers that ends by throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

public static partial class AstIO
{
    /// <summary>
    /// The fold is not built here: every read of this property returns whatever
    /// Assembler.ParserRegistry.Accumulator holds at that moment.
    /// </summary>
    public static Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<X64instr.Id>, Microsoft.FSharp.Core.FSharpFunc<Ast.Item, Microsoft.FSharp.Collections.FSharpList<X64instr.Id>>> Fold_Id_in_Item
    {
        get
        {
            return Assembler.ParserRegistry.Accumulator;
        }
    }

    // Item
    internal static FSharpList<X64instr.Id> CollectItemIds(FSharpList<X64instr.Id> s, Ast.Item item) {
        FSharpList<X64instr.Id> result;
        // Only tags 6 (Mem), 8 (NMem), 13 (Iexpr) and 14 (Literal) are searched for identifiers;
        // every other tag, including any unlisted value, returns the accumulator unchanged.
        switch (item.Tag) {
        case 0:
        case 1:
        case 2:
        case 3:
        case 4:
        case 5:
        case 7:
        case 9:
        case 10:
        case 11:
        case 12:
        default:
            result = s;
            break;
        case 6:
            Ast.Item.Mem mem = (Ast.Item.Mem)item;
            result = AstIO.CollectMemIds(s, mem.Item);
            break;
        case 8:
            Ast.Item.NMem nMem = (Ast.Item.NMem)item;
            result = AstIO.CollectNMemIds(s, nMem.Item);
            break;
        case 13:
            Ast.Item.Iexpr iExpr = (Ast.Item.Iexpr)item;
            result = AstIO.CollectExprIds(s, iExpr.Item);
            break;
        case 14:
            Ast.Item.Literal literal = (Ast.Item.Literal)item;
            result = AstIO.CollectExprIds(s, literal.Item);
            break;
        }
        return result;
    }

    // Iexpr
    internal static FSharpList<X64instr.Id> CollectExprIds(FSharpList<X64instr.Id> s, X64instr.Iexpr expr) {
        // The loop replaces recursion along one side of the tree: Unary continues with its operand
        // and Binary recurses only into its left operand before continuing with the right. A chain
        // of right-nested binaries therefore runs at constant stack depth, while left nesting
        // still recurses.
        do {
            switch (expr.Tag) {
            case 0:
                X64instr.Iexpr.Unary unary = (X64instr.Iexpr.Unary)expr;
                expr = unary.Item2;
                break;
            case 1:
                X64instr.Iexpr.Binary binary = (X64instr.Iexpr.Binary)expr;
                s = AstIO.CollectExprIds(s, binary.Item2);
                expr = binary.Item3;
                break;
            case 2:
                X64instr.Iexpr.Id id = (X64instr.Iexpr.Id)expr;
                // Cons prepends, so ids come out in reverse visit order and duplicates are kept.
                // For Binary(op, Id a, Id b) starting from an empty list, the left side gives [a]
                // and then this line gives [b; a].
                return FSharpList<X64instr.Id>.Cons(id.Item, s);
            case 3:
            default:
                return s;
            }
        } while (true);
    }

    // M
    internal static FSharpList<X64instr.Id> CollectMemIds(FSharpList<X64instr.Id> s, X64instr.M operand) {
        // Each case searches only the expression part of the operand; for EA32 and EA64 that is
        // Item1, and their other components are not searched.
        switch (operand.Tag) {
        case 0:
        default:
            // The default branch casts to K. An operand with an unexpected tag fails
            // here with InvalidCastException instead of being skipped.
            X64instr.M.K k = (X64instr.M.K)operand;
            return AstIO.CollectExprIds(s, k.Item);
        case 1:
            X64instr.M.K32eip k32eip = (X64instr.M.K32eip)operand;
            return AstIO.CollectExprIds(s, k32eip.Item);
        case 2:
            X64instr.M.K64rip k64rip = (X64instr.M.K64rip)operand;
            return AstIO.CollectExprIds(s, k64rip.Item);
        case 3:
            X64instr.M.EA32 ea32 = (X64instr.M.EA32)operand;
            return AstIO.CollectExprIds(s, ea32.Item1);
        case 4:
            X64instr.M.EA64 ea64 = (X64instr.M.EA64)operand;
            return AstIO.CollectExprIds(s, ea64.Item1);
        }
    }

    /// <summary>
    /// Builds a new item of the same case with each identifier replaced by m. Items with no
    /// searchable expression are returned as the same instance. The cases mirror CollectItemIds, so
    /// any case added to one should be added to the other.
    /// </summary>
    internal static Ast.Item MapItemIds(Microsoft.FSharp.Core.FSharpFunc<X64instr.Id, X64instr.Id> m, Ast.Item x)
    {
        Ast.Item result;
        switch (x.Tag)
        {
        case 0:
        case 1:
        case 2:
        case 3:
        case 4:
        case 5:
        case 7:
        case 9:
        case 10:
        case 11:
        case 12:
        default:
            result = x;
            break;
        case 6:
            Ast.Item.Mem mem = (Ast.Item.Mem)x;
            X64instr.M item = mem.Item;
            result = Ast.Item.NewMem(AstIO.MapMemIds(m, item));
            break;
        case 8:
            Ast.Item.NMem nMem = (Ast.Item.NMem)x;
            X64instr.NM64 item2 = nMem.Item;
            result = Ast.Item.NewNMem(AstIO.MapNMemIds(m, item2));
            break;
        case 13:
            Ast.Item.Iexpr iExpr = (Ast.Item.Iexpr)x;
            X64instr.Iexpr item3 = iExpr.Item;
            result = Ast.Item.NewIexpr(AstIO.MapExprIds(m, item3));
            break;
        case 14:
            Ast.Item.Literal literal = (Ast.Item.Literal)x;
            item3 = literal.Item;
            result = Ast.Item.NewLiteral(AstIO.MapExprIds(m, item3));
            break;
        }
        return result;
    }

    // Iexpr
    internal static X64instr.Iexpr MapExprIds(Microsoft.FSharp.Core.FSharpFunc<X64instr.Id, X64instr.Id> m, X64instr.Iexpr x)
    {
        X64instr.Iexpr result;
        // Unlike CollectExprIds this recurses on both sides, so stack depth grows with nesting in
        // either direction. Unary and Binary keep their operator (Item1) unchanged.
        switch (x.Tag)
        {
        case 0:
            X64instr.Iexpr.Unary unary = (X64instr.Iexpr.Unary)x;
            X64instr.Iexpr item = unary.Item2;
            result = X64instr.Iexpr.NewUnary(unary.Item1, AstIO.MapExprIds(m, item));
            break;
        case 1:
            X64instr.Iexpr.Binary binary = (X64instr.Iexpr.Binary)x;
            item = binary.Item3;
            X64instr.Iexpr item2 = binary.Item2;
            // C# evaluates arguments left to right, so the left operand (Item2) is mapped before
            // the right (Item3). A mapping with side effects sees ids in source order, the reverse
            // of the list CollectExprIds builds.
            result = X64instr.Iexpr.NewBinary(binary.Item1, AstIO.MapExprIds(m, item2), AstIO.MapExprIds(m, item));
            break;
        case 2:
            X64instr.Iexpr.Id id = (X64instr.Iexpr.Id)x;
            X64instr.Id item3 = id.Item;
            // m runs once per occurrence, so an id that appears twice is mapped twice.
            result = X64instr.Iexpr.NewId(m.Invoke(item3));
            break;
        case 3:
        default:
            // Tag 3 and any unlisted tag carry no id and are returned as the same node, not
            // rebuilt.
            result = x;
            break;
        }
        return result;
    }

    // M
    internal static X64instr.M MapMemIds(Microsoft.FSharp.Core.FSharpFunc<X64instr.Id, X64instr.Id> m, X64instr.M x)
    {
        X64instr.M result;
        switch (x.Tag)
        {
        // As in CollectMemIds, an unknown tag falls into the K cast and throws.
        case 0:
        default:
            X64instr.M.K k = (X64instr.M.K)x;
            X64instr.Iexpr item = k.Item;
            result = X64instr.M.NewK(AstIO.MapExprIds(m, item));
            break;
        case 1:
            X64instr.M.K32eip k32eip = (X64instr.M.K32eip)x;
            item = k32eip.Item;
            result = X64instr.M.NewK32eip(AstIO.MapExprIds(m, item));
            break;
        case 2:
            X64instr.M.K64rip k64rip = (X64instr.M.K64rip)x;
            item = k64rip.Item;
            result = X64instr.M.NewK64rip(AstIO.MapExprIds(m, item));
            break;
        case 3:
            X64instr.M.EA32 ea = (X64instr.M.EA32)x;
            var item2 = ea.Item3;
            Microsoft.FSharp.Core.FSharpOption<X64instr.EAbase<X64instr.R32>> item3 = ea.Item2;
            item = ea.Item1;
            // Only the expression is remapped; the base option and the third component are passed
            // through as read. The same holds for EA64 below.
            result = X64instr.M.NewEA32(AstIO.MapExprIds(m, item), item3, item2);
            break;
        case 4:
            X64instr.M.EA64 ea2 = (X64instr.M.EA64)x;
            var item4 = ea2.Item3;
            Microsoft.FSharp.Core.FSharpOption<X64instr.EAbase<X64instr.R64>> item5 = ea2.Item2;
            item = ea2.Item1;
            result = X64instr.M.NewEA64(AstIO.MapExprIds(m, item), item5, item4);
            break;
        }
        return result;
    }

    /// <summary>
    /// Decodes a three-element JSON array into a name, a list of items and an array of lines, using
    /// the parsers supplied at construction.
    /// </summary>
    [Serializable]
    internal class TripleItemParser : FSharpFunc<DataFormats.JSON.Value, Tuple<string, FSharpList<Ast.Item>, Ast.ILine[]>> {
        public FSharpFunc<DataFormats.JSON.Value, FSharpList<Ast.Item>> ItemsParser;

        public FSharpFunc<DataFormats.JSON.Value, Ast.ILine[]> LinesParser;

        internal TripleItemParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Microsoft.FSharp.Collections.FSharpList<Ast.Item>> itemsParser, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.ILine[]> linesParser) {
            this.ItemsParser = itemsParser;
            this.LinesParser = linesParser;
        }

        public override Tuple<string, FSharpList<Ast.Item>, Ast.ILine[]> Invoke(DataFormats.JSON.Value x) {
            // Only the length is checked here. The elements are decoded in order (name, items,
            // lines), so a failure in an earlier element stops the call before the later parsers
            // run. Any other length throws a plain Exception.
            if (x.Length == 3) {
                return new Tuple<string, FSharpList<Ast.Item>, Ast.ILine[]>(DataFormats.JSON.String0_of_Value(x[0]), ItemsParser.Invoke(x[1]), LinesParser.Invoke(x[2]));
            }
            throw new System.Exception("parse error tuple (string * list<Ast.Item> * Ast.ILine []): wrong arity");
        }
    }

    [Serializable]
    internal class ItemListParser : FSharpFunc<DataFormats.JSON.Value, FSharpList<Ast.Item>> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item> ItemParser;

        internal ItemListParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item> itemParser) {
            this.ItemParser = itemParser;
        }

        public override Microsoft.FSharp.Collections.FSharpList<Ast.Item> Invoke(DataFormats.JSON.Value x) {
            return Microsoft.FSharp.Collections.ArrayModule.ToList(DataFormats.JSON.MappedArray_of_Value(ItemParser, x));
        }
    }

    [Serializable]
    internal class R8RegItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8> R8Parser;

        internal R8RegItemParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8> r8Parser) {
            this.R8Parser = r8Parser;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            // A payload that R8Parser rejects throws from inside that parser, not from this
            // wrapper.
            return Ast.Item.NewR8reg(R8Parser.Invoke(x[1]));
        }
    }

    [Serializable]
    internal class R16RegItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R16> R16Parser;

        internal R16RegItemParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R16> r16Parser) {
            this.R16Parser = r16Parser;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewR16reg(R16Parser.Invoke(x[1]));
        }
    }

    [Serializable]
    internal class R32RegItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R32> R32Parser;

        internal R32RegItemParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R32> r32Parser) {
            this.R32Parser = r32Parser;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewR32reg(R32Parser.Invoke(x[1]));
        }
    }

    [Serializable]
    internal class R64RegItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R64> R64Parser;

        internal R64RegItemParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R64> r64Parser) {
            this.R64Parser = r64Parser;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewR64reg(R64Parser.Invoke(x[1]));
        }
    }

    [Serializable]
    internal class XmmRegItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.X> XmmParser;

        internal XmmRegItemParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.X> xmmParser) {
            this.XmmParser = xmmParser;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewXMMreg(XmmParser.Invoke(x[1]));
        }
    }

    [Serializable]
    internal class YmmRegItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Y> YmmParser;

        internal YmmRegItemParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Y> ymmParser) {
            this.YmmParser = ymmParser;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewYMMreg(YmmParser.Invoke(x[1]));
        }
    }

    [Serializable]
    internal class MemItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M> MemOperandParser;

        internal MemItemParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.M> memOperandParser) {
            this.MemOperandParser = memOperandParser;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewMem(MemOperandParser.Invoke(x[1]));
        }
    }

    [Serializable]
    internal class NR64RegItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.NR64> NR64Parser;

        internal NR64RegItemParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.NR64> nr64Parser) {
            this.NR64Parser = nr64Parser;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewNR64reg(NR64Parser.Invoke(x[1]));
        }
    }

    [Serializable]
    internal class NMemItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.NM64> NMem64Parser;

        internal NMemItemParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.NM64> nMem64Parser) {
            this.NMem64Parser = nMem64Parser;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewNMem(NMem64Parser.Invoke(x[1]));
        }
    }

    [Serializable]
    internal class FloatItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {

        internal FloatItemParser() {
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewFloat(DataFormats.JSON.Double_of_Value(x[1]));
        }
    }

    [Serializable]
    internal class StringItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {

        internal StringItemParser() {
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewString(DataFormats.JSON.String0_of_Value(x[1]));
        }
    }

    [Serializable]
    internal class UnitItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {

        internal UnitItemParser() {
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.Unit;
        }
    }

    [Serializable]
    internal class TypeItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {

        internal TypeItemParser() {
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewType(DataFormats.JSON.String0_of_Value(x[1]));
        }
    }

    [Serializable]
    internal class IexprItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> IexprParser;

        internal IexprItemParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> iexprParser) {
            this.IexprParser = iexprParser;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewIexpr(IexprParser.Invoke(x[1]));
        }
    }

    [Serializable]
    internal class LiteralItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> LiteralExprParser;

        internal LiteralItemParser(FSharpFunc<DataFormats.JSON.Value, X64instr.Iexpr> literalExprParser) {
            this.LiteralExprParser = literalExprParser;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            return Ast.Item.NewLiteral(LiteralExprParser.Invoke(x[1]));
        }
    }

    [Serializable]
    internal class ParseErrorRaiser : FSharpFunc<string, Ast.Item> {

        internal ParseErrorRaiser() {
        }

        public override Ast.Item Invoke(string message) {
            throw new System.Exception(message);
        }
    }

    [Serializable]
    internal class CurriedItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item> InnerParser;

        internal CurriedItemParser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item> innerParser) {
            this.InnerParser = innerParser;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value value) {
            return this.InnerParser.Invoke(value);
        }
    }

    [Serializable]
    internal class ItemParserFactory1 : FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>> InnerFactory;

        internal ItemParserFactory1(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>> innerFactory) {
            this.InnerFactory = innerFactory;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item> Invoke(int expectedArity) {
            return new AstIO.CurriedItemParser(InnerFactory.Invoke(expectedArity));
        }
    }

    [Serializable]
    internal class ItemParserFactory2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Ast.Item>>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>>> InnerFactory;

        internal ItemParserFactory2(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>>> innerFactory) {
            this.InnerFactory = innerFactory;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>> Invoke(int actualArity) {
            return new AstIO.ItemParserFactory1(InnerFactory.Invoke(actualArity));
        }
    }

    [Serializable]
    internal class NamedItemParserFactory : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, Ast.Item>>>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>>>> InnerFactory;

        internal NamedItemParserFactory(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>>>> innerFactory) {
            this.InnerFactory = innerFactory;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>>> Invoke(string name)
        {
            return new AstIO.ItemParserFactory2(InnerFactory.Invoke(name));
        }
    }

    [Serializable]
    internal class TaggedItemParser : FSharpFunc<DataFormats.JSON.Value, Ast.Item> {
        public System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>>> CaseTable;

        internal TaggedItemParser(System.Collections.Generic.Dictionary<string, System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>>> caseTable) {
            this.CaseTable = caseTable;
        }

        public override Ast.Item Invoke(DataFormats.JSON.Value x) {
            DataFormats.JSON.Value z;
            // Accepts either a bare string, for a case without payload, or an array whose first
            // element is the name.
            if (x.IsString) {
                z = x;
            }
            else {
                z = x[0];
            }

            string tag = DataFormats.JSON.String_of_Value(z);
            // The Dictionary indexer throws KeyNotFoundException for an unknown name, before any
            // arity check runs.
            System.Tuple<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>> tuple = CaseTable[tag];
            int item = tuple.Item1;
            Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item> item2 = tuple.Item2;
            // The count excludes the name, so an array must hold count + 1 elements. An entry (1,
            // parser) accepts ["name", payload] of length 2, and a bare string passes the first
            // test when the count is 0.
            if ((x.IsString && item == 0 || (x.Length == item + 1))) {
                return item2.Invoke(x);
            }

            // Builds an F# printf formatter whose continuation is ParseErrorRaiser, so the fully
            // applied format throws an Exception carrying the name, both lengths and the value
            // printed with %A.
            Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>>>> formatter = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Ast.Item, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>>>>>(new AstIO.ParseErrorRaiser(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, Ast.Item>>>>, Microsoft.FSharp.Core.Unit, string, Ast.Item, System.Tuple<string, int, int, DataFormats.JSON.Value>>("parse error Ast.Item.%s: wrong arity: got %d expected %d (%A)"));
            // Applies the four curried arguments in one call. For a count of 1 and an array of
            // length 3 the message reads "got 3 expected 2", and the call throws instead of
            // returning an item.
            return Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<int, DataFormats.JSON.Value, Ast.Item>(new AstIO.NamedItemParserFactory(formatter), tag, x.Length, item + 1, x);
        }
    }

    [Serializable]
    internal class R8LoParser : FSharpFunc<DataFormats.JSON.Value, X64instr.R8> {

        internal R8LoParser() {
        }

        public override X64instr.R8 Invoke(DataFormats.JSON.Value x) {
            return X64instr.R8.NewLo(DataFormats.JSON.Int32_of_Value(x[1]));
        }
    }

    [Serializable]
    internal class R8HiParser : FSharpFunc<DataFormats.JSON.Value, X64instr.R8> {

        internal R8HiParser() {
        }

        public override X64instr.R8 Invoke(DataFormats.JSON.Value x) {
            return X64instr.R8.NewHi(DataFormats.JSON.Int32_of_Value(x[1]));
        }
    }

    [Serializable]
    internal class R8ParseErrorRaiser : FSharpFunc<string, X64instr.R8> {

        internal R8ParseErrorRaiser() {
        }

        public override X64instr.R8 Invoke(string message) {
            throw new System.Exception(message);
        }
    }

    [Serializable]
    internal class CurriedR8Parser : FSharpFunc<DataFormats.JSON.Value, X64instr.R8> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8> InnerR8Parser;

        internal CurriedR8Parser(Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8> innerR8Parser) {
            this.InnerR8Parser = innerR8Parser;
        }

        public override X64instr.R8 Invoke(DataFormats.JSON.Value value) {
            return this.InnerR8Parser.Invoke(value);
        }
    }

    [Serializable]
    internal class R8ParserFactory1 : FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8>> InnerR8Factory;

        internal R8ParserFactory1(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8>> innerR8Factory) {
            this.InnerR8Factory = innerR8Factory;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8> Invoke(int expectedArity) {
            return new AstIO.CurriedR8Parser(InnerR8Factory.Invoke(expectedArity));
        }
    }

    [Serializable]
    internal class R8ParserFactory2 : FSharpFunc<int, FSharpFunc<int, FSharpFunc<DataFormats.JSON.Value, X64instr.R8>>> {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8>>> InnerR8Factory;

        internal R8ParserFactory2(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8>>> innerR8Factory) {
            this.InnerR8Factory = innerR8Factory;
        }

        public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<DataFormats.JSON.Value, X64instr.R8>> Invoke(int actualArity) {
            return new AstIO.R8ParserFactory1(InnerR8Factory.Invoke(actualArity));
        }
    }
}
