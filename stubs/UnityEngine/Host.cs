// A plain stand-in for the Unity engine, which can't run here: physics queries, level loading, and
// Host, the engine's own loop that runs one frame of the scene at a time.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		/// <summary>
		/// The nearest collider hit within maxDistance, skipping one that holds the origin.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float length = (float)Math.Sqrt(Vector3.Dot(direction, direction));
			foreach(SphereCollider c in Host.Live<SphereCollider>()){
				Vector3 to = c.transform.position - origin;
				float along = Vector3.Dot(to, direction) / length;
				float square = c.radius * c.radius;
				float apart = Vector3.Dot(to, to);
				float off = apart - along * along;
				if(apart <= square || off > square)
					continue;
				float distance = along - (float)Math.Sqrt(square - off);
				if(distance >= 0 && distance <= maxDistance){
					maxDistance = distance;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>
	/// Scenes are not part of the project, so loading one only records it in Host.levels.
	/// </summary>
	public static class Application {
		public static void LoadLevel(int index) {
			Host.levels.Clear();
			Host.levels.Add(index.ToString());
		}
		public static void LoadLevelAdditive(string name) {
			Host.levels.Add(name);
		}
	}

	public static class Host {
		public record Drawn(string kind, Rect rect, string content, string style);
		public static List<GameObject> scene = new List<GameObject>();
		public static List<string> levels = new List<string>();
		// The controls drawn by the frame's last OnGUI pass.
		public static List<Drawn> drawn = new List<Drawn>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void Reset() {
			scene.Clear();
			levels.Clear();
			drawn.Clear();
			started.Clear();
			touching.Clear();
			Input.mousePosition = new Vector3();
		}

		/// <summary>
		/// One frame with a key down, or a click (button 0 left, 1 right) at x, y from the top left.
		/// </summary>
		public static void Frame(string key = null, int button = -1, float x = 0, float y = 0) {
			Input.key = key;
			if(button >= 0)
				Input.mousePosition = new Vector3(x, Screen.height - y);
			foreach(MonoBehaviour b in Live<MonoBehaviour>())
				if(started.Add(b)){
					Send(b, "Start");
					Send(b, "Main");
				}
			foreach(SphereCollider trigger in Live<SphereCollider>())
				if(trigger.isTrigger)
					foreach(SphereCollider other in Live<SphereCollider>()){
						Vector3 apart = trigger.transform.position - other.transform.position;
						float reach = trigger.radius + other.radius;
						bool overlap = other != trigger && Vector3.Dot(apart, apart) < reach * reach;
						if(overlap == touching.Contains((trigger, other)))
							continue;
						if(overlap)
							touching.Add((trigger, other));
						else
							touching.Remove((trigger, other));
						foreach(Component b in trigger.gameObject.components)
							Send(b, overlap ? "OnTriggerEnter" : "OnTriggerExit", other);
					}
			Broadcast("Update");
			if(button >= 0){
				Event.current = new Event { button = button, click = new Vector3(x, y) };
				Broadcast("OnGUI");
			}
			Event.current = new Event();
			Broadcast("OnGUI");
			Input.key = null;
		}

		static void Broadcast(string message) {
			if(message == "OnGUI")
				drawn.Clear();
			foreach(MonoBehaviour b in Live<MonoBehaviour>())
				Send(b, message);
		}

		// Messages are found by name, private ones too, as Unity finds them.
		static void Send(Component b, string message, params object[] args) {
			MethodInfo m = b is MonoBehaviour ? b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
			m?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		// The components of active objects still in the scene, looked up as the loop reaches each.
		internal static IEnumerable<T> Live<T>() where T : Component {
			foreach(GameObject g in scene.ToArray())
				if(g.activeSelf && !g.destroyed)
					foreach(Component c in g.components.ToArray())
						if(c is T t)
							yield return t;
		}
	}
}
