using System;
using System.IO;
using StandIn;
using UnityEngine;
using Xunit;

// The stand-in world is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part that a scene file would do: a clean world for each test, and named objects
/// with the components the scripts read. A script that throws fails the test.
/// </summary>
public abstract class Scene : IDisposable
{
    protected Scene()
    {
        Host.Clear();
    }

    public void Dispose()
    {
        Assert.Empty(Host.Errors);
    }

    protected static GameObject Make(string name, params Type[] components)
    {
        GameObject o = new GameObject(name);
        foreach (Type t in components) o.AddComponent(t);
        return o;
    }

    /// <summary>
    /// The pointer presses the item, moves to a point and lets go, a frame apart. As in Unity, the
    /// mouse events reach only an item that has a collider.
    /// </summary>
    protected static void DragTo(GameObject item, Vector3 point)
    {
        Input.mousePosition = item.transform.position;
        Mouse(item, "OnMouseDown");
        Host.Frame();
        Input.mousePosition = point;
        Mouse(item, "OnMouseDrag");
        Host.Frame();
        Mouse(item, "OnMouseUp");
    }

    private static void Mouse(GameObject item, string message)
    {
        if (item.GetComponent<Collider2D>() != null) item.SendMessage(message);
    }

    /// <summary>What the action writes to standard output (addresses opened, ads asked for).</summary>
    protected static string Output(Action action)
    {
        TextWriter was = Console.Out;
        StringWriter text = new StringWriter();
        Console.SetOut(text);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(was);
        }
        return text.ToString();
    }
}
