using System;
using Microsoft.FSharp.Core;
using static DataFormats.JSON;
using StringMisc = CyteNia.Aux.StringMisc;

public static partial class Gen_Champagne_Tree {
  /// <summary>
  /// The size is the value of --n when that value is an integer.
  /// </summary>
  internal static FSharpOption<int> TryParseSize(FSharpOption<string> value) {
    return value == null ? null : StringMisc.TryParseInt(value.Value);
  }

  // A tree of size 0 is one glass, a number; a tree of size n is an array of two trees of size n-1,
  // so it has 2^n glasses.

  /// <summary>
  /// Each subtree is built anew: 2^(n+1)-1 values in memory.
  /// </summary>
  public static Value champagneTree_of_size_nonshared(int n) {
    if (n <= 0) return Value.BigInt(1);
    return Value.Array(new Value[] { champagneTree_of_size_nonshared(n - 1), champagneTree_of_size_nonshared(n - 1) });
  }

  /// <summary>
  /// Both halves are the same node: n+1 values in memory, the same text as the nonshared tree.
  /// </summary>
  public static Value champagneTree_of_size_shared(int n) {
    if (n <= 0) return Value.BigInt(1);
    var half = champagneTree_of_size_shared(n - 1);
    return Value.Array(new Value[] { half, half });
  }

  /// <summary>
  /// Built anew like the nonshared tree, each glass holding a number drawn from SharedRandom.
  /// </summary>
  public static Value champagneTree_of_size_nonshared_random(int n) {
    if (n <= 0) return Value.BigInt(SharedRandom.Next());
    return Value.Array(new Value[] { champagneTree_of_size_nonshared_random(n - 1), champagneTree_of_size_nonshared_random(n - 1) });
  }
}
