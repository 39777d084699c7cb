// Stands in for the Unity engine's immediate-mode GUI and screen. There is no renderer: each call records what
// the frame draws, for the host to show, and a button answers the host's click.
namespace UnityEngine {
	public static class GUI {
		public static void Label(Rect position, string text, GUIStyle style) {
			Engine.Draw("label", style.name, text, position);
		}

		/// <summary>True when the host's click of this frame lies in the rect and no button drawn before took it.</summary>
		public static bool Button(Rect position, string text, GUIStyle style) {
			Engine.Draw("button", style.name, text, position);
			var click = Engine.click;
			if (click == null || !position.Contains(click.Value.x, click.Value.y)) {
				return false;
			}
			Engine.click = null;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image) {
			Engine.Draw("texture", image.name, "", position);
		}
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
	}

	public class GUIStyle {
		public string name;
	}

	public class Texture : Object {
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(float px, float py) {
			return px >= x && px < x + width && py >= y && py < y + height;
		}
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
		internal static (int, int)? resolution;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void SetResolution(int width, int height, bool fullscreen) {
			resolution = (width, height);
		}
	}
}
