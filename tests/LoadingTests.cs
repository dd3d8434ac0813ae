/*
 * Checks the loading screen. Three dots show one by one and then clear together, and level 1 is
 * loaded between 7.9 s and 8.1 s of game time, but not before.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class LoadingTests : Scene
{
    [Fact]
    public void DotsCycleAndTheNextLevelComesAfterEightSeconds()
    {
        Transform[] dots = new Transform[4];
        for (int i = 1; i <= 3; i++)
        {
            dots[i] = Make("dot" + i).transform;
            dots[i].localScale = new Vector2(0f, 0f);
        }
        Make("loading").AddComponent<loading>();

        // Each string joins the x scales of dots 1 to 3, read at cumulative times 0.3, 0.8, 1.3,
        // 1.7 and 1.8 s.
        string[] expected = { "100", "110", "111", "000", "100" };
        float[] steps = { 0.3f, 0.5f, 0.5f, 0.4f, 0.1f };
        for (int s = 0; s < steps.Length; s++)
        {
            Host.Run(steps[s]);
            Assert.Equal(expected[s], "" + dots[1].localScale.x + dots[2].localScale.x + dots[3].localScale.x);
        }
        // Brings total time to 7.9 s, where level 0 must still be loaded.
        Host.Run(7.9f - 1.8f);
        Assert.Equal(0, Application.loadedLevel);
        Host.Run(0.2f);
        Assert.Equal(1, Application.loadedLevel);
    }
}
