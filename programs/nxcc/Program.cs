/// <summary>
/// Entry point that takes no arguments and only calls CCompilerDriver.Launcher.Run.
/// </summary>
static class Program
{
    static void Main()
    {
        CCompilerDriver.Launcher.Run();
    }
}
