// Stand-in for the FsLexYacc runtime (Microsoft.FSharp.Text.Parsing), which NuGet doesn't serve here:
// only the members this code calls, with fsyacc's real table-driven LALR interpretation and its
// error handling (tables written by tools/fsyacc_tables.py in fsyacc's layout).
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text.Lexing;

namespace Microsoft.FSharp.Text.Parsing
{
    /// <summary>What a reduction sees: the values of the symbols of the production's right side.</summary>
    public interface IParseState
    {
        /// <summary>The value of the n-th symbol (1-based) of the right side.</summary>
        object GetInput(int n);
        Tuple<Position, Position> InputRange(int n);
        Position InputStartPosition(int n);
        Position InputEndPosition(int n);
        Tuple<Position, Position> ResultRange { get; }
        IDictionary<string, object> ParserLocalStore { get; }
        TResult RaiseError<TResult>();
    }

    /// <summary>Handed to the tables' parseError function when the parser meets a syntax error.</summary>
    public class ParseErrorContext<T>
    {
        public ParseErrorContext(int[] stateStack, IParseState parseState, int[] reduceTokens,
            FSharpOption<T> currentToken, int[] reducibleProductions, int[] shiftTokens, string message)
        {
            StateStack = stateStack; ParseState = parseState; ReduceTokens = reduceTokens;
            CurrentToken = currentToken; ReducibleProductions = reducibleProductions;
            ShiftTokens = shiftTokens; Message = message;
        }

        public int[] StateStack { get; }
        public IParseState ParseState { get; }
        public int[] ReduceTokens { get; }
        public FSharpOption<T> CurrentToken { get; }
        public int[] ReducibleProductions { get; }
        public int[] ShiftTokens { get; }
        public string Message { get; }
    }

    /// <summary>Thrown by a start production's reduction with the parse result.</summary>
    public class Accept : Exception
    {
        public Accept(object data0) { Data0 = data0; }
        public object Data0 { get; }
    }

    /// <summary>Thrown by a reduction (RaiseError) to enter error recovery.</summary>
    public class RecoverableParseError : Exception { }

    public class Tables<T>
    {
        const int AnyMarker = 0xFFFF, ShiftFlag = 0x0000, ReduceFlag = 0x4000, ErrorFlag = 0x8000,
            AcceptFlag = 0xC000, ActionMask = 0xC000;

        readonly FSharpFunc<IParseState, object>[] reductions;
        readonly int endOfInputTag, numTerminals, tagOfErrorTerminal;
        readonly FSharpFunc<T, int> tagOfToken;
        readonly FSharpFunc<T, object> dataOfToken;
        readonly ushort[] actionTableElements, actionTableRowOffsets, reductionSymbolCounts, immediateActions,
            gotos, sparseGotoTableRowOffsets, stateToProdIdxsTableElements, stateToProdIdxsTableRowOffsets,
            productionToNonTerminalTable;
        readonly FSharpFunc<ParseErrorContext<T>, Unit> parseError;

        public Tables(FSharpFunc<IParseState, object>[] reductions, int endOfInputTag, FSharpFunc<T, int> tagOfToken,
            FSharpFunc<T, object> dataOfToken, ushort[] actionTableElements, ushort[] actionTableRowOffsets,
            ushort[] reductionSymbolCounts, ushort[] immediateActions, ushort[] gotos,
            ushort[] sparseGotoTableRowOffsets, ushort[] stateToProdIdxsTableElements,
            ushort[] stateToProdIdxsTableRowOffsets, ushort[] productionToNonTerminalTable,
            FSharpFunc<ParseErrorContext<T>, Unit> parseError, int numTerminals, int tagOfErrorTerminal)
        {
            this.reductions = reductions; this.endOfInputTag = endOfInputTag; this.tagOfToken = tagOfToken;
            this.dataOfToken = dataOfToken; this.actionTableElements = actionTableElements;
            this.actionTableRowOffsets = actionTableRowOffsets; this.reductionSymbolCounts = reductionSymbolCounts;
            this.immediateActions = immediateActions; this.gotos = gotos;
            this.sparseGotoTableRowOffsets = sparseGotoTableRowOffsets;
            this.stateToProdIdxsTableElements = stateToProdIdxsTableElements;
            this.stateToProdIdxsTableRowOffsets = stateToProdIdxsTableRowOffsets;
            this.productionToNonTerminalTable = productionToNonTerminalTable; this.parseError = parseError;
            this.numTerminals = numTerminals; this.tagOfErrorTerminal = tagOfErrorTerminal;
        }

        /// <summary>
        /// Row r of an assoc table starts at pair offs[r]: (count, default), then count (key, value)
        /// pairs sorted by key. Binary search; the default when the key is absent.
        /// </summary>
        static int ReadAssoc(ushort[] elems, ushort[] offs, int row, int key)
        {
            int head = offs[row], lo = head + 1, hi = lo + elems[head * 2];
            while (lo < hi)
            {
                int mid = (lo + hi) / 2, k = elems[mid * 2];
                if (k == key) return elems[mid * 2 + 1];
                if (key < k) hi = mid; else lo = mid + 1;
            }
            return elems[head * 2 + 1];
        }

        static List<(int key, int value)> ReadAllAssoc(ushort[] elems, ushort[] offs, int row)
        {
            int head = offs[row];
            var all = new List<(int, int)>();
            for (int i = 1; i <= elems[head * 2]; i++)
                all.Add((elems[(head + i) * 2], elems[(head + i) * 2 + 1]));
            return all;
        }

        sealed class Value
        {
            public object Data; public Position Start, End;
        }

        sealed class State : IParseState
        {
            public readonly Value[] Rule = new Value[16];
            public Position LhsStart, LhsEnd;
            readonly Dictionary<string, object> store = new Dictionary<string, object>();
            public object GetInput(int n) => Rule[n - 1].Data;
            public Tuple<Position, Position> InputRange(int n) => Tuple.Create(Rule[n - 1].Start, Rule[n - 1].End);
            public Position InputStartPosition(int n) => Rule[n - 1].Start;
            public Position InputEndPosition(int n) => Rule[n - 1].End;
            public Tuple<Position, Position> ResultRange => Tuple.Create(LhsStart, LhsEnd);
            public IDictionary<string, object> ParserLocalStore => store;
            public TResult RaiseError<TResult>() => throw new RecoverableParseError();
        }

        /// <summary>Parses from startState, pulling tokens from lexer; returns the accepted value.</summary>
        public object Interpret<TChar>(FSharpFunc<LexBuffer<TChar>, T> lexer, LexBuffer<TChar> lexbuf, int startState)
        {
            var states = new List<int> { startState };
            var values = new List<Value>();
            var parseState = new State();
            bool haveLookahead = false;
            T lookahead = default;
            Position laStart = default, laEnd = default;
            int errorSuppression = 0;

            while (true)
            {
                if (states.Count == 0)
                    throw new Exception("parse error");
                int state = states[^1];
                int action = immediateActions[state];
                if (action == AnyMarker)
                {
                    if (!haveLookahead && !lexbuf.IsPastEndOfStream)
                    {
                        lookahead = lexer.Invoke(lexbuf);
                        laStart = lexbuf.StartPos;
                        laEnd = lexbuf.EndPos;
                        haveLookahead = true;
                    }
                    int tag = haveLookahead ? tagOfToken.Invoke(lookahead) : endOfInputTag;
                    action = ReadAssoc(actionTableElements, actionTableRowOffsets, state, tag);
                }
                int kind = action & ActionMask, target = action & ~ActionMask;
                if (kind == ShiftFlag)
                {
                    if (errorSuppression > 0) errorSuppression--;
                    values.Add(new Value { Data = haveLookahead ? dataOfToken.Invoke(lookahead) : null, Start = laStart, End = laEnd });
                    states.Add(target);
                    haveLookahead = false;
                }
                else if (kind == ReduceFlag)
                {
                    int n = reductionSymbolCounts[target];
                    parseState.LhsStart = parseState.LhsEnd = default;
                    for (int i = 0; i < n; i++)
                    {
                        parseState.Rule[i] = values[values.Count - n + i];
                        if (i == 0) parseState.LhsStart = parseState.Rule[i].Start;
                        parseState.LhsEnd = parseState.Rule[i].End;
                    }
                    values.RemoveRange(values.Count - n, n);
                    states.RemoveRange(states.Count - n, n);
                    try
                    {
                        object result = reductions[target].Invoke(parseState);
                        values.Add(new Value { Data = result, Start = parseState.LhsStart, End = parseState.LhsEnd });
                        int nonTerminal = productionToNonTerminalTable[target];
                        states.Add(ReadAssoc(gotos, sparseGotoTableRowOffsets, nonTerminal, states[^1]));
                    }
                    catch (Accept accept)
                    {
                        return accept.Data0;
                    }
                    catch (RecoverableParseError)
                    {
                        PopUntilErrorShifted(states, values);
                    }
                }
                else if (kind == ErrorFlag)
                {
                    if (errorSuppression == 0)
                        parseError.Invoke(ErrorContext(states, parseState, haveLookahead, lookahead));
                    PopUntilErrorShifted(states, values);
                    errorSuppression = 3;
                    // a token that cannot follow even after recovery is dropped; at end of input, stop
                    if (!haveLookahead && lexbuf.IsPastEndOfStream)
                        throw new Exception("parse error");
                    haveLookahead = false;
                }
                else if (kind == AcceptFlag)
                    return values[^1].Data;
            }
        }

        ParseErrorContext<T> ErrorContext(List<int> states, IParseState parseState, bool haveLookahead, T lookahead)
        {
            int state = states[^1];
            var actions = ReadAllAssoc(actionTableElements, actionTableRowOffsets, state);
            var shifts = actions.FindAll(a => (a.value & ActionMask) == ShiftFlag).ConvertAll(a => a.key).ToArray();
            var reduces = actions.FindAll(a => (a.value & ActionMask) == ReduceFlag).ConvertAll(a => a.key).ToArray();
            int head = stateToProdIdxsTableRowOffsets[state];
            var prods = new int[stateToProdIdxsTableElements[head]];
            Array.Copy(stateToProdIdxsTableElements, head + 1, prods, 0, prods.Length);
            return new ParseErrorContext<T>(states.ToArray(), parseState, reduces,
                haveLookahead ? FSharpOption<T>.Some(lookahead) : null, prods, shifts, "syntax error");
        }

        /// <summary>Pops states until one can shift the error terminal, then shifts it.</summary>
        void PopUntilErrorShifted(List<int> states, List<Value> values)
        {
            while (states.Count > 0)
            {
                int action = ReadAssoc(actionTableElements, actionTableRowOffsets, states[^1], tagOfErrorTerminal);
                if ((action & ActionMask) == ShiftFlag)
                {
                    values.Add(new Value());
                    states.Add(action & ~ActionMask);
                    return;
                }
                states.RemoveAt(states.Count - 1);
                if (values.Count > 0) values.RemoveAt(values.Count - 1);
            }
            throw new Exception("parse error");
        }
    }
}
