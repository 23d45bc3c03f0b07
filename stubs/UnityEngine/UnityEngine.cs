// A stand-in for the Unity engine, not the engine: only the members that the project's scripts,
// the example and the tests call, written from those calls. Nothing is drawn: a Renderer only says
// whether its block is shown, and a rotation is kept as data. Engine.Frame is the engine's frame step.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b){
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b){
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion{ w = 1 }; } }

		// Degrees about z, then x, then y, as the engine turns them.
		public static Quaternion Euler(float x, float y, float z){
			float h = (float)Math.PI / 360;
			float sx = (float)Math.Sin(x * h), cx = (float)Math.Cos(x * h);
			float sy = (float)Math.Sin(y * h), cy = (float)Math.Cos(y * h);
			float sz = (float)Math.Sin(z * h), cz = (float)Math.Cos(z * h);
			return new Quaternion{
				x = cy * sx * cz + sy * cx * sz, y = sy * cx * cz - cy * sx * sz,
				z = cy * cx * sz - sy * sx * cz, w = cy * cx * cz + sy * sx * sz };
		}

		public static Quaternion Euler(Vector3 euler){
			return Euler(euler.x, euler.y, euler.z);
		}
	}

	public static class Mathf {
		public static int Abs(int value){
			return Math.Abs(value);
		}
	}

	public static class Time {
		// The seconds of the current frame, set by Engine.Frame.
		public static float deltaTime { get; internal set; }
	}

	public class Object {
		public string name;

		public static implicit operator bool(Object exists){
			return (object)exists != null;
		}

		// Copies a GameObject with its components, their field values and its children.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation){
			GameObject copy = ((GameObject)original).Copy();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		// Every component of type T in the scene, in the order made.
		public static T[] FindObjectsOfType<T>() where T : Component {
			List<T> found = new List<T>();
			foreach(GameObject gameObject in GameObject.scene){
				T component = gameObject.GetComponent<T>();
				if(component) found.Add(component);
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();

		private List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			Add(component);
			return component;
		}

		private void Add(Component component){
			component.gameObject = this;
			components.Add(component);
			if(component is MonoBehaviour) Engine.behaviours.Add((MonoBehaviour)component);
		}

		public T GetComponent<T>() where T : Component {
			foreach(Component component in components){
				if(component is T) return (T)component;
			}
			return null;
		}

		// Depth first, this object included.
		public T[] GetComponentsInChildren<T>() where T : Component {
			List<T> found = new List<T>();
			Collect(found);
			return found.ToArray();
		}

		private void Collect<T>(List<T> found) where T : Component {
			foreach(Component component in components){
				if(component is T) found.Add((T)component);
			}
			for(int i = 0; i < transform.childCount; i ++){
				transform.GetChild(i).gameObject.Collect(found);
			}
		}

		internal GameObject Copy(){
			GameObject copy = new GameObject(name);
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			for(int i = 1; i < components.Count; i ++){
				copy.Add(components[i].Clone());
			}
			for(int i = 0; i < transform.childCount; i ++){
				transform.GetChild(i).gameObject.Copy().transform.parent = copy.transform;
			}
			return copy;
		}

		public static GameObject Find(string name){
			foreach(GameObject gameObject in scene){
				if(gameObject.name == name) return gameObject;
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal Component Clone(){
			return (Component)MemberwiseClone();
		}
	}

	// Positions are world positions: moving a transform moves its children with it, and a new
	// parent keeps the child where it is.
	public class Transform : Component {
		private Vector3 world;
		private Transform parentTransform;
		private List<Transform> children = new List<Transform>();

		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			get { return world; }
			set {
				Vector3 shift = value - world;
				world = value;
				foreach(Transform child in children) child.position += shift;
			}
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				if(parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if(value) value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index){
			return children[index];
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Component {
	}

	// The engine's part: one scene and its frame step.
	public static class Engine {
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		private static int started;
		private static List<Action> updates = new List<Action>();

		// One frame: each script not yet started gets its Start, scripts made meanwhile too, then
		// every started script gets its Update.
		public static void Frame(float deltaTime){
			Time.deltaTime = deltaTime;
			while(started < behaviours.Count){
				MonoBehaviour behaviour = behaviours[started ++];
				Action start = Method(behaviour, "Start");
				if(start != null) start();
				Action update = Method(behaviour, "Update");
				if(update != null) updates.Add(update);
			}
			int count = updates.Count;
			for(int i = 0; i < count; i ++) updates[i]();
		}

		private static Action Method(MonoBehaviour behaviour, string name){
			MethodInfo method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return method == null ? null : (Action)method.CreateDelegate(typeof(Action), behaviour);
		}

		// A new, empty scene, as when the engine loads one.
		public static void Clear(){
			GameObject.scene.Clear();
			behaviours.Clear();
			updates.Clear();
			started = 0;
		}
	}
}
