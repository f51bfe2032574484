/*
 * Gives the token union its ordering, equality and hashing by switching on each token's Tag and
 * handling that case's payload. Tags 0–20 carry no payload and compare equal. Tags 21–26 pass
 * their payload to its own comparer-aware CompareTo, Equals and GetHashCode. Tags 27–30 hold
 * strings, 0x1f holds a double, and 0x20 and 0x21 hold BigIntegers. The compare and equality
 * methods cast the second token to the first token's case, so callers must first check that both
 * tokens share a Tag. The plain methods use fixed defaults, while the With variants and the hash
 * pass a supplied comparer to the payloads.
 */
using Microsoft.FSharp.Core;
using System.Collections;

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class AttParser
{
    /// <summary>
    /// Orders two tokens that share a Tag and returns a negative, zero or positive int. Only the
    /// payload is compared, so the caller must order different tags beforehand. If obj is a
    /// different case, the cast in the matching branch throws InvalidCastException.
    /// </summary>
    internal static int CompareTokens(token @this, token obj, Unit unitVar)
    {
        switch (@this.Tag)
        {
            // These tags have no payload, so any two tokens with the same tag in 0–20 order as
            // equal.
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
            case 18:
            case 19:
            case 20:
            {
                return 0;
            }
            case 21:
            {
                token.YMMreg left = (token.YMMreg) @this;
                token.YMMreg right = (token.YMMreg) obj;
                // A register payload orders itself through its own CompareTo, given the F# generic
                // comparer, so this case follows whatever order that payload type defines.
                return left.item.CompareTo(right.item, LanguagePrimitives.GenericComparer);
            }
            case 22:
            {
                token.XMMreg left = (token.XMMreg) @this;
                token.XMMreg right = (token.XMMreg) obj;
                return left.item.CompareTo(right.item, LanguagePrimitives.GenericComparer);
            }
            case 23:
            {
                token.R64reg left = (token.R64reg) @this;
                token.R64reg right = (token.R64reg) obj;
                return left.item.CompareTo(right.item, LanguagePrimitives.GenericComparer);
            }
            case 24:
            {
                token.R32reg left = (token.R32reg) @this;
                token.R32reg right = (token.R32reg) obj;
                return left.item.CompareTo(right.item, LanguagePrimitives.GenericComparer);
            }
            case 25:
            {
                token.R16reg left = (token.R16reg) @this;
                token.R16reg right = (token.R16reg) obj;
                return left.item.CompareTo(right.item, LanguagePrimitives.GenericComparer);
            }
            case 26:
            {
                token.R8reg left = (token.R8reg) @this;
                token.R8reg right = (token.R8reg) obj;
                return left.item.CompareTo(right.item, LanguagePrimitives.GenericComparer);
            }
            case 27:
            {
                token.STR left = (token.STR) @this;
                token.STR right = (token.STR) obj;
                // Ordinal comparison looks at UTF-16 code units and ignores culture. For example,
                // "B" sorts before "a" because 0x42 is less than 0x61.
                return string.CompareOrdinal(left.item, right.item);
            }
            case 28:
            {
                token.IdentifierToken left = (token.IdentifierToken) @this;
                token.IdentifierToken right = (token.IdentifierToken) obj;
                // Identifiers are ordered the same way as STR, so case matters: "Foo" and "foo"
                // are not equal here.
                return string.CompareOrdinal(left.item, right.item);
            }
            case 29:
            {
                token.IDeol left = (token.IDeol) @this;
                token.IDeol right = (token.IDeol) obj;
                return string.CompareOrdinal(left.item, right.item);
            }
            case 30:
            {
                token.LABEL left = (token.LABEL) @this;
                token.LABEL right = (token.LABEL) obj;
                return string.CompareOrdinal(left.item, right.item);
            }
            case 0x1f:
            {
                token.FLOAT left = (token.FLOAT) @this;
                token.FLOAT right = (token.FLOAT) obj;
                // The comparer is read here but only used in the fallback at the end of this
                // branch.
                IComparer comparer = LanguagePrimitives.GenericComparer;
                double leftValue = left.item;
                double rightValue = right.item;
                // The three ordered tests settle every pair where neither value is NaN. For
                // example, 1.5 against 2.0 returns -1 at the first test.
                if (leftValue < rightValue)
                {
                    return -1;
                }
                if (leftValue > rightValue)
                {
                    return 1;
                }
                // Because == treats 0.0 and -0.0 as equal, those two values return 0 here.
                if (leftValue == rightValue)
                {
                    return 0;
                }
                // This is reached only when at least one operand is NaN, because all three tests
                // above are then false. The F# generic comparer then decides where NaN sorts.
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comparer, leftValue, rightValue);
            }
            case 0x20:
            {
                token.IntegerToken left = (token.IntegerToken) @this;
                token.IntegerToken right = (token.IntegerToken) obj;
                // BigInteger values are compared at any size with no overflow. For example, 10
                // against 9 gives a positive result.
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<System.Numerics.BigInteger>(LanguagePrimitives.GenericComparer, left.item, right.item);
            }
            case 0x21:
            {
                token.LiteralToken left = (token.LiteralToken) @this;
                token.LiteralToken right = (token.LiteralToken) obj;
                // LiteralToken has a BigInteger payload and is ordered exactly like IntegerToken.
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<System.Numerics.BigInteger>(LanguagePrimitives.GenericComparer, left.item, right.item);
            }
        }
        // Any tag not listed in the switch falls through and compares as equal.
        return 0;
    }

    internal static int CompareTokensWith(IComparer comp, token @this, token objCast, Unit unitVar)
    {
        switch (@this.Tag)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
            case 18:
            case 19:
            case 20:
            {
                // Payload-less tags order as equal no matter which comparer is supplied.
                return 0;
            }
            case 21:
            {
                token.YMMreg left = (token.YMMreg) @this;
                token.YMMreg right = (token.YMMreg) objCast;
                // Only these register cases and the numeric cases below pass comp on to the
                // payload.
                return left.item.CompareTo(right.item, comp);
            }
            case 22:
            {
                token.XMMreg left = (token.XMMreg) @this;
                token.XMMreg right = (token.XMMreg) objCast;
                return left.item.CompareTo(right.item, comp);
            }
            case 23:
            {
                token.R64reg left = (token.R64reg) @this;
                token.R64reg right = (token.R64reg) objCast;
                return left.item.CompareTo(right.item, comp);
            }
            case 24:
            {
                token.R32reg left = (token.R32reg) @this;
                token.R32reg right = (token.R32reg) objCast;
                return left.item.CompareTo(right.item, comp);
            }
            case 25:
            {
                token.R16reg left = (token.R16reg) @this;
                token.R16reg right = (token.R16reg) objCast;
                return left.item.CompareTo(right.item, comp);
            }
            case 26:
            {
                token.R8reg left = (token.R8reg) @this;
                token.R8reg right = (token.R8reg) objCast;
                return left.item.CompareTo(right.item, comp);
            }
            case 27:
            {
                token.STR left = (token.STR) @this;
                token.STR right = (token.STR) objCast;
                // String payloads ignore comp, so a comparer that ignores case still treats "a"
                // and "A" as different here.
                return string.CompareOrdinal(left.item, right.item);
            }
            case 28:
            {
                token.IdentifierToken left = (token.IdentifierToken) @this;
                token.IdentifierToken right = (token.IdentifierToken) objCast;
                return string.CompareOrdinal(left.item, right.item);
            }
            case 29:
            {
                token.IDeol left = (token.IDeol) @this;
                token.IDeol right = (token.IDeol) objCast;
                return string.CompareOrdinal(left.item, right.item);
            }
            case 30:
            {
                token.LABEL left = (token.LABEL) @this;
                token.LABEL right = (token.LABEL) objCast;
                return string.CompareOrdinal(left.item, right.item);
            }
            case 0x1f:
            {
                token.FLOAT left = (token.FLOAT) @this;
                token.FLOAT right = (token.FLOAT) objCast;
                double leftValue = left.item;
                double rightValue = right.item;
                if (leftValue < rightValue)
                {
                    return -1;
                }
                if (leftValue > rightValue)
                {
                    return 1;
                }
                if (leftValue == rightValue)
                {
                    return 0;
                }
                // As in CompareTokens, this is only reached when a NaN is involved, but here the
                // caller's comparer decides the result.
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, leftValue, rightValue);
            }
            case 0x20:
            {
                token.IntegerToken left = (token.IntegerToken) @this;
                token.IntegerToken right = (token.IntegerToken) objCast;
                // A custom comparer decides BigInteger order here, so the result can differ from
                // CompareTokens for the same tokens.
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<System.Numerics.BigInteger>(comp, left.item, right.item);
            }
            case 0x21:
            {
                token.LiteralToken left = (token.LiteralToken) @this;
                token.LiteralToken right = (token.LiteralToken) objCast;
                return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<System.Numerics.BigInteger>(comp, left.item, right.item);
            }
        }
        // Tags outside the switch order as equal under any comparer.
        return 0;
    }

    /// <summary>
    /// Hashes a single token. Tags without a payload hash to their own tag number, which covers
    /// 0–20 and 0x22–0x2c. Tags with a payload mix the tag into the payload's hash. Tags this
    /// switch does not list hash to 0, the same as tag 0.
    /// </summary>
    internal static int GetTokenHashCode(IEqualityComparer comp, token @this, Unit unitVar)
    {
        int tag = @this.Tag;
        int hash = 0;
        switch (tag)
        {
            case 0:
            {
                // Tag 0 returns the initial value of hash, which is 0.
                return hash;
            }
            case 1:
            {
                // Each payload-less tag uses its own number as the hash, so these tags never
                // collide with each other.
                hash = 1;
                return hash;
            }
            case 2:
            {
                hash = 2;
                return hash;
            }
            case 3:
            {
                hash = 3;
                return hash;
            }
            case 4:
            {
                hash = 4;
                return hash;
            }
            case 5:
            {
                hash = 5;
                return hash;
            }
            case 6:
            {
                hash = 6;
                return hash;
            }
            case 7:
            {
                hash = 7;
                return hash;
            }
            case 8:
            {
                hash = 8;
                return hash;
            }
            case 9:
            {
                hash = 9;
                return hash;
            }
            case 10:
            {
                hash = 10;
                return hash;
            }
            case 11:
            {
                hash = 11;
                return hash;
            }
            case 12:
            {
                hash = 12;
                return hash;
            }
            case 13:
            {
                hash = 13;
                return hash;
            }
            case 14:
            {
                hash = 14;
                return hash;
            }
            case 15:
            {
                hash = 15;
                return hash;
            }
            case 0x10:
            {
                hash = 0x10;
                return hash;
            }
            case 0x11:
            {
                hash = 0x11;
                return hash;
            }
            case 0x12:
            {
                hash = 0x12;
                return hash;
            }
            case 0x13:
            {
                hash = 0x13;
                return hash;
            }
            case 20:
            {
                hash = 20;
                return hash;
            }
            case 0x15:
            {
                token.YMMreg value = (token.YMMreg) @this;
                hash = 0x15;
                // Mixes the tag into the payload's comparer-aware hash. For tag 0x15 = 21, (21 <<
                // 6) = 1344 and (21 >> 2) = 5, so the result is -1640531527 + payloadHash + 1349.
                // Int arithmetic wraps on overflow unless the build turns on checked arithmetic.
                return (-1640531527 + (value.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2))));
            }
            case 0x16:
            {
                token.XMMreg value = (token.XMMreg) @this;
                hash = 0x16;
                // The same mix with tag 22 adds 1408 + 5 = 1413, so an XMM and a YMM payload with
                // equal hashes still produce different results.
                return (-1640531527 + (value.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2))));
            }
            case 0x17:
            {
                token.R64reg value = (token.R64reg) @this;
                hash = 0x17;
                return (-1640531527 + (value.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2))));
            }
            case 0x18:
            {
                token.R32reg value = (token.R32reg) @this;
                hash = 0x18;
                return (-1640531527 + (value.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2))));
            }
            case 0x19:
            {
                token.R16reg value = (token.R16reg) @this;
                hash = 0x19;
                return (-1640531527 + (value.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2))));
            }
            case 0x1a:
            {
                token.R8reg value = (token.R8reg) @this;
                hash = 0x1a;
                return (-1640531527 + (value.item.GetHashCode(comp) + ((hash << 6) + (hash >> 2))));
            }
            case 0x1b:
            {
                // The tag is set before the cast here, but it only enters the final sum, so the
                // order does not change the result.
                hash = 0x1b;
                token.STR value = (token.STR) @this;
                string text = value.item;
                // A null string hashes to 0 instead of throwing. The string's own GetHashCode is
                // used, not comp, which matches the ordinal string.Equals used in the equality
                // methods.
                int textHash = (text != null) ? text.GetHashCode() : 0;
                return (-1640531527 + (textHash + ((hash << 6) + (hash >> 2))));
            }
            case 0x1c:
            {
                hash = 0x1c;
                token.IdentifierToken value = (token.IdentifierToken) @this;
                string text = value.item;
                int textHash = (text != null) ? text.GetHashCode() : 0;
                return (-1640531527 + (textHash + ((hash << 6) + (hash >> 2))));
            }
            case 0x1d:
            {
                hash = 0x1d;
                token.IDeol value = (token.IDeol) @this;
                string text = value.item;
                int textHash = (text != null) ? text.GetHashCode() : 0;
                return (-1640531527 + (textHash + ((hash << 6) + (hash >> 2))));
            }
            case 30:
            {
                hash = 30;
                token.LABEL value = (token.LABEL) @this;
                string text = value.item;
                int textHash = (text != null) ? text.GetHashCode() : 0;
                // For tag 30, (30 << 6) + (30 >> 2) = 1920 + 7 = 1927 is added to the string hash.
                return (-1640531527 + (textHash + ((hash << 6) + (hash >> 2))));
            }
            case 0x1f:
            {
                token.FLOAT value = (token.FLOAT) @this;
                hash = 0x1f;
                double number = value.item;
                // The double is hashed through the F# generic hash using comp, so the hash follows
                // that comparer's view of equal doubles.
                return (-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, number) + ((hash << 6) + (hash >> 2))));
            }
            case 0x20:
            {
                token.IntegerToken value = (token.IntegerToken) @this;
                hash = 0x20;
                System.Numerics.BigInteger number = value.item;
                // The BigInteger is hashed through the F# generic hash, so numerically equal
                // values give the same hash.
                return (-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Numerics.BigInteger>(comp, number) + ((hash << 6) + (hash >> 2))));
            }
            case 0x21:
            {
                token.LiteralToken value = (token.LiteralToken) @this;
                hash = 0x21;
                System.Numerics.BigInteger number = value.item;
                // LiteralToken uses tag 0x21, which adds 2112 + 8 = 2120. Because of that, it
                // hashes apart from an IntegerToken with the same value.
                return (-1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Numerics.BigInteger>(comp, number) + ((hash << 6) + (hash >> 2))));
            }
            case 0x22:
            {
                // Tags 0x22 through 0x2c also hash to their own tag number. The compare and
                // equality methods list none of these tags and send them to their default results.
                hash = 0x22;
                return hash;
            }
            case 0x23:
            {
                hash = 0x23;
                return hash;
            }
            case 0x24:
            {
                hash = 0x24;
                return hash;
            }
            case 0x25:
            {
                hash = 0x25;
                return hash;
            }
            case 0x26:
            {
                hash = 0x26;
                return hash;
            }
            case 0x27:
            {
                hash = 0x27;
                return hash;
            }
            case 40:
            {
                hash = 40;
                return hash;
            }
            case 0x29:
            {
                hash = 0x29;
                return hash;
            }
            case 0x2a:
            {
                hash = 0x2a;
                return hash;
            }
            case 0x2b:
            {
                hash = 0x2b;
                return hash;
            }
            case 0x2c:
            {
                // The last listed tag returns its number directly, which gives the same result as
                // the pattern above.
                return 0x2c;
            }
        }
        // Any tag outside 0–0x2c hashes to 0.
        hash = 0;
        return hash;
    }

    internal static bool TokensEqualWith(token @this, token that, IEqualityComparer comp, Unit unitVar)
    {
        switch (@this.Tag)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
            case 18:
            case 19:
            case 20:
            {
                // Tokens in the payload-less tags 0–20 are equal when their tags match.
                return true;
            }
            case 21:
            {
                token.YMMreg left = (token.YMMreg) @this;
                token.YMMreg right = (token.YMMreg) that;
                // right.item is boxed so that the payload's Equals(object, IEqualityComparer)
                // overload is called with comp.
                return left.item.Equals((object) right.item, comp);
            }
            case 22:
            {
                token.XMMreg left = (token.XMMreg) @this;
                token.XMMreg right = (token.XMMreg) that;
                return left.item.Equals((object) right.item, comp);
            }
            case 23:
            {
                token.R64reg left = (token.R64reg) @this;
                token.R64reg right = (token.R64reg) that;
                return left.item.Equals((object) right.item, comp);
            }
            case 24:
            {
                token.R32reg left = (token.R32reg) @this;
                token.R32reg right = (token.R32reg) that;
                return left.item.Equals((object) right.item, comp);
            }
            case 25:
            {
                token.R16reg left = (token.R16reg) @this;
                token.R16reg right = (token.R16reg) that;
                return left.item.Equals((object) right.item, comp);
            }
            case 26:
            {
                token.R8reg left = (token.R8reg) @this;
                token.R8reg right = (token.R8reg) that;
                return left.item.Equals((object) right.item, comp);
            }
            case 27:
            {
                token.STR left = (token.STR) @this;
                token.STR right = (token.STR) that;
                // string.Equals(string, string) is ordinal and treats two nulls as equal.
                return string.Equals(left.item, right.item);
            }
            case 28:
            {
                token.IdentifierToken left = (token.IdentifierToken) @this;
                token.IdentifierToken right = (token.IdentifierToken) that;
                return string.Equals(left.item, right.item);
            }
            case 29:
            {
                token.IDeol left = (token.IDeol) @this;
                token.IDeol right = (token.IDeol) that;
                return string.Equals(left.item, right.item);
            }
            case 30:
            {
                token.LABEL left = (token.LABEL) @this;
                token.LABEL right = (token.LABEL) that;
                return string.Equals(left.item, right.item);
            }
            case 0x1f:
            {
                token.FLOAT left = (token.FLOAT) @this;
                token.FLOAT right = (token.FLOAT) that;
                // Plain == means NaN never equals NaN in this method, while TokensEqual treats two
                // NaNs as equal. 0.0 and -0.0 are equal in both methods.
                return (left.item == right.item);
            }
            case 0x20:
            {
                token.IntegerToken left = (token.IntegerToken) @this;
                token.IntegerToken right = (token.IntegerToken) that;
                // Uses comp, so a custom comparer can change whether two BigInteger payloads count
                // as equal.
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Numerics.BigInteger>(comp, left.item, right.item);
            }
            case 0x21:
            {
                token.LiteralToken left = (token.LiteralToken) @this;
                token.LiteralToken right = (token.LiteralToken) that;
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Numerics.BigInteger>(comp, left.item, right.item);
            }
        }
        // Tags outside the switch are equal whenever the caller has already matched their tags.
        return true;
    }

    internal static bool TokensEqual(token @this, token obj, Unit unitVar)
    {
        switch (@this.Tag)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
            case 18:
            case 19:
            case 20:
            {
                // As in the other methods, payload-less tags are equal when their tags match.
                return true;
            }
            case 21:
            {
                token.YMMreg left = (token.YMMreg) @this;
                token.YMMreg right = (token.YMMreg) obj;
                // Calls the payload's parameterless Equals, so the payload type's default equality
                // decides this case.
                return left.item.Equals(right.item);
            }
            case 22:
            {
                token.XMMreg left = (token.XMMreg) @this;
                token.XMMreg right = (token.XMMreg) obj;
                return left.item.Equals(right.item);
            }
            case 23:
            {
                token.R64reg left = (token.R64reg) @this;
                token.R64reg right = (token.R64reg) obj;
                return left.item.Equals(right.item);
            }
            case 24:
            {
                token.R32reg left = (token.R32reg) @this;
                token.R32reg right = (token.R32reg) obj;
                return left.item.Equals(right.item);
            }
            case 25:
            {
                token.R16reg left = (token.R16reg) @this;
                token.R16reg right = (token.R16reg) obj;
                return left.item.Equals(right.item);
            }
            case 26:
            {
                token.R8reg left = (token.R8reg) @this;
                token.R8reg right = (token.R8reg) obj;
                return left.item.Equals(right.item);
            }
            case 27:
            {
                token.STR left = (token.STR) @this;
                token.STR right = (token.STR) obj;
                // String cases give the same results as TokensEqualWith, because neither method
                // uses a comparer for strings.
                return string.Equals(left.item, right.item);
            }
            case 28:
            {
                token.IdentifierToken left = (token.IdentifierToken) @this;
                token.IdentifierToken right = (token.IdentifierToken) obj;
                return string.Equals(left.item, right.item);
            }
            case 29:
            {
                token.IDeol left = (token.IDeol) @this;
                token.IDeol right = (token.IDeol) obj;
                return string.Equals(left.item, right.item);
            }
            case 30:
            {
                token.LABEL left = (token.LABEL) @this;
                token.LABEL right = (token.LABEL) obj;
                return string.Equals(left.item, right.item);
            }
            case 0x1f:
            {
                token.FLOAT left = (token.FLOAT) @this;
                token.FLOAT right = (token.FLOAT) obj;
                double leftValue = left.item;
                double rightValue = right.item;
                // Two NaN values count as equal, so a FLOAT token always equals itself here even
                // when it holds NaN.
                if (double.IsNaN(leftValue) && double.IsNaN(rightValue))
                {
                    return true;
                }
                // Otherwise == decides. For example, 2.0 against 2.0 is true, and -0.0 against 0.0
                // is also true.
                return (leftValue == rightValue);
            }
            case 0x20:
            {
                token.IntegerToken left = (token.IntegerToken) @this;
                token.IntegerToken right = (token.IntegerToken) obj;
                // Compares the BigInteger values with F# generic equality, so 5 equals 5 however
                // each value was produced.
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Numerics.BigInteger>(left.item, right.item);
            }
            case 0x21:
            {
                token.LiteralToken left = (token.LiteralToken) @this;
                token.LiteralToken right = (token.LiteralToken) obj;
                // LiteralToken payloads are tested the same way as IntegerToken payloads.
                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Numerics.BigInteger>(left.item, right.item);
            }
        }
        // Tags with no case here count as equal, matching the default results of the other
        // methods.
        return true;
    }
}
