// Stand-in for Unity's immediate-mode GUI (IMGUI). Nothing is rendered: each frame's Label, Box, Button and DrawTexture
// is recorded as a line (kind, text or texture name, rect in screen pixels cut to the open groups, GUI.color when it is not
// white); a control a group hides wholly is not recorded. Mouse events are handed to the OnGUI of
// each script before Update, top-most script (lowest GUI.depth) first; a Button is true in the frame of the mouse-up
// when the mouse went down on the same button, and one click reaches one control only.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public sealed class GuiControl
	{
		public string Kind, Text, Texture;
		public float X, Y, Width, Height;
		public int Depth;
		public Color Color;

		public string Label { get { return Text ?? Texture; } }

		public override string ToString()
		{
			string content = Text != null ? "\"" + Text.Replace("\n", "\\n") + "\"" : Texture ?? "-";
			string tint = Color.r == 1 && Color.g == 1 && Color.b == 1 && Color.a == 1 ? "" : " " + Color;
			return string.Format(CultureInfo.InvariantCulture, "{0} {1} [{2:0},{3:0} {4:0}x{5:0}]{6}", Kind, content, X, Y, Width, Height, tint);
		}
	}

	public static class GUI
	{
		private static GUISkin defaultSkin;
		private static GUISkin _skin;
		private static readonly Stack<Vector2> groups = new Stack<Vector2>();
		private static readonly Stack<Rect> clips = new Stack<Rect>();
		private static MonoBehaviour current;
		private static readonly Dictionary<MonoBehaviour, int> depths = new Dictionary<MonoBehaviour, int>();
		private static bool eventPass, eventUsed;
		private static int controlIndex;
		private static MonoBehaviour hotOwner;
		private static int hotIndex = -1;
		private static List<GuiControl> recording = new List<GuiControl>();

		public static List<GuiControl> LastFrame = new List<GuiControl>();

		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static Color color = Color.white;
		public static Color backgroundColor = Color.white;

		public static GUISkin skin
		{
			get { return _skin ?? (_skin = DefaultSkin()); }
			set { _skin = value ?? DefaultSkin(); }
		}

		public static int depth
		{
			get { return current != null && depths.TryGetValue(current, out int d) ? d : 0; }
			set { if (current != null) depths[current] = value; }
		}

		private static GUISkin DefaultSkin()
		{
			if (defaultSkin == null) defaultSkin = (GUISkin)ScriptableObject.CreateInstance(typeof(GUISkin));
			return defaultSkin;
		}

		internal static void Reset()
		{
			depths.Clear();
			LastFrame = new List<GuiControl>();
			hotOwner = null;
			hotIndex = -1;
			defaultSkin = null;
		}

		internal static void Pass(bool events)
		{
			if (events && !Input.HasMouseEvent()) return;
			List<MonoBehaviour> scripts = Engine.Drawing();
			var order = new List<KeyValuePair<MonoBehaviour, int>>();
			for (int i = 0; i < scripts.Count; i++) order.Add(new KeyValuePair<MonoBehaviour, int>(scripts[i], i));
			// Events: top-most first (lowest depth, newest on ties). Repaint: bottom first.
			order.Sort((a, b) =>
			{
				int da = depths.TryGetValue(a.Key, out int x) ? x : 0, db = depths.TryGetValue(b.Key, out int y) ? y : 0;
				int c = events ? da.CompareTo(db) : db.CompareTo(da);
				return c != 0 ? c : (events ? b.Value.CompareTo(a.Value) : a.Value.CompareTo(b.Value));
			});
			eventPass = events;
			eventUsed = false;
			recording = new List<GuiControl>();
			foreach (KeyValuePair<MonoBehaviour, int> pair in order)
			{
				MonoBehaviour b = pair.Key;
				if (b.destroyed || !b.enabled) continue;
				current = b;
				matrix = Matrix4x4.identity;
				color = Color.white;
				backgroundColor = Color.white;
				_skin = null;
				groups.Clear();
				clips.Clear();
				controlIndex = 0;
				Engine.Call(b, "OnGUI");
			}
			current = null;
			if (events && Input.GetMouseButtonUp(0)) { hotOwner = null; hotIndex = -1; }
			if (!events) LastFrame = recording;
		}

		private static Rect ToScreen(Rect r)
		{
			float ox = 0, oy = 0;
			foreach (Vector2 g in groups) { ox += g.x; oy += g.y; }
			Vector2 a = matrix.MultiplyPoint(new Vector2(r.x + ox, r.y + oy));
			Vector2 b = matrix.MultiplyPoint(new Vector2(r.x + ox + r.width, r.y + oy + r.height));
			Vector2 c = matrix.MultiplyPoint(new Vector2(r.x + ox + r.width, r.y + oy));
			Vector2 d = matrix.MultiplyPoint(new Vector2(r.x + ox, r.y + oy + r.height));
			// A rotated or scaled rect is recorded as the axis-aligned box around its corners,
			// while Unity draws it turned.
			float minX = Math.Min(Math.Min(a.x, b.x), Math.Min(c.x, d.x)), maxX = Math.Max(Math.Max(a.x, b.x), Math.Max(c.x, d.x));
			float minY = Math.Min(Math.Min(a.y, b.y), Math.Min(c.y, d.y)), maxY = Math.Max(Math.Max(a.y, b.y), Math.Max(c.y, d.y));
			return new Rect(minX, minY, maxX - minX, maxY - minY);
		}

		// The part of a screen rect that every open group lets through.
		private static Rect Clip(Rect s)
		{
			foreach (Rect c in clips)
			{
				float x = Math.Max(s.x, c.x), y = Math.Max(s.y, c.y);
				s = new Rect(x, y, Math.Max(0, Math.Min(s.x + s.width, c.x + c.width) - x), Math.Max(0, Math.Min(s.y + s.height, c.y + c.height) - y));
			}
			return s;
		}

		private static void Record(string kind, Rect r, string text, Texture image)
		{
			if (eventPass) return;
			Rect s = Clip(ToScreen(r));
			if (clips.Count > 0 && (s.width == 0 || s.height == 0)) return;
			recording.Add(new GuiControl
			{
				Kind = kind, Text = text, Texture = image == null ? null : image.name,
				X = s.x, Y = s.y, Width = s.width, Height = s.height, Depth = depth, Color = color
			});
		}

		private static bool Click(Rect r)
		{
			int index = controlIndex++;
			if (!eventPass || eventUsed) return false;
			if (!ToScreen(r).Contains(Input.GuiMouse())) return false;
			if (Input.GetMouseButtonDown(0))
			{
				hotOwner = current;
				hotIndex = index;
				eventUsed = true;
				return false;
			}
			if (Input.GetMouseButtonUp(0) && hotOwner == current && hotIndex == index)
			{
				eventUsed = true;
				return true;
			}
			return false;
		}

		public static void BeginGroup(Rect position)
		{
			clips.Push(ToScreen(position));
			groups.Push(new Vector2(position.x, position.y));
		}

		public static void EndGroup()
		{
			if (groups.Count == 0) return;
			groups.Pop();
			clips.Pop();
		}

		public static void Label(Rect position, string text) { Record("Label", position, text ?? "", null); }

		/// <summary>
		/// The style is ignored in this stub; Unity draws and sizes the label with it.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { Label(position, text); }

		public static void Box(Rect position, string text) { Record("Box", position, text ?? "", null); }

		public static void Box(Rect position, GUIContent content, GUIStyle style) { Record("Box", position, content?.text ?? "", null); }

		public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, null, image); }

		public static bool Button(Rect position, string text)
		{
			Record("Button", position, text ?? "", null);
			return Click(position);
		}

		/// <summary>
		/// The style is ignored here, as for Label; Unity draws the button with it.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }

		public static bool Button(Rect position, Texture image)
		{
			Record("Button", position, null, image);
			return Click(position);
		}
	}

	public static class GUIUtility
	{
		public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint)
		{
			GUI.matrix = Matrix4x4.Translate(pivotPoint.x, pivotPoint.y) * Matrix4x4.Scale(new Vector3(scale.x, scale.y, 1))
				* Matrix4x4.Translate(-pivotPoint.x, -pivotPoint.y) * GUI.matrix;
		}

		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.matrix = Matrix4x4.Translate(pivotPoint.x, pivotPoint.y) * Matrix4x4.Rotate(angle)
				* Matrix4x4.Translate(-pivotPoint.x, -pivotPoint.y) * GUI.matrix;
		}
	}

	public class GUIContent
	{
		public string text;

		public GUIContent() { text = ""; }

		public GUIContent(string text) { this.text = text; }

		public static GUIContent none { get { return new GUIContent(); } }
	}

	public sealed class GUIStyleState
	{
		public Texture2D background;
	}

	public sealed class GUIStyle
	{
		// Text is measured with a fixed width per character.
		private const float CharWidth = 9f, LineHeight = 20f;

		public GUIStyleState normal = new GUIStyleState();

		public Vector2 CalcSize(GUIContent content)
		{
			string[] lines = (content?.text ?? "").Split('\n');
			int longest = 0;
			foreach (string l in lines) longest = Math.Max(longest, l.Length);
			return new Vector2(longest * CharWidth, lines.Length * LineHeight);
		}

		public float CalcHeight(GUIContent content, float width)
		{
			float total = 0;
			foreach (string l in (content?.text ?? "").Split('\n'))
				total += Math.Max(1, (float)Math.Ceiling(l.Length * CharWidth / Math.Max(width, CharWidth))) * LineHeight;
			return total;
		}

		public static implicit operator GUIStyle(string str) { return GUI.skin.GetStyle(str); }
	}

	public sealed class GUISkin : ScriptableObject
	{
		private readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle label = new GUIStyle();

		public GUIStyle GetStyle(string styleName)
		{
			if (!styles.TryGetValue(styleName ?? "", out GUIStyle s)) styles[styleName ?? ""] = s = new GUIStyle();
			return s;
		}
	}
}
