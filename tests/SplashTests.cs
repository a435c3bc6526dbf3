/*
 * Checks that the splash keeps the banner showing and loads MainMenu at 3.5 seconds, checking at
 * 3.4 to catch an early load.
 */
using UnityEngine;
using Xunit;

public class SplashTests : SceneTest
{
    [Fact]
    public void Splash_shows_the_banner_then_loads_the_main_menu_after_3_5_seconds()
    {
        Make<AdmobAddsCalling>();
        Make<Splash>();

        Engine.Run(3.4f);
        Assert.Equal("Test", Scene);
        Assert.True(AdmobAddsCalling.bannerView.IsShowing);
        Engine.Run(0.1f);
        Assert.Equal("MainMenu", Scene);
    }
}
