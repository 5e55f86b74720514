/*
 * Checks the selection screen. Each test opens LevelSelectionScene through Scene.Open and sets
 * unlocks and prefs before the frame in which the screen's script starts. It then clicks and
 * presses through host commands and reads cards, texts, prefs and the loaded scene name. Clicks
 * act at once, while key presses and scene loads need a following wait.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : Scene {

    /// <summary>
    /// Unlocks go in after Open resets every Level key to 0, but before the script's first frame.
    /// </summary>
    void OpenSelection(params int[] unlocked) {
        Open("LevelSelectionScene");
        foreach (var level in unlocked)
            PlayerPrefs.SetInt("Level" + level, 1);
        Frames(1);
    }

    [Fact]
    public void ScreenOpensWithUnlockedCardsMusicCoinsAndTheWeaponState() {
        Open("LevelSelectionScene");
        // This is the slow time a mission leaves behind; the screen puts it back to 1.
        Time.timeScale = 0.001f;
        Run("pref Level3 1", "pref sound 1", "pref coins 500", "pref Bazuuka 1", "wait 0.04");
        Assert.Equal(1, Time.timeScale);
        // Level 1 ends up saved as unlocked even though Open stored 0.
        Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
        Assert.True(Active("Level1") && Active("Level3"));
        Assert.False(Active("Level2"));
        Assert.True(Find("LevelSelectionScene").audio.isPlaying);
        Assert.Equal("Coins : 500", Text("Coins"));
        Assert.False(Active("BazuukaBuyButton"));
        Assert.True(Active("BazzukaBaughtText"));
        // The coin text follows the saved balance on each frame.
        Run("pref coins 700", "wait 0.04");
        Assert.Equal("Coins : 700", Text("Coins"));
    }

    [Fact]
    public void LevelButtonsSaveTheLevelShowTheLoadingBarAndLoadItsScene() {
        OpenSelection();
        // wait 0.34 is ten frames, by which the bar reads 5. After wait 3, Level3 is loaded and
        // its GameManager has set 12 targets.
        Run("click Level3", "wait 0.34");
        Assert.Equal(3, PlayerPrefs.GetInt("CurrentLevel"));
        Assert.True(Active("LoadingScreen"));
        Assert.Equal(5, Find("LoadingBar").GetComponent<UnityEngine.UI.Slider>().value);
        Run("wait 3");
        Assert.Equal("Level3", Application.loadedLevelName);
        Assert.Equal(12, Parameters.Variables.TotalTerrorists);
        OpenSelection();
        // Level 1's scene is named Level, not Level1.
        Run("click Level1", "wait 3.1");
        Assert.Equal("Level", Application.loadedLevelName);
    }

    [Fact]
    public void ComingSoonLevelsShowThePanelUntilGoBack() {
        OpenSelection();
        // Levels past ten show the coming-soon panel instead of loading; GoBack hides it.
        Run("click Level11");
        Assert.True(Active("Commingsoon"));
        Run("click GoBack");
        Assert.False(Active("Commingsoon"));
    }

    [Fact]
    public void NextAndPreviousMoveOneCardShowLockedCardsAndStopAtCardOne() {
        OpenSelection(2);
        // Card one is the first card, so previous stays put there.
        Run("click previous", "click previous");
        Assert.True(Active("Level1"));
        Assert.False(Active("Level2"));
        Run("click next");
        Assert.True(Active("Level2"));
        Assert.False(Active("Locked"));
        Run("click next");
        Assert.True(Active("Level3"));
        Assert.False(Active("Level2"));
        Assert.True(Active("Locked"));
        // A locked card hides its Play child, the first child Build gave it.
        Assert.False(Find("Level3").transform.GetChild(0).gameObject.activeSelf);
        Run("click previous");
        Assert.True(Active("Level2"));
        Assert.False(Active("Level3"));
        Assert.False(Active("Locked"));
    }

    [Fact]
    public void NextStopsAtCardTen() {
        OpenSelection(2, 3, 4, 5, 6, 7, 8, 9, 10);
        // With cards up to ten unlocked, next ends on card ten and never shows card eleven.
        Run("click next");
        Assert.True(Active("Level10"));
        Assert.False(Active("Level11"));
    }

    [Fact]
    public void BuyingTheWeaponTakes10000CoinsAndNeedsThem() {
        OpenSelection();
        Parameters.Variables.coins = 9999;
        // 9999 is one short of the 10000 price, so nothing is bought or spent.
        Run("click BuyBazzoka");
        Assert.Equal(0, PlayerPrefs.GetInt("Bazuuka"));
        Assert.Equal(9999, Parameters.Variables.coins);
        Parameters.Variables.coins = 10000;
        Run("click BuyBazzoka");
        Assert.Equal(1, PlayerPrefs.GetInt("Bazuuka"));
        Assert.Equal(0, Parameters.Variables.coins);
        // The spent balance is saved at once.
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
        Assert.False(Active("BazuukaBuyButton"));
        Assert.True(Active("BazzukaBaughtText"));
    }

    [Fact]
    public void BackAndEscapeOpenTheMainMenu() {
        OpenSelection();
        // Back and Escape each load MainMenuScene at the end of the next frame.
        Run("click Back", "wait 0.04");
        Assert.Equal("MainMenuScene", Application.loadedLevelName);
        OpenSelection();
        Run("key Escape", "wait 0.04");
        Assert.Equal("MainMenuScene", Application.loadedLevelName);
    }
}
