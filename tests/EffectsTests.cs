/*
 * Checks the idle effect components by running game time and reading their transforms or sprite
 * alpha. Swings samples a value every frame and compares its lowest and highest readings with
 * expected bounds. Turn maps a z angle to the range from -180 to 180. Further tests cover a
 * blinking sign that survives level loads and a background music player that keeps only its first
 * instance.
 */
using System;
using StandIn;
using UnityEngine;
using Xunit;

public class EffectsTests : Scene
{
    /// <summary>The value read frame by frame over that many seconds goes from low to high.</summary>
    private static void Swings(float low, float high, Func<float> read, float seconds, float tolerance = 0f)
    {
        float least = float.MaxValue, most = float.MinValue;
        for (int n = (int)Math.Round(seconds / Host.FrameLength); n > 0; n--)
        {
            Host.Frame();
            least = Math.Min(least, read());
            most = Math.Max(most, read());
        }
        Assert.Equal(low, least, tolerance);
        Assert.Equal(high, most, tolerance);
    }

    /// <summary>
    /// eulerAngles z lies in [0, 360), so a tilt of -5 reads as 355. Subtracting 360 above 180
    /// turns it back into -5.
    /// </summary>
    private static float Turn(Transform t)
    {
        float z = t.localRotation.eulerAngles.z;
        return z > 180f ? z - 360f : z;
    }

    [Fact]
    public void IdleEffectsMoveTurnAndScaleTheirObjectsOverGameTime()
    {
        Transform arrow = Make("arrow").transform, button = Make("button").transform, down = Make("down").transform;
        Transform bouncy = Make("bouncy").transform, blink = Make("blink").transform, cloud = Make("cloud").transform, drift = Make("drift").transform;
        Transform turned = Make("turned").transform;
        // This object starts at 90 degrees, which checks that bouncyEffect turns relative to the
        // starting angle (90 to 95) rather than from 0.
        turned.localRotation = Quaternion.Euler(0f, 0f, 90f);
        turned.gameObject.AddComponent<bouncyEffect>();
        down.position = new Vector2(1f, 2f);
        bouncy.position = new Vector2(0f, 1f);
        arrow.gameObject.AddComponent<ArrowEffect>();
        button.gameObject.AddComponent<ButtonEffect>();
        down.gameObject.AddComponent<DownArrowEffect>();
        bouncy.gameObject.AddComponent<bouncyEffect>();
        blink.gameObject.AddComponent<BlinkEffect>();
        drift.gameObject.AddComponent<CloudMovement>();
        CloudEffect slide = cloud.gameObject.AddComponent<CloudEffect>();
        // The cloud goes from (5, 1) to (-5, 2) in 2 s and then jumps back to the start. The
        // checks read x near -5 at 2 s, (5, 1, 0) one frame later, then the halfway point (0, 1.5)
        // after another second.
        slide.initialx = 5f;
        slide.initialy = 1f;
        slide.finalx = -5f;
        slide.finaly = 2f;
        slide.time = 2f;

        Host.Run(2f);
        Assert.Equal(-5f, cloud.position.x, 0.1f);
        Host.Frame();
        Assert.Equal(new Vector3(5f, 1f, 0f), cloud.position);
        Host.Run(1f);
        Assert.Equal(0f, cloud.position.x, 0.1f);
        Assert.Equal(1.5f, cloud.position.y, 0.1f);
        Host.Run(1f);
        Assert.Equal(new Vector3(5f, 1f, 0f), cloud.position);

        Swings(0.98f, 1f, () => arrow.localScale.x, 1f, 0.005f);
        Swings(-5f, 5f, () => Turn(button), 1f, 1f);
        Swings(1.8f, 2f, () => down.position.y, 1f, 0.02f);
        Assert.Equal(1f, down.position.x);
        Swings(1f, 1.2f, () => bouncy.position.y, 1f, 0.02f);
        Swings(0f, 5f, () => Turn(bouncy), 1f, 0.5f);
        Swings(90f, 95f, () => Turn(turned), 1f, 0.5f);
        Swings(0f, 1f, () => blink.localScale.x, 1f);

        // Runs until game time reaches 30.1 s. The drifting cloud is then at x = 12.78 and stays
        // there for five more seconds.
        Host.Run(30.1f - Time.time);
        Assert.Equal(12.78f, drift.position.x, 3);
        Host.Run(5f);
        Assert.Equal(12.78f, drift.position.x, 3);
    }

    [Fact]
    public void SignBlinksEveryCycleAndSurvivesLevelLoads()
    {
        // The sign makes every "blinks" sprite transparent by 0.35 s and opaque again by 1.05 s.
        // After a level load the same sign is still found and keeps blinking a newly made sprite.
        tk2dSprite sprite = Make("blinks", typeof(tk2dSprite)).GetComponent<tk2dSprite>();
        GameObject sign = Make("sign");
        sign.AddComponent<Dont_Destroy>();
        Host.Run(0.35f);
        Assert.Equal(0f, sprite.color.a);
        Host.Run(0.7f);
        Assert.Equal(1f, sprite.color.a);

        Application.LoadLevel(1);
        Assert.Same(sign, GameObject.Find("sign"));
        sprite = Make("blinks", typeof(tk2dSprite)).GetComponent<tk2dSprite>();
        Host.Run(0.3f);
        Assert.Equal(0f, sprite.color.a);
        Host.Run(0.7f);
        Assert.Equal(1f, sprite.color.a);
    }

    [Fact]
    public void FirstMusicPlayerIsKeptAndLaterCopiesGo()
    {
        GameObject music = Make("bgsound", typeof(AudioSource));
        BgSoundController first = music.AddComponent<BgSoundController>();
        Host.Frame();
        Assert.Same(first, BgSoundController.Instance);

        Application.LoadLevel(1);
        GameObject copy = Make("bgsound", typeof(AudioSource));
        copy.AddComponent<BgSoundController>();
        Host.Frame();
        // Unity's == reports a destroyed object as null, so this shows the second controller's
        // object was destroyed while the first one stays in Instance.
        Assert.True(copy == null);
        Assert.Same(first, BgSoundController.Instance);
        Assert.Same(music, GameObject.Find("bgsound"));
    }
}
