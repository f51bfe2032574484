/*
 * Finds the first element of an F# set that matches a predicate, or the first one a mapper turns
 * into Some. It does this by running Set.exists with a predicate object that records its hit in a
 * shared reference cell. Set.exists stops at the first true, so the cell holds the earliest hit in
 * its visiting order. The cell stays None when nothing matches or the set is empty.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace CyteNia.Aux
{
  public static class SetMisc
  {
    [CompilationArgumentCounts(new int[] {1, 1})]
    public static FSharpOption<a> set_tryFind<a>(FSharpFunc<a, bool> f, FSharpSet<a> set)
    {
      // The cell starts as None (null) and is written only by the predicate object. The bool from
      // Exists is discarded because the cell already records whether a hit occurred.
      FSharpRef<FSharpOption<a>> valueOption = new FSharpRef<FSharpOption<a>>(null);
      SetModule.Exists<a>(new SetMisc.FirstMatchPredicate<a>(f, valueOption), set);
      return valueOption.contents;
    }

    [CompilationArgumentCounts(new int[] {1, 1})]
    public static FSharpOption<b> set_tryPick<a, b>(FSharpFunc<a, FSharpOption<b>> f, FSharpSet<a> set)
    {
      FSharpRef<FSharpOption<b>> valueOption = new FSharpRef<FSharpOption<b>>(null);
      SetModule.Exists<a>(new SetMisc.FirstPickPredicate<a, b>(f, valueOption), set);
      return valueOption.contents;
    }

    [System.Serializable]
    internal class FirstMatchPredicate<a> : FSharpFunc<a, bool>
    {
      public FSharpFunc<a, bool> Predicate;
      public FSharpRef<FSharpOption<a>> valueOption;

      internal FirstMatchPredicate(FSharpFunc<a, bool> predicate, FSharpRef<FSharpOption<a>> valueOption)
      {
        this.Predicate = predicate;
        this.valueOption = valueOption;
      }

      public override bool Invoke(a el)
      {
        if (!this.Predicate.Invoke(el))
          return false;
        this.valueOption.contents = FSharpOption<a>.Some(el);
        return true;
      }
    }

    [System.Serializable]
    internal class FirstPickPredicate<a, b> : FSharpFunc<a, bool>
    {
      public FSharpFunc<a, FSharpOption<b>> Mapper;
      public FSharpRef<FSharpOption<b>> valueOption;

      internal FirstPickPredicate(FSharpFunc<a, FSharpOption<b>> mapper, FSharpRef<FSharpOption<b>> valueOption)
      {
        this.Mapper = mapper;
        this.valueOption = valueOption;
      }

      public override bool Invoke(a el)
      {
        FSharpOption<b> picked = this.Mapper.Invoke(el);
        if (picked == null)
          return false;
        // Copies the mapped value into a fresh Some, then returns true so the scan stops.
        this.valueOption.contents = FSharpOption<b>.Some(picked.Value);
        return true;
      }
    }
  }
}
