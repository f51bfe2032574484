using System.IO;
using Xunit;

public class ChampagneTreeTests
{
  [Fact]
  public void SharedAndNonsharedTreesWriteTheSameTree()
  {
    var dir = Directory.CreateTempSubdirectory().FullName;
    foreach (var flag in new[] { "--nonshared", "--shared" })
    {
      var output = Path.Combine(dir, flag + ".json");
      Gen_Champagne_Tree.main(new[] { "program", "--N=3", flag, "--out:" + output });
      Assert.Equal("[[[1,1],[1,1]],[[1,1],[1,1]]]", File.ReadAllText(output).Trim());
    }
    var shared = Gen_Champagne_Tree.champagneTree_of_size_shared(2);
    Assert.Same(shared[0], shared[1]);
    var nonshared = Gen_Champagne_Tree.champagneTree_of_size_nonshared(2);
    Assert.NotSame(nonshared[0], nonshared[1]);
  }
}
