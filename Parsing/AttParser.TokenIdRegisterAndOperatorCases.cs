/*
 * Gives thirty token cases each a static accessor that returns a stored instance, plus an Is test
 * that compares the instance's integer Tag with a fixed number. The tags run from 30 for
 * TOKEN_LABEL down to 1 for TOKEN_L_AND, and each number is used exactly once, so at most one Is
 * property in this file is true for a given value. An accessor and its test are linked only
 * through Tag. The instance an accessor returns must carry the number its test checks, or matching
 * on that case quietly fails.
 */
using Microsoft.FSharp.Core;

public static partial class AttParser
{
    public partial class tokenId
    {
        public static AttParser.tokenId TOKEN_LABEL
        {
            // Returns the stored field instead of building a new token. Repeated reads of
            // TOKEN_LABEL therefore give the same reference, as long as the field is not
            // reassigned.
            get { return _unique_TOKEN_LABEL; }
        }

        public bool IsTOKEN_LABEL
        {
            // Tag 30 is the highest number in this file. For example, a token whose Tag is 30
            // answers true here and false for IsTOKEN_IDeol, which needs 29.
            get { return Tag == 30; }
        }

        public static AttParser.tokenId TOKEN_IDeol
        {
            get { return _unique_TOKEN_IDeol; }
        }

        public bool IsTOKEN_IDeol
        {
            get { return Tag == 29; }
        }

        /// <summary>
        /// TOKEN_ID sits next to TOKEN_IDeol but has its own tag, 28, so a test for one never
        /// accepts the other.
        /// </summary>
        public static AttParser.tokenId TOKEN_ID
        {
            get { return _unique_TOKEN_ID; }
        }

        public bool IsTOKEN_ID
        {
            get { return Tag == 28; }
        }

        public static AttParser.tokenId TOKEN_STR
        {
            get { return _unique_TOKEN_STR; }
        }

        public bool IsTOKEN_STR
        {
            // A token with Tag 27 answers true only here. The neighbouring tests need 28 and 26.
            get { return Tag == 27; }
        }

        /// <summary>
        /// The six register cases take the consecutive tags 26 down to 21, in the order R8, R16,
        /// R32, R64, XMM, YMM. A value with Tag 24 matches only IsTOKEN_R32reg.
        /// </summary>
        public static AttParser.tokenId TOKEN_R8reg
        {
            get { return _unique_TOKEN_R8reg; }
        }

        public bool IsTOKEN_R8reg
        {
            get { return Tag == 26; }
        }

        public static AttParser.tokenId TOKEN_R16reg
        {
            get { return _unique_TOKEN_R16reg; }
        }

        public bool IsTOKEN_R16reg
        {
            get { return Tag == 25; }
        }

        public static AttParser.tokenId TOKEN_R32reg
        {
            get { return _unique_TOKEN_R32reg; }
        }

        public bool IsTOKEN_R32reg
        {
            get { return Tag == 24; }
        }

        public static AttParser.tokenId TOKEN_R64reg
        {
            get { return _unique_TOKEN_R64reg; }
        }

        public bool IsTOKEN_R64reg
        {
            get { return Tag == 23; }
        }

        public static AttParser.tokenId TOKEN_XMMreg
        {
            get { return _unique_TOKEN_XMMreg; }
        }

        public bool IsTOKEN_XMMreg
        {
            get { return Tag == 22; }
        }

        public static AttParser.tokenId TOKEN_YMMreg
        {
            get { return _unique_TOKEN_YMMreg; }
        }

        public bool IsTOKEN_YMMreg
        {
            get { return Tag == 21; }
        }

        /// <summary>
        /// The remaining cases start here at tag 20 and keep counting down to 1. Renumbering any of
        /// them means changing both its Is test and the Tag carried by its instance, so the two
        /// stay equal.
        /// </summary>
        public static AttParser.tokenId TOKEN_A_NOT
        {
            get { return _unique_TOKEN_A_NOT; }
        }

        public bool IsTOKEN_A_NOT
        {
            get { return Tag == 20; }
        }

        public static AttParser.tokenId TOKEN_A_SHR
        {
            get { return _unique_TOKEN_A_SHR; }
        }

        public bool IsTOKEN_A_SHR
        {
            get { return Tag == 19; }
        }

        public static AttParser.tokenId TOKEN_A_SHL
        {
            get { return _unique_TOKEN_A_SHL; }
        }

        public bool IsTOKEN_A_SHL
        {
            get { return Tag == 18; }
        }

        public static AttParser.tokenId TOKEN_PERCENT
        {
            get { return _unique_TOKEN_PERCENT; }
        }

        public bool IsTOKEN_PERCENT
        {
            get { return Tag == 17; }
        }

        public static AttParser.tokenId TOKEN_SLASH
        {
            get { return _unique_TOKEN_SLASH; }
        }

        public bool IsTOKEN_SLASH
        {
            get { return Tag == 16; }
        }

        public static AttParser.tokenId TOKEN_STAR
        {
            get { return _unique_TOKEN_STAR; }
        }

        public bool IsTOKEN_STAR
        {
            // Each test is one integer comparison and reads no other state. Checking a token
            // against several cases costs one comparison per property read.
            get { return Tag == 15; }
        }

        public static AttParser.tokenId TOKEN_MINUS
        {
            get { return _unique_TOKEN_MINUS; }
        }

        public bool IsTOKEN_MINUS
        {
            get { return Tag == 14; }
        }

        public static AttParser.tokenId TOKEN_PLUS
        {
            get { return _unique_TOKEN_PLUS; }
        }

        public bool IsTOKEN_PLUS
        {
            get { return Tag == 13; }
        }

        public static AttParser.tokenId TOKEN_TILDE
        {
            get { return _unique_TOKEN_TILDE; }
        }

        public bool IsTOKEN_TILDE
        {
            get { return Tag == 12; }
        }

        public static AttParser.tokenId TOKEN_BANG
        {
            get { return _unique_TOKEN_BANG; }
        }

        public bool IsTOKEN_BANG
        {
            get { return Tag == 11; }
        }

        public static AttParser.tokenId TOKEN_HAT
        {
            get { return _unique_TOKEN_HAT; }
        }

        public bool IsTOKEN_HAT
        {
            get { return Tag == 10; }
        }

        public static AttParser.tokenId TOKEN_AMPERSAND
        {
            get { return _unique_TOKEN_AMPERSAND; }
        }

        public bool IsTOKEN_AMPERSAND
        {
            get { return Tag == 9; }
        }

        public static AttParser.tokenId TOKEN_PIPE
        {
            get { return _unique_TOKEN_PIPE; }
        }

        public bool IsTOKEN_PIPE
        {
            get { return Tag == 8; }
        }

        /// <summary>
        /// The six cases from TOKEN_L_EQ to TOKEN_L_LEQ take tags 7 down to 2 in the order they are
        /// declared. Tag 4, for instance, answers true only for IsTOKEN_L_LT.
        /// </summary>
        public static AttParser.tokenId TOKEN_L_EQ
        {
            get { return _unique_TOKEN_L_EQ; }
        }

        public bool IsTOKEN_L_EQ
        {
            get { return Tag == 7; }
        }

        public static AttParser.tokenId TOKEN_L_NEQ
        {
            get { return _unique_TOKEN_L_NEQ; }
        }

        public bool IsTOKEN_L_NEQ
        {
            get { return Tag == 6; }
        }

        public static AttParser.tokenId TOKEN_L_GT
        {
            get { return _unique_TOKEN_L_GT; }
        }

        public bool IsTOKEN_L_GT
        {
            get { return Tag == 5; }
        }

        public static AttParser.tokenId TOKEN_L_LT
        {
            get { return _unique_TOKEN_L_LT; }
        }

        public bool IsTOKEN_L_LT
        {
            get { return Tag == 4; }
        }

        public static AttParser.tokenId TOKEN_L_GEQ
        {
            get { return _unique_TOKEN_L_GEQ; }
        }

        public bool IsTOKEN_L_GEQ
        {
            get { return Tag == 3; }
        }

        public static AttParser.tokenId TOKEN_L_LEQ
        {
            get { return _unique_TOKEN_L_LEQ; }
        }

        public bool IsTOKEN_L_LEQ
        {
            get { return Tag == 2; }
        }

        public static AttParser.tokenId TOKEN_L_AND
        {
            get { return _unique_TOKEN_L_AND; }
        }

        public bool IsTOKEN_L_AND
        {
            // Tag 1 is the lowest number tested in this file and closes the descending run that
            // began at 30.
            get { return Tag == 1; }
        }
    }
}
