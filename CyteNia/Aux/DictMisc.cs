/*
 * Wraps Dictionary.TryGetValue as an F# option: Some value when the key is present, None (null)
 * when it is absent.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace CyteNia.Aux
{
  public static class DictMisc
  {
    [CompilationArgumentCounts(new int[] {1, 1})]
    public static FSharpOption<V> TryGet<K, V>(Dictionary<K, V> dict, K key)
    {
      V v = default(V);
      return !dict.TryGetValue(key, out v) ? null : FSharpOption<V>.Some(v);
    }
  }
}
