using System.Linq;
using UnityEngine;
using Xunit;

public class Tests
{
    static string Run(params string[] lines)
    {
        Play.Scenes();
        // An earlier "E" line leaves isPlaying false, so it is set back here.
        Application.isPlaying = true;
        return lines.Select(Play.Line).ToArray().Last();
    }

    static Vector3[] Pipes() => Play.Find<pipe>().Select(p => p.transform.position).ToArray();

    [Fact]
    public void TitleOpensTheLevelAndQuits()
    {
        Assert.Equal("title", Run("H", "G", "E"));
        Assert.False(Application.isPlaying);
        Assert.StartsWith("cloudy day |", Run("L"));
    }

    [Fact]
    public void LeftClickLiftsTheBirdOnlyWhileAlive()
    {
        Run("L", "", "L");
        Assert.InRange(Play.Find<Rigidbody2D>()[0].velocity.y, 199f, 200f);
        Run("L", "", "H", "L");
        Assert.True(Play.Find<Rigidbody2D>()[0].velocity.y < 0);
        Play.Line("E");
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void HitShowsGameOverAndRightClickRestarts()
    {
        Assert.DoesNotContain("game over", Run("L", "", "G"));
        Assert.EndsWith("score:1", Play.Line("R"));
        Assert.EndsWith("| game over", Play.Line("H"));
        Assert.Equal("cloudy day | bird 0.00 | pipes | score:0", Play.Line("R"));
    }

    [Fact]
    public void GapsScoreUntilTheBirdDies()
    {
        Assert.EndsWith("score:2", Run("L", "", "G", "G"));
        Play.Line("H");
        Assert.EndsWith("score:2 | game over", Play.Line("G"));
    }

    [Fact]
    public void PipesSlideLeftBySpeed()
    {
        Run("L", "", "10");
        // Ten frames at speed 3 with a 0.02 step move the first pipe from 30 to 30 − 0.6 = 29.4.
        Assert.Equal(30 - 3f * 0.02f * 10, Pipes()[0].x, 3);
    }

    [Fact]
    public void SpawnerPlacesPooledPipesInTurn()
    {
        Run("L", "");
        Assert.Equal(new[] { 30f, 10, 20, 30, 40 }, Pipes().Select(p => p.x));
        Assert.Equal(new[] { -30f, -30, -30, -30 }, Pipes().Skip(1).Select(p => p.y));
        Assert.InRange(Pipes()[0].y, 1f, 9f);
        Play.Line("210");
        Assert.InRange(Pipes()[1].x, 29f, 30f);
        Play.Line("800");
        Assert.InRange(Pipes()[0].x, 29f, 30f);
    }
}
