/*
 * Drives the baking scene through a full bake. Build creates every named object the making script
 * looks for, fills in its flavour groups, layers and sprites, and runs one frame so the script's
 * setup runs. The tests then drag ingredients onto fixed points and send the Mirror and btn
 * messages. Host.Run advances game time between steps so timed stages can finish. The kitchen and
 * script fields are set by Build and shared by both tests, and the chosen flavour comes from
 * GameManager.Instance.chocolate.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class BakingTests : Scene
{
    /// <summary>
    /// The order matters: index 0 to 4 is wired to vanillas, apples, pineapples, strawberrys and
    /// chocolates, and the layers go to v_layer, a_layer, p_layer, s_layer and c_layer in the same
    /// order.
    /// </summary>
    private static readonly string[] flavours = { "vanilla", "apple", "pineapple", "strawberry", "chocolate" };
    /// <summary>
    /// Drop targets for the drags: rct, rct1 and rct2 are placed on these points. The test drops
    /// big_bowl on sink, cake_tray on oven and every other ingredient on bowl.
    /// </summary>
    private static readonly Vector3 bowl = new Vector3(0f, -1f, 0f), sink = new Vector3(-3f, 1f, 0f), oven = new Vector3(3f, -2f, 0f);
    private GameObject kitchen;
    private making script;

    /// <summary>The baking scene with chocolate chosen; each flavour's bottle is named "vanilla".</summary>
    private void Build()
    {
        GameManager.Instance.chocolate = true;
        foreach (string name in new[] { "ind_oil", "ind_bowl", "ind_egg", "ind_sugar", "ind_plate", "ind_flavour", "ind_mixer", "ind_big",
                                        "ind_mirror", "ind_btn1", "ind_cake", "big_frnt", "tray_frnt", "bowl", "oil", "sugar", "plate", "mixer",
                                        "big_bowl", "cake_tray", "flour", "flour_layer", "oil_layer", "sugar_layer", "egg_layer1", "egg_layer2",
                                        "egg_layer3", "side_bowl", "b1", "b2", "b3", "mixture", "oven", "backs", "next" })
            Make(name, typeof(SpriteRenderer));
        // The eggs also get an Animator because the script works with one on them.
        foreach (string name in new[] { "egg1", "egg2", "egg3" }) Make(name, typeof(SpriteRenderer), typeof(Animator));
        foreach (string name in new[] { "egg_s", "put_s", "blend_s", "oven_s", "pick_s", "drop_s", "task_s" }) Make(name, typeof(AudioSource));
        foreach (string name in new[] { "flour_p", "oil_p", "sugar_p", "vanilla_p", "blend_p", "v_p", "c_p", "a_p", "p_p", "s_p", "taskparticles" })
            Make(name, typeof(ParticleSystem), typeof(AudioSource));
        // Mirror and btn start switched off. Press asserts that a button is enabled, so the scene
        // itself must switch a button on before a press of it is accepted.
        foreach (string name in new[] { "Mirror", "btn" }) Make(name, typeof(SpriteRenderer), typeof(tk2dButton)).GetComponent<tk2dButton>().enabled = false;
        Make("rct", typeof(SpriteRenderer)).transform.position = bowl;
        Make("rct1", typeof(SpriteRenderer)).transform.position = sink;
        Make("rct2", typeof(SpriteRenderer)).transform.position = oven;
        kitchen = Make("making");
        script = kitchen.AddComponent<making>();
        GameObject[] groups = new GameObject[5], layers = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // The mixtures start fully transparent (alpha 0), so any later change in their colour
            // comes from the scene.
            Make(flavours[i] + "_mixture", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
            Make(flavours[i] + "_layer", typeof(SpriteRenderer));
            groups[i] = Make(flavours[i] + "s");
            // Every group gets a child named "vanilla". The test expects only the chocolates group
            // to be found afterwards, so the "vanilla" it drags is the chocolate one.
            Make("vanilla", typeof(SpriteRenderer)).transform.parent = groups[i].transform;
            // All five layers share the name "v_layer". The test expects Find to return c_layer,
            // which means the other four must no longer be active.
            layers[i] = Make("v_layer", typeof(SpriteRenderer));
        }
        script.vanillas = groups[0];
        script.apples = groups[1];
        script.pineapples = groups[2];
        script.strawberrys = groups[3];
        script.chocolates = groups[4];
        script.v_layer = layers[0];
        script.a_layer = layers[1];
        script.p_layer = layers[2];
        script.s_layer = layers[3];
        script.c_layer = layers[4];
        // Each flavour gets its own Sprite instance so that Assert.Same can tell the chocolate
        // sprite apart from the rest.
        script.v = new Sprite();
        script.a = new Sprite();
        script.p = new Sprite();
        script.s = new Sprite();
        script.c = new Sprite();
        Host.Frame();
    }

    /// <summary>
    /// Checks that the named button is enabled, then sends a message with the button's name to the
    /// kitchen's script, so the button name doubles as the handler name.
    /// </summary>
    private void Press(string button)
    {
        Assert.True(GameObject.Find(button).GetComponent<tk2dButton>().enabled);
        kitchen.SendMessage(button);
    }

    [Fact]
    public void ChosenFlavourIsMixedBakedAndNextGoesOn()
    {
        Build();
        Assert.NotNull(GameObject.Find("chocolates"));
        Assert.Null(GameObject.Find("vanillas") ?? GameObject.Find("apples") ?? GameObject.Find("pineapples") ?? GameObject.Find("strawberrys"));
        Assert.Same(script.c_layer, GameObject.Find("v_layer"));

        // Each ingredient must be draggable before it is dropped and must lose its Drag after the
        // drop. Ten seconds follow each drop so the step's animation can end before the next drag.
        foreach (string item in new[] { "bowl", "oil", "egg3", "egg2", "egg1", "sugar", "plate", "vanilla", "mixer", "big_bowl" })
        {
            GameObject dragged = GameObject.Find(item);
            Assert.NotNull(dragged.GetComponent<Drag>());
            DragTo(dragged, item == "big_bowl" ? sink : bowl);
            Assert.Null(dragged.GetComponent<Drag>());
            Host.Run(10f);
        }
        // Once all ten drops are done, the chocolate layer has grown to full width and the mixture
        // object is gone.
        Assert.Equal(1f, GameObject.Find("chocolate_layer").transform.localScale.x, 3);
        Assert.Null(GameObject.Find("mixture"));

        // First Mirror press, then the tray goes into the oven, then a second Mirror press and the
        // btn press. After 5.2 s the chocolate layer shows sprite c.
        Press("Mirror");
        DragTo(GameObject.Find("cake_tray"), oven);
        Host.Run(1f);
        Press("Mirror");
        Host.Run(1f);
        Press("btn");
        Host.Run(5.2f);
        Assert.Same(script.c, GameObject.Find("chocolate_layer").GetComponent<SpriteRenderer>().sprite);
        Host.Run(5f);
        // The last Mirror press ends the bake. After five more seconds the task particles play and
        // next has slid to x = 4.06.
        Press("Mirror");
        Host.Run(5f);
        Assert.True(GameObject.Find("taskparticles").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(4.06f, GameObject.Find("next").transform.position.x, 3);

        // Output captures standard output: next asks for an interstitial ad and loads level 1.
        Assert.Contains("ad: interstitial", Output(() => kitchen.SendMessage("next")));
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MirrorPressesMoveThroughTheirStagesInOrder()
    {
        Build();
        kitchen.SendMessage("Mirror");
        Assert.NotNull(GameObject.Find("cake_tray").GetComponent<Drag>());
        Assert.False(GameObject.Find("btn").GetComponent<tk2dButton>().enabled);
        kitchen.SendMessage("Mirror");
        Assert.True(GameObject.Find("btn").GetComponent<tk2dButton>().enabled);
        Host.Run(2f);
        Assert.False(GameObject.Find("taskparticles").GetComponent<ParticleSystem>().isPlaying);
        kitchen.SendMessage("Mirror");
        kitchen.SendMessage("Mirror");
        Host.Run(2f);
        Assert.True(GameObject.Find("taskparticles").GetComponent<ParticleSystem>().isPlaying);
        Assert.Equal(0f, GameObject.Find("rct2").transform.localScale.x);
    }
}
