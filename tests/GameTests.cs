/*
 * Each test drives the game through Program.Run with typed commands and checks the returned screen
 * line or obstacle positions. Scenes, time and the player are statics shared by all tests, so each
 * test starts with Program.Start, mostly through Play, which also resets timeScale and presses
 * Play.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    static string Run(string command) => Program.Run(command);
    static Transform Obstacle() => SceneManager.objects.Find(o => o.name == "Obstacle").transform;

    static string Play(string command)
    {
        Time.timeScale = 1;
        Program.Start();
        Run("Play");
        return Run(command);
    }

    [Fact]
    public void PlayLoadsPlay()
    {
        Program.Start();
        // On the home screen Restart is no button, so the help text comes back with Play listed
        // first.
        Assert.StartsWith("commands: Play,", Run("Restart"));
        Assert.StartsWith("Play |", Run("Play"));
    }

    [Fact]
    public void MovingTurnsThePlayer()
    {
        // Sixty frames right reach x 4 and thirty frames left give back 2, so the asserts expect 4
        // units a second; wait keeps the last facing.
        Assert.Contains("x 4 facing right", Play("right 1"));
        Assert.Contains("x 2 facing left", Run("left 0.5"));
        Assert.Contains("x 2 facing left", Run("wait 1"));
    }

    [Fact]
    public void ObstaclesFallAndGeneratorsAdd()
    {
        Assert.Contains("obstacles 0", Play("left 4.9"));
        Run("wait 0.2");
        Assert.InRange(Obstacle().position.y, 4, 5.9);
        Assert.InRange(Obstacle().position.x, -10, 9);
        // By this point 62.8 s of play have passed with one generator, and the second one appears
        // within the next 0.3 s.
        Assert.Contains("obstacles 10 | generators 1", Run("wait 57.7"));
        Assert.Contains("generators 2", Run("wait 0.3"));
    }

    [Fact]
    public void AHitEndsTheRun()
    {
        Play("wait 5.1");
        Program.player.transform.position = new Vector3(Obstacle().position.x, -4, 0);
        string screen = Run("wait 1.5");
        Assert.Contains("shown: game over | player gone", screen);
        Run("Control");
        Run("Return");
        // Field 1 of the screen is the score text, so equal fields show that the score stays still
        // after the hit.
        Assert.Equal(screen.Split('|')[1], Run("wait 1").Split('|')[1]);
    }

    [Fact]
    public void ScoreRisesTwoAFrame()
    {
        // Sixty frames at two points each give 120.
        Assert.Contains("| SCORE : 120 |", Play("wait 1"));
    }

    [Fact]
    public void PhaseTitlesShow()
    {
        Assert.DoesNotContain("Phase", Play("wait 0.9"));
        Assert.Contains("Phase 1", Run("wait 0.2"));
        Assert.DoesNotContain("Phase", Run("wait 1"));
        Assert.Contains("Phase 2", Run("left 58"));
    }

    [Fact]
    public void PauseStopsTheGame()
    {
        Play("wait 5.5");
        foreach (string pause in new[] { "esc", "Control" })
        {
            string screen = Run(pause);
            float y = Obstacle().position.y;
            Assert.Contains("control panel", screen);
            Assert.Equal(screen, Run("wait 1"));
            Assert.Equal(y, Obstacle().position.y);
            Assert.DoesNotContain("control panel", Run("Return"));
            Assert.NotEqual(screen, Run("wait 0.1"));
        }
    }

    [Fact]
    public void RestartAndHomeLoadScenes()
    {
        Play("wait 1");
        Run("Restart");
        Assert.Contains("SCORE : 60 |", Run("wait 0.5"));
        Assert.Equal("home", Run("Home"));
    }
}
