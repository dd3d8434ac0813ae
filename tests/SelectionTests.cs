/*
 * Checks the flavour selection screen. Each btns message chooses one flavour by number in
 * GameManager, shows the first tick and starts the task effects. Numbers outside 1 to 5 change
 * nothing. Next asks for an interstitial ad and loads level 1 with the choice kept.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class SelectionTests : Scene
{
    [Fact]
    public void EachButtonChoosesOneFlavourAndNextGoesOn()
    {
        // Index 0 is left empty so that ticks[i] matches "tick" + i.
        Transform[] ticks = new Transform[6];
        for (int i = 1; i <= 5; i++) ticks[i] = Make("tick" + i).transform;
        ParticleSystem particles = Make("taskparticles", typeof(ParticleSystem), typeof(AudioSource)).GetComponent<ParticleSystem>();
        Make("task_s", typeof(AudioSource));
        GameObject next = Make("next");
        next.transform.position = new Vector2(9f, -3f);
        GameObject screen = Make("selection");
        screen.AddComponent<selection>();
        Host.Frame();

        GameManager chosen = GameManager.Instance;
        // 3 chooses apple. Choosing 1 afterwards picks strawberry and clears every other flag, so
        // only one flavour is ever set.
        screen.SendMessage("btns", 3);
        Host.Run(1f);
        Assert.True(chosen.apple);
        screen.SendMessage("btns", 1);
        Host.Run(1f);
        Assert.True(chosen.strawberry);
        Assert.False(chosen.vanilla || chosen.chocolate || chosen.apple || chosen.pineapple);
        Assert.Equal(1f, ticks[1].localScale.x, 3);
        for (int i = 2; i <= 5; i++) Assert.Equal(0f, ticks[i].localScale.x);
        Assert.True(particles.isPlaying);
        Assert.Equal(4.06f, next.transform.position.x, 3);

        // Stopping the particles first lets the check after 6 and 0 show that those presses
        // started nothing and changed no choice.
        particles.Stop();
        screen.SendMessage("btns", 6);
        screen.SendMessage("btns", 0);
        Host.Run(1f);
        Assert.True(chosen.strawberry && !chosen.apple);
        Assert.Equal(1f, ticks[1].localScale.x, 3);
        Assert.False(particles.isPlaying);

        Assert.Contains("ad: interstitial", Output(() => screen.SendMessage("next")));
        Assert.Equal(1, Application.loadedLevel);
        // The choice survives the level load because it lives in GameManager.Instance.
        Assert.True(GameManager.Instance.strawberry);
    }
}
