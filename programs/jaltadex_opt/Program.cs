using System;
using System.IO;
using System.Linq;
using CyteNia.Aux;
using DataFormats;

// jaltadex_opt LOG IN.json OUT.json [--cytenia...]: the sections jaltadex_parse wrote, with the
// .text blocks scheduled (GlobalScheduling) and their vector registers reassigned (OptVecReallocGA).
// The first commit has no start for it; this is the shortest one that runs those classes.
//   --cytenia-core2          Core 2 tables (SchedulerSettings) instead of AMD K10 (SchedulerDefaults)
//   --cytenia-noschedule     no scheduling
//   --cytenia-xmm=off|hc|ga  vector register reassignment: none, hill climb (default), genetic search
static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: jaltadex_opt <logfile> <input.jaltadex.JSON> <output.jaltadex.JSON> [--cytenia...]");
            return 3;
        }
        Global.AppName.contents = "jaltadex_opt";
        Global.LogFileName.contents = args[0];
        Global.InFileName.contents = args[1];
        Global.OutFileName.contents = args[2];
        var opts = args.Skip(3).ToArray();
        bool Flag(string name) => opts.Any(o => StringMisc.TryParseFlag(name, o) != null);
        string xmm = opts.Select(o => StringMisc.TryParseNamedValue("cytenia-xmm", o)).LastOrDefault(v => v != null)?.Value ?? "hc";
        var how = xmm == "off" ? ReassignXMM.Off : xmm == "ga" ? ReassignXMM.Genetic : ReassignXMM.HillClimb;
        var schedinfo = Flag("cytenia-core2") ? Scheduling.SchedulerSettings.DefaultParameters : Scheduling.SchedulerDefaults.DefaultParameters;

        var sections = AstIO.DecodeTupleArray(JSON.Value.Parse(File.ReadAllText(args[1])));
        Basics.SetKonstSizes(sections);
        for (int n = 0; n < sections.Length; n++)
        {
            if (!sections[n].Item1.StartsWith(".text")) continue;
            var text = new Basics.TextBlocks(sections[n].Item3);
            if (!Flag("cytenia-noschedule"))
                GlobalScheduling.ScheduleComponents(schedinfo, text.inoutDict, text.tDict, text.comp);
            if (!how.IsOff)
                foreach (var b in text.Blocks)
                    b.Instrs = OptVecReallocGA.doit(how, b, text.inoutDict[b.Key].Item1, text.inoutDict[b.Key].Item2, b.aid);
            sections[n] = Tuple.Create(sections[n].Item1, sections[n].Item2, text.Rebuild());
        }
        File.WriteAllText(args[2], AstIO.EncodeTupleArray(sections).ToString());
        return 0;
    }
}
