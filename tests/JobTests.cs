/*
 * Checks the scripts through Host: each test builds a scene, plays half-second frames, and asserts
 * on printed lines, on which objects stay active, and on PlayerPrefs. The constructor empties the
 * scene and the ad flags with Scene.Clear and sends Console output into a StringWriter. Printed
 * returns what was written since its last call and clears the buffer, so each assertion sees only
 * new lines. Scene.Clear does not reset PlayerPrefs or Application.quitting handlers, so those
 * carry over from test to test.
 */
using System;
using System.Linq;
using Ixrotor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The scene and the ad stand-ins are static, so the tests stay in this one class and run one at a time.
public class JobTests
{
    readonly System.IO.StringWriter output = new();

    public JobTests()
    {
        Scene.Clear();
        Console.SetOut(output);
    }

    string[] Printed()
    {
        var lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        output.GetStringBuilder().Clear();
        return lines;
    }

    /// <summary>
    /// Keeps only objects named CubeSpawn, which leaves out the Coin template that Build also gives
    /// a CoinDestroyer.
    /// </summary>
    static GameObject[] Coins() => Object.FindObjectsOfType(typeof(CoinDestroyer)).Cast<Component>()
        .Select(c => c.gameObject).Where(g => g.name == "CubeSpawn").ToArray();

    /// <summary>
    /// This object keeps the default tag Untagged, so passing it to a trigger shows how the trigger
    /// treats anything other than the Player.
    /// </summary>
    static Collider Rock() => new GameObject("Rock").AddComponent<Collider>();

    [Fact]
    public void PluginsSetsUpEveryNetworkOnceAndALaterCopyDestroysItself()
    {
        Host.Build("Race");
        Object.Destroy(GameObject.Find("BackKey"));
        Host.Play(1);
        // This is a second Plugins added after the first frame. The next frame must leave a single
        // one, and the expected output lists each network's ID line only once.
        new GameObject("Plugins").AddComponent<Plugins>();
        Host.Play(1);
        Assert.Single(Object.FindObjectsOfType(typeof(Plugins)));
        Host.PressAdButtons();
        Assert.Equal(new[] { "Admob idadmob-interstitial", "Unity idunity-game", "Heyzap idheyzap-publisher",
            "AdMob shows an interstitial", "Unity Ads shows an ad", "Heyzap shows an interstitial", "StartApp shows an ad" }, Printed());
    }

    [Fact]
    public void AdButtonsShowOnlyLoadedAdsAndLoadTheNext()
    {
        Host.Build("Race");
        // Right after Build no frame has run, so the test expects this first press to print
        // nothing and the second to show only Heyzap and StartApp.
        Host.PressAdButtons();
        Assert.Empty(Printed());
        Host.PressAdButtons();
        Assert.Equal(new[] { "Heyzap shows an interstitial", "StartApp shows an ad" }, Printed());
        Host.Play(1);
        Printed();
        Object.FindObjectOfType<Ads_Demo>().ShowAdmobAdd();
        Object.FindObjectOfType<Ads_Demo>().ShowAdmobAdd();
        Assert.Equal(new[] { "AdMob shows an interstitial", "AdMob shows an interstitial" }, Printed());
    }

    [Fact]
    public void LoadingBannersAreShownAndRemovedPairByPair()
    {
        Plugins_Initilization.Show_Admob_Banner_Large_StartLoading();
        Plugins_Initilization.Show_Admob_Banner_Large_FinalLoading();
        Plugins_Initilization.Remove_Admob_Banner_Large_StartLoading();
        Plugins_Initilization.Remove_Admob_Banner_Large_FinalLoading();
        Assert.Equal("shows LS,shows LS1,shows LF,shows LF1,removes LS,removes LS1,removes LF,removes LF1".Split(','),
            Printed().Select(l => l.Replace("AdMob ", "").Replace("banner ", "")));
    }

    [Fact]
    public void BackKeyShowsTheExitAdThenQuits()
    {
        bool quit = false;
        Application.quitting += () => quit = true;
        Host.Build("Race");
        Host.Play(1);
        Input.Release(KeyCode.Escape);
        Host.Play(1);
        Assert.False(quit);
        Assert.Contains("StartApp shows its exit ad", Printed());
        Input.Release(KeyCode.Escape);
        Host.Play(1);
        Assert.True(quit);
    }

    [Fact]
    public void RaceGoesThroughCheckpointsInNumberOrderThenCompletes()
    {
        Host.Build("Race");
        Host.Play(1);
        GameObject.FindGameObjectWithTag("CheckPoints").SendMessage("OnTriggerEnter", Rock());
        for (int i = 1; i <= 10; i++)
        {
            Host.Play(1);
            var shown = GameObject.FindGameObjectWithTag("CheckPoints");
            Assert.Equal("CP" + i, shown.name);
            // IEEERemainder folds the yaw difference into -180 to 180, so both 270 and -90 degrees
            // pass for CP9.
            Assert.Equal(0, Math.IEEERemainder(GameObject.Find("Arrow").transform.rotation.eulerAngles.y - 30 * i, 360), 3);
            Host.Drive(shown);
        }
        Host.Play(1);
        Assert.Null(GameObject.FindGameObjectWithTag("CheckPoints"));
        Assert.False(GameObject.Find("Car").GetComponent<RCC_CarControllerV3>().canControl);
        Assert.Null(GameObject.Find("LevelComplete"));
        // A coroutine started at time t that waits one second is due at t + 1, which the second of
        // these two half-second frames reaches.
        Host.Play(2);
        Assert.NotNull(GameObject.Find("LevelComplete"));
    }

    [Fact]
    public void FreeModeSpawnsCoinsAtEachPointAndANewSetOnceAllAreGone()
    {
        Host.Build("FreeMode");
        Host.Play(1);
        Assert.NotNull(GameObject.Find("FreeMode"));
        Assert.Equal(new float[] { 0, 1, 2 }, Coins().Select(c => c.transform.position.x));
        foreach (var coin in Coins()) Object.Destroy(coin);
        Host.Play(1);
        Assert.Equal(3, Coins().Length);

        Scene.Clear();
        Host.Build("Race");
        Host.Play(2);
        Assert.Null(GameObject.Find("FreeMode"));
        Assert.Empty(Coins());
    }

    [Fact]
    public void PlayerPicksACoinUpForTenAfterOneSecond()
    {
        Host.Build("FreeMode");
        Host.Play(1);
        var coin = Coins()[0];
        coin.SendMessage("OnTriggerEnter", Rock());
        Host.Play(3);
        // Object's implicit bool stays true while the coin's object is still in the scene, so the
        // Rock did not pick the coin up.
        Assert.True(coin);
        Assert.False(GameObject.Find("CheckPSound").GetComponent<AudioSource>().isPlaying);
        Host.Drive(coin);
        Assert.True(GameObject.Find("CheckPSound").GetComponent<AudioSource>().isPlaying);
        Assert.True(GameObject.Find("PickCoinsText").GetComponent<Animation>().isPlaying);
        Host.Play(1);
        // Half a second after the drive the count is still 0; the test expects 10 only once a full
        // second has passed.
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
        Host.Play(1);
        Assert.Equal(10, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("10", GameObject.Find("PickCoinsText").GetComponent<Text>().text);
        Assert.False(coin);
    }

    [Fact]
    public void DataPackCarriesTheArgumentsAsGiven()
    {
        var (levelStart, players, checkPoints) = (new GameObject[1], new GameObject[2], new Transform[3]);
        // The test expects a single pack holding the very arrays passed in, not copies of them.
        var pack = Assert.Single(new DataClass().doAction(levelStart, players, 4, checkPoints));
        Assert.Same(levelStart, pack.LevelStart);
        Assert.Same(players, pack.Players);
        Assert.Equal(4, pack.PlayerNumber);
        Assert.Same(checkPoints, pack.CheckPoints);
    }
}
