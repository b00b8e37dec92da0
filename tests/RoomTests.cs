/*
 * Tests drive the bedroom, spa, TV and makeup rooms from the room list through strings of taps,
 * rubs, drags, calls and waits, then check object states, positions and saved PlayerPrefs flags.
 * Two helpers bring tests to a shared starting point: the bedroom after its intro, or the spa with
 * the towel handed out. A finished room stores its PlayerPrefs key as 1, and tapping back then
 * leads to the Selection scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests : Play
{
    void ToBedroomAfterIntro()
    {
        ToRooms();
        Enter("bed");
        // Tests that start here expect the intro to have run within these eight seconds, leaving
        // the bookrack, sofa, carpet and bed masks active.
        Do("wait 8");
    }

    // Soap, then shower over the bubbles, then the towel handed out.
    void SpaUpToTowel()
    {
        ToRooms();
        Enter("spa");
        Do("tap butn_soap", "rub soap soap", "tap shower_BTN", "rub shower_1 soap", "tap towel_btn");
    }

    [Fact]
    public void BedroomIntroThenTheEightKindsBringTheBackWhichMarksBedDone()
    {
        ToBedroomAfterIntro();
        foreach (var mask in new[] { "bookRack_mask", "Sofa_MAsk", "Carpet_MAsk", "Bed_Mask" }) Assert.StartsWith(mask + ": active", Show(mask));
        Assert.Contains("Animator off", Show("contant"));
        Assert.Contains("at (15.02, 1.21, 0)", Show("callout"));
        // Seven of the eight kinds are chosen here with option 2; the back button then sits at (0,
        // 8, 0) and refuses taps until the eighth kind is chosen.
        foreach (var pick in new[] { "Bg_Fun", "Bg_TextFun", "Bookrack_Fun", "Sofa_Fun", "Carpet_Fun", "Fain_Fun", "Bed_Fun" }) Do("call BedRoom " + pick + " 2");
        Assert.Contains("at (0, 8, 0)", Do("wait 1", "show back"));
        Assert.Contains("error: back can't be touched now", Do("tap back"));
        // Choosing the toy as the eighth kind brings the back button down to (0, 2.233, 0) within
        // a second, where it can be tapped.
        Do("call BedRoom Toy_Fun 2", "wait 1");
        Assert.Contains("at (0, 2.233, 0)", Show("back"));
        Do("tap back");
        Assert.Equal(1, PlayerPrefs.GetInt("bed"));
        // The bed flag is already saved by the tap; 1.1 seconds later the loading scene loads,
        // then Selection.
        Assert.Contains("scene: LoadingScene\nscene: Selection\n", Do("wait 1.1"));
    }

    [Fact]
    public void AToyAddsWhileOtherKindsReplace()
    {
        ToBedroomAfterIntro();
        // Two toys both stay active, while of three sofas only the last one chosen stays active.
        Do("call BedRoom Toy_Fun 1", "call BedRoom Toy_Fun 2", "call BedRoom Sofa_Fun 2", "call BedRoom Sofa_Fun 3");
        Assert.StartsWith("toy1: active", Show("toy1"));
        Assert.StartsWith("toy2: active", Show("toy2"));
        Assert.StartsWith("sofa1: inactive", Show("sofa1"));
        Assert.StartsWith("sofa2: inactive", Show("sofa2"));
        Assert.StartsWith("sofa3: active", Show("sofa3"));
    }

    [Fact]
    public void SpaChainFromSoapToTheFourthPimpleMarksSpaDone()
    {
        SpaUpToTowel();
        // Three towel wipes clear the drop, then each lip gets lemon and is rinsed, with a 1.5
        // second wait between the two rinses.
        Do("rub towel-on-table drop", "rub towel-on-table drop", "rub towel-on-table drop", "tap bowl-1", "rub lemon lip", "tap shower_BTN",
           "rub shower_1 lip", "wait 1.5", "tap bowel2", "rub lemon2 lip", "tap shower_BTN", "rub shower_1 lip", "wait 0.1");
        Assert.StartsWith("pimple1: active", Show("pimple1"));
        // Rubbed over again before they are hidden, each pimple still counts once.
        var counted = Do("rub pimple_remove pimple", "rub pimple_remove pimple", "wait 2");
        // Only numeric lines are kept, so the counts 1 to 4 must each appear exactly once and in
        // order despite the second rub.
        Assert.Equal(new[] { "1", "2", "3", "4" }, counted.Split('\n').Where(line => int.TryParse(line, out _)));
        Assert.Equal(1, PlayerPrefs.GetInt("spa"));
        Assert.StartsWith("lip3: active", Show("lip3"));
        Assert.StartsWith("pimple4: inactive", Show("pimple4"));
        Assert.Contains("at (2.931, 0, 0)", Show("back"));
        Assert.Contains("scene: Selection", Do("tap back", "wait 2.1"));
    }

    [Fact]
    public void TheThirdTowelWipeHidesADrop()
    {
        SpaUpToTowel();
        Do("rub towel-on-table drop", "rub towel-on-table drop");
        // After two wipes the drop is still shown at alpha 0.4 and bowl-1's collider stays off
        // until the third wipe.
        Assert.Matches("^drop1: active .* drop1 \\(1, 1, 1, 0.4\\)", Show("drop1"));
        Assert.Contains("BoxCollider off", Show("bowl-1"));
        Do("rub towel-on-table drop");
        Assert.StartsWith("drop1: inactive", Show("drop1"));
        Assert.StartsWith("towel-on-table: inactive", Show("towel-on-table"));
        Assert.StartsWith("facedot: active", Show("facedot"));
        Assert.DoesNotContain("BoxCollider off", Show("bowl-1"));
    }

    [Fact]
    public void TvIntroBringsTheRemoteWhichShowsThePicturesAndBackMarksTvDone()
    {
        ToRooms();
        Enter("tv");
        // The remote waits at (8, -6) through the 30 second intro, then reaches (3.36, -2.35)
        // within three more seconds.
        Assert.Contains("at (8, -6, 0)", Do("wait 30", "show remote"));
        Assert.Contains("at (3.36, -2.35, 0)", Do("wait 3", "show remote"));
        Do("tap remote", "wait 1");
        Assert.StartsWith("pics: active", Show("pics"));
        Assert.Contains("at (-3.89, -2.35, 0)", Show("back"));
        Do("tap back");
        Assert.Equal(1, PlayerPrefs.GetInt("tv"));
        Assert.Contains("scene: Selection", Do("wait 1.1"));
    }

    [Fact]
    public void MaskTilesAreLaidOverTheAreaAndATouchedOneShowsItsMask()
    {
        ToRooms();
        Enter("makeup");
        // Choosing lip 1 lays clone tiles of msk within x 1 to 1.1 and y 0.9 to 1, each starting
        // with its collider on and sprite mask off.
        Do("call MakeUp lip_function 1", "wait 0.1");
        var tiles = Player.objects.Where(o => o.name == "msk(Clone)").ToList();
        Assert.NotEmpty(tiles);
        Assert.All(tiles, t => Assert.InRange(t.transform.position.x, 1f, 1.1f));
        Assert.All(tiles, t => Assert.InRange(t.transform.position.y, 0.9f, 1f));
        Assert.EndsWith("BoxCollider, SpriteMask off\n", Show("msk(Clone)"));
        Do("rub lipstick1 msk");
        Assert.All(tiles, t => Assert.False(t.GetComponent<BoxCollider>().enabled));
        Assert.All(tiles, t => Assert.True(t.GetComponent<SpriteMask>().enabled));
    }

    [Fact]
    public void ADraggedItemReturnsWhereItStarted()
    {
        ToRooms();
        Enter("spa");
        Do("tap butn_soap");
        var start = Show("soap");
        // After the drag the soap is back exactly where it started, and soupp1 is not left
        // playing.
        Do("drag soap 1 1");
        Assert.Equal(start, Show("soap"));
        Assert.DoesNotContain("playing", Show("soupp1"));
    }

    [Fact]
    public void AGenericDragIsClampedToItsBounds()
    {
        ToBedroomAfterIntro();
        // Drag targets are clamped to x from -3 to 3 and y from -2 to 1, so (5, 5) lands at (3,
        // 1).
        Assert.Contains("at (0.5, 0.5, 0)", Do("drag teddy 0.5 0.5", "show teddy"));
        Assert.Contains("at (3, 1, 0)", Do("drag teddy 5 5", "show teddy"));
        Assert.Contains("at (-3, -2, 0)", Do("drag teddy -5 -5", "show teddy"));
    }
}
