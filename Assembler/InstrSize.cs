/*
 * Measures the encoded byte size of x64 instructions by feeding them to the GNU assembler and
 * reading its listing, caching each size in a shared dictionary keyed by instruction.
 * sizes_of_Instrs first passes the not-yet-cached instructions through prepareForInstrs to
 * invoke_AS, then reads every size from the cache. invoke_AS writes each new instruction followed
 * by a marker .byte line to the assembler's standard input. ParseByteOffset turns each listed
 * marker offset into the size of the instruction before it. The small FSharpFunc subclasses are
 * closures that carry the process, the reply list or a callback between these steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Assembler;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Assembler {
    /// <summary>
    /// Holds the state every measurement shares: the size cache and the start settings for the
    /// assembler process.
    /// </summary>
    static class AssemblerContext {
        /// <summary>
        /// Maps an instruction to its byte size. An instruction being measured in the current batch
        /// holds 0 until its size is read.
        /// </summary>
        internal static readonly Dictionary<X64instr.Instr,  int> InstrSizeMap = new Dictionary<X64instr.Instr,  int>();

        /// Used to launch 'as' -- '--64' means assume Intel 64-bit
        internal static readonly ProcessStartInfo StartInfo = new ProcessStartInfo("as", "--64 -a -o /dev/null");

        internal static int Counter;

        /// <summary>
        /// Redirection requires UseShellExecute to be false. invoke_AS writes instructions to
        /// standard input and reads the listing from standard output.
        /// </summary>
        static AssemblerContext() {
            StartInfo.CreateNoWindow = true;
            StartInfo.RedirectStandardInput = true;
            StartInfo.RedirectStandardOutput = true;
            StartInfo.RedirectStandardError = true;
            StartInfo.UseShellExecute = false; } } }

[CompilationMapping(SourceConstructFlags.Module)]
public static partial class InstrSize { 
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Dictionary<X64instr.Instr, int> sizes { get { return AssemblerContext.InstrSizeMap; } }
    
    [CompilationMapping(SourceConstructFlags.Value)]
    public static ProcessStartInfo AssemblerProcessInfo { get { return AssemblerContext.StartInfo; } }

    /// <summary>
    /// Runs once per output line, and only lines containing the marker count. The second
    /// whitespace-separated field is read as a hex offset, and the size is that offset minus
    /// prevOfs. Example: a 3-byte instruction at 0 puts the marker at 3, giving size 3 and prevOfs
    /// 4. A 5-byte instruction at 4 to 8 then puts the next marker at 9, giving size 5.
    /// </summary>
    internal static void ParseByteOffset<TSource>(List<int> replies, FSharpRef<int> prevOfs, TSource src, DataReceivedEventArgs outLine) {
        var e = outLine.Data;
        // Data is null when the stream ends, so that call is skipped.
        if (!string.IsNullOrEmpty(e) && e.Contains(".byte 0x00090")) {
            var i = int.Parse(e.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[1], System.Globalization.NumberStyles.AllowHexSpecifier);
            replies.Add(i - prevOfs.contents);
            // A one-value .byte emits one byte, so the next instruction starts one past the
            // marker.
            prevOfs.contents = i + 1; } }

    /// <summary>
    /// Starts no assembler process when every instruction is already cached.
    /// </summary>
    public static void prepareForInstrs(X64instr.Instr[] instrs0) {
        var instrs = ArrayModule.Filter(new UnmeasuredInstrFilter (), instrs0);
        if (instrs.Length != 0) invoke_AS(instrs); }
    
    /// <summary>
    /// Results follow the order of instrs, duplicates included, and each one is read from the cache
    /// that prepareForInstrs has just filled.
    /// </summary>
    public static int[] sizes_of_Instrs(X64instr.Instr[] instrs) {
        prepareForInstrs(instrs);
        if (instrs == null) throw new ArgumentNullException("array");
        var s = instrs.Length;
        var r = new int[s];
        for (var i = 0; i <= s - 1; ++i) r[i] = sizes[instrs[i]];
        return r; }

    /// <summary>
    /// Sizes and cache entries belong to the forms rewritten by MoreInstrIO.Map_XYto08_in_Instr,
    /// not to the instructions passed in.
    /// </summary>
    public static int[] sizes_of_Instrs08(X64instr.Instr[] instrs) {
        if (instrs == null) throw new ArgumentNullException("array");
        var s = instrs.Length;
        var r = new X64instr.Instr[s];
        for (var i = 0; i <= s - 1; ++i) r[i] = MoreInstrIO.Map_XYto08_in_Instr(instrs[i]);
        return sizes_of_Instrs(r); }

    /// <summary>
    /// Attaches a delegate to OutputDataReceived. RemoveOutputHandler detaches the same delegate.
    /// </summary>
    internal class AddOutputHandler : FSharpFunc<DataReceivedEventHandler, Unit> {
        public Process process;
        
        internal AddOutputHandler(Process process) {
            this.process = process; }
        public override Unit Invoke(DataReceivedEventHandler eventDelegate) {
            process.OutputDataReceived += eventDelegate;
            return null; } } 

    internal class RemoveOutputHandler : FSharpFunc<DataReceivedEventHandler, Unit> {
        public Process process;
        
        internal RemoveOutputHandler(Process process) {
            this.process = process; }
        public override Unit Invoke(DataReceivedEventHandler eventDelegate) {
            process.OutputDataReceived -= eventDelegate;
            return null; } } 
    /// <summary>
    /// Adapts a curried F# callback, taking the sender and then the event arguments, to the
    /// two-argument DataReceivedEventHandler shape.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.Closure)]
    [SpecialName]
    internal sealed class DataReceivedAdapter {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<object, FSharpFunc<DataReceivedEventArgs, Unit>> callback;
        
        public DataReceivedAdapter(FSharpFunc<System.Object, FSharpFunc<System.Diagnostics.DataReceivedEventArgs, Unit>> callback) {
            this.callback = callback; }
        
        internal void Invoke(object sender, DataReceivedEventArgs e) {
            FSharpFunc<object, DataReceivedEventArgs>.InvokeFast<Unit>(callback, sender, e); } }
    [Serializable]
    internal class DataReceivedHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<DataReceivedEventArgs, Unit>>, DataReceivedEventHandler> {
        internal DataReceivedHandlerFactory() {}
        public override DataReceivedEventHandler Invoke(FSharpFunc<System.Object, FSharpFunc<System.Diagnostics.DataReceivedEventArgs, Unit>> callback) {
            return new DataReceivedEventHandler(new DataReceivedAdapter(callback).Invoke); } } 
    /// <summary>
    /// Binds one reply list and one offset cell to ParseByteOffset. Because every line of a run
    /// shares the prevOfs reference cell, each size is measured from the previous marker.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.Closure)]
    [SpecialName]
    internal sealed class OutputLineCollector {
        public List<int> replies;
        public FSharpRef<int> prevOfs;
        
        public OutputLineCollector(List<int> replies, FSharpRef<int> prevOfs) {
            this.replies = replies;
            this.prevOfs = prevOfs; }

        internal void Invoke(object sender, System.Diagnostics.DataReceivedEventArgs e) {
            ParseByteOffset<object>(replies, prevOfs, sender, e); } }
    [Serializable]
    internal class WrappedStringAction : FSharpFunc<string, Unit> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, Unit> innerFunc;

        internal WrappedStringAction(FSharpFunc<string, Unit> innerFunc) {
            this.innerFunc = innerFunc; }

        public override Unit Invoke(string arg30) {
            return innerFunc.Invoke(arg30); } }
    /// <summary>
    /// Splits the printf continuation so that the instruction writer and the marker string are
    /// supplied one after the other.
    /// </summary>
    [Serializable]
    internal class TextWriterPrinter : FSharpFunc<FSharpFunc<TextWriter, Unit>, FSharpFunc<string, Unit>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<FSharpFunc<TextWriter, Unit>, FSharpFunc<string, Unit>> innerFunc;

        internal TextWriterPrinter(FSharpFunc<FSharpFunc<TextWriter, Unit>, FSharpFunc<string, Unit>> innerFunc) {
                this.innerFunc = innerFunc; }

        public override FSharpFunc<string, Unit> Invoke(FSharpFunc<TextWriter, Unit> arg20) {
                FSharpFunc<string, Unit> clo3 = innerFunc.Invoke(arg20);
                return new WrappedStringAction(clo3); } }

    [Serializable]
    internal class InstrWriter : FSharpFunc<System.IO.TextWriter, Unit> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public X64instr.Instr instr;
        internal InstrWriter(X64instr.Instr instr) {
                this.instr = instr; }

        public override Unit Invoke(System.IO.TextWriter w) {
                MoreInstrIO.WriteInstr_to(instr, w);
                return null; } }

    /// <summary>
    /// Used with Array.choose. It writes an uncached instruction and returns it, and it returns
    /// None for a cached one. The result therefore lists, in writing order, exactly the
    /// instructions whose markers the listing will report.
    /// </summary>
    internal class InstrSizeProbe : FSharpFunc<X64instr.Instr, FSharpOption<X64instr.Instr>> {
        public Process process;
        
        internal InstrSizeProbe(Process process) {
            this.process = process; }
        public override FSharpOption<X64instr.Instr> Invoke(X64instr.Instr i) {
            if (sizes.ContainsKey(i)) return null;
            // The 0 placeholder makes a duplicate later in the same batch look cached, so only one
            // marker is written for it.
            sizes[i] = 0;
            // %t calls InstrWriter on the input stream. A line end, the marker text and a final
            // line end follow it.
            var format = new PrintfFormat<FSharpFunc<FSharpFunc<TextWriter, Unit>, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, Tuple<FSharpFunc<TextWriter, Unit>, string>>("%t\n%s");
            var printer = new TextWriterPrinter(PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<FSharpFunc<TextWriter, Unit>, FSharpFunc<string, Unit>>>(process.StandardInput, format));
            FSharpFunc<FSharpFunc<TextWriter, Unit>, string>.InvokeFast<Unit>(printer, new InstrWriter(i), ".byte 0x00090");
            return FSharpOption<X64instr.Instr>.Some(i); } }
    /// <summary>
    /// Raises the formatted count-mismatch message as an exception.
    /// </summary>
    [Serializable]
    internal class ThrowOnError : FSharpFunc<string, Unit> {
        internal ThrowOnError() {}
        public override Unit Invoke(string message) {
            throw new Exception(message); } } 
    [Serializable]
    internal class IntAction : FSharpFunc<int, Unit> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, Unit> inner;
        internal IntAction(FSharpFunc<int, Unit> inner) {
            this.inner = inner; }
        public override Unit Invoke(int arg20) {
            return inner.Invoke(arg20); } }
    [Serializable]
    internal class IntCurriedAction : FSharpFunc<int, FSharpFunc<int, Unit>> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, Unit>> inner;
        internal IntCurriedAction(FSharpFunc<int, FSharpFunc<int, Unit>> inner) {
            this.inner = inner; }
        public override FSharpFunc<int, Unit> Invoke(int arg10) {
            FSharpFunc<int, Unit> clo2 = inner.Invoke(arg10);
            return new IntAction(clo2); } }
    /// <summary>
    /// Runs one assembler over the instructions not yet in the cache, each followed by the marker
    /// line, and stores the sizes read from its listing; the replies must match the instructions
    /// written one to one.
    /// </summary>
    internal static void invoke_AS(X64instr.Instr[] instrs) {
        // Each run gets its own reply list and an offset cell starting at 0.
        var replies = new List<int>();
        var handler = new DataReceivedEventHandler(new OutputLineCollector(replies, new FSharpRef<int>(0)).Invoke);
        using (var process = new Process { StartInfo = AssemblerProcessInfo }) {
            // The handler is attached and asynchronous reading begins before any input is written.
            // Output is then collected during writing, so the output pipes cannot fill and stall
            // the assembler.
            new AddOutputHandler(process).Invoke(handler);
            process.Start();
            process.BeginOutputReadLine();
            // Standard error is read only to keep its pipe drained.
            process.BeginErrorReadLine();
            var probed = ArrayModule.Choose(new InstrSizeProbe(process), instrs);
            // Closing standard input lets the assembler finish. WaitForExit with no timeout also
            // waits for the asynchronous output, so replies is complete afterwards.
            process.StandardInput.Close();
            process.WaitForExit();
            new RemoveOutputHandler(process).Invoke(handler);
            // A count mismatch would pair sizes with the wrong instructions, so this throws
            // instead of storing them.
            if (replies.Count != probed.Length)
                new IntCurriedAction(PrintfModule.PrintFormatToStringThen(new ThrowOnError(),
                    new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, Unit, string, Unit>("invoke_AS: %d instructions written, %d sizes read"))).Invoke(probed.Length).Invoke(replies.Count);
            // Replaces the 0 placeholders with measured sizes, pairing them by position.
            for (var k = 0; k < probed.Length; k++) sizes[probed[k]] = replies[k]; } }
    /// <summary>
    /// Selects instructions with no cache entry, so invoke_AS receives only unmeasured ones.
    /// </summary>
    [Serializable]
    internal class UnmeasuredInstrFilter : FSharpFunc<X64instr.Instr, bool> {
        internal UnmeasuredInstrFilter() {}
        public override bool Invoke(X64instr.Instr x) {
            return !sizes.ContainsKey(x); } } 
}
