/*
 * Runs Program.Main on scripted console input and matches the printed status lines with regular
 * expressions. Play first clears the static behaviour list and quit flag, because statics outlive
 * a test, then captures all console output as one string.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
    static string Play(string input)
    {
        MonoBehaviour.behaviours.Clear();
        Application.quitting = false;
        Console.SetIn(new StringReader(input));
        StringWriter output = new();
        Console.SetOut(output);
        Program.Main();
        return output.ToString();
    }

    [Fact]
    public void SplashScreen()
    {
        // Eight blank lines play eight seconds. The bar must show a partial fill while alpha is
        // still 1, alpha must reach 0, and scene 1 must follow.
        Assert.Matches("scene 0  bar 0.[1-9].  alpha 1.00(.|\n)*alpha 0.*\nscene 1", Play("\n\n\n\n\n\n\n\n"));
    }

    [Fact]
    public void AnalyticsStart()
    {
        // The first output must be this printed Java call text.
        Assert.StartsWith("com.flurry.android.FlurryAgent$Builder.withLogEnabled(True).build(com.unity3d.player.UnityPlayer.currentActivity, YOUR_FLURRY_ID)", Play("\n\n\n\n\n\n\n\n"));
        Assert.Equal(2, MonoBehaviour.behaviours.Count);
    }

    [Fact]
    public void MenuVolume()
    {
        PlayerPrefs.SetInt("First", 0);
        Assert.Matches("1 .*volume 1.00\n.*volume 0.30\n.*volume 0.00\n$", Play("\n\n\n\n\n\n\n\n0.3\nMute\n"));
    }

    [Fact]
    public void MenuButtons()
    {
        Assert.Matches("panel True.*\n.*panel False.*\n.*panel False.*\n$", Play("\n\n\n\n\n\n\n\nOption\nOption\nExit\nPlay\n"));
    }

    [Fact]
    public void GameLoading()
    {
        // After "Play", 62 blank lines advance 62 seconds before "Ok" is sent.
        Assert.Matches("bar 0.[78].  alpha   panel True.*\n.*panel False  wifi True.*\n.*True  wifi True.*\n.*True  wifi False", Play("\n\n\n\n\n\n\n\nPlay" + new string('\n', 62) + "Ok\n\n\n"));
    }
}
