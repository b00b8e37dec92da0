/*
 * Builds each scene's objects in code and registers the builders with Player in build order, so
 * that Application.LoadLevel by index or by name can find them. Player runs a builder at the end
 * of the frame in which a load was asked for, after destroying every object not kept by
 * DontDestroyOnLoad. Each GameObject made here joins Player.objects as it is constructed. The
 * private helpers at the bottom do the making: a bare placed object, then a named blank sprite on
 * it, then colliders and scripts on top. Scripts added here get no Awake or Start until the next
 * Player.Frame, so every field filled here is already set when they run.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, in build order, as the editor would hold them: the objects their scripts find
/// by name, tag or count, with the scripts' fields filled. The art is blank sprites named after their
/// objects; callouts, back and next buttons start off screen, where their scripts move them from.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Build indexes follow this order. MainMenu is 0, the index Game.Start loads, Selection is
        // 1 and Spa is 2, on to LoadingScene at 7. Inserting a scene shifts every later index.
        Player.AddScene("MainMenu", Menu);
        Player.AddScene("Selection", Rooms);
        Player.AddScene("Spa", Spa);
        Player.AddScene("MakeUp", Makeup);
        Player.AddScene("DressUp", DressUp);
        Player.AddScene("TV", Tv);
        Player.AddScene("BedRoom", Bedroom);
        // The loading scene holds one object whose Start loads LoadingScene.SceneNumber. Traced
        // with SceneNumber 2: the loading scene is built at the end of one frame. Its Start runs
        // in the next frame and asks for index 2, and Spa replaces it at the end of that second
        // frame.
        Player.AddScene("LoadingScene", () => Obj("LoadingScene").AddComponent<LoadingScene>());
    }

    static void Menu()
    {
        // Each scene makes its own camera because a scene load destroys the previous one;
        // Camera.main finds it by the MainCamera tag.
        MainCamera();
        var menu = Obj("MainMenu").AddComponent<MainMenu>();
        menu.palybtn = Button("palybtn", menu, "playbtn");
        menu.rate_us = Button("rate_us", menu, "Rate_Us");
        menu.more_game = Button("more_game", menu, "More_Game");
        menu.hit1 = Particle("hit1");
        var music = Sound("bg_sound");
        // Volume and Play are set here, before any script on this object has had its Awake.
        music.volume = 0.5f;
        music.Play();
        music.gameObject.AddComponent<BgSoundScript>();
        // Two named clips with no sound data behind them.
        music.gameObject.AddComponent<BtnSoundManager>()._BtnSound = new[] { new AudioClip { name = "click1" }, new AudioClip { name = "click2" } };
        Art("flare").AddComponent<RotationZ>();
        Art("flare holder").AddComponent<RotateFlareHolder>();
    }

    static void Rooms()
    {
        MainCamera();
        var rooms = Obj("Selection").AddComponent<Selction_Scene>();
        rooms.bg_Scale = Art("bg");
        rooms.butn_bed = Button("butn_bed", rooms, "bed_btn");
        rooms.butn_spa = Button("butn_spa", rooms, "spa_btn");
        rooms.butn_tv = Button("butn_tv", rooms, "tv_btn");
        rooms.butn_makeup = Button("butn_makeup", rooms, "makeup_btn");
        rooms.bedglow = Art("bedglow");
        rooms.spaglow = Art("spaglow");
        rooms.tvglow = Art("tvglow");
        rooms.makeupglow = Art("makeupglow");
        rooms.arrow1 = Art("arrow1");
        rooms.arrow2 = Art("arrow2");
        rooms.arrow3 = Art("arrow3");
        rooms.arrow4 = Art("arrow4");
        rooms.hit = Particle("hit");
        // At y 8 the callout lies beyond the 3.6 height that Game's Touchable accepts, so it can't
        // be touched until a script brings it down.
        rooms.callout = Art("callout", y: 8);
        Sound("room sound");
        Back("MainMenu");
    }

    static void Spa()
    {
        MainCamera();
        // GameManager's Awake sets its static Instance. Only Spa, MakeUp and BedRoom make one, and
        // the static is not cleared when a scene's objects are destroyed.
        Obj("GameManager").AddComponent<GameManager>();
        var spa = Obj("Spa").AddComponent<Spa_MAin>();
        spa.callout = Art("callout", y: 8);
        // The soap shares the "soap" tag with the bubbles below. Game's rub skips the tool itself,
        // so "rub soap soap" sweeps only over the bubbles, once the soap is active.
        spa.soap = Tool("soap", "soap", false);
        spa.butn_soap = Button("butn_soap", spa, "soap_btn");
        Art("soap-glow");
        spa.shower = Tool("shower_1", "shower", false);
        // Made with its collider off, so Game refuses to touch it until a script turns the
        // collider on.
        spa.buton_shower = Button("shower_BTN", spa, "shower_btn", false);
        spa.showerglow = Art("shower-glow");
        spa.towel = Tool("towel-on-table", "towel", false);
        spa.buton_towel = Button("towel_btn", spa, "Towel_btn", false);
        Art("towel-glow");
        spa.bowel_btn = Button("bowl-1", spa, "bowel1", false);
        // The first lemon sits on screen at (-0.68, -1.99). The second bowl and lemon, at x 8, lie
        // past the 6.4 edge.
        spa.lemon_brush = Tool("lemon", "lemon", true, -0.68f, -1.99f);
        spa.bowel_btn1 = Button("bowel2", spa, "bowel2", x: 8);
        spa.lemon_brush1 = Tool("lemon2", "lemon1", true, 8);
        foreach (var brush in new[] { spa.lemon_brush, spa.lemon_brush1 })
        {
            // The BoxCollider comes from Drag. With it and the Animator off, both lemons can't be
            // touched until a script enables them.
            brush.GetComponent<BoxCollider>().enabled = false;
            brush.AddComponent<Animator>().enabled = false;
        }
        spa.cucam = Art("cucam", false);
        spa.eyes_off = Art("close eyes");
        spa.eyes_off.AddComponent<Animator>();
        Art("lemon-brush1");
        Art("2-lemon11");
        Art("front11");
        foreach (var name in new[] { "spa sound", "soupp1", "shower_sound", "towel_sound", "mask_Sound", "pimple_sound" }) Sound(name);
        Particle("shower_particl");
        // The soap's bubbles, found again by their "soap" tag for the shower once soaping ends.
        foreach (var bubble in Grid(85, "bubble", "soap", 0))
        {
            bubble.AddComponent<Saop_bubble>();
            // Only the sprite is hidden: the bubbles stay active, so tag searches and Game's
            // Touchable still reach them.
            bubble.GetComponent<SpriteRenderer>().enabled = false;
        }
        var facedot = Art("facedot", false);
        foreach (var drop in Grid(8, "drop", "drop", 1))
        {
            // Every drop shares the one inactive facedot object.
            drop.AddComponent<Water_drop>().facedot = facedot;
            drop.GetComponent<SpriteRenderer>().enabled = false;
        }
        // The face's patches, masked by the lemons and cleared by the shower.
        GameObject lemonmask = Art("lemonmask"), blackmask = Art("blackmask", false), glow = Art("glow", false);
        // Patches carry the "lip" tag, as do MakeUp's lip tiles; only one scene's objects exist at
        // a time, so the two sets never meet.
        foreach (var patch in Grid(270, "patch", "lip", 2))
        {
            // All 270 patches share the same three overlay objects.
            var face = patch.AddComponent<face_masking>();
            face.lemonmask = lemonmask;
            face.blackmask = blackmask;
            face.gloweffect = glow;
            patch.AddComponent<SpriteMask>().enabled = false;
        }
        // Parent of the four spots below. activeInHierarchy follows the parent, so deactivating it
        // deactivates every spot, though spot positions are not relative to it.
        spa.pimple = Obj("pimple");
        Tool("pimple_remove", "Untagged").AddComponent<Animator>().enabled = false;
        Obj("eyebrows").AddComponent<Animator>().enabled = false;
        GameObject closeeyes = Art("closeeyes", false), lip = Art("lip"), lip2 = Art("lip2", false), lip3 = Art("lip3", false);
        // The four spots fall in one row at y 1.5, at x -1, -0.9, -0.8 and -0.7.
        foreach (var spot in Grid(4, "pimple", "pimple", 1.5f))
        {
            spot.transform.parent = spa.pimple.transform;
            spot.AddComponent<Animator>().enabled = false;
            var squeeze = spot.AddComponent<Pimple_Remove>();
            squeeze.closeeyes = closeeyes;
            squeeze.lip = lip;
            squeeze.lip2 = lip2;
            squeeze.lip3 = lip3;
        }
        // This "back" is a tk2dButton, separate from the BackButton object that Back adds below.
        Button("back", spa, "backto_selectiom", x: 8);
        Back("Selection");
    }

    static void Makeup()
    {
        MainCamera();
        Obj("GameManager").AddComponent<GameManager>();
        var makeup = Obj("MakeUp").AddComponent<Listick_Main>();
        makeup.character = Art("character");
        makeup.callout = Art("callout", y: 8);
        makeup.hit = Particle("hit");
        makeup.hand1 = Art("hand1", false);
        makeup.hand2 = Art("hand2", false);
        makeup.hand3 = Art("hand3", false);
        // One of three shown: grid1 is active and grid2 and grid3 are inactive, while all three
        // buttons are active.
        Kind("grid", 1, out makeup.maingrid, out makeup.gridbtn);
        makeup.mainasset = Arts("asset", 3, 1);
        Kind("lip colour", 0, out makeup.lip, out makeup.lipstickbtn);
        // lipstick1 to lipstick3, all inactive and tagged "lipstick".
        makeup.liptick = Tools("lipstick", "lipstick");
        makeup.blush = Tools("brush_blush", "blush");
        makeup.blushbtn = Arts("blush_btn", 3, 3);
        makeup.eyeshade = Tools("brush_eyeshade", "eyeshade");
        makeup.eyeshadebtn = Arts("eyeshade_btn", 3, 3);
        // Each of these four calls makes three inactive, fully transparent overlays with
        // colliders.
        makeup.blushasset = Targets("blush_left", "cheek");
        makeup.blushasset1 = Targets("blush_right", "cheek");
        makeup.eyeshadeasset = Targets("eyeshade_left", "lid");
        makeup.eyeshadeasset1 = Targets("eyeshade_right", "lid");
        GameObject cheeks = Art("cheeks"), eyelids = Art("eyelids");
        // Pairs overlay i on each side with its script. The old sprite object is shared by all of
        // them, while each script gets a fresh array of three new sprites from Looks.
        for (var i = 0; i < 3; i++)
        {
            var left = makeup.blushasset[i].AddComponent<blush1>();
            (left.oldsprite, left.newsprite, left.hand3) = (cheeks, Looks("blush"), makeup.hand3);
            var right = makeup.blushasset1[i].AddComponent<blush2>();
            (right.oldsprite, right.newsprite, right.hand3) = (cheeks, Looks("blush"), makeup.hand3);
            var upper = makeup.eyeshadeasset[i].AddComponent<Eyeshade1>();
            (upper.oldsprite, upper.newsprite, upper.hand2) = (eyelids, Looks("eyeshade"), makeup.hand2);
            var lower = makeup.eyeshadeasset1[i].AddComponent<Eyeshade2>();
            (lower.oldsprite, lower.newsprite, lower.hand2) = (eyelids, Looks("eyeshade"), makeup.hand2);
        }
        var lips = Art("lips");
        foreach (var tile in Grid(116, "lip tile", "lip", 2))
        {
            var paint = tile.AddComponent<lipstick>();
            (paint.oldsprite, paint.newsprite, paint.hand1) = (lips, Looks("lips"), makeup.hand1);
            tile.AddComponent<SpriteMask>().enabled = false;
        }
        // The first lipstick also lays mask tiles of its own over a small area.
        var mask = makeup.liptick[0].AddComponent<Mask_Script>();
        // Start and end lie 0.1 apart on each axis, at (1, 1) and (1.1, 0.9).
        mask.start_point = Obj("mask start", x: 1, y: 1);
        mask.end_point = Obj("mask end", x: 1.1f, y: 0.9f);
        mask.Tag_String = "msk";
        // The mask tile is a template, built like any art and then taken out of Player.objects. No
        // search, frame or scene load reaches it there. Resources.Load("msk") returns it, and
        // Object.Instantiate copies its components, collider and mask included.
        var msk = Art("msk", tag: "msk");
        msk.AddComponent<BoxCollider>();
        msk.AddComponent<SpriteMask>().enabled = false;
        Player.objects.Remove(msk);
        // Each MakeUp build replaces the previous template; Player.Reset clears it.
        Player.resources["msk"] = msk;
        Art("close eyes").AddComponent<Animator>();
        Sound("makeup sound");
        // The next button starts at x -8, past the left edge.
        Button("next", makeup, "next", x: -8);
        Particle("Hit_03");
        Particle("VfxStarsFourPointsColor");
        Back("Selection");
    }

    static void DressUp()
    {
        MainCamera();
        var dress = Obj("DressUp").AddComponent<DressUp_Main>();
        dress.hit = Particle("hit");
        dress.hit1 = Particle("hit1");
        dress.character = Art("character");
        // Five panels, one of them shown.
        Kind("panel", 1, out dress.main_grid, out dress.grid_btn, 5);
        Kind("top", 1, out dress.top, out dress.top_btn);
        Kind("bottom", 1, out dress.bottom, out dress.bottom_btn);
        Kind("necklace", 1, out dress.necless, out dress.necless_btn);
        Kind("earring", 1, out dress.earring, out dress.earring_btn);
        Kind("crown", 1, out dress.crown, out dress.crown_btn);
        foreach (var name in new[] { "neclace_mask", "Earring_mask", "crown_mask" }) Obj(name).AddComponent<Animator>();
        Button("back", dress, "BackTo_Selection", x: 8);
        Particle("Hit_03");
        // The makeup worn from the earlier scene: all nine overlays start active.
        var shown = Obj("MakeUp_Active").AddComponent<MakeUp_Active>();
        shown.lipstick = Arts("worn lips", 3, 3);
        shown.eyeshade = Arts("worn eyeshade", 3, 3);
        shown.blush = Arts("worn blush", 3, 3);
        shown.callout = Art("callout", y: 8);
        Sound("dressup sound");
        PhotoBooth();
        Back("Selection");
    }

    // Its panels and buttons are UI objects; the buttons call the booth's public methods.
    static void PhotoBooth()
    {
        // The screenshot, camera and share scripts all sit on this one object.
        var booth = Obj("PhotoBooth");
        var shot = booth.AddComponent<ElneRex_ScreenShot>();
        var camera = booth.AddComponent<Camera_Script>();
        booth.AddComponent<Social_Media_Share>().link = "https://play.google.com/store/apps/details?id=com.examplestudio.decorate.home.doll.games";
        shot.start_panel = Art("start_panel");
        shot.menu = Art("menu");
        shot.menu_panel = Art("menu_panel", false);
        shot.camera_panel = Art("camera_panel", false);
        shot.screen_capture_button = Art("capture_button");
        // Parented under the inactive menu_panel, the capture button is inactive in the hierarchy.
        // GameObject.Find and Game's commands miss it until the panel is activated.
        shot.screen_capture_button.transform.parent = shot.menu_panel.transform;
        shot.fb_share_button = Art("share_button", false);
        shot.glow = Art("flash", false);
        shot.capture_sound = Sound("capture sound");
        shot.UI_Elements.Add(shot.menu_panel);
        shot.no_camera = Obj("no_camera").AddComponent<RawImage>();
        shot.no_camera.texture = new Texture2D(1, 1, TextureFormat.RGB24, false) { name = "no camera" };
        camera.raw_img = shot.camera_panel.AddComponent<RawImage>();
        // Both RawImages point at the one 1-by-1 "no camera" texture until something replaces it.
        camera.raw_img.texture = shot.no_camera.texture;
        var gallery = Art("Gallery_Canvas", false);
        var picture = Obj("pic_panel");
        picture.transform.parent = gallery.transform;
        picture.AddComponent<Image>();
        // These fields are non-public, so Set reaches them by reflection.
        Set(shot, "Gallery_Canvas", gallery);
        Set(shot, "pic_panel", picture);
    }

    static void Tv()
    {
        MainCamera();
        var tv = Obj("TV").AddComponent<Main_Tv>();
        tv.camera_mov = Obj("camera_mov");
        tv.camera_mov.AddComponent<Animator>().enabled = false;
        // The doll starts off screen at x -8.
        tv.doll = Art("doll", x: -8);
        tv.bg = Art("bg");
        tv.pics = Art("pics", false);
        tv.callout = Art("callout", y: 8);
        // Both buttons start below the screen, at y -6.
        Button("remote", tv, "Remote_btn", x: 8, y: -6);
        Button("back", tv, "BackTo_Selection", x: -8, y: -6);
        Sound("tv sound");
        Particle("Hit_03");
        Back("Selection");
    }

    static void Bedroom()
    {
        MainCamera();
        Obj("GameManager").AddComponent<GameManager>();
        var room = Obj("BedRoom");
        var decor = room.AddComponent<Main_bg>();
        decor.hit = Particle("hit");
        decor.hit1 = Particle("hit1");
        decor.main = Art("main");
        decor.cross = Art("cross", false);
        decor.point = Obj("point");
        // Eight panels with none shown; the toys also start with none shown.
        Kind("panel", 0, out decor.main_grid, out decor.grid_btn, 8);
        Kind("wall", 1, out decor.bg, out decor.bg_btn);
        Kind("floor", 1, out decor.bg_texture, out decor.bg_textbtn);
        Kind("bookrack", 1, out decor.bookrack, out decor.bookrackbtn);
        Kind("sofa", 1, out decor.sofa, out decor.sofa_btn);
        Kind("carpet", 1, out decor.carpet, out decor.Carpet_btn);
        Kind("fan", 1, out decor.fans, out decor.fansbtn);
        Kind("bed", 1, out decor.bed, out decor.bed_btn);
        Kind("toy", 0, out decor.Toys, out decor.toy_btn);
        Button("back", decor, "Back_Fun", y: 8);
        // A second script on the BedRoom object. Frame wakes and starts components in the order
        // they were added, so Main_bg's Awake and Start run before Bed_Room's.
        var intro = room.AddComponent<Bed_Room>();
        intro.bg = Art("room bg");
        intro.cover1 = Art("cover1");
        intro.cover2 = Art("cover2");
        intro.callout = Art("callout", y: 8);
        intro.right = Art("right", false);
        intro.left = Art("left", false);
        intro.ok = Art("ok", false);
        intro.mainbg = Art("mainbg", false);
        // These four masks have no art and start hidden; the contant object below starts active.
        intro.mask1 = Obj("bookRack_mask", false);
        intro.mask2 = Obj("Sofa_MAsk", false);
        intro.mask3 = Obj("Carpet_MAsk", false);
        intro.mask4 = Obj("Bed_Mask", false);
        intro.contant = Obj("contant");
        foreach (var animated in new[] { intro.mask1, intro.mask2, intro.mask3, intro.mask4, intro.contant }) animated.AddComponent<Animator>();
        Sound("decorate room");
        // The teddy starts at (1, -1), inside its drag bounds of x -3 to 3 and y -2 to 1.
        var teddy = Art("teddy", x: 1, y: -1).AddComponent<Drag_Generic>();
        (teddy.min_x, teddy.max_x, teddy.min_y, teddy.max_y) = (-3, 3, -2, 1);
        Back("Selection");
    }

    static GameObject Obj(string name, bool active = true, string tag = "Untagged", float x = 0, float y = 0)
    {
        // The GameObject constructor already adds the object to Player.objects; tag, position and
        // activeness are set after.
        var made = new GameObject(name) { tag = tag };
        made.transform.position = new Vector3(x, y);
        made.SetActive(active);
        return made;
    }

    static GameObject Art(string name, bool active = true, string tag = "Untagged", float x = 0, float y = 0)
    {
        var made = Obj(name, active, tag, x, y);
        // A blank sprite named after its object, so show prints the object's own name as its
        // sprite.
        made.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
        return made;
    }

    // name1, name2 and so on, the first shown of them active.
    static GameObject[] Arts(string name, int count, int shown) => Enumerable.Range(1, count).Select(i => Art(name + i, i <= shown)).ToArray();

    // A kind of item and the buttons that pick one.
    static void Kind(string name, int shown, out GameObject[] items, out GameObject[] buttons, int count = 3)
    {
        // Items follow the shown count, while buttons are all active. Kind("panel", 0, ..., 8)
        // gives panel1 to panel8 all inactive and panel_btn1 to panel_btn8 all active.
        items = Arts(name, count, shown);
        buttons = Arts(name + "_btn", count, count);
    }

    /// <summary>
    /// Three new sprites, name1 to name3, for each call; no two calls share them.
    /// </summary>
    static Sprite[] Looks(string name) => Enumerable.Range(1, 3).Select(i => new Sprite { name = name + i }).ToArray();

    static GameObject Button(string name, Component target, string message, bool touchable = true, float x = 0, float y = 0)
    {
        var made = Art(name, x: x, y: y);
        // Game's Touchable checks this collider. With touchable false, taps are refused until a
        // script enables it.
        made.AddComponent<BoxCollider>().enabled = touchable;
        var button = made.AddComponent<tk2dButton>();
        button.targetObject = target.gameObject;
        button.messageName = message;
        return made;
    }

    // Something the player drags; Drag brings its collider.
    static GameObject Tool(string name, string tag, bool active = true, float x = 0, float y = 0)
    {
        var made = Art(name, active, tag, x, y);
        made.AddComponent<Drag>();
        return made;
    }

    /// <summary>
    /// Three tools, name1 to name3, all inactive.
    /// </summary>
    static GameObject[] Tools(string name, string tag) => Enumerable.Range(1, 3).Select(i => Tool(name + i, tag, false)).ToArray();

    // Things a tool touches: rows of 20, 0.1 apart, from the left edge at height y.
    static GameObject[] Grid(int count, string name, string tag, float y) =>
        Enumerable.Range(0, count).Select(i =>
        {
            // Column i % 20 and row i / 20. Traced for 85 bubbles at y 0: the 85th has i 84, so x
            // is -1 + 4 * 0.1 = -0.6 and y is 0 + 4 * 0.1 = 0.4. That makes five rows, the last
            // holding five.
            var made = Art(name + (i + 1), tag: tag, x: -1 + i % 20 * 0.1f, y: y + i / 20 * 0.1f);
            made.AddComponent<BoxCollider>();
            return made;
        }).ToArray();

    // A colour's overlay on a face part: clear until a brush fades it in.
    static GameObject[] Targets(string name, string tag) =>
        Enumerable.Range(1, 3).Select(i =>
        {
            var made = Art(name + i, false, tag);
            // Alpha 0 with the renderer on: invisible, yet touchable once active.
            made.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
            made.AddComponent<BoxCollider>();
            return made;
        }).ToArray();

    /// <summary>
    /// A silent source; of these, only the menu music is given Play.
    /// </summary>
    static AudioSource Sound(string name) => Obj(name).AddComponent<AudioSource>();

    static ParticleSystem Particle(string name) => Obj(name).AddComponent<ParticleSystem>();

    static void MainCamera()
    {
        var made = Obj("tk2dCamera", tag: "MainCamera");
        made.AddComponent<Camera>();
        made.AddComponent<tk2dCamera>();
    }

    /// <summary>
    /// The name must match one registered above. For an unknown name, Player.Load logs "no scene"
    /// and the current scene stays.
    /// </summary>
    static void Back(string scene) => Obj("BackButton").AddComponent<BackButton>().goToScene = scene;

    /// <summary>
    /// GetField finds only non-public instance fields. For a renamed field it gives null, and
    /// SetValue then throws NullReferenceException.
    /// </summary>
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
}
