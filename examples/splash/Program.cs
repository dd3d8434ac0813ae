// Does the host's part for the game's first scene: makes the objects that splash_screen looks up,
// adds the script, runs frames until the intro asks for the next level, and prints what happened.
using System;
using StandIn;
using UnityEngine;

public static class Program
{
    static GameObject Make(string name, float x, float y, float scale)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector2(x, y);
        o.transform.localScale = new Vector2(scale, scale);
        return o;
    }

    public static void Main()
    {
        GameObject circle = Make("circle", -6f, 0f, 1f);
        circle.transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
        GameObject vector = Make("vector", 0f, 6f, 1f);
        GameObject studio = Make("studio", 0f, -6f, 1f);
        GameObject girl = Make("girl", -2f, 0f, 0f);
        GameObject boy = Make("boy", 2f, 0f, 0f);
        for (int i = 1; i <= 10; i++) Make("b" + i, 0f, 0f, 1f);
        Make("blink1", 0f, 0f, 0f);
        Make("blink2", 0f, 0f, 0f);
        string[] sounds = { "ball_sound", "text_sound", "character_sound", "bell_s" };
        foreach (string s in sounds) Make(s, 0f, 0f, 1f).AddComponent<AudioSource>();
        new GameObject("splash_screen").AddComponent<splash_screen>();

        while (Application.loadedLevel == 0 && Time.time < 20f)
        {
            Host.Frame();
            foreach (string s in sounds)
            {
                GameObject o = GameObject.Find(s);
                // The example stands in for the speaker: each sound ends as soon as it is heard.
                if (o != null && o.GetComponent<AudioSource>().isPlaying)
                {
                    Console.WriteLine("{0:F2} s: {1} plays", Time.time, s);
                    o.GetComponent<AudioSource>().Stop();
                }
            }
        }
        Console.WriteLine("circle ended at {0}, turned {1:F1} degrees", circle.transform.position, circle.transform.localRotation.eulerAngles.z);
        Console.WriteLine("vector ended at {0}", vector.transform.position);
        Console.WriteLine("studio ended at {0}", studio.transform.position);
        Console.WriteLine("girl and boy scaled to {0:F2} and {1:F2}", girl.transform.localScale.x, boy.transform.localScale.x);
        Console.WriteLine("{0:F2} s: level {1} asked for", Time.time, Application.loadedLevel);
    }
}
