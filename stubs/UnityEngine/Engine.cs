// Stand-in for the Unity engine's player loop, which is not on these machines: it loads a scene
// from Scenes.cs, runs Awake, Start, Update, Invoke, coroutines and OnGUI frame by frame on
// simulated time, and feeds the host's taps and drags to Input. The host's part (the example, the
// tests) drives it. Not Unity's own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Simulated seconds a frame.</summary>
        public const float step = 0.05f;
        public static double time;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> log = new List<string>();
        /// <summary>The GUI labels drawn in the last frame.</summary>
        public static readonly List<string> labels = new List<string>();
        static readonly List<(double due, MonoBehaviour script, string method, IEnumerator routine)> waiting =
            new List<(double, MonoBehaviour, string, IEnumerator)>();
        static string requested;

        public static void Write(string line)
        {
            log.Add(line);
            Console.WriteLine(line);
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        static void Send(MonoBehaviour script, string message, params object[] args) =>
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);

        /// <summary>Builds the scene (names compared without case) and wakes its scripts; static fields live on.</summary>
        public static void Load(string scene)
        {
            objects.Clear();
            waiting.Clear();
            labels.Clear();
            requested = null;
            Camera.main = new Camera();
            Scenes.table[scene]();
            Write("Scene " + scene);
            foreach (var script in Scripts()) Send(script, "Awake");
        }

        /// <summary>A scene that the table has is loaded at the end of this frame.</summary>
        internal static void Request(string scene)
        {
            if (Scenes.table.ContainsKey(scene)) requested = scene;
        }

        internal static void Invoke(MonoBehaviour script, string method, float delay) => waiting.Add((time + delay, script, method, null));

        /// <summary>Runs a coroutine to its next yield; a WaitForSeconds puts off the rest.</summary>
        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0), null, null, routine));
        }

        public static void Frame()
        {
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (var script in Scripts()) Send(script, "Update");
            time += step;
            foreach (var w in waiting.Where(w => w.due <= time + 1e-6).OrderBy(w => w.due).ToList())
            {
                waiting.Remove(w);
                if (w.routine != null) Run(w.routine); else Send(w.script, w.method);
            }
            labels.Clear();
            foreach (var script in Scripts()) Send(script, "OnGUI");
            Input.down = Input.up = false;
            if (requested != null) Load(requested);
        }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++) Frame();
        }

        /// <summary>A frame with the button down, then a frame with it up.</summary>
        public static void Tap(Vector3 at) => Drag(at, at, 0);

        /// <summary>Holds the button down and moves it from one point to the other over some frames.</summary>
        public static void Drag(Vector3 from, Vector3 to, int moves = 4)
        {
            Input.mousePosition = from;
            Input.down = Input.held = true;
            Frame();
            for (int i = 1; i <= moves; i++)
            {
                Input.mousePosition = from + (to - from) * ((float)i / moves);
                Frame();
            }
            Input.held = false;
            Input.up = true;
            Frame();
        }

        /// <summary>The screen point of a named object: the centre of a GUI texture, else where the camera sees it.</summary>
        public static Vector3 PointOf(string name)
        {
            var o = GameObject.Find(name);
            if (o.guiTexture == null) return Camera.main.WorldToScreenPoint(o.transform.position);
            var rect = o.guiTexture.GetScreenRect();
            return new Vector3(rect.x + rect.width / 2, rect.y + rect.height / 2, 0);
        }

        public static void Pause(bool paused)
        {
            foreach (var script in Scripts()) Send(script, "OnApplicationPause", paused);
        }
    }
}
