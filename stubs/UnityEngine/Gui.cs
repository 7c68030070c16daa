// A plain stand-in for Unity's immediate-mode GUI (GUI, GUIStyle, GUIStyleState, GUISkin, GUIContent), written from
// the callers in src/Transporter. Nothing is drawn: GUI.Label records its text in GUI.LabelsDrawn (host hook), which
// Engine clears before each OnGUI pass.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        /// <summary>The label texts drawn in the last OnGUI pass, in order (host hook).</summary>
        public static readonly List<string> LabelsDrawn = new List<string>();

        public static Color backgroundColor { get; set; } = Color.white;

        public static GUISkin skin { get; } = new GUISkin();

        internal static void BeginFrame()
        {
            LabelsDrawn.Clear();
        }

        public static void Box(Rect position, GUIContent content)
        {
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            LabelsDrawn.Add(text);
        }
    }

    public sealed class GUISkin
    {
        public GUIStyle label { get; } = new GUIStyle();
    }

    public sealed class GUIContent
    {
        public static readonly GUIContent none = new GUIContent();
    }

    public sealed class GUIStyle
    {
        public GUIStyle()
        {
        }

        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
            fontStyle = other.fontStyle;
            richText = other.richText;
            alignment = other.alignment;
            normal.textColor = other.normal.textColor;
        }

        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public bool richText { get; set; }
        public TextAnchor alignment { get; set; }
        public GUIStyleState normal { get; } = new GUIStyleState();
    }

    public sealed class GUIStyleState
    {
        public Color textColor { get; set; }
    }

    public enum FontStyle
    {
        Bold = 1
    }

    public enum TextAnchor
    {
        MiddleRight = 5
    }
}
