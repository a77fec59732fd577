/*
 * Checks the Main menu scene: level tiles locked by the HighestLevel pref, the TC tile following
 * the TC pref, touch scrolling on the info screen, where Continue leads, and a test button's rect.
 * Each test opens Main, which builds the scene and plays one frame, then changes prefs, input or
 * fields and plays more frames before asserting.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Reads the text the menu wrote on the tile named after the level, e.g. Tile(3) reads "Level 3
    /// tile".
    /// </summary>
    private static string Tile(int level)
    {
        return Get<TextMesh>("Level " + level + " tile").text;
    }

    [Fact]
    public void LevelTilesAboveTheHighestLevelAreLocked()
    {
        Open("Main");
        Assert.Equal(new[] { "", "LOCKED" }, new[] { Tile(1), Tile(2) });

        SecuredPlayerPrefs.SetInt("HighestLevel", 2);
        // Main is reopened after storing HighestLevel 2, so tiles 1 and 2 are open and tile 3 is
        // locked.
        Open("Main");
        Assert.Equal(new[] { "", "", "LOCKED" }, new[] { Tile(1), Tile(2), Tile(3) });
    }

    [Fact]
    public void TcTileShowsPurchasedOnlyWhenBought()
    {
        Open("Main");
        Assert.Equal("", Get<TextMesh>("TC tile").text);
        SecuredPlayerPrefs.SetInt("TC", 1);
        // Only one frame is played, without reopening, so the tile text has to follow the TC pref
        // while the scene runs.
        Play(1);
        Assert.Equal("Purchased", Get<TextMesh>("TC tile").text);
    }

    [Fact]
    public void InfoScreenScrollsByDragAndFlickThenOkReturnsToTheMenu()
    {
        Open("Main");
        InfoScript info = Get<InfoScript>("Main");
        Assert.False(info.enabled);
        info.enabled = true;
        Get<MainScript>("Main").showWindowMainMenu = false;
        string text = "Copyright Jalrotor Software 2013\nPowered by Edy's Vehicles";

        // A moved touch with delta y 10 shifts the credits text up to y -10.
        Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, 10) } };
        Play(1);
        Assert.Equal(-10, GUI.drawn.Find(d => d.text == text).rect.y);
        // Ending and then lifting the touch lets the text keep moving as a flick past -15, and it
        // must come to rest within 50 frames.
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
        Play(1);
        Input.touches = new Touch[0];
        Play(1);
        Assert.True(GUI.drawn.Find(d => d.text == text).rect.y < -15);
        Play(50);
        float stopped = GUI.drawn.Find(d => d.text == text).rect.y;
        Play(10);
        Assert.Equal(stopped, GUI.drawn.Find(d => d.text == text).rect.y);

        GUI.Press("Ok");
        Play(1);
        Assert.True(Get<MainScript>("Main").showWindowMainMenu);
        Assert.False(info.enabled);
    }

    [Fact]
    public void ContinueLoadsTheMenuOrTheLevel()
    {
        Open("Main");
        // With mainLoader set, Continue empties the scene and reloads Main; without it, Continue
        // loads Track1Scene.
        Get<LoadingScript>("Loader").mainLoader = true;
        GUI.Press("Continue");
        Play(1);
        Assert.Empty(Engine.scene);
        Assert.Equal("Main", Application.loadedLevelName);

        Open("Main");
        GUI.Press("Continue");
        Play(1);
        Assert.Equal("Track1Scene", Application.loadedLevelName);
    }

    [Fact]
    public void TestButtonIsDrawnAtTheTopLeft()
    {
        Open("Main");
        Assert.Equal(new Rect(0, 0, 100, 20), GUI.drawn.Find(d => d.text == "Click me").rect);
    }
}
