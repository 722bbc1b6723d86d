/*
 * Exercises the main menu scene and the scenes it leads to through the static Game helpers. Each
 * test starts a scene with optional saved preferences and drives it with scripted steps passed to
 * Play: timed waits, method calls and taps. It then checks which objects are active, their
 * positions, texts, animator flags and PlayerPrefs. Timings are checked by asserting just before
 * and just after an expected moment, such as 2.9 s and 3.1 s. ShotsHeardInALevel lets the volume
 * test walk from the menu into a level and count the printed shot sounds.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class MainMenuTests
{
    /// <summary>
    /// Gives a date string N days and one extra hour back, so the elapsed time is strictly more
    /// than N whole days; DaysAgo(1) is 25 hours before now. Convert.ToString formats it with the
    /// current culture.
    /// </summary>
    static string DaysAgo(int days) => Convert.ToString(DateTime.Now.AddDays(-days).AddHours(-1));

    [Fact]
    public void Intro_shows_the_daily_reward_then_the_blur_and_hides_it()
    {
        Start("MainMenu");
        // The panel must still be hidden at 2.9 s and shown by 3.1 s.
        Play("wait 2.9");
        Assert.False(Active("DailyRewardPanel"));
        Play("wait 0.2");
        Assert.True(Active("DailyRewardPanel"));
        Assert.True(Get<Animator>("DailyRewardPanel").GetBool("DailyReward"));
        // The blur is on by 4.6 s and off again by 6.6 s.
        Play("wait 1.5");
        Assert.True(Active("MenuBlur"));
        Play("wait 2");
        Assert.False(Active("MenuBlur"));
    }

    [Fact]
    public void Daily_reward_pays_ten_for_a_day_and_twenty_for_two_or_more_once()
    {
        // Last play was one day ago and DailyRewarded is 3, so only the Day3 button may be
        // pressed, and the reward of 10 raises 5 diamonds to 15.
        Start("MainMenu", ("PlayDate", DaysAgo(1)), ("DailyRewarded", 3), ("Diamonds", 5));
        Assert.True(Active("DailyRewardPanel"));
        Assert.Equal(new[] { false, false, true, false, false },
            Array.ConvertAll(new[] { 1, 2, 3, 4, 5 }, d => Get<Button>("Day" + d).interactable));
        // The second dayCheck must not pay again, so the total stays 15.
        Play("call dailyreward.dayCheck", "call dailyreward.dayCheck");
        Assert.Equal("15", Text("DiamondText"));
        Assert.Equal(15, PlayerPrefs.GetInt("Diamonds"));
        // Writing the pref directly checks that the text follows the saved value within 0.1 s.
        PlayerPrefs.SetInt("Diamonds", 25);
        Play("wait 0.1");
        Assert.Equal("25", Text("DiamondText"));
        Assert.Equal(25, PlayerPrefs.GetInt("Diamonds"));

        // The expected 20, not 45, means this Start does not carry over the earlier 25 diamonds;
        // two days back pays 20.
        Start("MainMenu", ("PlayDate", DaysAgo(2)));
        Assert.True(Active("DailyRewardPanel"));
        Play("call dailyreward.dayCheck");
        Assert.Equal("20", Text("DiamondText"));

        // Five days back still pays 20, and only once across two checks.
        Start("MainMenu", ("PlayDate", DaysAgo(5)));
        Assert.True(Active("DailyRewardPanel"));
        Play("call dailyreward.dayCheck", "call dailyreward.dayCheck");
        Assert.Equal(20, PlayerPrefs.GetInt("Diamonds"));
    }

    [Fact]
    public void Daily_reward_starts_counting_on_a_new_save()
    {
        // Without a saved PlayDate, starting the menu writes one and shows no reward.
        Start("MainMenu");
        Assert.True(PlayerPrefs.HasKey("PlayDate"));
        Assert.False(Active("DailyRewardPanel"));
    }

    [Fact]
    public void Music_plays_survives_loads_goes_in_a_level_and_mutes()
    {
        Start("MainMenu");
        Assert.Contains("sound: MenuMusic", Printed());
        var music = Get<AudioSource>("MusicandSound");
        // musicPlay silences only the music source and shows NoMusic; soundPlay toggles the global
        // AudioListener volume and leaves the music volume at 0.
        Play("call MusicandSound.musicPlay");
        Assert.Equal(0f, music.volume);
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(Active("NoMusic"));
        Play("call MusicandSound.soundPlay");
        Assert.Equal(0f, AudioListener.volume);
        Play("call MusicandSound.soundPlay");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(0f, music.volume);
        // With sound off and then music on, the music returns to full volume while NoSound stays
        // shown.
        Play("call MusicandSound.soundPlay", "call MusicandSound.musicPlay");
        Assert.Equal(1f, music.volume);
        Assert.False(Active("NoMusic"));
        Assert.True(Active("NoSound"));

        // The music object is expected to survive the move to LevelSelect but be gone in Level1.
        Engine.LoadScene("LevelSelect");
        Play("wait 0.1");
        Assert.NotNull(Obj("MusicandSound"));
        Engine.LoadScene("Level1");
        Play("wait 0.1");
        Assert.Null(Obj("MusicandSound"));
    }

    [Fact]
    public void Volume_sliders_start_from_the_saved_values_save_both_and_reach_the_level_sounds()
    {
        // Only SoundVolume is saved, so the music slider falls back to 1.
        Start("MainMenu", ("SoundVolume", 0.3f));
        Assert.Equal(0.3f, Get<Slider>("SoundSlider").value);
        Assert.Equal(1f, Get<Slider>("MusicSlider").value);
        Assert.Equal(0.3f, Get<AudioSource>("SoundSource").volume);
        // One shot at the saved 0.3 volume must be printed in Level1.
        Assert.Equal(1, ShotsHeardInALevel("Level1", "sound: BowmanShot (0.3)"));

        // Returning to the menu must leave exactly one AudioManager, not a second copy.
        Play("call Complete_level.Menu", "wait 2.1");
        Assert.Single(Engine.SceneObjects(), o => o.GetComponent<AudioManager>() != null);
        // Moving the music slider must not change the sound source.
        Play("call MusicSlider/Slider.set_value 0.6");
        Assert.Equal(0.3f, Get<AudioSource>("SoundSource").volume);
        Assert.Equal(0.6f, Get<AudioSource>("MusicSource").volume);
        // The prefs file is read as text; each value is expected as key, tab, value.
        var saved = File.ReadAllText(PlayerPrefs.path);
        Assert.Contains("SoundVolume\t0.3", saved);
        Assert.Contains("MusicVolume\t0.6", saved);
        Play("call SoundSlider/Slider.set_value 0.5");
        // A new sound volume of 0.5 must reach the bowman in Level2.
        Assert.Equal(1, ShotsHeardInALevel("Level2", "sound: BowmanShot (0.5)"));
    }

    /// <summary>From the main menu through the level map to the level, where the bowman shoots once.</summary>
    static int ShotsHeardInALevel(string level, string shot)
    {
        // New game, 3 s to reach the level map, pick the level, then 2.1 s for it to load.
        Play("call Complete_level.NewGame", "wait 3", "call LevelsUnlcok.nextlevel " + level, "wait 2.1");
        // This result is dropped; the count below uses only the next Printed() call, taken after
        // the attack.
        Printed();
        Play("call AttackRanged.Attack Enemy1", "wait 0.4");
        // Lines are trimmed before the exact compare, and callers expect the count to be exactly
        // 1.
        return Printed().Split('\n').Count(line => line.Trim() == shot);
    }

    [Fact]
    public void Menu_panels_open_and_close()
    {
        Start("MainMenu");
        // Each entry is the open method, the close method and the panel; the shop has no close
        // step, so its panel is left open.
        foreach (var (open, close, panel) in new[] { ("shop", null, "ShopPanel"), ("Tower", "Towerback", "TowerPanel"),
                     ("Enemies", "Enemyback", "EnemiesPanel"), ("Tips", "Tipsback", "TipsPanel"), ("heroroom", "Heroback", "HeroRoomPanel") })
        {
            Play("call Options." + open);
            Assert.True(Active(panel));
            if (close == null) continue;
            Play("call Options." + close);
            Assert.False(Active(panel));
        }
    }

    [Fact]
    public void Encyclopedia_achievements_and_hero_room_set_then_clear_their_flags()
    {
        Start("MainMenu");
        var flags = Get<Animator>("Achievements");
        // All four flags live on the one Animator named Achievements; 0.2 s after both back steps
        // every bool on it must be false.
        Play("call Options.achievement", "call Options.encyclopedia");
        Assert.True(flags.GetBool("AchievementPanel") && flags.GetBool("EncyclospediaPanel"));
        Play("call Options.Encyclopediaback", "call Options.Achivementback");
        Assert.True(flags.GetBool("EncyclospediaPanelBack") && flags.GetBool("AchievementPanelBack"));
        Play("wait 0.2");
        Assert.DoesNotContain(true, flags.bools.Values);

        var room = Get<Animator>("HeroRoomPanel");
        Play("call Options.heroRoom");
        Assert.True(Active("HeroRoomPanel") && room.GetBool("HeroRoom"));
        // Closing clears both HeroRoom and HeroRoomBack within 0.5 s.
        Play("call Options.heroRoom_close_btn", "wait 0.5");
        Assert.False(room.GetBool("HeroRoom") || room.GetBool("HeroRoomBack"));
    }

    [Fact]
    public void Details_move_the_tapped_entry_into_view_and_the_previous_one_away()
    {
        Start("MainMenu");
        // Tapping an entry and calling its details moves that entry's object with suffix 1 to the
        // view spot (3.3, -0.55), while other entries sit at x 20.
        Play("call Options.Tower", "tap Magic2", "call Options.TowerDetails");
        Assert.Equal(new Vector3(3.3f, -0.55f, 0), Obj("Magic21").transform.position);
        Assert.Equal(new Vector3(20, 0, 0), Obj("Bowman11").transform.position);
        // The first details call after tapping Mortar5 only sends Magic21 away; a second tap and
        // call brings Mortar51 in.
        Play("tap Mortar5", "call Options.TowerDetails");
        Assert.Equal(new Vector3(20, 0, 0), Obj("Magic21").transform.position);
        Play("tap Mortar5", "call Options.TowerDetails");
        Assert.Equal(new Vector3(3.3f, -0.55f, 0), Obj("Mortar51").transform.position);

        Play("call Options.Enemies", "tap Enemy27", "call Options.EnemiesDetails");
        Assert.Equal(new Vector3(3.3f, -0.55f, 0), Obj("Enemy271").transform.position);
        Assert.Equal(new Vector3(20, 0, 0), Obj("Enemy11").transform.position);
        // Heroes use their own spots: (3.2, 0) in view and x 15 away.
        Play("call Options.heroroom", "tap Hero4", "call Options.HerosDetails");
        Assert.Equal(new Vector3(3.2f, 0, 0), Obj("Hero41").transform.position);
        Assert.Equal(new Vector3(15, 0, 0), Obj("Hero11").transform.position);
    }

    [Fact]
    public void Tips_cycle_through_twelve_and_wrap()
    {
        Start("MainMenu");
        // One press shows tip 2, ten more reach tip 12 (eleven presses in all), and the twelfth
        // press wraps to tip 1.
        Play("call Options.Tips", "call Options.NextTipsbtn");
        Assert.StartsWith("2.", Text("TipsText"));
        for (var i = 0; i < 10; i++) Play("call Options.NextTipsbtn");
        Assert.StartsWith("12.", Text("TipsText"));
        Play("call Options.NextTipsbtn");
        Assert.StartsWith("1.", Text("TipsText"));
    }

    [Fact]
    public void Doors_open_at_start_and_close_show_loading_and_reopen()
    {
        Start("MainMenu");
        // After 1 s both doors are open at x -15 and 15.
        Play("wait 1");
        Assert.Equal(new Vector3(-15f, -0.1f, 0), Obj("LeftDoor").transform.position);
        Assert.Equal(new Vector3(15f, -0.1f, 0), Obj("RightDoor").transform.position);
        // Half a second after closing, the left door is shut and loading is shown; 5 s later the
        // loading text is gone and the right door is open again.
        Play("call Door_Script.closedoor", "wait 0.5");
        Assert.Equal(new Vector3(-4.01f, 0f, 0.15f), Obj("LeftDoor").transform.position);
        Assert.True(Active("LoadingText"));
        Play("wait 5");
        Assert.False(Active("LoadingText"));
        Assert.Equal(new Vector3(15f, -0.1f, 0), Obj("RightDoor").transform.position);
    }

    [Fact]
    public void Menu_buttons_load_their_scenes_after_the_door_closes()
    {
        Start("MainMenu");
        // The scene must still be MainMenu at 2.9 s with the click flag set, and change by 3.1 s.
        Play("call Complete_level.NewGame", "wait 2.9");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.True(Get<Animator>("MenuButtons").GetBool("IsMenuClick"));
        Play("wait 0.2");
        Assert.Equal("LevelSelect", Application.loadedLevelName);
        Play("wait 0.1");
        // No printed output may contain Error after the load.
        Assert.DoesNotContain("Error", Printed());

        Start("MainMenu");
        Play("call Complete_level.Shop", "wait 3.1");
        Assert.Equal("Upgrading", Application.loadedLevelName);
        Play("call Upgrading_script.backtomainmenu", "wait 3.1");
        Assert.Equal("MainMenu", Application.loadedLevelName);
        Assert.DoesNotContain("Error", Printed());
        // Quit is checked through Engine.QuitRequested rather than by ending the run.
        Play("call Complete_level.Quit");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void Level_menu_and_retry_go_back_with_time_running()
    {
        Start("Level2");
        // LevelUI hides at once, and the menu has loaded by 2.1 s.
        Play("call Complete_level.Menu");
        Assert.False(Active("LevelUI"));
        Play("wait 2.1");
        Assert.Equal("MainMenu", Application.loadedLevelName);

        Start("Level3");
        // Time is frozen first, so Retry must both reload Level3 and set timeScale back to 1.
        Time.timeScale = 0;
        Play("call Complete_level.Retry");
        Assert.Equal("Level3", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
    }
}
