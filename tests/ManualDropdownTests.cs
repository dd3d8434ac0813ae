/*
 * Checks the drop-down menu. Build makes five disabled tk2dButtons and the background music, adds
 * manualdropdown and runs one frame. A "menu" message slides the buttons down with colliders and
 * switches them on, and a second one brings them back up. The button messages change the music
 * volume or load levels. Because a level load clears the world, Build is called again before each
 * navigation press.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class ManualDropdownTests : Scene
{
    /// <summary>
    /// The order sets each button's drop: the button at index i ends at y = -0.78 × (i + 1), so
    /// home sits at -0.78 and soundon at -3.9.
    /// </summary>
    private static readonly string[] buttons = { "home", "replay", "back", "soundoff", "soundon" };

    private static GameObject Build()
    {
        // Buttons start off; ButtonsAreUp expects them off again once the menu closes.
        foreach (string name in buttons) Make(name, typeof(tk2dButton)).GetComponent<tk2dButton>().enabled = false;
        Make("bgsound", typeof(AudioSource));
        GameObject menu = Make("menu");
        menu.AddComponent<manualdropdown>();
        Host.Frame();
        return menu;
    }

    /// <summary>Every button is back up, with no collider, and switched off.</summary>
    private static void ButtonsAreUp()
    {
        foreach (string name in buttons)
        {
            GameObject button = GameObject.Find(name);
            Assert.Equal(0f, button.transform.localPosition.y, 3);
            Assert.Null(button.GetComponent<BoxCollider>());
            Assert.False(button.GetComponent<tk2dButton>().enabled);
        }
    }

    [Fact]
    public void MenuSlidesButtonsDownAndBackAndEachButtonWorks()
    {
        GameObject menu = Build();
        menu.SendMessage("menu");
        // At 0.4 s home still has no collider. By 0.6 s each button is in place, has a BoxCollider
        // and is enabled.
        Host.Run(0.4f);
        Assert.Null(GameObject.Find("home").GetComponent<BoxCollider>());
        Host.Run(0.2f);
        for (int i = 0; i < buttons.Length; i++)
        {
            GameObject button = GameObject.Find(buttons[i]);
            Assert.Equal(-0.78f * (i + 1), button.transform.localPosition.y, 3);
            Assert.NotNull(button.GetComponent<BoxCollider>());
            Assert.True(button.GetComponent<tk2dButton>().enabled);
        }

        menu.SendMessage("menu");
        Host.Run(0.2f);
        ButtonsAreUp();

        // soundoff sets the music volume to 0 and soundon sets it to 0.3.
        AudioSource music = GameObject.Find("bgsound").GetComponent<AudioSource>();
        menu.SendMessage("soundoff");
        Assert.Equal(0f, music.volume);
        menu.SendMessage("soundon");
        Assert.Equal(0.3f, music.volume);

        // From level 4, back and replay both load level 3, and home asks for a video ad and loads
        // level 1.
        Application.LoadLevel(4);
        Build().SendMessage("back");
        Assert.Equal(3, Application.loadedLevel);
        Build().SendMessage("replay");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Contains("ad: video", Output(() => Build().SendMessage("home")));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void SecondTapDuringTheSlideDownLeavesTheButtonsOff()
    {
        GameObject menu = Build();
        menu.SendMessage("menu");
        Host.Run(0.2f);
        menu.SendMessage("menu");
        Host.Run(0.6f);
        ButtonsAreUp();
    }
}
