/*
 * Drives the game through Program.Step, the path console input takes, so each call runs one frame
 * after its clicks. The engine's state is static and shared between tests. Every test starts with
 * Load, whose LoadScene destroys each object not kept and builds the scene afresh.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        SceneManager.scenes = Program.Scenes;
        // MenusLeadToEachScene leaves this false through ExitGame, and Step runs no frame while it
        // is false.
        Application.isPlaying = true;
    }

    static int Scene => SceneManager.GetActiveScene().buildIndex;
    static LMnicescript Logic => GameObject.Find("Logic").GetComponent<LMnicescript>();
    static BirdyS Bird => GameObject.Find("Bird").GetComponent<BirdyS>();
    static GameObject[] All(string name) => GameObject.All.Where(g => g.name == name).ToArray();

    static void Run(int frames, string line = "")
    {
        for (int i = 0; i < frames; i++)
        {
            Program.Step(line);
        }
    }

    // Loads a scene and runs two frames, in which a game's spawner starts and puts out a pipe
    static GameObject Load(int scene)
    {
        SceneManager.LoadScene(scene);
        Run(2);
        return All("pipe(Clone)").FirstOrDefault();
    }

    [Fact]
    public void MenusLeadToEachScene()
    {
        // Each tuple is a start scene, a button, and the expected index: 0 Menu, 1 Mode, 2 Game, 3
        // Calm.
        foreach (var (from, button, to) in new[] { (0, "PlayGame", 1), (1, "PlayNormal", 2), (1, "PlayCalm", 3), (1, "BackMenu", 0) })
        {
            Load(from);
            Run(1, button);
            Assert.Equal(to, Scene);
        }
        Run(1, "ExitGame");
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void WFlapsWithItsSoundOnlyWhileTheBirdLives()
    {
        Load(2);
        Run(1, "W");
        // Exact equality needs the flap set in Update, which Frame runs after applying gravity.
        Assert.Equal(Bird.h2flap, Bird.named.velocity.y);
        Assert.True(Bird.gameObject.GetComponent<AudioSource>().isPlaying);
        Bird.brdAlve = false;
        Run(1, "W");
        // Dead, the bird gets gravity alone: 8 - 9.81 * 0.02 ≈ 7.80.
        Assert.True(Bird.named.velocity.y < Bird.h2flap);
    }

    [Fact]
    public void HittingAPipeOrLeavingTheRangeEndsTheGame()
    {
        // The pipe's lower solid box is centred at its y, here 14 - 14 = 0. At x 20 the pipe
        // touches nothing, while (0, 0) puts the bird inside that box.
        foreach (var (x, y) in new[] { (20f, -14f), (20f, 16f), (0f, 0f) })
        {
            Load(2).transform.position = new(x, 14, 0);
            Bird.transform.position = new(0, y, 0);
            Run(1);
            Assert.True(Logic.gameOverScreen.activeSelf && !Bird.brdAlve);
        }
    }

    [Fact]
    public void PassingThroughAGapScores()
    {
        // At 0.3 a frame the gap's trigger passes the bird within the 20 frames, while the bird
        // drops only about 1.
        Load(2).transform.position = new(3, Bird.transform.position.y, 0);
        Run(20);
        Assert.Equal("1", Logic.scoreText.text);
    }

    [Fact]
    public void SpawnerPutsOutPipesWithinTenOfItsHeight()
    {
        Load(2);
        Run(103);
        Assert.Equal(2, All("pipe(Clone)").Length);
        All("Spawner")[0].GetComponent<h2spawn>().spawnrate = 0;
        Run(100);
        Assert.All(All("pipe(Clone)"), pipe => Assert.InRange(pipe.transform.position.y, -10, 10));
    }

    [Fact]
    public void PipesMoveLeftAtFiveOrMoreAndGoPastDeadZone()
    {
        var pipe = Load(2);
        Run(1);
        pipe.GetComponent<Moveit>().ms = 3;
        Run(1);
        // One frame at 15, then one at the floor of 5 once ms is 3: 20 - 20 * 0.02 = 19.6.
        Assert.Equal(20 - (15 + 5) * Time.deltaTime, pipe.transform.position.x, 4);
        pipe.transform.position = new(-31, 0, 0);
        Run(1);
        Assert.DoesNotContain(pipe, GameObject.All);
    }

    [Fact]
    public void BackgroundsTileFlippedInTurnOnlyForABackground()
    {
        Load(2);
        Run(30);
        All("bckgrnd(Clone)").Single().GetComponent<bckMS>().ms = 50;
        Run(45);
        Assert.Equal(new[] { -180f, 0f }, All("bckgrnd(Clone)").Select(g => g.transform.rotation.y));
        GameObject.Find("Tiler").SetActive(false);
        Assert.Single(All("bckgrnd(Clone)"));
        Load(2);
        // With the original untagged before its first frame, 30 frames must bring out no clone.
        GameObject.Find("bckgrnd").tag = "Untagged";
        Run(30);
        Assert.Empty(All("bckgrnd(Clone)"));
    }

    [Fact]
    public void GameOverButtonsRestartAndGoBack()
    {
        Load(3);
        Logic.AddScore();
        Run(1, "restartGame");
        // Score "0" after restartGame shows the Logic object was built again.
        Assert.Equal((3, "0"), (Scene, Logic.scoreText.text));
        Run(1, "BackMenu");
        Assert.Equal(1, Scene);
    }

    [Fact]
    public void OneMusicObjectSurvivesRestartsUntilDestroyed()
    {
        Load(0);
        Assert.NotNull(GameObject.FindGameObjectWithTag("menumusic"));
        Load(2);
        var music = GameObject.FindGameObjectsWithTag("music");
        Run(1, "restartGame");
        // The same single object before and after restartGame shows the reload spared the kept
        // music and added none.
        Assert.Equal(music, GameObject.FindGameObjectsWithTag("music"));
        Run(1, "PauseBGM");
        Assert.False(music[0].GetComponent<AudioSource>().isPlaying);
        Run(1, "DestroyBGM");
        Assert.Empty(GameObject.FindGameObjectsWithTag("music"));
    }
}
