// Stand-in for the part of the Unity host that runs scripts: the frame loop on game time. A test or
// the example does the rest of the host's part: it makes the named objects, runs frames, and
// presses buttons with GameObject.SendMessage.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace StandIn
{
    public static class Host
    {
        public const float FrameLength = 1f / 60f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int frame;

        /// <summary>Exceptions thrown by scripts; as in Unity, each is logged and play goes on.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Runs game time forward by that many seconds, in frames of FrameLength.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameLength); n > 0; n--) Frame();
        }

        /// <summary>
        /// One frame: Start for scripts that have not started, Update, then coroutines, invokes and
        /// the end-of-frame destroys. Scripts on inactive objects are skipped.
        /// </summary>
        public static void Frame()
        {
            frame++;
            Time.time = frame * FrameLength;
            Time.deltaTime = FrameLength;
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject o in objects)
                if (o.active)
                    foreach (Component c in o.components)
                        if (c is MonoBehaviour script) scripts.Add(script);
            foreach (MonoBehaviour s in scripts)
                if (Live(s) && s.enabled && !s.started)
                {
                    s.started = true;
                    s.Call("Start", null);
                }
            foreach (MonoBehaviour s in scripts)
                if (Live(s) && s.enabled && s.started) s.Call("Update", null);
            foreach (MonoBehaviour s in scripts)
                if (Live(s)) s.Tick();
            foreach (GameObject o in objects.ToArray())
            {
                if (o.pendingDestroy) DestroyNow(o);
                foreach (Component c in o.components) c.destroyed |= c.pendingDestroy;
                o.components.RemoveAll(c => c.destroyed);
            }
        }

        private static bool Live(MonoBehaviour s)
        {
            return !s.pendingDestroy && !s.destroyed && !s.gameObject.destroyed && !s.gameObject.pendingDestroy && s.gameObject.active;
        }

        private static void DestroyNow(GameObject o)
        {
            o.destroyed = true;
            foreach (Component c in o.components) c.destroyed = true;
            objects.Remove(o);
            foreach (GameObject child in objects.ToArray())
                if (ReferenceEquals(child.transform.parent?.gameObject, o)) DestroyNow(child);
        }

        private static bool Kept(GameObject o)
        {
            return o.kept || (!(o.transform.parent is null) && Kept(o.transform.parent.gameObject));
        }

        /// <summary>A level load: every object not kept by DontDestroyOnLoad goes.</summary>
        internal static void Unload()
        {
            foreach (GameObject o in objects.ToArray())
                if (!o.destroyed && !Kept(o)) DestroyNow(o);
        }

        /// <summary>Clears the whole world, game time, loadedLevel and the input, between tests.</summary>
        public static void Clear()
        {
            foreach (GameObject o in objects.ToArray()) DestroyNow(o);
            frame = 0;
            Time.time = 0f;
            Application.loadedLevel = 0;
            Input.mousePosition = new Vector3(0f, 0f, 0f);
            Errors.Clear();
        }

        internal static void Report(Exception e)
        {
            Errors.Add(e);
            Console.Error.WriteLine(e);
        }
    }
}
