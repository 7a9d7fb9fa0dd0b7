// The start: a console host doing the engine's part. It builds the scenes (Scenes.cs), runs frames of
// 1/60 s and reads one command a line: play, next, exit, jump, click, esc, wait N.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

bool quit = false;
// The flag stops both the command loop and the frame loop below, so no frame runs once the app is
// quitting.
Application.quitting += () => quit = true;
// This must be subscribed before the first LoadScene, because the load happens at once and
// Scenes.Load is what builds the start menu's objects.
SceneManager.sceneLoaded += Scenes.Load;
SceneManager.LoadScene("StartScene");
// One frame runs before the first report, so every new script has had its Awake and Start.
Engine.Frame();
Show();

string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    int frames = 1;
    switch (words.FirstOrDefault())
    {
        // Scenes.menu is set only while the start menu is loaded; Scenes.Level clears it.
        case "play" when Scenes.menu != null:
            Scenes.playButton.onClick.Invoke();
            break;
        // The when clause covers both words; Showing() is non-null only while a level's win or
        // fail screen is active.
        case "next" or "exit" when Showing() != null:
            Showing().transform.Find(words[0] == "next" ? "Next" : "Exit").GetComponent<Button>().onClick.Invoke();
            break;
        case "jump":
            Input.Press(KeyCode.Space);
            break;
        case "click":
            Input.Press(KeyCode.Mouse0);
            break;
        case "esc":
            Input.Press(KeyCode.Escape);
            break;
        // For "wait 30", TryParse sets frames to 30 and the loop below runs 30 frames, half a
        // second at 1/60 s. A zero, negative or non-numeric count falls through to default.
        case "wait" when words.Length == 2 && int.TryParse(words[1], out frames) && frames > 0:
            break;
        default:
            Console.WriteLine($"cannot do '{line}' here; commands: play (menu), next and exit (finish screen), jump, click, esc, wait N");
            // Skips the frames and the report, so a rejected line leaves the game where it was.
            continue;
    }
    // A key command runs one frame, which is long enough for the scripts' Update to see the press
    // before the frame ends and clears it.
    for (int i = 0; i < frames && !quit; i++) Engine.Frame();
    if (!quit) Show();
}

// Returns the first active finish screen, or null; outside a level the array is empty.
static LevelFinish Showing() => Scenes.screens.FirstOrDefault(s => s.gameObject.activeSelf);

static void Show()
{
    Console.WriteLine($"scene {SceneManager.GetActiveScene().name}");
    foreach (var racer in Scenes.racers)
    {
        // A racer carries either a PlayerController or an AIController. The null-conditional takes
        // the player's count and otherwise falls back to the AI's.
        int laps = racer.GetComponent<PlayerController>()?.lapsCount ?? racer.GetComponent<AIController>().lapsCount;
        Console.WriteLine($"  {racer.name}  x {racer.transform.position.x,5:0.0}  laps {laps}  {racer.GetComponent<CharacterAnimations>().currentState}");
    }
    // hud is null on the start menu.
    if (Scenes.hud != null && Scenes.hud.gameObject.activeSelf)
        Console.WriteLine("  ranking: " + string.Join(" > ", Scenes.hud.namesTxt.Select(t => t.text)));
    if (Scenes.menu != null)
        Console.WriteLine($"  menu: level {Scenes.menu.currentLevel.text}, next {Scenes.menu.nextLevel.text}");
    if (Showing() is LevelFinish screen)
        Console.WriteLine($"  {screen.name}: level {screen.currentLvl.text}, next {screen.nextLvl.text}; finished: " +
            string.Join(", ", new[] { screen.nameTxt1, screen.nameTxt2, screen.nameTxt3, screen.nameTxt4 }.Select(t => t.text)));
}
