/*
 * Integer helpers: the highest power of two not above x, a Euclidean gcd, and adding a count of
 * trailing zero bits onto a start value.
 */
using Microsoft.FSharp.Core;
using CyteNia.Aux;

namespace CyteNia.Aux
{
  public static class IntMisc
  {
    public static long find_power_of_two_lte(long x)
    {
      while (true)
      {
        // Clearing the lowest set bit repeatedly leaves only the top bit: 12 (1100) becomes 8
        // (1000), then 8 & 7 is 0, so 8 is returned, and 0 returns 0.
        long res = x & (x - 1L);
        if (res == 0L)
          return x;
        else
          x = res;
      }
    }

    [CompilationArgumentCounts(new int[] {1, 1})]
    public static long gcd64(long a, long b)
    {
      while (true)
      {
        if (b == 0L)
          return a;
        if (a == 0L)
          return b;

        long tmp = b;
        // For gcd64(12, 18) the pairs go (18,12), (12,6), (6,0), so the result is 6.
        b = a % b;
        a = tmp;
      }
    }

    internal static int CountTrailingZeros(int n, int i)
    {
      while (true)
      {
        if ((i & 1) != 0)
          return n;
        i = i >> 1;
        n = n + 1;
      }
    }
  }
}
