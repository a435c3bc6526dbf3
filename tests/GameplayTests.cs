using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : SceneTest
{
    /// <summary>
    /// Bullets and shells are copied from these prefabs, and Instantiate copies the Rigidbody with
    /// them, so a test can read each clone's push as its velocity, since AddForce adds straight
    /// onto velocity.
    /// </summary>
    static GameObject Prefab(string name) => Make<Rigidbody>(name).gameObject;

    /// <summary>
    /// Clones are named after the prefab with "(Clone)" added, so this counts the live copies of
    /// one prefab in the current scene.
    /// </summary>
    static int Count(string name) => Engine.Objects.Count(o => o.name == name);

    static GameObject Tagged(string tag) => new GameObject(tag) { tag = tag };

    /// <summary>
    /// SendMessage calls the one-argument OnCollisionEnter on each component of the target, passing
    /// a Collision whose other object carries the given tag.
    /// </summary>
    static void Hit(Component target, string tag) => target.gameObject.SendMessage("OnCollisionEnter", new Collision(Tagged(tag)));

    /// <summary>
    /// With awake false the tank is disabled, so Step gives it no Start or Update until something
    /// enables it; Fires starts inactive.
    /// </summary>
    static tankdie MakeTank(bool awake = true)
    {
        var tank = Make<tankdie>("tank");
        tank.enabled = awake;
        tank.gameObject.AddComponent<AudioSource>();
        tank.scoreText = Make<Text>();
        tank.Fires = Obj(active: false);
        tank.bullet = Prefab("shell");
        return tank;
    }

    [Fact]
    public void Fire_button_spawns_a_bullet_pushed_forward_for_one_second_with_its_sound()
    {
        var gun = Make<Shooting>("gun");
        var audio = gun.gameObject.AddComponent<AudioSource>();
        gun.bullet = Prefab("bullet");
        gun.transform.position = new Vector3(1, 2, 3);
        gun.transform.rotation = Quaternion.AngleAxis(90, Vector3.up);
        Engine.Step();

        // A turn of 90 degrees about up maps forward (0, 0, 1) to (1, 0, 0), so a push of 2500
        // along the barrel shows as velocity (2500, 0, 0); the clone starts at the gun's position.
        gun.fire_button();
        var shot = Engine.Objects.Single(o => o.name == "bullet(Clone)");
        Assert.Equal("(1.00, 2.00, 3.00)", shot.transform.position.ToString());
        Assert.Equal("(2500.00, 0.00, 0.00)", shot.GetComponent<Rigidbody>().velocity.ToString());
        Assert.Equal(1, audio.timesPlayed);
        // Run(0.95f) is 57 frames, short of one second after the shot; the next 3 frames reach it,
        // and the engine's 1e-5 s tolerance lets the summed frame times count as due.
        Engine.Run(0.95f);
        Assert.Equal(1, Count("bullet(Clone)"));
        Engine.Run(0.05f);
        Assert.Equal(0, Count("bullet(Clone)"));
    }

    [Fact]
    public void Enemy_guns_and_tanks_fire_on_their_own_schedules()
    {
        var gun = Make<Shooting1>("gun");
        gun.gameObject.AddComponent<AudioSource>();
        gun.bullet = Prefab("bullet");
        var tank = MakeTank();
        Engine.Step();

        // The counts pin both schedules: nothing by 0.95 s, the tank's first shell by 1 s, one gun
        // bullet by 2 s and a second by 5 s. By 7 s a single shell is left although the tank's
        // sound played twice. The gun's unturned forward times 4000 gives (0, 0, 4000).
        Engine.Run(0.95f);
        Assert.Equal((0, 0), (Count("bullet(Clone)"), Count("shell(Clone)")));
        Engine.Run(0.05f);
        Assert.Equal((0, 1), (Count("bullet(Clone)"), Count("shell(Clone)")));
        Engine.Run(1f);
        Assert.Equal(1, Count("bullet(Clone)"));
        var shot = Engine.Objects.First(o => o.name == "bullet(Clone)");
        Assert.Equal("(0.00, 0.00, 4000.00)", shot.GetComponent<Rigidbody>().velocity.ToString());
        Engine.Run(3f);
        Assert.Equal(2, Count("bullet(Clone)"));
        Engine.Run(2f);
        Assert.Equal((2, 1, 2), (Count("bullet(Clone)"), Count("shell(Clone)"), tank.GetComponent<AudioSource>().timesPlayed));
        // By about 12 s the first bullet is expected to have been removed.
        Engine.Run(5f);
        Assert.DoesNotContain(shot, Engine.Objects);
    }

    [Fact]
    public void A_fire_hit_destroys_a_tank_stops_its_fire_and_scores_50()
    {
        // Starting from 120 shows that the expected 50 is not added onto the earlier score.
        kills.score = 120;
        var tank = MakeTank();
        Engine.Step();
        var shot = Tagged("fire");
        tank.gameObject.SendMessage("OnCollisionEnter", new Collision(shot));
        Engine.Step();

        Assert.DoesNotContain(shot, Engine.Objects);
        Assert.Equal((0, 50, " 50", true), (tank.Enemy, kills.score, tank.scoreText.text, tank.Fires.activeSelf));
        // Ten seconds with no new shell shows that the hit stopped the tank's firing.
        Engine.Run(10f);
        Assert.Equal(0, Count("shell(Clone)"));
    }

    /// <summary>
    /// How many of the nine tanks each zone from Danger1 to Danger12 is expected to wake, indexed
    /// by zone number minus one; for example, Danger7 wakes 5.
    /// </summary>
    static readonly int[] Wakes = { 2, 3, 4, 5, 4, 4, 5, 6, 6, 7, 8, 9 };

    static Danger MakeZone(string name, out tankdie[] tanks)
    {
        var zone = Make<Danger>(name);
        zone.timer = Obj();
        zone.redlight = Obj(active: false);
        // Each tank is made disabled, so only the zone can wake it; a woken tank is read as
        // enabled with Enemy 100.
        tanks = Enumerable.Range(0, 9).Select(i => MakeTank(false)).ToArray();
        zone.tankactive = tanks.Select(t => t.gameObject).ToArray();
        return zone;
    }

    static Collider Player() => Tagged("Player").AddComponent<Collider>();

    [Fact]
    public void The_player_entering_a_danger_zone_hides_the_timer_lights_the_red_light_and_wakes_its_tanks()
    {
        for (int n = 1; n <= 12; n++)
        {
            // Loading a scene ends every object and pending call of the previous pass, so each
            // zone is tested alone.
            UnityEngine.SceneManagement.SceneManager.LoadScene("Test");
            var zone = MakeZone("Danger" + n, out var tanks);
            Engine.Step();
            zone.gameObject.SendMessage("OnTriggerEnter", Player());
            Engine.Step();
            Assert.Equal((false, true), (zone.timer.activeSelf, zone.redlight.activeSelf));
            Assert.Equal(Wakes[n - 1], tanks.Count(t => t.enabled && t.Enemy == 100));
            // Tanks past the zone's count must stay disabled with Enemy still 0.
            Assert.All(tanks.Skip(Wakes[n - 1]), t => Assert.Equal((false, 0), (t.enabled, t.Enemy)));
        }

        var off = Make<danger_off>();
        off.redlight = Obj();
        off.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.False(off.redlight.activeSelf);
    }

    /// <summary>
    /// Each level's person type, the score that completes it, and the PlayerPrefs key expected to
    /// unlock the next level; the last level has none.
    /// </summary>
    static readonly (System.Type type, int goal, string key)[] Levels =
    {
        (typeof(peopleUp1), 300, "lev2"), (typeof(peopleUp2), 400, "lev3"), (typeof(peopleUp3), 500, "lev4"),
        (typeof(peopleUp4), 500, "lev5"), (typeof(peopleUp5), 600, "lev6"), (typeof(peopleUp6), 500, "lev7"),
        (typeof(peopleUp7), 600, "lev8"), (typeof(peopleUp8), 700, "lev9"), (typeof(peopleUp9), 800, "lev10"),
        (typeof(peopleUp10), 800, null),
    };

    /// <summary>
    /// AddComponent needs a compile-time type, so reflection builds the call for the runtime type.
    /// Dynamic lets the same field settings work on each of the ten unrelated classes.
    /// </summary>
    static dynamic MakePerson(System.Type type, Text score)
    {
        var go = new GameObject("person");
        dynamic person = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
        person.arrow = Obj();
        person.person = Make<Animation>().gameObject;
        person.scoreText = score;
        return person;
    }

    [Fact]
    public void People_rise_in_the_pickup_beam_and_rescuing_enough_completes_the_level()
    {
        foreach (var (type, goal, key) in Levels)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("GamePlay");
            PlayerPrefs.DeleteAll();
            kills.score = 0;
            var score = Make<Text>();
            // Each rescue is worth 50, so goal / 50 people are made; for goal 300 that is 6, and
            // the sixth rescue reaches 300.
            var people = Enumerable.Range(0, goal / 50).Select(i => MakePerson(type, score)).ToList();
            Engine.Step();
            var man = people[0];
            man.gameObject.SendMessage("OnTriggerStay", Tagged("pickup").AddComponent<Collider>());
            Assert.Equal(("(0.00, 0.20, 0.00)", false, "idle1"), (man.transform.position.ToString(), (bool)man.arrow.activeSelf, (string)man.person.GetComponent<Animation>().playing));
            // Outside a Step, Time.deltaTime is still 1/60 from the last frame, so the expected
            // drop of 2/60 from 0.2 is one frame at 2 units per second.
            man.gameObject.SendMessage("OnTriggerStay", Tagged("ground").AddComponent<Collider>());
            Assert.Equal(0.2f - 2f / 60, (float)man.transform.position.y, 4);

            foreach (var person in people.Take(people.Count - 1))
                person.gameObject.SendMessage("OnCollisionEnter", new Collision(Tagged("Player")));
            // One short of the goal, the level stays in GamePlay and nothing is saved to
            // totalscore.
            Assert.Equal(("GamePlay", 0), (Scene, PlayerPrefs.GetInt("totalscore")));
            Assert.False((bool)man.gameObject.activeSelf);
            Assert.Equal((goal - 50).ToString(), score.text.Trim());

            people.Last().gameObject.SendMessage("OnCollisionEnter", new Collision(Tagged("Player")));
            Assert.Equal(("complete", goal), (Scene, PlayerPrefs.GetInt("totalscore")));
            // The unlocked key is expected to hold the next level's number: "lev2" gives
            // Substring(3) "2", so 2; with no key both sides are 0.
            Assert.Equal(key == null ? 0 : int.Parse(key.Substring(3)), key == null ? 0 : PlayerPrefs.GetInt(key));
        }
    }

    [Fact]
    public void Pickup_view_swaps_fire_camera_light_and_buttons()
    {
        var pickup = Make<Pickup>();
        pickup.fire = Obj();
        pickup.main_cam = Obj();
        pickup.light = Obj(active: false);
        pickup.pickOn = Obj();
        pickup.pickOff = Obj(active: false);
        var all = new[] { pickup.fire, pickup.main_cam, pickup.light, pickup.pickOn, pickup.pickOff };

        // The order is fire, main_cam, light, pickOn, pickOff, so "00101" leaves only light and
        // pickOff on, and "11010" restores the start.
        pickup.pick_on();
        Assert.Equal("00101", string.Concat(all.Select(o => o.activeSelf ? 1 : 0)));
        pickup.pick_off();
        Assert.Equal("11010", string.Concat(all.Select(o => o.activeSelf ? 1 : 0)));
    }

    static PlayerHealth MakePlayer()
    {
        var player = Make<PlayerHealth>("player");
        player.Showhealth = Make<Text>();
        player.currentHealthbar = Make<Image>();
        player.explosion = Obj("explosion");
        return player;
    }

    [Fact]
    public void Bullet_hits_cost_the_player_8_and_the_enemy_10_until_game_over()
    {
        var player = MakePlayer();
        Engine.Step();
        Assert.Equal("Health:100", player.Showhealth.text);
        var bullet = Tagged("bullet");
        player.gameObject.SendMessage("OnCollisionEnter", new Collision(bullet));
        Engine.Step();
        Assert.DoesNotContain(bullet, Engine.Objects);
        Assert.Equal("Health:92", player.Showhealth.text);
        // One bullet takes 8 from 100, so the bar is scaled to 92 / 100 = 0.92.
        Assert.Equal(0.92, player.currentHealthbar.rectTransform.localScale.x, 4);
        Assert.Equal(1, Count("explosion(Clone)"));
        Engine.Run(4f);
        Assert.Equal(0, Count("explosion(Clone)"));

        // Twelve hits in all take 96, leaving 4, still above 0, so the scene stays Test.
        for (int i = 0; i < 11; i++) Hit(player, "bullet");
        Engine.Run(1f);
        Assert.Equal(("Health:4", "Test"), (player.Showhealth.text, Scene));
        // A thirteenth hit leaves -4; Run(0.45f) is 27 frames and Run(0.1f) 6 more, so GameOver is
        // expected about half a second after the hit.
        Hit(player, "bullet");
        Engine.Run(0.45f);
        Assert.Equal("Test", Scene);
        Engine.Run(0.1f);
        Assert.Equal("GameOver", Scene);

        // Loading Test again ends the player and any pending call before the enemy part.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Test");
        var enemy = Make<EnemyHealth>();
        Engine.Step();
        // Ten points a hit: nine hits leave 10 of 100, and the tenth reaches 0 and loads GameOver
        // within 0.55 s.
        for (int i = 0; i < 9; i++) Hit(enemy, "bullet");
        Engine.Run(1f);
        Assert.Equal((10, "Test"), (enemy.Playerhealth, Scene));
        Hit(enemy, "bullet");
        Engine.Run(0.55f);
        Assert.Equal("GameOver", Scene);
    }

    [Fact]
    public void The_clock_counts_down_from_300_warns_under_5_and_ends_the_game_below_0()
    {
        var clock = Make<timescript>();
        clock.text = Make<Text>();
        clock.timeup = Obj(active: false);
        // Step with an argument sets deltaTime to that many seconds, so one second takes the clock
        // from 300 to 299, and 294 more reach 5.
        Engine.Step(1f);
        Assert.Equal("299", clock.text.text);
        for (int i = 0; i < 294; i++) Engine.Step(1f);
        Assert.Equal(("5", false), (clock.text.text, clock.timeup.activeSelf));
        // Another 0.6 s leaves 4.4, shown as 4 and under 5, so the warning appears. Then 4 s more
        // leave 0.4, not below 0, and 0.5 s more reach -0.1, which ends the game.
        Engine.Step(0.6f);
        Assert.Equal(("4", true), (clock.text.text, clock.timeup.activeSelf));
        Engine.Step(4f);
        Assert.Equal("Test", Scene);
        Engine.Step(0.5f);
        Assert.Equal("GameOver", Scene);
    }

    [Fact]
    public void Entering_the_city_shows_the_fly_in_camera_then_the_sunny_city_after_4_seconds()
    {
        var enter = Make<CityEnter>();
        enter.canvass = Obj();
        enter.fire = Obj();
        enter.globe = Obj();
        enter.cam = Obj(active: false);
        enter.city = Obj(active: false);
        enter.newyork = Obj(active: false);
        enter.sunny = new Material();
        // The order is canvass, fire, globe, cam, city, newyork, so "000100" is the fly-in camera
        // alone and "100011" is the canvas, city and newyork.
        var all = new[] { enter.canvass, enter.fire, enter.globe, enter.cam, enter.city, enter.newyork };
        Engine.Step();

        enter.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.Equal("000100", string.Concat(all.Select(o => o.activeSelf ? 1 : 0)));
        // Run(3.9f) is 234 frames and Run(0.1f) 6, so the switch is expected on the 240th frame, 4
        // s after entry.
        Engine.Run(3.9f);
        Assert.Null(RenderSettings.skybox);
        Engine.Run(0.1f);
        Assert.Equal("100011", string.Concat(all.Select(o => o.activeSelf ? 1 : 0)));
        Assert.Same(enter.sunny, RenderSettings.skybox);
    }

    [Fact]
    public void Fade_draws_its_texture_over_the_screen_from_opaque_to_clear_and_back_when_turned()
    {
        var fade = Make<fadeing>();
        fade.fadingin = new Texture();
        // From opaque, half a second at 0.8 per second leaves alpha 1 - 0.4 = 0.6; a further
        // second clamps it at 0.
        Engine.Step(0.5f);
        var drawn = GUI.lastDrawn;
        Assert.Same(fade.fadingin, drawn.texture);
        // A GUI.depth of -1000 puts the texture in front of other OnGUI drawing, since a lower
        // depth draws on top in Unity.
        Assert.Equal((0f, 0f, (float)Screen.width, (float)Screen.height, -1000), (drawn.position.x, drawn.position.y, drawn.position.width, drawn.position.height, GUI.depth));
        Assert.Equal(0.6, drawn.color.a, 4);
        Engine.Run(1f);
        Assert.Equal(0, GUI.lastDrawn.color.a);

        // Turning the fade returns 0.8 and makes the alpha rise, so half a second brings it from 0
        // to 0.4.
        Assert.Equal(0.8f, fade.beginfade(1));
        Engine.Step(0.5f);
        Assert.Equal(0.4, GUI.lastDrawn.color.a, 4);
    }

    [Fact]
    public void Scenery_faces_its_target_and_orbits_its_centre()
    {
        var look = Make<LookAt>();
        look.target = Obj().transform;
        look.target.position = new Vector3(2, 3, 4);
        look.transform.position = new Vector3(0, 1, 3);
        var slow = Make<roter3>();
        slow.centerpoint = Obj();
        slow.centerpoint.transform.position = new Vector3(0, 0, 5);
        slow.transform.position = new Vector3(10, 0, 5);
        var fast = Make<roterA>();
        fast.centerpoint = Obj();
        fast.transform.position = new Vector3(10, 4, 0);

        Engine.Run(1f);
        // From (0, 1, 3) to (2, 3, 4) is (2, 2, 1), of length 3, so the unit forward is (0.67,
        // 0.67, 0.33).
        Assert.Equal("(0.67, 0.67, 0.33)", look.transform.forward.ToString());
        // After one second, roter3 has turned 2.5 degrees and roterA 20 degrees about up through
        // their centres. A positive turn about up takes (r, 0, 0) to (r cos a, 0, -r sin a), and
        // roterA keeps its height of 4.
        var a = 2.5 * System.Math.PI / 180;
        Assert.Equal($"({10 * System.Math.Cos(a):F2}, 0.00, {5 - 10 * System.Math.Sin(a):F2})", slow.transform.position.ToString());
        a = 20 * System.Math.PI / 180;
        Assert.Equal($"({10 * System.Math.Cos(a):F2}, 4.00, {-10 * System.Math.Sin(a):F2})", fast.transform.position.ToString());
    }

    [Fact]
    public void Bullet_catchers_remove_only_their_own_tag()
    {
        var catchers = new (Component catcher, string own, string other)[]
        {
            (Make<BulletScript>(), "bullet", "fire"), (Make<BulletScript1>(), "fire", "bullet"),
        };
        foreach (var (catcher, own, other) in catchers)
        {
            var mine = Tagged(own);
            var theirs = Tagged(other);
            catcher.gameObject.SendMessage("OnCollisionEnter", new Collision(mine));
            catcher.gameObject.SendMessage("OnCollisionEnter", new Collision(theirs));
            // One Step runs the pending Destroy; only the shot with the catcher's own tag is
            // ended.
            Engine.Step();
            Assert.DoesNotContain(mine, Engine.Objects);
            Assert.Contains(theirs, Engine.Objects);
        }
    }

    // The branches that these jobs rest on.

    [Fact]
    public void Hits_on_a_destroyed_tank_or_without_the_right_tag_score_nothing()
    {
        var tank = MakeTank();
        Engine.Step();
        // A bullet is not expected to hurt the tank: Enemy stays 100 and nothing is scored.
        Hit(tank, "bullet");
        Assert.Equal((100, 0, false), (tank.Enemy, kills.score, tank.Fires.activeSelf));
        // Two fire hits bring Enemy to -100 but score 50 only once, so an already destroyed tank
        // gives no more points.
        Hit(tank, "fire");
        Hit(tank, "fire");
        Assert.Equal((-100, 50, " 50"), (tank.Enemy, kills.score, tank.scoreText.text));

        var player = MakePlayer();
        var person = MakePerson(typeof(peopleUp1), Make<Text>());
        Engine.Step();
        // Fire does not hurt the player, and an untagged collision does not rescue the person.
        Hit(player, "fire");
        person.gameObject.SendMessage("OnCollisionEnter", new Collision(Tagged("Untagged")));
        Assert.Equal((100, true, 50), (player.Playerhealth, (bool)person.gameObject.activeSelf, kills.score));
    }

    [Fact]
    public void A_zone_of_no_known_name_only_hides_the_timer_and_others_than_the_Player_change_nothing()
    {
        // Danger13 is expected to hide the timer only, leaving the red light and all tanks off.
        var zone = MakeZone("Danger13", out var tanks);
        Engine.Step();
        zone.gameObject.SendMessage("OnTriggerEnter", Player());
        Assert.Equal((false, false), (zone.timer.activeSelf, zone.redlight.activeSelf));
        Assert.All(tanks, t => Assert.False(t.enabled));

        // A collider tagged pickup rather than Player, entering the zone, danger_off or CityEnter,
        // changes nothing, even after 5 s for CityEnter's delayed switch.
        var stranger = Tagged("pickup").AddComponent<Collider>();
        zone = MakeZone("Danger12", out tanks);
        var off = Make<danger_off>();
        off.redlight = Obj();
        var enter = Make<CityEnter>();
        enter.canvass = Obj();
        enter.cam = Obj(active: false);
        Engine.Step();
        foreach (var c in new Component[] { zone, off, enter }) c.gameObject.SendMessage("OnTriggerEnter", stranger);
        Engine.Run(5f);
        Assert.Equal((true, false, true, true, false), (zone.timer.activeSelf, zone.redlight.activeSelf, off.redlight.activeSelf, enter.canvass.activeSelf, enter.cam.activeSelf));
        Assert.All(tanks, t => Assert.False(t.enabled));
    }

    [Fact]
    public void Game_over_loads_once_however_long_health_stays_at_or_below_0()
    {
        var player = MakePlayer();
        var enemy = Make<EnemyHealth>();
        Engine.Step();
        // Thirteen hits leave the player at -4 and ten leave the enemy at 0. Three seconds with
        // both at or below 0 must add a single GameOver to Engine.Loaded, after the Test load that
        // began the run.
        for (int i = 0; i < 13; i++) Hit(player, "bullet");
        for (int i = 0; i < 10; i++) Hit(enemy, "bullet");
        Engine.Run(3f);
        Assert.Equal(new[] { "Test", "GameOver" }, Engine.Loaded);
    }
}
