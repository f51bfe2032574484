using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Numerics;
using Xunit;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Text.Lexing;
using static X64instr;
using Section = System.Tuple<string, Microsoft.FSharp.Collections.FSharpList<Ast.Item>, Ast.ILine[]>;

/// Scheduling and Compiler/Backend: the list scheduler on a small block, the sinking rule of LocalScheduling, and
/// jaltadex_opt (blocks, liveness, ScheduleComponents, doit) on a gcc -O2 file, as the built program.
public class SchedulingTests
{
  static readonly string Root = FindRoot(AppContext.BaseDirectory);
  static string FindRoot(string d) => File.Exists(Path.Combine(d, "Toolchain.slnx")) ? d : FindRoot(Path.GetDirectoryName(d.TrimEnd('/')));

  static R64 Q(int n) => R64.NewQ(n);
  static M64 Mem(int b) => M64.NewS(M.NewEA64(Iexpr.NewInt(BigInteger.Zero), FSharpOption<EAbase<R64>>.Some(new EAbase<R64>(Q(b))), null));

  public static IEnumerable<object[]> Machines() {
    yield return new object[] { "K10" };
    yield return new object[] { "Core2" };
  }

  [Theory, MemberData(nameof(Machines))]
  public void Llsched_issues_every_instruction_once_and_after_those_it_depends_on(string machine)
  {
    var info = machine == "K10" ? Scheduling.SchedulerDefaults.DefaultParameters : Scheduling.SchedulerSettings.DefaultParameters;
    Instr[] block = {
      Instr.NewM64sR64d(I_M64sR64d.Movq, new Iargs_S_D<M64, R64>(Mem(7), Q(0))),        // movq (%rdi),%rax
      Instr.NewR64sR64ds(I_R64sR64ds.Imulq, new Iargs_S_DS<R64, R64>(Q(0), Q(3))),       // imulq %rax,%rbx   RAW rax
      Instr.NewR64sR64d(I_R64sR64d.Movq, new Iargs_S_D<R64, R64>(Q(1), Q(0))),          // movq %rcx,%rax    WAR/WAW rax
      Instr.NewR64sR64ds(I_R64sR64ds.Addq, new Iargs_S_DS<R64, R64>(Q(2), Q(6))),        // addq %rdx,%rsi    independent
      Instr.NewR64sM64d(I_R64sM64d.Movq, new Iargs_S_D<R64, M64>(Q(3), Mem(7))),        // movq %rbx,(%rdi)  RAW rbx, WAR memory
      Instr.NewM64sR64d(I_M64sR64d.Movq, new Iargs_S_D<M64, R64>(Mem(6), Q(8))),        // movq (%rsi),%r8   RAW rsi and memory
    };
    var order = ListScheduling.llsched(info, Basics.konstSizeDict, block).Select(ks => ks.Item2).ToList();
    Assert.Equal(Enumerable.Range(0, block.Length), order.OrderBy(i => i));
    for (int i = 0; i < block.Length; i++)
      for (int j = i + 1; j < block.Length; j++)
      {
        var ri = MoreInstrIO.S_of_Instr(null, false, block[i]) + MoreInstrIO.DS_of_Instr(block[i]);
        var wi = MoreInstrIO.D_of_Instr(block[i]) + MoreInstrIO.DS_of_Instr(block[i]);
        var rj = MoreInstrIO.S_of_Instr(null, false, block[j]) + MoreInstrIO.DS_of_Instr(block[j]);
        var wj = MoreInstrIO.D_of_Instr(block[j]) + MoreInstrIO.DS_of_Instr(block[j]);
        if (!(SetModule.Intersect(wi, rj) + SetModule.Intersect(ri, wj) + SetModule.Intersect(wi, wj)).IsEmpty)
          Assert.True(order.IndexOf(i) < order.IndexOf(j), $"{i} before {j} in {string.Join(",", order)}");
      }
  }

  static Instr Movaps(int s, int d) => Instr.NewXsXd(I_XsXd.Movaps, new Iargs_S_D<X, X>(X.NewX128(s), X.NewX128(d)));

  [Fact]
  public void Dead_vector_copies_go_and_copies_into_return_or_argument_registers_stay()
  {
    // movaps %xmm1,%xmm2 (overwritten below), movaps %xmm3,%xmm0 (returned), movaps %xmm4,%xmm2 (dead at ret); ret
    // and the same before a call, where xmm0..7 are arguments and xmm8 is not.
    var ret = Instr.NewI0(I_I0.Retq);
    var call = Instr.NewC(I_C.Callq, new Iargs_S<Iexpr>(Iexpr.NewId(new Id("f"))));
    var lines = new[] { Movaps(1, 2), Movaps(3, 0), Movaps(4, 2), ret, Movaps(5, 8), Movaps(5, 7), call, ret }.Select(Ast.ILine.NewInstr).ToArray();
    var text = new Basics.TextBlocks(lines);
    foreach (var b in text.Blocks)
    {
      b.Instrs = b.aid;
      OptSimple.elim_useless_vec_copies_block(text.inoutDict[b.Key].Item2, text.inoutDict[b.Key].Item1, b);
    }
    Assert.Equal(new[] { Movaps(3, 0), ret, Movaps(5, 7), call, ret }, text.Rebuild().Select(l => ((Ast.ILine.Instr)l).Item));
  }

  static Instr Xop(I_XsXds op, int s, int d) => Instr.NewXsXds(op, new Iargs_S_DS<X, X>(X.NewX128(s), X.NewX128(d)));

  [Theory]
  [InlineData(false)]
  [InlineData(true)]
  public void Doit_moves_vector_temporaries_to_free_low_registers_unless_one_is_implicit(bool blendv)
  {
    // xmm9 and xmm10 hold temporaries (REX prefix each); xmm2..xmm7 are free, so the hill climb
    // gives both xmm2 (xmm9's last read frees it before xmm10 is written). blendvpd reads xmm0
    // implicitly, which no renaming may touch: that block stays as it is.
    Func<int, int, Instr[]> block = (t, u) => new[] { Movaps(0, t), Xop(blendv ? I_XsXds.Blendvpd : I_XsXds.Addps, 1, t), Xop(I_XsXds.Mulps, t, t), Movaps(t, u), Xop(I_XsXds.Subps, 1, u), Movaps(u, 0) };
    var text = new Basics.TextBlocks(block(9, 10).Append(Instr.NewI0(I_I0.Retq)).Select(Ast.ILine.NewInstr).ToArray());
    var b = text.Blocks[0];
    Assert.Equal(blendv ? block(9, 10) : block(2, 2), OptVecReallocGA.doit(ReassignXMM.HillClimb, b, text.inoutDict[b.Key].Item1, text.inoutDict[b.Key].Item2, b.aid));
  }

  static Instr Line(string text) => ((Ast.ILine.Instr)MoreAstIO.ILine_of_ELine(MoreAstIO.TryParseASTline(text).Value).Value).Item;

  [Fact]
  public void A_vector_register_read_and_written_by_an_S_and_a_D_field_is_renamed_in_both()
  {
    // pshufd reads its S field and writes its D field, here both xmm9: as jaltadex_opt does, the
    // block is scheduled (regreallocV renames its temporaries) and then goes through doit, which
    // gives the temporary xmm9 the free xmm2 in both fields.
    var block = new[] { "movdqa %xmm0, %xmm9", "pshufd $221, %xmm9, %xmm9", "paddd %xmm9, %xmm0", "retq" }.Select(Line);
    var text = new Basics.TextBlocks(block.Select(Ast.ILine.NewInstr).ToArray());
    GlobalScheduling.ScheduleComponents(Scheduling.SchedulerDefaults.DefaultParameters, text.inoutDict, text.tDict, text.comp);
    var b = text.Blocks[0];
    var result = OptVecReallocGA.doit(ReassignXMM.HillClimb, b, text.inoutDict[b.Key].Item1, text.inoutDict[b.Key].Item2, b.aid);
    Assert.Equal(new[] { "movdqa %xmm0, %xmm2", "pshufd $221, %xmm2, %xmm2", "paddd %xmm2, %xmm0" }.Select(Line), result);
  }

  [Fact]
  public void A_register_read_and_written_in_place_stays_live_up_to_there_even_if_its_result_is_dead()
  {
    // addps reads and writes xmm9, whose sum nothing reads: xmm9 is live from its definition to
    // the addps, so xmm10, live across it, gets a register of its own.
    var block = new[] { "movaps %xmm1, %xmm9", "movaps %xmm9, %xmm0", "movaps %xmm2, %xmm10", "addps %xmm10, %xmm9", "movaps %xmm10, %xmm1", "retq" }.Select(Line);
    var text = new Basics.TextBlocks(block.Select(Ast.ILine.NewInstr).ToArray());
    var b = text.Blocks[0];
    var result = OptVecReallocGA.doit(ReassignXMM.HillClimb, b, text.inoutDict[b.Key].Item1, text.inoutDict[b.Key].Item2, b.aid);
    Assert.Equal(new[] { "movaps %xmm1, %xmm3", "movaps %xmm3, %xmm0", "movaps %xmm2, %xmm4", "addps %xmm4, %xmm3", "movaps %xmm4, %xmm1" }.Select(Line), result);
  }

  [Fact]
  public void The_Hamming_distance_of_two_bit_vectors_counts_the_bits_they_differ_in()
  {
    Assert.Equal(4, Genes01.BitVector.Replicate(0b1010, 70).HammingDistance(Genes01.BitVector.Replicate(0b0110, 70)));
  }

  static FSharpSet<string> Set(params string[] xs) => SetModule.OfArray(xs);
  static Tuple<string, int, FSharpSet<string>, FSharpSet<string>, FSharpSet<string>> E(string name, FSharpSet<string> s, FSharpSet<string> d) =>
    Tuple.Create(name, 0, s, SetModule.Empty<string>(), d);

  [Theory]
  [InlineData("reads b", "b", "")]   // RAW
  [InlineData("writes a", "", "a")]  // WAR
  [InlineData("writes b", "", "b")]  // WAW
  [InlineData("jump", "", "")]        // stop
  [InlineData("free", "c", "c")]
  public void MoveDown_passes_only_elements_without_RAW_WAR_WAW_and_stops_at_a_jump(string name, string reads, string writes)
  {
    // x reads a and writes b; it sinks past p (no conflict) and then stops before e unless e is free.
    var e = E(name, reads == "" ? Set() : Set(reads), writes == "" ? Set() : Set(writes));
    var list = ListModule.OfArray(new[] { E("p", Set("c"), Set("d")), e, E("q", Set("b"), Set()) });
    var result = LocalScheduling.moveDown_Instr_until<string, int, string, int, string>(
      FSharpFunc<Tuple<string, int>, bool>.FromConverter(t => t.Item1 == "jump"), "x", 0, Set("a"), Set(), Set("b"),
      new Keep(), list).Select(t => t.Item1);
    var expected = name == "free" ? new[] { "p", "free", "x", "q" } : new[] { "p", "x", name, "q" };
    Assert.Equal(expected, result);
  }

  class Keep : OptimizedClosures.FSharpFunc<FSharpOption<Tuple<string, int, FSharpSet<string>, FSharpSet<string>, FSharpSet<string>>>, Tuple<string, int, FSharpSet<string>, FSharpSet<string>, FSharpSet<string>>, FSharpOption<Tuple<string, int, FSharpSet<string>, FSharpSet<string>, FSharpSet<string>>>, Tuple<string, int, FSharpSet<string>, FSharpSet<string>, FSharpSet<string>>>
  {
    public override Tuple<string, int, FSharpSet<string>, FSharpSet<string>, FSharpSet<string>> Invoke(FSharpOption<Tuple<string, int, FSharpSet<string>, FSharpSet<string>, FSharpSet<string>>> a, Tuple<string, int, FSharpSet<string>, FSharpSet<string>, FSharpSet<string>> x, FSharpOption<Tuple<string, int, FSharpSet<string>, FSharpSet<string>, FSharpSet<string>>> b) => x;
  }

  /// A gcc -S file as jaltadex_parse's sections: lines parsed by AttParser, one section per name.
  static Section[] Sections(string s)
  {
    var lexer = FSharpFunc<LexBuffer<char>, AttParser.token>.FromConverter(AttLexer.token);
    var secs = new List<Tuple<string, List<Ast.ILine>>> { Tuple.Create(".text", new List<Ast.ILine>()) };
    var cur = secs[0].Item2;
    foreach (var e in AttParser.ASTlines(lexer, LexBuffer<char>.FromString(s)))
    {
      var l = MoreAstIO.ILine_of_ELine(e).Value;
      var d = l as Ast.ILine.Directive;
      string name = d == null ? null : d.Item1 == "section" ? Text(Ast.ILine.NewDirective("", ListModule.OfArray(new[] { d.Item2.Head }))).Trim().Substring(1).Trim()
                  : d.Item1 == "text" || d.Item1 == "data" ? "." + d.Item1 : null;
      if (name == null) { cur.Add(l); continue; }
      var sec = secs.FirstOrDefault(x => x.Item1 == name);
      if (sec == null) secs.Add(sec = Tuple.Create(name, new List<Ast.ILine>()));
      cur = sec.Item2;
    }
    return secs.Select(x => Tuple.Create(x.Item1, FSharpList<Ast.Item>.Empty, x.Item2.ToArray())).ToArray();
  }

  static string Text(Ast.ILine l) { var w = new StringWriter(); MoreAstIO.WriteILine_to(l, w); return w.ToString(); }

  static string Assembly(Section[] secs) =>
    string.Concat(secs.Select(s => "\t.section\t" + s.Item1 + "\n" + string.Concat(s.Item3.Select(l => Text(l) + "\n"))));

  static void Run(string dir, string program, params string[] args)
  {
    var psi = new ProcessStartInfo(program, args) { WorkingDirectory = dir, RedirectStandardError = true, RedirectStandardOutput = true };
    psi.Environment["PATH"] = Path.Combine(Root, "pathbin") + ":" + psi.Environment["PATH"];
    using var p = Process.Start(psi);
    p.StandardOutput.ReadToEndAsync();
    string err = p.StandardError.ReadToEnd();
    p.WaitForExit();
    Assert.True(p.ExitCode == 0, program + ": " + err);
  }

  [Theory]
  [InlineData("--cytenia-xmm=off")]
  [InlineData("--cytenia-xmm=hc")]
  [InlineData("--cytenia-core2")]
  public void Jaltadex_opt_keeps_labels_directives_and_jumps_in_place_and_its_output_assembles(string option)
  {
    string dir = Directory.CreateTempSubdirectory("schedtest").FullName;
    var input = Sections(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "loop.s")));
    File.WriteAllText(Path.Combine(dir, "in.json"), AstIO.EncodeTupleArray(input).ToString());
    Run(dir, Path.Combine(Root, "bin", "jaltadex_opt"), "log", "in.json", "out.json", option);
    var output = AstIO.DecodeTupleArray(DataFormats.JSON.Value.Parse(File.ReadAllText(Path.Combine(dir, "out.json"))));

    // Everything but the instructions between them (labels, directives, jumps, calls, returns)
    // is where it was; each run of other instructions keeps its length.
    Func<Ast.ILine, bool> fixedLine = l => !(l is Ast.ILine.Instr i) || MoreInstrIO.Instr_is_J(i.Item);
    Func<Section, string> shape = s => string.Concat(s.Item3.Select(l => fixedLine(l) ? Text(l) + "\n" : "."));
    Assert.Equal(input.Select(shape), output.Select(shape));
    if (option != "--cytenia-xmm=hc")
      Assert.Equal(input.Select(s => s.Item3.Select(l => Text(l)).OrderBy(x => x)), output.Select(s => s.Item3.Select(l => Text(l)).OrderBy(x => x)));

    File.WriteAllText(Path.Combine(dir, "out.s"), Assembly(output));
    Run(dir, "as", "--64", "out.s", "-o", "out.o");
    Directory.Delete(dir, true);
  }
}
