/*
 * Plays the menu and the ad screen through Program.Main and checks the printed output and the
 * stored preferences. The constructor resets the screen size and both preferences, Play captures
 * what Main prints, and each test clicks points inside the rectangles that LoadScene gives the
 * menu.
 */
using UnityEngine;
using Xunit;

/// <summary>The jobs, through the start; in one class, run in sequence, as the stand-ins' statics are shared.</summary>
public class MenuTests
{
    public MenuTests()
    {
        Screen.width = 1280;
        Screen.height = 800;
        // PlayerPrefs keeps its values in a static dictionary, so a setting flipped by one test
        // would otherwise carry into the next.
        PlayerPrefs.SetString("MusicOn", "True");
        PlayerPrefs.SetString("SoundOn", "True");
    }

    static string Play(params string[] args)
    {
        StringWriter output = new StringWriter();
        // Output stays redirected after Main returns; the next Play replaces the writer.
        Console.SetOut(output);
        Program.Main(args);
        return output.ToString();
    }

    static string Prefs() => PlayerPrefs.GetString("MusicOn") + PlayerPrefs.GetString("SoundOn");

    [Fact]
    public void StartKeepsFalseElseTrueAndStrayClickChangesNothing()
    {
        PlayerPrefs.SetString("MusicOn", "False");
        PlayerPrefs.SetString("SoundOn", "yes");
        // 5,5 lies outside every rectangle the menu is given, so the result reflects only the
        // stored values as they were loaded.
        string output = Play("5,5");
        Assert.Contains("frame 5,5\nMenuAudio active: False", output);
        Assert.DoesNotContain("Application", output);
        Assert.Equal("FalseTrue", Prefs());
    }

    [Fact]
    public void MusicButtonFlipsAndSaves()
    {
        // 90,710 lies inside musicOnTextR (40 to 140 across, 660 to 760 down); the assertion reads
        // the output of the following "-" frame.
        Assert.Matches("frame -\nMenuAudio active: False\n.*\n.*\nButton musicOff", Play("90,710", "-"));
        Assert.Contains("MusicOn=False", File.ReadAllText(AppContext.BaseDirectory + "PlayerPrefs.txt"));
    }

    [Fact]
    public void SoundButtonFlips()
    {
        Assert.Contains("Button texSoundOff", Play("210,710", "-"));
        Assert.Equal("TrueFalse", Prefs());
    }

    [Fact]
    public void PlayLoadsLevel()
    {
        // 640,390 lies inside missionBtnR, which spans 490 to 790 across and 330 to 450 down.
        Assert.Contains("Large\nHandheld.StartActivityIndicator\nApplication.LoadLevel 1", Play("640,390"));
        Assert.True(menu.isPlay);
    }

    [Fact]
    public void StoreButtonsOpenPages()
    {
        string output = Play("1070,710", "1190,710");
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", output);
        Assert.Contains("OpenURL " + menu.gamePageUrl, output);
    }

    [Fact]
    public void ShareButtonSendsLink() =>
        Assert.Contains("SEND)\nandroid.content.Intent.setType(text/plain)\nandroid.content.Intent.putExtra(android.intent.extra.TEXT, "
            + menu.gamePageUrl + ")\ncom.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent)", Play("950,710"));

    [Fact]
    public void EscapeQuits() => Assert.Contains("Application.Quit", Play("Escape"));

    /// <summary>
    /// At 1920x1200 the scale is 1.5, so missionBtnR (490, 330, 300, 120) is drawn at (735, 495,
    /// 450, 180) and the click 960,585 falls inside it.
    /// </summary>
    [Fact]
    public void LargerScreenScales() => Assert.Contains("Button missionBtn (735, 495, 450, 180)\nHandheld", Play("1920x1200", "960,585"));

    [Fact]
    public void ShowAdLabelOnlyInClickFrame() =>
        Assert.EndsWith("Label click (0, 0, 100, 100)\nframe -\nButton Show Ads (50, 50, 200, 200)\n", Play("showAd", "100,100", "-"));

    [Fact]
    public void MenuShowsOneInterstitial() =>
        Assert.Matches("^InterstitialAd.LoadAd (ca-app-pub-3940256099942544/1033173712)\nInterstitialAd.Show \\1\nframe", Play("-"));

    [Fact]
    public void QuitDialogFitsScreenAndExitsOrCloses()
    {
        menu.isQuit = true;
        string output = Play("1920x1200", "700,790", "1300,790", "-");
        Assert.Contains("DrawTexture texQuit (480, 300, 1056, 660)\nButton exit (576, 720", output);
        Assert.Contains("Application.Quit\nButton no (1200, 720", output);
        Assert.Contains("frame -\nDrawTexture texTitle", output);
    }
}
