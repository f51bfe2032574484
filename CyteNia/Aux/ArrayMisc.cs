using System.Collections.Generic;

namespace CyteNia.Aux
{
  public static class ArrayMisc
  {
    /// <summary>
    /// The elements of a collection (e.g. a dictionary's keys or pairs) as a new array, in the
    /// collection's order.
    /// </summary>
    public static T[] array_of_collection<T>(ICollection<T> xs)
    {
      T[] arr = new T[xs.Count];
      xs.CopyTo(arr, 0);
      return arr;
    }
  }
}
