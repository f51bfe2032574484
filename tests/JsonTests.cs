using System;
using Xunit;
using static DataFormats.JSON;

public class JsonTests
{
  /// <summary>
  /// Compact output puts no whitespace between tokens, so a round trip through it can be compared
  /// character for character.
  /// </summary>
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
  [InlineData(" [ -7 , 2.5 ] ", "[-7,2.5]")]
  public void NumbersKeepIntegerOrDouble(string input, string output)
  {
    Assert.Equal(output, Compact(Value.Parse(input)));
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

  const string Doc = "{\"a\":[1,2],\"b\":[[1],[2,3]]}";

  [Theory]
  [InlineData(OutputStyle.Print, 80, "{\n  \"a\": [\n    1,\n    2\n  ],\n  \"b\": [\n    [\n      1\n    ],\n    [\n      2,\n      3\n    ]\n  ]\n}")]
  [InlineData(OutputStyle.Format, 12, "{\n  \"a\": [\n    1,\n    2\n  ],\n  \"b\": [\n    [1],\n    [2,3]\n  ]\n}")]
  [InlineData(OutputStyle.PrintJagged, 80, "{\n  \"a\": [1,2],\n  \"b\": [\n    [1],\n    [2,3]\n  ]\n}")]
  public void EachStyleHasItsLayout(OutputStyle style, int width, string expected)
  {
    var options = OutputOptions.Default.Set(new[] { "--width:" + width });
    var text = Text(Value.Parse(Doc), style, options);
    // Line ends are normalised so the expected text holds whether the writer emits "\r\n" or "\n".
    Assert.Equal(expected, text.Replace("\r\n", "\n"));
    // Each layout must parse back to the same value as Doc.
    Assert.Equal(Doc, Compact(Value.Parse(text)));
  }
}
