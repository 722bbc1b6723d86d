/*
 * Builds each scene in code when the engine asks for it. Install hands Load to the engine, and
 * Load picks a builder by scene name. Each builder makes a camera, an EventSystem and the game's
 * scripts, mostly a loading Door too, and fills the scripts' fields with new objects, clips and
 * animators. Numbered fields are filled by name through Build.Set, so each name built there must
 * match a public field of that script. Prefab parts come from Asset, and helpers such as Details,
 * Tower, Range and FireSpell build the pieces that repeat.
 */
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// The scenes, built in code as their scene files would hold them: objects, components, field
/// values, and prefabs as assets. Objects are named after the fields that point at them.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Nothing is built until the engine loads a scene by name, so Install must run before the
    /// first LoadScene.
    /// </summary>
    public static void Install() => Engine.SceneBuilder = Load;

    static void Load(string name)
    {
        // Level1 to Level18 build a level, and "Level07" does too because int.TryParse reads 7;
        // Level0, Level19 or Level2x log an error. "congrats" is accepted without adding any
        // object.
        if (name == "MainMenu") MainMenu();
        else if (name == "LevelSelect") LevelSelect();
        else if (name == "Upgrading") Upgrading();
        else if (name.StartsWith("Level") && int.TryParse(name.Substring(5), out var n) && n >= 1 && n <= 18) Level(n);
        else if (name != "congrats") Debug.LogError("Scene '" + name + "' is not in the build.");
    }

    static void MainMenu()
    {
        Camera("MainCamera", "MainCamera", new Vector3(0, 0, -10));
        EventSystem();
        Obj("DataManager").Add<DataManager>();
        // Both sources are children of the AudioManager object, so they go with it when it is kept
        // across scene loads.
        var audio = Obj("AudioManager").Add<AudioManager>();
        audio.soundSource = Obj("SoundSource", audio.gameObject).Add<AudioSource>();
        audio.musicSource = Obj("MusicSource", audio.gameObject).Add<AudioSource>();
        Door();

        // The inactive reward panel is shared: Menu and dailyreward both point at it, and it holds
        // the DailyReward Animator and the five day buttons.
        var rewardPanel = Ui("DailyRewardPanel", null, false);
        var menu = Obj("Menu").Add<Menu>();
        menu.dailyRewardPanel = rewardPanel;
        menu.dailyRewardAnim = Animator(rewardPanel, "DailyReward");
        menu.menuBlur = Ui("MenuBlur", null, false);

        var reward = Obj("dailyreward").Add<dailyreward>();
        reward.diamond_text = Text("DiamondText", null);
        reward.dailyReward_panel = rewardPanel;
        reward.daily_reward_btn = new Button[5];
        for (var i = 0; i < 5; i++) reward.daily_reward_btn[i] = Button("Day" + (i + 1), rewardPanel);
        // day1_collect and day2_collect are the same Button objects as the first two array
        // entries, not extra buttons.
        reward.day1_collect = reward.daily_reward_btn[0];
        reward.day2_collect = reward.daily_reward_btn[1];

        var music = Obj("MusicandSound");
        music.Add<AudioSource>();
        var musicandSound = music.Add<MusicandSound>();
        musicandSound.music = Clip("MenuMusic");
        musicandSound.sound = Clip("MenuSound");
        musicandSound.noSound = Ui("NoSound", music, false);
        musicandSound.noMusic = Ui("NoMusic", music, false);

        var volume = Obj("VolumeControl").Add<VolumeControl>();
        volume.sound = Ui("SoundSlider", volume.gameObject).Add<Slider>();
        volume.music = Ui("MusicSlider", volume.gameObject).Add<Slider>();

        // HeroRoomPanel receives the Hero1 to Hero5 buttons that Options makes, so it must exist
        // before that call.
        var heroRoom = Ui("HeroRoomPanel", null, false);
        var options = Options(heroRoom);
        options.HeroRoom_panel = heroRoom;
        options.heroRoomanim = Animator(heroRoom, "HeroRoom", "HeroRoomBack");
        options.shop_panel = Ui("ShopPanel", null, false);
        options.achievements_panel = Ui("AchievementsPanel", null, false);
        options.encyclopedia_panel = Ui("EncyclopediaPanel", null, false);
        options.tower_panel = Ui("TowerPanel", null, false);
        // Two fields differing only in case get the same EnemiesPanel object.
        options.enemies_panel = options.Enemies_panel = Ui("EnemiesPanel", null, false);
        options.tips_panel = Ui("TipsPanel", null, false);
        options.tipsText = Text("TipsText", options.tips_panel, "1.Consider upgrading the tower rather than building new one.");
        options.nextTipsbtn = Button("NextTips", options.tips_panel);
        // This active Achievements object holds a two-clip Animator; it is separate from the
        // inactive AchievementsPanel above.
        options.achievementpanel = Animator(Ui("Achievements"), "AchievementPanel", "EncyclospediaPanel");
        // Twenty-five entries, Bowman1 to Mortar5, each give a detail object such as Bowman11, set
        // into the Options field of that name, and a button in TowerPanel. Only Bowman1's detail
        // starts at (3.3, -0.55, 0); the rest are parked at (20, 0, 0).
        foreach (var tower in new[] { "Bowman", "Ballista", "Barracks", "Magic", "Mortar" })
            for (var i = 1; i <= 5; i++)
                Details(options, tower + i, options.tower_panel, new Vector3(3.3f, -0.55f, 0), new Vector3(20, 0, 0), "Bowman1");
        // Enemy1 to Enemy27 work the same way, with details Enemy11 to Enemy271, buttons in
        // EnemiesPanel and Enemy1's detail shown.
        for (var i = 1; i <= 27; i++)
            Details(options, "Enemy" + i, options.enemies_panel, new Vector3(3.3f, -0.55f, 0), new Vector3(20, 0, 0), "Enemy1");

        // The menu's Complete_level gets only its click clip and the menu Animator; the level
        // panels and sounds stay unset here.
        var complete = Obj("Complete_level");
        complete.Add<AudioSource>();
        var level = complete.Add<Complete_level>();
        level.startbtnclickaudio = Clip("ButtonClick");
        var menuButtons = Ui("MenuButtons");
        level.menuanim = Animator(menuButtons, "MenuClick");
        foreach (var button in new[] { "NewGame", "Shop", "Quit", "Options" }) Button(button, menuButtons);
    }

    /// <summary>
    /// Options with the heroes' detail objects Hero11..Hero51; their buttons Hero1..Hero5 go in
    /// heroButtons when the scene has none of its own.
    /// </summary>
    static Options Options(GameObject heroButtons)
    {
        var options = Obj("Options").Add<Options>();
        // Heroes use their own positions, shown at (3.2, 0, 0) and parked at (15, 0, 0), with
        // Hero1's detail shown.
        for (var i = 1; i <= 5; i++)
            Details(options, "Hero" + i, heroButtons, new Vector3(3.2f, 0, 0), new Vector3(15, 0, 0), "Hero1");
        return options;
    }

    /// <summary>A detail object NAME1, shown or parked off screen, and its button NAME.</summary>
    static void Details(Options options, string entry, GameObject panel, Vector3 shown, Vector3 parked, string first)
    {
        // Detail objects are root objects at a world position; only the entry equal to first is
        // placed shown.
        var detail = Obj(entry + "1", entry == first ? shown : parked);
        // Set looks the field up by the detail's name, so Options needs a public field for each,
        // such as Hero11 or Mortar51.
        Set(options, detail.name, detail);
        if (panel != null) Button(entry, panel);
    }

    static void LevelSelect()
    {
        Camera("MainCamera", "MainCamera", new Vector3(0, 0, -10));
        EventSystem();
        var door = Door();
        // Every level button, star group and root marker is a child of LevelMap, which also
        // carries the LevelStart Animator.
        var map = Ui("LevelMap");
        var unlock = Obj("LevelsUnlcok").Add<LevelsUnlcok>();
        unlock.levelstartanim = Animator(map, "LevelStart");
        unlock.scrollrect = Ui("LevelScroll").Add<ScrollRect>();
        unlock.doorscriptaux = door;
        // Button n goes at index n - 1, and its GameObject also goes into the field leveln.
        unlock.nextLevelUnlock = new Button[18];
        for (var n = 1; n <= 18; n++)
        {
            var button = Button("level" + n, map);
            unlock.nextLevelUnlock[n - 1] = button;
            Set(unlock, "level" + n, button.gameObject);
            var stars = Ui("Level" + n + "_Stars", map);
            // The star display type is looked up by name in the script assembly: one class per
            // level, from Level1_StarsDisplay to Level18_StarsDisplay.
            var display = stars.AddComponent(typeof(LevelsUnlcok).Assembly.GetType("Level" + n + "_StarsDisplay"));
            for (var s = 1; s <= 3; s++) Set(display, "star" + s + "Prefab", Ui("Level" + n + "Star" + s, stars, false));
        }
        // Sixty-eight inactive markers, root1 to root68, fill the fields of the same names.
        for (var r = 1; r <= 68; r++) Set(unlock, "root" + r, Ui("root" + r, map, false));
        // LevelSelect gets the same array instance LevelsUnlcok holds, so both see the same 18
        // buttons in the same order.
        Obj("LevelSelect").Add<LevelSelect>().buttons = unlock.nextLevelUnlock;
    }

    static void Upgrading()
    {
        Camera("MainCamera", "MainCamera", new Vector3(0, 0, -10));
        EventSystem();
        var door = Door();
        var up = Obj("Upgrading_script").Add<Upgrading_script>();
        up.doorscriptaux = door;
        up.displayDiamondText = Text("DiamondText", null);
        up.success_purchase_panel = Ui("SuccessPanel", null, false);
        up.displayTextForPurchase = Text("PurchaseText", up.success_purchase_panel);
        up.purchase_detail_panel = Ui("PurchaseDetailPanel", null, false);
        up.displayTextForPurchasedetails = Text("PurchaseDetailsText", up.purchase_detail_panel);
        up.displayTextForbuydiamond = Text("BuyDiamondText", up.purchase_detail_panel);
        up.shop_panel = Ui("ShopPanel", null, false);
        up.shopanmim = Animator(up.shop_panel, "ShopOpen");
        up.shopbackanim = Animator(Ui("ShopBack"), "ShopClose");
        up.fadein_Image = Ui("FadeIn", null, false);
        // fadein_Image is the object and fadein_image the Image on it; the names differ only in
        // case.
        up.fadein_image = up.fadein_Image.Add<Image>();
        up.hero_details_panel = Ui("HeroDetailsPanel", null, false);
        up.displayTextForHeroetails = Text("HeroDetailsText", up.hero_details_panel);
        // Towerupdate is a one-slot array whose slot stays null.
        up.Towerupdate = new GameObject[1];
        up.prefab = Asset("L1Bowman");
        var heroes = Ui("HeroButtons");
        // Hero i gets a button with an Image, an inactive purchase panel and a details Text inside
        // it, set into the fields hero{i}_changecolor, hero{i}_purchase_detailspanel and
        // displayTextForHero{i}details.
        for (var i = 1; i <= 5; i++)
        {
            var button = Button("Hero" + i, heroes);
            button.gameObject.Add<Image>();
            Set(up, "hero" + i + "_changecolor", button);
            var panel = Ui("Hero" + i + "PurchasePanel", null, false);
            Set(up, "hero" + i + "_purchase_detailspanel", panel);
            Set(up, "displayTextForHero" + i + "details", Text("Hero" + i + "DetailsText", panel));
        }

        var rows = Obj("LevelUnlockForUpgrading").Add<LevelUnlockForUpgrading>();
        // Five rows of five buttons, named like ballistaUpgrade1, sit under
        // LevelUnlockForUpgrading and fill fields such as ballistaUpgradebtns.
        foreach (var tower in new[] { "ballista", "barracks", "bowman", "magic", "mortar" })
        {
            var row = new Button[5];
            for (var i = 0; i < 5; i++) row[i] = Button(tower + "Upgrade" + (i + 1), rows.gameObject);
            // The script turns off the first four; the last starts off in the scene.
            row[4].interactable = false;
            Set(rows, tower + "Upgradebtns", row);
        }

        var ads = Obj("admanager").Add<admanager>();
        ads.Diamondrewardpanel = Ui("DiamondRewardPanel", null, false);
        ads.DiamondrewardText = Text("DiamondRewardText", ads.Diamondrewardpanel);
        Obj("Ads").Add<Ads>();
        Obj("Purchaser").Add<Purchaser>();
        // The null panel gives Options its hero detail objects but no hero buttons, since the loop
        // above made Hero1 to Hero5.
        Options(null);
    }

    static void Level(int number)
    {
        // Both cameras share one position: MainCamera carries CameraShake, and TopCamera, with its
        // own tag, carries rotate.
        Camera("MainCamera", "MainCamera", new Vector3(0, 0, -10)).gameObject.Add<CameraShake>();
        Camera("TopCamera", "TopCamera", new Vector3(0, 0, -10)).gameObject.Add<rotate>();
        EventSystem();
        var levelUI = Ui("LevelUI");
        Obj("UiManager").Add<UiManager>().levelUI = levelUI;

        // FireSpell runs twice, once on the FireSpell asset that LevelManager allows and once on a
        // placeholder under Spells. Each call asks Asset for FireAction and gives it two
        // SpellsPowers uses; ThunderAction gets one.
        var fireSpell = FireSpell(Asset("FireSpell"));
        Obj("LevelManager").Add<LevelManager>().allowedSpells.Add(fireSpell);
        var spells = Ui("Spells", levelUI);
        Obj("SpellsManager").Add<SpellsManager>().spellsFolder = spells.transform;
        Ui("SpellPlaceholder", spells).Add<UserActionIcon>();
        FireSpell(Ui("FireSpellPlaceholder", spells));
        Asset("ThunderAction").Add<SpellsPowers>().count = 1;

        var complete = Obj("Complete_level");
        complete.Add<AudioSource>();
        var level = complete.Add<Complete_level>();
        level.completeLevelCanvas = Ui("CompleteLevelCanvas");
        // The result panels start inactive inside CompleteLevelCanvas, and the three star panels
        // are inactive inside Victorypanel.
        level.Victorypanel = Ui("Victorypanel", level.completeLevelCanvas, false);
        level.Defeatpanel = Ui("Defeatpanel", level.completeLevelCanvas, false);
        level.DefeatDiamondText = Text("DefeatDiamondText", level.Defeatpanel);
        level.Pausepanel = Ui("Pausepanel", level.completeLevelCanvas, false);
        for (var s = 1; s <= 3; s++) Set(level, "star" + s + "_panel", Ui("star" + s + "_panel", level.Victorypanel, false));
        level.BG_blur_image = Ui("BG_blur_image", null, false);
        level.upgradealert_image = Ui("upgradealert_image", levelUI, false);
        level.NewEnemy1IntroPage = Ui("NewEnemy1IntroPage", levelUI, false);
        level.NewEnemy1Introbtn = Button("NewEnemy1Introbtn", levelUI).gameObject;
        // nextlevelunlock is the following level's number, so Level3 gives 4 and Level18 gives 19.
        level.nextlevelunlock = number + 1;
        level.defeatToGetDiamond = 5;
        level.startbtnclickaudio = Clip("ButtonClick");
        level.victorysound = Clip("Victory");
        level.defeatsound = Clip("Defeat");
        // This MenuButtons sits under LevelUI and holds no buttons, only the MenuClick Animator.
        level.menuanim = Animator(Ui("MenuButtons", levelUI), "MenuClick");
        Door();

        var heroes = Obj("Heros_script").Add<Heros_script>();
        for (var i = 1; i <= 5; i++) Set(heroes, "hero" + i + "_prefab", Hero(i));
        Obj("Healthbar").Add<Healthbar>();

        var path = Obj("Pathway").Add<Pathway>();
        // The path runs along y 0 from x -8 to 0, up to (0, 4), then right to (8, 4); the
        // waypoints become Pathway's children in that order.
        var waypoints = new[] { new Vector3(-8, 0), new Vector3(-4, 0), new Vector3(0, 0), new Vector3(0, 4), new Vector3(4, 4), new Vector3(8, 4) };
        for (var i = 0; i < waypoints.Length; i++) Obj("Waypoint" + i, waypoints[i], path.gameObject).Add<Waypoint>();
        // Enemy1 starts on the first leg between (-4, 0) and (0, 0), and Enemy2 on the rising leg;
        // AiStatePatrol picks each one's first waypoint by nearness.
        Enemy("Enemy1", new Vector3(-2, 0));
        Enemy("Enemy2", new Vector3(0, 2));

        var arrow = Asset("Arrow");
        arrow.Add<Arrow>();
        arrow.Add<SpriteRenderer>();
        var skillBullet = Asset("SkillBullet");
        // Skill bullets fly at 15 against the plain arrow's default of 10, and flurry and special
        // strike share this one asset.
        skillBullet.Add<Arrow>().speed = 15f;
        var flurry = Asset("FlurryStrike").Add<FlurryStrikeEffect>();
        flurry.bulletPrefab = skillBullet;
        var special = Asset("SpecialStrike").Add<SpecialStrikeEffect>();
        special.bulletPrefab = skillBullet;
        var teleport = Asset("Teleport").Add<TeleportEffect>();
        teleport.fxPrefab = Asset("TeleportFx");
        teleport.teleportOffset = 2f;
        var heal = Asset("Heal").Add<HealEffect>();
        heal.healFxPrefab = Asset("HealFx");

        // Bowman stands on place 1 at (-2, -2) with front sorting, shoots arrows within radius 3
        // and carries three skills.
        var bowman = Tower("Bowman", 1, true, new Vector3(-2, -2));
        Range(bowman, arrow, 3f);
        Skill(bowman, "FlurryIcon", flurry.gameObject);
        Skill(bowman, "SpecialStrikeIcon", special.gameObject);
        Skill(bowman, "TeleportIcon", teleport.gameObject);

        var barracks = Tower("Barracks", 2, false, new Vector3(2, -2));
        // The defend point sits one unit above the barracks at (2, -1); its defenders, at x 2.0
        // and 2.5, have 50 hitpoints each against an enemy's 100.
        var point = Obj("DefendPoint", new Vector3(2, -1), barracks).Add<DefendPoint>();
        barracks.Add<DefendersSpawner>().defPoint = point;
        for (var i = 1; i <= 2; i++) Hurtable(Obj("Defender" + i, new Vector3(1.5f + i * 0.5f, -1), point.gameObject), 50);
        Skill(barracks, "HealIcon", heal.gameObject);

        var mortar = Tower("Mortar", 3, false, new Vector3(6, 0));
        // The mortar's radius-4 range also fires the arrow prefab, and MortarBomb sits at the
        // range object's position as its child.
        var bomb = Obj("MortarBomb", Range(mortar, arrow, 4f));
        bomb.Add<ParticleSystem>();
        bomb.Add<ParticleSystemRenderer>();
        bomb.Add<SortingLayerForMortar>();

        var dieBlood = Obj("DieBlood", new Vector3(-2, 0.5f)).Add<DieBlood>();
        dieBlood.growing = true;
        dieBlood.plane = Obj("DieBloodPlane", dieBlood.gameObject);
        dieBlood.plane.Add<SpriteRenderer>();
        var hitBlood = Obj("HitAndDieBlood", new Vector3(0, 2.5f)).Add<HitAndDieBlood>();
        hitBlood.growing = true;
        hitBlood.plane = Obj("HitAndDieBloodPlane", hitBlood.gameObject);
        hitBlood.plane.Add<MeshRenderer>();
        var moving = Obj("movingPointA_B").Add<movingPointA_B>();
        moving.speed = 2f;
        moving.pointA = Obj("pointA", new Vector3(0, -4));
        moving.pointB = Obj("pointB", new Vector3(4, -4));
        Obj("instatiate").Add<instatiate>();
        var tree = Obj("BuildingTree", new Vector3(1, 2));
        tree.tag = "buildingtree";
        tree.Add<BoxCollider>();
        Obj("BlackAndWhiteColorChange").Add<BlackAndWhiteColorChange>();
        Obj("LevelMap").Add<SpriteRenderer>();
        Obj("Enable_bullet").Add<Enable_bullet>();
    }

    /// <summary>The fire spell icon: its highlight, cooldown timer and the fire action it spawns.</summary>
    static GameObject FireSpell(GameObject icon)
    {
        // The AudioSource is added first so GetComponent below finds it for fire.audioSource.
        icon.Add<AudioSource>();
        var fire = icon.Add<UserActionIconFire>();
        fire.audioClip = Clip("FireSpellClick");
        fire.firestormanim = icon.Add<Animation>();
        // Only the highlight starts hidden; the cooldown icon, timer Image and text start active.
        fire.highlightIcon = Ui("Highlight", icon, false);
        fire.cooldownIcon = Ui("CooldownIcon", icon);
        fire.cooldowntimer = Ui("CooldownTimer", icon).Add<Image>();
        fire.cooldownText = Text("CooldownText", icon);
        fire.audioSource = icon.GetComponent<AudioSource>();
        var action = Asset("FireAction");
        var userAction = action.Add<UserAction>();
        // The fireball particles sit at world (6, 6) and FireStorm starts inactive, both as
        // children of the FireAction asset.
        userAction.fireball = Obj("Fireball", new Vector3(6, 6), action).Add<ParticleSystem>();
        userAction.firebase = Obj("FireStorm", action, false);
        action.Add<SpellsPowers>().count = 2;
        fire.userActionPrefab = action;
        // Returns the icon so the caller can list the asset version as an allowed spell.
        return icon;
    }

    static GameObject Hero(int number)
    {
        var hero = Asset("Hero" + number + "Unit");
        hero.Add<SpriteRenderer>();
        hero.Add<NavAgent_hero>();
        hero.Add<DamageTaker_hero>().healthBar = Obj("HealthBar", hero).transform;
        return hero;
    }

    static void Enemy(string name, Vector3 position)
    {
        var enemy = Obj(name, position);
        enemy.layer = LayerMask.NameToLayer("Enemy");
        enemy.Add<CircleCollider2D>();
        Hurtable(enemy, 100);
        enemy.Add<AiStatePatrol>();
        enemy.Add<SpriteRenderer>();
        enemy.Add<ChangeColor>();
    }

    static void Hurtable(GameObject go, int hitpoints)
    {
        var damageTaker = go.Add<DamageTaker>();
        damageTaker.hitpoints = hitpoints;
        damageTaker.healthBar = Obj("HealthBar", go).transform;
    }

    /// <summary>A tower tagged with its kind on a building place, with a sprite that picks its layer.</summary>
    static GameObject Tower(string kind, int place, bool front, Vector3 position)
    {
        // The tower is a child of its BuildingPlace at local zero, so it stands at the place's
        // position and is tagged with its kind.
        var buildingPlace = Obj("BuildingPlace" + place, position);
        buildingPlace.Add<BuildingPlace>().SortingFront = front;
        var tower = Obj(kind, buildingPlace);
        tower.tag = kind;
        tower.Add<Tower>();
        Animator(tower, "AttackRanged", "Move");
        var sprite = Obj(kind + "Sprite", tower);
        sprite.Add<SpriteRenderer>();
        sprite.Add<SortingLayer>();
        return tower;
    }

    static GameObject Range(GameObject tower, GameObject arrow, float radius)
    {
        // The fire point is half a unit above the tower, so Bowman at (-2, -2) fires from (-2,
        // -1.5), and its shot clip is named BowmanShot.
        var range = Obj(tower.name + "Range", tower);
        range.Add<CircleCollider2D>().radius = radius;
        var attack = range.Add<AttackRanged>();
        attack.arrowPrefab = arrow;
        attack.firePoint = Obj("FirePoint", tower.transform.position + new Vector3(0, 0.5f), range).transform;
        attack.sfx = Clip(tower.name + "Shot");
        return range;
    }

    static void Skill(GameObject tower, string name, GameObject effect)
    {
        // The skill icon is a UI child of the tower with an active Enabled child and the effect
        // asset it holds.
        var icon = Ui(name, tower);
        var skill = icon.Add<TowerActionSkill>();
        skill.enabledIcon = Ui(name + "Enabled", icon);
        skill.effectPrefab = effect;
    }
}
