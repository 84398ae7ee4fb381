/*
 * Tests that play the game through Program.Run, one player-facing feature per test. Each test
 * begins with Game.Start or Game.StartLevel, which wipe PlayerPrefs and the static control and
 * daily flags, store the given save, and run the first frame. Tests then read back shown objects,
 * positions, prefs and printed lines. Time moves only through "wait", 0.02 s a frame, so every
 * timing below is a frame count: "wait 2.9" is 145 frames. The tests share static engine state, so
 * they cannot run in parallel.
 */
using UnityEngine;
using Xunit;
using static Game;

/// <summary>One test for each thing the game offers a player, run through the program's own scenes and commands.</summary>
public class JobTests
{
    [Fact]
    public void MenuStartShowsLoadingThenTheMainMenuAfterThreeSeconds()
    {
        // Game.Start has already run one frame, so the menu's Start has printed the banner line.
        Start();
        Assert.True(Said("ad: top-left banner shown"));
        Assert.True(Shown("Loading") && Shown("img") && Shown("privacy"));
        // After 145 more frames the main menu must still be hidden. After 5 more, 3 s in all, it
        // must be shown.
        Run("wait 2.9");
        Assert.False(Shown("MainMenu"));
        Run("wait 0.1");
        Assert.False(Shown("Loading"));
        Assert.True(Shown("MainMenu"));
    }

    [Fact]
    public void ChosenCharacterAndGoggleAppearInTheLevel()
    {
        // The save already owns Stefani and the second goggle, so selecting them needs no
        // purchase.
        Start("BuyStefani=1", "BuyGoogle2=1");
        Run("click MainMenuManager Play", "click MainMenuManager Stefani", "click MainMenuManager GoggleSelection",
            "click MainMenuManager Goggle2");
        Assert.True(Shown("Stefani") && Shown("GoggleImage") && Shown("Goggles"));
        Assert.False(Shown("Pearl") || Shown("CharachterImage") || Shown("Charachters"));
        Run("click MainMenuManager SelectCharachter");
        Assert.True(Shown("LevelSelection"));
        Assert.False(Shown("CharachterSelection"));
        // The click only sets the pending scene; the frame that follows loads it.
        Run("click MainMenuManager SelectLevel 1", "wait 0.02");
        Assert.True(Shown("Stefani") && Shown("Goggle2"));
        Assert.False(Shown("Pearl") || Shown("Goggle1"));
    }

    [Fact]
    public void ShopSellsStefaniForAThousandCoins()
    {
        // With 1500 coins saved and 500 left afterwards, the purchase costs 1000.
        Start("coins=1500");
        Run("wait 0.02");
        Assert.True(Shown("BuyStefaniButton"));
        Run("click Shop BuyStefaniCharachter", "wait 0.02");
        Assert.Equal(1, Pref("BuyStefani"));
        Assert.Equal(500, Pref("coins"));
        Assert.True(Shown("SelectStefani"));
        Assert.False(Shown("BuyStefaniButton") || Shown("BuyStefaniText") || Shown("NotEnoughCoins"));
    }

    [Fact]
    public void SelectLevelLoadsThatLevel()
    {
        // These start non-zero so that the level load can be seen to reset them to 0.
        Start("currentcoin=7", "currentbottle=2");
        Run("click MainMenuManager SelectLevel 3");
        Assert.True(Shown("Loading"));
        // Both ad lines must be printed in this order, one right after the other.
        Assert.True(Said("ad: top-left banner removed\nad: interstitial shown"));
        Run("wait 0.02");
        Assert.Equal("Scene", Engine.scene);
        Assert.True(Shown("Level3") && Shown("Pearl") && Shown("Goggle1"));
        Assert.False(Shown("Level2"));
        Assert.Equal("Skybox3", RenderSettings.skybox.name);
        Assert.Equal(0, Pref("currentcoin") + Pref("currentbottle"));
        // The product checks that time scale and volume are both back to 1 after loading.
        Assert.Equal(1f, Time.timeScale * AudioListener.volume);
    }

    [Fact]
    public void PauseResumeRestartHomeAndNext()
    {
        StartLevel(3);
        Run("click LevelManager Pause", "wait 1");
        var paused = Position("PlayerCube").z;
        // Both values are non-negative, so a sum of 0 means pause set both to 0.
        Assert.Equal(0f, Time.timeScale + AudioListener.volume);
        Assert.True(Shown("PausePanel"));
        Run("wait 1");
        // At time scale 0 no FixedUpdate runs and Update gets a deltaTime of 0, so the walker does
        // not move.
        Assert.Equal(paused, Position("PlayerCube").z);
        Run("click LevelManager Resume", "wait 1");
        Assert.Equal(1f, Time.timeScale * AudioListener.volume);
        Assert.False(Shown("PausePanel"));
        // One second at speed 1 is 50 frames of 0.02 units, about 1 unit of z.
        Assert.True(Position("PlayerCube").z > paused + 0.9f);
        // Restart rebuilds the scene, so the heart and barrier lost to the hit are back.
        Run("hit Barrier", "click LevelManager Restart", "wait 0.02");
        Assert.True(Shown("Level3") && Shown("Heart1") && Shown("Barrier1"));
        Run("click LevelManager Next", "wait 0.02");
        Assert.True(Shown("Level4"));
        Run("click LevelManager Home", "wait 0.02");
        Assert.Equal("MainMenu", Engine.scene);
    }

    [Fact]
    public void FirstBarrierHitHurtsForTwoSeconds()
    {
        StartLevel(1);
        choosecontrol.tilt = true;
        Run("hit Barrier");
        Assert.False(Shown("Heart1") || choosecontrol.tilt);
        // Destroy removed the barrier from the scene list, so Find gives null.
        Assert.Null(Engine.Find("Barrier1"));
        Assert.True(Shown("Heart2"));
        Assert.True(Engine.Find("CabPlayer").GetComponent<Animator>().flags["hurt"]);
        var stopped = Position("PlayerCube").z;
        // 99 frames, still short of 2 s, so the runner is still stopped and tilt still off.
        Run("wait 1.98");
        Assert.Equal(stopped, Position("PlayerCube").z);
        Assert.False(choosecontrol.tilt);
        // Frame 100 ends the hurt; the next 50 frames move the runner about 1 unit.
        Run("wait 0.02", "wait 1");
        Assert.True(choosecontrol.tilt);
        Assert.False(Engine.Find("CabPlayer").GetComponent<Animator>().flags["hurt"]);
        Assert.True(Position("PlayerCube").z > stopped + 0.9f);
        Assert.False(Shown("FailPanel"));
    }

    [Fact]
    public void SaveMeSpendsAKeyAndRunsOn()
    {
        // With two hearts, two barrier hits bring up the fail panel. SaveMe must take 1 from keys
        // and currentkeys.
        StartLevel(1, "keys=2", "currentkeys=1");
        Run("hit Barrier", "hit Barrier");
        Assert.True(Shown("FailPanel"));
        Run("click LevelManager SaveMe");
        Assert.False(Shown("FailPanel"));
        Assert.Equal(1, Pref("keys"));
        Assert.Equal(0, Pref("currentkeys"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void MagnetPullsNearCoinsForTenSecondsAndLeavesAFartherOne()
    {
        StartLevel(1);
        Run("hit Magnet");
        Assert.True(Said("sound MagnetSound"));
        Assert.False(Shown("Magnet1"));
        Assert.True(Shown("MagnetEffect") && Engine.Find("hand").GetComponent<MeshRenderer>().enabled);
        Assert.Equal(1, Pref("Magnet"));
        Run("wait 0.1");
        Assert.True(Shown("MagnetImage"));
        // Coins within reach close in at 4 units a second: after 0.1 s, Coin1's x goes from 0.5 to
        // 0.1 and Coin2's y from 0.8 to 0.4. Coin3, 2 units away, stays put.
        Assert.Equal(0.5f - 4 * 0.1f, Position("Coin1").x, 3);
        Assert.Equal(0.8f - 4 * 0.1f, Position("Coin2").y, 3);
        Assert.Equal(new Vector3(2, 0, 0), Position("Coin3"));
        // 0.1 + 9.9 makes 10 s from the pickup, when the magnet's effect, image and hand must all
        // be off.
        Run("wait 9.9");
        Assert.False(Shown("MagnetEffect") || Shown("MagnetImage") || Engine.Find("hand").GetComponent<MeshRenderer>().enabled);
    }

    [Fact]
    public void SkateboardRideLastsTenSeconds()
    {
        StartLevel(1);
        Run("hit SkateBoard");
        Assert.False(Shown("SkateBoard1") || Shown("CabPlayer") || Shown("SkateBoardPlayer"));
        Assert.True(Shown("Magic") && Shown("SkateBoardImage"));
        Assert.Equal(1, Pref("SkateBoard"));
        // After 35 frames the board rider is shown and the magic effect gone.
        Run("wait 0.7");
        Assert.True(Shown("SkateBoardPlayer"));
        Assert.False(Shown("Magic"));
        Run("wait 10");
        Assert.False(Shown("SkateBoardPlayer") || Shown("CabPlayer") || Shown("SkateBoardImage"));
        // The cab comes back 0.7 s after the 10 s ride ends.
        Run("wait 0.7");
        Assert.True(Shown("CabPlayer"));
    }

    [Fact]
    public void BucketShowsDropletsForTwoSeconds()
    {
        StartLevel(1);
        Run("hit Bucket");
        Assert.False(Shown("Bucket1"));
        Assert.True(Shown("WaterDroplets"));
        // 99 frames in, the droplets still show; at frame 100, exactly 2 s, they are gone.
        Run("wait 1.98");
        Assert.True(Shown("WaterDroplets"));
        Run("wait 0.02");
        Assert.False(Shown("WaterDroplets"));
    }

    [Fact]
    public void LevelCompleteDropsThePlayerAndShowsThePanelAtFiveSeconds()
    {
        StartLevel(4);
        choosecontrol.touch = true;
        Run("hit End");
        Assert.False(choosecontrol.touch);
        Assert.Equal(4, Pref("unlockstatus"));
        Assert.True(Engine.Find("CabPlayer").GetComponent<Animator>().flags["fall"]);
        Run("wait 1");
        // CabPlayer starts at z 0 and is expected at 1.5 after 1 s.
        Assert.Equal(1.5f, Position("CabPlayer").z, 3);
        // The checks fall at 3.2 s, 4.4 s, 5.0 s and 6.0 s from the hit: rain at 3.2 s, rain image
        // by 4.4 s, panel between 4.4 s and 5.0 s.
        Run("wait 2.2");
        Assert.True(Shown("Rain") && Said("sound WaterSplash"));
        Assert.False(Shown("RainImage"));
        Run("wait 1.2");
        Assert.True(Shown("RainImage"));
        Assert.False(Shown("LevelCompletePanel"));
        Run("wait 0.6");
        Assert.True(Shown("LevelCompletePanel") && Said("ad: level complete or pause ad shown"));
        Run("wait 1");
        Assert.Equal(7.5f, Position("CabPlayer").z, 3);
        // A saved unlockstatus of 9, above level 2, must not be lowered by finishing level 2.
        StartLevel(2, "unlockstatus=9");
        Run("hit End");
        Assert.Equal(9, Pref("unlockstatus"));
    }

    [Fact]
    public void MissionsChainInOneStartAndShowTheirBanners()
    {
        // This save meets two missions in one start: coins rise from 250 to 750 and bottles from 2
        // to 4.
        Start("coins=250", "bottle=2", "Magnet=4", "SkateBoard=2");
        Assert.Equal(2, Pref("missioncompleted"));
        Assert.Equal(750, Pref("coins"));
        Assert.Equal(4, Pref("bottle"));
        Assert.True(Shown("MissionSet2") && Shown("MissionBanner"));
        Run("wait 2");
        Assert.True(Shown("RewardBanner"));
        Assert.False(Shown("MissionBanner"));
        Run("wait 2");
        Assert.False(Shown("RewardBanner"));
        Run("click MainMenuManager Missions");
        Assert.True(Shown("MissionPannal"));
        Run("click MainMenuManager BackFromMissions");
        Assert.False(Shown("MissionPannal"));
        Assert.True(Shown("MainMenu"));
    }

    [Fact]
    public void DailyChallengePanelAndBanner()
    {
        Start();
        Run("click MainMenuManager DailyChallange", "wait 0.02");
        Assert.True(Shown("DailyChallange") && Shown("Challange1"));
        Run("click MainMenuManager backfromdailychallange");
        Assert.False(Shown("DailyChallange"));
        Assert.True(Shown("MainMenu"));
        // The flag is set directly. One frame must show the banner and clear the flag back to 0.
        dailychallangecomplete.daily = 1;
        Run("wait 0.02");
        Assert.True(Shown("DailyBanner"));
        Assert.Equal(0, dailychallangecomplete.daily);
        Run("wait 2");
        Assert.True(Shown("RewardBanner"));
        Assert.False(Shown("DailyBanner"));
    }

    [Fact]
    public void OtherMenuPathWalksItsScenes()
    {
        Start();
        // Both buttons print the URL they would open.
        Run("click mianmenu RateUS", "click mianmenu More");
        Assert.True(Said("open URL https://play.google.com/store/apps/details?id=com.example.runnergame"));
        Assert.True(Said("open URL https://play.google.com/store/apps/developer?id=ExampleStudio"));
        // Each click sets a pending scene, and the following one-frame wait loads it.
        Run("click mianmenu Play", "wait 0.02");
        Assert.Equal("SelectRobot", Engine.scene);
        Run("click selectcharachter Select", "wait 0.02");
        Assert.Equal(1, Pref("player"));
        Assert.Equal("LevelSelection", Engine.scene);
        Run("click LevelSelectionManager Back", "wait 0.02");
        Assert.Equal("SelectRobot", Engine.scene);
        Run("click selectcharachter Back", "wait 0.02");
        Assert.Equal("MainMenu", Engine.scene);
    }

    [Fact]
    public void RollerCoasterClipRestartsWhenItStops()
    {
        StartLevel(1);
        var train = Engine.Find("achterbahn_zug1").GetComponent<Animation>();
        Assert.True(train.IsPlaying("fahren_loop"));
        // 152 frames, past the 3 s clip, so it only still plays if it was started again.
        Run("wait 3.04");
        Assert.True(train.IsPlaying("fahren_loop"));
    }
}
