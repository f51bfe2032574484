using System;

/// <summary>
/// How OptVecReallocGA.doit picks the vector registers of a block: Off (the caller skips doit),
/// HillClimb (one pass of bit flips from all-low), Genetic (a genetic search, then hill climbs).
/// doit tests Tag == 2 for the genetic search.
/// </summary>
[Serializable]
public sealed class ReassignXMM
{
  readonly int _tag;
  ReassignXMM(int tag) { _tag = tag; }
  public static class Tags { public const int Off = 0, HillClimb = 1, Genetic = 2; }
  public static ReassignXMM Off { get; } = new ReassignXMM(Tags.Off);
  public static ReassignXMM HillClimb { get; } = new ReassignXMM(Tags.HillClimb);
  public static ReassignXMM Genetic { get; } = new ReassignXMM(Tags.Genetic);
  public int Tag => _tag;
  public bool IsOff => _tag == Tags.Off;
}
