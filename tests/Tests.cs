/*
 * These tests drive the game only through Game.Load and Game.Step and check the report strings
 * they return. Because the scene, the saved values and the time scale are statics, each test
 * resets them first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, as the engine's state is shared: the tests run one by one, each in a new game.
public class Tests
{
    public Tests()
    {
        // xUnit builds a new instance for each test, so this runs before every test, and each one
        // starts as a first game.
        Engine.Scene.Clear();
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
    }

    [Fact]
    public void MusicIsSpawnedOnceAndKeptAcrossLoads()
    {
        Game.Load();
        var music = GameObject.FindGameObjectWithTag("BgMusic");
        // The reload keeps the first music object: the same reference is found again, and only one
        // is in the scene.
        Assert.Contains(" music=1 ", Game.Step("load"));
        Assert.True(music == GameObject.FindGameObjectWithTag("BgMusic"));
    }

    [Fact]
    public void TutorialShowsAndPausesInTheFirstGameOnly()
    {
        Game.Load();
        Assert.Contains(" tutorial=1 time=0 ", Game.Step("5"));
        Assert.True(Game.Panel.interactable && Game.Panel.blocksRaycasts);
        // The saved "tutorial" value of 1 is why the reload at the end no longer shows the panel.
        Assert.Equal(1, PlayerPrefs.GetInt("tutorial"));
        Assert.Contains(" time=1 ", Game.Step("tap"));
        Assert.Contains(" tutorial=0 time=1 ", Game.Step("load"));
    }

    [Fact]
    public void OnlyNewHeightsScoreWhileThePlayerLives()
    {
        Game.Load();
        Assert.StartsWith("score= ", Game.Step("0"));
        foreach (var height in "1 2 1 2 3".Split())
        {
            Game.Step(height);
        }
        // Only new best heights score: 1, 2, 3 and 100 are the four new ones, giving 40.
        Assert.StartsWith("score=40 ", Game.Step("100"));
        Object.Destroy(Game.Player);
        // A destroyed player equals null, and the score stays at 40.
        Assert.StartsWith("score=40 ", Game.Step("200"));
    }

    [Theory]
    [InlineData(1, 9999, 19999)]
    [InlineData(3, -1, -1)]
    public void MilestonesFollowThePlatform(int platform, int at100000, int at200000)
    {
        PlayerPrefs.SetInt("PlatformSelected", platform);
        Game.Load();
        // Height h is a new best each time, so index i holds a score of 10*(i+1): index 9999 is
        // 100000, and index 29999 is 300000.
        var messages = Enumerable.Range(1, 30000).Select(h => Game.Step(h.ToString()).Split("message=")[1]).ToList();
        Assert.Equal(at100000, messages.IndexOf("Cestitamo na 100 000"));
        Assert.Equal(at200000, messages.IndexOf("Cestitamo na 200 000"));
        Assert.Equal(29999, messages.IndexOf("Cestitamo na 300 000"));
    }

    [Fact]
    public void CoinsShowAndGameOverSavesOnlyAHigherScore()
    {
        Game.Load();
        Game.Step("1");
        Assert.Contains(" coins=1 ", Game.Step("coin"));
        Game.Step("coin100");
        Assert.Matches(" record=10 coins=101 .* saved=10/101 ", Game.Step("over"));
        Game.Step("load");
        Game.Step("1");
        Game.Step("coin");
        // A second game score of 10 is not above the record of 10, so the record is kept while the
        // coins add up to 102.
        Assert.Matches(" record= coins=1 .* saved=10/102 ", Game.Step("over"));
    }
}
