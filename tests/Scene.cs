using System;
using StandIn;
using UnityEngine;
using Xunit;

// The stand-in world is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part that a scene file would do: a clean world for each test, and named objects
/// with the components the scripts read.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        Host.Clear();
    }

    protected static GameObject Make(string name, params Type[] components)
    {
        GameObject o = new GameObject(name);
        foreach (Type t in components) o.AddComponent(t);
        return o;
    }
}
