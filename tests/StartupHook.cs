/// <summary>
/// Loaded into the program by <c>DOTNET_STARTUP_HOOKS</c>: full garbage collections all the time, as
/// a long session gets them now and then.
/// </summary>
static class StartupHook // in no namespace, as the runtime looks for it
{
    public static void Initialize() => new Thread(() =>
    {
        for (;; Thread.Sleep(20)) GC.Collect();
    }) { IsBackground = true }.Start();
}
