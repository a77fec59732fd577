// Unity engine stand-in: the base of the game's scripts.
using System;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Runs the method after that many seconds of scaled time, so never while the game is paused.
        public void Invoke(string methodName, float time) { Engine.invokes.Add((this, methodName, Time.time + time)); }

        public static void print(object message) { Console.WriteLine(message); }
    }
}
