// The game's scenes, built in code as their scene files would be, with each script's public fields
// wired as the Inspector would. Build order: 0 MainMenu, 1 Scene; SelectRobot and LevelSelection
// load by name.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
    public static void Register()
    {
        // Cleared first so that Register can run again at each program start without duplicating
        // scenes. List order is the build index used by Application.LoadLevel.
        Engine.scenes.Clear();
        Engine.scenes.Add(("MainMenu", MainMenu));
        Engine.scenes.Add(("Scene", Level));
        Engine.scenes.Add(("SelectRobot", SelectRobot));
        Engine.scenes.Add(("LevelSelection", LevelSelection));
    }

    /// <summary>
    /// Every object joins Engine.objects through its constructor and starts hidden unless on is
    /// set. A tagged object also gets a Collider, so "hit TAG" has a collider to send.
    /// </summary>
    static GameObject Make(string name, bool on = false, string tag = null)
    {
        var g = new GameObject(name);
        g.SetActive(on);
        if (tag != null)
        {
            g.tag = tag;
            g.AddComponent<Collider>();
        }
        return g;
    }

    /// <summary>
    /// Only the first object may start active, and only when firstOn is set: Many(true, "Pearl",
    /// "Stefani", "Jasper") shows Pearl and hides the other two.
    /// </summary>
    static GameObject[] Many(bool firstOn, params string[] names) =>
        names.Select((n, i) => Make(n, firstOn && i == 0)).ToArray();

    /// <summary>
    /// Both ends are included: Numbered("Level", 1, 15) gives Level1 to Level15, and ("MissionSet",
    /// 0, 9) gives ten names.
    /// </summary>
    static string[] Numbered(string prefix, int first, int last) =>
        Enumerable.Range(first, last - first + 1).Select(i => prefix + i).ToArray();

    static void MainMenu()
    {
        var menu = Make("MainMenuManager", true).AddComponent<mainmenumanager>();
        menu.MainMenu = Make("MainMenu");
        menu.LevelSelection = Make("LevelSelection");
        menu.Loading = Make("Loading");
        menu.CharachterSelection = Make("CharachterSelection");
        menu.CharachterSelectionScene = Make("CharachterSelectionScene");
        menu.MissionPannal = Make("MissionPannal");
        menu.dailychallange = Make("DailyChallange");
        // img and privacy start shown, like the manager itself. The other panels start hidden, so
        // whatever shows them is left to the scripts.
        menu.img = Make("img", true);
        menu.privacy = Make("privacy", true);
        // Each of these groups starts with its first entry shown.
        menu.Players = Many(true, "Pearl", "Stefani", "Jasper");
        menu.Cabs = Many(true, "Cab1", "Cab2", "Cab3");
        menu.Gogglles = Many(true, "Goggle1", "Goggle2");
        menu.SelectionImages = Many(true, "CharachterImage", "CabImage", "GoggleImage");
        menu.Selections = Many(true, "Charachters", "Cabs", "Goggles");
        menu.menuBtns = Make("MenuButtons", true);

        var shop = Make("Shop", true).AddComponent<BuyStefani>();
        shop.Select = Make("SelectStefani");
        shop.BuyText = Make("BuyStefaniText");
        shop.Buy = Make("BuyStefaniButton");
        shop.buyjaspertext = Make("BuyJasperText");
        shop.buyjasperbutton = Make("BuyJasperButton");
        shop.NotEnoughcoins = Make("NotEnoughCoins");

        var missions = Make("MissionManager", true);
        // All ten mission sets start hidden.
        missions.AddComponent<ManageMissionSets>().MissionSets = Many(false, Numbered("MissionSet", 0, 9));
        var banner = missions.AddComponent<showmissionbanner>();
        banner.DailyBanner = Make("DailyBanner");
        banner.Mission = Make("MissionBanner");
        banner.rewardbanner = Make("RewardBanner");
        // This script sits on the hidden DailyChallange panel. StartFresh only starts scripts on
        // active objects, so its Awake and Start wait until the panel is shown.
        menu.dailychallange.AddComponent<ManageDailyChallanges>().dailychallanges = Many(false, Numbered("Challange", 1, 7));

        // A second menu script on its own object, sharing the LevelSelection and MainMenu panels
        // with the manager above.
        var other = Make("mianmenu", true).AddComponent<mianmenu>();
        other.levelpannel = menu.LevelSelection;
        other.mainmenupannel = menu.MainMenu;
    }

    static void SelectRobot()
    {
        var select = Make("selectcharachter", true).AddComponent<selectcharachter>();
        // Only girl and select start shown. jasper and unlocktext start hidden.
        select.girl = Make("girl", true);
        select.jasper = Make("jasper");
        select.select = Make("select", true);
        select.unlocktext = Make("unlocktext");
    }

    static void LevelSelection()
    {
        var manager = Make("LevelSelectionManager", true).AddComponent<LevelSelectionManager>();
        manager.loadingImage = Make("LoadingImage");
        // Each of the fifteen level buttons and fifteen lock buttons carries a Button named like
        // its object. The level buttons start shown and the locks start hidden.
        manager.levelButtons = Numbered("Level", 1, 15).Select(n => Make(n, true).AddComponent<Button>()).ToArray();
        manager.lckedButtons = Numbered("Locked", 1, 15).Select(n => Make(n).AddComponent<Button>()).ToArray();
    }

    static void Level()
    {
        var levels = Make("LevelManager", true).AddComponent<LevelManager>();
        // All fifteen level roots start hidden. In this scene the names Level1 to Level15 belong
        // only to these objects, so Engine.Find returns them.
        levels.Levels = Many(false, Numbered("Level", 1, 15));
        // Fifteen skybox materials, named Skybox1 to Skybox15 in order.
        levels.skyboxes = Numbered("Skybox", 1, 15).Select(n => new Material(n)).ToArray();
        levels.pausepannal = Make("PausePanel");
        levels.FailPanal = Make("FailPanel");
        levels.NotEnoughKeys = Make("NotEnoughKeys");
        levels.loadingpanal = Make("LoadingPanel");
        // The character and goggle objects repeat the menu's names but are new objects in this
        // scene, all hidden at first.
        Make("Characters", true).AddComponent<CharachterSelection>().Players = Many(false, "Pearl", "Stefani", "Jasper");
        Make("Goggles", true).AddComponent<GoggleManager>().Gogglles = Many(false, "Goggle1", "Goggle2");

        // PlayerCube carries the walker and every pickup and obstacle script. "hit" sends
        // OnTriggerEnter to all of them through SendMessage, and each script may react to the tag.
        var runner = Make("PlayerCube", true);
        runner.AddComponent<SplineWalker>();
        var cab = Make("CabPlayer", true);
        cab.AddComponent<Animator>();
        var barrier = runner.AddComponent<Barrier>();
        barrier.Player = cab;
        barrier.PlayerCube = runner;
        // Two hearts, both shown at the start.
        barrier.hearts = new[] { Make("Heart1", true), Make("Heart2", true) };
        barrier.LevelFail = levels.FailPanal;
        // The droplets start hidden.
        runner.AddComponent<Bucket>().waterdroplets = Make("WaterDroplets");

        // The "hand" object is tagged, so it gets a Collider, plus a renderer that starts enabled.
        Make("hand", true, "hand").AddComponent<MeshRenderer>();
        var magnet = runner.AddComponent<Magnet>();
        magnet.player = runner.transform;
        magnet.magneteffect = Make("MagnetEffect");
        magnet.magnetimage = Make("MagnetImage");
        // An AudioSource takes its object's name, so playing it prints "sound MagnetSound".
        magnet.magnetaudio = Make("MagnetSound", true).AddComponent<AudioSource>();

        var board = runner.AddComponent<skateboard>();
        board.CabPlayer = cab;
        board.SkateBoardPlayer = Make("SkateBoardPlayer");
        board.magic = Make("Magic");
        board.SkateBoardImage = Make("SkateBoardImage");
        board.magicsound = Make("MagicSound", true).AddComponent<AudioSource>();

        var end = runner.AddComponent<LevelComplete>();
        end.player = cab;
        end.Endcube = Make("Endcube", true);
        // End cube placed 10 units ahead along z, the runner's direction of travel.
        end.Endcube.transform.position = new Vector3(0, 0, 10);
        end.sidecam = Make("SideCam");
        end.backcam = Make("BackCam");
        end.LevelCompletePannal = Make("LevelCompletePanel");
        end.rain = Make("Rain");
        end.rainimage = Make("RainImage");
        end.watersplash = Make("WaterSplash", true).AddComponent<AudioSource>();

        // Each obstacle gets its tag and a Collider: three barriers, two buckets, two magnets, two
        // skateboards and one End. "hit Barrier" sends Barrier1 first; once it is gone, Barrier2.
        foreach (var (tag, names) in new[] { ("Barrier", Numbered("Barrier", 1, 3)), ("Bucket", Numbered("Bucket", 1, 2)),
            ("Magnet", Numbered("Magnet", 1, 2)), ("SkateBoard", Numbered("SkateBoard", 1, 2)), ("End", new[] { "End" }) })
            foreach (var name in names)
                Make(name, true, tag);
        // The three coins sit 0.5, 0.8 and 2 units from the origin.
        Make("Coin1", true, "coins").transform.position = new Vector3(0.5f, 0, 0);
        Make("Coin2", true, "coins").transform.position = new Vector3(0, 0.8f, 0);
        Make("Coin3", true, "coins").transform.position = new Vector3(2, 0, 0);

        var ride = Make("Achterbahn", true);
        ride.AddComponent<RideAchterbahn>();
        var train = Make("achterbahn_zug1", true);
        // With the train parented to the ride, the train counts as shown only while the ride is
        // too.
        train.transform.parent = ride.transform;
        // The looping clip lasts 3 s of scaled time.
        train.AddComponent<Animation>().clips["fahren_loop"] = 3f;
    }
}
