/*
 * Checks the mission scene. Each test opens a level through Scene.Open, which resets saved state
 * and builds the scene, then steps frames, sets shared values or sends host commands, and reads
 * objects, Parameters, PlayerPrefs and the printed output. The level's scripts start on the first
 * frame after Open, so presets go between Open and that frame. Frames last 1/30 s, so wait 0.04 is
 * one frame.
 */
using UnityEngine;
using Xunit;

public class MissionTests : Scene {

    /// <summary>
    /// This is the TimerScript that Build added to the TimerObject object.
    /// </summary>
    static TimerScript Timer { get { return Find("TimerObject").GetComponent<TimerScript>(); } }

    static void AssertAt(string name, float x, float y, float z) {
        Assert.Equal(new[] { x, y, z }, new[] { At(name).x, At(name).y, At(name).z });
    }

    // Level 1 started, with every target dead: the objective chain is open.
    void Cleared(int level = 1, string scene = "Level") {
        Open(scene, level);
        // This frame starts the scene's scripts, so TotalTerrorists holds the level's count before
        // it is copied into the kills.
        Frames(1);
        Parameters.Variables.TerroristsKilled = Parameters.Variables.TotalTerrorists;
        Frames(1);
    }

    [Fact]
    public void StartAppliesTheLevelAndClearsTheBannersAfterTenSeconds() {
        Open("Level");
        // These are set after Open resets them but before the scripts start, so Start sees the
        // bought weapon and sound on.
        PlayerPrefs.SetInt("Bazuuka", 1);
        Parameters.Variables.Sound = true;
        Frames(1);
        Assert.Equal(5, Parameters.Variables.TotalTerrorists);
        // Level 1 sets 100 s, and the timer has already ticked once: 100 - 1/30 ≈ 99.97.
        Assert.InRange(Timer.Timing, 99.9f, 100);
        Assert.True(Parameters.Variables.IsReady);
        // The marker sits 0.34 above the objective Point at (10, 0, 10), and the map marker at
        // height 115.
        AssertAt("Marker", 10, 0.34f, 10);
        AssertAt("MapMarker", 10, 115, 10);
        Assert.True(Active("WeaponChangeButton"));
        Assert.True(Find("Level").audio.isPlaying);
        Assert.True(Active("StartingInstructions"));
        // 303 frames at 1/30 s make 10.1 s, just past the banners' ten seconds.
        Frames(303);
        Assert.False(Active("StartingInstructions"));
        Assert.False(Active("BackGround"));
    }

    [Fact]
    public void HudShowsTimersHealthKillsAndArrowsAndTheTimerStopsAtZero() {
        Open("Level");
        Frames(1);
        // 125.7 s loses 2/30 over two frames and is still 125 whole seconds, which is 2 minutes
        // and 5 seconds, hence 02:05.
        Timer.Timing = 125.7f;
        Parameters.Variables.PlayerHealth = 200;
        Parameters.Variables.TerroristsKilled = 2;
        Frames(2);
        Assert.Equal("02:05", Text("SoldierTimer"));
        Assert.Equal("02:05", Text("CarTimer"));
        Assert.Equal(200, Find("Healthbar").GetComponent<UnityEngine.UI.Slider>().value);
        Assert.Equal("Kills : 2/5", Text("Score"));
        // The arrow sits at the origin, so facing (10, 0.34, 10) gives forward.x = 10/√200.1156 ≈
        // 0.7069, compared to four places.
        Assert.Equal(10 / Vector3.Distance(new Vector3(10, 0.34f, 10), new Vector3()), Find("Arrow").transform.forward.x, 4);
        Assert.Equal(Find("Arrow").transform.forward.z, Find("CarArrow").transform.forward.z);
        Timer.Timing = 1;
        // One five-second frame takes 1 to -4, which the timer clamps to 0.
        Engine.Frame(5);
        Assert.Equal(0, Timer.Timing);
    }

    [Fact]
    public void ObjectiveMovesToTheCarThenCarPointThenTheFinish() {
        Cleared();
        // With every target dead, the marker goes to the enemy car at (20, 0, 0).
        AssertAt("Marker", 20, 0.34f, 0);
        AssertAt("MapMarker", 20, 115, 0);
        Assert.True(Active("DestroyVehicle"));
        // Clearing SetCarPointer moves the marker to CarPoint (0, 0, 20); sitting in the car then
        // moves it to the finish (30, 0, 30).
        Run("set SetCarPointer false");
        Frames(2);
        AssertAt("Marker", 0, 0.34f, 20);
        Assert.True(Active("EscapeInstructions"));
        Run("set seatedincar true");
        Frames(1);
        AssertAt("Marker", 30, 0.34f, 30);
    }

    [Fact]
    public void WinPaysOnceUnlocksTheNextLevelAndCountsTheTallyUp() {
        Cleared();
        Parameters.Variables.coins = 100;
        Parameters.Variables.Sound = true;
        // 37.9 s, less one frame, leaves 37 whole seconds for the time award.
        Timer.Timing = 37.9f;
        Frames(1);
        Run("move Player 30 0 30");
        // The jump makes the player's speed high on the first frame; the second frame sees the
        // player still and completes the mission.
        Frames(2);
        Assert.Equal(0.001f, Time.timeScale);
        Assert.True(Active("MissionComplete"));
        Assert.Equal(1, Count("clip: LevelComplete"));
        // Starting 100, plus 50 for each of 5 kills, plus 10 for each of 37 seconds, gives 720,
        // paid once and saved at once.
        Assert.Equal(100 + 5 * 50 + 37 * 10, Parameters.Variables.coins);
        Assert.Equal(720, PlayerPrefs.GetInt("coins"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
        // 300 frames let the tally finish. The balance stays 720, the panel shows the 620 earned,
        // and the kill and time counts end at 0.
        Frames(300);
        Assert.Equal(720, Parameters.Variables.coins);
        Assert.Equal("Coins : 620", Text("GameCompleteScore"));
        Assert.Equal("Kills : 0", Text("GameCompleteKills"));
        Assert.Equal("Time : 0", Text("GameCompleteTimee"));
        Assert.Equal(1, Count("Leadbolt"));
    }

    [Fact]
    public void LevelTwentyUnlocksNothing() {
        Open("Level20", 20);
        // This is preset so that a single kill clears the targets.
        Parameters.Variables.TotalTerrorists = 1;
        Frames(1);
        Run("set TerroristsKilled 1", "move Player 30 0 30");
        Frames(2);
        Assert.True(Active("MissionComplete"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level21"));
    }

    [Fact]
    public void RateUsLevelShowsTheRatePanelUntilItIsCleared() {
        // Level 2 has RateUs on, so the rate panel comes first and nothing is paid until RateUs is
        // cleared.
        Cleared(2, "Level2");
        Run("move Player 30 0 30");
        Frames(2);
        Assert.True(Active("Rateus"));
        Assert.False(Active("MissionComplete"));
        Assert.Equal(0, Parameters.Variables.coins);
        Run("set RateUs false");
        Frames(1);
        Assert.True(Active("MissionComplete"));
        Assert.False(Active("Rateus"));
        Assert.True(Parameters.Variables.coins > 400);
    }

    [Fact]
    public void DeathFailsOnceWithTheFailTallyAtTenAKill() {
        Open("Level");
        Parameters.Variables.Sound = true;
        Frames(1);
        // The fail tally pays 10 per kill and 10 per whole second left; those seconds are read
        // before the death frame.
        Run("set TerroristsKilled 3");
        Frames(1);
        int secondsLeft = (int)Timer.Timing;
        Run("set PlayerHealth 0");
        Frames(1);
        Assert.True(Active("GameOver"));
        Assert.False(Active("TimerObject"));
        Assert.Equal(0.001f, Time.timeScale);
        // 400 frames let the fail tally finish; the fail clip and the Leadbolt load each come
        // once.
        Frames(400);
        Assert.Equal(3 * 10 + secondsLeft * 10, Parameters.Variables.coins);
        Assert.Equal(Parameters.Variables.coins, PlayerPrefs.GetInt("coins"));
        Assert.Equal("Coins : " + (3 * 10 + secondsLeft * 10), Text("GameOverScore"));
        Assert.Equal(1, Count("clip: LevelFail"));
        Assert.Equal(1, Count("Leadbolt"));
    }

    [Fact]
    public void TimeOutFailsWithTheKillsAwardOnly() {
        Open("Level");
        Frames(1);
        // wait 101 is 3030 frames, past the 100 s limit. With no time left only the kills pay: 2 ×
        // 10 = 20.
        Run("set TerroristsKilled 2", "wait 101");
        Assert.True(Active("GameOver"));
        Assert.Equal(20, Parameters.Variables.coins);
        Assert.Equal("Coins : 20", Text("GameOverScore"));
    }

    [Fact]
    public void AdOrderIsHeyzapFirstOnAWinAndChartboostFirstOnAFail() {
        Cleared();
        HZInterstitialAd.AdAvailable = true;
        ChartboostSDK.CBExternal.AdAvailable = true;
        Run("move Player 30 0 30");
        // A win with both networks ready shows Heyzap only.
        Frames(3);
        Assert.Equal(1, Count("Heyzap: show"));
        Assert.Equal(0, Count("Chartboost: show"));

        // Open reuses this test's Output writer, so the counts below add to those above. A fail
        // with both networks ready shows Chartboost and leaves Heyzap at one.
        Open("Level");
        HZInterstitialAd.AdAvailable = true;
        ChartboostSDK.CBExternal.AdAvailable = true;
        Run("wait 0.1", "set PlayerHealth 0", "wait 1");
        Assert.Equal(1, Count("Chartboost: show"));
        Assert.Equal(1, Count("Heyzap: show"));

        Open("Level");
        HZInterstitialAd.AdAvailable = true;
        // A fail with only Heyzap ready shows Heyzap, its second showing.
        Run("wait 0.1", "set PlayerHealth 0", "wait 1");
        Assert.Equal(2, Count("Heyzap: show"));
    }

    [Fact]
    public void FinishCountsOnlyOnceThePlayerStandsStill() {
        Cleared();
        // Each wait 0.04 is a single frame right after a move, so the player is never still.
        Run("move Player 20 0 20", "wait 0.04", "move Player 30 0 30", "wait 0.04");
        Assert.False(Active("MissionComplete"));
        // 30 frames standing on the finish complete the mission.
        Run("wait 1");
        Assert.True(Active("MissionComplete"));
    }

    [Fact]
    public void HealthWarningsShowBelow150ThenBelow50() {
        Open("Level");
        Run("wait 0.1", "set PlayerHealth 140", "wait 0.04");
        Assert.True(Active("HealthInsctructions"));
        Assert.False(Active("HealthCritical"));
        Run("set PlayerHealth 40", "wait 0.04");
        Assert.True(Active("HealthCritical"));
        Assert.False(Active("HealthInsctructions"));
    }

    [Fact]
    public void EscapeLeavesOnlyAClearedOrFailedMission() {
        Open("Level");
        // Escape during a running mission is ignored.
        Run("wait 0.1", "key Escape", "wait 0.1");
        Assert.Equal("Level", Application.loadedLevelName);
        Cleared();
        Run("key Escape", "wait 0.1");
        Assert.Equal("LevelSelectionScene", Application.loadedLevelName);
        Open("Level");
        // After a clear or a death, Escape loads the selection scene.
        Run("wait 0.1", "set PlayerHealth 0", "key Escape", "wait 0.1");
        Assert.Equal("LevelSelectionScene", Application.loadedLevelName);
    }

    [Fact]
    public void FreeRoamHasNoTimerMarkerOrFail() {
        // Level 21 sets no targets and no timer, hides the markers and arrow, and ignores zero
        // health, so timeScale stays 1.
        Open("Level21", 21);
        Run("wait 0.1");
        Assert.Equal(0, Parameters.Variables.TotalTerrorists);
        Assert.False(Active("TimerObject"));
        Assert.False(Active("Marker"));
        Assert.False(Active("MapMarker"));
        Assert.False(Active("Arrow"));
        Run("set PlayerHealth 0", "wait 1");
        Assert.False(Active("GameOver"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LevelTableSetsListedLevelsAndKeepsTheRestElsewhere() {
        Open("Level4", 4);
        Frames(1);
        // Level 4's row is damage 1, 3 hits, 15 targets, 180 s, alert range 14 and fire range 23,
        // with RateUs on.
        Assert.Equal(new float[] { 1, 3, 15, 180, 14, 23 }, new float[] { Parameters.Variables.HealthDamage, Parameters.Variables.HitCount, Parameters.Variables.TotalTerrorists, Parameters.Constants.TimeLimit, Parameters.Variables.EnemyAlertRange, Parameters.Variables.EnemyFireRange });
        Assert.True(Object.FindObjectOfType<GameManager>().RateUs);
        // Levels 11 and 15 both get 340 s, and level 15 has RateUs off.
        Open("Level11", 11);
        Frames(1);
        Assert.Equal(340, Parameters.Constants.TimeLimit);
        Assert.Equal(15, Parameters.Variables.TotalTerrorists);
        Assert.Equal(3, Parameters.Variables.HitCount);
        Open("Level15", 15);
        Frames(1);
        Assert.Equal(340, Parameters.Constants.TimeLimit);
        Assert.False(Object.FindObjectOfType<GameManager>().RateUs);
    }

    [Fact]
    public void HealthPackRestoresHealthWithinOneUnit() {
        Open("Level");
        // The pack lies at (-10, 0, 0). At 1.5 units the player gets nothing; at 0.5 the pack is
        // taken and hidden, and health becomes 250. A later drop to 100 stays, since the pack is
        // gone.
        Run("wait 0.1", "set PlayerHealth 100", "move Player -10 0 1.5", "wait 0.1");
        Assert.Equal(100, Parameters.Variables.PlayerHealth);
        Run("move Player -10 0 0.5", "wait 0.1");
        Assert.False(Active("Healthpack"));
        Assert.Equal(250, Parameters.Variables.PlayerHealth);
        Run("set PlayerHealth 100", "wait 0.1");
        Assert.Equal(100, Parameters.Variables.PlayerHealth);
    }
}
