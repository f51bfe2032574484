/*
 * Performs one insertion-sort step: it moves arr[i] toward the front, swapping while its left
 * neighbour and it are not in order by isOrdered.
 */
using Microsoft.FSharp.Core;

namespace CyteNia.Aux
{
  public static class ResizeArrayMisc
  {
    internal static void BubbleBackward<a>(FSharpFunc<a, FSharpFunc<a, bool>> isOrdered, System.Collections.Generic.List<a> arr, int i)
    {
      // With (<=), the list [1;3;5;2] and i = 3 become [1;2;3;5] after two swaps.
      while (i > 0 && !FSharpFunc<a, a>.InvokeFast<bool>(isOrdered, arr[i - 1], arr[i]))
      {
        a prev = arr[i - 1];
        a current = arr[i];
        arr[i - 1] = current;
        arr[i] = prev;
        i = i - 1;
      }
    }
  }
}
