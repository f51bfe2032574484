/*
 * Runs PPrint.main on a small JSON file and checks the indented text it writes. The command line
 * mixes --in: and --out= forms with an unknown flag.
 */
using System.IO;
using Xunit;

public class PPrintTests
{
  [Fact]
  public void PrintsTheDocumentFromInToOut()
  {
    var dir = Directory.CreateTempSubdirectory().FullName;
    var input = Path.Combine(dir, "in.json");
    var output = Path.Combine(dir, "out.json");
    File.WriteAllText(input, "{\"s\": \"a\\nb\", \"n\": [12345678901234567890, 2.5]}");
    PPrint.main(new[] { "--print", "--in:" + input, "--out=" + output, "--unknown" });
    // The integer exceeds long.MaxValue yet must come back digit for digit. CRLF is folded to LF
    // so the expected text holds on any platform.
    Assert.Equal("{\n  \"s\": \"a\\nb\",\n  \"n\": [\n    12345678901234567890,\n    2.5\n  ]\n}\n",
                 File.ReadAllText(output).Replace("\r\n", "\n"));
  }
}
