/*
 * Tests that drive the Drum scene through Drum.Frame, as example/ does, and check the console text
 * that the UnityEngine classes write. The constructor resets the static state and loads a fresh
 * scene, so it must run before any Run call. Run then captures only what its own frames write.
 * Taps are given in 1920x1080 screen pixels.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Each test loads the Drum scene as example/ does and runs its frames through example/'s Frame.</summary>
public class DrumTests
{
    /// <summary>
    /// Frame writes this line last for each frame, so a run that ends paused ends with both values
    /// at 0.
    /// </summary>
    const string Running = "timeScale 1, volume 1\n", Paused = "timeScale 0, volume 0\n";
    /// <summary>
    /// These are the boxes as they are drawn at 1920x1080: the bar starts at y 920 and is 300 tall.
    /// </summary>
    const string Bar = "box (0, 920, 2000, 300) ", Dialog = "box (450, 200, 1000, 600) QUIT?";

    public DrumTests()
    {
        // static fields outlive a scene, as in Unity
        Play.settingsFlag = Play.infoFlag = ElaveIslemler.flag = Application.quitting = false;
        // An earlier test may leave the game paused and muted, and the half-size test leaves
        // Main's 960x540 in Screen.
        Time.timeScale = AudioListener.volume = 1;
        Screen.width = 1920;
        Screen.height = 1080;
        // Load empties Object.copies and levelToLoad, so no copies or pending reload carry over
        // from another test.
        Drum.Load();
    }

    /// <summary>What the given frames write.</summary>
    static string Run(params string[] lines)
    {
        var output = new StringWriter();
        // Redirecting output here leaves out what Load's Start wrote in the constructor.
        Console.SetOut(output);
        foreach (var line in lines)
            Drum.Frame(line);
        return output.ToString();
    }

    [Fact]
    public void EachPadCopiesItsSoundAtPlayPositionForFiveSeconds()
    {
        // The first pad's button is plain PlaySound, and its copy is sound(Clone).
        var pads = new[] { "", "2", "3", "4", "5", "6", "7", "8", "9", "10" };
        Drum.scene.transform.position = new Vector3(1, 2, 3);
        // At timeScale 1, waiting 4 seconds keeps every copy, and the extra second below reaches
        // destroyAt, so all of them go.
        Run(pads.Select(n => "PlaySound" + n).Append("wait 4").ToArray());
        Assert.Equal(pads.Select(n => $"sound{n}(Clone)"), UnityEngine.Object.copies.Select(c => c.name));
        Assert.All(UnityEngine.Object.copies, c => Assert.Equal(new Vector3(1, 2, 3), c.transform.position));
        Run("wait 1");
        Assert.Empty(UnityEngine.Object.copies);
    }

    [Fact]
    public void SettingsOpensBarPausedMutedAndClosesItResumedWithInfoCleared()
    {
        var opened = Run("Settings");
        Assert.Contains(Bar, opened);
        Assert.EndsWith(Paused, opened);
        // The tap at (1340, 1000) falls inside the bar, at the spot the info test also uses.
        Run("click 1340 1000", "Settings");
        Assert.Equal(Running, Run(""));
    }

    [Theory]
    [InlineData("click 995 995")]
    [InlineData("click 960 500")]
    public void ContinueAndAreaAboveBarCloseItAndResume(string tap)
    {
        // One tap lands inside the bar at y 995, and the other lands above it at y 500.
        Run("Settings", "click 1340 1000", tap);
        Assert.Equal(Running, Run(""));
    }

    [Fact]
    public void ShareHandsTitleAndContentToPlugin()
    {
        Assert.Contains("com.ari.tool.UnityAndroidTool.share(Drum, I liked this app: , Ten drum pads to play with your fingers.)",
            Run("Settings", "click 295 995"));
    }

    [Theory]
    [InlineData("Settings", "click 645 995")]
    [InlineData("Settings", "click 645 930")]
    [InlineData("esc", "click 1200 775")]
    public void RateOpensStorePage(string open, string tap)
    {
        Assert.Contains("\nopen https://play.google.com/store/apps/details?id=", Run(open, tap));
    }

    [Fact]
    public void InfoShowsThanksBoxAndCloseHidesIt()
    {
        Assert.Contains("Thanks for using our product.", Run("Settings", "click 1340 1000"));
        Run("click 1640 220");
        Assert.DoesNotContain("Thanks", Run(""));
    }

    [Fact]
    public void EscapeTogglesQuitDialogAndSwapsBarForIt()
    {
        var opened = Run("esc");
        Assert.Contains(Dialog, opened);
        Assert.EndsWith(Paused, opened);
        Assert.Equal(Running, Run("esc"));
        Run("Settings");
        var swapped = Run("esc");
        Assert.Contains(Dialog, swapped);
        Assert.DoesNotContain(Bar, swapped);
        Assert.EndsWith(Paused, swapped);
    }

    [Fact]
    public void ExitHandsOverToDialogWhoseCrossReloadsAndQuitButtonQuits()
    {
        Run("Settings", "click 1695 995");
        var exited = Run("");
        Assert.Contains(Dialog, exited);
        Assert.DoesNotContain(Bar, exited);
        Assert.EndsWith(Paused, exited);
        var reloaded = Run("click 1425 225");
        // LoadLevel writes its line during OnGUI, then the frame's timeScale line, then the
        // reloaded scene's Start writes the last one.
        Assert.Contains("\nload Drum\n" + Running + "sharePluginClass is not null\n", reloaded);
        Assert.Equal(Running, Run(""));
        Assert.Contains("\nquit\n", Run("esc", "click 700 775"));
    }

    [Fact]
    public void HalfSizeScreenDrawsAtHalfSizeAndTapsAtHalfCoordinates()
    {
        // At half size the taps are half of Exit's (1695, 995) and the quit button's (700, 775).
        // Quit stops Main's loop, so the PlaySound line is never read.
        Console.SetIn(new StringReader("Settings\nclick 847 497\nclick 350 387\nPlaySound\n"));
        var output = new StringWriter();
        Console.SetOut(output);
        Drum.Main(new[] { "960", "540" });
        Assert.Contains("box (0, 460, 1000, 150) ", output.ToString());
        Assert.Contains("box (225, 100, 500, 300) QUIT?", output.ToString());
        Assert.EndsWith("\nquit\n" + Paused, output.ToString());
    }
}
