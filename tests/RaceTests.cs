/*
 * Plays a multiplayer race and checks that the gauge's markers follow the vehicles and that the
 * race completes exactly once. Vehicles are moved by setting their local positions directly; each
 * marker's x is the sideways offset times SideScale, and its y is the fraction of the race
 * distance times Length.
 */
using UnityEngine;
using Xunit;
using static RaceScene;

public class RaceTests
{
    [Fact]
    public void MultiplayerRaceMovesTheMarkersAndEndsOnceWhenThePlayerPassesTheDistance()
    {
        RaceScene scene = HudTests.Started(GameScenario.EModeType.eMULTIPLAYER);
        UICarrierMultiplayerGauge gauge = scene.UI.CarrierMultiGauge;
        MultiplayerModeManager race = scene.Game.MultiplayerModeManager;
        Transform player = scene.Game.PlayerVehicle.transform;
        float distance = Config.Game.Multiplayer.RaceDistance;
        int completed = 0;
        // Counts completion events, which must stay at 0 while only the opponent is past the
        // finish.
        race.OnCompletedEvent += () => completed++;
        Assert.Equal("Win the race", gauge.TitleLabel.text);

        // Halfway along the distance and 20 m to the side, so the marker should sit at Length / 2.
        player.localPosition = new Vector3(-20, 0, distance / 2);
        scene.Game.OpponentVehicle.transform.localPosition = new Vector3(3, 0, distance + 500);   // it finishes first
        Frames(1);
        Assert.Equal(new Vector3(-7 * gauge.SideScale, gauge.Length / 2, 0), gauge.PlayerMarker.localPosition);   // sideways clamped to 7 m
        Assert.Equal(scene.Game.OpponentVehicle.GetDistanceMeters() / distance * gauge.Length, gauge.OpponentMarker.localPosition.y, 3);
        Assert.False(completed > 0 || HudTests.Shown(scene.UI.BGSprite));

        // While the race is paused, moving the player past the finish leaves the marker at half
        // its length.
        race.Pause();
        player.localPosition = new Vector3(0, 0, distance + 1);
        Frames(1);
        Assert.Equal(gauge.Length / 2, gauge.PlayerMarker.localPosition.y);
        // After resuming, the player is past the distance, so within four frames the race
        // completes once and the game-over dialog is shown.
        race.Resume();
        Frames(4);
        Assert.True(completed == 1 && HudTests.Shown(scene.UI.mGameOverManager));
    }
}
