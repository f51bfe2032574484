/*
 * Builds deferred writers that print argument lists, labels and assignments to a TextWriter
 * through F# printf formats. Items shaped as (index, (first, second)) go through ArgWriter or
 * ArgsEntryWriter, which turn each into a per-item writer; ArgsListWriter and BracedArgsWriter
 * pass those item writers, with delimiters, to IOMisc.WriteMany_to. PropertyInfo arrays take the
 * indexed path through FieldsWriter, whose item writer (for example LabelWriter) receives the
 * position, the property and the writer. The wrapper classes accept curried arguments one at a
 * time, each step returning the next smaller wrapper until the last one forwards to the inner
 * function.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.FSharp.Core;

public static partial class Generate_InstrIO
{
  internal partial class KeyedTuplePair : FSharpFunc<TextWriter, Unit>
  {
    /// <summary>
    /// Writes one match line for an item: the format needs a string and then an int, and they are
    /// supplied in that order.
    /// </summary>
    public override Unit Invoke(TextWriter w)
    {
      // Takes the first string of the stored pair. AssignmentPrinter takes the second string of
      // the same pair shape.
      string name = _arg1.Item1;
      FSharpFunc<string, FSharpFunc<int, Unit>> printer = PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, FSharpFunc<int, Unit>>>(w, new PrintfFormat<FSharpFunc<string, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<string, int>>("Match_%s a%d"));
      // InvokeFast applies the name and then the key. With name "Foo" and key 2, the format is
      // filled as "Match_Foo a2".
      return FSharpFunc<string, int>.InvokeFast<Unit>(new Generate_InstrIO.LabelledIntCallback(printer), name, key);
    }
  }
  /// <summary>
  /// Maps an (index, pair) item to a writer that prints that item's match line. It captures the
  /// index and the pair and defers all printing until it is handed a TextWriter.
  /// </summary>
  [Serializable]
  internal class ArgWriter : FSharpFunc<Tuple<int, Tuple<string, string>>, FSharpFunc<TextWriter, Unit>>
  {
    internal ArgWriter() { }
    public override FSharpFunc<TextWriter, Unit> Invoke(Tuple<int, Tuple<string, string>> tupledArg)
    {
      int index = tupledArg.Item1;
      Tuple<string, string> pair = tupledArg.Item2;
      return new Generate_InstrIO.KeyedTuplePair(index, pair);
    }
  }
  /// <summary>
  /// Holds a left delimiter, a separator, a right delimiter, an item writer and the items, and
  /// hands them all to WriteMany_to when invoked with a TextWriter.
  /// </summary>
  internal class ArgsListWriter : FSharpFunc<TextWriter, Unit>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public string Left;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public string Separator;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public string Right;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Tuple<int, Tuple<string, string>>, FSharpFunc<TextWriter, Unit>> write1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Tuple<int, Tuple<string, string>>[] Items;
    /// <summary>
    /// Stores the array reference without copying it, so changes made to the array before Invoke
    /// show up in the output.
    /// </summary>
    internal ArgsListWriter(string l, string sep, string r, FSharpFunc<Tuple<int, Tuple<string, string>>, FSharpFunc<TextWriter, Unit>> write1, Tuple<int, Tuple<string, string>>[] xs)
    {
      this.Left = l;
      this.Separator = sep;
      this.Right = r;
      this.write1 = write1;
      this.Items = xs;
    }
    public override Unit Invoke(TextWriter w)
    {
      CyteNia.Aux.IOMisc.WriteMany_to<Tuple<int, Tuple<string, string>>, TextWriter>(this.Left, this.Separator, this.Right, this.write1, this.Items, w);
      // Returning null gives back F# unit, which is how every Invoke in this class signals
      // completion.
      return null;
    }
  }
  [Serializable]
  internal class LabelWriter : OptimizedClosures.FSharpFunc<int, PropertyInfo, TextWriter, Unit>
  {
    internal LabelWriter() { }
    /// <summary>
    /// Ignores the property and prints only the position, so i = 3 writes "l3". As a three-argument
    /// optimized function, it can be called with all arguments at once, without building
    /// intermediate functions.
    /// </summary>
    public override Unit Invoke(int i, PropertyInfo property, TextWriter w) => PrintfModule.PrintFormatToTextWriter<FSharpFunc<int, Unit>>(w, new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>("l%d")).Invoke(i);
  }
  /// <summary>
  /// Indexed counterpart of ArgsListWriter. The item writer is curried over the index, the
  /// PropertyInfo and the TextWriter, and WriteManyI_to supplies the index.
  /// </summary>
  internal class FieldsWriter : FSharpFunc<TextWriter, Unit>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public string Left;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public string Separator;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public string Right;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, FSharpFunc<PropertyInfo, FSharpFunc<TextWriter, Unit>>> write1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public PropertyInfo[] Items;
    internal FieldsWriter(string l, string sep, string r, FSharpFunc<int, FSharpFunc<PropertyInfo, FSharpFunc<TextWriter, Unit>>> write1, PropertyInfo[] xs)
    {
      this.Left = l;
      this.Separator = sep;
      this.Right = r;
      this.write1 = write1;
      this.Items = xs;
    }
    public override Unit Invoke(TextWriter w)
    {
      CyteNia.Aux.IOMisc.WriteManyI_to<PropertyInfo, TextWriter>(this.Left, this.Separator, this.Right, this.write1, this.Items, w);
      return null;
    }
  }
  /// <summary>
  /// Forwards an int to the inner function. PartialStringIntAction uses it to hold the rest of a
  /// string-then-int printer.
  /// </summary>
  [Serializable]
  internal class BoundIntAction : FSharpFunc<int, Unit>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, Unit> Inner;
    internal BoundIntAction(FSharpFunc<int, Unit> inner) => this.Inner = inner;
    public override Unit Invoke(int value) => this.Inner.Invoke(value);
  }
  [Serializable]
  internal class PartialStringIntAction : FSharpFunc<string, FSharpFunc<int, Unit>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, Unit>> Inner;
    internal PartialStringIntAction(FSharpFunc<string, FSharpFunc<int, Unit>> inner) => this.Inner = inner;
    /// <summary>
    /// Applies the string at once and wraps the resulting int function, so the printer takes its
    /// two arguments in two separate calls.
    /// </summary>
    public override FSharpFunc<int, Unit> Invoke(string value) => new Generate_InstrIO.BoundIntAction(this.Inner.Invoke(value));
  }
  /// <summary>
  /// Prints an assignment from a stored key and pair. Printing waits until Invoke receives the
  /// writer.
  /// </summary>
  [Serializable]
  internal class AssignmentPrinter : FSharpFunc<TextWriter, Unit>
  {
    public int key;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Tuple<string, string> pair;
    internal AssignmentPrinter(int key, Tuple<string, string> pair)
    {
      this.key = key;
      this.pair = pair;
    }
    public override Unit Invoke(TextWriter w)
    {
      // Uses the second string of the pair as the assigned name.
      string name = pair.Item2;
      FSharpFunc<string, FSharpFunc<int, Unit>> printer = PrintfModule.PrintFormatToTextWriter<FSharpFunc<string, FSharpFunc<int, Unit>>>(w, new PrintfFormat<FSharpFunc<string, FSharpFunc<int, Unit>>, TextWriter, Unit, Unit, Tuple<string, int>>("%s = a%d"));
      // Name "foo" with key 2 produces "foo = a2". The wrapper lets InvokeFast apply the string
      // first and then the int.
      return FSharpFunc<string, int>.InvokeFast<Unit>(new Generate_InstrIO.PartialStringIntAction(printer), name, key);
    }
  }
  [Serializable]
  internal class ArgsEntryWriter : FSharpFunc<Tuple<int, Tuple<string, string>>, FSharpFunc<TextWriter, Unit>>
  {
    internal ArgsEntryWriter() { }
    /// <summary>
    /// Maps an (index, pair) item to an AssignmentPrinter, keeping the index as the key.
    /// </summary>
    public override FSharpFunc<TextWriter, Unit> Invoke(Tuple<int, Tuple<string, string>> tupledArg)
    {
      int index = tupledArg.Item1;
      Tuple<string, string> pair = tupledArg.Item2;
      return new Generate_InstrIO.AssignmentPrinter(index, pair);
    }
  }
  /// <summary>
  /// Same fields and flow as ArgsListWriter; the output differs only by the delimiters and the item
  /// writer passed in.
  /// </summary>
  internal class BracedArgsWriter : FSharpFunc<TextWriter, Unit>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public string Left;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public string Separator;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public string Right;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<Tuple<int, Tuple<string, string>>, FSharpFunc<TextWriter, Unit>> write1;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public Tuple<int, Tuple<string, string>>[] Items;
    internal BracedArgsWriter(string l, string sep, string r, FSharpFunc<Tuple<int, Tuple<string, string>>, FSharpFunc<TextWriter, Unit>> write1, Tuple<int, Tuple<string, string>>[] xs)
    {
      this.Left = l;
      this.Separator = sep;
      this.Right = r;
      this.write1 = write1;
      this.Items = xs;
    }
    public override Unit Invoke(TextWriter w)
    {
      CyteNia.Aux.IOMisc.WriteMany_to<Tuple<int, Tuple<string, string>>, TextWriter>(this.Left, this.Separator, this.Right, this.write1, this.Items, w);
      return null;
    }
  }
  [Serializable]
  internal class TextWriterSink : FSharpFunc<string, Unit>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public TextWriter Writer;
    internal TextWriterSink(TextWriter w) => this.Writer = w;
    /// <summary>
    /// Writes the text as given, adding no separator or newline.
    /// </summary>
    public override Unit Invoke(string text) { this.Writer.Write(text); return null; }
  }
  [Serializable]
  internal class StringActionWrapper : FSharpFunc<string, Unit>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, Unit> Inner;
    internal StringActionWrapper(FSharpFunc<string, Unit> inner) => this.Inner = inner;
    public override Unit Invoke(string value) => this.Inner.Invoke(value);
  }
  /// <summary>
  /// Curried two-string step: applying the first string returns a StringActionWrapper that waits
  /// for the second.
  /// </summary>
  [Serializable]
  internal class MnemonicPrinter : FSharpFunc<string, FSharpFunc<string, Unit>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<string, Unit>> Inner;
    internal MnemonicPrinter(FSharpFunc<string, FSharpFunc<string, Unit>> inner) => this.Inner = inner;
    public override FSharpFunc<string, Unit> Invoke(string value) => new Generate_InstrIO.StringActionWrapper(this.Inner.Invoke(value));
  }
  [Serializable]
  internal class WriterActionWrapper : FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit> Inner;
    internal WriterActionWrapper(FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit> inner) => this.Inner = inner;
    public override Unit Invoke(FSharpFunc<TextWriter, Unit> value) => this.Inner.Invoke(value);
  }
  [Serializable]
  internal class NamedWriterAction : FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>> Inner;
    internal NamedWriterAction(FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>> inner) => this.Inner = inner;
    public override FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit> Invoke(string value) => new Generate_InstrIO.WriterActionWrapper(this.Inner.Invoke(value));
  }
  [Serializable]
  internal class NamedPairWriterAction : FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>>> Inner;
    internal NamedPairWriterAction(FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>>> inner) => this.Inner = inner;
    public override FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>> Invoke(string value) => new Generate_InstrIO.NamedWriterAction(this.Inner.Invoke(value));
  }
  [Serializable]
  internal class NamedTripleWriterAction : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>>>> Inner;
    internal NamedTripleWriterAction(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>>>> inner) => this.Inner = inner;
    public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>>> Invoke(string value) => new Generate_InstrIO.NamedPairWriterAction(this.Inner.Invoke(value));
  }
  /// <summary>
  /// Takes four strings and then a writer action, one argument per call. Each Invoke wraps the
  /// partial result in the next smaller class: NamedTripleWriterAction, then NamedPairWriterAction,
  /// then NamedWriterAction, then WriterActionWrapper. WriterActionWrapper finally passes the
  /// TextWriter action to the innermost function.
  /// </summary>
  [Serializable]
  internal class CasePrinter : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>>>>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>>>>> Inner;
    internal CasePrinter(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>>>>> inner) => this.Inner = inner;
    public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<FSharpFunc<TextWriter, Unit>, Unit>>>> Invoke(string value) => new Generate_InstrIO.NamedTripleWriterAction(this.Inner.Invoke(value));
  }
  [Serializable]
  internal class IntActionWrapper : FSharpFunc<int, Unit>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<int, Unit> Inner;
    internal IntActionWrapper(FSharpFunc<int, Unit> inner) => this.Inner = inner;
    public override Unit Invoke(int value) => this.Inner.Invoke(value);
  }
  /// <summary>
  /// Same string-then-int currying as PartialStringIntAction, returning IntActionWrapper for the
  /// int step.
  /// </summary>
  [Serializable]
  internal class IndexedFormatter : FSharpFunc<string, FSharpFunc<int, Unit>>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public FSharpFunc<string, FSharpFunc<int, Unit>> Inner;
    internal IndexedFormatter(FSharpFunc<string, FSharpFunc<int, Unit>> inner) => this.Inner = inner;
    public override FSharpFunc<int, Unit> Invoke(string value) => new Generate_InstrIO.IntActionWrapper(this.Inner.Invoke(value));
  }
  [Serializable]
  internal class PairFormatter : FSharpFunc<Tuple<string, string>, string>
  {
    internal PairFormatter() { }
    /// <summary>
    /// Projects a pair to its second string, matching the name AssignmentPrinter uses.
    /// </summary>
    public override string Invoke(Tuple<string, string> tuple) => tuple.Item2;
  }
  [Serializable]
  internal partial class FieldTypeWriter : OptimizedClosures.FSharpFunc<int, PropertyInfo, TextWriter, Unit>
  {
    /// <summary>
    /// Parameterless constructor; the Invoke that writes a field's type does not appear here.
    /// </summary>
    internal FieldTypeWriter() { }
  }
}
