// A plain stand-in for the Unity engine, which can't run here: the scene's objects, only as far
// as the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }
		public static implicit operator bool(Object o) {
			return (object)o != null && !o.destroyed;
		}
		/// <summary>
		/// A destroyed GameObject leaves the scene with its components.
		/// </summary>
		public static void Destroy(Object o) {
			if(o is GameObject g){
				Host.scene.Remove(g);
				foreach(Component c in g.components)
					c.destroyed = true;
			}
			o.destroyed = true;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}
		public void SetActive(bool value) {
			activeSelf = value;
		}
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component {
			foreach(Component c in components)
				if(c is T t)
					return t;
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
		public bool CompareTag(string tag) {
			return gameObject.tag == tag;
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
	}

	/// <summary>
	/// Position only, without rotation: a child keeps its offset from its parent.
	/// </summary>
	public class Transform : Component, IEnumerable {
		Transform up;
		Vector3 local;
		List<Transform> children = new List<Transform>();
		public Vector3 forward = new Vector3(0, 0, 1);
		public Vector3 position {
			get => up == null ? local : up.position + local;
			set => local = up == null ? value : value - up.position;
		}
		public Transform parent {
			get => up;
			set {
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
			}
		}
		public IEnumerator GetEnumerator() {
			return children.GetEnumerator();
		}
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
	}

	/// <summary>
	/// A named blank placeholder: no art ships with the project.
	/// </summary>
	public class Texture2D : Object {
	}

	public static class Resources {
		public static Object Load(string path, Type type) {
			return new Texture2D { name = path };
		}
	}
}
