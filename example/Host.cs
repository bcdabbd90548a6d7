// Plays Unity's part for one play session on the engine stand-in of stubs/: builds the scene that the
// scripts in src/ expect, plays frames, presses the ad buttons, drives the car and presses the back key.
using System;
using Ixrotor;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static void Build(string mode)
    {
        // Build plays no frame, so no script has run Awake or Start when it returns; scripts that
        // read Mode there already see the chosen value.
        PlayerPrefs.SetString("Mode", mode);
        var plugins = new GameObject("Plugins").AddComponent<Plugins>();
        plugins.Admob_Banner_ID = "admob-banner";
        plugins.Admob_ID = "admob-interstitial";
        plugins.Unity_ID = "unity-game";
        plugins.Heyzap_ID = "heyzap-publisher";
        new GameObject("BackKey").AddComponent<StartAppBackPlugin>();
        new GameObject("AdButtons").AddComponent<Ads_Demo>();
        // CheckPoint.OnTriggerEnter compares the collider's tag, which reads its GameObject's tag.
        // Only this Player-tagged car advances the race; a collider on an untagged object does
        // not.
        var car = new GameObject("Car") { tag = "Player" };
        car.AddComponent<Collider>();
        new GameObject("Camera").AddComponent<RCC_Camera>().playerCar = car.AddComponent<RCC_CarControllerV3>();
        var levelComplete = new GameObject("LevelComplete");
        // GameObject.Find searches active objects only, so it returns null for this object until
        // GameManager.GameCompleted calls SetActive(true). Main's level-complete line depends on
        // this.
        levelComplete.SetActive(false);
        new GameObject("GameManager").AddComponent<GameManager>().LevelComplete = levelComplete;
        // Made last to first, CPn at n * 30 degrees round the arrow.
        for (int i = 10; i > 0; i--)
        {
            var checkPoint = new GameObject("CP" + i) { tag = "CheckPoints" };
            checkPoint.AddComponent<CheckPoint>();
            // For CP3 the angle is pi/2, which gives (1, 0, about 0). Seen from the origin,
            // atan2(1, 0) puts that point at a yaw of 90 degrees.
            checkPoint.transform.position = new Vector3((float)Math.Sin(i * Math.PI / 6), 0, (float)Math.Cos(i * Math.PI / 6));
        }
        new GameObject("Arrow").AddComponent<ArrowController>();
        var coins = new GameObject("CoinGenerator").AddComponent<CoinGenerator>();
        coins.FreeMode = new GameObject("FreeMode");
        coins.ObjToSpawn = new GameObject("Coin");
        coins.ObjToSpawn.AddComponent<CoinDestroyer>();
        coins.ObjSpawnPos = new Transform[3];
        // The spawn points end up at x = 0, 1 and 2, with z = 2. The parenthesised assignment
        // stores each Transform in the array, then sets its position.
        for (int i = 0; i < 3; i++)
            (coins.ObjSpawnPos[i] = new GameObject("CoinSpawn").transform).position = new Vector3(i, 0, 2);
        var text = new GameObject("PickCoinsText");
        text.AddComponent<Text>();
        text.AddComponent<Animation>();
        new GameObject("CheckPSound").AddComponent<AudioSource>();
    }

    // The car drives into the target: the target's trigger gets the car's collider.
    public static void Drive(GameObject target) => target.SendMessage("OnTriggerEnter", GameObject.Find("Car").GetComponent<Collider>());

    /// <summary>
    /// Each frame adds half a second to scene time, so Play(2) is one second of game time.
    /// </summary>
    public static void Play(int frames)
    {
        for (int i = 0; i < frames; i++) Scene.Frame(0.5f);
    }

    public static void PressAdButtons()
    {
        var buttons = UnityEngine.Object.FindObjectOfType<Ads_Demo>();
        buttons.ShowAdmobAdd();
        buttons.ShowUnityAdd();
        buttons.ShowHeyzapAdd();
        buttons.ShowStartAppAdd();
    }

    static void Main(string[] args)
    {
        // Only an exact first argument of FreeMode selects free mode; no argument, or any other
        // value, plays a race.
        bool free = args.Length > 0 && args[0] == "FreeMode";
        Plugins_Initilization.Show_Admob_Banner_Large_StartLoading();
        Build(free ? "FreeMode" : "Race");
        Plugins_Initilization.Remove_Admob_Banner_Large_StartLoading();
        Play(2);
        PressAdButtons();
        for (int i = 0; i < 10; i++)
        {
            // Both lookups return the first active match in creation order, or null when none is
            // active.
            var target = free ? GameObject.Find("CubeSpawn") : GameObject.FindGameObjectWithTag("CheckPoints");
            Drive(target);
            Play(3);
            Console.WriteLine(free ? $"Coin picked: Coins {PlayerPrefs.GetInt("Coins")}, text {GameObject.Find("PickCoinsText").GetComponent<Text>().text}"
                : $"Passed {target.name}: arrow at {GameObject.Find("Arrow").transform.rotation.eulerAngles.y:0} degrees, showing {GameObject.FindGameObjectWithTag("CheckPoints")?.name ?? "none"}");
        }
        Console.WriteLine($"Car control: {GameObject.Find("Car").GetComponent<RCC_CarControllerV3>().canControl}; level complete: {GameObject.Find("LevelComplete") != null}");
        Plugins_Initilization.Show_Admob_Banner_Large_FinalLoading();
        Plugins_Initilization.Remove_Admob_Banner_Large_FinalLoading();
        bool quit = false;
        Application.quitting += () => quit = true;
        while (!quit)
        {
            // Frame clears the released key at its end, so Escape must be pressed again before
            // every frame. The loop ends only when something calls Application.Quit, which raises
            // quitting.
            Input.Release(KeyCode.Escape);
            Play(1);
        }
        Console.WriteLine("The game quit");
    }
}
