/*
 * Drives the decoration scene for each flavour. Build sets exactly one GameManager flavour flag,
 * makes the objects the decoration script looks up at zero scale or inactive, wires its pieces,
 * cakes and scroll contents, and runs one frame. Steps sends numbered step messages to a flavour's
 * handler and then waits one second. Finished reads whether the task particles play. Tests check
 * which objects the chosen flavour shows, how the steps toggle, and where home and replay lead.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DecorationTests : Scene
{
    private GameObject screen;
    private decoration script;

    /// <summary>The decoration scene with one flavour chosen, started.</summary>
    private void Build(string flavour)
    {
        // Exactly one flag is true, so the script sees a single chosen flavour.
        GameManager.Instance.strawberry = flavour == "strawberry";
        GameManager.Instance.vanilla = flavour == "vanilla";
        GameManager.Instance.chocolate = flavour == "chocolate";
        GameManager.Instance.apple = flavour == "apple";
        GameManager.Instance.pineapple = flavour == "pineapple";
        foreach (string name in new[] { "sound1", "sound2", "sound3", "sound4", "sound5", "task_s" }) Make(name, typeof(AudioSource));
        foreach (string name in new[] { "cream1", "cream2", "cream4", "cream5" }) Make(name, typeof(Button));
        // Everything starts at scale zero, so a scale of 1 afterwards shows that a step revealed
        // it.
        foreach (string name in new[] { "stand1", "stand2", "stand3", "stand4", "stand5", "tick1", "tick2", "tick3", "tick4", "tick5",
                                        "creams", "d1", "d2", "deco", "deco1", "cream_deco", "spunch", "homes", "replays" })
            Make(name).transform.localScale = new Vector2(0f, 0f);
        Make("taskparticles", typeof(ParticleSystem), typeof(AudioSource));
        Make("main_scroll", typeof(ScrollRect));
        screen = Make("decoration");
        script = screen.AddComponent<decoration>();
        // Pieces and cakes start inactive. Find returns only active objects, so the first test's
        // checks show that only the chosen flavour was switched on.
        script.strawberry = Hidden("strawberry_pieces");
        script.chcolate = Hidden("chocolate_pieces");
        script.vanilla = Hidden("vanilla_pieces");
        script.pineapple = Hidden("pineapple_pieces");
        script.apple = Hidden("apple_pieces");
        script.strawberry_cake = Hidden("strawberry_cake");
        script.chocolate_cake = Hidden("chocolate_cake");
        script.vanilla_cake = Hidden("vanilla_cake");
        script.pineapple_cake = Hidden("pineapple_cake");
        script.apple_cake = Hidden("apple_cake");
        // One scroll content per flavour. Choosing vanilla must make vc the main_scroll content.
        script.sc = Make("sc", typeof(RectTransform)).GetComponent<RectTransform>();
        script.cc = Make("cc", typeof(RectTransform)).GetComponent<RectTransform>();
        script.vc = Make("vc", typeof(RectTransform)).GetComponent<RectTransform>();
        script.pc = Make("pc", typeof(RectTransform)).GetComponent<RectTransform>();
        script.ac = Make("ac", typeof(RectTransform)).GetComponent<RectTransform>();
        Host.Frame();
    }

    private static GameObject Hidden(string name)
    {
        GameObject o = Make(name);
        o.SetActive(false);
        return o;
    }

    /// <summary>
    /// Every step number goes to the same handler as its argument, in the order given, and a single
    /// one-second wait follows the whole batch.
    /// </summary>
    private void Steps(string handler, params int[] steps)
    {
        foreach (int step in steps) screen.SendMessage(handler, step);
        Host.Run(1f);
    }

    private static bool Finished
    {
        get { return GameObject.Find("taskparticles").GetComponent<ParticleSystem>().isPlaying; }
    }

    [Fact]
    public void ChosenFlavourIsDecoratedToTheFinishThenHomeOrReplay()
    {
        Build("vanilla");
        Assert.NotNull(GameObject.Find("vanilla_pieces"));
        Assert.NotNull(GameObject.Find("vanilla_cake"));
        Assert.Null(GameObject.Find("strawberry_pieces") ?? GameObject.Find("apple_cake") ?? GameObject.Find("chocolate_pieces"));
        Assert.Same(script.vc, GameObject.Find("main_scroll").GetComponent<ScrollRect>().content);

        // All five vanilla steps light every tick, show stand3, lock cream1 and finish, and the
        // home and replays buttons slide to x = 2.42 and 4.07.
        Steps("vanilla_fun", 1, 2, 3, 4, 5);
        for (int i = 1; i <= 5; i++) Assert.Equal(1f, GameObject.Find("tick" + i).transform.localScale.x, 3);
        Assert.Equal(1f, GameObject.Find("stand3").transform.localScale.x);
        Assert.False(GameObject.Find("cream1").GetComponent<Button>().interactable);
        Assert.True(Finished);
        Assert.Equal(2.42f, GameObject.Find("homes").transform.position.x, 3);
        Assert.Equal(4.07f, GameObject.Find("replays").transform.position.x, 3);

        // Replay asks for a video ad and loads level 2. The scene is then rebuilt, because objects
        // not kept across a load are gone, and home asks for a video ad and loads level 1.
        Assert.Contains("ad: video", Output(() => screen.SendMessage("replay")));
        Assert.Equal(2, Application.loadedLevel);
        Build("vanilla");
        Assert.Contains("ad: video", Output(() => screen.SendMessage("home")));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void StandStepTogglesOnEachPress()
    {
        Build("strawberry");
        // The handler name is spelled as the script has it. Step 1 toggles: the first press shows
        // stand1 and tick3, and the second press hides both.
        Steps("strawbeery_fun", 1);
        Assert.Equal(1f, GameObject.Find("stand1").transform.localScale.x);
        Assert.Equal(1f, GameObject.Find("tick3").transform.localScale.x);
        Steps("strawbeery_fun", 1);
        Assert.Equal(0f, GameObject.Find("stand1").transform.localScale.x);
        Assert.Equal(0f, GameObject.Find("tick3").transform.localScale.x);
    }

    [Fact]
    public void AppleFinishesAfterFourStepsOthersNeedAllFive()
    {
        Build("apple");
        // Apple is finished after four steps, while pineapple still is not after four and needs
        // the fifth.
        Steps("apple_fun", 1, 2, 3);
        Assert.False(Finished);
        Steps("apple_fun", 4);
        Assert.True(Finished);

        // The world is cleared by hand because a second scene is built within the same test.
        Host.Clear();
        Build("pineapple");
        Steps("pineapple_fun", 1, 2, 3, 4);
        Assert.False(Finished);
        Steps("pineapple_fun", 5);
        Assert.True(Finished);
    }
}
