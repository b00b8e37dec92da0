/*
 * Checks the main menu and the room menu by tapping, waiting and reading the printed lines through
 * Play. Room progress is set straight in PlayerPrefs before ToRooms. Scene loads are timed by
 * waiting just short of the moment the loading scene appears and then past it.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MainMenuOpensWithBannerPulsingButtonsKeptMusicAndButtonSound()
    {
        Assert.Contains("ad: banner Bottom", Do("wait 0.3"));
        // A scale other than (1, 1, 1) means the pulse tween has already changed the button within
        // 0.3 seconds.
        Assert.DoesNotContain("scale (1, 1, 1)", Show("rate_us"));
        Assert.DoesNotContain("scale (1, 1, 1)", Show("more_game"));
        // Either click sound may play, hence the pattern.
        Assert.Matches("played click[12]", Do("call bg_sound PlayBtnSound", "show bg_sound"));
        ToRooms();
        // The music object survives the move to the room menu and keeps playing.
        Assert.Contains("bg_sound: active at (0, 0, 0) scale (1, 1, 1), AudioSource playing", Show("bg_sound"));
    }

    [Fact]
    public void PlayLeadsThroughTheLoadingSceneToTheRoomMenu()
    {
        // Nothing loads in the first 0.9 seconds; by 1.1 seconds the loading scene and then
        // Selection have loaded.
        Assert.DoesNotContain("scene:", Do("tap palybtn", "wait 0.9"));
        Assert.Contains("scene: LoadingScene\nscene: Selection\n", Do("wait 0.2"));
    }

    [Fact]
    public void RateUsAndMoreGamesOpenTheirPages()
    {
        Assert.Contains("url: https://play.google.com/store/apps/details?id=com.examplestudio.decorate.home.doll.games", Do("tap rate_us"));
        Assert.Contains("url: https://play.google.com/store/apps/developer?id=Example+Studio", Do("tap more_game"));
    }

    [Fact]
    public void RoomMenuLocksADoneRoomAndReopensAllFourOnceAllAreDone()
    {
        // A 1 marks a room as done: its button is dimmed to half alpha and switched off, and
        // tapping it brings no arrow.
        PlayerPrefs.SetInt("tv", 1);
        ToRooms();
        Assert.Contains("(1, 1, 1, 0.5), BoxCollider, tk2dButton off", Show("butn_tv"));
        Assert.StartsWith("tvglow: inactive", Show("tvglow"));
        Do("tap butn_tv");
        Assert.StartsWith("arrow3: inactive", Show("arrow3"));
        Assert.EndsWith("(1, 1, 1, 1), BoxCollider, tk2dButton\n", Show("butn_bed"));

        Game.Start();
        // With all four rooms at 1, every room is reopened and its value turns to 2.
        foreach (var room in new[] { "bed", "spa", "tv", "makeup" }) PlayerPrefs.SetInt(room, 1);
        ToRooms();
        foreach (var room in new[] { "bed", "spa", "tv", "makeup" })
        {
            Assert.EndsWith("(1, 1, 1, 1), BoxCollider, tk2dButton\n", Show("butn_" + room));
            Assert.StartsWith(room + "glow: active", Show(room + "glow"));
            Assert.Equal(2, PlayerPrefs.GetInt(room));
        }
    }

    [Fact]
    public void TheLockNeedsAllFourRoomsForTheReopen()
    {
        foreach (var room in new[] { "bed", "spa", "tv" }) PlayerPrefs.SetInt(room, 1);
        ToRooms();
        foreach (var room in new[] { "bed", "spa", "tv" })
        {
            Assert.Contains("tk2dButton off", Show("butn_" + room));
            Assert.Equal(1, PlayerPrefs.GetInt(room));
        }
        Assert.EndsWith("(1, 1, 1, 1), BoxCollider, tk2dButton\n", Show("butn_makeup"));
    }

    [Theory]
    [InlineData("bed", "arrow1", "BedRoom")]
    [InlineData("spa", "arrow2", "Spa")]
    [InlineData("tv", "arrow3", "TV")]
    [InlineData("makeup", "arrow4", "MakeUp")]
    public void EachRoomButtonReachesItsSceneThroughTheLoadingScene(string room, string arrow, string scene)
    {
        ToRooms();
        // No scene loads within 3.4 seconds of the tap; by 3.6 seconds the loading scene and then
        // the room's own scene have loaded.
        Assert.DoesNotContain("scene:", Do("tap butn_" + room, "wait 3.4"));
        Assert.StartsWith(arrow + ": active", Show(arrow));
        Assert.Contains("scene: LoadingScene\nscene: " + scene + "\n", Do("wait 0.2"));
    }

    [Fact]
    public void BackKeyShowsAnAdAndLoadsTheNamedScene()
    {
        ToRooms();
        Assert.Contains("ad: full screen\nscene: MainMenu\n", Do("key escape"));
        // Held for a moment in a room, it goes back one scene only.
        ToRooms();
        Enter("spa");
        // Filling both sets makes the key read as both down and held for each frame of the 0.1
        // second wait, yet only one ad shows.
        Input.held.Add(KeyCode.Escape);
        Input.pressed.Add(KeyCode.Escape);
        var held = Do("wait 0.1");
        Assert.Single(held.Split('\n'), line => line == "ad: full screen");
        Assert.DoesNotContain("scene: MainMenu", held);
    }
}
