/*
 * Checks the intro timetable against game time. The ball sound starts between 0.2 s and 0.3 s. By
 * 3.6 s the text, character and bell sounds play and blink1 shows. By 6.4 s the circle, title,
 * studio and characters are in their end poses while level 0 is still loaded. Over the next 0.4 s
 * each of the ten b objects blinks. Level 1 is loaded by 8.4 s.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class SplashScreenTests : Scene
{
    [Fact]
    public void IntroPlaysItsTimetableAndAsksForTheNextLevel()
    {
        GameObject circle = Make("circle");
        // The circle starts off-centre and turned 120 degrees, so ending at the origin with no
        // turn shows that both its move and its turn ran.
        circle.transform.position = new Vector2(-6f, 3f);
        circle.transform.localRotation = Quaternion.Euler(0f, 0f, 120f);
        GameObject vector = Make("vector");
        GameObject studio = Make("studio");
        GameObject girl = Make("girl");
        GameObject boy = Make("boy");
        girl.transform.localScale = boy.transform.localScale = new Vector2(0f, 0f);
        GameObject[] b = new GameObject[11];
        // Index 0 stays empty so that b[i] matches "b" + i.
        for (int i = 1; i <= 10; i++) b[i] = Make("b" + i);
        GameObject blink1 = Make("blink1"), blink2 = Make("blink2");
        AudioSource ball = Make("ball_sound", typeof(AudioSource)).GetComponent<AudioSource>();
        AudioSource text = Make("text_sound", typeof(AudioSource)).GetComponent<AudioSource>();
        AudioSource character = Make("character_sound", typeof(AudioSource)).GetComponent<AudioSource>();
        AudioSource bell = Make("bell_s", typeof(AudioSource)).GetComponent<AudioSource>();
        Make("splash").AddComponent<splash_screen>();

        Host.Run(0.2f);
        Assert.False(ball.isPlaying);
        Host.Run(0.1f);
        Assert.True(ball.isPlaying);
        Assert.False(text.isPlaying);
        Host.Run(3.3f);
        Assert.True(text.isPlaying && character.isPlaying && bell.isPlaying);
        Assert.Equal(1f, blink1.transform.localScale.x);
        Host.Run(2.8f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(0f, circle.transform.position.x, 3);
        Assert.Equal(0f, circle.transform.position.y, 3);
        Assert.Equal(0f, circle.transform.localRotation.eulerAngles.z, 3);
        Assert.Equal(1.86f, vector.transform.position.y, 3);
        Assert.Equal(-1.91f, studio.transform.position.y, 3);
        Assert.Equal(1f, girl.transform.localScale.x, 3);
        Assert.Equal(1f, boy.transform.localScale.y, 3);
        Assert.Equal(0f, blink1.transform.localScale.x);
        Assert.Equal(0f, blink2.transform.localScale.x);
        bool[] hidden = new bool[11], shown = new bool[11];
        // Eight runs of 0.05 s each. Every b object must have a BlinkEffect and must have been
        // seen at both scale 0 and scale 1.
        for (int frame = 0; frame < 8; frame++)
        {
            Host.Run(0.05f);
            for (int i = 1; i <= 10; i++)
            {
                hidden[i] |= b[i].transform.localScale.x == 0f;
                shown[i] |= b[i].transform.localScale.x == 1f;
            }
        }
        for (int i = 1; i <= 10; i++) Assert.True(b[i].GetComponent<BlinkEffect>() != null && hidden[i] && shown[i]);

        Host.Run(1.6f);
        Assert.Equal(1, Application.loadedLevel);
    }
}
