// The game's scenes, built in code as the engine would load them from scene files; art and music are
// named blank placeholders.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Bronze, Silver and Gold sprites; every SelectLevelButton and the EndLevelScreen share this
    /// one array as their trophies.
    /// </summary>
    static Sprite[] medals;
    /// <summary>
    /// Six clips in the order AddMusic hands them out, from the title track to the end-game track.
    /// </summary>
    static AudioClip[] music;
    /// <summary>
    /// Set while building the title and handed to each level's PlayerManager, so a level built
    /// before any title gets null.
    /// </summary>
    static GameObject touchControls;
    /// <summary>
    /// Touch control name to its press and release handlers, at index 0 and 1; filled only when the
    /// title is built.
    /// </summary>
    static readonly Dictionary<string, UnityAction[]> controls = new Dictionary<string, UnityAction[]>();

    public static void Register()
    {
        // Each call makes new sprites and clips, so the static fields never carry objects from an
        // earlier registration.
        medals = new[] { new Sprite { name = "Bronze" }, new Sprite { name = "Silver" }, new Sprite { name = "Gold" } };
        music = new AudioClip[6];
        string[] tracks = { "TitleMusic", "World1Music", "World2Music", "World3Music", "SecretLevelMusic", "EndGameMusic" };
        for (int i = 0; i < tracks.Length; i++) music[i] = new AudioClip { name = tracks[i] };
        // Emptied so handlers from an earlier registration don't survive into the next title.
        controls.Clear();

        Engine.AddScene("Title", BuildTitle);
        Engine.AddScene("LevelSelect", () =>
        {
            // LevelSelect holds only a LevelManager and the music; its screens come from the
            // title's GameManager tree, which outlives the load.
            Make("LevelManager", null).AddComponent<LevelManager>();
            AddMusic();
        });
        for (int world = 1; world <= 3; world++)
        {
            for (int level = 1; level <= 10; level++)
            {
                // Copied per iteration: a for loop's variables are shared by every lambda made in
                // it, so without the copies each scene would build world 4, level 11.
                int w = world, l = level;
                Engine.AddScene("Level" + w + "-" + l, () => BuildLevel(w, l));
            }
        }
        // Practice reuses the level layout with world 0, level 0.
        Engine.AddScene("Practice", () => BuildLevel(0, 0));
        Engine.AddScene("EndGameScene", AddMusic);
    }

    /// <summary>Presses (0) or lets go (1) of a touch control on screen.</summary>
    public static void Control(string name, int action)
    {
        // A control counts only if it is registered and GameObject.Find sees it, and Find sees
        // active objects only; so while InGameUI is hidden, press Left reports nothing on screen.
        if (name != null && controls.ContainsKey(name) && GameObject.Find(name) != null) controls[name][action]();
        else System.Console.WriteLine("no touch control " + name + " on screen");
    }

    static GameObject Make(string name, GameObject parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        // Without a parent the object stays a scene root.
        if (parent != null) go.transform.SetParent(parent.transform);
        // Objects built inactive start hidden, and so do all their children, whose own flags stay
        // on.
        go.SetActive(active);
        return go;
    }

    static Text Label(string name, GameObject parent, string text)
    {
        Text label = Make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static GameObject MakeButton(string name, GameObject parent, UnityAction onClick)
    {
        GameObject go = Make(name, parent);
        go.AddComponent<Image>();
        go.AddComponent<Button>().onClick.AddListener(onClick);
        return go;
    }

    /// <summary>
    /// Adds an Image and the script T, returning the script; callers add the Button and wire it to
    /// the script's handler themselves.
    /// </summary>
    static T MakeWithImage<T>(string name, GameObject parent) where T : MonoBehaviour, new()
    {
        GameObject go = Make(name, parent);
        go.AddComponent<Image>();
        return go.AddComponent<T>();
    }

    static void AddMusic()
    {
        // Each scene that plays music gets its own LevelMusic root, fed from the clips Register
        // made, in the same order.
        LevelMusic levelMusic = Make("LevelMusic", null).AddComponent<LevelMusic>();
        levelMusic.TitleMusic = music[0];
        levelMusic.World1Music = music[1];
        levelMusic.World2Music = music[2];
        levelMusic.World3Music = music[3];
        levelMusic.SecretLevelMusic = music[4];
        levelMusic.EndGameMusic = music[5];
    }

    static void BuildTitle()
    {
        Make("LoadGame", null).AddComponent<LoadGame>();
        GameObject musicManager = Make("MusicManager", null);
        // The AudioSource goes on before MusicManager, whose Awake looks it up.
        musicManager.AddComponent<AudioSource>();
        musicManager.AddComponent<MusicManager>();

        // GameManager keeps its own object across loads, so every menu and in-game screen built
        // under root survives into LevelSelect and the levels.
        GameObject root = Make("GameManager", null);
        GameManager gm = root.AddComponent<GameManager>();
        Make("AdManager", root).AddComponent<AdManager>();
        Make("TrophyImagePatch", root).AddComponent<TrophyImagePatch>().blankTrophy = new Sprite { name = "BlankTrophy" };

        // Title, main menu, options, help, store and level data.
        GameObject menuCanvas = Make("MenuCanvas", root);
        GameObject title = Make("TitleScreen", menuCanvas);
        Label("TitleText", title, "Tap to start");
        // The main menu and its options, store and data screens start hidden behind the title's
        // tap prompt.
        GameObject menu = Make("MainMenu", menuCanvas, false);
        GameObject startMenu = Make("StartMenu", menu);
        GameObject help = Make("HelpScreen", menu);
        GameObject options = Make("OptionsScreen", menu, false);
        GameObject shop = Make("Shop", menu, false);
        GameObject dataScreen = Make("DataScreen", options, false);
        MainMenu mainMenu = menu.AddComponent<MainMenu>();
        OptionsMenu optionsMenu = options.AddComponent<OptionsMenu>();
        MakeButton("Start", startMenu, mainMenu.OnClickStart);
        MakeButton("Help", startMenu, mainMenu.OnClickHelp);
        MakeButton("Options", startMenu, mainMenu.OnClickOptions);
        MakeButton("Store", startMenu, mainMenu.OnClickAppStore);
        Label("HelpText", help, "Arrows walk, A jumps, B swings the sword");
        MakeButton("OK", help, mainMenu.OnClickOk);
        MakeButton("Back", options, optionsMenu.OnClickBack);
        MakeButton("LevelData", options, optionsMenu.OnClickLevelData);
        MakeButton("Credits", options, optionsMenu.OnClickShowCredits);
        MakeButton("Achievements", options, optionsMenu.OnClickAchievements);
        MakeButton("Leaderboards", options, optionsMenu.OnClickShowLeaderBoards);
        // Thirty data rows, one per level, each with a Text; world 2, level 3 gets levelnum 2.3,
        // and world 2, level 10 gets 2.01.
        for (int world = 1; world <= 3; world++)
        {
            for (int level = 1; level <= 10; level++)
            {
                Data data = Make("Data" + world + "-" + level, dataScreen).AddComponent<Data>();
                data.levelnum = LevelNumber(world, level);
                data.gameObject.AddComponent<Text>();
            }
        }
        Data deaths = Make("Deaths", dataScreen).AddComponent<Data>();
        // Deaths uses 99, outside the 1.01 to 3.9 range the level rows cover.
        deaths.levelnum = 99f;
        deaths.gameObject.AddComponent<Text>();
        MakeButton("DataOK", dataScreen, optionsMenu.OnClickOK);
        Label("SuperPack", shop, "Super pack: every level, no ads");
        // The store's back button switches panels directly, with no script behind it.
        MakeButton("ShopBack", shop, () => { shop.SetActive(false); startMenu.SetActive(true); });

        // World select: chapters, world panels and their level buttons.
        GameObject worlds = Make("SelectWorldScreen", menuCanvas, false);
        GameObject header = Make("Header", worlds);
        Label("HeaderText", header, "Select a world");
        GameObject back = Make("BackButton", worlds);
        back.AddComponent<Image>();
        // The Button's listener is the BackButton script added to the same object.
        back.AddComponent<Button>().onClick.AddListener(back.AddComponent<BackButton>().OnClick);
        GameObject chapters = Make("Chapters", worlds);
        // Panels and chapter names are parallel: 0 practice, 1 desert, 2 grass, 3 ice. The index
        // doubles as the world number, so the desert panel's buttons are Level1-1 to Level1-10.
        GameObject[] panels = { Make("PracticePanel", worlds), Make("DesertPanel", worlds), Make("GrassPanel", worlds), Make("IcePanel", worlds) };
        string[] chapterNames = { "PracticeWorld", "DesertWorld", "GrassWorld", "IceWorld" };
        List<SelectLevelButton> levelButtons = new List<SelectLevelButton>();
        for (int i = 0; i < panels.Length; i++)
        {
            ChaptersButton chapter = MakeWithImage<ChaptersButton>(chapterNames[i], chapters);
            chapter.SelectChapterPanel = chapters;
            chapter.ChapterPanel = panels[i];
            chapter.gameObject.AddComponent<Button>().onClick.AddListener(chapter.OnClick);
            // The practice panel gets a chapter button but no level buttons; its own script and
            // Practice button follow the loop.
            if (i == 0) continue;
            // All three world panels, grass and ice included, get DesertWorldPanel.
            panels[i].AddComponent<DesertWorldPanel>().selectChapterPanel = chapters;
            for (int level = 1; level <= 10; level++)
            {
                SelectLevelButton levelButton = MakeWithImage<SelectLevelButton>("Level" + i + "-" + level, panels[i]);
                // The button's name, such as Level2-4, matches the scene key Register added.
                levelButton.LevelName = levelButton.name;
                levelButton.trophies = medals;
                levelButton.gameObject.AddComponent<Button>().onClick.AddListener(levelButton.OnClick);
                // Kept so inGameScreens can be set once the game screens exist further down.
                levelButtons.Add(levelButton);
            }
        }
        panels[0].AddComponent<PracticeWorldPanel>().selectChaptersPanel = chapters;
        LevelSelectButton practice = MakeWithImage<LevelSelectButton>("Practice", panels[0]);
        practice.selectWorldScreen = worlds;
        // Matches the Practice scene Register added.
        practice.scene = "Practice";
        practice.gameObject.AddComponent<Button>().onClick.AddListener(practice.OnClick);
        SelectChapterPanel chapterPanel = chapters.AddComponent<SelectChapterPanel>();
        chapterPanel.titleScreen = title;
        chapterPanel.MainMenu = menu;
        chapterPanel.header = header;
        SelectWorldScreen selectWorld = worlds.AddComponent<SelectWorldScreen>();
        selectWorld.titleScreen = title;
        selectWorld.selectChaptersScreen = chapters;
        selectWorld.practiceWorldScreen = panels[0];
        selectWorld.desertWorldScreen = panels[1];
        selectWorld.grassWorldScreen = panels[2];
        selectWorld.iceWorldSceen = panels[3];

        // In-game screens: the HUD with timer, flash text, pause and touch controls; pause, quit,
        // retry and help.
        GameObject gameScreens = Make("GameScreens", root, false);
        GameObject inGameUI = Make("InGameUI", gameScreens, false);
        foreach (SelectLevelButton levelButton in levelButtons) levelButton.inGameScreens = gameScreens;
        GameObject timer = Make("Timer", inGameUI);
        LevelTimer levelTimer = timer.AddComponent<LevelTimer>();
        // The timer's Text sits on the same object as LevelTimer.
        levelTimer.timerTxt = timer.AddComponent<Text>();
        // Black text by day, white by night; the flash text below uses the same pair.
        levelTimer.DayColor = Color.black;
        levelTimer.NightColor = Color.white;
        GameObject flash = Make("Flash", inGameUI);
        flash.AddComponent<Text>();
        TextFlash textFlash = flash.AddComponent<TextFlash>();
        textFlash.DayColor = Color.black;
        textFlash.NightColor = Color.white;
        PauseButton pauseButton = MakeWithImage<PauseButton>("Pause", inGameUI);
        pauseButton.gameObject.AddComponent<Button>().onClick.AddListener(pauseButton.OnClick);
        // Kept in the static field for every level's PlayerManager.
        touchControls = Make("TouchControls", inGameUI);
        touchControls.AddComponent<TouchControls>();
        LeftArrow left = MakeWithImage<LeftArrow>("Left", touchControls);
        RightArrow right = MakeWithImage<RightArrow>("Right", touchControls);
        Jump jump = MakeWithImage<Jump>("Jump", touchControls);
        DownArrow down = MakeWithImage<DownArrow>("Down", touchControls);
        // Each pair is press then release, matching the 0 and 1 that Control receives.
        controls["Left"] = new UnityAction[] { left.LeftArrowPressed, left.LeftArrowReleased };
        controls["Right"] = new UnityAction[] { right.RightArrowPressed, right.RightArrowReleased };
        controls["Jump"] = new UnityAction[] { jump.jumpbtnpressed, jump.jumpbtnreleased };
        controls["Down"] = new UnityAction[] { down.OnPressDown, down.OnReleaseDown };

        GameObject pause = Make("PauseScreen", gameScreens, false);
        PauseScreen pauseScreen = pause.AddComponent<PauseScreen>();
        GameObject quit = Make("QuitScreen", pause, false);
        QuitScreen quitScreen = quit.AddComponent<QuitScreen>();
        // Resume reuses the pause button's own handler.
        MakeButton("Resume", pause, pauseButton.OnClick);
        MakeButton("LevelSelect", pause, pauseScreen.OnClickLevelSelect);
        MakeButton("Retry", pause, pauseScreen.OnClickRetry);
        MakeButton("Quit", pause, pauseScreen.OnClickQuit);
        Label("QuitText", quit, "Save and quit?");
        MakeButton("Yes", quit, quitScreen.OnClickYes);
        MakeButton("No", quit, quitScreen.OnClickNo);
        // Screens are wired after all their buttons exist; the pause button and pause screen both
        // reach back to InGameUI.
        pauseButton.pauseScreen = pause;
        pauseButton.inGameUI = inGameUI;
        pauseScreen.inGameUI = inGameUI;
        pauseScreen.selectWorldScreen = worlds;
        pauseScreen.quitScreen = quit;

        GameObject retry = Make("RetryScreen", gameScreens, false);
        RetryScreen retryScreen = retry.AddComponent<RetryScreen>();
        // Label returns the Text, so tapToPlay is that Text rather than its object.
        retryScreen.tapToPlay = Label("TapToRetry", retry, "Tap to try again");
        retryScreen.InGameUI = inGameUI;
        retryScreen.timer = timer;
        // The in-game help panel starts hidden; GameManager gets it below, along with its message
        // label.
        GameObject helpPanel = Make("HelpPanel", gameScreens, false);

        // Start screen and its store window.
        GameObject startCanvas = Make("StartCanvas", root, false);
        GameObject start = Make("StartScreen", startCanvas);
        StartScreen startScreen = start.AddComponent<StartScreen>();
        GameObject storeWindow = Make("StoreWindow", startCanvas, false);
        Label("StoreText", storeWindow, "Super pack: every level, no ads");
        // Closing the store window brings the start screen back, with no script behind it.
        MakeButton("StoreClose", storeWindow, () => { storeWindow.SetActive(false); start.SetActive(true); });
        // The level id and life count labels start empty.
        startScreen.LevelID = Label("LevelID", start, "");
        startScreen.RespawnPanel = Make("RespawnPanel", start);
        startScreen.LifeCount = Label("LifeCount", startScreen.RespawnPanel, "");
        startScreen.tapToPlay = MakeButton("TapToPlay", start, startScreen.OnClickTapToPlay);
        startScreen.ShowAdButton = MakeButton("ShowAd", start, startScreen.OnClickShowAdButton);
        MakeButton("StartStore", start, startScreen.OnClickAppStoreBtn);
        startScreen.InGameUI = inGameUI;
        startScreen.storeWindow = storeWindow;
        startScreen.pauseScreen = pause;

        // End level screen, end game and credits.
        GameObject endCanvas = Make("EndLevelCanvas", root, false);
        GameObject end = Make("EndLevelScreen", endCanvas);
        EndLevelScreen endLevel = end.AddComponent<EndLevelScreen>();
        endLevel.levelName = Label("LevelName", end, "");
        endLevel.completionTimeDisplay = Label("CompletionTime", end, "");
        // newRecordText takes the label's object, not its Text.
        endLevel.newRecordText = Label("NewRecord", end, "New record!").gameObject;
        endLevel.trophyHolder = Make("Trophy", end).AddComponent<Image>();
        endLevel.trophies = medals;
        MakeButton("Next", end, endLevel.NextLevel);
        MakeButton("RetryLevel", end, endLevel.retryButton);
        MakeButton("Leaderboard", end, endLevel.ShowCurrentBoard);
        endLevel.selectWorldScreen = worlds;
        endLevel.inGameUI = inGameUI;
        endLevel.endLevelScreen = end;
        // Set here because the end level screen is made after the retry screen.
        retryScreen.endLevelScreen = end;
        // The end game screen starts hidden; GameManager gets it below with its message and
        // credits labels.
        GameObject endGame = Make("EndGameScreen", root, false);

        TitleScreen titleScreen = title.AddComponent<TitleScreen>();
        titleScreen.titleScreen = title;
        titleScreen.MainMenu = menu;
        titleScreen.gameScreens = gameScreens;
        titleScreen.OptionsScreen = options;
        mainMenu.selectWorldScreen = worlds;
        mainMenu.OptionsScreen = options;
        mainMenu.StartMenu = startMenu;
        mainMenu.HelpScreen = help;
        mainMenu.IAPSHOP = shop;
        optionsMenu.DataScreen = dataScreen;
        optionsMenu.StartMenu = startMenu;
        gm.inGameHelpScreen = helpPanel;
        gm.HelpMessage = Label("HelpMessage", helpPanel, "");
        gm.EndGameScreen = endGame;
        gm.EndGameMessagePanel = Label("EndGameMessage", endGame, "The End").gameObject;
        gm.creditsScreen = Label("CreditsText", endGame, "Credits: the developers").gameObject;
        // GameManager's Update opens endLevelCanvas and endLevelScreen when levelFinished is set,
        // and retryScreen when retryLevel is set; selectLevelCanvas comes up when LevelSelect
        // loads.
        gm.selectLevelCanvas = menuCanvas;
        gm.endLevelCanvas = endCanvas;
        gm.startCanvas = startCanvas;
        gm.inGameScreens = gameScreens;
        gm.startScreen = start;
        gm.endLevelScreen = end;
        gm.retryScreen = retry;
    }

    /// <summary>EndLevelScreen's encoding: 1.1 to 1.9, and 1.01 for level 10.</summary>
    static float LevelNumber(int world, int level)
    {
        // Concatenates, then parses: (2, 3) gives "2.3", so 2.3; (2, 10) gives "2.01", so 2.01.
        // The invariant culture keeps the dot a decimal point.
        return float.Parse(world + "." + (level == 10 ? "01" : level.ToString()), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// One plain layout for every level: level 8 has a secret exit to level 9, levels 9 and 10 are
    /// secret levels, level 5 of each world is a night level. World 0 is the practice level.
    /// </summary>
    static void BuildLevel(int world, int level)
    {
        SceneNameTest scene = Make("SceneNameTest", null).AddComponent<SceneNameTest>();
        // The shown name has a space, Level 2-3, unlike the scene key Level2-3; practice shows as
        // Practice.
        scene.SceneName = world == 0 ? "Practice" : "Level " + world + "-" + level;
        scene.SecretLevel = level >= 9;
        // Traced: practice and levels 9 and 10 go to LevelSelect; levels 1 to 7 go to the next
        // level, 2-4 to Level2-5; level 8 goes to the next world's first level, 1-8 to Level2-1,
        // and 3-8 to EndGameScene.
        scene.NextLevel = level > 8 || world == 0 ? "LevelSelect" : level < 8 ? "Level" + world + "-" + (level + 1) : world < 3 ? "Level" + (world + 1) + "-1" : "EndGameScene";
        // Only levels 8 and 9 have an alternate: 2-8 leads to Level2-9, and 2-9 to Level2-10.
        scene.AlternateNextLevel = level == 8 || level == 9 ? "Level" + world + "-" + (level + 1) : "";
        // Practice's exit reports 0; other levels use the encoded level number.
        float number = world == 0 ? 0f : LevelNumber(world, level);
        AddExit("Finish", new Vector3(20, 0, 0), number, false, level == 5);
        // Only level 8 gets the secret exit, up at (10, 6).
        if (level == 8) AddExit("SecretExit", new Vector3(10, 6, 0), number, true, false);

        GameObject prefab = Engine.CreatePrefab("Player");
        // Tagged Player so LevelFinished's trigger counts it.
        prefab.tag = "Player";
        prefab.AddComponent<Player>();
        prefab.AddComponent<Animator>();
        prefab.AddComponent<BoxCollider2D>();
        prefab.AddComponent<Controller2D>();
        // Sword and WallHolder are children with their own colliders; Player finds the
        // WallHolderScript among its children when it starts.
        Make("Sword", prefab).AddComponent<BoxCollider2D>().gameObject.AddComponent<Sword>();
        Make("WallHolder", prefab).AddComponent<BoxCollider2D>().gameObject.AddComponent<WallHolderScript>();
        // PlayerManager stands at (-5, 0), left of everything else in the level.
        GameObject spawn = Make("PlayerManager", null);
        spawn.transform.position = new Vector3(-5, 0, 0);
        PlayerManager playerManager = spawn.AddComponent<PlayerManager>();
        playerManager.Player = prefab;
        playerManager.TouchControls = touchControls;

        // The help sign has a collider but no position, so it stays at the origin.
        Make("HelpSign", null).AddComponent<BoxCollider2D>().gameObject.AddComponent<HelpSign>();
        GameObject rock = Make("Rock", null);
        // Tagged Hazard, so on contact Player's trigger marks the player dead and asks for a
        // retry.
        rock.tag = "Hazard";
        rock.transform.position = new Vector3(15, 0, 0);
        rock.AddComponent<BoxCollider2D>();
        rock.AddComponent<SpriteRenderer>();
        rock.AddComponent<Rigidbody2D>();
        rock.AddComponent<RollingRock>();
        GameObject destroyer = Make("PlatformDestroyer", null);
        // The destroyer sits 2 units below the moving platform at (5, -3).
        destroyer.transform.position = new Vector3(5, -5, 0);
        destroyer.AddComponent<BoxCollider2D>().gameObject.AddComponent<PlatformDestroyer>();
        GameObject platform = Make("MovingPlatform", null);
        platform.tag = "MovingPlatform";
        platform.transform.position = new Vector3(5, -3, 0);
        platform.AddComponent<BoxCollider2D>();
        GameObject wall = Make("Wall", null);
        // Tagged WallJump, which Player holds onto while off the ground.
        wall.tag = "WallJump";
        wall.transform.position = new Vector3(8, 2, 0);
        wall.AddComponent<BoxCollider2D>();
        AddMusic();
    }

    /// <summary>
    /// Each exit is a root trigger whose LevelFinished, on meeting the Player tag, records the
    /// level number and secret flag for EndLevelScreen and sets GameManager's levelFinished.
    /// </summary>
    static void AddExit(string name, Vector3 position, float number, bool secret, bool night)
    {
        GameObject exit = Make(name, null);
        exit.transform.position = position;
        exit.AddComponent<BoxCollider2D>();
        LevelFinished finished = exit.AddComponent<LevelFinished>();
        finished.levelNumber = number;
        finished.secretExit = secret;
        finished.nightLevel = night;
    }
}
