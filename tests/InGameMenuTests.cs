/*
 * Checks the in-game menu on the track scene through saved settings, GUI presses and the clock:
 * what a new or stored game starts with, hiding the in-game GUI, car resets and their limit, the
 * pause prompts, time up, level complete, high scores and the jets. Settings the scene reads as it
 * starts are stored through SecuredPlayerPrefs before Open, and results are read back through
 * PlayerPrefs, where SecuredPlayerPrefs keeps its values.
 */
using UnityEngine;
using Xunit;

public class InGameMenuTests : SceneTest
{
    /// <summary>
    /// Kept whole, line break and all, so the prompt is checked by its full text.
    /// </summary>
    private const string NoResets = "You don't have any car resets.\nYou can obtain more at the shop.";

    [Fact]
    public void StartsANewGameWithNothingBoughtAndThePayloadHidden()
    {
        Open("Track1Scene");
        InGameMenu menu = Get<InGameMenu>("InGameGUI");
        Assert.False(menu.payload.active);
        // GetInt gives 0 for a missing key too, so HasKey is what proves a new game stored each 0.
        foreach (string equipment in new[] { "AWD", "ABS", "ESP", "TC" })
            Assert.True(PlayerPrefs.HasKey(equipment) && PlayerPrefs.GetInt(equipment) == 0);
        Assert.Equal(1, Get<CarSettings>("Car").tractionAxle);
        Assert.Equal(1, menu.levelNumber);
        Assert.Equal(1, menu.highestLevel);
    }

    [Fact]
    public void OnlyAStoredOneCountsAsBought()
    {
        SecuredPlayerPrefs.SetInt("AWD", 1);
        // Only a stored 1 counts as bought: AWD at 1 gives two driven axles, ABS at 2 leaves abs
        // off.
        SecuredPlayerPrefs.SetInt("ABS", 2);
        SecuredPlayerPrefs.SetInt("hasPayload", 1);
        SecuredPlayerPrefs.SetInt("LevelNumber", 2);
        Open("Track1Scene");
        CarSettings settings = Get<CarSettings>("Car");
        Assert.Equal(2, settings.tractionAxle);
        Assert.False(settings.abs);
        Assert.True(Get<InGameMenu>("InGameGUI").payload.active);
        Assert.Equal(2, Get<InGameMenu>("InGameGUI").levelNumber);
    }

    [Fact]
    public void HudScoreAndFuelFollowTheInGameGui()
    {
        Open("Track1Scene");
        Get<InGameMenu>("InGameGUI").showInGameGUI = false;
        Play(1);
        Assert.False(Get<HUD>("Car").showHUD || Get<ScoreKeeper>("InGameGUI").showScore || Get<FuelScript>("InGameGUI").showFuel);
        // The reset button is drawn under its texture's name, so its absence shows it is hidden
        // too.
        Assert.False(Drawn("CarReset"));
    }

    [Fact]
    public void ResetPutsTheCarBackAndThePayloadOnTheTrayTwoSecondsLater()
    {
        SecuredPlayerPrefs.SetInt("hasPayload", 1);
        Open("Track1Scene");
        // A new game holds 3 resets; the press below spends one, leaving 2, which is then drawn.
        Assert.Equal(3, PlayerPrefs.GetInt("Car Resets"));
        AutoSteer steer = Get<AutoSteer>("Car");
        steer.lastPosition = new Vector3(1, 2, 3);
        steer.lastEulerAngles = new Vector3(0, 45, 30);
        Get<Rigidbody>("Car").velocity = new Vector3(4, 0, 4);
        // Off so FixedUpdate cannot drive the car away from the checkpoint before it is checked;
        // the reset must switch it back on.
        Get<CarControl>("Car").enabled = false;

        GUI.Press("CarReset");
        Play(2);
        Assert.Equal(2, PlayerPrefs.GetInt("Car Resets"));
        Assert.True(Drawn("2"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(new Vector3(1, 2, 3), Place("Car").position);
        // Only the yaw of 45 survives; the roll of 30 set above is dropped.
        Assert.Equal(new Vector3(0, 45, 0), Place("Car").localEulerAngles);
        Assert.Equal(Vector3.zero, Get<Rigidbody>("Car").velocity);

        GameObject payload = Get<InGameMenu>("InGameGUI").payload;
        // Two seconds are 100 frames of 0.02 s: after 97 frames the payload is still hidden, after
        // 107 it is back.
        Play(95);
        Assert.False(payload.active);
        Play(10);
        Assert.True(payload.active && Get<CarControl>("Car").enabled);
        // Half a unit above the tray.
        Assert.Equal(Place("Tray").position + new Vector3(0, 0.5f, 0), payload.transform.position);
    }

    [Fact]
    public void WithNoResetsLeftThePromptHoldsTheGameUntilOk()
    {
        // Starting with none, a press must show the prompt, pause the game and leave the count at
        // 0, not below.
        SecuredPlayerPrefs.SetInt("Car Resets", 0);
        Open("Track1Scene");
        GUI.Press("CarReset");
        Play(10);
        Assert.True(Drawn(NoResets));
        // At timeScale 0 a frame adds 0.02 × 0 to Time.time, so the clock and any Invoke hold
        // until Ok.
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, PlayerPrefs.GetInt("Car Resets"));

        GUI.Press("Ok");
        Play(2);
        Assert.False(Drawn(NoResets));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void EquipmentNotPurchasedPausesUntilOk()
    {
        Open("Track1Scene");
        InGameMenu menu = Get<InGameMenu>("InGameGUI");
        menu.AdviseEquipmentNotAvailable();
        Assert.Equal(0, Time.timeScale);
        Assert.True(Drawn("You need to purchase this equipment\nbefore you can activate it."));
        GUI.Press("Ok");
        // No frame runs between the calls, so the queued Ok can only be taken by a button drawn in
        // this second call.
        menu.AdviseEquipmentNotAvailable();
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TimeIsUpEndsTheRun()
    {
        Open("Track1Scene");
        Get<ScoreKeeper>("InGameGUI").sectorScore = 30;
        Get<InGameMenu>("InGameGUI").TimeIsUp();
        Play(1);
        Assert.Equal(0, Time.timeScale);
        Assert.False(Get<CarControl>("Car").enabled);
        // Level and sector default to 1 when unset, giving the key HighScore_1_1.
        Assert.Equal(30, PlayerPrefs.GetInt("HighScore_1_1"));
        Assert.Equal(-10, Place("FuelCan").position.y);
        Assert.Equal(-10, Place("CarResetPickup").position.y);
        Assert.True(Drawn("You Scored 30 Points!") && Drawn("Game Over"));
    }

    [Fact]
    public void HighScoreKeepsOnlyAHigherScoreOfTheLevelAndSector()
    {
        Open("Track1Scene");
        // Set after Open, as determineHighscore reads them when called, so the key is
        // HighScore_2_3.
        SecuredPlayerPrefs.SetInt("LevelNumber", 2);
        SecuredPlayerPrefs.SetInt("Sector", 3);
        SecuredPlayerPrefs.SetInt("HighScore_2_3", 50);
        Get<ScoreKeeper>("InGameGUI").sectorScore = 30;
        Get<HiScores>("InGameGUI").determineHighscore();
        // 30 does not beat the stored 50, so nothing is written; the 60 below does.
        Assert.Equal(50, PlayerPrefs.GetInt("HighScore_2_3"));
        Get<ScoreKeeper>("InGameGUI").sectorScore = 60;
        Get<HiScores>("InGameGUI").determineHighscore();
        Assert.Equal(60, PlayerPrefs.GetInt("HighScore_2_3"));
    }

    [Fact]
    public void LevelCompletePostsTheScoreAndReplayReloadsTheLevel()
    {
        // Sector is unset and defaults to 1, so the score lands under HighScore_2_1.
        SecuredPlayerPrefs.SetInt("LevelNumber", 2);
        Open("Track2Scene");
        Get<ScoreKeeper>("InGameGUI").sectorScore = 20;
        Get<InGameMenu>("InGameGUI").LevelComplete();
        Play(1);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(20, PlayerPrefs.GetInt("HighScore_2_1"));
        Assert.True(Drawn("You Scored 20 Points!"));
        GUI.Press("Replay");
        Play(1);
        Assert.Equal("Track2Scene", Application.loadedLevelName);
        // Replay's LoadLevel comes inside a frame, so the scene is cleared as that frame ends;
        // nothing here rebuilds it.
        Assert.Empty(Engine.scene);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void DeactivateJetsSwitchesOffTheJetsAndTheirChildren()
    {
        Open("Track1Scene");
        // Looked up first: GameObject.Find skips inactive objects, so after the call it would give
        // null.
        GameObject flame = GameObject.Find("Flame");
        Get<InGameMenu>("InGameGUI").DeactivateJets();
        Assert.False(Get<InGameMenu>("InGameGUI").theJets.active || flame.active);
    }
}
