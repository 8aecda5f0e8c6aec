/*
 * Starts the program as a child process through TheProgram, types user commands such as "menu N",
 * "tool N", "click N", "size W H" and "show" on its standard input, and checks what it prints.
 * Shows cuts each "show" command's screen dump out of the output, so a test can compare layouts or
 * several dumps with each other. Some tests also change how the program runs: one removes DISPLAY,
 * one loads StartupHook for constant garbage collections, and one reads a real pixel with
 * ImageMagick.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace OpenGLfromDLL.Tests;

/// <summary>One short test a job, through the program as a user starts and drives it.</summary>
public class JobTests
{
    /// <summary>
    /// Every normal end prints these two lines last, so a test that checks the output ends with
    /// them knows nothing was printed after the window was deleted.
    /// </summary>
    const string CleanUp = "OpenGL disabled.\nMainWindow successfully deleted.\n";

    [Fact]
    public void StartShowsFrameMenuToolAndStatusBarsAndTheOpenGlContent_EndCleansUp()
    {
        string output = TheProgram.Run("show");
        // Single fails unless exactly one screen was printed.
        string screen = TheProgram.Shows(output).Single();

        // The pattern is anchored to the start of the output, so these three lines must come first
        // and in this order, with any non-blank debug levels.
        Assert.Matches(@"^Initial debug level is: \S+\nNew debug level is: \S+\nOpenGL enabled\.\n", output);
        Assert.StartsWith("frame \"OpenGLfromDLL\" 640x480\n", screen);
        // A raw string literal drops the indentation of its closing quotes, so menu entries keep
        // four leading spaces and tool and status lines keep two, as they are nested in the dump.
        Assert.Contains("""
                &File
                  1 &New
                  2 &Open
                  ---
                  10 E&xit
                &Test
                  15 Case &1 - OpenGL
                  16 Case &2 - Row layout
                  17 Case &3 - Column layout
                11 &Help
              tool 1 image BMP_NEW2_256 mask BMP_NEW2_MASK
              tool 2 image BMP_OPEN2_256 mask BMP_OPEN2_MASK
              tool ---
              tool 11 image BMP_HELP_256 mask BMP_HELP_MASK
              status 0 "Ready for action!!!"
            """, screen);
        // The plane starts where the canvas ends, and 563 + 77 = 640, the frame width.
        Assert.Contains("  400 plane at 563,28 size 77x430\n    401 label \"3→6\"", screen);
        Assert.Contains("    402 label \"RGB\"", screen);
        Assert.Contains("  300 canvas at 0,28 size 563x430\n", screen);
        Assert.EndsWith(CleanUp, output);
    }

    [Fact]
    public void FileExitEndsTheProgramByItself()
    {
        using var program = new TheProgram();
        program.Type("menu 10");
        // With input left open, the program can only end because the Exit command worked.
        Assert.EndsWith(CleanUp, program.Exit(endInput: false));
    }

    [Theory]
    [InlineData("menu 11")]
    [InlineData("tool 11")]
    public void HelpShowsTheBox(string command)
    {
        Assert.Contains("MessageBox: OpenGL test application\nThis is a very simple OpenGL test application.\n",
            TheProgram.Run(command));
    }

    [Theory]
    [InlineData("menu 2")]
    [InlineData("tool 2")]
    public void FileOpenPrintsTheChosenName_CancelTakesTheNullPath(string command)
    {
        // The line typed after each command answers the dialog: a name comes back as typed, and an
        // empty line cancels and comes back as (null).
        Assert.Contains("FileOpenDialog: Select a bitmap\n~~picture.bmppicture.bmp\nFileOpenDialog: Select a bitmap\n~~(null)\n",
            TheProgram.Run(command, "picture.bmp", command, ""));
    }

    [Theory]
    [InlineData(new[] { "menu 16", "menu 16" }, """
          20 label "AABBCCyy" at 10,92 size 266x16
          21 label "DDEEFFyy" at 364,92 size 266x16
          30 bitmapbutton "GHy" at 10,113 size 65x20 image BMP_NEW2_256
          31 pushbutton "JKy" at 288,113 size 65x20 font "Courier New" 11 400
          32 pushbutton "MNy" at 565,113 size 65x20
          40 edit at 10,138 size 620x171 font "Courier New" 11 400
        """)]
    [InlineData(new[] { "menu 16", "menu 17", "menu 17" }, """
          20 label "AABBCCyy" at 59,38 size 236x176
          21 label "DDEEFFyy" at 59,272 size 236x176
          30 bitmapbutton "GHy" at 300,38 size 40x20 image BMP_NEW2_256
          31 pushbutton "JKy" at 300,233 size 40x20 font "Courier New" 11 400
          32 pushbutton "MNy" at 300,428 size 40x20
          40 edit at 345,38 size 236x410 font "Courier New" 11 400
        """)]
    public void Case2And3ShowTheRowAndTheColumnLayoutInsteadOfTheOtherContent_PickedAgainOnlyOnce(string[] cases, string layout)
    {
        string output = TheProgram.Run([.. cases, "show"]);
        string screen = TheProgram.Shows(output).Single();

        Assert.Contains("OpenGL disabled.\nframe", output);
        Assert.Contains(layout, screen);
        // The labels appear once, so picking the same case again did not add a second layout.
        Assert.Single(Regex.Matches(screen, "AABBCCyy"));
        Assert.DoesNotContain("canvas", screen);
    }

    [Fact]
    public void Case1BringsTheCanvasBack_PickedAgainItKeepsTheOneCanvas()
    {
        string output = TheProgram.Run("menu 16", "menu 15", "show", "menu 15", "show");
        string[] screens = TheProgram.Shows(output);

        // One enabling at start and one on returning to case 1; the second pick of case 1 enables
        // nothing more.
        Assert.Equal(2, Regex.Matches(output, "OpenGL enabled").Count);
        Assert.Single(Regex.Matches(screens[0], " canvas "));
        Assert.DoesNotContain("AABBCCyy", screens[0]);
        // Identical screens show that the second pick of case 1 changed nothing.
        Assert.Equal(screens[0], screens[1]);
    }

    [Fact]
    public void ActorToolsToggleBackAndForth_TheTilesChangeNothing()
    {
        string[] tools = ["click 401", "click 402", "click 403", "click 406"];
        // Screens are taken at the start, after one round of toggles, after a second round, and
        // after the tiles 404 and 405 are clicked.
        string[] screens = TheProgram.Shows(TheProgram.Run(
            ["show", .. tools, "show", .. tools, "show", "click 404", "click 405", "show"]));

        Assert.Contains("401 label \"3→6\"", screens[0]);
        Assert.Contains("402 label \"RGB\"", screens[0]);
        Assert.Contains("403 icon at 1,27 size 37x24 image ICO_COUNTERCLOCKWISE_16\n", screens[0]);
        Assert.Contains("406 bitmap at 39,27 size 37x24 style 0x200 image BMP_HELP_256\n", screens[0]);
        Assert.Contains("401 label \"6→3\"", screens[1]);
        Assert.Contains("402 label \"CYM\"", screens[1]);
        Assert.Contains("403 icon at 1,27 size 37x24 image ICO_CLOCKWISE_16\n", screens[1]);
        Assert.Contains("406 bitmap at 39,27 size 37x24 image BMP_HELP_256\n", screens[1]);
        // Two rounds bring every tool back to its first state, and clicking the tiles changes no
        // screen.
        Assert.Equal(screens[0], screens[2]);
        Assert.Equal(screens[2], screens[3]);
    }

    [Fact]
    public void MenusAndToolsStillAnswerAfterFullGarbageCollections()
    {
        // The startup hook makes a background thread call GC.Collect every 20 ms inside the
        // program.
        using var program = new TheProgram(collectingGarbage: true);
        program.WaitFor("OpenGL enabled.");
        // Gives the collections time to run before the handlers are used.
        Thread.Sleep(500);
        program.Type("click 401", "menu 11", "show");
        string output = program.Exit();

        Assert.Contains("401 label \"6→3\"", output);
        Assert.Contains("MessageBox: OpenGL test application\n", output);
        Assert.EndsWith(CleanUp, output);
    }

    [Fact]
    public void TheCanvasFollowsTheFrameSize()
    {
        // The canvas keeps the same margins: 800 − 77 = 723 wide and 600 − 50 = 550 high, as 640 −
        // 77 = 563 and 480 − 50 = 430.
        string screen = TheProgram.Shows(TheProgram.Run("size 800 600", "show")).Single();
        Assert.Contains("  300 canvas at 0,28 size 723x550\n", screen);
    }

    [Fact]
    public void TheCanvasShowsThePolygon_TheColoursToolChangesIt()
    {
        using var program = new TheProgram();
        program.Type("show");
        program.WaitFor(" canvas at ");
        Match canvas = Regex.Match(program.Output, @" canvas at (\d+),(\d+) size (\d+)x(\d+)");
        int x = int.Parse(canvas.Groups[1].Value) + int.Parse(canvas.Groups[3].Value) / 2;
        // Centre of the canvas with integer division: by default 0 + 563 / 2 = 281 and 28 + 430 /
        // 2 = 243.
        int y = int.Parse(canvas.Groups[2].Value) + int.Parse(canvas.Groups[4].Value) / 2;

        Thread.Sleep(1000);
        string before = PixelOnScreen(x, y);
        // At least one non-zero hex digit, so the pixel is not black.
        Assert.Matches("^#[0-9A-F]*[1-9A-F]", before);
        program.Type("click 402");
        Thread.Sleep(1000);
        Assert.NotEqual(before, PixelOnScreen(x, y));
        program.Exit();
    }

    [Fact]
    public void WithoutADisplayOpenGlEnablingFails_TheProgramRunsOn()
    {
        // Passing false removes DISPLAY from the child's environment.
        string output = TheProgram.Run(false, "menu 16", "menu 15", "show");

        // Enabling fails once at start and once when case 1 is picked again.
        Assert.Equal(2, Regex.Matches(output, "OpenGL enabling failed!\n").Count);
        Assert.DoesNotContain("OpenGL enabled.", output);
        Assert.Contains("  300 canvas at 0,28 size 563x430\n", TheProgram.Shows(output).Single());
        Assert.EndsWith(CleanUp, output);
    }

    /// <summary>The colour of one pixel of the display's screen, by ImageMagick's import.</summary>
    static string PixelOnScreen(int x, int y)
    {
        // "-window root" captures the whole screen, the crop keeps one pixel at x,y, and "txt:-"
        // writes its colour as text to standard output.
        var start = new ProcessStartInfo("import", $"-window root -crop 1x1+{x}+{y} txt:-") { RedirectStandardOutput = true };
        using var import = Process.Start(start)!;
        string text = import.StandardOutput.ReadToEnd();
        import.WaitForExit();
        return Regex.Match(text, "#[0-9A-F]+").Value;
    }
}
