/// <summary>
/// Entry point whose only step is a call to InstrGen.InstrTables.Initialize.
/// </summary>
public static class Program {
  public static void Main(string[] args) => InstrGen.InstrTables.Initialize();
}
