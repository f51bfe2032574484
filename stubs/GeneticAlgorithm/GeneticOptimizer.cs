// Stand-in for the GeneticAlgorithm library (an outside F# library NuGet doesn't serve here): only the
// members OptVecReallocGA calls, doing a real generational search with tournament selection.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Core;

namespace GeneticAlgorithm
{
  /// <summary>How parents are picked: TournamentSelection(p, k) draws k individuals and takes the
  /// fittest with probability p, else the next fittest with probability p(1-p), and so on.</summary>
  public abstract class SelectionMethod
  {
    public static SelectionMethod NewTournamentSelection(double item1, int item2) => new TournamentSelection(item1, item2);

    public sealed class TournamentSelection : SelectionMethod
    {
      public double Item1 { get; }
      public int Item2 { get; }
      internal TournamentSelection(double item1, int item2) { Item1 = item1; Item2 = item2; }
    }

    internal int Pick(double[] fitness, Random rng)
    {
      var t = (TournamentSelection)this;
      var drawn = Enumerable.Range(0, t.Item2).Select(_ => rng.Next(fitness.Length))
                            .OrderByDescending(i => fitness[i]).ToArray();
      foreach (var i in drawn)
        if (rng.NextDouble() < t.Item1) return i;
      return drawn[drawn.Length - 1];
    }
  }

  /// <summary>Maximises fitness. Options: elite count kept unchanged each generation, mutation
  /// probability per child (None: 0.1), crossover probability per pair (None: 0.9), the least
  /// improvement of the best fitness that counts as progress, the number of generations without
  /// progress after which the search stops, the random source, the selection method.</summary>
  public class GeneticOptimizer<T>
  {
    readonly FSharpFunc<T, double> fitness;
    readonly FSharpFunc<T, FSharpFunc<T, T[]>> crossover;
    readonly FSharpFunc<T, Unit> mutate;
    readonly int elite, maxStagnant;
    readonly double mutationRate, crossoverRate, tolerance;
    readonly Random rng;
    readonly SelectionMethod selection;

    public GeneticOptimizer(FSharpFunc<T, double> fitness, FSharpFunc<T, FSharpFunc<T, T[]>> crossover,
        FSharpFunc<T, Unit> mutate, FSharpFunc<Unit, T> random, FSharpOption<int> elite,
        FSharpOption<double> mutationRate, FSharpOption<double> crossoverRate, FSharpOption<double> tolerance,
        FSharpOption<int> maxStagnant, FSharpOption<Random> rng, FSharpOption<SelectionMethod> selection)
    {
      this.fitness = fitness; this.crossover = crossover; this.mutate = mutate;
      this.elite = elite.Value; this.tolerance = tolerance.Value; this.maxStagnant = maxStagnant.Value;
      this.rng = rng.Value; this.selection = selection.Value;
      this.mutationRate = mutationRate == null ? 0.1 : mutationRate.Value;
      this.crossoverRate = crossoverRate == null ? 0.9 : crossoverRate.Value;
    }

    /// <summary>Runs at most `generations` generations from `population` and returns the `nBest`
    /// fittest individuals of the last generation, fittest first.</summary>
    public Tuple<double, T>[] Do(int generations, T[] population, int nBest)
    {
      var pop = population.ToArray();
      var fit = pop.Select(g => fitness.Invoke(g)).ToArray();
      double best = fit.Max();
      int stagnant = 0;
      for (int gen = 0; gen < generations && stagnant < maxStagnant; gen++)
      {
        var order = Enumerable.Range(0, pop.Length).OrderByDescending(i => fit[i]).ToArray();
        var next = new List<T>(order.Take(Math.Min(elite, pop.Length)).Select(i => pop[i]));
        var nextFit = new List<double>(order.Take(next.Count).Select(i => fit[i]));
        while (next.Count < pop.Length)
        {
          T a = pop[selection.Pick(fit, rng)], b = pop[selection.Pick(fit, rng)];
          // Crossing a parent with itself yields fresh copies, so mutation never touches a parent.
          T[] children = rng.NextDouble() < crossoverRate ? FSharpFunc<T, T>.InvokeFast(crossover, a, b)
                                                          : FSharpFunc<T, T>.InvokeFast(crossover, a, a);
          foreach (var c in children)
          {
            if (next.Count >= pop.Length) break;
            if (rng.NextDouble() < mutationRate) mutate.Invoke(c);
            next.Add(c);
            nextFit.Add(fitness.Invoke(c));
          }
        }
        pop = next.ToArray();
        fit = nextFit.ToArray();
        double newBest = fit.Max();
        stagnant = newBest > best + tolerance ? 0 : stagnant + 1;
        best = Math.Max(best, newBest);
      }
      return Enumerable.Range(0, pop.Length).OrderByDescending(i => fit[i]).Take(nBest)
                       .Select(i => new Tuple<double, T>(fit[i], pop[i])).ToArray();
    }
  }
}
