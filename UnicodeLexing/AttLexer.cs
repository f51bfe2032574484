/*
 * Turns assembly source text into AttParser tokens. It uses one shared set of UnicodeTables whose
 * Interpret call takes a start state and the buffer, matches the next lexeme, and returns the
 * number of the rule action to run. The main scanner starts in state 44. It maps matched lexemes
 * straight to register, punctuation, operator, number, label and identifier tokens, and hands off
 * to sub-scanners for strings, comments and integers in other bases. Every sub-scanner reads the
 * same LexBuffer, so each consumes its own text and then either returns the token or, for block
 * comments, gives control back so the main loop scans again. Errors such as end of file inside a
 * string or comment, or unrecognized input, surface as System.Exception.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text;
using Microsoft.FSharp.Text.Lexing;
using CyteNia.Aux;
using UnicodeLexing;

/// <summary>
/// Marks the class as an F# module for F# callers; every scanning method here is static and takes
/// the lexbuf as its last argument.
/// </summary>
[CompilationMapping(SourceConstructFlags.Module)]
public static class AttLexer
{
    /// <summary>
    /// Returns the text matched by the most recent Interpret call on lexbuf; the rules below call
    /// LexBuffer&lt;char&gt;.LexemeString directly for the same value.
    /// </summary>
    public static string lexeme(LexBuffer<char> lexbuf)
    {
        return LexBuffer<char>.LexemeString(lexbuf);
    }

    /// <summary>
    /// Each read goes back to LexerTables.CategoryRanges and returns that array reference, so this
    /// property keeps no state of its own.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static ushort[][] trans
    {
        get
        {
            return LexerTables.CategoryRanges;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static ushort[] actions
    {
        get
        {
            return LexerTables.CategoryIndex;
        }
    }

    /// <summary>
    /// This is the one table every rule function below interprets against; the rules differ only in
    /// the start state they pass, e.g. 44 for token, 30 for string bodies and 8 for block comments.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static UnicodeTables _fslex_tables
    {
        get
        {
            return LexerTables.CategoryTables;
        }
    }

    public static a _fslex_dummy<a>()
    {
        do
        {
        }
        while (true);
    }

    /// <summary>
    /// Public entry for the main scanner. Each wrapper below fixes its rule's start state, so
    /// callers pass only the buffer, plus a builder for the string rules.
    /// </summary>
    public static AttParser.token token(LexBuffer<char> lexbuf)
    {
        return _fslex_token(44, lexbuf);
    }

    public static AttParser.token binaryInteger(LexBuffer<char> lexbuf)
    {
        return _fslex_binaryInteger(41, lexbuf);
    }

    public static AttParser.token octalInteger(LexBuffer<char> lexbuf)
    {
        return _fslex_octalInteger(38, lexbuf);
    }

    public static AttParser.token hexInteger(LexBuffer<char> lexbuf)
    {
        return _fslex_hexInteger(35, lexbuf);
    }

    /// <summary>
    /// This F# attribute records two curried argument groups of one argument each, so F# sees
    /// asmString b lexbuf rather than a tupled call.
    /// </summary>
    [CompilationArgumentCounts(new int[]
    {
        1,
        1
    })]
    public static AttParser.token asmString(System.Text.StringBuilder b, LexBuffer<char> lexbuf)
    {
        // The caller supplies the builder, so any text already in b becomes a prefix of the
        // resulting STR text.
        return _fslex_asmString(b, 30, lexbuf);
    }

    [CompilationArgumentCounts(new int[]
    {
        1,
        1
    })]
    public static AttParser.token escapedChar(System.Text.StringBuilder b, LexBuffer<char> lexbuf)
    {
        // Scanning starts at escape state 13. After one escape the remaining input is read as the
        // rest of a string body, and the finished STR token is returned.
        return _fslex_escapedChar(b, 13, lexbuf);
    }

    public static void asmComment(LexBuffer<char> lexbuf)
    {
        // Consumes a block comment and returns nothing; the caller resumes scanning itself.
        _fslex_asmComment(8, lexbuf);
    }

    public static AttParser.token asmEOLcomment(LexBuffer<char> lexbuf)
    {
        // Starts at state 0, skips to the end of the line, and returns EOL or EOF.
        return _fslex_asmEOLcomment(0, lexbuf);
    }

    /// <summary>
    /// Loops over Interpret from the given state. Most actions return a token at once, while the
    /// comment and whitespace-dropping actions go back to state 44 and loop, so skipped text never
    /// yields a token of its own.
    /// </summary>
    [CompilationArgumentCounts(new int[]
    {
        1,
        1
    })]
    public static AttParser.token _fslex_token(int _fslex_state, LexBuffer<char> lexbuf)
    {
        do
        {
            // Interpret consumes the next lexeme from lexbuf before any branch runs, so the buffer
            // has already moved forward even on the throwing branches.
            switch (_fslex_tables.Interpret(_fslex_state, lexbuf))
            {
            // Actions 0–15 give Lo registers 0–15 and actions 16–19 give Hi registers 0–3. The
            // index is the action number minus its block start, e.g. action 18 → Hi(2).
            case 0:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(0));
            case 1:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(1));
            case 2:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(2));
            case 3:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(3));
            case 4:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(4));
            case 5:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(5));
            case 6:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(6));
            case 7:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(7));
            case 8:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(8));
            case 9:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(9));
            case 10:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(10));
            case 11:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(11));
            case 12:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(12));
            case 13:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(13));
            case 14:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(14));
            case 15:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewLo(15));
            case 16:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewHi(0));
            case 17:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewHi(1));
            case 18:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewHi(2));
            case 19:
                return AttParser.token.NewR8reg(
                    X64instr.R8.NewHi(3));
            // The same layout repeats in blocks of sixteen: 20–35 give W, 36–51 give L and 52–67
            // give Q, e.g. action 37 → L(1).
            case 20:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(0));
            case 21:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(1));
            case 22:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(2));
            case 23:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(3));
            case 24:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(4));
            case 25:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(5));
            case 26:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(6));
            case 27:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(7));
            case 28:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(8));
            case 29:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(9));
            case 30:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(10));
            case 31:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(11));
            case 32:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(12));
            case 33:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(13));
            case 34:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(14));
            case 35:
                return AttParser.token.NewR16reg(
                    X64instr.R16.NewW(15));
            case 36:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(0));
            case 37:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(1));
            case 38:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(2));
            case 39:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(3));
            case 40:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(4));
            case 41:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(5));
            case 42:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(6));
            case 43:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(7));
            case 44:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(8));
            case 45:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(9));
            case 46:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(10));
            case 47:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(11));
            case 48:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(12));
            case 49:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(13));
            case 50:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(14));
            case 51:
                return AttParser.token.NewR32reg(
                    X64instr.R32.NewL(15));
            case 52:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(0));
            case 53:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(1));
            case 54:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(2));
            case 55:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(3));
            case 56:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(4));
            case 57:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(5));
            case 58:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(6));
            case 59:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(7));
            case 60:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(8));
            case 61:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(9));
            case 62:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(10));
            case 63:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(11));
            case 64:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(12));
            case 65:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(13));
            case 66:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(14));
            case 67:
                return AttParser.token.NewR64reg(
                    X64instr.R64.NewQ(15));
            // These four actions return fixed tokens that carry no register index.
            case 68:
                return AttParser.token.R32ip;
            case 69:
                return AttParser.token.R64ip;
            case 70:
                return AttParser.token.R32iz;
            case 71:
                return AttParser.token.R64iz;
            // Actions 72–87 map to X128 0–15 and 88–103 map to Y256 0–15, e.g. action 90 →
            // Y256(2).
            case 72:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(0));
            case 73:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(1));
            case 74:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(2));
            case 75:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(3));
            case 76:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(4));
            case 77:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(5));
            case 78:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(6));
            case 79:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(7));
            case 80:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(8));
            case 81:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(9));
            case 82:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(10));
            case 83:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(11));
            case 84:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(12));
            case 85:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(13));
            case 86:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(14));
            case 87:
                return AttParser.token.NewXMMreg(X64instr.X.NewX128(15));
            case 88:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(0));
            case 89:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(1));
            case 90:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(2));
            case 91:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(3));
            case 92:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(4));
            case 93:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(5));
            case 94:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(6));
            case 95:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(7));
            case 96:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(8));
            case 97:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(9));
            case 98:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(10));
            case 99:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(11));
            case 100:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(12));
            case 101:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(13));
            case 102:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(14));
            case 103:
                return AttParser.token.NewYMMreg(X64instr.Y.NewY256(15));
            case 104:
                return AttParser.token.DOLLAR;
            // Trims colons, spaces and tabs from both ends only, e.g. 'loop: ' becomes 'loop'; any
            // such characters inside the label stay.
            case 105:
                return AttParser.token.NewLABEL(LexBuffer<char>.LexemeString(lexbuf).Trim(new char[]
                {
                    ':',
                    ' ',
                    '\t'
                }));
            case 106:
                // Trim() with no arguments strips leading and trailing white space, including
                // line-break characters, from the identifier text.
                return AttParser.token.NewIDeol(LexBuffer<char>.LexemeString(lexbuf).Trim());
            case 107:
                return AttParser.token.AT;
            case 108:
                return AttParser.token.LPAREN;
            case 109:
                return AttParser.token.RPAREN;
            case 110:
                return AttParser.token.COMMA;
            // The operator and punctuation tokens carry no text; the parser gets only the token
            // kind.
            case 111:
                return AttParser.token.L_OR;
            case 112:
                return AttParser.token.L_AND;
            case 113:
                return AttParser.token.L_LEQ;
            case 114:
                return AttParser.token.L_GEQ;
            case 115:
                return AttParser.token.L_GT;
            case 116:
                return AttParser.token.L_LT;
            case 117:
                return AttParser.token.L_NEQ;
            case 118:
                return AttParser.token.L_EQ;
            case 119:
                return AttParser.token.PIPE;
            case 120:
                return AttParser.token.AMPERSAND;
            case 121:
                return AttParser.token.HAT;
            case 122:
                return AttParser.token.BANG;
            case 123:
                return AttParser.token.TILDE;
            case 124:
                return AttParser.token.PLUS;
            case 125:
                return AttParser.token.MINUS;
            case 126:
                return AttParser.token.STAR;
            case 127:
                return AttParser.token.SLASH;
            case 128:
                return AttParser.token.PERCENT;
            case 129:
                return AttParser.token.A_SHL;
            case 130:
                return AttParser.token.A_SHR;
            // The rest of the line is swallowed, and the EOL or EOF that ends it is returned in
            // place of any comment token, so line structure still reaches the parser.
            case 131:
                {
                    return _fslex_asmEOLcomment(0, lexbuf);
                }
            // A block comment is skipped entirely, and scanning then restarts for the next real
            // token.
            case 132:
                {
                    _fslex_asmComment(8, lexbuf);
                    // continue jumps straight to the loop test and skips the reset after the
                    // switch, so the state has to be set here.
                    _fslex_state = 44;
                    continue;
                }
            // Each string gets a fresh builder, so no text carries over from an earlier string.
            case 133:
                {
                    return _fslex_asmString(new System.Text.StringBuilder(), 30, lexbuf);
                }
            // Octal, binary and hex integers go to a sub-scanner with its own start state (38, 41
            // or 35). That sub-scanner matches further input and parses its lexeme in that base.
            case 134:
                {
                    return _fslex_octalInteger(38, lexbuf);
                }
            case 135:
                // Decimal integers are parsed by base10bigintconv from the whole lexeme.
                return AttParser.token.NewINT(ConvertMisc.base10bigintconv.Parse(LexBuffer<char>.LexemeString(lexbuf)));
            case 136:
                {
                    return _fslex_binaryInteger(41, lexbuf);
                }
            case 137:
                {
                    return _fslex_hexInteger(35, lexbuf);
                }
            case 138:
                // InvariantCulture makes '.' the decimal separator whatever the machine culture,
                // so '1.5' reads as 1.5 everywhere; NumberStyles.Float also admits a sign and an
                // exponent.
                return AttParser.token.NewFLOAT(System.Double.Parse(LexBuffer<char>.LexemeString(lexbuf), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture));
            case 139:
                // ID keeps the lexeme untouched, unlike LABEL and IDeol above.
                return AttParser.token.NewID(LexBuffer<char>.LexemeString(lexbuf));
            case 140:
                {
                    // This rule returns nothing. The break leaves the switch, the statement after
                    // it resets the state to 44, and the loop scans the next lexeme, so the
                    // matched text is dropped.
                    break;
                }
            case 141:
                return AttParser.token.EOL;
            case 142:
                return AttParser.token.EOF;
            case 143:
                // The message embeds the offending lexeme. The default branch below fires only for
                // an action number outside 0–143.
                throw new System.Exception("CyteNia.JaltaDex.AttLexer: unrecognized input '" + LexBuffer<char>.LexemeString(lexbuf) + "'");
            default:
                throw new System.Exception("token");
            }
            // Reached only through case 140, the sole branch that breaks out of the switch.
            _fslex_state = 44;
        } while (true);
    }

    /// <summary>
    /// Runs a single Interpret from the given state. Action 0 parses the matched lexeme in base 2,
    /// and any other action throws with the rule name.
    /// </summary>
    [CompilationArgumentCounts(new int[]
    {
        1,
        1
    })]
    public static AttParser.token _fslex_binaryInteger(int _fslex_state, LexBuffer<char> lexbuf)
    {
        switch (_fslex_tables.Interpret(_fslex_state, lexbuf))
        {
        case 0:
            return AttParser.token.NewINT(ConvertMisc.base2bigintconv.Parse(LexBuffer<char>.LexemeString(lexbuf)));
        default:
            throw new System.Exception("binaryInteger");
        }
    }

    /// <summary>
    /// Same shape as the binary rule, but the lexeme is parsed in base 8.
    /// </summary>
    [CompilationArgumentCounts(new int[]
    {
        1,
        1
    })]
    public static AttParser.token _fslex_octalInteger(int _fslex_state, LexBuffer<char> lexbuf)
    {
        switch (_fslex_tables.Interpret(_fslex_state, lexbuf))
        {
        case 0:
            return AttParser.token.NewINT(ConvertMisc.base8bigintconv.Parse(LexBuffer<char>.LexemeString(lexbuf)));
        default:
            throw new System.Exception("octalInteger");
        }
    }

    /// <summary>
    /// Same shape again, with the lexeme parsed in base 16.
    /// </summary>
    [CompilationArgumentCounts(new int[]
    {
        1,
        1
    })]
    public static AttParser.token _fslex_hexInteger(int _fslex_state, LexBuffer<char> lexbuf)
    {
        switch (_fslex_tables.Interpret(_fslex_state, lexbuf))
        {
        case 0:
            return AttParser.token.NewINT(ConvertMisc.base16bigintconv.Parse(LexBuffer<char>.LexemeString(lexbuf)));
        default:
            throw new System.Exception("hexInteger");
        }
    }

    /// <summary>
    /// Loops until the closing rule matches. Literal runs and escapes both append to b and return
    /// to state 30, so b grows across iterations and the method returns once, with the whole
    /// string.
    /// </summary>
    [CompilationArgumentCounts(new int[]
    {
        1,
        1,
        1
    })]
    public static AttParser.token _fslex_asmString(System.Text.StringBuilder b, int _fslex_state, LexBuffer<char> lexbuf)
    {
        do
        {
            switch (_fslex_tables.Interpret(_fslex_state, lexbuf))
            {
            case 0:
                // The escape scanner appends to the same builder, and this loop then resumes the
                // string in state 30, so escapes add no call levels.
                AttLexer._fslex_escapedCharAppend(b, 13, lexbuf);
                // Returns to the string-body state after the escape scanner, which began from
                // state 13.
                _fslex_state = 30;
                break;
            case 1:
                {
                    // b.ToString() covers everything appended since the caller created or passed
                    // b.
                    return AttParser.token.NewSTR(b.ToString());
                }
            case 2:
                // End of input inside a string is an error; it never produces a shortened STR
                // token.
                throw new System.Exception("CyteNia.JaltaDex.AttLexer: unexpected end-of-file in string");
            case 3:
                {
                    // StringBuilder.Append returns the builder it was called on, so b stays the same
                    // object. Text accumulates across iterations and is only turned into a string
                    // when the closing quote is reached.
                    b = b.Append(LexBuffer<char>.LexemeString(lexbuf));
                    _fslex_state = 30;
                    break;
                }
            default:
                throw new System.Exception("asmString");
            }
        } while (true);
    }

    /// <summary>
    /// Appends one escape read from the given state, then finishes the string from state 30 and
    /// returns that scan's STR token.
    /// </summary>
    [CompilationArgumentCounts(new int[]
    {
        1,
        1,
        1
    })]
    public static AttParser.token _fslex_escapedChar(System.Text.StringBuilder b, int _fslex_state, LexBuffer<char> lexbuf)
    {
        AttLexer._fslex_escapedCharAppend(b, _fslex_state, lexbuf);
        return AttLexer._fslex_asmString(b, 30, lexbuf);
    }

    /// <summary>
    /// Handles exactly one escape and returns without choosing a next state; the caller decides
    /// where scanning resumes.
    /// </summary>
    private static void _fslex_escapedCharAppend(System.Text.StringBuilder b, int _fslex_state, LexBuffer<char> lexbuf)
    {
        switch (_fslex_tables.Interpret(_fslex_state, lexbuf))
        {
        // Actions 0–7 each append one fixed control or quoting character.
        case 0:
            b.Append('\b'); return;
        case 1:
            b.Append('\f'); return;
        case 2:
            b.Append('\n'); return;
        case 3:
            b.Append('\r'); return;
        case 4:
            b.Append('\v'); return;
        case 5:
            b.Append('\t'); return;
        case 6:
            b.Append('\\'); return;
        case 7:
            b.Append('"'); return;
        case 8:
            {
                // The lexeme is read as octal, e.g. '101' → 1·64 + 0·8 + 1 = 65 → 'A'. The (char)
                // cast keeps the low 16 bits of the int.
                b.Append((char)(int)ConvertMisc.base8bigintconv.Parse(LexBuffer<char>.LexemeString(lexbuf)));
                return;
            }
        case 9:
            {
                // Substring(1) drops the lexeme's first character before the hex parse; with '41'
                // left, the value is 0x41 = 65, which is 'A'.
                string hexDigits = LexBuffer<char>.LexemeString(lexbuf).Substring(1);
                b.Append((char)(int)ConvertMisc.base16bigintconv.Parse(hexDigits));
                return;
            }
        case 10:
            // Uses the same end-of-file message as the string rule, so both cases read alike to
            // the user.
            throw new System.Exception("CyteNia.JaltaDex.AttLexer: unexpected end-of-file in string");
        case 11:
            {
                // An unknown escape is not an error: a warning goes to standard error, and the
                // lexeme text is appended as matched.
                string escaped = LexBuffer<char>.LexemeString(lexbuf);
                // The F# format has one %s slot, which Invoke below fills with the escaped text.
                PrintfFormat<FSharpFunc<string, Unit>, System.IO.TextWriter, Unit, Unit, string> format = new PrintfFormat<FSharpFunc<string, Unit>, System.IO.TextWriter, Unit, Unit, string>("CyteNia.JaltaDex.AttLexer: ignored unexpected escaping of '%s'");
                PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<string, Unit>>(
                    System.Console.Error,
                    format)
                    .Invoke(escaped);
                b.Append(escaped);
                return;
            }
        default:
            throw new System.Exception("escapedChar");
        }
    }

    [CompilationArgumentCounts(new int[]
    {
        1,
        1
    })]
    public static void _fslex_asmComment(int _fslex_state, LexBuffer<char> lexbuf)
    {
        do
        {
            // Case 2 keeps consuming comment text from state 8. Only case 0 ends the comment,
            // after which the caller goes on with its own state.
            switch (_fslex_tables.Interpret(_fslex_state, lexbuf))
            {
            case 0:
                return;
            case 1:
                throw new System.Exception("CyteNia.JaltaDex.AttLexer: unexpected end-of-file in comment");
            case 2:
                {
                    _fslex_state = 8;
                    break;
                }
            default:
                throw new System.Exception("asmComment");
            }
        } while (true);
    }

    [CompilationArgumentCounts(new int[]
    {
        1,
        1
    })]
    public static AttParser.token _fslex_asmEOLcomment(int _fslex_state, LexBuffer<char> lexbuf)
    {
        // Unlike the block comment, this rule returns a token, EOF or EOL, so the line end that
        // closes the comment is not lost.
        do
        {
            switch (_fslex_tables.Interpret(_fslex_state, lexbuf))
            {
            case 0:
                return AttParser.token.EOF;
            case 1:
                return AttParser.token.EOL;
            case 2:
                {
                    // Stays in state 0 while the text before the line end is consumed.
                    _fslex_state = 0;
                    break;
                }
            default:
                throw new System.Exception("asmEOLcomment");
            }
        } while (true);
    }

    /// <summary>
    /// Runs once, before the first use of any AttLexer member, so LexerTables.RangeCount is zero
    /// before any scan here starts.
    /// </summary>
    static AttLexer()
    {
        LexerTables.RangeCount = 0;
    }
}
