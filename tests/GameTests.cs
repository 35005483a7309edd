/*
 * Drives the game through the stub engine and checks what the player would see. Each test loads a
 * scene, runs frames with a set of held keys, and then reads positions, active flags and console
 * output. The constructor points the console at a fresh StringWriter, so Lines holds only what
 * this test's frames printed. The engine's scene, input and quit flag are static and shared, so
 * tests must run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

// the engine's state is static
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    private readonly StringWriter log = new StringWriter();

    /// <summary>
    /// Each lane pairs the arrow key that spawns its arrow with the letter key that hits it; the
    /// log names the letter key.
    /// </summary>
    private static readonly (string lane, KeyCode arrowKey, KeyCode key)[] lanes =
        { ("Left", LeftArrow, A), ("Down", DownArrow, S), ("Up", UpArrow, W), ("Right", RightArrow, D) };

    public GameTests()
    {
        Console.SetOut(log);
        Scenes.Register();
    }

    private string[] Lines() => log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

    private static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);

    /// <summary>
    /// The extra frame sends Start to every script before the test reads or drives anything.
    /// </summary>
    private static void Load(string scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    private static void Run(int frames, params KeyCode[] keys)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(keys);
        }
    }

    // one arrow in the lane, risen for the frames
    private static GameObject Spawn(KeyCode arrowKey, string lane, int frames)
    {
        // Holding the arrow key for one frame and then releasing it makes the key's next press a
        // new key-down.
        Engine.Frame(arrowKey);
        Run(frames);
        return Find(lane + "(Clone)");
    }

    [Fact]
    public void WalkingMovesAndTurnsThePlayerAndTheCameraFollows()
    {
        Load("Overworld");
        var player = Find("Player").transform;
        Run(50, D);
        // 50 frames of 0.02 s is one second, so x = 4 means 4 units a second. Facing +x gives
        // atan2(1, 0) = 90° about y.
        Assert.Equal(4f, player.position.x, 3);
        Assert.Equal(90f, player.rotation.eulerAngles.y, 3);
        // The camera starts at (0, 9, -3) and the player at (0, 1, 0), so it keeps that (0, 8, -3)
        // offset. The comparison is exact.
        Assert.Equal(player.position + new Vector3(0, 8, -3), Find("Camera").transform.position);
    }

    [Fact]
    public void JumpingLiftsThePlayerOnceAndItLands()
    {
        Load("Overworld");
        var player = Find("Player").transform;
        float ground = player.position.y, peak = ground;
        for (int i = 0; i < 60; i++)
        {
            // The second Space comes in mid-air; a peak under 0.8 shows it gave no second jump.
            Engine.Frame(i == 0 || i == 10 ? new[] { Space } : new KeyCode[0]);
            peak = Math.Max(peak, player.position.y);
        }
        Assert.InRange(peak - ground, 0.65f, 0.8f);
        Assert.Equal(ground, player.position.y);
    }

    [Fact]
    public void TheEnemyShowsThePromptAndEInsideStartsTheFight()
    {
        Load("Overworld");
        var prompt = Find("Prompt");
        Run(40, W);
        Assert.True(prompt.activeSelf);
        Run(40, S);
        Assert.False(prompt.activeSelf);
        // E pressed away from the Enemy must not start the fight.
        Engine.Frame(E);
        Assert.Equal("Overworld", Engine.sceneName);
        Run(40, W);
        Engine.Frame(E);
        Assert.Equal("Fight", Engine.sceneName);
    }

    [Fact]
    public void TheOverworldPauseMenuOpensOnReleaseAndYesQuits()
    {
        Load("Overworld");
        var pauseMenu = Find("PauseMenu");
        Engine.Frame(Escape);
        // Nothing opens on the press; the empty next frame is the release.
        Assert.False(pauseMenu.activeSelf);
        Engine.Frame();
        Assert.True(pauseMenu.activeSelf);
        Scenes.Click("No");
        Assert.False(pauseMenu.activeSelf);
        // The flag may still be true from an earlier test, so it is cleared before Yes has to set
        // it.
        Engine.quit = false;
        Engine.Frame(Escape);
        Engine.Frame();
        Scenes.Click("Yes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void TheFightIntroHidesOnOkAndThePauseMenuLeadsBack()
    {
        Load("Fight");
        var intro = Find("Intro");
        var pauseMenu = Find("PauseMenu");
        Assert.True(intro.activeSelf);
        Scenes.Click("Ok");
        Assert.False(intro.activeSelf);
        Engine.Frame(Escape);
        // In the fight, the menu opens on the press itself.
        Assert.True(pauseMenu.activeSelf);
        Scenes.Click("No");
        Assert.False(pauseMenu.activeSelf);
        // This frame releases Escape so the next Escape counts as a new press.
        Engine.Frame();
        Engine.Frame(Escape);
        Scenes.Click("Yes");
        // The load waits for the end of a frame.
        Engine.Frame();
        Assert.Equal("Overworld", Engine.sceneName);
    }

    [Fact]
    public void EachArrowKeyAddsOneArrowInItsLaneThatRises()
    {
        Load("Fight");
        Run(10, LeftArrow, DownArrow, UpArrow, RightArrow);
        foreach (var (lane, x) in new[] { ("Left", -4.5f), ("Down", -1.5f), ("Up", 1.5f), ("Right", 4.5f) })
        {
            var arrow = Assert.Single(Engine.scene, o => o.name == lane + "(Clone)");
            Assert.Equal(x, arrow.transform.position.x);
            Assert.Equal(-1.5f + 9 * 5 * Time.deltaTime, arrow.transform.position.y, 3);
        }
    }

    [Fact]
    public void TheLaneKeyInAZoneLogsItsGradeAndRemovesTheArrow()
    {
        foreach (var (lane, arrowKey, key) in lanes)
        {
            // At 5 units a second each frame lifts 0.1. After 45, 75 or 105 frames the arrow
            // stands at -1.5 + 4.5 = 3, at 6 or at 9, the centre of the Ok, Good or Perfect zone.
            foreach (var (grade, frames) in new[] { ("Ok", 45), ("Good", 75), ("Perfect", 105) })
            {
                Load("Fight");
                var arrow = Spawn(arrowKey, lane, frames);
                Engine.Frame(key);
                Assert.Equal($"{key} {grade}", Lines().Last());
                Assert.DoesNotContain(arrow, Engine.scene);
            }
        }
    }

    [Fact]
    public void OtherLanesKeysAndPressesOutsideTheZonesDoNothing()
    {
        foreach (var (lane, arrowKey, key) in lanes)
        {
            Load("Fight");
            var arrow = Spawn(arrowKey, lane, 10);
            // After 10 frames the arrow is near y = -0.5, below every zone. After 35 more it is
            // near 3.1, inside the Ok zone, where only the other lanes' keys are pressed.
            Engine.Frame(key);
            Run(35);
            foreach (var other in lanes.Where(l => l.key != key))
            {
                Engine.Frame(other.key);
            }
            Assert.Contains(arrow, Engine.scene);
        }
        Assert.Empty(Lines());
    }

    [Fact]
    public void AnArrowLetGoIsMissedOncePastTheMissLine()
    {
        foreach (var (lane, arrowKey, key) in lanes)
        {
            Load("Fight");
            // 140 frames take the arrow to -1.5 + 14 = 12.5, past the miss line at 11; the miss
            // must be logged just once.
            var arrow = Spawn(arrowKey, lane, 140);
            Assert.Single(Lines(), $"{key} Missed");
            Assert.DoesNotContain(arrow, Engine.scene);
        }
    }

    [Fact]
    public void TheFanTurnsFiftyToSixtyDegreesASecond()
    {
        Load("Overworld");
        var fan = Find("Fan").transform;
        float start = fan.localRotation.eulerAngles.y;
        Run(100);
        // 100 frames are 2 s, so 50 to 60 degrees a second turns 100 to 120 degrees, toward
        // smaller angles.
        Assert.InRange(start - fan.localRotation.eulerAngles.y, 50 * 2f, 60 * 2f);
    }
}
