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
    }

    /// <summary>Handed to the tables' parseError function when the parser meets a syntax error.</summary>
    public class ParseErrorContext<T>
    {
        public ParseErrorContext(string message) { Message = message; }
        public string Message { get; }
    }

    /// <summary>Thrown by a start production's reduction with the parse result.</summary>
    public class Accept : Exception
    {
        public Accept(object data0) { Data0 = data0; }
        public object Data0 { get; }
    }

    public class Tables<T>
    {
        const int AnyMarker = 0xFFFF, ShiftFlag = 0x0000, ReduceFlag = 0x4000, ErrorFlag = 0x8000,
            AcceptFlag = 0xC000, ActionMask = 0xC000;

        readonly FSharpFunc<IParseState, object>[] reductions;
        readonly int endOfInputTag, tagOfErrorTerminal;
        readonly FSharpFunc<T, int> tagOfToken;
        readonly FSharpFunc<T, object> dataOfToken;
        readonly ushort[] actionTableElements, actionTableRowOffsets, reductionSymbolCounts, immediateActions,
            gotos, sparseGotoTableRowOffsets, productionToNonTerminalTable;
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
            this.productionToNonTerminalTable = productionToNonTerminalTable; this.parseError = parseError;
            this.tagOfErrorTerminal = tagOfErrorTerminal;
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

        sealed class State : IParseState
        {
            public readonly object[] Rule = new object[16];
            public object GetInput(int n) => Rule[n - 1];
        }

        /// <summary>Parses from startState, pulling tokens from lexer; returns the accepted value.</summary>
        public object Interpret<TChar>(FSharpFunc<LexBuffer<TChar>, T> lexer, LexBuffer<TChar> lexbuf, int startState)
        {
            var states = new List<int> { startState };
            var values = new List<object>();
            var parseState = new State();
            bool haveLookahead = false;
            T lookahead = default;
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
                        haveLookahead = true;
                    }
                    int tag = haveLookahead ? tagOfToken.Invoke(lookahead) : endOfInputTag;
                    action = ReadAssoc(actionTableElements, actionTableRowOffsets, state, tag);
                }
                int kind = action & ActionMask, target = action & ~ActionMask;
                if (kind == ShiftFlag)
                {
                    if (errorSuppression > 0) errorSuppression--;
                    values.Add(haveLookahead ? dataOfToken.Invoke(lookahead) : null);
                    states.Add(target);
                    haveLookahead = false;
                }
                else if (kind == ReduceFlag)
                {
                    int n = reductionSymbolCounts[target];
                    values.CopyTo(values.Count - n, parseState.Rule, 0, n);
                    values.RemoveRange(values.Count - n, n);
                    states.RemoveRange(states.Count - n, n);
                    try
                    {
                        object result = reductions[target].Invoke(parseState);
                        values.Add(result);
                        int nonTerminal = productionToNonTerminalTable[target];
                        states.Add(ReadAssoc(gotos, sparseGotoTableRowOffsets, nonTerminal, states[^1]));
                    }
                    catch (Accept accept)
                    {
                        return accept.Data0;
                    }
                }
                else if (kind == ErrorFlag)
                {
                    if (errorSuppression == 0)
                        parseError.Invoke(new ParseErrorContext<T>("syntax error"));
                    PopUntilErrorShifted(states, values);
                    errorSuppression = 3;
                    // a token that cannot follow even after recovery is dropped; at end of input, stop
                    if (!haveLookahead && lexbuf.IsPastEndOfStream)
                        throw new Exception("parse error");
                    haveLookahead = false;
                }
                else if (kind == AcceptFlag)
                    return values[^1];
            }
        }

        /// <summary>Pops states until one can shift the error terminal, then shifts it.</summary>
        void PopUntilErrorShifted(List<int> states, List<object> values)
        {
            while (states.Count > 0)
            {
                int action = ReadAssoc(actionTableElements, actionTableRowOffsets, states[^1], tagOfErrorTerminal);
                if ((action & ActionMask) == ShiftFlag)
                {
                    values.Add(null);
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
