using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static X64instr;

/// <summary>
/// The basic blocks of a .text section, their vector/register liveness and the order they are
/// scheduled in, plus the sizes of the read-only data labels the dependency sets consult.
/// </summary>
[CompilationMapping(SourceConstructFlags.Module)]
public static class Basics
{
  /// <summary>A basic block: aid is what Instrs last stored; aie goes to MoreInstrIO.S_of_Instr.</summary>
  public interface IBlock
  {
    bool aie { get; }
    Instr[] aid { get; }
    Instr[] Instrs { set; }
  }

  /// <summary>Read-only data label -> its size in bytes (filled by SetKonstSizes).</summary>
  public static Dictionary<string, int> konstSizeDict = new Dictionary<string, int>();

  static readonly Dictionary<string, int> dataSizes = new Dictionary<string, int> {
    { "byte", 1 }, { "short", 2 }, { "long", 4 }, { "quad", 8 }, { "single", 4 }, { "double", 8 }, { "tfloat", 10 } };

  /// <summary>Fills konstSizeDict from the .rodata* sections: each label gets the bytes of the data directives after it.</summary>
  public static void SetKonstSizes(Tuple<string, FSharpList<Ast.Item>, Ast.ILine[]>[] sections)
  {
    konstSizeDict.Clear();
    foreach (var sec in sections.Where(s => s.Item1.StartsWith(".rodata")))
    {
      string label = null;
      foreach (var l in sec.Item3)
      {
        if (l is Ast.ILine.ALabel a) { label = a.Item1; konstSizeDict[label] = 0; }
        else if (label != null && l is Ast.ILine.Directive d && dataSizes.TryGetValue(d.Item1, out int n))
          konstSizeDict[label] += n * d.Item2.Length;
      }
    }
  }

  public sealed class Block : IBlock
  {
    Instr[] instrs;
    public Block(string key, Instr[] instrs) { Key = key; this.instrs = instrs; }
    public string Key { get; }
    public bool aie => false;
    public Instr[] aid => instrs;
    public Instr[] Instrs { set { instrs = value; } }
    internal int Start, Count;
    /// <summary>The jump, call or return after the block's instructions (not one of them), or null.</summary>
    internal Instr Jump;
    internal readonly List<string> Labels = new List<string>();
  }

  /// <summary>
  /// The .text lines cut into blocks (a block ends before a label, a directive or a jump, call or
  /// return, which stays where it is and is no instruction of the block, so nothing moves past it),
  /// with what ScheduleComponents and doit take: the blocks by key (tDict), their (in, out) live
  /// sets (inoutDict) and the keys in program order (comp).
  /// </summary>
  public sealed class TextBlocks
  {
    public readonly Ast.ILine[] Lines;
    public readonly List<Block> Blocks = new List<Block>();
    public readonly Dictionary<string, IBlock> tDict = new Dictionary<string, IBlock>();
    public readonly Dictionary<string, Tuple<FSharpSet<Operand>, FSharpSet<Operand>>> inoutDict = new Dictionary<string, Tuple<FSharpSet<Operand>, FSharpSet<Operand>>>();
    public string[] comp => Blocks.Select(b => b.Key).ToArray();

    public TextBlocks(Ast.ILine[] lines)
    {
      Lines = lines;
      var pending = new List<string>();
      Block cur = null;
      for (int ix = 0; ix < lines.Length; ix++)
      {
        if (lines[ix] is Ast.ILine.Instr ins)
        {
          if (cur == null)
          {
            cur = new Block("#" + Blocks.Count, null) { Start = ix };
            cur.Labels.AddRange(pending);
            pending.Clear();
            Blocks.Add(cur);
          }
          if (!MoreInstrIO.Instr_is_J(ins.Item)) { cur.Count++; continue; }
          cur.Jump = ins.Item;
        }
        cur = null;
        if (lines[ix] is Ast.ILine.ALabel a) pending.Add(a.Item1);
        else if (Ast.AsDataDirective(lines[ix]) != null) pending.Clear();
      }
      foreach (var b in Blocks)
      {
        b.Instrs = lines.Skip(b.Start).Take(b.Count).Select(l => ((Ast.ILine.Instr)l).Item).ToArray();
        tDict[b.Key] = b;
      }
      Liveness();
    }

    /// <summary>Every register, vector register, the flags and memory: what is live after a jump to code we do not see.</summary>
    public static FSharpSet<Operand> All => new FSharpSet<Operand>(
      Enumerable.Range(0, 16).Select(Operand.NewGreg).Concat(Enumerable.Range(0, 16).Select(Operand.NewVector)).Concat(new[] { Operand.Gflags, Operand.Gmemory }));

    static FSharpSet<Operand> Regs(int[] gregs, int[] vectors) =>
      new FSharpSet<Operand>(gregs.Select(Operand.NewGreg).Concat(vectors.Select(Operand.NewVector)).Concat(new[] { Operand.Gmemory }));

    /// <summary>SysV x86-64: what a return leaves live (rax, rdx, xmm0, xmm1, rbx, rsp, rbp, r12-r15, memory).</summary>
    static readonly FSharpSet<Operand> AtReturn = Regs(new[] { 0, 2, 3, 4, 5, 12, 13, 14, 15 }, new[] { 0, 1 });
    /// <summary>What a call reads: rdi, rsi, rdx, rcx, r8, r9, rax (varargs), xmm0-7, rsp, memory; and what it keeps: rbx, rsp, rbp, r12-r15.</summary>
    static readonly FSharpSet<Operand> CallArgs = Regs(new[] { 7, 6, 2, 1, 8, 9, 0, 4 }, Enumerable.Range(0, 8).ToArray());
    static readonly FSharpSet<Operand> CalleeSaved = Regs(new[] { 3, 4, 5, 12, 13, 14, 15 }, new int[0]);

    /// <summary>
    /// Backward liveness to a fixed point; out is what is live before the block's jump. Successors:
    /// the jump target when it is a label of this section, and the next block unless the jump is
    /// jmp, ret or an indirect jump. After a return the SysV return and callee-saved registers are
    /// live; before a call (or a jump to a function) its argument registers, and of what is live
    /// after it the callee-saved ones; after anything else (a local label elsewhere, an indirect
    /// jump, the last block) everything.
    /// </summary>
    void Liveness()
    {
      var byLabel = new Dictionary<string, Block>();
      foreach (var b in Blocks) foreach (var l in b.Labels) byLabel[l] = b;
      var all = All;
      var succ = new List<Block>[Blocks.Count];
      var exitLive = new FSharpSet<Operand>[Blocks.Count];
      for (int n = 0; n < Blocks.Count; n++)
      {
        succ[n] = new List<Block>();
        Instr last = Blocks[n].Jump;
        bool falls = true;
        if (last != null)
        {
          if (last is Instr.C c && !c.Item1.IsCallq)
          {
            string target = c.Item2.S.ToString();
            if (byLabel.TryGetValue(target, out var t)) succ[n].Add(t);
            else exitLive[n] = target.StartsWith(".") || target.Contains(".cold") ? all : CallArgs + CalleeSaved;
            falls = !c.Item1.IsJmp;
          }
          else if (!IsCall(last))
          {
            falls = false;
            exitLive[n] = last is Instr.I0 i0 && (i0.Item.IsRetq || i0.Item.IsRet) ? AtReturn : all;
          }
        }
        if (falls) { if (n + 1 < Blocks.Count) succ[n].Add(Blocks[n + 1]); else exitLive[n] = all; }
      }
      var live = Blocks.ToDictionary(b => b, b => SetModule.Empty<Operand>());
      bool changed = true;
      while (changed)
      {
        changed = false;
        for (int n = Blocks.Count - 1; n >= 0; n--)
        {
          var outs = succ[n].Aggregate(exitLive[n] ?? SetModule.Empty<Operand>(), (acc, s) => acc + live[s]);
          Instr j = Blocks[n].Jump;
          if (j != null) outs = IsCall(j) ? CalleeSaved + CallArgs : outs - MoreInstrIO.D_of_Instr(j) + MoreInstrIO.S_of_Instr(konstSizeDict, false, j) + MoreInstrIO.DS_of_Instr(j);
          var ins = outs;
          foreach (var i in Blocks[n].aid.Reverse())
            ins = ins - MoreInstrIO.D_of_Instr(i) + MoreInstrIO.S_of_Instr(konstSizeDict, Blocks[n].aie, i) + MoreInstrIO.DS_of_Instr(i);
          if (!ins.Equals(live[Blocks[n]])) { live[Blocks[n]] = ins; changed = true; }
          inoutDict[Blocks[n].Key] = new Tuple<FSharpSet<Operand>, FSharpSet<Operand>>(ins, outs);
        }
      }
    }

    static bool IsCall(Instr i) =>
      (i is Instr.C c && c.Item1.IsCallq) || (i is Instr.NR64s r && r.Item1.IsCallq) || (i is Instr.NM64s m && m.Item1.IsCallq);

    /// <summary>The lines again, each block's instructions replaced by what it holds now.</summary>
    public Ast.ILine[] Rebuild()
    {
      var output = new List<Ast.ILine>();
      int ix = 0;
      foreach (var b in Blocks)
      {
        output.AddRange(Lines.Skip(ix).Take(b.Start - ix));
        output.AddRange(b.aid.Select(Ast.ILine.NewInstr));
        ix = b.Start + b.Count;
      }
      output.AddRange(Lines.Skip(ix));
      return output.ToArray();
    }
  }
}
