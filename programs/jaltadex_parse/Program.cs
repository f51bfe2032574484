/// <summary>
/// Entry point that takes no arguments and only calls Session.SessionState.Initialize.
/// </summary>
static class Program
{
    static void Main()
    {
        Session.SessionState.Initialize();
    }
}
