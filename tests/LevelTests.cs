/*
 * Plays the Level1, Level2, Level4 and Level18 scenes through Game's helpers and checks heroes,
 * towers, skills, spells, effects, camera input and the end-of-level flow. Each test begins with
 * Start, which resets the engine and writes the save the scene reads while loading; a later Start
 * in the same test begins again on a fresh save. Play advances simulated time with wait commands
 * and sends taps, touches and calls. Printed returns and clears the game's output, so tests that
 * look for errors after setup call it first to drop the startup text. Objects are found by name,
 * which is why clones carry the (Clone) suffix.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class LevelTests
{
    /// <summary>
    /// Reads the x scale of the owner's first child as its health bar fill, where 1 is full.
    /// </summary>
    static float Bar(string owner) => Obj(owner).transform.GetChild(0).localScale.x;

    /// <summary>
    /// Counts by component rather than name, so any object carrying Arrow counts.
    /// </summary>
    static int Arrows() => Engine.SceneObjects().Count(o => o.GetComponent<Arrow>() != null);

    /// <summary>
    /// Counts by exact name, so every clone of one prefab is included.
    /// </summary>
    static int Count(string name) => Engine.SceneObjects().Count(o => o.name == name);

    [Fact]
    public void The_saved_hero_spawns_walks_turns_and_reports_velocity()
    {
        // With Heros saved as Hero31, Hero3Unit spawns at (4.2, 0.3) and Hero1Unit does not.
        Start("Level1", ("Heros", "Hero31"));
        var hero = Obj("Hero3Unit(Clone)");
        Assert.Equal(new Vector3(4.2f, 0.3f, 0), hero.transform.position);
        Assert.Null(Obj("Hero1Unit(Clone)"));
        Play("wait 1");
        var agent = hero.GetComponent<NavAgent_hero>();
        // After one second the hero has gone from x 4.2 to about 3.2, which matches the speed of
        // 1. Its negative x scale shows it turned toward the way it walks.
        Assert.InRange(hero.transform.position.x, 3.1f, 3.3f);
        Assert.True(hero.transform.localScale.x < 0);
        Assert.InRange(agent.velocity.magnitude, 0.99f, 1.01f);
        Assert.Equal(1f, Get<Healthbar>("Healthbar").startLocalScale);
        Assert.DoesNotContain("Error", Printed());
    }

    [Fact]
    public void Without_a_hero_only_Healthbar_reports_its_documented_error()
    {
        Start("Level1");
        // With no hero saved, Healthbar.Start's error must be the only Error line at startup, and
        // waiting and a tap on nothing add no more.
        var errors = Printed().Split('\n').Where(l => l.StartsWith("Error")).ToArray();
        Assert.Single(errors);
        Assert.Contains("Healthbar.Start", errors[0]);
        Play("wait 2", "tap Nowhere", "wait 1");
        Assert.DoesNotContain("Error", Printed());
    }

    [Fact]
    public void Tower_damage_follows_the_saved_upgrade_of_its_own_kind()
    {
        Start("Level1", ("BowmanUpgraded", 4), ("MortarUpgraded", 1), ("BallistaUpgraded", 3));
        // Each tower reads only its own key. Bowman at 4 gives 22 and Mortar at 1 gives 13, while
        // the Ballista value changes neither.
        Assert.Equal(22, Get<AttackRanged>("BowmanRange").damage);
        Assert.Equal(13, Get<AttackRanged>("MortarRange").damage);
        // This Start replaces the whole save, so these values are judged alone: Bowman at 5 gives
        // 10 and Mortar at 3 gives 19.
        Start("Level1", ("BowmanUpgraded", 5), ("MortarUpgraded", 3));
        Assert.Equal(10, Get<AttackRanged>("BowmanRange").damage);
        Assert.Equal(19, Get<AttackRanged>("MortarRange").damage);
    }

    [Fact]
    public void Attack_fires_once_per_cooldown_and_the_arrow_hurts_its_target()
    {
        Start("Level1");
        // The second Attack in the same instant falls within the cooldown. After 0.3 seconds an
        // arrow is in flight, the tower faces Up and its animator got the attackRanged trigger.
        Play("call AttackRanged.Attack Enemy1", "call AttackRanged.Attack Enemy1", "wait 0.3");
        Assert.NotNull(Obj("Arrow(Clone)"));
        Assert.Equal("Up", Get<AttackRanged>("BowmanRange").UpOrDown);
        Assert.Contains("attackRanged", Get<Animator>("Bowman").triggers);
        // By 0.8 seconds the arrow has landed and been removed, and Enemy1's bar is down to 0.9,
        // compared to three decimals.
        Play("wait 0.5");
        Assert.Null(Obj("Arrow(Clone)"));
        Assert.Equal(0.9f, Bar("Enemy1"), 3);

        // After the cooldown, a second arrow loses its target mid-flight. It is removed with it
        // and leaves Enemy2's bar full.
        Play("wait 1", "call AttackRanged.Attack Enemy1", "wait 0.3");
        Object.Destroy(Obj("Enemy1"));
        Play("wait 0.1");
        Assert.Null(Obj("Arrow(Clone)"));
        Assert.Equal(1f, Bar("Enemy2"));
    }

    [Fact]
    public void A_projectile_that_empties_the_hitpoints_destroys_the_enemy()
    {
        Start("Level1");
        // 95 points of damage first, so the next arrow's hit is enough to destroy Enemy1 within
        // the second.
        Get<DamageTaker>("Enemy1").TakeDamage(95);
        Play("call AttackRanged.Attack Enemy1", "wait 1");
        Assert.Null(Obj("Enemy1"));
    }

    [Fact]
    public void Sorting_layers_follow_the_building_place_and_the_attack_direction()
    {
        Start("Level1");
        // The expected layers depend on each tower's building place, and the mortar bomb's on its
        // attack direction.
        Assert.Equal("Fronttowers", Get<SpriteRenderer>("BowmanSprite").sortingLayerName);
        Assert.Equal("UnitsAndTowers", Get<SpriteRenderer>("BarracksSprite").sortingLayerName);
        Assert.Equal("BombDown", Get<ParticleSystemRenderer>("MortarBomb").sortingLayerName);
    }

    [Fact]
    public void Flurry_fires_its_bullet_at_every_enemy_in_range_and_special_strike_at_one()
    {
        Start("Level1");
        // Moving Enemy2 to (-1, -1) puts both enemies in range, so Flurry fires two skill bullets.
        Obj("Enemy2").transform.position = new Vector3(-1, -1);
        // At 0.1 seconds there is no FlurryStrike clone. By 0.38 seconds both bullets exist and no
        // plain Arrow does.
        Play("tap FlurryIcon", "wait 0.1");
        Assert.Null(Obj("FlurryStrike(Clone)"));
        Play("wait 0.28");
        Assert.Equal(2, Count("SkillBullet(Clone)"));
        Assert.Equal(0, Count("Arrow(Clone)"));
        // With both enemies still in range, SpecialStrike fires a single bullet.
        Play("wait 1", "tap SpecialStrikeIcon", "wait 0.4");
        Assert.Equal(1, Count("SkillBullet(Clone)"));
        Assert.Equal(0, Count("Arrow(Clone)"));
        // A plain attack after the skills fires an Arrow again, so a skill's projectile does not
        // carry over.
        Play("wait 1", "call AttackRanged.Attack Enemy1", "wait 0.4");
        Assert.Equal(0, Count("SkillBullet(Clone)"));
        Assert.Equal(1, Count("Arrow(Clone)"));
    }

    [Fact]
    public void Skills_with_no_enemy_in_range_or_a_hidden_icon_do_nothing()
    {
        Start("Level1");
        // At (-8, 4) Enemy1 is out of range. SpecialStrike and Teleport then fire nothing, create
        // no strike object and leave the enemy where it is.
        Obj("Enemy1").transform.position = new Vector3(-8, 4);
        Play("tap SpecialStrikeIcon", "tap TeleportIcon", "wait 0.5");
        Assert.Equal(0, Arrows());
        Assert.Null(Obj("SpecialStrike(Clone)"));
        Assert.Equal(new Vector3(-8, 4), Obj("Enemy1").transform.position);
        // Hiding FlurryIconEnabled stops Flurry, even with Enemy1 back in range at (-2, 0).
        Obj("FlurryIconEnabled").SetActive(false);
        Obj("Enemy1").transform.position = new Vector3(-2, 0);
        Play("tap FlurryIcon", "wait 0.5");
        Assert.Equal(0, Arrows());
    }

    [Fact]
    public void Heal_restores_every_defender()
    {
        Start("Level1");
        // Different amounts of damage, 30 and 10, both end as a full bar within 0.1 seconds. The
        // heal effect is gone one second later.
        Get<DamageTaker>("Defender1").TakeDamage(30);
        Get<DamageTaker>("Defender2").TakeDamage(10);
        Play("tap HealIcon", "wait 0.1");
        Assert.Equal(1f, Bar("Defender1"));
        Assert.Equal(1f, Bar("Defender2"));
        Assert.NotNull(Obj("HealFx(Clone)"));
        Play("wait 1");
        Assert.Null(Obj("HealFx(Clone)"));
    }

    [Fact]
    public void Teleport_moves_an_enemy_along_the_path()
    {
        Start("Level1");
        Play("tap TeleportIcon", "wait 0.1");
        // Teleport puts Enemy1 at (0, 0) and points its patrol at Waypoint2.
        Assert.Equal(new Vector3(0, 0), Obj("Enemy1").transform.position);
        Assert.Equal("Waypoint2", Get<AiStatePatrol>("Enemy1").destination.name);
        Assert.NotNull(Obj("TeleportFx(Clone)"));
    }

    [Fact]
    public void Path_offsets_go_forward_backward_and_stop_at_either_end()
    {
        Start("Level1");
        var path = Get<Pathway>("Pathway");
        var next = Get<Waypoint>("Waypoint2");
        // Here next is Waypoint2 and the start is (-2, 0). A positive offset moves forward along
        // the path and a negative one backward: 3 ends at (0, 1) and -3 ends at (-5, 0).
        Assert.Equal(new Vector2(0, 1), path.GetOffsetPosition(next, new Vector2(-2, 0), 3));
        Assert.Equal(new Vector2(-5, 0), path.GetOffsetPosition(next, new Vector2(-2, 0), -3));
        // Offsets larger than the path stop at its ends, (8, 4) going forward and (-8, 0) going
        // back.
        Assert.Equal(new Vector2(8, 4), path.GetOffsetPosition(next, new Vector2(-2, 0), 100));
        Assert.Equal(new Vector2(-8, 0), path.GetOffsetPosition(next, new Vector2(-2, 0), -100));
        // A backward step from (-9, 0) with Waypoint0 as next returns the point unchanged.
        Assert.Equal(new Vector2(-9, 0), path.GetOffsetPosition(Get<Waypoint>("Waypoint0"), new Vector2(-9, 0), -1));
        Assert.Equal("Waypoint2", path.GetNearestWaypoint(new Vector3(-3, 0)).name);
        // Waypoint5 has no next unless true is passed, which wraps the path to Waypoint0.
        Assert.Null(path.GetNextWaypoint(Get<Waypoint>("Waypoint5")));
        Assert.Equal("Waypoint0", path.GetNextWaypoint(Get<Waypoint>("Waypoint5"), true).name);
    }

    [Fact]
    public void The_fire_spell_highlights_starts_its_action_then_cools_down()
    {
        // A saved FireStorm value puts a FireSpell clone in place of both placeholders, leaving
        // Spells with one child.
        Start("Level1", ("FireStorm", 3f));
        Assert.Null(Obj("FireSpellPlaceholder"));
        Assert.Null(Obj("SpellPlaceholder"));
        Assert.Equal(1, Obj("Spells").transform.childCount);
        // A tap highlights the icon, plays its animation and sound. By 0.1 seconds the action has
        // started, so the highlight is off and the cooldown timer shows.
        Play("tap FireSpell(Clone)");
        Assert.True(Active("Highlight"));
        Assert.True(Get<Animation>("FireSpell(Clone)").isPlaying);
        Assert.Contains("sound: FireSpellClick", Printed());
        Play("wait 0.1");
        Assert.False(Active("Highlight"));
        Assert.True(Active("CooldownTimer"));
        // The action moves the main camera away from (0, 0, -10), and it is back there by 1.5
        // seconds.
        Assert.NotEqual(new Vector3(0, 0, -10), Obj("MainCamera").transform.position);
        Play("wait 1.4");
        Assert.Equal(new Vector3(0, 0, -10), Obj("MainCamera").transform.position);
        // At 1.5 seconds the fill is near 0.5. By 3.1 seconds the timer is hidden and the fill is
        // back at 1.
        Assert.InRange(Get<Image>("CooldownTimer").fillAmount, 0.45f, 0.55f);
        // With FireStorm saved, the FireStorm object is active and the Fireball object is not.
        Assert.False(Active("Fireball"));
        Assert.True(Active("FireStorm"));

        // A tap during the cooldown does not highlight.
        Play("tap FireSpell(Clone)");
        Assert.False(Active("Highlight"));
        Play("wait 1.6");
        Assert.False(Active("CooldownTimer"));
        Assert.Equal(1f, Get<Image>("CooldownTimer").fillAmount);
        Play("tap FireSpell(Clone)");
        Assert.True(Active("Highlight"));
    }

    [Fact]
    public void Tapping_elsewhere_drops_the_highlight_of_an_action_that_has_not_started()
    {
        Start("Level1");
        var icon = Get<UserActionIconFire>("FireSpell(Clone)");
        // An action that never starts leaves the icon highlighted and waiting, so a tap on another
        // object must clear it.
        icon.userActionPrefab = Engine.Asset("ActionThatNeverStarts");
        Play("tap FireSpell(Clone)", "wait 0.1");
        Assert.True(Active("Highlight"));
        Play("tap BuildingTree");
        Assert.False(Active("Highlight"));
        Play("tap FireSpell(Clone)");
        Assert.True(Active("Highlight"));
    }

    [Fact]
    public void Victory_removes_the_spells_and_pauses_after_eight_seconds_until_Continue()
    {
        Start("Level4");
        // Victory shows the panel and removes Spells at once, but time runs until about eight
        // seconds, when timeScale drops to 0 and the blur shows.
        Play("call Complete_level.victory", "wait 7.9");
        Assert.True(Active("Victorypanel"));
        Assert.Null(Obj("Spells"));
        Assert.Equal(1f, Time.timeScale);
        Play("wait 0.2");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Active("BG_blur_image"));
        // Continue takes about two seconds to drop the blur and restore time. Afterwards an arrow
        // hurts Enemy1 as usual, down to 0.9.
        Play("call Complete_level.Continue", "wait 1.9");
        Assert.True(Active("BG_blur_image"));
        Play("wait 0.2");
        Assert.False(Active("BG_blur_image"));
        Assert.Equal(1f, Time.timeScale);
        Play("call AttackRanged.Attack Enemy1", "wait 1");
        Assert.Equal(0.9f, Bar("Enemy1"), 3);
    }

    [Fact]
    public void Defeat_saves_the_reward_and_pauses_after_a_second()
    {
        Start("Level4", ("Diamonds", 7));
        // Defeat on Level4 saves the reward at once, 7 plus 5 giving 12, and shows the 5 earned.
        // Time stops after about a second.
        Play("call Complete_level.Defeat");
        Assert.Equal(12, PlayerPrefs.GetInt("Diamonds"));
        Assert.Equal("5", Text("DefeatDiamondText"));
        Assert.Contains("sound: Defeat", Printed());
        Play("wait 1.1");
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void The_next_level_is_saved_and_the_level_map_loaded()
    {
        Start("Level4");
        // Finishing Level4 saves 5 and loads the map at once, where level5 is open and time runs
        // normally.
        Play("call Complete_level.selectNextLevel");
        Assert.Equal(5, PlayerPrefs.GetInt("nextLevelReached1"));
        Assert.Equal("LevelSelect", Application.loadedLevelName);
        Play("wait 0.1");
        Assert.True(Get<Button>("level5").interactable);
        Assert.Equal(1f, Time.timeScale);

        // A higher reached level is kept: finishing Level2 with 9 saved leaves 9.
        Start("Level2", ("nextLevelReached1", 9));
        Play("call Complete_level.selectNextLevel");
        Assert.Equal(9, PlayerPrefs.GetInt("nextLevelReached1"));

        // Finishing Level18 saves 19, one past the last level, and the congrats scene loads after
        // about three seconds.
        Start("Level18");
        Play("call Complete_level.congrats", "wait 3.1");
        Assert.Equal("congrats", Application.loadedLevelName);
        Assert.Equal(19, PlayerPrefs.GetInt("nextLevelReached1"));
    }

    [Fact]
    public void Intro_page_and_upgrade_alert_open_and_close()
    {
        Start("Level1");
        // The intro next call hides both the intro page and its button.
        Play("call Complete_level.Enemy1Introbtn");
        Assert.True(Active("NewEnemy1IntroPage"));
        Play("call Complete_level.Enemy1IntroNext");
        Assert.False(Active("NewEnemy1IntroPage") || Active("NewEnemy1Introbtn"));
        Play("call Complete_level.upgradealert_open");
        Assert.True(Active("upgradealert_image"));
        Play("call Complete_level.upgradealert_close");
        Assert.False(Active("upgradealert_image"));
    }

    [Fact]
    public void Effects_flash_grow_fade_and_move_back_and_forth()
    {
        Start("Level1");
        Printed();
        // Only Enemy1 turns red, and it is white again within 0.1 seconds.
        Play("call ChangeColor.change_color");
        Assert.Equal(Color.red, Get<SpriteRenderer>("Enemy1").material.color);
        Assert.Equal(Color.white, Get<SpriteRenderer>("Enemy2").material.color);
        Play("wait 0.1");
        Assert.Equal(Color.white, Get<SpriteRenderer>("Enemy1").material.color);

        // By 0.3 seconds DieBlood has grown by about 3 percent. By 1.3 seconds DieBloodPlane is
        // near half alpha and the hit plane near 0.9.
        Play("wait 0.2");
        Assert.InRange(Obj("DieBlood").transform.localScale.x, 1.02f, 1.04f);
        Play("wait 1");
        Assert.InRange(Get<SpriteRenderer>("DieBloodPlane").color.a, 0.4f, 0.6f);
        Assert.InRange(Get<MeshRenderer>("HitAndDieBloodPlane").material.color.a, 0.88f, 0.92f);

        // The point moves at once. After 3.2 seconds the direction of its last step must match its
        // reverseMove flag: reversing means x falls.
        var moving = Obj("movingPointA_B").transform;
        var start = moving.position.x;
        Play("wait 0.5");
        Assert.NotEqual(start, moving.position.x);
        Play("wait 2.5");
        var x = moving.position.x;
        Play("wait 0.2");
        Assert.True(Get<movingPointA_B>("movingPointA_B").reverseMove ? moving.position.x < x : moving.position.x > x);
        Assert.DoesNotContain("Error", Printed());
    }

    [Fact]
    public void Two_fingers_zoom_the_top_camera_and_a_touch_finds_the_building_tree()
    {
        Start("Level1");
        var camera = Get<Camera>("TopCamera");
        Printed();
        // Still fingers leave the field of view at 60. The second pair applied twice takes it to
        // 57, 1.5 a step, and the mirrored pair brings it back to 58.5.
        Play("touch 100 100 0 0 300 100 0 0");
        Assert.Equal(60f, camera.fieldOfView);
        Play("touch 100 100 -10 0 300 100 10 0", "touch 100 100 -10 0 300 100 10 0");
        Assert.Equal(57f, camera.fieldOfView);
        Play("touch 100 100 10 0 300 100 -10 0");
        Assert.Equal(58.5f, camera.fieldOfView);
        Assert.DoesNotContain("Error", Printed());
        // A touch at (500, 500) finds nothing, while one at (100, 200) finds the building tree,
        // reported as touch is working.
        Play("touch 500 500 0 0");
        Assert.DoesNotContain("touch is working", Printed());
        Play("touch 100 200 0 0");
        Assert.Contains("touch is working", Printed());
    }
}
