using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

// One display and one screen for all: the programs run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OpenGLfromDLL.Tests;

/// <summary>
/// The program as the README starts it (its build output, with the stand-in beside it), driven by
/// the commands a user types on its standard input.
/// </summary>
sealed class TheProgram : IDisposable
{
    static readonly string Dir = typeof(TheProgram).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
        .Single(a => a.Key == "ProgramDir").Value!;

    readonly Process _process;
    readonly StringBuilder _output = new();

    public TheProgram(bool withDisplay = true, bool collectingGarbage = false)
    {
        var start = new ProcessStartInfo("dotnet", '"' + Path.Combine(Dir, "OpenGLfromDLL.dll") + '"')
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            StandardInputEncoding = new UTF8Encoding(false),
            StandardOutputEncoding = Encoding.UTF8,
        };
        if (!withDisplay) start.Environment.Remove("DISPLAY");
        if (collectingGarbage) start.Environment["DOTNET_STARTUP_HOOKS"] = typeof(TheProgram).Assembly.Location;
        _process = Process.Start(start)!;
        _process.OutputDataReceived += (_, e) => { if (e.Data != null) lock (_output) _output.Append(e.Data).Append('\n'); };
        _process.BeginOutputReadLine();
    }

    public string Output { get { lock (_output) return _output.ToString(); } }

    public void Type(params string[] lines)
    {
        foreach (string line in lines) _process.StandardInput.WriteLine(line);
        _process.StandardInput.Flush();
    }

    public void WaitFor(string text)
    {
        for (var clock = Stopwatch.StartNew(); !Output.Contains(text); Thread.Sleep(50))
            Assert.True(clock.Elapsed < TimeSpan.FromSeconds(20), $"no \"{text}\" in:\n{Output}");
    }

    /// <summary>Waits for the end (the program pauses 3 s before it exits) and returns all it printed.</summary>
    public string Exit(bool endInput = true)
    {
        if (endInput) _process.StandardInput.Close();
        Assert.True(_process.WaitForExit(30_000), $"the program did not end:\n{Output}");
        _process.WaitForExit();
        return Output;
    }

    public void Dispose()
    {
        if (!_process.HasExited) _process.Kill(true);
        _process.Dispose();
    }

    /// <summary>Starts the program, types the lines, ends the input and returns all it printed.</summary>
    public static string Run(params string[] lines) => Run(true, lines);

    public static string Run(bool withDisplay, params string[] lines)
    {
        using var program = new TheProgram(withDisplay);
        program.Type(lines);
        return program.Exit();
    }

    /// <summary>The screens that the command <c>show</c> printed, in order.</summary>
    public static string[] Shows(string output) =>
        Regex.Matches(output, @"^frame .*\n(?:  .*\n)*", RegexOptions.Multiline).Select(m => m.Value).ToArray();
}
