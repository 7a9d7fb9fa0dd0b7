using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game as the start joins it: each scene built by Scenes when SceneManager loads it.
public class GameTests : IDisposable
{
    readonly StringWriter log = new StringWriter();
    readonly TextWriter console = Console.Out;
    /// <summary>
    /// Application.platform is static and NewGame changes it, so the value seen when the test is
    /// built is kept for Dispose to put back.
    /// </summary>
    readonly RuntimePlatform platform = Application.platform;

    public GameTests()
    {
        SceneManager.sceneLoaded += Scenes.Load;
        Console.SetOut(log);
    }

    public void Dispose()
    {
        SceneManager.sceneLoaded -= Scenes.Load;
        Console.SetOut(console);
        Application.platform = platform;
    }

    // A new run of the game: SDKManager's static Hide switch starts unset.
    static void NewGame(RuntimePlatform platform, string scene)
    {
        // Quit raises quitting and drops the scene an earlier test left, so the next load starts
        // from nothing.
        Application.Quit();
        Application.platform = platform;
        // Hide is private, so only reflection can clear it, and being static it would otherwise
        // carry over from the previous test.
        typeof(SDKManager).GetField("Hide", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        // PlayerPrefs is one static dictionary for the whole run, so the saved level is set before
        // the scene reads it.
        PlayerPrefs.SetInt("CurrentLevel", 1);
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    /// <summary>
    /// Sends OnTriggerEnter straight to the Finish object with the racer's CharacterController,
    /// counting one lap per call without moving the racer there.
    /// </summary>
    static void CrossFinish(GameObject racer, int times)
    {
        for (int i = 0; i < times; i++)
            UnityEngine.Object.FindObjectOfType<Finish>().SendMessage("OnTriggerEnter", racer.GetComponent<CharacterController>());
    }

    [Fact]
    public void MenuShowsTheSavedLevelAndPlayLoadsItWithAnInterstitial()
    {
        NewGame(RuntimePlatform.Android, "StartScene");
        // The level is saved after NewGame, so StartScene is loaded again to make the menu read 3;
        // it should show 3 and 4 as the next level.
        PlayerPrefs.SetInt("CurrentLevel", 3);
        SceneManager.LoadScene("StartScene");
        Engine.Frame();
        Assert.Equal(("3", "4"), (Scenes.menu.currentLevel.text, Scenes.menu.nextLevel.text));
        // On Android, Play should load the scene named after the saved level and log one
        // interstitial call with id 1.
        Scenes.playButton.onClick.Invoke();
        Assert.Equal("3", SceneManager.GetActiveScene().name);
        Assert.Contains("Android call: UShowInterstitialAd(1)", log.ToString());
    }

    [Fact]
    public void StartLineTurnsEveryRacerToPlusX()
    {
        NewGame(RuntimePlatform.LinuxPlayer, "1");
        Assert.All(Scenes.racers, racer => Assert.Equal(90, racer.transform.eulerAngles.y));
    }

    [Fact]
    public void CheckpointsRankTheRacersOnTheHud()
    {
        NewGame(RuntimePlatform.LinuxPlayer, "1");
        // After 150 frames (2.5 s at the fixed 1/60 s frame), speeds 8, 5.5, 3.5 and 2 should rank
        // racers 1, 3, 2 and then 0 on the HUD.
        Scenes.racers[0].GetComponent<PlayerController>().speed = 2;
        Scenes.racers[1].GetComponent<AIController>().speed = 8;
        Scenes.racers[2].GetComponent<AIController>().speed = 3.5f;
        Scenes.racers[3].GetComponent<AIController>().speed = 5.5f;
        Frames(150);
        Assert.Equal(new[] { "小蓝", "小绿", "小黄", "玩家" }, Scenes.hud.namesTxt.Select(t => t.text));
    }

    [Theory]
    [InlineData(0, "WinScreen")]
    [InlineData(1, "FailScreen")]
    public void ThirdLapFinishesTheWinnerWithItsScreenAndLaterFinishersAreDefeated(int winner, string screen)
    {
        NewGame(RuntimePlatform.LinuxPlayer, "1");
        var first = Scenes.racers[winner];
        var second = Scenes.racers[1 - winner];
        // After two crossings firstWinner must still be empty, because only the third crossing
        // finishes a racer.
        CrossFinish(first, 2);
        Assert.Equal("", FindObjectOfType<GameManager>().firstWinner);
        CrossFinish(first, 1);
        // The second racer finishes after the winner. Racer 0 winning expects WinScreen and racer
        // 1 winning expects FailScreen, and two frames give the game time to switch screens.
        CrossFinish(second, 3);
        Frames(2);
        Assert.Equal(screen, Scenes.screens.Single(s => s.gameObject.activeSelf).name);
        Assert.False(Scenes.hud.gameObject.activeSelf);
        Assert.Equal(CharacterAnimations.AnimationState.Win, first.GetComponent<CharacterAnimations>().currentState);
        Assert.Equal(CharacterAnimations.AnimationState.Defeated, second.GetComponent<CharacterAnimations>().currentState);
        // The player carries a PlayerController and the AI racers an AIController, so the ?? picks
        // whichever one the racer has and checks that it was switched off.
        Assert.All(new[] { first, second }, racer =>
            Assert.False((racer.GetComponent<PlayerController>() as Behaviour ?? racer.GetComponent<AIController>()).enabled));
    }

    [Fact]
    public void FinishScreenShowsLevelsAndTheFinishingOrder_ExitGoesToTheMenuWithAnAd()
    {
        NewGame(RuntimePlatform.Android, "StartScene");
        SceneManager.LoadScene("1");
        Engine.Frame();
        // Racers finish in the order 2, 0, 3, 1; screens[1] must list their names in that order
        // and show level 1 with 2 as next.
        foreach (var index in new[] { 2, 0, 3, 1 }) CrossFinish(Scenes.racers[index], 3);
        Frames(2);
        var screen = Scenes.screens[1];
        Assert.Equal(("1", "2"), (screen.currentLvl.text, screen.nextLvl.text));
        Assert.Equal(new[] { 2, 0, 3, 1 }.Select(i => Scenes.racers[i].name),
            new[] { screen.nameTxt1, screen.nameTxt2, screen.nameTxt3, screen.nameTxt4 }.Select(t => t.text));
        screen.transform.Find("Exit").GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        Assert.Equal("StartScene", SceneManager.GetActiveScene().name);
        Assert.Contains("Android call: UShowInterstitialAd(1)", log.ToString());
    }

    /// <summary>
    /// Level 1 leads to 2 and level 5 wraps to 1; the same number must also be saved as
    /// CurrentLevel.
    /// </summary>
    [Theory]
    [InlineData("1", 2)]
    [InlineData("5", 1)]
    public void NextLoadsAndSavesTheNextLevelWrappingAfterFive(string level, int next)
    {
        NewGame(RuntimePlatform.LinuxPlayer, level);
        CrossFinish(Scenes.racers[0], 3);
        Engine.Frame();
        Scenes.screens[0].transform.Find("Next").GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        Assert.Equal(next.ToString(), SceneManager.GetActiveScene().name);
        Assert.Equal(next, PlayerPrefs.GetInt("CurrentLevel", 0));
    }

    [Fact]
    public void AdsAreSkippedOffAndroidAndEscapeQuits()
    {
        NewGame(RuntimePlatform.LinuxPlayer, "StartScene");
        // 120 frames is two seconds of game time; with the platform set to LinuxPlayer, no Android
        // call may be logged even after ShowAdvertising.
        Frames(120);
        FindObjectOfType<SDKManager>().ShowAdvertising(ShowAdvertisingCode._CHAPING, "1");
        Assert.DoesNotContain("Android call", log.ToString());
        bool quit = false;
        Application.quitting += () => quit = true;
        // The pressed key only counts on the next frame, so one frame is run before checking that
        // quitting was raised.
        Input.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.True(quit);
    }

    [Fact]
    public void OnAndroidBannersAndInterstitialsShow_ARewardClickBroadcastsItsEvent()
    {
        NewGame(RuntimePlatform.Android, "StartScene");
        // 31 × 60 frames is 31 s of game time, in which exactly two banner calls are expected;
        // Split returns one more piece than there are matches, hence the −1.
        Frames(31 * 60);
        Assert.Equal(2, log.ToString().Split("Android call: UShowBanner()").Length - 1);
        bool rewarded = false;
        Messenger.AddListener(EventTypeCode._eventCodeIndex103, () => rewarded = true);
        var sdk = FindObjectOfType<SDKManager>();
        Assert.Same(sdk, SDKManager.GetInstance());
        // The reward code is passed with id 10, and an onAdClick message carrying that id is
        // expected to broadcast _eventCodeIndex103.
        sdk.ShowAdvertising(ShowAdvertisingCode._CHAPING, "10", "", EventTypeCodeRewardADSCode._eventRewardCodeIndex3);
        Assert.Contains("Android call: UShowInterstitialAd(10)", log.ToString());
        sdk.SendMessage("onAdClick", "10");
        Assert.True(rewarded);
    }

    /// <summary>
    /// A bare Object would be ambiguous between System.Object and UnityEngine.Object, so this
    /// helper names the Unity one.
    /// </summary>
    static T FindObjectOfType<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();
}
