/*
 * Checks the level map against saved progress. Each test calls Start with chosen PlayerPrefs
 * values, then reads button, object and animator state from the loaded LevelSelect scene.
 * nextLevelReached1 sets how many of the 18 level buttons open, and LevelN keys set star counts.
 * One test also drives nextlevel through the door sound to the loading of Level1.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class LevelSelectTests
{
    /// <summary>
    /// Index 0 holds level1's interactable flag and index 17 holds level18's.
    /// </summary>
    static bool[] Unlocked() => Enumerable.Range(1, 18).Select(n => Get<Button>("level" + n).interactable).ToArray();

    [Fact]
    public void Level_map_follows_the_reached_level_and_the_stars_their_scores()
    {
        Start("LevelSelect", ("nextLevelReached1", 5), ("Level2", 2), ("Level4", 3));
        Assert.Equal(Enumerable.Range(1, 18).Select(n => n <= 5), Unlocked());
        Assert.True(Active("root12") && Active("level4"));
        Assert.False(Active("root13") || Active("level5"));
        Assert.True(Get<Animator>("LevelMap").GetBool("4thLevelFinished"));
        Assert.Equal(new[] { true, true, false }, new[] { 1, 2, 3 }.Select(s => Active("Level2Star" + s)));
        Assert.Equal(new[] { true, true, true }, new[] { 1, 2, 3 }.Select(s => Active("Level4Star" + s)));
        Assert.False(Active("Level1Star1"));

        Play("call LevelsUnlcok.nextlevel Level1", "wait 1.9");
        Assert.Contains("sound: DoorClose", Printed());
        Play("wait 0.2");
        Assert.Equal("Level1", Application.loadedLevelName);
    }

    [Fact]
    public void Buttons_past_the_reached_level_are_locked()
    {
        Start("LevelSelect");
        // With nothing saved, only level 1 opens.
        Assert.Equal(Enumerable.Range(1, 18).Select(n => n == 1), Unlocked());
        Assert.True(Active("level2"));
        // A value of 19, one past the last button, opens all 18 buttons, yet 17thLevelFinished
        // stays false.
        Start("LevelSelect", ("nextLevelReached1", 19));
        Assert.DoesNotContain(false, Unlocked());
        Assert.True(Active("root68"));
        Assert.False(Get<Animator>("LevelMap").GetBool("17thLevelFinished"));
    }

    [Fact]
    public void LevelSelect_reads_the_level_that_Complete_level_saves()
    {
        Start("LevelSelect", ("nextLevelReached1", 3));
        var buttons = Get<LevelSelect>("LevelSelect").buttons;
        Assert.True(buttons[2].interactable);
        Assert.False(buttons[3].interactable);
    }
}
