/*
 * Plays scripted moves against the stub scene and compares the joined names and texts of active
 * objects that each move returns.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    static string Play(string target, params string[] moves)
    {
        SceneManager.LoadScene("Game");
        // Narrowing the prefab list to the named target makes every spawned target a copy of it,
        // so the expected strings stay predictable.
        GameObject.Find("GameManager").GetComponent<GameManager>().targets.RemoveAll(t => t.name != target);
        return moves.Aggregate("", (_, move) => Player.Move(move));
    }

    [Fact]
    public void DifficultyAndGoodTargets()
    {
        Assert.Equal("GameManager | Score 0 | Good 1 | Good 1", Play("Good 1", "", "Level 2", "1"));
        Assert.Equal("GameManager | Score 5 | Good 1 | Explosion", Player.Move("Good 1"));
        Assert.DoesNotContain("Explosion", Player.Move("2"));
        Assert.InRange(Player.Move("7").Split("Good 1").Length, 6, 9);
    }

    [Fact]
    public void BadTargetAndRestart()
    {
        Assert.Equal("GameManager | Score 0 | Game Over | Restart | Explosion", Play("Bad 1", "", "Level 1", "1", "Bad 1"));
        Assert.Equal("GameManager | Title | Level 1 | Level 2 | Level 3", Player.Move("Restart"));
    }
}
