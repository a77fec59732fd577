/*
 * Opens Track1Scene and checks its scripts: waypoint gizmos, the level banner, the ghost replaying
 * stored poses, and the jump gate trigger. Some tests call script methods such as OnDrawGizmos,
 * LoadData and OnTriggerEnter directly instead of waiting for frames.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TrackScriptTests : SceneTest
{
    [Fact]
    public void WaypointMarkersAreDrawnAndSnappedOntoTheTerrain()
    {
        Open("Track1Scene");
        // Spheres drawn while the scene opened are cleared, so the count covers only the direct
        // call below.
        Gizmos.drawn.Clear();
        Place("2").position = new Vector3(60, 100, 0);
        Get<DrawWaypointGizmos_Script>("Waypoints").OnDrawGizmos();
        Assert.Equal(4, Gizmos.drawn.Count);
        Assert.All(Gizmos.drawn, sphere => Assert.Equal(3, sphere.radius));
        // 60 / 10 is integer 6, so the expected height is 6.5, pulling the waypoint down from 100.
        Assert.Equal(60 / 10 + 0.5f, Place("2").position.y);
    }

    [Fact]
    public void LevelBannerSlidesInStaysAndGoes()
    {
        SecuredPlayerPrefs.SetInt("LevelNumber", 2);
        Open("Track1Scene");
        // The banner starts 20 pixels inside the right edge, reaches x 0 within 100 frames and is
        // gone 200 frames later.
        Assert.Equal(Screen.width - 20, GUI.drawn.FindLast(d => d.text == "LEVEL 2").rect.x);
        Play(100);
        Assert.Equal(0, GUI.drawn.FindLast(d => d.text == "LEVEL 2").rect.x);
        Play(200);
        Assert.False(Drawn("LEVEL 2"));
    }

    [Fact]
    public void GhostReplaysTheBestSectorAPoseAFrameAfterHalfASecond()
    {
        SecuredPlayerPrefs.SetInt("Sector", 2);
        SecuredPlayerPrefs.SetInt("HighScore_1_1", 5);
        PlayerPrefs.SetString("Positions_1_1", "1 2 3 4 5 6");
        PlayerPrefs.SetString("Rotations_1_1", "0 90 0 0 180 0");
        Open("Track1Scene");
        // Opening the track resets Sector to 1 even though 2 was stored, so the _1_1 keys are
        // read.
        Assert.Equal(1, PlayerPrefs.GetInt("Sector"));
        int frames = 1;
        // Counts frames until the ghost leaves x 0, capped at 100; it then holds the first pose,
        // (1, 2, 3) turned 90 degrees about y, and the next frame gives (4, 5, 6).
        for (; Place("Ghost").position.x == 0 && frames < 100; frames++) Engine.Frame();
        Assert.InRange(frames, 25, 27);
        Assert.Equal(90, Place("Ghost").localEulerAngles.y);
        Play(1);
        Assert.Equal(new Vector3(4, 5, 6), Place("Ghost").position);
    }

    [Fact]
    public void GhostStaysStillWithoutABestOrWhenPaused()
    {
        PlayerPrefs.SetString("Positions_1_1", "1 2 3");
        Open("Track1Scene");
        Play(50);
        Assert.Equal(Vector3.zero, Place("Ghost").position);

        // Stored positions alone leave the ghost still; with a high score loaded, pause must keep
        // it still too.
        SecuredPlayerPrefs.SetInt("HighScore_1_1", 5);
        LoadShadowScript ghost = Get<LoadShadowScript>("Ghost");
        ghost.LoadData();
        ghost.pause = true;
        Play(50);
        Assert.Equal(Vector3.zero, Place("Ghost").position);
    }

    [Fact]
    public void JumpGateEnablesJumpScoringOnce()
    {
        Open("Track1Scene");
        StringWriter output = new StringWriter();
        // Console output is captured to check the log line the gate writes.
        System.Console.SetOut(output);
        Collider car = Get<Collider>("Car");
        Get<StartOfJump>("JumpGate").OnTriggerEnter(car);
        Assert.True(Get<CarScoreCalc>("Car").jumpEnabled);
        Assert.Contains("Starting jump...", output.ToString());

        // After jumpEnabled is reset, a second entry leaves it false, so the gate fires only once.
        Get<CarScoreCalc>("Car").jumpEnabled = false;
        Get<StartOfJump>("JumpGate").OnTriggerEnter(car);
        Assert.False(Get<CarScoreCalc>("Car").jumpEnabled);
    }
}
