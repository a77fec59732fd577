/*
 * Plays the track scene and checks AutoSteer's driving and scoring round the four waypoints.
 * ScoreAfterDriving plays frames until the score reaches a target, stopping after 2000 so a car
 * that never scores cannot hang a test.
 */
using UnityEngine;
using Xunit;

public class AutoSteerTests : SceneTest
{
    private static int ScoreAfterDriving(int score)
    {
        ScoreKeeper keeper = Get<ScoreKeeper>("InGameGUI");
        for (int i = 0; i < 2000 && keeper.sectorScore < score; i++) Engine.Frame();
        return keeper.sectorScore;
    }

    [Fact]
    public void DrivesRoundTheWaypointsScoringEachAndWrapsToTheFirst()
    {
        Open("Track1Scene");
        AutoSteer steer = Get<AutoSteer>("Car");
        Assert.Equal(new[] { "0", "1", "2", "3" }, System.Array.ConvertAll(steer.waypoints, w => w.name));

        Assert.Equal(10, ScoreAfterDriving(10));
        Assert.Equal(Place("1").position, Place("Flare(Clone)").position);
        Assert.Equal(Place("Car").position, steer.lastPosition);
        Assert.True((Place("0").position - steer.lastPosition).magnitude < 20);

        Assert.Equal(40, ScoreAfterDriving(40));
        // Forty is all four waypoints, so the flare has wrapped back to the first.
        Assert.Equal(Place("0").position, Place("Flare(Clone)").position);
    }

    [Fact]
    public void SteersBySidewaysOffsetOverDistance()
    {
        Open("Track1Scene");
        Get<CarControl>("Car").speed = 0;
        Place("0").position = Place("Car").position + new Vector3(5, 40, 5);
        Play(1);
        // Sideways 5 over the flat distance √(5² + 5²) ≈ 7.071 gives 0.7071; if the 40 of height
        // counted it would be about 0.12.
        Assert.Equal(0.7071, Get<CarControl>("Car").steerInput, 3);
    }
}
