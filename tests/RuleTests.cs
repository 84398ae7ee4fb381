/*
 * Checks game rules by seeding saved values with Start or StartLevel, driving clicks, collisions
 * and waits through Run, then reading back shown objects, saved prefs, logged lines, the scene and
 * Time.timeScale. Each test covers one branch: a saved flag, a threshold just missed, a locked
 * pick, a failed purchase, or a timed load.
 */
using UnityEngine;
using Xunit;
using static Game;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests
{
    [Fact]
    public void MenuNoticesFollowTheirSavedFlags()
    {
        // The saved PrivacyPolicy flag hides the privacy notice. DIS set to 1 keeps the image
        // hidden across Program.Start, and dison brings it back.
        Start("PrivacyPolicy=1");
        Assert.False(Shown("privacy"));
        Run("click MainMenuManager disoff");
        Assert.Equal(1, Pref("DIS"));
        Program.Start();
        Assert.False(Shown("img"));
        Run("click MainMenuManager dison", "click MainMenuManager policy");
        Assert.True(Shown("img"));
        Assert.True(Said("open URL https://studio.example/privacy-policy.html"));
    }

    [Fact]
    public void MissionGoalJustMissedGrantsNothing()
    {
        // Coins must stay at 249 and missioncompleted at 0, so nothing was paid out and the first
        // mission set stays up.
        Start("coins=249", "bottle=2", "Magnet=1");
        Run("wait 0.02");
        Assert.Equal(0, Pref("missioncompleted"));
        Assert.Equal(249, Pref("coins"));
        Assert.True(Shown("MissionSet0"));
        Assert.False(Shown("MissionBanner") || Shown("MissionSet1"));
    }

    [Fact]
    public void LockedPicksFallBackToTheFirst()
    {
        // Only Stefani is bought, so picking Jasper and Cab2 resets both indices to 0 and the
        // level loads Pearl.
        Start("BuyStefani=1");
        Run("click MainMenuManager Play", "click MainMenuManager Jasper", "click MainMenuManager Cab2",
            "click MainMenuManager SelectCharachter");
        Assert.Equal(0, mainmenumanager.charachternum);
        Assert.Equal(0, mainmenumanager.cabnum);
        Run("click MainMenuManager SelectLevel 1", "wait 0.02");
        Assert.True(Shown("Pearl"));
        Assert.False(Shown("Jasper"));
    }

    [Fact]
    public void BuyingWithTooFewCoinsSpendsNothing()
    {
        // With 999 coins the Stefani purchase shows NotEnoughCoins, keeps its buy button, and
        // leaves coins and the BuyStefani flag unchanged.
        Start("coins=999");
        Run("click Shop BuyStefaniCharachter", "wait 0.02");
        Assert.True(Shown("NotEnoughCoins") && Shown("BuyStefaniButton"));
        Assert.Equal(999, Pref("coins"));
        Assert.Equal(0, Pref("BuyStefani"));
    }

    [Fact]
    public void SaveMeWithoutKeysShowsNotEnoughKeys()
    {
        // SaveMe without keys adds NotEnoughKeys over the fail panel while the game stays paused.
        // The back button hides only that notice.
        StartLevel(1);
        Run("hit Barrier", "hit Barrier", "click LevelManager SaveMe");
        Assert.True(Shown("NotEnoughKeys") && Shown("FailPanel"));
        Assert.Equal(0f, Time.timeScale);
        Run("click LevelManager BackFromNotEnoughCoins");
        Assert.False(Shown("NotEnoughKeys"));
    }

    [Fact]
    public void SecondBarrierHitFailsTheLevel()
    {
        StartLevel(1);
        Run("hit Barrier", "hit Barrier");
        Assert.False(Shown("Heart2"));
        Assert.True(Shown("FailPanel"));
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Said("ad: level complete or pause ad shown"));
    }

    [Fact]
    public void BarrierHitWhileRidingEndsTheRideWithoutAnAd()
    {
        StartLevel(1);
        // A hit while riding hides Heart1 and the board without failing. The next hit fails the
        // level with no ad line logged.
        Run("hit SkateBoard", "wait 1", "hit Barrier", "wait 0.02");
        Assert.False(Shown("Heart1") || Shown("SkateBoardPlayer") || Shown("FailPanel"));
        Run("hit Barrier");
        Assert.True(Shown("FailPanel"));
        Assert.False(Shown("Heart2"));
        Assert.False(Said("ad: level complete or pause ad shown"));
    }

    [Fact]
    public void NextAfterTheLastLevelGoesToTheMainMenu()
    {
        // Next on level 15 returns to MainMenu and keeps levelnum at 15.
        StartLevel(15);
        Run("click LevelManager Next", "wait 0.02");
        Assert.Equal("MainMenu", Engine.scene);
        Assert.Equal(15, mainmenumanager.levelnum);
    }

    [Fact]
    public void SelectRobotUnlocksJasperFromAThousandCoins()
    {
        Start("coins=999");
        // At 999 coins Jasper shows unlocktext. After coins are set to 1000, stepping back twice
        // reaches Jasper again, now selectable, and selecting saves player 2.
        Run("click mianmenu Play", "wait 0.02", "click selectcharachter next");
        Assert.True(Shown("jasper") && Shown("unlocktext"));
        Assert.False(Shown("select"));
        PlayerPrefs.SetInt("coins", 1000);
        Run("click selectcharachter prev", "click selectcharachter prev");
        Assert.True(Shown("jasper") && Shown("select"));
        Assert.False(Shown("unlocktext"));
        Run("click selectcharachter Select");
        Assert.Equal(2, Pref("player"));
    }

    [Fact]
    public void LevelButtonLoadsItsLevelFourSecondsLater()
    {
        Start();
        Run("click mianmenu Play", "wait 0.02", "click selectcharachter Select", "wait 0.02",
            "click LevelSelectionManager SelectLevel 7");
        Assert.True(Shown("LoadingImage"));
        // At 3.98 s the scene is still LevelSelection, and 0.02 s later Level7 is loaded.
        Run("wait 3.98");
        Assert.Equal("LevelSelection", Engine.scene);
        Run("wait 0.02");
        Assert.Equal("Scene", Engine.scene);
        Assert.True(Shown("Level7"));
    }
}
