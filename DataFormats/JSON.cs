using System;
using System.Collections.Generic;
using System.Numerics;
using Microsoft.FSharp.Core;

namespace DataFormats
{
  /// <summary>
  /// JSON values, a reader of JSON text (JSON.Reader.cs) and a writer for each OutputStyle
  /// (JSON.Writer.cs). Objects keep their pairs in the order given; numbers without a fraction or
  /// exponent are integers of any size, the others doubles.
  /// </summary>
  public static partial class JSON
  {
    public enum OutputStyle { Print, Compact, Format, PrintJagged }

    public sealed partial class Value
    {
      internal enum Kind { Null, Bool, Int, Double, String, Array, Assoc }

      internal readonly Kind kind;
      internal readonly bool boolean;
      internal readonly BigInteger integer;
      internal readonly double number;
      internal readonly string text;
      internal readonly Value[] items;
      internal readonly Tuple<string, Value>[] pairs;

      private Value(Kind kind, bool boolean = false, BigInteger integer = default, double number = 0.0,
                    string text = null, Value[] items = null, Tuple<string, Value>[] pairs = null)
      {
        this.kind = kind;
        this.boolean = boolean;
        this.integer = integer;
        this.number = number;
        this.text = text;
        this.items = items;
        this.pairs = pairs;
      }

      internal static readonly Value Null = new Value(Kind.Null);
      internal static readonly Value True = new Value(Kind.Bool, boolean: true);
      internal static readonly Value False = new Value(Kind.Bool, boolean: false);

      public static Value String(string s) => new Value(Kind.String, text: s);
      /// <summary>A string that may be null; null is written as JSON null.</summary>
      public static Value String0(string s) => s == null ? Null : String(s);
      public static Value BigInt(BigInteger n) => new Value(Kind.Int, integer: n);
      public static Value Double(double d) => new Value(Kind.Double, number: d);
      public static Value Array(Value[] xs) => new Value(Kind.Array, items: xs);
      public static Value Assoc(Tuple<string, Value>[] kvs) => new Value(Kind.Assoc, pairs: kvs);

      public bool IsString => kind == Kind.String;

      /// <summary>Element count of an array or pair count of an object; 0 for any other value.</summary>
      public int Length =>
        kind == Kind.Array ? items.Length : kind == Kind.Assoc ? pairs.Length : 0;

      public Value this[int i]
      {
        get
        {
          if (kind != Kind.Array)
            throw new InvalidOperationException($"JSON: [{i}] of a value that is not an array: {this}");
          return items[i];
        }
      }

      /// <summary>The value of the first pair with this key; a missing key throws.</summary>
      public Value this[string key]
      {
        get
        {
          if (kind == Kind.Assoc)
            foreach (var kv in pairs)
              if (kv.Item1 == key) return kv.Item2;
          throw new KeyNotFoundException($"JSON: no key \"{key}\" in {this}");
        }
      }

      public override string ToString() => Text(this, OutputStyle.Compact, OutputOptions.Default);
    }

    public static class Json
    {
      public static string Serialize(Value x) => x.ToString();
    }

    static Exception Expected(string what, Value x) =>
      new InvalidOperationException($"JSON: expected {what}, got {x}");

    public static string String_of_Value(Value x) =>
      x.kind == Value.Kind.String ? x.text : throw Expected("a string", x);

    public static string String0_of_Value(Value x) =>
      x.kind == Value.Kind.Null ? null : String_of_Value(x);

    public static BigInteger BigInt_of_Value(Value x) =>
      x.kind == Value.Kind.Int ? x.integer : throw Expected("an integer", x);

    public static int Int32_of_Value(Value x) => (int)BigInt_of_Value(x);

    public static long Int64_of_Value(Value x) => (long)BigInt_of_Value(x);

    public static double Double_of_Value(Value x) =>
      x.kind == Value.Kind.Double ? x.number
      : x.kind == Value.Kind.Int ? (double)x.integer
      : throw Expected("a number", x);

    /// <summary>f applied to each element of the array x, in order.</summary>
    public static T[] MappedArray_of_Value<T>(FSharpFunc<Value, T> f, Value x)
    {
      if (x.kind != Value.Kind.Array) throw Expected("an array", x);
      var r = new T[x.items.Length];
      for (int i = 0; i < r.Length; i++) r[i] = f.Invoke(x.items[i]);
      return r;
    }
  }
}
