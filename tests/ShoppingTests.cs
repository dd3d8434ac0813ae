/*
 * Checks the shopping scene. Ten items are dragged, one at a time and in a fixed order, to the
 * trolley point. Each accepted drop hides the item, shows its matching copy and plays the ok
 * particles, and only then does the next item get its Drag. After the last drop the task effects
 * play and next and the trolley move. A second test covers a drop away from the trolley and the
 * Drag events.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class ShoppingTests : Scene
{
    /// <summary>
    /// The two arrays run in parallel: dropping items[i] must show copies[i].
    /// </summary>
    private static readonly string[] items = { "flour1", "milk", "sugars", "oils", "vanillas", "starw1", "candy3", "apple1", "bakingpowder", "eggs" };
    private static readonly string[] copies = { "f1", "m1", "su1", "o1", "v1", "s1", "c1", "a1", "bp1", "e1" };
    /// <summary>
    /// The drop target rct is placed on this point.
    /// </summary>
    private static readonly Vector3 trolley = new Vector3(-3f, -2f, 0f);

    private static GameObject Build()
    {
        for (int i = 0; i < items.Length; i++)
        {
            // Items stand in a row 0.8 apart at y = 2 so that each has its own start position.
            Make(items[i], typeof(SpriteRenderer)).transform.position = new Vector2(i * 0.8f, 2f);
            Make(copies[i]).transform.localScale = new Vector2(0f, 0f);
        }
        foreach (string name in new[] { "pick_s", "drop_s", "task_s" }) Make(name, typeof(AudioSource));
        Make("ok", typeof(ParticleSystem), typeof(AudioSource));
        Make("taskparticles", typeof(ParticleSystem), typeof(AudioSource));
        Make("rct", typeof(SpriteRenderer)).transform.position = trolley;
        Make("ind_items");
        Make("trali");
        Make("next").transform.position = new Vector2(9f, -3f);
        GameObject shop = Make("shoping");
        shop.AddComponent<shoping>();
        Host.Frame();
        return shop;
    }

    [Fact]
    public void EachItemGoesIntoTheTrolleyInTurnThenNext()
    {
        GameObject shop = Build();
        for (int i = 0; i < items.Length; i++)
        {
            GameObject item = GameObject.Find(items[i]);
            // The next item has no Drag yet, which shows the items are unlocked strictly one after
            // another.
            if (i + 1 < items.Length) Assert.Null(GameObject.Find(items[i + 1]).GetComponent<Drag>());
            DragTo(item, trolley);
            Assert.Equal(0f, item.transform.localScale.x);
            Assert.Equal(1f, GameObject.Find(copies[i]).transform.localScale.x);
            Assert.True(GameObject.Find("ok").GetComponent<ParticleSystem>().isPlaying);
            Assert.Null(item.GetComponent<Drag>());
        }
        // Four seconds after the last drop the task particles play, next is at x = 4.06 and trali
        // at -2.74.
        Host.Run(4f);
        Assert.True(GameObject.Find("taskparticles").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(4.06f, GameObject.Find("next").transform.position.x, 3);
        Assert.Equal(-2.74f, GameObject.Find("trali").transform.position.x, 3);

        Assert.Contains("ad: interstitial", Output(() => shop.SendMessage("next")));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void ReleaseOffTheTrolleySnapsBackAndRaisesTheEvents()
    {
        Build();
        GameObject flour = GameObject.Find("flour1");
        string raised = "";
        Drag drag = flour.GetComponent<Drag>();
        drag.ActionDownEvent += () => raised += "down ";
        drag.ActionMoveEvent += () => raised += "move ";
        drag.ActionUpEvent += () => raised += "up";
        // The position read after 0.3 s is where the flour must return after a drop away from the
        // trolley.
        Host.Run(0.3f);
        Vector3 picked = flour.transform.position;

        DragTo(flour, new Vector3(5f, 5f, 0f));
        // Events fire in order, once each. After the missed drop the copy stays hidden, milk stays
        // locked, flour keeps its Drag and drop_s plays.
        Assert.Equal("down move up", raised);
        Assert.Equal(picked.x, flour.transform.position.x, 3);
        Assert.Equal(picked.y, flour.transform.position.y, 3);
        Assert.Equal(0f, GameObject.Find("f1").transform.localScale.x);
        Assert.Null(GameObject.Find("milk").GetComponent<Drag>());
        Assert.NotNull(flour.GetComponent<Drag>());
        Assert.True(GameObject.Find("drop_s").GetComponent<AudioSource>().isPlaying);
    }
}
