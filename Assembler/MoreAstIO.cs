/*
 * Converts between AT&T assembly line forms: ELine as parsed, and ILine, which separates
 * directives, labels and x64 instructions. ILine_of_ELine screens out empty names and hands tagged
 * lines to ConvertELine, which tries InstrIO.Instr_of_ELine and retries once on the line's
 * AddImpliedLiteral form. WriteILine_to goes the other way. The TryParse methods run the lexer and
 * parser tables on a string and turn any exception into None.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text.Lexing;
using ELine=Ast.ELine;
using ILine=Ast.ILine;
using Item=Ast.Item;
using Xs=Microsoft.FSharp.Collections.FSharpList<Ast.Item>;

[CompilationMapping(SourceConstructFlags.Module)]
public static class MoreAstIO { 
    /// <summary>
    /// An empty tagged name returns None here, so the first-character check in ConvertELine cannot
    /// throw for it. A label becomes an ALabel with 1 as its second value.
    /// </summary>
    public static FSharpOption<ILine> ILine_of_ELine(ELine line) {
        if (line is ELine.Tagged) {
            var l = ((ELine.Tagged) (line));
            if (string.IsNullOrEmpty(l.Item1)) {
                return null; }
            return ConvertELine(line, null); }
        var tag = ((ELine.Label) (line)).Item;
        return FSharpOption<ILine>.Some(ILine.NewALabel(tag, 1)); }

    /// <summary>
    /// Writes a line as AT&T assembly without a line end: a directive as `.name args`, a label as
    /// `name:`, an instruction through MoreInstrIO.WriteInstr_to.
    /// </summary>
    public static void WriteILine_to(ILine line, System.IO.TextWriter w) {
        if (line is ILine.Directive) {
            var d = (ILine.Directive) line;
            // Restores the leading dot that ConvertELine stripped when it built the directive.
            Ast.WriteELine_to(ELine.NewTagged("." + d.Item1, d.Item2), w); }
        else if (line is ILine.ALabel) Ast.WriteELine_to(ELine.NewLabel(((ILine.ALabel) line).Item1), w);
        else MoreInstrIO.WriteInstr_to(((ILine.Instr) line).Item, w); }

    /// try to parse a string as an Item
    public static FSharpOption<Item> TryParseASTitem(string s) {
        try {
            FSharpFunc<LexBuffer<char>, AttParser.token> action = new ItemTokenReader ();
            LexBuffer<char> buffer = LexBuffer<char>.FromString(s);
            // A failed cast of the parser's boxed result is caught below like a parse error.
            System.Object boxed = AttParser.tables().Interpret<char>(action, buffer, 0);
            var iTem = FSharpOption<Item>.Some((Item) boxed);
            return iTem;
        } catch (Exception) {
            return null; } }

    /// try to parse a string as an ELine
    public static FSharpOption<ELine> TryParseASTline(string s) {
        try {
            FSharpFunc<LexBuffer<char>, AttParser.token> action = new LineTokenReader ();
            // Appends a line end so the input is a complete line, and starts the parser at entry 4
            // instead of the entry 0 used for an Item.
            LexBuffer<char> buffer = LexBuffer<char>.FromString(string.Concat(s, Environment.NewLine));
            var obj = AttParser.tables().Interpret<char>(action, buffer, 4);
            var iTem = FSharpOption<ELine>.Some((ELine) obj);
            return iTem;
        } catch (Exception) {
            return null; } }
    /// <summary>
    /// Wraps a parsed instruction as ILine.Instr so that an optional instruction can be mapped.
    /// </summary>
    [Serializable]
    internal class InstrToLine : FSharpFunc<X64instr.Instr, ILine> {
        internal InstrToLine() {}
        public override ILine Invoke(X64instr.Instr arg0) {
            return ILine.NewInstr(arg0); } } 
    /// <summary>
    /// Both token readers call the same lexer entry, so the two parses differ only in parser start
    /// entry and the added line end.
    /// </summary>
    [Serializable]
    internal class ItemTokenReader : FSharpFunc<LexBuffer<char>, AttParser.token> {
        internal ItemTokenReader() {}
        public override AttParser.token Invoke(LexBuffer<char> lexbuf) {
            return AttLexer._fslex_token(44, lexbuf); } } 
    [Serializable]
    internal class LineTokenReader : FSharpFunc<LexBuffer<char>, AttParser.token> {
        internal LineTokenReader() {}
        public override AttParser.token Invoke(LexBuffer<char> lexbuf) {
            return AttLexer._fslex_token(44, lexbuf); } }

    /// <summary>
    /// Expects a tagged line with a non-empty name; unitVar is not read. Example: the name .text
    /// with args gives MakeDirective("text", args). Any other name is parsed as an instruction.
    /// </summary>
    internal static FSharpOption<ILine> ConvertELine(ELine line, Microsoft.FSharp.Core.Unit unitVar) {
        if (line is ELine.Tagged) {
            var tItem = ((ELine.Tagged) (line));
            string instrS = tItem.Item1;
            if (instrS[0] == '.') {
                instrS = tItem.Item1;
                return FSharpOption<ILine>.Some(ILine.MakeDirective((instrS.Substring(1)), tItem.Item2)); } }
        if (line is ELine.Tagged) {
            ELine.Tagged tItem_2 = ((ELine.Tagged) (line));
            var instrS_2 = tItem_2.Item1;
            var ins_2 = tItem_2.Item2;
            var scope1_args22_args20 = new System.Tuple<string, Xs>(instrS_2, ins_2);
            FSharpOption<X64instr.Instr> instrOp = InstrIO.Instr_of_ELine.Invoke(scope1_args22_args20);
            if (instrOp == null) {
                // The retry's result is returned as it is, so a second failed parse yields None.
                // If the rewritten line is a label, an ALabel is returned.
                ELine scope1 = line.AddImpliedLiteral;
                if (scope1 is ELine.Tagged) {
                    ELine.Tagged scope2 = ((ELine.Tagged) (scope1));
                    var scope3 = scope2.Item1;
                    var scope4 = scope2.Item2;
                    FSharpFunc<X64instr.Instr, ILine> arg40 = new InstrToLine ();
                    var scope1_2 = new System.Tuple<string, Xs>(scope3, scope4);
                    FSharpOption<X64instr.Instr> arg30 = InstrIO.Instr_of_ELine.Invoke(scope1_2);
                    return OptionModule.Map(arg40, arg30); }
                string lbl = ((ELine.Label) (scope1)).Item;
                return FSharpOption<ILine>.Some(ILine.NewALabel(lbl, 1)); }
            FSharpOption<X64instr.Instr> instrOp2 = instrOp;
            X64instr.Instr instr = instrOp2.Value;
            return FSharpOption<ILine>.Some(ILine.NewInstr(instr)); }
        // Reached only for a line that is not tagged.
        throw new MatchFailureException("/home/ubuntu/Desktop/CyteNia-1.0/JaltaDex/MoreAstIO.fs", 16, 19); } }
