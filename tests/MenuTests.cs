using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void AdMob_banner_and_interstitial_are_shown_moved_and_reloaded()
    {
        // AdmobAddsCalling must create the top-right banner and a loaded interstitial during
        // start-up, so one step is enough to see both.
        Make<AdmobAddsCalling>();
        Engine.Step();
        var banner = AdmobAddsCalling.bannerView;
        Assert.Equal((AdPosition.TopRight, GameIds.admobBannerId, true), (banner.Position, banner.AdUnitId, banner.IsShowing));
        Assert.True(AdmobAddsCalling.interstitial.IsLoaded());

        // Moving the banner must destroy the old view rather than reuse it, which is why the
        // earlier reference is kept in banner.
        AdmobAddsCalling.repositionBanner(AdPosition.Bottom);
        Assert.True(banner.IsDestroyed);
        Assert.Equal((AdPosition.Bottom, true), (AdmobAddsCalling.bannerView.Position, AdmobAddsCalling.bannerView.IsShowing));
        var moved = AdmobAddsCalling.bannerView;
        // showBanner replaces the existing banner with a fresh top-right one and destroys the
        // previous view.
        AdmobAddsCalling.showBanner();
        Assert.True(moved.IsDestroyed);
        Assert.Equal((AdPosition.TopRight, true), (AdmobAddsCalling.bannerView.Position, AdmobAddsCalling.bannerView.IsShowing));

        var first = AdmobAddsCalling.interstitial;
        // After a show, the script must load a replacement at once: first counts one show, and the
        // static now holds a loaded ad.
        AdmobAddsCalling.showInterstitail();
        Assert.Equal(1, first.TimesShown);
        Assert.True(AdmobAddsCalling.interstitial.IsLoaded());

        var second = AdmobAddsCalling.interstitial;
        // Load's start-up shows the interstitial loaded after the previous show, so the
        // replacement counts exactly one show.
        Make<Load>();
        Engine.Step();
        Assert.Equal(1, second.TimesShown);
    }

    /// <summary>
    /// GameComplete writes into both text fields when it starts, so they are wired before the first
    /// step.
    /// </summary>
    static GameComplete MakeComplete()
    {
        var complete = Make<GameComplete>();
        complete.finalscore = Make<Text>();
        complete.total = Make<Text>();
        return complete;
    }

    [Fact]
    public void Complete_game_over_and_pause_screens_start_Unity_Ads_and_show_an_advert()
    {
        // GameComplete and GameOver each show one Unity advert on start, giving a count of 2 after
        // initialising with the Unity game id; pausing then adds the third.
        MakeComplete();
        Make<GameOver>().score = Make<Text>();
        Engine.Step();
        Assert.Equal((GameIds.unityId, 2), (Advertisement.gameId, Advertisement.shownCount));

        var pause = Make<Pause>();
        pause.pause_popup = Obj();
        pause.pause();
        Assert.Equal(3, Advertisement.shownCount);
    }

    [Fact]
    public void Main_menu_shows_the_total_opens_panels_sets_sound_and_loads_the_garage()
    {
        // The menu prints the saved grandtotal as plain digits.
        PlayerPrefs.SetInt("grandtotal", 1234);
        var menu = Make<MainMenu>();
        menu.score = Make<Text>();
        menu.loading = Obj(active: false);
        menu.info_screen = Obj(active: false);
        menu.how_to_play = Obj(active: false);
        menu.sound = Obj(active: false);
        Engine.Step();
        Assert.Equal("1234", menu.score.text);

        menu.info();
        Assert.True(menu.info_screen.activeSelf);
        // Opening how-to-play also closes the info panel, so the pair reads (true, false).
        menu.play_info();
        Assert.Equal((true, false), (menu.how_to_play.activeSelf, menu.info_screen.activeSelf));
        menu.play_off();
        menu.info();
        menu.info_off();
        Assert.Equal((false, false), (menu.how_to_play.activeSelf, menu.info_screen.activeSelf));
        menu.settingOn();
        Assert.True(menu.sound.activeSelf);
        menu.settingOff();
        Assert.False(menu.sound.activeSelf);

        menu.soundOff();
        Assert.Equal(0, AudioListener.volume);
        menu.soundOn();
        Assert.Equal(1, AudioListener.volume);
        menu.fb();
        Assert.StartsWith("https://www.facebook.com/", Application.openedURL);
        menu.morefun();
        Assert.StartsWith("https://play.google.com/store/", Application.openedURL);
        menu.exit();
        Assert.True(Application.quitRequested);

        // The scene load waits four seconds: at 3.9 the base scene Test is still active, and the
        // last 0.1 crosses the delay.
        menu.play();
        Assert.True(menu.loading.activeSelf);
        Engine.Run(3.9f);
        Assert.Equal("Test", Scene);
        Engine.Run(0.1f);
        Assert.Equal("Garage", Scene);
    }

    /// <summary>
    /// Builds the garage in its default look so that changes made at start-up from saved keys show
    /// up: the first craft page is shown, the other pages are hidden, both select buttons are
    /// locked and both buy buttons are visible.
    /// </summary>
    static Garage MakeGarage()
    {
        var garage = Make<Garage>();
        garage.loading = Obj(active: false);
        garage.info = Obj(active: false);
        garage.score = Make<Text>();
        garage.first = Obj();
        garage.second = Obj(active: false);
        garage.third = Obj(active: false);
        garage.select2 = Make<Button>();
        garage.select3 = Make<Button>();
        garage.select2.interactable = garage.select3.interactable = false;
        garage.buy1 = Obj();
        garage.buy2 = Obj();
        return garage;
    }

    [Fact]
    public void Garage_sells_craft_for_points_pages_gives_advert_points_and_starts_a_craft()
    {
        // ufo2 holding 2 marks the third craft as owned, so start-up unlocks select3 and hides
        // buy2 while the second craft stays for sale.
        PlayerPrefs.SetInt("grandtotal", 6200);
        PlayerPrefs.SetInt("ufo2", 2);
        var garage = MakeGarage();
        Engine.Step();
        Assert.Equal("6200", garage.score.text);
        Assert.Equal((true, false), (garage.select3.interactable, garage.buy2.activeSelf));
        Assert.Equal((false, true), (garage.select2.interactable, garage.buy1.activeSelf));

        // The first craft costs 5000: 6200 − 5000 leaves 1200, ufo1 becomes 1, select2 unlocks and
        // buy1 hides, and the info panel stays closed.
        garage.purchase1();
        Assert.Equal((1200, 1), (PlayerPrefs.GetInt("grandtotal"), PlayerPrefs.GetInt("ufo1")));
        Assert.Equal((true, false, false), (garage.select2.interactable, garage.buy1.activeSelf, garage.info.activeSelf));
        // The second craft costs 7000, shown by 9000 falling to 2000.
        PlayerPrefs.SetInt("grandtotal", 9000);
        garage.purchase2();
        Assert.Equal((2000, 2), (PlayerPrefs.GetInt("grandtotal"), PlayerPrefs.GetInt("ufo2")));

        // Each arrow hides the current page and shows its neighbour, one page at a time.
        garage.first_right();
        Assert.Equal((false, true), (garage.first.activeSelf, garage.second.activeSelf));
        garage.sec_right();
        Assert.Equal((false, true), (garage.second.activeSelf, garage.third.activeSelf));
        garage.third_left();
        Assert.Equal((true, false), (garage.second.activeSelf, garage.third.activeSelf));
        garage.sec_left();
        Assert.Equal((true, false), (garage.first.activeSelf, garage.second.activeSelf));

        // Once Unity Ads is initialised, ShowAdd pays 500 points to both the saved grandtotal and
        // the GameComplete.totalsum static, here 2000 to 2500.
        Advertisement.Initialize(GameIds.unityId);
        GameComplete.totalsum = 2000;
        garage.ShowAdd();
        Assert.Equal((2500, 2500), (PlayerPrefs.GetInt("grandtotal"), GameComplete.totalsum));
        Assert.True(Advertisement.shownCount > 0);

        // Car_start saves the chosen craft number under UFONumber, then loads LevelSelection after
        // the same four-second delay.
        garage.Car_start(2);
        Assert.Equal(2, PlayerPrefs.GetInt("UFONumber"));
        Assert.True(garage.loading.activeSelf);
        Engine.Run(3.9f);
        Assert.Equal("Test", Scene);
        Engine.Run(0.1f);
        Assert.Equal("LevelSelection", Scene);
    }

    /// <summary>
    /// Page one is ten level icons with the first four visible. Of the three next and back arrows,
    /// only the first page's are active, and the buttons for levels 2 to 10 start locked.
    /// </summary>
    static LevelSelection MakeLevelSelection()
    {
        var select = Make<LevelSelection>();
        select.Loading = Obj(active: false);
        select.score = Make<Text>();
        select.levels = Enumerable.Range(0, 10).Select(i => Obj("level" + (i + 1), i < 4)).ToArray();
        select.next = Enumerable.Range(0, 3).Select(i => Obj("next", i == 0)).ToArray();
        select.back = Enumerable.Range(0, 3).Select(i => Obj("back", i == 0)).ToArray();
        select.Level2 = Make<Button>(); select.Level3 = Make<Button>(); select.Level4 = Make<Button>();
        select.Level5 = Make<Button>(); select.Level6 = Make<Button>(); select.Level7 = Make<Button>();
        select.Level8 = Make<Button>(); select.Level9 = Make<Button>(); select.Level10 = Make<Button>();
        foreach (var b in Buttons(select)) b.interactable = false;
        return select;
    }

    /// <summary>
    /// Level 1 has no button here, so nine buttons cover levels 2 to 10.
    /// </summary>
    static Button[] Buttons(LevelSelection s) =>
        new[] { s.Level2, s.Level3, s.Level4, s.Level5, s.Level6, s.Level7, s.Level8, s.Level9, s.Level10 };

    /// <summary>
    /// Reads visibility as a string of 1s and 0s in array order, for example "010" when only the
    /// middle of three objects is active.
    /// </summary>
    static string Shown(GameObject[] objects) => string.Concat(objects.Select(o => o.activeSelf ? "1" : "0"));

    [Fact]
    public void Level_selection_unlocks_saved_levels_pages_and_starts_the_chosen_level()
    {
        PlayerPrefs.SetInt("grandtotal", 800);
        // A level unlocks when its key lev<n> holds n itself; here every key from lev2 to lev10
        // does.
        for (int n = 2; n <= 10; n++) PlayerPrefs.SetInt("lev" + n, n);
        var select = MakeLevelSelection();
        Engine.Step();
        Assert.All(Buttons(select), b => Assert.True(b.interactable));
        Assert.Equal("800", select.score.text);

        // Each page holds four levels. next1 shows levels 5–8 and the second arrow pair, next2
        // shows levels 9–10 and the third pair, and back2 and back1 reverse these steps.
        select.next1();
        Assert.Equal(("0000111100", "010", "010"), (Shown(select.levels), Shown(select.next), Shown(select.back)));
        select.next2();
        Assert.Equal(("0000000011", "001", "001"), (Shown(select.levels), Shown(select.next), Shown(select.back)));
        select.back2();
        Assert.Equal(("0000111100", "010", "010"), (Shown(select.levels), Shown(select.next), Shown(select.back)));
        select.back1();
        Assert.Equal(("1111000000", "100", "100"), (Shown(select.levels), Shown(select.next), Shown(select.back)));

        // level_start saves the level number under Levelnumber and loads GamePlay after the same
        // four-second delay as the other menus.
        select.level_start(3);
        Assert.Equal(3, PlayerPrefs.GetInt("Levelnumber"));
        Assert.True(select.Loading.activeSelf);
        Engine.Run(3.9f);
        Assert.Equal("Test", Scene);
        Engine.Run(0.1f);
        Assert.Equal("GamePlay", Scene);
    }

    [Fact]
    public void Gameplay_shows_only_the_saved_level_and_craft()
    {
        // The saved numbers index the object arrays from zero: Levelnumber 2 leaves only index 2
        // active, UFONumber 1 leaves only index 1 active, and every other object is hidden.
        PlayerPrefs.SetInt("Levelnumber", 2);
        PlayerPrefs.SetInt("UFONumber", 1);
        var level = Make<Ingamelevel>();
        level.levels = Enumerable.Range(0, 10).Select(i => Obj()).ToArray();
        var ufo = Make<IngameUFO>();
        ufo.levels = Enumerable.Range(0, 3).Select(i => Obj()).ToArray();
        Engine.Step();
        Assert.Equal("0010000000", Shown(level.levels));
        Assert.Equal("010", Shown(ufo.levels));
    }

    [Fact]
    public void Pause_freezes_time_until_resumed_and_missions_loads_level_selection()
    {
        var pause = Make<Pause>();
        pause.pause_popup = Obj(active: false);
        var clock = Make<timescript>();
        clock.text = Make<Text>();
        clock.timeup = Obj(active: false);
        Engine.Step();

        // Pausing sets Time.timeScale to 0, shows the popup and shows one Unity advert; a further
        // second of engine time then leaves timescript's timeLeft unchanged.
        pause.pause();
        Assert.Equal((0f, true, 1), (Time.timeScale, pause.pause_popup.activeSelf, Advertisement.shownCount));
        var left = clock.timeLeft;
        Engine.Run(1f);
        Assert.Equal(left, clock.timeLeft);
        pause.resume();
        Assert.Equal((1f, false), (Time.timeScale, pause.pause_popup.activeSelf));

        pause.pause();
        // Leaving for missions from a paused game must restore timeScale to 1, since a zero
        // timescale would otherwise carry into the next scene.
        pause.missions();
        Assert.Equal((1f, "LevelSelection"), (Time.timeScale, Scene));
    }

    [Fact]
    public void Game_complete_adds_level_score_and_bonus_to_the_saved_total_and_its_buttons_load_scenes()
    {
        // The bonus is 1000: a level score of 200 plus 1000 gives a total of 1200, which is added
        // to the grandtotal of 3000 for 4200, and that figure also lands in the totalsum static.
        PlayerPrefs.SetInt("totalscore", 200);
        PlayerPrefs.SetInt("grandtotal", 3000);
        var complete = MakeComplete();
        Engine.Step();
        Assert.Equal((4200, 4200), (GameComplete.totalsum, PlayerPrefs.GetInt("grandtotal")));
        Assert.Equal(("4200", "1200"), (complete.finalscore.text, complete.total.text));

        complete.missions();
        Assert.Equal("LevelSelection", Scene);
        complete.garage();
        Assert.Equal("Garage", Scene);
        complete.home();
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void Game_over_shows_the_saved_total_and_its_buttons_load_scenes()
    {
        PlayerPrefs.SetInt("grandtotal", 777);
        var over = Make<GameOver>();
        over.score = Make<Text>();
        Engine.Step();
        Assert.Equal("777", over.score.text);

        over.level();
        Assert.Equal("LevelSelection", Scene);
        over.garage();
        Assert.Equal("Garage", Scene);
        over.home();
        Assert.Equal("MainMenu", Scene);
    }

    // The branches that these jobs rest on.

    [Fact]
    public void Purchases_short_of_points_only_open_the_info_panel_and_back_returns_to_the_menu()
    {
        // 4999 is one point short of the cheaper craft, so neither purchase may spend points or
        // unlock anything; both only show the info panel.
        PlayerPrefs.SetInt("grandtotal", 4999);
        var garage = MakeGarage();
        Engine.Step();
        garage.purchase1();
        garage.purchase2();
        Assert.True(garage.info.activeSelf);
        Assert.Equal((4999, 0, 0), (PlayerPrefs.GetInt("grandtotal"), PlayerPrefs.GetInt("ufo1"), PlayerPrefs.GetInt("ufo2")));
        Assert.Equal((false, false, true, true), (garage.select2.interactable, garage.select3.interactable, garage.buy1.activeSelf, garage.buy2.activeSelf));
        garage.info_off();
        Assert.False(garage.info.activeSelf);

        garage.back();
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void Advert_points_need_a_ready_advert()
    {
        // Unity Ads is not initialised in this test, so ShowAdd must leave both totals at 100 and
        // show nothing.
        PlayerPrefs.SetInt("grandtotal", 100);
        GameComplete.totalsum = 100;
        var garage = MakeGarage();
        Engine.Step();
        garage.ShowAdd();
        Assert.Equal((100, 100, 0), (PlayerPrefs.GetInt("grandtotal"), GameComplete.totalsum, Advertisement.shownCount));
    }

    [Fact]
    public void A_level_key_holding_another_number_unlocks_nothing_and_garageback_loads_the_garage()
    {
        // Each key holds n + 1 instead of n, which must unlock no button.
        for (int n = 2; n <= 10; n++) PlayerPrefs.SetInt("lev" + n, n + 1);
        var select = MakeLevelSelection();
        Engine.Step();
        Assert.All(Buttons(select), b => Assert.False(b.interactable));

        select.garageback();
        Assert.Equal("Garage", Scene);
    }

    [Fact]
    public void Showing_an_interstitial_when_none_is_loaded_does_nothing()
    {
        Make<AdmobAddsCalling>();
        Engine.Step();
        var ad = AdmobAddsCalling.interstitial;
        // After a direct Show, showInterstitail must neither show the same ad a second time nor
        // swap in a new one.
        ad.Show();
        AdmobAddsCalling.showInterstitail();
        Assert.Same(ad, AdmobAddsCalling.interstitial);
        Assert.Equal(1, ad.TimesShown);
    }

    [Fact]
    public void Game_complete_with_no_saved_keys_totals_the_bonus_alone()
    {
        // With no totalscore or grandtotal saved, PlayerPrefs.GetInt reads both as 0, so every
        // figure is the 1000 bonus alone.
        var complete = MakeComplete();
        Engine.Step();
        Assert.Equal((1000, 1000), (GameComplete.totalsum, PlayerPrefs.GetInt("grandtotal")));
        Assert.Equal(("1000", "1000"), (complete.finalscore.text, complete.total.text));
    }

    [Fact]
    public void Pause_home_sets_time_back_to_normal_before_the_menu_loads()
    {
        var pause = Make<Pause>();
        pause.pause_popup = Obj(active: false);
        Engine.Step();
        // Like missions, home must reset timeScale from the paused 0 to 1 before MainMenu loads.
        pause.pause();
        pause.home();
        Assert.Equal((1f, "MainMenu"), (Time.timeScale, Scene));
    }
}
