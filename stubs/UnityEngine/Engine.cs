// Unity engine stand-in, its player loop: plays the scene a frame at a time.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();
        internal static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour target, string method, float due)>();
        internal static bool inFrame;

        // One frame of 0.02 s of scaled time, in the engine's order: Start, FixedUpdate, Update, Invokes, OnGUI.
        public static void Frame()
        {
            inFrame = true;
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject go in scene.ToArray())
                foreach (Component component in go.components)
                    if (component is MonoBehaviour) scripts.Add((MonoBehaviour)component);
            // Awake, OnEnable and LateUpdate are never sent by this stub, unlike Unity.
            foreach (MonoBehaviour script in scripts)
                if (!script.started && Running(script))
                {
                    script.started = true;
                    Send(script, "Start");
                }
            // FixedUpdate runs once each frame here, even at timeScale 0, while Unity skips it
            // when time is stopped.
            Send(scripts, "FixedUpdate");
            Send(scripts, "Update");
            foreach (var call in invokes.FindAll(i => i.due <= Time.time))
            {
                invokes.Remove(call);
                if (call.target) Send(call.target, call.method);
            }
            GUI.drawn.Clear();
            // OnGUI runs once a frame here; Unity calls it once per GUI event.
            Send(scripts, "OnGUI");
            GUI.presses.Clear();
            inFrame = false;
            if (Application.pending != null) Application.LoadLevel(Application.pending);
        }

        private static bool Running(MonoBehaviour script)
        {
            return script && script.enabled && script.gameObject.active && scene.Contains(script.gameObject);
        }

        private static void Send(List<MonoBehaviour> scripts, string message)
        {
            foreach (MonoBehaviour script in scripts)
                if (script.started && Running(script)) Send(script, message);
        }

        // Messages are found by name, as the engine does; an exception is logged and the frame goes on.
        private static void Send(MonoBehaviour script, string message)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
            try
            {
                if (method != null) method.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
