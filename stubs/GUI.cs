// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, GUIUtility). The renderer is not rebuilt: each control
// drawn is recorded with its kind, its text or texture name, its rect and GUI.depth, so that the host can list the
// last frame. GUILayout stacks its controls plainly inside their area and groups: the Width and Height options,
// else a fixed default size; FlexibleSpace takes none; a scroll view shifts its content by the scroll position.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Control {
		public string kind;
		/* The text, else the texture's name, else the name of the style's background */
		public string text;
		public Rect rect;
		public int depth;

		public override string ToString() {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} \"{1}\" at ({2:0}, {3:0}) size {4:0}x{5:0} depth {6}",
				kind, text.Replace("\n", " / "), rect.x, rect.y, rect.width, rect.height, depth);
		}
	}

	public static class GUI {
		public static int depth;
		public static GUISkin skin;
		/* The index of the control that takes the click in this pass, or -1 */
		internal static int clicked = -1;

		internal static bool record(string kind, Rect rect, string text, Texture image, GUIStyle style) {
			string shown = image != null ? image.name : !string.IsNullOrEmpty(text) ? text : style?.normal.background?.name ?? "";
			Host.controls.Add(new Control { kind = kind, text = shown, rect = rect, depth = depth });
			return kind == "Button" && Host.controls.Count - 1 == clicked;
		}

		public static bool Button(Rect position, string text, GUIStyle style) { return record("Button", position, text, null, style); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return record("Button", position, null, image, style); }
		public static void Label(Rect position, string text, GUIStyle style) { record("Label", position, text, null, style); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill, bool alphaBlend = true) { record("DrawTexture", position, null, image, null); }
	}

	public static class GUIUtility {
		/* The renderer is not rebuilt: rotated controls are recorded unrotated */
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public class GUILayoutOption {
		internal bool width;
		internal float value;
	}

	public static class GUILayout {
		const float defaultWidth = 100, defaultHeight = 30;

		class Group {
			public float x, y, width, height;
			public bool horizontal, area;
		}

		static Stack<Group> groups = new Stack<Group>();

		internal static void reset() {
			groups.Clear();
			groups.Push(new Group { area = true });
		}

		static Vector2 next(Group group) {
			return group.horizontal ? new Vector2(group.x + group.width, group.y) : new Vector2(group.x, group.y + group.height);
		}

		static void advance(Group group, float width, float height) {
			if (group.horizontal) {
				group.width += width;
				group.height = System.Math.Max(group.height, height);
			} else {
				group.height += height;
				group.width = System.Math.Max(group.width, width);
			}
		}

		static Rect place(GUILayoutOption[] options) {
			float width = options.LastOrDefault(o => o.width)?.value ?? defaultWidth;
			float height = options.LastOrDefault(o => !o.width)?.value ?? defaultHeight;
			Vector2 at = next(groups.Peek());
			advance(groups.Peek(), width, height);
			return new Rect(at.x, at.y, width, height);
		}

		static void begin(float x, float y, bool horizontal, bool area = false) {
			groups.Push(new Group { x = x, y = y, horizontal = horizontal, area = area });
		}

		/* An area is placed relative to the enclosing area and takes no room in its group */
		public static void BeginArea(Rect screenRect, GUIStyle style = null) {
			Group outer = groups.First(g => g.area);
			begin(outer.x + screenRect.x, outer.y + screenRect.y, false, true);
		}

		public static void EndArea() { groups.Pop(); }
		public static void BeginHorizontal() { Vector2 at = next(groups.Peek()); begin(at.x, at.y, true); }
		public static void BeginVertical() { Vector2 at = next(groups.Peek()); begin(at.x, at.y, false); }
		public static void EndHorizontal() { Group group = groups.Pop(); advance(groups.Peek(), group.width, group.height); }
		public static void EndVertical() { EndHorizontal(); }

		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) {
			Rect view = place(options);
			begin(view.x - scrollPosition.x, view.y - scrollPosition.y, false);
			return scrollPosition;
		}

		public static void EndScrollView() { groups.Pop(); }
		public static void FlexibleSpace() { }

		public static bool Button(Texture image, GUIStyle style, params GUILayoutOption[] options) { return GUI.record("Button", place(options), null, image, style); }
		public static bool Button(Texture image, params GUILayoutOption[] options) { return GUI.record("Button", place(options), null, image, null); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return GUI.record("Button", place(options), text, null, style); }
		public static void Label(Texture image, params GUILayoutOption[] options) { GUI.record("Label", place(options), null, image, null); }
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.record("Label", place(options), text, null, style); }
		public static void Box(Texture image, GUIStyle style, params GUILayoutOption[] options) { GUI.record("Box", place(options), null, image, style); }

		public static int SelectionGrid(int selected, Texture[] images, int xCount, GUIStyle style) {
			GUI.record("SelectionGrid", place(new GUILayoutOption[0]), string.Join(", ", images.Select(i => i.name)), null, style);
			return selected;
		}

		public static GUILayoutOption Width(float width) { return new GUILayoutOption { width = true, value = width }; }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption { value = height }; }
	}
}
