// A plain stand-in for the Unity engine, which can't run here: screen, input and immediate mode GUI,
// only as far as the game's scripts use them. Each GUI call adds to Host.drawn.

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		public bool Contains(Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Screen {
		public static int width => 1920;
		public static int height => 1080;
	}

	public enum KeyCode {
		I = 'i'
	}

	/// <summary>
	/// What the host sets for the frame; mousePosition has its origin at the bottom left.
	/// </summary>
	public static class Input {
		internal static string key;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(string name) {
			return name == key;
		}
		public static bool GetKeyDown(KeyCode key) {
			return GetKeyDown(((char)key).ToString());
		}
	}

	public class Event {
		public static Event current = new Event();
		public int button;
		// The click's point in GUI space (origin at the top left) until a control uses it.
		internal Vector3? click;
	}

	public class GUIStyleState {
		public Texture2D background;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object {
	}

	public static class GUI {
		public static GUISkin skin;
		public static bool Button(Rect position, string text, GUIStyle style) {
			Draw("Button", position, text, style);
			return Use(position);
		}
		public static bool Button(Rect position, Texture2D image, GUIStyle style) {
			Draw("Button", position, image?.name, style);
			return Use(position);
		}
		public static void Label(Rect position, string text) {
			Draw("Label", position, text, null);
		}
		public static void Box(Rect position, string text) {
			Draw("Box", position, text, null);
		}
		public static void DrawTexture(Rect position, Texture2D image) {
			Draw("DrawTexture", position, image?.name, null);
		}
		static void Draw(string kind, Rect position, string content, GUIStyle style) {
			Host.drawn.Add(new Host.Drawn(kind, position, content, style?.normal.background?.name));
		}
		// As Event.Use does in Unity, the first control that takes the click uses it up.
		static bool Use(Rect position) {
			Event e = Event.current;
			if(e.click is Vector3 point && position.Contains(point)){
				e.click = null;
				return true;
			}
			return false;
		}
	}
}
