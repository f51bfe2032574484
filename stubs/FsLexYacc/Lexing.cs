// Stand-in for the FsLexYacc runtime (Microsoft.FSharp.Text.Lexing), which NuGet doesn't serve here:
// only the members this code calls, with fslex's real interpretation of its Unicode tables.
using System;

namespace Microsoft.FSharp.Text.Lexing
{
    /// <summary>The input of a lexer: the characters and the state of the current scan.</summary>
    public sealed class LexBuffer<TChar>
    {
        internal readonly TChar[] Buffer;
        internal int BufferScanStart;
        internal int BufferScanLength;
        internal int LexemeLength;
        internal int BufferAcceptAction;

        /// <summary>Set once the lexer has taken the end-of-file transition.</summary>
        public bool IsPastEndOfStream;

        LexBuffer(TChar[] buffer)
        {
            Buffer = buffer;
        }

        internal int BufferMaxScanLength => Buffer.Length - BufferScanStart;

        public static LexBuffer<char> FromString(string s) => new LexBuffer<char>(s.ToCharArray());

        public static string LexemeString(LexBuffer<char> lexbuf) =>
            new string(lexbuf.Buffer, lexbuf.BufferScanStart, lexbuf.LexemeLength);
    }

    /// <summary>
    /// fslex --unicode tables. Each row of trans: 128 ASCII columns, then (char, target) pairs for
    /// specific non-ASCII characters, then 30 UnicodeCategory columns, then the EOF column.
    /// accept[state] is the rule-local action, or 0xFFFF; 0xFFFF in trans means no transition.
    /// </summary>
    public sealed class UnicodeTables
    {
        const int Sentinel = 0xFFFF;
        const int NumUnicodeCategories = 30;
        const int NumLowUnicodeChars = 128;

        readonly ushort[][] trans;
        readonly ushort[] accept;
        readonly int numSpecificUnicodeChars;
        readonly int eofPos;

        UnicodeTables(ushort[][] trans, ushort[] accept)
        {
            this.trans = trans;
            this.accept = accept;
            numSpecificUnicodeChars = (trans[0].Length - 1 - NumLowUnicodeChars - NumUnicodeCategories) / 2;
            eofPos = NumLowUnicodeChars + 2 * numSpecificUnicodeChars + NumUnicodeCategories;
        }

        public static UnicodeTables Create(ushort[][] trans, ushort[] accept) => new UnicodeTables(trans, accept);

        int Lookup(int state, char inp)
        {
            ushort[] row = trans[state];
            if (inp < NumLowUnicodeChars)
                return row[inp];
            for (int i = 0; i < numSpecificUnicodeChars; i++)
                if (row[NumLowUnicodeChars + 2 * i] == inp)
                    return row[NumLowUnicodeChars + 2 * i + 1];
            return row[NumLowUnicodeChars + 2 * numSpecificUnicodeChars + (int)char.GetUnicodeCategory(inp)];
        }

        /// <summary>Scans the longest lexeme from state; returns its rule-local action.</summary>
        public int Interpret(int state, LexBuffer<char> lexBuffer)
        {
            lexBuffer.BufferScanStart += lexBuffer.LexemeLength;
            lexBuffer.BufferScanLength = 0;
            lexBuffer.LexemeLength = 0;
            lexBuffer.BufferAcceptAction = -1;
            while (true)
            {
                int a = accept[state];
                if (a != Sentinel)
                {
                    lexBuffer.LexemeLength = lexBuffer.BufferScanLength;
                    lexBuffer.BufferAcceptAction = a;
                }
                int next;
                if (lexBuffer.BufferScanLength == lexBuffer.BufferMaxScanLength)
                {
                    next = trans[state][eofPos];
                    if (next != Sentinel)
                    {
                        if (lexBuffer.IsPastEndOfStream)
                            throw new Exception("End of file on lexing stream");
                        lexBuffer.IsPastEndOfStream = true;
                        state = next;
                        continue;
                    }
                }
                else
                {
                    next = Lookup(state, lexBuffer.Buffer[lexBuffer.BufferScanStart + lexBuffer.BufferScanLength]);
                    if (next != Sentinel)
                    {
                        lexBuffer.BufferScanLength++;
                        state = next;
                        continue;
                    }
                }
                if (lexBuffer.BufferAcceptAction < 0)
                    throw new Exception("unrecognized input");
                return lexBuffer.BufferAcceptAction;
            }
        }
    }
}
