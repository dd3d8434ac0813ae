/*
 * Checks the main menu. Its first frame asks for a top banner ad. The privacy, more and rate
 * messages each write one OpenURL line, in that order. Play loads level 1 only once a full second
 * has passed.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class MainMenuTests : Scene
{
    [Fact]
    public void BannerAtStartAddressesOpenAndPlayGoesOnASecondLater()
    {
        GameObject menu = Make("main_menu");
        menu.AddComponent<main_menu>();
        Assert.Contains("ad: banner TopSmart", Output(() => Host.Frame()));

        string opened = Output(() =>
        {
            menu.SendMessage("privacy");
            menu.SendMessage("more");
            menu.SendMessage("rate");
        });
        // Trimming and splitting on newlines means each message must write exactly one line.
        Assert.Equal(new[]
        {
            "OpenURL http://calrolin.com/privacy-policy.html",
            "OpenURL https://play.google.com/store/apps/developer?id=CalroLin",
            "OpenURL https://play.google.com/store/apps/details?id=com.calrolin.chocolatecakeshopfactory",
        }, opened.Trim().Split('\n'));

        menu.SendMessage("play");
        Host.Run(0.9f);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(0.1f);
        Assert.Equal(1, Application.loadedLevel);
    }
}
