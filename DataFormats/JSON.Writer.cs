using System;
using System.Globalization;
using System.IO;
using System.Text;
using CyteNia.Aux;

namespace DataFormats
{
  public static partial class JSON
  {
    public sealed partial class Value
    {
      /// <summary>Writes this value in the given style, then a newline, to --out or stdout.</summary>
      public void WriteLine(OutputStyle style, OutputOptions options)
      {
        using (var w = options.Out == null ? new StreamWriter(Console.OpenStandardOutput()) : new StreamWriter(options.Out))
        {
          new Writer(w, style, options.Width).Write(this, 0, 0);
          w.WriteLine();
        }
      }

      /// <summary>Writes this value compactly, then a newline.</summary>
      public void WriteLine(TextWriter w)
      {
        new Writer(w, OutputStyle.Compact, OutputOptions.Default.Width).Write(this, 0, 0);
        w.WriteLine();
      }

      public void WriteLine() => WriteLine(OutputStyle.Compact, OutputOptions.Default);
    }

    internal static string Text(Value v, OutputStyle style, OutputOptions options)
    {
      var w = new StringWriter();
      new Writer(w, style, options.Width).Write(v, 0, 0);
      return w.ToString();
    }

    /// <summary>
    /// Compact: the whole value on one line, no spaces. Print: every element and pair of an array or
    /// object on its own line, indented by two spaces a level. Format: like Print, but an array or
    /// object that fits on the rest of its line (the width less the column it starts at) is written
    /// there compactly. PrintJagged: like Print, but an array of numbers, strings and literals is
    /// one row on one line, so an array of arrays prints as its rows.
    /// </summary>
    sealed class Writer
    {
      readonly TextWriter w;
      readonly OutputStyle style;
      readonly int width;

      internal Writer(TextWriter w, OutputStyle style, int width) { this.w = w; this.style = style; this.width = width; }

      static bool IsLeaf(Value v) => v.Length == 0;

      bool OneLine(Value v, int col)
      {
        switch (style)
        {
          case OutputStyle.Compact: return true;
          case OutputStyle.Format: return Fits(v, width - col);
          case OutputStyle.PrintJagged: return v.kind == Value.Kind.Array && System.Array.TrueForAll(v.items, IsLeaf);
          default: return IsLeaf(v);
        }
      }

      /// <summary>Whether v written compactly is at most cols wide.</summary>
      static bool Fits(Value v, int cols)
      {
        var t = new LimitedTextWriter.ExnTextWriter(cols);
        new Writer(t, OutputStyle.Compact, 0).Write(v, 0, 0);
        t.newline();
        return t.GetWidth() <= cols;
      }

      /// <summary>Writes v on a line indented by indent, of which col columns hold other text.</summary>
      internal void Write(Value v, int indent, int col)
      {
        switch (v.kind)
        {
          case Value.Kind.Null: w.Write("null"); return;
          case Value.Kind.Bool: w.Write(v.boolean ? "true" : "false"); return;
          case Value.Kind.Int: w.Write(v.integer.ToString(CultureInfo.InvariantCulture)); return;
          case Value.Kind.Double: w.Write(DoubleText(v.number)); return;
          case Value.Kind.String: WriteString(v.text); return;
        }
        bool isArray = v.kind == Value.Kind.Array;
        bool oneLine = OneLine(v, col);
        w.Write(isArray ? "[" : "{");
        for (int i = 0; i < v.Length; i++)
        {
          if (i > 0) w.Write(",");
          int c = indent + 2;
          if (!oneLine)
          {
            w.WriteLine();
            w.Write(new string(' ', c));
          }
          if (!isArray)
          {
            WriteString(v.pairs[i].Item1);
            w.Write(oneLine ? ":" : ": ");
            c += v.pairs[i].Item1.Length + 4;
          }
          // The comma after an element also takes a column of its line.
          Write(isArray ? v.items[i] : v.pairs[i].Item2, indent + 2, i + 1 < v.Length ? c + 1 : c);
        }
        if (!oneLine && v.Length > 0)
        {
          w.WriteLine();
          w.Write(new string(' ', indent));
        }
        w.Write(isArray ? "]" : "}");
      }

      static string DoubleText(double d)
      {
        // A double keeps a '.' or an exponent, so that it reads back as a double.
        string s = d.ToString("R", CultureInfo.InvariantCulture);
        return s.IndexOfAny(new[] { '.', 'E', 'N', 'I' }) < 0 ? s + ".0" : s;
      }

      void WriteString(string s)
      {
        var b = new StringBuilder("\"");
        foreach (char c in s)
        {
          switch (c)
          {
            case '"': b.Append("\\\""); break;
            case '\\': b.Append("\\\\"); break;
            case '\n': b.Append("\\n"); break;
            case '\r': b.Append("\\r"); break;
            case '\t': b.Append("\\t"); break;
            case '\b': b.Append("\\b"); break;
            case '\f': b.Append("\\f"); break;
            default:
              if (c < ' ') b.Append("\\u").Append(((int)c).ToString("x4"));
              else b.Append(c);
              break;
          }
        }
        w.Write(b.Append('"').ToString());
      }
    }
  }
}
