// Builds scene "df" in code, as the Unity editor's scene file would: every object the scripts find by
// tag or name, the inspector's field links, and the pool prefabs. Art and sound are blank placeholders.
using System.Collections.Generic;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>
    /// Inactive parent of every pool source, so the sources stay inactive in the hierarchy and only
    /// their clones become active.
    /// </summary>
    static Transform prefabs;

    /// <summary>
    /// Build runs when scene "df" is loaded, as Program does at start.
    /// </summary>
    public static void Register() => FrameDriver.RegisterScene("df", Build);

    /// <summary>
    /// SetParent with worldPositionStays false followed by localPosition makes x, y, z relative to
    /// the parent, or world coordinates when parent is null; the tag is set only when one is given.
    /// </summary>
    static GameObject Obj(string name, Transform parent, float x, float y, float z, string tag = null)
    {
        var g = new GameObject(name);
        if (tag != null) g.tag = tag;
        g.transform.SetParent(parent, false);
        g.transform.localPosition = new Vector3(x, y, z);
        return g;
    }

    // A clickable object: a box collider the pointer's ray can hit.
    static GameObject Button(string name, Transform parent, float x, float y, float z = 0)
    {
        GameObject g = Obj(name, parent, x, y, z);
        // The box is 0.5 by 0.4 by 0.2 units at unit scale; PointOf in Program needs its centre on
        // screen for a click.
        g.AddComponent<BoxCollider>().size = new Vector3(0.5f, 0.4f, 0.2f);
        g.AddComponent<SpriteRenderer>();
        return g;
    }

    /// <summary>
    /// The action is added as a listener on a UI Button's onClick; the collider from Button gives
    /// the pointer something to hit.
    /// </summary>
    static GameObject Handler(string name, Transform parent, float x, float y, UnityEngine.Events.UnityAction action)
    {
        GameObject g = Button(name, parent, x, y);
        g.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(action);
        return g;
    }

    /// <summary>
    /// seconds times 44100 samples, mono at 44100 Hz, not streamed; e.g. the 20-second bgm1 holds
    /// 882000 samples.
    /// </summary>
    static AudioClip Clip(string name, float seconds = 1f) => AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
    static GameObject Particles(string name, Transform parent, float x = 0, float y = 0, float z = 0)
    {
        GameObject g = Obj(name, parent, x, y, z);
        g.AddComponent<ParticleSystem>();
        return g;
    }

    static void Build()
    {
        // These two materials go to every pool prefab's linebox through BuildPools.
        var lineFirst = new Material("linesfirst");
        var linePast = new Material("linepast");

        // Camera and its moving UI root (panels that follow the run).
        GameObject cam = Obj("Main Camera", null, 0, -0.22f, 0.33f, "MainCamera");
        Camera camera = cam.AddComponent<Camera>();
        camera.orthographicSize = 3.8f;
        // As a child of the camera at local z 10, gameui and every panel under it move with the
        // camera.
        GameObject gameui = Obj("gameui", cam.transform, 0, 0, 10);
        // menu first: its Start sets the panels' targets before dailyreward's Start slides one up.
        var menuPanels = gameui.AddComponent<menu>();
        // The menu screen's UI stays in the world at the origin.
        GameObject menuui = Obj("menuui", null, 0, 0, 0);
        prefabs = Obj("prefabs", null, 0, 0, 0).transform;
        // Deactivated before any source is made, so no pool source runs its scripts.
        prefabs.gameObject.SetActive(false);

        // Player.
        GameObject player = Obj("player", null, 0, 2.22f, 10, "ppppp");
        var control = player.AddComponent<controlv3>();
        player.AddComponent<Rigidbody>();
        player.AddComponent<FauxGravityBody>();
        player.AddComponent<SphereCollider>().radius = 0.1f;
        player.AddComponent<LineRenderer>();
        player.AddComponent<AudioSource>();
        var gauge = player.AddComponent<trailtime>();
        // Fifteen inactive children tagged playerresuce, each with hyperm and derection children;
        // the array is handed to startcharecter below.
        var characters = new GameObject[15];
        for (int k = 0; k < 15; k++)
        {
            characters[k] = Obj("charecter" + k, player.transform, 0, 0, 0, "playerresuce");
            characters[k].AddComponent<SpriteRenderer>();
            Obj("hyperm", characters[k].transform, 0, 0, 0);
            Obj("derection", characters[k].transform, 0, 0, 0);
            characters[k].SetActive(false);
        }
        GameObject playersize = Obj("playersize", player.transform, 0, 0, 0);
        GameObject tail = Particles("tail", player.transform);
        var cameraMove = cam.AddComponent<cameramove>();
        // cameramove follows this player object.
        cameraMove.yh = player;
        cameraMove.widemove = 1f;

        // Side walls and outlines.
        foreach (bool first in new[] { true, false })
        {
            // Both walls are triggers under the camera, so they travel with the view; well and
            // well1 each keep a link back to the camera.
            GameObject wall = Obj(first ? "well" : "well1", cam.transform, 0, 0, 10);
            wall.AddComponent<BoxCollider>().isTrigger = true;
            if (first) { var w = wall.AddComponent<well>(); w.camaraview = cam; } else { var w = wall.AddComponent<well1>(); w.camaraview = cam; }
        }
        GameObject left = Obj("left", null, 0, 0, 10); left.AddComponent<SpriteRenderer>();
        GameObject right = Obj("right", null, 0, 0, 10); right.AddComponent<SpriteRenderer>();

        // Gauge.
        GameObject gage = Obj("gageUI", gameui.transform, -4, 3.5f, -1);
        GameObject fill = Obj("controlfill", gage.transform, 0, 0, 0);
        GameObject fillBack = Obj("controlfillback", gage.transform, 0, 0, 0);
        var bar = gage.AddComponent<slider>();
        // The slider's range runs from its default minimum up to 1.5.
        bar.healthBarSlider = gage.AddComponent<Slider>();
        bar.healthBarSlider.maxValue = 1.5f;

        // Particle objects found by name, line effects.
        foreach (string n in new[] { "planetgraeffectp", "planetgraeffectpre" })
        {
            GameObject p = Particles(n, null, 0, 0, 10);
            p.AddComponent<spin>();
        }
        GameObject passEffect = Particles("linepasseffect", null, 0, 0, 10);
        var pass = passEffect.AddComponent<linepasseffect>();
        // The pass effect plays its own particle system and knows the player.
        pass.lineeffect = passEffect.GetComponent<ParticleSystem>();
        pass.player = player;
        GameObject startLine = Obj("linestar", null, 0, 0, 10);
        startLine.AddComponent<LineRenderer>();
        var lineStar = startLine.AddComponent<linestar>();

        // The player script's inspector links: effect classes, gauge parts, camera, side outlines,
        // tether materials and its four sound clips.
        control.passclass = pass;
        control.linestarclass = lineStar;
        control.StartpoUi = new Vector3(-4f, 3.5f, 9.33f);
        control.endpoUi = new Vector3(-1.2f, 3.5f, -1f);
        control.gageUI = gage;
        control.controlfill = fill;
        control.controlfillback = fillBack;
        control.trailtimeclass = gauge;
        control.cameraposition = cam;
        control.distanceset = 3f;
        control.sliderclass = bar;
        control.right = right;
        control.left = left;
        control.met = new Material("tether");
        control.met2 = new Material("tetherheld");
        control.adClip = Clip("release"); control.aClip = Clip("press"); control.bClip = Clip("rise"); control.deadClip = Clip("dead");

        // Trails.
        GameObject trailObj = Obj("trail", player.transform, 0, 0, 0);
        trailObj.AddComponent<TrailRenderer>();
        trailObj.AddComponent<trail>();
        GameObject trail2 = Obj("trailll", player.transform, 0, 0, 0);
        trail2.AddComponent<TrailRenderer>();
        // The trail scripts read a trail time of 0.5.
        trail2.AddComponent<trailll>().tariltime = 0.5f;
        var trails = new GameObject[15];
        // Fifteen trails under the player, handed as one array to trailon.
        for (int k = 0; k < 15; k++) { trails[k] = Obj("trail" + k, player.transform, 0, 0, 0); trails[k].AddComponent<TrailRenderer>(); }
        var trailOn = Obj("trailon", null, 0, 0, 0).AddComponent<trailon>();
        trailOn.traillist = trails;
        trailOn.tariltime = 0.5f;
        var particle = Obj("paticle", null, 0, 0, 0).AddComponent<paticle>();
        particle.paticler = tail;

        // Hyper (boost) effects.
        GameObject hyper = Particles("hypereffect", player.transform);
        var hyperEffect = hyper.AddComponent<hypereffect>();
        // hypereffect gets scorelimitp 10, scoredelay 0.1 and the player's size objects.
        hyperEffect.scorelimitp = 10;
        hyperEffect.scoredelay = 0.1f;
        hyperEffect.playersize = playersize;
        hyperEffect.playersizetrail = Obj("playersizetrail", player.transform, 0, 0, 0);
        hyperEffect.playersizetrail.AddComponent<TrailRenderer>();
        hyperEffect.effecthy = Particles("effecthy", player.transform);

        // Services and the object tagged "main".
        GameObject main = Obj("main", null, 0, 0, 0, "main");
        var gpg = main.AddComponent<GPGDemo>();
        // Leaderboard and seven achievement ids as plain strings.
        gpg.leaderboard = "leaderboard_best";
        gpg.achive1 = "achievement_1"; gpg.achive2 = "achievement_2"; gpg.achive3 = "achievement_3"; gpg.achive4 = "achievement_4";
        gpg.achive5 = "achievement_5"; gpg.achive6 = "achievement_6"; gpg.achive7 = "achievement_7";
        main.AddComponent<abmob>();
        main.AddComponent<rewardads>();
        var store = main.AddComponent<InAppPurchaser>();
        main.AddComponent<crosspromotion>();
        main.AddComponent<dailyreward>();
        // pushmanager is linked to the NotificationExample on the same object.
        main.AddComponent<pushmanager>().noticclass = main.AddComponent<NotificationExample>();
        main.AddComponent<resetcode>().resettime = 120f;
        GameObject music = Obj("bgm", null, 0, 0, 0);
        music.AddComponent<AudioSource>();
        var bgmusic = music.AddComponent<bgm>();
        // Four silent tracks of 20, 25, 30 and 35 seconds.
        bgmusic.bgm1 = Clip("bgm1", 20); bgmusic.bgm2 = Clip("bgm2", 25); bgmusic.bgm3 = Clip("bgm3", 30); bgmusic.bgm4 = Clip("bgm4", 35);
        GameObject soundObj = Obj("sound", null, 0, 0, 0, "effect1");
        soundObj.AddComponent<AudioSource>();
        soundObj.AddComponent<sound>().scoreClip = Clip("score");

        // Generators and pools; the first planet's hint comes first, as its pool prefab links it.
        guideHint = Obj("guide", null, 0, 5.6f, 10);
        guideHint.AddComponent<guide>();
        GameObject gen = Obj("generater", null, 0, 0, 0, "generater");
        gen.AddComponent<AudioSource>();
        var generator = gen.AddComponent<generater>();
        generator.controlchange = true;
        generator.itamClip = Clip("item");
        gen.AddComponent<subgenerater>().cameraposition = cam;
        // Placed under the inactive prefabs folder, so the background exists only as bggenerater's
        // source.
        var background = Obj("bg", prefabs, 0, 0, 20);
        background.AddComponent<SpriteRenderer>();
        gen.AddComponent<bggenerater>().bg = new[] { background };
        BuildPools(gen.AddComponent<ObjectPoolManager>(), lineFirst, linePast);
        var end = Obj("endeffect", null, 0, 0, 0).AddComponent<endeffect>();
        end.effect = Particles("endeffectp", prefabs);
        // An empty array, not null, so code that loops over ch simply does nothing.
        end.ch = new ParticleSystem[0];

        // Menu screen.
        GameObject upUi = Obj("UpUi", menuui.transform, 0, 0, 9);
        // The score canvas sits under gameui and so moves with the camera.
        GameObject scoreCanvas = Obj("scorecanvas", gameui.transform, 0, 2.8f, -1);
        scoreCanvas.AddComponent<Canvas>();
        var hyperParticle = Particles("hyperparticle", player.transform);
        var start = Button("mainstart", upUi.transform, 0, -1.5f).AddComponent<mainstart>();
        start.hyperparticle = hyperParticle;
        start.score = scoreCanvas;
        Button("shop", upUi.transform, 1.4f, -3f).AddComponent<shop>();
        GameObject missionUi = Obj("missionui", menuui.transform, 0, 4.63f, 9);
        var missionStart = Button("missionstart", upUi.transform, -1.4f, -3f).AddComponent<missionstart>();
        missionStart.UpUi = upUi; missionStart.missionui = missionUi; missionStart.camaramissionp = cam; missionStart.controlclass = control;
        var missionBack = Button("missionback", missionUi.transform, 0, -3f).AddComponent<missionback>();
        missionBack.UpUi = upUi; missionBack.missionui = missionUi; missionBack.camaramissionp = cam;
        // Four mission starts at x -1.5, -0.5, 0.5 and 1.5, with mission numbers 17 to 20.
        for (int k = 0; k < 4; k++)
        {
            var m = Button("mainstart" + (k + 1), missionUi.transform, -1.5f + k, 1f).AddComponent<mainstart>();
            m.misionstart = true; m.missionnumber = 17 + k; m.score = scoreCanvas;
        }
        var nextMission = Obj("nextmission", null, 0, 0, 0).AddComponent<nextmission>();
        // nextmission gets the camera, the mission flag and the gauge object.
        nextMission.cameraposion = cam; nextMission.misionstart = true; nextMission.missiongage = gage;
        var soundOption = Button("soundoption", upUi.transform, -1.6f, 3.2f).AddComponent<soundoption>();
        soundOption.gameObject.AddComponent<AudioSource>();
        // Open and close clips, played through the AudioSource added on the option button.
        soundOption.SopClip = Clip("open"); soundOption.SopClip1 = Clip("close");
        Button("Informationtuto", upUi.transform, 1.6f, 3.2f).AddComponent<Informationtuto>();
        Button("namecredit", upUi.transform, 1.6f, 2.6f).AddComponent<namecredit>();
        Button("RewardMovie", upUi.transform, 0, -3.2f).AddComponent<RewardMovie>();
        var info = Button("Informationout", menuui.transform, 8.2f, -3f, 9).AddComponent<Informationout>();
        // Button places it at z 0, so the position is reset to mirror Informationout at x -8.2, z
        // 9.
        Handler("infoout", menuui.transform, -8.2f, -3f, () => Informationout.Instance.infoout()).transform.localPosition = new Vector3(-8.2f, -3f, 9);
        var pointsText = Obj("starscore", upUi.transform, 1.5f, 1f, 0);
        // starscore writes into a TextMesh on its own object.
        pointsText.AddComponent<starscore>().scoretext = pointsText.AddComponent<TextMesh>();

        // Options panel, exit bar and daily reward (world positions at the menu).
        GameObject option = Obj("option", menuui.transform, -5.68f, 2.31f, -1);
        GameObject ban = Obj("ban", option.transform, 0.6f, 0, 0); ban.AddComponent<SpriteRenderer>();
        GameObject musicBan = Obj("musicban", option.transform, 1.2f, 0, 0); musicBan.AddComponent<SpriteRenderer>();
        var effects = Button("effectsound", option.transform, 0.6f, -0.5f).AddComponent<effectsound>();
        effects.ban = ban;
        // The order of this list sets the effects links below: soundoption, player and generater
        // first, then close, then the mute objects.
        var muted = new List<GameObject> { soundOption.gameObject, player, gen };
        var soundToggle = Button("soundui", option.transform, 1.2f, -0.5f).AddComponent<soundui>();
        // soundui switches musicban and mutes the bgm object.
        soundToggle.ban = musicBan; soundToggle.mute1 = music;
        Button("input", option.transform, 3.2f, 0).AddComponent<input>();
        Button("input2", option.transform, 3.2f, -0.5f).AddComponent<input2>();
        Button("keep", option.transform, 3.2f, -1f).AddComponent<keep>();
        Button("achivement", option.transform, 0.6f, -1f).AddComponent<achivement>();
        Button("leaderbord", option.transform, 1.2f, -1f).AddComponent<leaderbord>();
        GameObject removeAds = Button("adremove", option.transform, 0.6f, -1.5f);
        // The remove-ads button and the store link to each other.
        removeAds.AddComponent<adremove>().InAppclass = store;
        store.RemoveButten = removeAds;
        Button("pointsell", option.transform, 1.2f, -1.5f).AddComponent<pointsell>().appPurchaser = store;
        // These two buttons call the store and the Play Games object straight from their
        // listeners.
        Handler("RestorePurchase", option.transform, 1.8f, -1.5f, () => store.RestorePurchase());
        Handler("OnLogOut", option.transform, 1.8f, -1f, () => gpg.OnLogOut());
        var closeButton = Button("close", option.transform, 1.8f, -0.5f);
        closeButton.AddComponent<AudioSource>();
        closeButton.AddComponent<close>().SsClip = Clip("click");
        muted.Add(closeButton);
        // The exit bar starts off to the side at x -12.
        GameObject exitbar = Obj("Exitbar", menuui.transform, -12f, 0.2f, 8);
        Button("close1", exitbar.transform, -0.5f, 0).AddComponent<close1>();
        Handler("Exitclose", exitbar.transform, 0.5f, 0, () => menu.Instance.Exitclose());
        GameObject reward = Obj("dailyreward", menuui.transform, -8f, 0f, 10);
        var rewardChoose = reward.AddComponent<rewardchoose>();
        // Three reward choices, each one unit nearer the camera than the panel.
        rewardChoose.rewardselect = new[] { Obj("reward1", reward.transform, 0, 0, -1), Obj("reward2", reward.transform, 0, 0, -1), Obj("reward3", reward.transform, 0, 0, -1) };
        // Adds mute4 to mute8, for nine entries in all.
        for (int k = 0; k < 5; k++) { GameObject m = Obj("mute" + (k + 4), null, 0, 0, 0); m.AddComponent<AudioSource>(); muted.Add(m); }
        // With nine entries, mute1 to mute4 are soundoption, player, generater and close, and
        // mute5 to mute8 are mute4 to mute7.
        effects.mute1 = muted[0]; effects.mute2 = muted[1]; effects.mute3 = muted[2]; effects.mute4 = muted[3];
        effects.mute5 = muted[4]; effects.mute6 = muted[5]; effects.mute7 = muted[6]; effects.mute8 = muted[7];

        // Game-over, pause and mission panels follow the camera.
        menuPanels.gameo = Obj("gameo", gameui.transform, 12, 2.62f, -1);
        // Panels sit at x 12 or -12 in gameui, beside the view.
        menuPanels.scorebord = Obj("scorebord", gameui.transform, -12, 1.244f, -1);
        menuPanels.hiscorebord = Obj("hiscorebord", gameui.transform, 12, 0.2f, -1);
        menuPanels.manuo = Obj("manuo", gameui.transform, -12, -2.2f, -1);
        menuPanels.onemore = Obj("onemore", gameui.transform, -12, -0.85f, -1);
        menuPanels.manupause = Obj("manupause", gameui.transform, -12, 1.7f, -1);
        // Two mission-fail panels, one on each side, like gameo and manuo.
        menuPanels.missionmenu = new[] { Obj("missionfail", gameui.transform, 12, 2.62f, -1), Obj("missionfail1", gameui.transform, -12, -2.2f, -1) };
        menuPanels.option = option;
        menuPanels.Exitbar = exitbar;
        menuPanels.dailyreward = reward;
        // The best and last scores are shown on the game-over boards.
        var hiscoreText = Obj("hiscore", menuPanels.hiscorebord.transform, 0, 0, 0);
        hiscoreText.AddComponent<hiscore>().scoretext = hiscoreText.AddComponent<TextMesh>();
        var scoreText = Obj("score", menuPanels.scorebord.transform, 0, 0, 0);
        scoreText.AddComponent<score>().scoretext = scoreText.AddComponent<TextMesh>();
        // The game-over board's return and menu buttons.
        Button("returnbuttun", menuPanels.manuo.transform, -0.6f, 0).AddComponent<returnbuttun>();
        Button("menubuttun", menuPanels.manuo.transform, 0.6f, 0).AddComponent<menubuttun>();
        Button("onemorerestartad", menuPanels.onemore.transform, 0, 0).AddComponent<onemorerestartad>();
        Button("pause", menuPanels.manupause.transform, 0, 0).AddComponent<pause>();
        Button("STOP", gameui.transform, 1.7f, 3.4f, -1).AddComponent<STOP>();
        var next = Button("returnbuttun1", menuPanels.missionmenu[1].transform, 0, 0).AddComponent<returnbuttun>();
        // This return button on the second mission panel goes on to the next mission through
        // nextmission.
        next.misionnext = true; next.nextmissionclass = nextMission;
        var scoreUi = scoreCanvas.AddComponent<scoreUI>();
        scoreUi.Canvas = scoreCanvas;
        // The score texts are UI Text components and the animated score has an Animator; scoreUI
        // gets the canvas as well.
        scoreUi.scoretext = Obj("scoretext", scoreCanvas.transform, 0, 0, 0); scoreUi.scoretext.AddComponent<Text>();
        scoreUi.Scoretextorgine = Obj("scoretextorgine", scoreCanvas.transform, 0, 0, 0); scoreUi.Scoretextorgine.AddComponent<Text>();
        scoreUi.scoret = Obj("scoreani", scoreCanvas.transform, 0, 0, 0); scoreUi.scoret.AddComponent<Animator>();

        // Hints.
        var direction = Obj("playerderection", null, 0, 0, 0).AddComponent<playerderection>();
        // The three direction objects are children of the player and move with it.
        direction.player = player;
        direction.direction1 = Obj("direction1", player.transform, 0, 0, 0);
        direction.direction2 = Obj("direction2", player.transform, 0, 0, 0);
        direction.direction3 = Obj("direction3", player.transform, 0, 0, 0);

        // Characters and the shop (the camera slides down to y -20).
        var chooser = Obj("startcharecter", null, 0, 0, 0).AddComponent<startcharecter>();
        chooser.chrecter = characters;
        // Three gbeffect objects at the origin for the character chooser.
        chooser.gbeffect = new[] { Obj("gbeffect0", null, 0, 0, 0), Obj("gbeffect1", null, 0, 0, 0), Obj("gbeffect2", null, 0, 0, 0) };
        // Lock data for the shop below, near y -20 where the camera goes.
        var locks = Obj("lockedch", null, 0, -20, 10).AddComponent<lockedch>();
        locks.selectshppp = new GameObject[14];
        locks.selectshppe = new GameObject[14];
        for (int k = 0; k < 14; k++)
        {
            // Five per row at 0.9 spacing: k 0 sits at (-1.8, -16.9), k 4 at (1.8, -16.9), k 5 at
            // (-1.8, -17.8) and k 13 at (0.9, -18.7).
            float x = -1.8f + (k % 5) * 0.9f, y = -16.9f - (k / 5) * 0.9f;
            locks.selectshppe[k] = Obj("unlocked" + (k + 2), null, x, y, 10);
            locks.selectshppe[k].AddComponent<SpriteRenderer>();
            // Lock buttons sit at z 9, one unit in front of their unlocked sprites, and are named
            // and tagged lock2 to lock15.
            locks.selectshppp[k] = Button("lock" + (k + 2), null, x, y, 9);
            locks.selectshppp[k].tag = "lock" + (k + 2);
        }
        locks.openeffect = Particles("openeffect", prefabs);
        // The open effect lives under the inactive prefabs folder with a colour-changer on it.
        locks.openeffect.AddComponent<opencolorchange>();
        var row = Obj("path", null, 0, -21.5f, 10).AddComponent<path>();
        row.cubes = new GameObject[12];
        // The float product comes first, so the screen sizes divide as floats, not ints: at 1920
        // by 1080 the row is 7.6 × 1920 / 1080 ≈ 13.51 units wide.
        float width = 2f * 3.8f * Screen.width / Screen.height;
        for (int k = 0; k < 12; k++)
        {
            // Cube centres split the row into twelve equal slots: for width 13.51, cube 0 is at
            // about -6.19 and each next one about 1.13 to its right.
            row.cubes[k] = Obj("cube" + k, row.transform, -width / 2 + width * (k + 0.5f) / 12, 0, 0);
            row.cubes[k].AddComponent<SpriteRenderer>();
            row.cubes[k].transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        }
        Button("shopout", null, 0, -23.2f, 9).AddComponent<shopout>();
    }

    static GameObject guideHint;

    // ---- pool prefabs ----

    static GameObject Planet(string name, Transform parent, float x, float y, Material first, Material past, bool line = true)
    {
        // Tagged gravity, with three glow sprites, an attractor, spin and a trigger sphere of
        // radius 1.2.
        GameObject planet = Obj(name, parent, x, y, 0, "gravity");
        planet.AddComponent<SpriteRenderer>();
        var glow = planet.AddComponent<planetglow>();
        glow.unglow = new Sprite("unglow"); glow.glow = new Sprite("glow"); glow.afterscore = new Sprite("afterscore");
        planet.AddComponent<FauxGravityAttractor>();
        planet.AddComponent<spin>();
        var zone = planet.AddComponent<SphereCollider>();
        zone.isTrigger = true;
        zone.radius = 1.2f;
        // Only centre planets get the line child that LineBox reaches; orbit planets and the
        // guided planet pass false.
        if (line)
        {
            GameObject l = Obj("line", planet.transform, 0, 0, 0);
            l.AddComponent<LineRenderer>();
            l.AddComponent<linestarather>();
        }
        return planet;
    }

    // The line's collider sits beside the planet, so the planet's spin does not turn it.
    static void LineBox(GameObject root, Material first, Material past)
    {
        GameObject box = Obj("linebox", root.transform, 0, 0, 0, "line");
        var collider = box.AddComponent<BoxCollider>();
        collider.isTrigger = true;
        var pass = box.AddComponent<linecol>();
        // This depends on the centre planet being the root's first child and its line being that
        // planet's first child; Orbit and Simple add the planet first, and Root adds no children.
        GameObject line = root.transform.GetChild(0).GetChild(0).gameObject;
        pass.lineb = line.GetComponent<LineRenderer>();
        pass.linesfirst = first; pass.linepast = past;
        // The line script and the collider link both ways.
        line.GetComponent<linestarather>().linecollider = collider;
    }

    static GameObject Item(Transform parent, float x, float y)
    {
        GameObject g = Obj("item", parent, x, y, 0);
        g.AddComponent<SpriteRenderer>();
        // A trigger sphere of radius 0.25 with its own trail child.
        var c = g.AddComponent<SphereCollider>(); c.isTrigger = true; c.radius = 0.25f;
        var pickup = g.AddComponent<item>();
        pickup.itemtrail = Obj("itemtrail", g.transform, 0, 0, 0);
        pickup.itemtrail.AddComponent<TrailRenderer>();
        return g;
    }

    static GameObject Root<T>(string name, string tag = "danger") where T : Component
    {
        GameObject root = Obj(name, prefabs, 0, 0, 10, tag);
        // Every pool root is made under prefabs at z 10, with a 0.15 sphere and the chosen script;
        // the tag defaults to danger.
        root.AddComponent<SphereCollider>().radius = 0.15f;
        root.AddComponent<T>();
        return root;
    }

    // Planets on arms that turn around the centre planet: child 1 / arm k / planet.
    static GameObject Orbit<T>(string name, int arms, bool withItem, Material first, Material past, string tag = "danger") where T : Component
    {
        GameObject root = Root<T>(name, tag);
        Planet("platibl", root.transform, 0, 0, first, past);
        GameObject orbit = Obj("orbit", root.transform, 0, 0, 0);
        // The orbit object carries move2 with a set to 40, and every arm hangs under it.
        orbit.AddComponent<move2>().a = 40f;
        for (int k = 0; k < arms; k++)
        {
            GameObject arm = Obj("arm" + k, orbit.transform, 0, 0, 0);
            // Arms share the circle evenly at radius 2.2: one arm sits at (2.2, 0), two at 0° and
            // 180°, three at 0°, 120° and 240°.
            float angle = k * 2 * Mathf.PI / arms;
            Planet("planet", arm.transform, 2.2f * Mathf.Cos(angle), 2.2f * Mathf.Sin(angle), first, past, false);
        }
        LineBox(root, first, past);
        // An item at (1.1, 0) is added after the linebox, so GetChild(0) still finds the centre
        // planet.
        if (withItem) Item(root.transform, 1.1f, 0);
        return root;
    }

    static GameObject Simple<T>(string name, bool withItem, Material first, Material past, string tag = "danger") where T : Component
    {
        GameObject root = Root<T>(name, tag);
        Planet("platibl", root.transform, 0, 0, first, past);
        LineBox(root, first, past);
        if (withItem) Item(root.transform, 1.1f, 0);
        return root;
    }

    /// <summary>
    /// Pools are added in source order, and ObjectPoolManager.Get returns the first whose source
    /// name matches.
    /// </summary>
    static void BuildPools(ObjectPoolManager pools, Material first, Material past)
    {
        var sources = new List<GameObject>();
        foreach (string n in new[] { "planetgraw", "planet2graw", "planet3graw", "jupiter", "two starw" })
            sources.Add(Simple<deadline>(n, false, first, past));
        foreach (string n in new[] { "planetgrawo", "planet2grawo", "planet3grawo" })
            sources.Add(Simple<deadline>(n, true, first, past));
        // Mission planets use the missionfalse tag instead of danger.
        foreach (string n in new[] { "mplanetgraw", "mplanet2graw", "mplanet3graw" })
            sources.Add(Simple<deadline>(n, false, first, past, "missionfalse"));
        sources.Add(Orbit<deadline3>("ordit ww", 1, false, first, past));
        sources.Add(Orbit<deadline3>("ordit wwitem", 1, true, first, past));
        sources.Add(Simple<deadline4>("ordit settleoww", false, first, past));
        sources.Add(Simple<deadline4>("ordit settleowwitem", true, first, past));
        sources.Add(Simple<deadline4>("mordit settleoww", false, first, past, "missionfalse"));
        sources.Add(Orbit<deadline5>("triangle1", 3, false, first, past));
        sources.Add(Orbit<deadline5>("triangle2", 3, false, first, past));
        sources.Add(Orbit<deadline6>("twin", 2, false, first, past));

        // The guided planet gets no line and no LineBox, only a trigger zone of radius 1.5 whose
        // guidetime shows the guide hint.
        GameObject guided = Root<deadline>("planetgrawaguidetime");
        Planet("platibl", guided.transform, 0, 0, first, past, false);
        GameObject zone = Obj("guidezone", guided.transform, 0, 0, 0);
        var zoneCollider = zone.AddComponent<SphereCollider>();
        zoneCollider.isTrigger = true; zoneCollider.radius = 1.5f;
        zone.AddComponent<guidetime>().guide = guideHint;
        sources.Add(guided);

        GameObject goal = Obj("goal", prefabs, 0, 0, 10, "goal");
        goal.AddComponent<SphereCollider>().radius = 0.4f;
        goal.AddComponent<goalremove>();
        sources.Add(goal);
        sources.Add(Item(prefabs, 0, 0));
        // Item places its object at z 0, so the source is moved to z 10 like the other roots.
        sources[sources.Count - 1].transform.localPosition = new Vector3(0, 0, 10);
        foreach (string n in new[] { "planeteffect", "effectitem" })
        {
            GameObject effect = Particles(n, prefabs, 0, 0, 10);
            effect.AddComponent<AudioSource>();
            effect.AddComponent<endeffectpo>();
            effect.AddComponent<particlecolorchange>();
            sources.Add(effect);
        }
        foreach (GameObject source in sources)
            pools.pools.Add(new ObjectPool { source = source, maxAmount = 12, folder = Obj(source.name + " pool", null, 0, 0, 0) });
    }
}
