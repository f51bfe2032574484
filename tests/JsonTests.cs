using System;
using System.Collections.Generic;
using Xunit;
using static DataFormats.JSON;

public class JsonTests
{
  static string Compact(Value v) => Text(v, OutputStyle.Compact, OutputOptions.Default);

  [Fact]
  public void EscapesAreReadAndWrittenBack()
  {
    var v = Value.Parse(@"""q\""b\\s\/n\nt\tu\u00e9c\u0001""");
    Assert.Equal("q\"b\\s/n\nt\tuéc\u0001", String_of_Value(v));
    Assert.Equal(@"""q\""b\\s/n\nt\tuéc\u0001""", Compact(v));
  }

  [Theory]
  [InlineData("123456789012345678901234567890", "123456789012345678901234567890")]
  [InlineData("-0.5e3", "-500.0")]
  [InlineData("1.0", "1.0")]
  [InlineData(" [ -7 , 2.5 ] ", "[-7,2.5]")]
  public void NumbersKeepIntegerOrDouble(string input, string output)
  {
    Assert.Equal(output, Compact(Value.Parse(input)));
  }

  [Fact]
  public void BigIntegerAndDoubleConversions()
  {
    var v = Value.Parse("[123456789012345678901234567890, 0.25, 7]");
    Assert.Equal(System.Numerics.BigInteger.Parse("123456789012345678901234567890"), BigInt_of_Value(v[0]));
    Assert.Equal(0.25, Double_of_Value(v[1]));
    Assert.Equal(7, Int32_of_Value(v[2]));
    Assert.Throws<OverflowException>(() => Int64_of_Value(v[0]));
  }

  [Theory]
  [InlineData("[\"abc", "column 2: unterminated string")]
  [InlineData("[1, 2", "unexpected end of input")]
  [InlineData("[1,]", "unexpected ']'")]
  [InlineData("{\"a\" 1}", "expected ':'")]
  [InlineData("01", "text after the value")]
  [InlineData("\"\\q\"", "unknown escape")]
  public void MalformedTextIsRejected(string input, string message)
  {
    Assert.Contains(message, Assert.Throws<FormatException>(() => Value.Parse(input)).Message);
  }

  [Fact]
  public void MissingKeyThrowsAndAStringHasNoLength()
  {
    var v = Value.Parse("{\"K\": \"abc\"}");
    Assert.Equal(0, v["K"].Length);
    Assert.Throws<KeyNotFoundException>(() => v["S"]);
  }

  const string Doc = "{\"a\":[1,2],\"b\":[[1],[2,3]]}";

  [Theory]
  [InlineData(OutputStyle.Compact, 80, Doc)]
  [InlineData(OutputStyle.Print, 80, "{\n  \"a\": [\n    1,\n    2\n  ],\n  \"b\": [\n    [\n      1\n    ],\n    [\n      2,\n      3\n    ]\n  ]\n}")]
  [InlineData(OutputStyle.Format, 80, Doc)]
  [InlineData(OutputStyle.Format, 18, "{\n  \"a\": [1,2],\n  \"b\": [[1],[2,3]]\n}")]
  [InlineData(OutputStyle.Format, 12, "{\n  \"a\": [\n    1,\n    2\n  ],\n  \"b\": [\n    [1],\n    [2,3]\n  ]\n}")]
  [InlineData(OutputStyle.PrintJagged, 80, "{\n  \"a\": [1,2],\n  \"b\": [\n    [1],\n    [2,3]\n  ]\n}")]
  public void EachStyleHasItsLayout(OutputStyle style, int width, string expected)
  {
    var options = OutputOptions.Default.Set(new[] { "--width:" + width });
    var text = Text(Value.Parse(Doc), style, options);
    Assert.Equal(expected, text.Replace("\r\n", "\n"));
    Assert.Equal(Doc, Compact(Value.Parse(text)));
  }
}
