/*
 * Maps between token values, their integer tags, tokenId cases, production indices and
 * nonterminals, and exposes the parse tables and per-production reduction functions used with
 * Microsoft.FSharp.Text.Parsing. For a token value, tagOfToken gives its terminal number,
 * _fsyacc_dataOfToken boxes the value it carries, and token_to_string gives its case name.
 * tokenTagToTokenId and GetTokenIdTag translate between terminal numbers and tokenId cases. For
 * production n, prodIdxToNonTerminal(n) names the nonterminal it builds and
 * _fsyacc_reductions()[n] is the function that computes its value from an IParseState. Every
 * member relies on one shared numbering: token tags 0 to 44, 45 for the error terminal, 47 for end
 * of input, and production indices 0 to 97. The table properties return arrays held in
 * ParserTables and compute nothing themselves.
 */
using System;
using Microsoft.FSharp.Core;


using Microsoft.FSharp.Text.Parsing;
using Microsoft.FSharp.Text.Lexing;
using Microsoft.FSharp.Text;
using Parsing;



public static partial class AttParser
{
  /// <summary>
  /// Turns a tokenId case into an int by switching on id.Tag and returning it unchanged for tags 0
  /// to 46, so for those the result is exactly id.Tag. This range reaches one past the 0 to 45 and
  /// 47 that tokenTagToTokenId accepts, so a value this method returns cannot always be passed back
  /// through that method.
  /// </summary>
  internal static int GetTokenIdTag(tokenId id, Unit unit)
  {
    int result;
    switch (id.Tag)
    {
      // Identity cases: tag 0 gives 0, tag 8 gives 8, and so on up to 46, with no reordering
      // anywhere in the switch.
      case 0:
        result = 0;
        break;
      case 1:
        result = 1;
        break;
      case 2:
        result = 2;
        break;
      case 3:
        result = 3;
        break;
      case 4:
        result = 4;
        break;
      case 5:
        result = 5;
        break;
      case 6:
        result = 6;
        break;
      case 7:
        result = 7;
        break;
      case 8:
        result = 8;
        break;
      case 9:
        result = 9;
        break;
      case 10:
        result = 10;
        break;
      case 11:
        result = 11;
        break;
      case 12:
        result = 12;
        break;
      case 13:
        result = 13;
        break;
      case 14:
        result = 14;
        break;
      case 15:
        result = 15;
        break;
      case 16:
        result = 16;
        break;
      case 17:
        result = 17;
        break;
      case 18:
        result = 18;
        break;
      case 19:
        result = 19;
        break;
      case 20:
        result = 20;
        break;
      case 21:
        result = 21;
        break;
      case 22:
        result = 22;
        break;
      case 23:
        result = 23;
        break;
      case 24:
        result = 24;
        break;
      case 25:
        result = 25;
        break;
      case 26:
        result = 26;
        break;
      case 27:
        result = 27;
        break;
      case 28:
        result = 28;
        break;
      case 29:
        result = 29;
        break;
      case 30:
        result = 30;
        break;
      case 31:
        result = 31;
        break;
      case 32:
        result = 32;
        break;
      case 33:
        result = 33;
        break;
      case 34:
        result = 34;
        break;
      case 35:
        result = 35;
        break;
      case 36:
        result = 36;
        break;
      case 37:
        result = 37;
        break;
      case 38:
        result = 38;
        break;
      case 39:
        result = 39;
        break;
      case 40:
        result = 40;
        break;
      case 41:
        result = 41;
        break;
      case 42:
        result = 42;
        break;
      case 43:
        result = 43;
        break;
      case 44:
        result = 44;
        break;
      case 45:
        result = 45;
        break;
      case 46:
        result = 46;
        break;
      // Any tag outside 0 to 46 comes out as 0, which cannot be told apart from a real tag 0;
      // callers cannot detect a bad id from the result.
      default:
        result = 0;
        break;
    }
    return result;
  }

  /// <summary>
  /// Gives the terminal number for a token value by returning t.Tag unchanged for tags 0 to 44,
  /// e.g. a token with Tag 32 yields 32. This switch has only 45 cases, so 45 (error) and 47 (end
  /// of input) never come out of it. Those two numbers come from _fsyacc_tagOfErrorTerminal and
  /// _fsyacc_endOfInputTag instead.
  /// </summary>
  public static int tagOfToken(token t)
  {
    int result;

    switch (t.Tag)
    {
      // Same identity layout as GetTokenIdTag, so for a real token the number here matches the
      // number used in token_to_string and _fsyacc_dataOfToken.
      case 0:
        result = 0;
        break;
      case 1:
        result = 1;
        break;
      case 2:
        result = 2;
        break;
      case 3:
        result = 3;
        break;
      case 4:
        result = 4;
        break;
      case 5:
        result = 5;
        break;
      case 6:
        result = 6;
        break;
      case 7:
        result = 7;
        break;
      case 8:
        result = 8;
        break;
      case 9:
        result = 9;
        break;
      case 10:
        result = 10;
        break;
      case 11:
        result = 11;
        break;
      case 12:
        result = 12;
        break;
      case 13:
        result = 13;
        break;
      case 14:
        result = 14;
        break;
      case 15:
        result = 15;
        break;
      case 16:
        result = 16;
        break;
      case 17:
        result = 17;
        break;
      case 18:
        result = 18;
        break;
      case 19:
        result = 19;
        break;
      case 20:
        result = 20;
        break;
      case 21:
        result = 21;
        break;
      case 22:
        result = 22;
        break;
      case 23:
        result = 23;
        break;
      case 24:
        result = 24;
        break;
      case 25:
        result = 25;
        break;
      case 26:
        result = 26;
        break;
      case 27:
        result = 27;
        break;
      case 28:
        result = 28;
        break;
      case 29:
        result = 29;
        break;
      case 30:
        result = 30;
        break;
      case 31:
        result = 31;
        break;
      case 32:
        result = 32;
        break;
      case 33:
        result = 33;
        break;
      case 34:
        result = 34;
        break;
      case 35:
        result = 35;
        break;
      case 36:
        result = 36;
        break;
      case 37:
        result = 37;
        break;
      case 38:
        result = 38;
        break;
      case 39:
        result = 39;
        break;
      case 40:
        result = 40;
        break;
      case 41:
        result = 41;
        break;
      case 42:
        result = 42;
        break;
      case 43:
        result = 43;
        break;
      case 44:
        result = 44;
        break;
      // Any other tag maps to 0, the same number as tag 0, instead of throwing as
      // tokenTagToTokenId does for unknown input.
      default:
        result = 0;
        break;
    }

    return result;
  }

  /// <summary>
  /// Goes from a terminal number back to its tokenId case. It accepts 0 to 45 and 47; 46 has no
  /// case. Any number without a case throws rather than defaulting, so callers must pass only
  /// numbers that tagOfToken or the two tag properties produce.
  /// </summary>
  public static tokenId tokenTagToTokenId(int tokenIdx)
  {
    tokenId result;

    switch (tokenIdx)
    {
      // For 0 to 44 the tokenId chosen carries the same suffix as token_to_string at that number,
      // e.g. 24 gives TOKEN_R32reg here and "R32reg" there, so the two switches must be edited
      // together.
      case 0:
        result = tokenId.TOKEN_L_OR;
        break;
      case 1:
        result = tokenId.TOKEN_L_AND;
        break;
      case 2:
        result = tokenId.TOKEN_L_LEQ;
        break;
      case 3:
        result = tokenId.TOKEN_L_GEQ;
        break;
      case 4:
        result = tokenId.TOKEN_L_LT;
        break;
      case 5:
        result = tokenId.TOKEN_L_GT;
        break;
      case 6:
        result = tokenId.TOKEN_L_NEQ;
        break;
      case 7:
        result = tokenId.TOKEN_L_EQ;
        break;
      case 8:
        result = tokenId.TOKEN_PIPE;
        break;
      case 9:
        result = tokenId.TOKEN_AMPERSAND;
        break;
      case 10:
        result = tokenId.TOKEN_HAT;
        break;
      case 11:
        result = tokenId.TOKEN_BANG;
        break;
      case 12:
        result = tokenId.TOKEN_TILDE;
        break;
      case 13:
        result = tokenId.TOKEN_PLUS;
        break;
      case 14:
        result = tokenId.TOKEN_MINUS;
        break;
      case 15:
        result = tokenId.TOKEN_STAR;
        break;
      case 16:
        result = tokenId.TOKEN_SLASH;
        break;
      case 17:
        result = tokenId.TOKEN_PERCENT;
        break;
      case 18:
        result = tokenId.TOKEN_A_SHL;
        break;
      case 19:
        result = tokenId.TOKEN_A_SHR;
        break;
      case 20:
        result = tokenId.TOKEN_A_NOT;
        break;
      case 21:
        result = tokenId.TOKEN_YMMreg;
        break;
      case 22:
        result = tokenId.TOKEN_XMMreg;
        break;
      case 23:
        result = tokenId.TOKEN_R64reg;
        break;
      case 24:
        result = tokenId.TOKEN_R32reg;
        break;
      case 25:
        result = tokenId.TOKEN_R16reg;
        break;
      case 26:
        result = tokenId.TOKEN_R8reg;
        break;
      case 27:
        result = tokenId.TOKEN_STR;
        break;
      case 28:
        result = tokenId.TOKEN_ID;
        break;
      case 29:
        result = tokenId.TOKEN_IDeol;
        break;
      case 30:
        result = tokenId.TOKEN_LABEL;
        break;
      case 31:
        result = tokenId.TOKEN_FLOAT;
        break;
      case 32:
        result = tokenId.TOKEN_INT;
        break;
      case 33:
        result = tokenId.TOKEN_LIT;
        break;
      case 34:
        result = tokenId.TOKEN_EOF;
        break;
      case 35:
        result = tokenId.TOKEN_EOL;
        break;
      case 36:
        result = tokenId.TOKEN_AT;
        break;
      case 37:
        result = tokenId.TOKEN_DOLLAR;
        break;
      case 38:
        result = tokenId.TOKEN_LPAREN;
        break;
      case 39:
        result = tokenId.TOKEN_RPAREN;
        break;
      case 40:
        result = tokenId.TOKEN_COMMA;
        break;
      case 41:
        result = tokenId.TOKEN_R32ip;
        break;
      case 42:
        result = tokenId.TOKEN_R64ip;
        break;
      case 43:
        result = tokenId.TOKEN_R32iz;
        break;
      case 44:
        result = tokenId.TOKEN_R64iz;
        break;
      case 45:
        // 45 is the value _fsyacc_tagOfErrorTerminal returns, so the error terminal maps back to
        // TOKEN_error here.
        result = tokenId.TOKEN_error;
        break;
      // Tag 46 is skipped; 47 is the value _fsyacc_endOfInputTag returns, so end of input maps
      // back to TOKEN_end_of_input here.
      case 47:
        result = tokenId.TOKEN_end_of_input;
        break;
      // Unknown numbers, e.g. 46, 48 or -1, raise a plain Exception carrying the method name
      // rather than returning a default.
      default:
        throw (new Exception("tokenTagToTokenId: bad token"));
    }

    return result;
  }

  /// <summary>
  /// Returns the nonterminal on the left side of production prodIdx. Indices come in unbroken runs,
  /// one run per nonterminal, 98 in all, and position n here lines up with entry n of
  /// _fsyacc_reductions. Example: 43 falls in the 41 to 55 run, so it gives NONTERM_EA32, and
  /// _fsyacc_reductions()[43] is the BaseAddress32 instance.
  /// </summary>
  public static nonTerminalId prodIdxToNonTerminal(int prodIdx)
  {
    nonTerminalId result;

    switch (prodIdx)
    {
      // Indices 0 to 2 are the three start productions, one for each _start nonterminal; their
      // reduction objects are the first three entries of _fsyacc_reductions.
      case 0:
        result = nonTerminalId.NONTERM__startASTitem;
        break;
      case 1:
        result = nonTerminalId.NONTERM__startASTlines;
        break;
      case 2:
        result = nonTerminalId.NONTERM__startASTline;
        break;
      case 3:
        // ASTlines owns indices 3 to 5, three alternatives that all report the same nonterminal.
        result = nonTerminalId.NONTERM_ASTlines;
        break;
      case 4:
        result = nonTerminalId.NONTERM_ASTlines;
        break;
      case 5:
        result = nonTerminalId.NONTERM_ASTlines;
        break;
      case 6:
        // ASTitem and ASTline have one production each, at 6 and 7.
        result = nonTerminalId.NONTERM_ASTitem;
        break;
      case 7:
        result = nonTerminalId.NONTERM_ASTline;
        break;
      case 8:
        // Lines1 takes 8 and 9, then Line takes the seven indices 10 to 16.
        result = nonTerminalId.NONTERM_Lines1;
        break;
      case 9:
        result = nonTerminalId.NONTERM_Lines1;
        break;
      case 10:
        result = nonTerminalId.NONTERM_Line;
        break;
      case 11:
        result = nonTerminalId.NONTERM_Line;
        break;
      case 12:
        result = nonTerminalId.NONTERM_Line;
        break;
      case 13:
        result = nonTerminalId.NONTERM_Line;
        break;
      case 14:
        result = nonTerminalId.NONTERM_Line;
        break;
      case 15:
        result = nonTerminalId.NONTERM_Line;
        break;
      case 16:
        result = nonTerminalId.NONTERM_Line;
        break;
      case 17:
        // Items1 is 17 to 19, EOLS 20 to 21 and IDx 22 to 23.
        result = nonTerminalId.NONTERM_Items1;
        break;
      case 18:
        result = nonTerminalId.NONTERM_Items1;
        break;
      case 19:
        result = nonTerminalId.NONTERM_Items1;
        break;
      case 20:
        result = nonTerminalId.NONTERM_EOLS;
        break;
      case 21:
        result = nonTerminalId.NONTERM_EOLS;
        break;
      case 22:
        result = nonTerminalId.NONTERM_IDx;
        break;
      case 23:
        result = nonTerminalId.NONTERM_IDx;
        break;
      case 24:
        // Item is the run from 24 to 40, seventeen productions that all map to NONTERM_Item.
        result = nonTerminalId.NONTERM_Item;
        break;
      case 25:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 26:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 27:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 28:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 29:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 30:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 31:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 32:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 33:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 34:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 35:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 36:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 37:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 38:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 39:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 40:
        result = nonTerminalId.NONTERM_Item;
        break;
      case 41:
        // EA32 spans 41 to 55 and EA64 spans 56 to 70, fifteen productions each. Any index inside
        // either run reports only the nonterminal; which alternative was matched is known only
        // from the index itself.
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 42:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 43:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 44:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 45:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 46:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 47:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 48:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 49:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 50:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 51:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 52:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 53:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 54:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 55:
        result = nonTerminalId.NONTERM_EA32;
        break;
      case 56:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 57:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 58:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 59:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 60:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 61:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 62:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 63:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 64:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 65:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 66:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 67:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 68:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 69:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 70:
        result = nonTerminalId.NONTERM_EA64;
        break;
      case 71:
        // Iexpr is the longest run, 25 productions from 71 to 95.
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 72:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 73:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 74:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 75:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 76:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 77:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 78:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 79:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 80:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 81:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 82:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 83:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 84:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 85:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 86:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 87:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 88:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 89:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 90:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 91:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 92:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 93:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 94:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 95:
        result = nonTerminalId.NONTERM_Iexpr;
        break;
      case 96:
        // IexprI closes the numbering with 96 and 97; 97 is the highest valid index.
        result = nonTerminalId.NONTERM_IexprI;
        break;
      case 97:
        result = nonTerminalId.NONTERM_IexprI;
        break;
      // Negative indices and those above 97 throw. A new production needs a case here and an entry
      // at the same position in _fsyacc_reductions.
      default:
        throw (new Exception("prodIdxToNonTerminal: bad production index"));
    }

    return result;
  }

  /// <summary>
  /// Terminal number used for end of input. 47 is one past 46, which tokenTagToTokenId does not
  /// accept, and tokenTagToTokenId(47) gives TOKEN_end_of_input.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode]
  public static int _fsyacc_endOfInputTag
  {
    get
    {
      return 47;
    }
  }

  /// <summary>
  /// Terminal number of the error pseudo-token, 45. It is the first number after the real token
  /// tags 0 to 44 that tagOfToken returns, so no real token can share it.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode]
  public static int _fsyacc_tagOfErrorTerminal
  {
    get
    {
      return 45;
    }
  }

  /// <summary>
  /// Returns the token's case name without its payload, e.g. a token with Tag 32 gives "INT"
  /// whatever integer it holds. Names match the TOKEN_ suffixes that tokenTagToTokenId uses at the
  /// same numbers.
  /// </summary>
  public static string token_to_string(token t)
  {
    string result;
    switch (t.Tag)
    {
      case 0:
        result = "L_OR";
        break;
      case 1:
        result = "L_AND";
        break;
      case 2:
        result = "L_LEQ";
        break;
      case 3:
        result = "L_GEQ";
        break;
      case 4:
        result = "L_LT";
        break;
      case 5:
        result = "L_GT";
        break;
      case 6:
        result = "L_NEQ";
        break;
      case 7:
        result = "L_EQ";
        break;
      case 8:
        result = "PIPE";
        break;
      case 9:
        result = "AMPERSAND";
        break;
      case 10:
        result = "HAT";
        break;
      case 11:
        result = "BANG";
        break;
      case 12:
        result = "TILDE";
        break;
      case 13:
        result = "PLUS";
        break;
      case 14:
        result = "MINUS";
        break;
      case 15:
        result = "STAR";
        break;
      case 16:
        result = "SLASH";
        break;
      case 17:
        result = "PERCENT";
        break;
      case 18:
        result = "A_SHL";
        break;
      case 19:
        result = "A_SHR";
        break;
      case 20:
        result = "A_NOT";
        break;
      case 21:
        result = "YMMreg";
        break;
      case 22:
        result = "XMMreg";
        break;
      case 23:
        result = "R64reg";
        break;
      case 24:
        result = "R32reg";
        break;
      case 25:
        result = "R16reg";
        break;
      case 26:
        result = "R8reg";
        break;
      case 27:
        result = "STR";
        break;
      case 28:
        result = "ID";
        break;
      case 29:
        result = "IDeol";
        break;
      case 30:
        result = "LABEL";
        break;
      case 31:
        result = "FLOAT";
        break;
      case 32:
        result = "INT";
        break;
      case 33:
        result = "LIT";
        break;
      case 34:
        result = "EOF";
        break;
      case 35:
        result = "EOL";
        break;
      case 36:
        result = "AT";
        break;
      case 37:
        result = "DOLLAR";
        break;
      case 38:
        result = "LPAREN";
        break;
      case 39:
        result = "RPAREN";
        break;
      case 40:
        result = "COMMA";
        break;
      case 41:
        result = "R32ip";
        break;
      case 42:
        result = "R64ip";
        break;
      case 43:
        result = "R32iz";
        break;
      case 44:
        result = "R64iz";
        break;
      // 45 and 47 are not token tags, so they and any other number give "<unknown>" rather than an
      // exception.
      default:
        result = "<unknown>";
        break;
    }

    return result;
  }

  /// <summary>
  /// Returns the value a token carries, boxed as object. Only tags 21 to 33 carry one; every other
  /// tag, including unknown ones, gives null. Example: a token with Tag 31 returns its FLOAT item
  /// boxed, while Tag 13 returns null.
  /// </summary>
  public static object _fsyacc_dataOfToken(token t)
  {
    object result;

    switch (t.Tag)
    {
      // Tags 0 to 20 have no payload.
      case 0:
        result = null;
        break;
      case 1:
        result = null;
        break;
      case 2:
        result = null;
        break;
      case 3:
        result = null;
        break;
      case 4:
        result = null;
        break;
      case 5:
        result = null;
        break;
      case 6:
        result = null;
        break;
      case 7:
        result = null;
        break;
      case 8:
        result = null;
        break;
      case 9:
        result = null;
        break;
      case 10:
        result = null;
        break;
      case 11:
        result = null;
        break;
      case 12:
        result = null;
        break;
      case 13:
        result = null;
        break;
      case 14:
        result = null;
        break;
      case 15:
        result = null;
        break;
      case 16:
        result = null;
        break;
      case 17:
        result = null;
        break;
      case 18:
        result = null;
        break;
      case 19:
        result = null;
        break;
      case 20:
        result = null;
        break;
      // Each payload case casts t to the subclass that matches its tag and reads item. If a
      // token's Tag and its runtime subclass ever disagreed, the cast would throw
      // InvalidCastException.
      case 21:
        var ymmReg = ((token.YMMreg)t);
        result = ((object)ymmReg.item);
        break;
      case 22:
        var xmmReg = ((token.XMMreg)t);
        result = ((object)xmmReg.item);
        break;
      case 23:
        var r64Reg = ((token.R64reg)t);
        result = ((object)r64Reg.item);
        break;
      case 24:
        var r32Reg = ((token.R32reg)t);
        result = ((object)r32Reg.item);
        break;
      case 25:
        var r16Reg = ((token.R16reg)t);
        result = ((object)r16Reg.item);
        break;
      case 26:
        var r8Reg = ((token.R8reg)t);
        result = ((object)r8Reg.item);
        break;
      case 27:
        var str = ((token.STR)t);
        result = ((object)str.item);
        break;
      // Tags 28, 32 and 33 use the subclasses IdentifierToken, IntegerToken and LiteralToken,
      // while token_to_string calls them "ID", "INT" and "LIT". The numbers, not the names, tie
      // the switches together.
      case 28:
        var identifier = ((token.IdentifierToken)t);
        result = ((object)identifier.item);
        break;
      case 29:
        var identifierEol = ((token.IDeol)t);
        result = ((object)identifierEol.item);
        break;
      case 30:
        var label = ((token.LABEL)t);
        result = ((object)label.item);
        break;
      case 31:
        var floatValue = ((token.FLOAT)t);
        result = ((object)floatValue.item);
        break;
      case 32:
        var integer = ((token.IntegerToken)t);
        result = ((object)integer.item);
        break;
      case 33:
        var literal = ((token.LiteralToken)t);
        result = ((object)literal.item);
        break;
      // From 34 on, no token carries a value here, including the four at 41 to 44.
      case 34:
        result = null;
        break;
      case 35:
        result = null;
        break;
      case 36:
        result = null;
        break;
      case 37:
        result = null;
        break;
      case 38:
        result = null;
        break;
      case 39:
        result = null;
        break;
      case 40:
        result = null;
        break;
      case 41:
        result = null;
        break;
      case 42:
        result = null;
        break;
      case 43:
        result = null;
        break;
      case 44:
        result = null;
        break;
      // Unknown tags give null, the same as a token without a payload, so a null result does not
      // show that the tag was valid.
      default:
        result = null;
        break;
    }

    return result;
  }

  /// <summary>
  /// Each table property returns the ParserTables array shown, and nothing more. The names on the
  /// two sides do not match, e.g. _fsyacc_gotos returns ShiftReduceActions. Follow this
  /// property-to-array mapping, not either name alone, when replacing a table.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_gotos
  {
    get
    {
      return ParserTables.ShiftReduceActions;
    }
  }

  /// <summary>
  /// Row offsets under the sparse-goto name, read from ParserTables.StateOffsets.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_sparseGotoTableRowOffsets
  {
    get
    {
      return ParserTables.StateOffsets;
    }
  }

  /// <summary>
  /// Under the state-to-production element name, this returns ParserTables.GotoTargets.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_stateToProdIdxsTableElements
  {
    get
    {
      return ParserTables.GotoTargets;
    }
  }

  /// <summary>
  /// Under the state-to-production row offset name, this returns ParserTables.StateActionOffsets.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_stateToProdIdxsTableRowOffsets
  {
    get
    {
      return ParserTables.StateActionOffsets;
    }
  }

  /// <summary>
  /// A fixed 206, not computed from any array. Nothing here checks it against
  /// ParserTables.ActionEntries or ProductionOffsets, so it has to be kept in step with them by
  /// hand.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode]
  public static int _fsyacc_action_rows
  {
    get
    {
      return 206;
    }
  }

  /// <summary>
  /// Action table elements come from ParserTables.ActionEntries.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_actionTableElements
  {
    get
    {
      return ParserTables.ActionEntries;
    }
  }

  /// <summary>
  /// Action table row offsets come from ParserTables.ProductionOffsets.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_actionTableRowOffsets
  {
    get
    {
      return ParserTables.ProductionOffsets;
    }
  }

  /// <summary>
  /// Per-production symbol counts come from ParserTables.ProductionLengths.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_reductionSymbolCounts
  {
    get
    {
      return ParserTables.ProductionLengths;
    }
  }

  /// <summary>
  /// Returns ParserTables.StateGroups under the production-to-nonterminal name.
  /// prodIdxToNonTerminal gives the same mapping as a switch, and nothing here checks that the two
  /// agree.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_productionToNonTerminalTable
  {
    get
    {
      return ParserTables.StateGroups;
    }
  }

  /// <summary>
  /// Immediate actions come from ParserTables.AcceptTable.
  /// </summary>
  [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
  public static ushort[] _fsyacc_immediateActions
  {
    get
    {
      return ParserTables.AcceptTable;
    }
  }

  /// <summary>
  /// Builds a new array of 98 reduction objects on every call, so callers should keep the result
  /// rather than call this repeatedly. Entry n is the function for production n: it receives the
  /// IParseState and returns the boxed value of the nonterminal. Order alone decides which
  /// production each object serves. For example, entries 41 to 55 are the EA32 reductions only
  /// because prodIdxToNonTerminal maps 41 to 55 to NONTERM_EA32. Inserting or moving an entry
  /// shifts every later production onto the wrong function.
  /// </summary>
  public static FSharpFunc<IParseState, object>[] _fsyacc_reductions()
  {
    return (new FSharpFunc<IParseState, object>[]{new AttParser.AcceptItem()
                                                    ,new AttParser.AcceptLines()
                                                    ,new AttParser.AcceptLine()
                                                    ,new AttParser.AstLinesReduction1()
                                                    ,new AttParser.AstLinesReduction2()
                                                    ,new AttParser.AstLinesReduction3()
                                                    ,new AttParser.AstItemReduction()
                                                    ,new AttParser.AstLineReduction()
                                                    ,new AttParser.Lines1Reduction1()
                                                    ,new AttParser.Lines1Reduction2()
                                                    ,new AttParser.LabelLine()
                                                    ,new AttParser.LabelLineAfterUnit()
                                                    ,new AttParser.LineReduction3()
                                                    ,new AttParser.LineReduction4()
                                                    ,new AttParser.LineReduction5()
                                                    ,new AttParser.LineReduction6()
                                                    ,new AttParser.LineReduction7()
                                                    ,new AttParser.Items1Reduction1()
                                                    ,new AttParser.Items1Reduction2()
                                                    ,new AttParser.Items1Reduction3()
                                                    ,new AttParser.EolsReduction1()
                                                    ,new AttParser.EolsReduction2()
                                                    ,new AttParser.IdxReduction1()
                                                    ,new AttParser.IdxReduction2()
                                                    ,new AttParser.ItemReduction1()
                                                    ,new AttParser.ItemReduction2()
                                                    ,new AttParser.ItemReduction3()
                                                    ,new AttParser.ItemReduction4()
                                                    ,new AttParser.ItemReduction5()
                                                    ,new AttParser.ItemReduction6()
                                                    ,new AttParser.ItemReduction7()
                                                    ,new AttParser.ItemReduction8()
                                                    ,new AttParser.FloatItem()
                                                    ,new AttParser.ItemReduction10()
                                                    ,new AttParser.FloatLiteralItem()
                                                    ,new AttParser.ItemReduction12()
                                                    ,new AttParser.ItemReduction13()
                                                    ,new AttParser.IndirectReg64Item()
                                                    ,new AttParser.IndirectMemItem()
                                                    ,new AttParser.ItemReduction16()
                                                    ,new AttParser.IexprItem()
                                                    ,new AttParser.AbsoluteAddress32()
                                                    ,new AttParser.Ea32Reduction2()
                                                    ,new AttParser.BaseAddress32()
                                                    ,new AttParser.BaseRegisterAddress32()
                                                    ,new AttParser.BaseAddressWithDisplacement32()
                                                    ,new AttParser.Ea32BaseIndex()
                                                    ,new AttParser.Ea32BaseIndexScaled()
                                                    ,new AttParser.Ea32Absolute()
                                                    ,new AttParser.Ea32DisplacementIndexScaled()
                                                    ,new AttParser.Ea32Reduction10()
                                                    ,new AttParser.Ea32DisplacementBase()
                                                    ,new AttParser.Ea32DisplacementBaseAlt()
                                                    ,new AttParser.Ea32DisplacementBaseSkipped()
                                                    ,new AttParser.Ea32DisplacementBaseIndex()
                                                    ,new AttParser.Ea32DisplacementBaseIndexScaled()
                                                    ,new AttParser.Ea64Reduction1()
                                                    ,new AttParser.Ea64IndexScaled()
                                                    ,new AttParser.Ea64Base()
                                                    ,new AttParser.Ea64BaseAlt()
                                                    ,new AttParser.Ea64BaseSkipped()
                                                    ,new AttParser.Ea64BaseIndex()
                                                    ,new AttParser.Ea64BaseIndexScaled()
                                                    ,new AttParser.Ea64Absolute()
                                                    ,new AttParser.Ea64DisplacementIndexScaled()
                                                    ,new AttParser.Ea64Reduction10()
                                                    ,new AttParser.Ea64DisplacementBase()
                                                    ,new AttParser.Ea64DisplacementBaseAlt()
                                                    ,new AttParser.Ea64DisplacementBaseSkipped()
                                                    ,new AttParser.Ea64DisplacementBaseIndex()
                                                    ,new AttParser.Ea64DisplacementBaseIndexScaled()
                                                    ,new AttParser.IdentifierLeaf()
                                                    ,new AttParser.IexprReduction2()
                                                    ,new AttParser.IexprReduction3()
                                                    ,new AttParser.IexprReduction4()
                                                    ,new AttParser.ArithmeticNegation()
                                                    ,new AttParser.BitwiseNegation()
                                                    ,new AttParser.AdditionExpr()
                                                    ,new AttParser.IexprReduction8()
                                                    ,new AttParser.IexprReduction9()
                                                    ,new AttParser.DivideRule()
                                                    ,new AttParser.IexprReduction11()
                                                    ,new AttParser.IexprReduction12()
                                                    ,new AttParser.IexprReduction13()
                                                    ,new AttParser.BitOrRule()
                                                    ,new AttParser.BitAndRule()
                                                    ,new AttParser.BitXorRule()
                                                    ,new AttParser.BitOrNotRule()
                                                    ,new AttParser.IexprReduction18()
                                                    ,new AttParser.IexprReduction19()
                                                    ,new AttParser.EqualRule()
                                                    ,new AttParser.IexprReduction21()
                                                    ,new AttParser.IexprReduction22()
                                                    ,new AttParser.GreaterThanRule()
                                                    ,new AttParser.IexprReduction24()
                                                    ,new AttParser.GreaterOrEqualRule()
                                                    ,new AttParser.IexprIReduction1()
                                                    ,new AttParser.IexprIReduction2()});
  }
}
