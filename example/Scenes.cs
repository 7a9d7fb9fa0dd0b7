// The engine's part that the scene files play in Unity: each scene's objects, built in code from the
// game's own scripts when SceneManager.sceneLoaded names it.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Program reads these to drive and print the game. Each scene load replaces them, because a
    /// load drops the old objects while these references would still hold them.
    /// </summary>
    public static Button playButton;
    public static MenuScript menu;
    public static GameObject[] racers = new GameObject[0];
    public static InGame hud;
    public static LevelFinish[] screens = new LevelFinish[0];

    public static void Load(Scene scene, LoadSceneMode mode)
    {
        // Every name other than StartScene builds the same level course.
        if (scene.name == "StartScene") StartScene();
        else Level();
    }

    public static void StartScene()
    {
        Add<SDKManager>("SDKManager").UpdateToQuit = true;
        menu = Add<MenuScript>("Menu");
        menu.fillImg1 = Add<Image>("Fill1", menu.transform);
        menu.fillImg2 = Add<Image>("Fill2", menu.transform);
        menu.currentLevel = Add<Text>("CurrentLevel", menu.transform);
        menu.nextLevel = Add<Text>("NextLevel", menu.transform);
        // One empty Sprite serves as both filled images.
        menu.filledImg1 = menu.filledImg2 = new Sprite();
        playButton = Add<Button>("Play", menu.transform);
        // The console's play command invokes this listener, MenuScript.Play.
        playButton.onClick.AddListener(menu.Play);
        // The level's racers, HUD and screens were dropped by the load, so they are cleared here
        // for Program's report.
        racers = new GameObject[0];
        hud = null;
        screens = new LevelFinish[0];
    }

    // One course for every level: a straight run between two "Jump" walls, the start line by the first,
    // four checkpoints, a SuperForce pad half-way and the finish line by the second wall.
    public static void Level()
    {
        // With menu null, Program refuses play and stops printing the menu line.
        menu = null;
        // The ground's top face is at y 0 (centre -0.5, height 1) and it spans x -10 to 50, so
        // racers placed at y 0 stand on it.
        Box("Ground", "Untagged", new Vector3(20, -0.5f, 0), new Vector3(60, 1, 10), false);
        // Solid walls tagged "Jump" span x -1 to 0 and x 40 to 41; an AI racer turns and jumps
        // when it touches one.
        Box("JumpWall1", "Jump", new Vector3(-0.5f, 5, 0), new Vector3(1, 10, 10), false);
        Box("JumpWall2", "Jump", new Vector3(40.5f, 5, 0), new Vector3(1, 10, 10), false);
        // A trigger from x 0 to 3, where every racer starts at x 1.5.
        var startLine = Box("StartLine", "Untagged", new Vector3(1.5f, 5, 0), new Vector3(3, 10, 10), true);
        startLine.gameObject.AddComponent<StartCollider>();
        // Triggers tagged "Rank" sit at x 8, 16, 24 and 32, each 0.5 wide.
        for (int i = 1; i <= 4; i++)
            Box("CheckPoint" + i, "Rank", new Vector3(8 * i, 5, 0), new Vector3(0.5f, 10, 10), true).gameObject.AddComponent<CheckPoints>();
        // The finish trigger spans x 37 to 40 and ends at the second wall.
        Box("Finish", "Untagged", new Vector3(38.5f, 5, 0), new Vector3(3, 10, 10), true).gameObject.AddComponent<Finish>();
        // The pad's top is at y 0.05, just above the ground. A racer crossing it is pushed up onto
        // it as a solid box and gets an OnControllerColliderHit tagged "SuperForce".
        Box("SuperForcePad", "SuperForce", new Vector3(20.5f, -0.45f, 0), new Vector3(1, 1, 10), false);
        Add<RankingSystem>("RankingSystem");

        // The player runs at 8 and the AI racers at 7.4, 7.6 and 7.8, each in its own z lane.
        // Racers are CharacterControllers, not BoxColliders, so they never push one another.
        racers = new[]
        {
            Racer("Player", new Vector3(1.5f, 0, -3), 8f, startLine.transform),
            Racer("AIEnemy", new Vector3(1.5f, 0, -1), 7.4f, startLine.transform),
            Racer("AIEnemy", new Vector3(1.5f, 0, 1), 7.6f, startLine.transform),
            Racer("AIEnemy", new Vector3(1.5f, 0, 3), 7.8f, startLine.transform),
        };
        // GameManager gets the same array that Program reports on.
        Add<GameManager>("GameManager").players = racers;

        var canvas = Add<CanvasScript>("Canvas");
        hud = Add<InGame>("InGame", canvas.transform);
        hud.namesTxt = new Text[4];
        for (int i = 0; i < 4; i++)
        {
            // Each rank slot gets an empty child named by its number ahead of its text, so the
            // hud's children run "1", "Name1", "2", "Name2" and so on.
            new GameObject((i + 1).ToString()).transform.parent = hud.transform;
            hud.namesTxt[i] = Add<Text>("Name" + (i + 1), hud.transform);
        }
        canvas.inGame = hud.gameObject;
        // Index 0 is the win screen and 1 the fail screen. Both start inactive, and Program's
        // Showing() finds whichever one CanvasScript has turned on.
        screens = new[] { FinishScreen("WinScreen", canvas.transform), FinishScreen("FailScreen", canvas.transform) };
        canvas.winScreen = screens[0].gameObject;
        canvas.failScreen = screens[1].gameObject;
    }

    // A racer standing at position: the player (tag "Player") or an AI racer (tag "AIEnemy") at speed.
    public static GameObject Racer(string tag, Vector3 position, float speed, Transform checkPoint)
    {
        // The object is named and tagged alike. The tag chooses the controller below and is also
        // what Program prints as the racer's name.
        var racer = new GameObject(tag) { tag = tag };
        racer.transform.position = position;
        racer.AddComponent<CharacterController>();
        // The controllers show this child only while the racer is grounded.
        var runEffect = Add<ParticleSystem>("RunEffect", racer.transform);
        if (tag == "Player")
        {
            var player = racer.AddComponent<PlayerController>();
            player.runEffect = runEffect;
            player.speed = speed;
            player.superJumpForce = 12;
            player.playerDummy = new GameObject("Model");
            player.playerDummy.transform.parent = racer.transform;
        }
        else
        {
            var ai = racer.AddComponent<AIController>();
            ai.runEffect = runEffect;
            ai.speed = speed;
            ai.superJumpForce = 12;
        }
        // Every racer's checkpoint starts as the start line's transform.
        racer.AddComponent<PlayerProperties>().checkPointTransform = checkPoint;
        racer.AddComponent<CharacterAnimations>();
        racer.AddComponent<Animator>();
        return racer;
    }

    static LevelFinish FinishScreen(string name, Transform canvas)
    {
        var screen = Add<LevelFinish>(name, canvas);
        // Hidden until CanvasScript.gameWin or gameFail activates it.
        screen.gameObject.SetActive(false);
        screen.nameTxt1 = Add<Text>("Name1", screen.transform);
        screen.nameTxt2 = Add<Text>("Name2", screen.transform);
        screen.nameTxt3 = Add<Text>("Name3", screen.transform);
        screen.nameTxt4 = Add<Text>("Name4", screen.transform);
        screen.currentLvl = Add<Text>("CurrentLevel", screen.transform);
        screen.nextLvl = Add<Text>("NextLevel", screen.transform);
        screen.currentLvlImg = Add<Image>("CurrentLevelImage", screen.transform);
        screen.nextLvlImg = Add<Image>("NextLevelImage", screen.transform);
        screen.fillImg = Add<Image>("Fill", screen.transform);
        screen.currentLvlFilledImg = screen.nextLvlFilledImg = screen.filledImg = new Sprite();
        Add<Button>("Exit", screen.transform);
        // Program's next command reaches this listener by finding the child named "Next".
        Add<Button>("Next", screen.transform).onClick.AddListener(screen.Next);
        return screen;
    }

    public static BoxCollider Box(string name, string tag, Vector3 position, Vector3 size, bool isTrigger)
    {
        var box = Add<BoxCollider>(name);
        box.gameObject.tag = tag;
        box.transform.position = position;
        box.size = size;
        box.isTrigger = isTrigger;
        return box;
    }

    /// <summary>
    /// Creates a GameObject with the given name holding a single component T under parent, or at
    /// the root when parent is null.
    /// </summary>
    public static T Add<T>(string name, Transform parent = null) where T : Component, new()
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        return gameObject.AddComponent<T>();
    }
}
