// Stand-in for the Unity engine (not the engine itself): the immediate-mode GUI. Nothing is drawn:
// each Label, Button, Box and TextField call adds one entry, "Kind text", to this frame's screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUISkin
	{
	}

	public enum FontStyle
	{
		Bold = 1,
		BoldAndItalic = 3
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUILayoutOption
	{
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 800;
	}

	public static class GUI
	{
		static List<string> drawing = new List<string>();
		static int clicked = -1;
		static string typed;

		public static GUISkin skin { get; set; }

		// The last finished frame's entries.
		public static List<string> screen { get; private set; } = new List<string>();

		// Entry index of the last screen is clicked in the next frame.
		public static void Click(int index)
		{
			clicked = index;
		}

		// The text field takes text in the next frame.
		public static void Type(string text)
		{
			typed = text;
		}

		internal static void BeginFrame()
		{
			drawing = new List<string>();
		}

		internal static void EndFrame()
		{
			screen = drawing;
			clicked = -1;
			typed = null;
		}

		internal static bool Add(string kind, string text)
		{
			drawing.Add(kind + " " + text);
			return clicked == drawing.Count - 1;
		}

		public static void Label(Rect position, string text)
		{
			Add("Label", text);
		}

		public static void Label(Rect position, Texture image)
		{
			Add("Label", "(texture)");
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Add("Label", text);
		}

		public static bool Button(Rect position, string text)
		{
			return Add("Button", text);
		}

		public static void Box(Rect position, string text)
		{
			Add("Box", text);
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			Add("TextField", text);
			if (typed == null)
				return text;
			return typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
		}
	}

	public static class GUILayout
	{
		// Vertical groups open in the current area.
		static int vertical;

		public static void BeginArea(Rect screenRect)
		{
		}

		public static void BeginVertical(params GUILayoutOption[] options)
		{
			vertical++;
		}

		public static void EndVertical()
		{
			vertical--;
		}

		public static void EndArea()
		{
			if (vertical == 0)
				return;
			vertical = 0;
			throw new InvalidOperationException("GUI Error: Begin and End layout calls do not match");
		}

		public static GUILayoutOption Height(float height)
		{
			return new GUILayoutOption();
		}

		public static bool Button(string text, params GUILayoutOption[] options)
		{
			return GUI.Add("Button", text);
		}
	}
}
