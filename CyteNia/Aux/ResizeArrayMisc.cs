using Microsoft.FSharp.Core;

namespace CyteNia.Aux
{
  public static class ResizeArrayMisc
  {
    /// <summary>
    /// Moves arr[i] toward the front by adjacent swaps until isOrdered(prev, current) holds or
    /// index 0 is reached; one insertion-sort step assuming arr[0..i-1] is already ordered.
    /// </summary>
    internal static void BubbleBackward<a>(FSharpFunc<a, FSharpFunc<a, bool>> isOrdered, System.Collections.Generic.List<a> arr, int i)
    {
      while (i > 0 && !FSharpFunc<a, a>.InvokeFast<bool>(isOrdered, arr[i - 1], arr[i]))
      {
        a local1 = arr[i - 1];
        a local2 = arr[i];
        int local5 = i - 1;
        arr[local5] = local2;
        int local6 = i;
        arr[local6] = local1;
        FSharpFunc<a, FSharpFunc<a, bool>> local7 = isOrdered;
        System.Collections.Generic.List<a> local8 = arr;
        int local9 = i - 1;

        isOrdered = local7;
        arr = local8;
        i = local9;
      }
    }
  }
}
