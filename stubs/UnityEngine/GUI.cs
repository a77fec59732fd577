// Unity engine stand-in: the immediate-mode GUI. Nothing is drawn on a screen;
// each text of a GUI pass is kept with its place, and button presses are queued with Press.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static GUISkin skin;
        public static List<(string text, Rect rect)> drawn = new List<(string text, Rect rect)>();
        internal static List<string> presses = new List<string>();
        private static Vector2 scroll;

        // The next GUI pass's button with this text (a texture button: the texture's name) returns true.
        public static void Press(string text) { presses.Add(text); }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            func(id);
            return clientRect;
        }

        public static void Label(Rect position, string text)
        {
            drawn.Add((text, new Rect(position.x - scroll.x, position.y - scroll.y, position.width, position.height)));
        }

        public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }

        public static bool Button(Rect position, string text)
        {
            Label(position, text);
            return presses.Remove(text);
        }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Button(position, image == null ? null : image.name);
        }

        public static bool Button(Rect position, GUIContent content) { return Button(position, content.text); }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            scroll = scrollPosition;
            return scrollPosition;
        }

        public static void EndScrollView() { scroll = Vector2.zero; }
    }
}
