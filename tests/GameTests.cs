/*
 * Runs the Crossbear scene under xUnit: the constructor registers the layout and reloads it for
 * each test, clearing the shared static scene, then each test feeds frames through Program.Play or
 * calls SceneManager.Frame directly with longer time steps and checks what the scene holds.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    public GameTests()
    {
        SceneManager.layouts["Crossbear"] = Program.Crossbear;
        SceneManager.LoadScene("Crossbear");
    }

    static LogicScript Logic => Program.All<LogicScript>()[0];
    static ArrowScipt[] Arrows => Program.All<ArrowScipt>();
    static BambooScript[] Bamboo => Program.All<BambooScript>();
    /// <summary>
    /// Each string is one 0.02 s frame, so an empty string is a frame with no input.
    /// </summary>
    static void Play(params string[] lines) => Array.ForEach(lines, Program.Play);

    [Fact]
    public void Menu()
    {
        Play("Bear/Middle Bear/Bamboo");
        Assert.True(Logic.gameOverScreen.activeSelf);
        Play("LoadGame", "ExitGame");
        // Logic is looked up again after LoadGame; Passing shows the middle contact alone would
        // have set the text to 1.
        Assert.Null(Logic.scoreText.text);
        Assert.True(Application.quit);
    }

    [Fact]
    public void BearControls()
    {
        Play("w d", "");
        // The first Rigidbody2D in the scene is the bear's, the only one the layout adds.
        Assert.Equal(new Vector2(4, 2), Program.All<Rigidbody2D>()[0].velocity);
    }

    [Fact]
    public void Crossbow()
    {
        Play("space", "");
        Assert.Equal(0.4f, Arrows.Single().transform.position.x, 3);
        SceneManager.Frame(0.4f);
        Play("space");
        Assert.Single(Arrows);
        SceneManager.Frame(0.1f);
        Play("space", "Arrow/Bamboo");
        Assert.Single(Arrows);
        Assert.Null(Logic.scoreText.text);
    }

    [Fact]
    public void BalloonPop()
    {
        SceneManager.Frame(3);
        Play("space", "Arrow/Balloon");
        Assert.Empty(Arrows);
        Assert.Equal("1", Logic.scoreText.text);
        // Two bamboos exist after three seconds: the first loses its balloon and its top ends 0.08
        // above its bottom, while the second keeps its balloon with top and bottom level.
        Assert.Equal(new[] { (false, 0.08f), (true, 0f) }, Bamboo.Select(b => (SceneManager.scene.Contains(b.Balloon), b.BamTop.transform.position.y - b.BamBottom.transform.position.y)));
    }

    [Fact]
    public void BambooStream()
    {
        Assert.InRange(Bamboo.Single().transform.position.y, -10f, 10f);
        Array.ForEach(new[] { 3f, 1, 19 }, SceneManager.Frame);
        Assert.Equal(-18, Bamboo.Single().transform.position.x);
    }

    [Fact]
    public void Difficulty()
    {
        // Thirty-five seconds pass in six frames; the last two bamboos must then sit at x 10 and
        // 16.
        Array.ForEach(new[] { 29.5f, 0.5f, 1, 2, 1, 1 }, SceneManager.Frame);
        Assert.Equal(new[] { 10f, 16f }, Bamboo.TakeLast(2).Select(b => b.transform.position.x));
    }

    [Fact]
    public void Passing()
    {
        Play("Bear/Middle");
        Assert.Equal("1", Logic.scoreText.text);
    }

    [Fact]
    public void Death()
    {
        Play("Bear/Balloon", "w d space", "");
        Assert.True(Logic.gameOverScreen.activeSelf);
        Assert.Equal(new Vector2(0, 0), Program.All<Rigidbody2D>()[0].velocity);
        Assert.Empty(Arrows);
    }
}
