// Stand-in of the Unity engine (not Unity's code): the immediate-mode GUI. Nothing is rendered; a repaint
// pass records each draw as one line of the frame's screen, and a click pass lets the first button that
// holds the click return true.
namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;
    }

    public enum ScaleMode
    {
        StretchToFill
    }

    public class Event
    {
        // GUI pixels, origin at the top left.
        public Vector2 mousePosition;

        public static Event current
        {
            get { return new Event { mousePosition = Engine.mouse }; }
        }
    }

    public static class GUI
    {
        public static GUISkin skin;

        public static void DrawTexture(Rect position, Texture image)
        {
            Engine.Draw("texture " + Name(image) + " " + position);
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
        {
            DrawTexture(position, image);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Engine.Draw("label \"" + text.Replace("\n", "\\n") + "\" " + style.name + " " + position);
        }

        public static bool Button(Rect position, string text)
        {
            return Button(position, text, new GUIStyle { name = "button" });
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Engine.Button(position, "button " + style.name + (text.Length > 0 ? " \"" + text + "\"" : "") + " " + position);
        }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Engine.Button(position, "button " + style.name + " " + Name(image) + " " + position);
        }

        static string Name(Texture image)
        {
            return image == null ? "(none)" : image.name;
        }
    }
}
