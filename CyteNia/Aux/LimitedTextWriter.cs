/*
 * Measures text instead of storing it. ExnTextWriter overrides Write(string) to count characters
 * per line, so the base StringWriter buffer never receives those strings. Each '\n' closes a line,
 * adding to the line count and raising the widest-line record, and ToString reports those two
 * numbers as width and height.
 */
using System;
using System.IO;
using Microsoft.FSharp.Core;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace CyteNia.Aux
{
  public static partial class LimitedTextWriter
  {
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public partial class ExnTextWriter : StringWriter
    {
      internal int maxcols;
      internal int MaxWidth;
      internal int LineCount;
      /// <summary>
      /// Holds the characters seen since the last '\n'. This count only reaches MaxWidth when the
      /// line is closed, so a final line without a newline counts toward neither dimension.
      /// </summary>
      internal int current_width;

      public ExnTextWriter(int maxcols)
      {
        this.maxcols = maxcols;

        this.MaxWidth = 0;
        this.LineCount = 0;
        this.current_width = 0;
      }

      public override string ToString()
      {
        FSharpFunc<int, FSharpFunc<int, string>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<int, FSharpFunc<int, string>>>(new PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string, Tuple<int, int>>("LimitedTextWriter(w=%d,h=%d)"));
        // Applies width and then height to the curried formatter through PartialApplyIntPair,
        // giving for example "LimitedTextWriter(w=3,h=2)".
        return FSharpFunc<int, int>.InvokeFast<string>(new PartialApplyIntPair(format), this.GetWidth(), this.GetHeight());
      }

      /// <summary>
      /// Writing "ab\ncde\n" gives height 2 and width 3. Writing "ab\ncde" gives height 1 and width
      /// 2, with 3 still pending in current_width.
      /// </summary>
      public override void Write(string v)
      {
        int length = v.Length;
        for (int index = 0; index < length; ++index)
          this.add_char(v[index]);
      }

      internal void newline()
      {
        ++this.LineCount;
        this.MaxWidth = this.MaxWidth >= this.current_width ? this.MaxWidth : this.current_width;
        this.current_width = 0;
      }

      internal void add_char(char c)
      {
        if (c == '\n')
          this.newline();
        else
          ++this.current_width;
      }

      public int GetWidth()
      {
        return this.MaxWidth;
      }

      public int GetHeight()
      {
        return this.LineCount;
      }
    }

    [Serializable]
    internal class PartialApplyIntString : FSharpFunc<int, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<int, string> Inner;

      internal PartialApplyIntString(FSharpFunc<int, string> inner)
      {
        this.Inner = inner;
      }

      public override string Invoke(int arg20)
      {
        return this.Inner.Invoke(arg20);
      }
    }

    /// <summary>
    /// Takes the width, then returns a PartialApplyIntString that waits for the height and yields
    /// the text.
    /// </summary>
    [Serializable]
    internal class PartialApplyIntPair : FSharpFunc<int, FSharpFunc<int, string>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, string>> Inner;

      internal PartialApplyIntPair(FSharpFunc<int, FSharpFunc<int, string>> inner)
      {
        this.Inner = inner;
      }

      public override FSharpFunc<int, string> Invoke(int arg10)
      {
        return new PartialApplyIntString(this.Inner.Invoke(arg10));
      }
    }
  }
}
