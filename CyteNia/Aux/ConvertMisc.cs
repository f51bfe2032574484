/*
 * Converts between text and values: bit strings to and from BitArray, "true"/"false" to bool, and
 * signed arbitrary-size integers to and from digit strings in a chosen base. BigIntConverter
 * precomputes, once per radix, a 256-entry table from character code to digit value and a table
 * from value to lowercase character. TryParse and Parse run the first table through ParseDigits,
 * and Unparse runs the second through FormatDigits. Errors are raised by formatting a message with
 * F# printf and passing it to small FSharpFunc classes that throw System.Exception. Adapter
 * classes let those curried formatters take two arguments in one call.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.LanguagePrimitives;
using static Microsoft.FSharp.Core.NumericLiterals;
using System;
using System.Numerics;

namespace CyteNia.Aux
{
    public static class ConvertMisc
    {
        /// <summary>
        /// Writes bit 0 as the last character and the highest index as the first, so a three-bit
        /// array with only bit 0 set gives "001"; an empty array gives the empty string.
        /// </summary>
        public static string String_of_BitArray(BitArray b)
        {
            var length = b.Length;
            // Every position starts as '0', so the loop only has to overwrite the positions of set
            // bits.
            var chars = ArrayModule.Create(length, '0');
            var last = length - 1;
            var first = 0;
            // Guards the empty case: with length 0, last is -1, and the loop below would otherwise
            // still read bit 0.
            if (last >= first)
            {
                int i = first;
                while (true)
                {
                    if (b[i])
                    {
                        chars[length - 1 - i] = '1';
                    }
                    if (i != last)
                    {
                        i += 1;
                        continue;
                    }
                    break;
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// Inverse of String_of_BitArray: the last character becomes bit 0, so "110" sets bits 2
        /// and 1 and leaves bit 0 clear; the array length equals the string length.
        /// </summary>
        public static BitArray BitArray_of_String(string s)
        {
            var length = s.Length;
            var b = new BitArray(length);
            var last = length - 1;
            var first = 0;
            if (last >= first)
            {
                int i = first;
                while (true)
                {
                    char c = s[i];
                    // Subtracting the code of '0' maps '0' to case 0 and '1' to case 1; any other
                    // character, including whitespace, goes to the default branch.
                    switch (c - 48)
                    {
                        case 0:
                            break;
                        case 1:
                            {
                                b[length - 1 - i] = true;
                            }
                            break;
                        default:
                            // The formatted message is handed to ThrowUnitMessage, which throws an
                            // Exception naming the offending character, so the break after it is
                            // not reached.
                            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<char, Unit>>(new ThrowUnitMessage(), new PrintfFormat<FSharpFunc<char, Unit>, Unit, string, Unit, char>("JSON.BitArray_of_string: invalid character '%c'")).Invoke(c);
                            break;
                    }
                    if (i != last)
                    {
                        i += 1;
                        continue;
                    }
                    break;
                }
            }
            return b;
        }

        /// <summary>
        /// Delegates to bool.Parse, which accepts "true" or "false" in any letter case with
        /// surrounding whitespace and throws FormatException otherwise.
        /// </summary>
        public static bool bool_of_string(string s)
        {
            return bool.Parse(s);
        }

        /// <summary>
        /// Builds a char-to-digit function for radix r, which must lie in 2..36 or an exception is
        /// thrown. For r = 16 the table maps '0'-'9' to 0-9 and both 'A'-'F' and 'a'-'f' to 10-15;
        /// every other code below 256 stays -1.
        /// </summary>
        public static FSharpFunc<char, int> value_of_digit(int r)
        {
            if ((r <= 1) ? true : (r > 36))
            {
                PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, Unit>>(new ThrowRadixMessage(), new PrintfFormat<FSharpFunc<int, Unit>, Unit, string, Unit, int>("value_of_digit: invalid radix %d")).Invoke(r);
            }
            // Indexed by character code; -1 marks a character that is not a digit in this radix.
            int[] tbl = ArrayModule.Create(256, -1);
            int limit = 9;
            int lastValue = r - 1;
            // Numeric digits stop at '9' or at r-1, whichever is smaller, so r = 8 leaves '8' and
            // '9' at -1.
            int lastDigit = (limit < lastValue) ? limit : lastValue;
            int to = lastDigit;
            int i = 0;
            if (to >= i)
            {
                do
                {
                    tbl[i + 48] = i;
                    i++;
                }
                while (i != to + 1);
            }
            // For r of 10 or less this is negative, so no letters are entered; for r = 36 it runs
            // i from 0 to 25, covering 'A'-'Z' and 'a'-'z'.
            to = r - 11;
            i = 0;
            if (to >= i)
            {
                do
                {
                    tbl[i + 0x41] = i + 10;
                    tbl[i + 0x61] = i + 10;
                    i++;
                }
                while (i != to + 1);
            }
            return new DigitValueLookup(r, tbl);
        }

        /// <summary>
        /// Recovers the digit character for value i by finding the first code in the table that
        /// holds i. Upper-case letters sit at lower codes than lower-case ones, so value 11 is
        /// found at 'B' and lowered to 'b'. Array.findIndex throws if no code holds i.
        /// </summary>
        internal static char ValueToCharLower(BigIntConverter converter, int i)
        {
            return char.ToLower((char)ArrayModule.FindIndex(new IntEqualsPredicate(i), converter.ValueOfCharCode));
        }

        /// <summary>
        /// Folds the characters from position i to the end with v = v * Base + digit, so in base 16
        /// "1f" gives 0*16+1 = 1, then 1*16+15 = 31. Returns None at the first character that is
        /// not a digit of this radix; reaching the end returns Some(v), which for an empty
        /// remainder is the starting v.
        /// </summary>
        internal static FSharpOption<BigInteger> ParseDigits(BigIntConverter x, string s, BigInteger v, int i)
        {
            while (true)
            {
                if (!(i < s.Length))
                {
                    return FSharpOption<BigInteger>.Some(v);
                }
                // The length check comes first, so a character beyond the 256-entry table is
                // rejected instead of indexing out of range.
                if ((int)s[i] >= x.ValueOfCharCode.Length || x.ValueOfCharCode[(int)s[i]] < 0)
                {
                    return null;
                }
                BigInteger next = v * x.Base + new BigInteger(x.ValueOfCharCode[(int)s[i]]);
                i += 1;
                v = next;
            }
        }

        /// <summary>
        /// Produces digits least significant first by taking v mod Base and dividing by Base until
        /// v is zero, then appends '-' if asked and reverses the buffer. For 255 in base 16: 255
        /// mod 16 = 15 gives 'f' and v becomes 15, which gives another 'f' and v becomes 0, so the
        /// result is "ff". v must be non-negative, and a starting v of zero yields no digits, which
        /// is why Unparse handles zero itself.
        /// </summary>
        internal static string FormatDigits(BigIntConverter x, bool isNegative, List<char> arr, BigInteger v)
        {
            while (true)
            {
                if (!HashCompare.GenericEqualityIntrinsic(v, NumericLiteralI.FromZero<BigInteger>()))
                {
                    arr.Add(x.CharOfValue[(int)(v % x.Base)]);
                    BigInteger remainder = new BigInteger(0);
                    v = BigInteger.DivRem(v, x.Base, out remainder);
                }
                else
                {
                    if (isNegative)
                    {
                        arr.Add('-');
                    }
                    arr.Reverse();
                    return new string(arr.ToArray());
                }
            }
        }

        /// <summary>
        /// Continuation for the printf formatter in BitArray_of_String: it receives the finished
        /// message and throws it as a plain Exception, so no Unit value is ever returned.
        /// </summary>
        [Serializable]
        internal class ThrowUnitMessage : FSharpFunc<string, Unit>
        {
            internal ThrowUnitMessage()
            {
            }

            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Same throwing continuation, used by value_of_digit when the radix is out of range.
        /// </summary>
        [Serializable]
        internal class ThrowRadixMessage : FSharpFunc<string, Unit>
        {
            internal ThrowRadixMessage()
            {
            }

            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Throwing continuation whose int return type matches what DigitValueLookup must return
        /// for an invalid digit.
        /// </summary>
        [Serializable]
        internal class ThrowIntMessage : FSharpFunc<string, int>
        {
            internal ThrowIntMessage()
            {
            }

            public override int Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Wraps the char-to-int function left after the formatter has taken the radix, so
        /// IntToCharFuncAdapter can return it as a plain FSharpFunc.
        /// </summary>
        [Serializable]
        internal class CharToIntAdapter : FSharpFunc<char, int>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<char, int> InnerFunc;
            internal CharToIntAdapter(FSharpFunc<char, int> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override int Invoke(char arg20)
            {
                return this.InnerFunc.Invoke(arg20);
            }
        }

        /// <summary>
        /// Wraps the curried formatter from DigitValueLookup so InvokeFast can apply the radix and
        /// the bad character in one call; applying the radix yields a CharToIntAdapter.
        /// </summary>
        [Serializable]
        internal class IntToCharFuncAdapter : FSharpFunc<int, FSharpFunc<char, int>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<char, int>> ArgFunc;
            internal IntToCharFuncAdapter(FSharpFunc<int, FSharpFunc<char, int>> argFunc)
            {
                this.ArgFunc = argFunc;
            }

            public override FSharpFunc<char, int> Invoke(int arg10)
            {
                return new CharToIntAdapter(this.ArgFunc.Invoke(arg10));
            }
        }

        /// <summary>
        /// Function returned by value_of_digit: looks a character up in ValueTable and throws,
        /// naming the radix and the character, when the character lies past the table or maps to
        /// -1.
        /// </summary>
        internal class DigitValueLookup :
            FSharpFunc<char, int>
        {
            public int Radix;
            public int[] ValueTable;
            internal DigitValueLookup(int radix, int[] valueTable)
            {
                this.Radix = radix;
                this.ValueTable = valueTable;
            }

            public override int Invoke(char digit)
            {
                int found;
                // Characters with codes past the table length are treated like unmapped ones
                // instead of indexing out of range.
                if (!(this.ValueTable.Length > (int)digit))
                {
                    found = -1;
                }
                else
                {
                    found = this.ValueTable[(int)digit];
                }
                if (found >= 0)
                {
                    return found;
                }
                // Reached only for an invalid digit; the formatter ends in ThrowIntMessage, so the
                // call below throws rather than returning a value.
                FSharpFunc<int, FSharpFunc<char, int>> fail = PrintfModule.PrintFormatToStringThen<int, FSharpFunc<int, FSharpFunc<char, int>>>(new ThrowIntMessage(), new PrintfFormat<FSharpFunc<int, FSharpFunc<char, int>>, Unit, string, int, Tuple<int, char>>("value_of_digit(%d): invalid digit '%c'"));
                return FSharpFunc<int, char>.InvokeFast<int>(new IntToCharFuncAdapter(fail), this.Radix, digit);
            }
        }

        /// <summary>
        /// Converts signed BigInteger values to and from digit strings in one radix. Both lookup
        /// tables are filled once in the constructor, so parsing and formatting work by table
        /// lookups. Parsing accepts upper- and lower-case letters, while formatting writes lower
        /// case.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class
        BigIntConverter
        {
            internal
            int radix
            ;
            /// <summary>
            /// 256 entries indexed by character code, holding the digit value or -1.
            /// </summary>
            internal
            int[] ValueOfCharCode;
            /// <summary>
            /// Indexed by digit value, holding its lowercase character; for radix 16 it reads
            /// "0123456789abcdef".
            /// </summary>
            internal
            char[] CharOfValue;
            /// <summary>
            /// The radix as a BigInteger, so ParseDigits and FormatDigits can multiply and divide
            /// without converting it for each digit.
            /// </summary>
            internal
            BigInteger 
            Base;

            public
            BigIntConverter(


            int radix)

            {
                this.radix = radix;
                this.ValueOfCharCode = ArrayModule.Create(256, -1);
                var to = System.Math.Min(9, radix - 1);
                var from = 0;
                if (to >= from)
                {
                    do
                    {
                        this.ValueOfCharCode[48 + from] = from;
                        from += 1;
                    }
                    while (from != to + 1);
                }
                // Letters are entered only when radix exceeds 10; radix 16 runs from 0 to 5,
                // covering 'A'-'F' and 'a'-'f'.
                to = radix - 11;
                from = 0;
                if (to >= from)
                {
                    do
                    {
                        this.ValueOfCharCode[65 + from] = 10 + from;
                        this.ValueOfCharCode[97 + from] = 10 + from;
                        from += 1;
                    }
                    while (from != to + 1);
                }
                // This step reads ValueOfCharCode through ValueToCharLower, so it must run after
                // that table is complete.
                var array = ArrayModule.ZeroCreate<char>(radix);
                var from_ = 0;
                var to_ = radix - 1;
                if (to_ >= from_)
                {
                    do
                    {
                        array[from_] = ValueToCharLower(this, from_);
                        from_ += 1;
                    }
                    while (from_ != to_ + 1);
                }
                this.CharOfValue = array;
                this.Base = new BigInteger(radix);
            }
            /// <summary>
            /// Returns None for the empty string, for a lone "-", and for any character that is not
            /// a digit of this radix, including '+', spaces and a second '-'. A leading '-' is
            /// skipped by starting ParseDigits at position 1, and the result is negated, so "-0"
            /// gives 0.
            /// </summary>
            public
            FSharpOption<BigInteger> TryParse(
            string s)

            {
                if (s.Length == 0)
                {
                    return null;
                }
                if (!(s[0] == '-'))
                {
                    return ConvertMisc.ParseDigits(this, s, NumericLiteralI.FromZero<BigInteger>(), 0);
                }
                if (s.Length == 1)
                {
                    return null;
                }
                FSharpOption<BigInteger> magnitude = ConvertMisc.ParseDigits(this, s, NumericLiteralI.FromZero<BigInteger>(), 1);
                if (magnitude == null)
                {
                    return null;
                }
                return FSharpOption<BigInteger>.Some(-magnitude.Value);
            }
            /// <summary>
            /// Same as TryParse, but on failure throws an Exception whose message contains the
            /// input string and the radix.
            /// </summary>
            public
            BigInteger Parse(
            string s)

            {
                var parsed = TryParse(s);
                if (parsed != null)
                {
                    return parsed.Value;
                }
                // The formatter takes the string and then the radix; StringToBigIntAdapter lets
                // InvokeFast supply both, and ThrowBigIntMessage throws once the message is
                // complete.
                FSharpFunc<string, FSharpFunc<int, BigInteger>> fail = PrintfModule.PrintFormatToStringThen<BigInteger, FSharpFunc<string, FSharpFunc<int, BigInteger>>>(new ThrowBigIntMessage(), new PrintfFormat<FSharpFunc<string, FSharpFunc<int, BigInteger>>, Unit, string, BigInteger, Tuple<string, int>>("ConvertMisc.BigIntConverter.Parse: cannot parse %s as base-%d integer"));
                return FSharpFunc<string, int>.InvokeFast<BigInteger>(new StringToBigIntAdapter(fail), s, radix);
            }
            /// <summary>
            /// Writes v in this radix with lowercase letters and a leading '-' for negatives, e.g.
            /// -255 in base 16 gives "-ff". Zero returns "0" directly because FormatDigits would
            /// emit no digits for it; other values go to FormatDigits as their absolute value plus
            /// a sign flag.
            /// </summary>
            public
            string Unparse(
            BigInteger v)

            {
                if (HashCompare.GenericEqualityIntrinsic(v, NumericLiteralI.FromZero<BigInteger>()))
                {
                    return "0";
                }
                var isNegative = HashCompare.GenericLessThanIntrinsic(v, NumericLiteralI.FromZero<BigInteger>());
                return FormatDigits(this, isNegative, new List<char>(), BigInteger.Abs(v));
            }
        }

        /// <summary>
        /// Shared base-2 converter. Reading any of these four properties runs the registry's static
        /// constructor on first use, which builds all four converters at once.
        /// </summary>
        public static BigIntConverter base2bigintconv
        {

            get

            {
                return AppState.RadixConverterRegistry.Base2Converter;
            }
            
        }

        public static BigIntConverter base8bigintconv
        {

            get

            {
                return AppState.RadixConverterRegistry.Base8Converter;
            }
            
        }

        public static BigIntConverter base10bigintconv
        {

            get

            {
                return AppState.RadixConverterRegistry.Base10Converter;
            }
            
        }

        public static BigIntConverter base16bigintconv
        {

            get

            {
                return AppState.RadixConverterRegistry.Base16Converter;
            }
            
        }

        /// <summary>
        /// Predicate used by ValueToCharLower to find the table entry equal to a given digit value.
        /// </summary>
        [Serializable]
        internal class IntEqualsPredicate : FSharpFunc<int, bool>
        {
            public int Target;
            internal IntEqualsPredicate(int target)
            {
                this.Target = target;
            }

            public override bool Invoke(int y)
            {
                return Target == y;
            }
        }

        /// <summary>
        /// Throwing continuation for Parse; its BigInteger return type lets the failure path stand
        /// where a parsed value is expected.
        /// </summary>
        [Serializable]
        internal class ThrowBigIntMessage : FSharpFunc<string, BigInteger>
        {
            internal ThrowBigIntMessage()
            {
            }

            public override BigInteger Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Wraps the int-to-BigInteger function left after the Parse error formatter has taken the
        /// input string.
        /// </summary>
        [Serializable]
        internal class IntToBigIntAdapter : FSharpFunc<int, BigInteger>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, BigInteger> InnerFunc;
            internal IntToBigIntAdapter(FSharpFunc<int, BigInteger> innerFunc)
            {
                this.InnerFunc = innerFunc;
            }

            public override BigInteger Invoke(int arg20)
            {
                return this.InnerFunc.Invoke(arg20);
            }
        }

        [Serializable]
        internal class StringToBigIntAdapter : FSharpFunc<string, FSharpFunc<int, BigInteger>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, BigInteger>> OuterFunc; 
            internal StringToBigIntAdapter(FSharpFunc<string, FSharpFunc<int, BigInteger>> outerFunc)
            {
                this.OuterFunc = outerFunc;
            }

            public override FSharpFunc<int, BigInteger> Invoke(string arg10)
            {
                return new IntToBigIntAdapter(this.OuterFunc.Invoke(arg10));
            }
        }
    }
}
