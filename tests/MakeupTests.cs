/*
 * Plays the makeup room, the dress-up scene and the photo booth through Play's typed commands, and
 * checks the text that Do and Show return. PaintFace and ToDressUp from the base class bring each
 * test to its starting point. Timings are checked by waiting just short of a moment and then just
 * past it. The gallery tests write fake shots into the test's own shots folder through SaveShot
 * and read the shown picture back through Picture.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MakeupTests : Play
{
    // A PNG's signature and header, which is all the gallery reads of a shot.
    void SaveShot(string name, int width, int height)
    {
        // A 24-byte buffer: the 16 copied bytes fill its start, and the rest stays zero apart from
        // the two size bytes.
        var png = new byte[24];
        new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52 }.CopyTo(png, 0);
        (png[19], png[23]) = ((byte)width, (byte)height);
        File.WriteAllBytes(Path.Combine(shots, name), png);
    }

    /// <summary>
    /// Takes the text after the first "Image " in the panel's description, such as "20x20"; it
    /// throws if the description has no such part.
    /// </summary>
    string Picture() => Show("pic_panel").Split("Image ")[1].Trim();

    [Fact]
    public void MakeupPaintedAndFadedInBringsTheNextButtonToDressUp()
    {
        PaintFace();
        Assert.Contains("SpriteRenderer lips2", Show("lips"));
        Do("wait 12");
        Assert.Contains("SpriteRenderer blush3", Show("cheeks"));
        Assert.Contains("SpriteRenderer eyeshade1", Show("eyelids"));
        // After the 12 seconds the next button has left its starting spot at (-8, 0, 0).
        Assert.DoesNotContain("at (-8, 0, 0)", Show("next"));
        // Only the pulse runs on once it has come in: the move is not rebuilt every frame.
        Assert.EndsWith("tk2dButton, iTween\n", Show("next"));
        Assert.Contains("scene: LoadingScene\nscene: DressUp\n", Do("tap next", "wait 1.1"));
    }

    // Each of the two sets its flag only once its fade is over, whichever comes last.
    [Fact]
    public void BlushAndEyeshadeCountOnlyOnceFaded()
    {
        var blush = new[] { "call MakeUp blush_function 3", "rub brush_blush3 cheek" };
        var eyeshade = new[] { "call MakeUp eyeshade_function 1", "rub brush_eyeshade1 lid" };
        // Both orders run, each from a fresh Game.Start, so the check does not depend on which
        // fade is started first.
        foreach (var (first, last) in new[] { (blush, eyeshade), (eyeshade, blush) })
        {
            Game.Start();
            ToRooms();
            Enter("makeup");
            Do("call MakeUp lip_function 2", "rub lipstick2 lip");
            Do(first);
            Do("wait 11");
            Do(last);
            // The first fade is long over after its 11 seconds; 10 seconds after the last rub the
            // button still sits at (-8, 0, 0), and one second later it has moved, so the end of
            // the last fade decides.
            Assert.Contains("at (-8, 0, 0)", Do("wait 10", "show next"));
            Assert.DoesNotContain("at (-8, 0, 0)", Do("wait 1", "show next"));
        }
    }

    [Fact]
    public void ALipTileCountsOnceUntilANewColourIsPicked()
    {
        ToRooms();
        Enter("makeup");
        var first = Do("call MakeUp lip_function 2", "rub lipstick2 lip");
        // Rubbing the tiles prints one whole number for each tile counted, 116 on the first pass;
        // rubbing again with the same colour prints none.
        Assert.Equal(116, first.Split('\n').Count(line => int.TryParse(line, out _)));
        Assert.DoesNotContain(Do("rub lipstick2 lip").Split('\n'), line => int.TryParse(line, out _));
        Do("call MakeUp lip_function 3", "rub lipstick3 lip");
        Assert.Contains("SpriteRenderer lips3", Show("lips"));
    }

    [Fact]
    public void DressUpShowsTheChosenMakeupAndTheFiveKindsBringTheBackWhichMarksMakeupDone()
    {
        ToDressUp();
        Assert.StartsWith("worn lips2: active", Show("worn lips2"));
        Assert.StartsWith("worn lips1: inactive", Show("worn lips1"));
        Assert.StartsWith("worn blush3: active", Show("worn blush3"));
        Assert.StartsWith("worn eyeshade1: active", Show("worn eyeshade1"));
        Assert.StartsWith("worn eyeshade2: inactive", Show("worn eyeshade2"));
        // With four of the five kinds picked, the back button sits at (8, 0, 0); the fifth kind
        // brings it in.
        foreach (var pick in new[] { "Top_Fun", "Bottom_Fun", "Necless_Fun", "Earring_Fun" }) Do("call DressUp " + pick + " 2");
        Assert.Contains("at (8, 0, 0)", Do("wait 1", "show back"));
        Do("call DressUp Crown_Fun 2", "wait 1");
        Assert.Contains("at (3.84, 2.58, 0)", Show("back"));
        Do("tap back");
        // Tapping back stores 1 under the makeup key before Selection loads.
        Assert.Equal(1, PlayerPrefs.GetInt("makeup"));
        Assert.Contains("scene: Selection", Do("wait 1.1"));
    }

    [Fact]
    public void PhotoBoothCameraStartsFrontAndSwitchesToBack()
    {
        ToDressUp();
        Do("call PhotoBooth Start_Screenshot_btn");
        Assert.StartsWith("start_panel: inactive", Show("start_panel"));
        Assert.EndsWith("RawImage camera front playing\n", Show("camera_panel"));
        Do("call PhotoBooth change_camera");
        Assert.EndsWith("RawImage camera back playing\n", Show("camera_panel"));
        Do("call PhotoBooth back_to_scene");
        Assert.EndsWith("RawImage no camera\n", Show("camera_panel"));
    }

    [Fact]
    public void TheCameraFallsBackToABackOneAndLeavesTheImageWithNone()
    {
        ToDressUp();
        // With only a device named back, the camera starts on it; with no devices at all, the
        // image shows none.
        WebCamTexture.devices = new[] { new WebCamDevice { name = "back" } };
        Do("call PhotoBooth Start_Screenshot_btn");
        Assert.EndsWith("RawImage camera back playing\n", Show("camera_panel"));
        Do("call PhotoBooth back_to_scene");
        WebCamTexture.devices = new WebCamDevice[0];
        Do("call PhotoBooth Start_Screenshot_btn");
        Assert.EndsWith("RawImage no camera\n", Show("camera_panel"));
    }

    [Fact]
    public void TakingAShotWritesAPngAndShowsTheShareButton()
    {
        ToDressUp();
        Do("call PhotoBooth Start_Screenshot_btn");
        Assert.Contains("screenshot: " + Path.Combine(shots, "Screenshot"), Do("call PhotoBooth TakeAShot"));
        Assert.Single(Directory.GetFiles(shots, "Screenshot*.png"));
        // The menu panel stays hidden right after the shot and is back within 0.6 seconds.
        Assert.StartsWith("menu_panel: inactive", Show("menu_panel"));
        Do("wait 0.6");
        Assert.StartsWith("menu_panel: active", Show("menu_panel"));
        Assert.StartsWith("share_button: active", Show("share_button"));
    }

    [Fact]
    public void GalleryShowsSavedShotsAndWrapsBothWays()
    {
        ToDressUp();
        SaveShot("a.png", 10, 10);
        SaveShot("b.png", 20, 20);
        SaveShot("c.png", 30, 30);
        Do("call PhotoBooth LOAD_GALLERY_FUN");
        Assert.StartsWith("menu: inactive", Show("menu"));
        var first = Picture();
        var image = GameObject.Find("pic_panel").GetComponent<UnityEngine.UI.Image>();
        var firstSprite = image.sprite;
        // Three steps forward through three shots: the start is not fixed, so the sizes are sorted
        // before comparing, and the third step lands on the first picture again.
        var shown = Enumerable.Range(0, 3).Select(_ => { Do("call PhotoBooth NextPicture"); return Picture(); }).ToList();
        Assert.Equal(new[] { "10x10", "20x20", "30x30" }, shown.OrderBy(s => s.Length).ThenBy(s => s));
        Assert.Equal(first, shown[2]);
        // A picture paged away from is let go with its texture.
        Assert.True(firstSprite.destroyed && firstSprite.texture.destroyed);
        Assert.False(image.sprite.destroyed);
        // Two steps back retrace the forward steps, shown[1] and then shown[0].
        Do("call PhotoBooth PreviousPicture");
        Assert.Equal(shown[1], Picture());
        Do("call PhotoBooth PreviousPicture");
        Assert.Equal(shown[0], Picture());
    }

    [Fact]
    public void ShareHandsTheShotsFullPathAndTheLinkToTheShareSheetOnce()
    {
        ToDressUp();
        Do("call PhotoBooth Start_Screenshot_btn", "call PhotoBooth TakeAShot", "wait 0.6");
        // A second press right after the first is swallowed, so only one share line comes within
        // the half second; a press 0.6 seconds later shares again.
        var shared = Do("call PhotoBooth ShareBtnPress", "call PhotoBooth ShareBtnPress", "wait 0.5");
        var shot = Directory.GetFiles(shots, "Screenshot*.png").Single();
        Assert.Contains("EXTRA_STREAM, file://" + shot + ")", shared);
        Assert.Contains("EXTRA_TEXT, https://play.google.com/store/apps/details?id=com.examplestudio.decorate.home.doll.games)", shared);
        Assert.Single(shared.Split('\n'), line => line.StartsWith("share: "));
        Assert.Contains("share: ", Do("wait 0.6", "call PhotoBooth ShareBtnPress", "wait 0.1"));
    }
}
