// The host's part, in place of the Unity engine: builds the scenes' objects and runs a frame for each
// input line, in which W presses that key and any other word clicks the button of that name.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program
{
    // The scenes in build order
    public static (string, Action)[] Scenes =
    {
        ("Menu", Menu), ("Mode", () => Make("Mode").AddComponent<SndMnScrpt>()), ("Game", () => Game(15, 2)), ("Calm", () => Game(6, 4))
    };

    public static void Main()
    {
        SceneManager.scenes = Scenes;
        SceneManager.LoadScene(0);
        for (string line; Application.isPlaying && (line = Console.ReadLine()) != null;)
        {
            Step(line);
        }
    }

    // One line: its keys and clicks, then a frame and a status line
    public static void Step(string line)
    {
        Input.down = null;
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (word == "W")
            {
                Input.down = KeyCode.W;
                continue;
            }
            var button = GameObject.All.SelectMany(g => g.components).FirstOrDefault(c => c is MonoBehaviour && c.GetType().GetMethod(word) != null);
            if (button == null)
            {
                Console.WriteLine("No button " + word);
            }
            else
            {
                button.GetType().GetMethod(word).Invoke(button, null);
            }
        }
        if (Application.isPlaying)
        {
            Application.Frame();
            var logic = GameObject.FindGameObjectWithTag("Logic")?.GetComponent<LMnicescript>();
            Console.WriteLine(SceneManager.GetActiveScene().name + (logic == null ? "" :
                $" y {GameObject.Find("Bird").transform.position.y:0.0} score {logic.scoreText.text} game over {logic.gameOverScreen.activeSelf}"));
        }
    }

    static void Menu()
    {
        Make("Buttons").AddComponent<playgamebtn>().gameObject.AddComponent<QuitBtn>();
        Make("MenuMusic", tag: "menumusic").AddComponent<testMusic>();
    }

    static void Game(float pipeSpeed, float spawnrate)
    {
        var logic = Make("Logic", tag: "Logic").AddComponent<LMnicescript>();
        logic.scoreText = logic.gameObject.AddComponent<Text>();
        logic.scoreText.text = "0";
        logic.gameOverScreen = Make("GameOverScreen", active: false);

        var bird = Box(Make("Bird"), 1, 1, 0, false).AddComponent<BirdyS>();
        bird.named = bird.gameObject.AddComponent<Rigidbody2D>();
        bird.h2flap = 8;
        Set(bird, "_wingSound", bird.gameObject.AddComponent<AudioSource>());

        // A trigger in the gap between two solid boxes
        var pipe = Box(Make("pipe", 20, active: false), 2, 8, 0, true);
        Box(pipe, 2, 20, 14, false);
        Box(pipe, 2, 20, -14, false);
        pipe.AddComponent<Moveit>().ms = pipeSpeed;
        pipe.AddComponent<PipeCldr>();
        var spawner = Make("Spawner", 20, active: false).AddComponent<h2spawn>();
        spawner.pipe = pipe;
        spawner.spawnrate = spawnrate;
        Set(Make("Enabler").AddComponent<EnableSpawnerOnStart>(), "_spawner", spawner.gameObject);

        // Backgrounds 40 wide, their boxes far above the bird and the pipes
        var bckgrnd = Box(Make("bckgrnd", tag: "bckgrnd"), 2, 2, 50, true);
        bckgrnd.AddComponent<bckMS>().ms = 4;
        var tiler = Box(Make("Tiler"), 2, 2, 50, true).AddComponent<BckgrndSc>();
        tiler.bckgr = bckgrnd;
        Set(tiler, "_spawningPoint", Make("SpawningPoint", 38));

        var music = Make("Music", tag: "music").AddComponent<AudioSource>();
        music.Play();
        Set(music.gameObject.AddComponent<musicSCR>(), "_as", music);
    }

    static GameObject Make(string name, float x = 0, string tag = "Untagged", bool active = true)
    {
        var g = new GameObject(name) { tag = tag, activeSelf = active };
        g.transform.position = new(x, 0, 0);
        return g;
    }

    static GameObject Box(GameObject g, float width, float height, float y, bool isTrigger)
    {
        var box = g.AddComponent<Collider2D>();
        box.size = new(width, height, 0);
        box.offset = new(0, y, 0);
        box.isTrigger = isTrigger;
        return g;
    }

    // Sets a private [SerializeField] field, as a scene file would
    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
    }
}
