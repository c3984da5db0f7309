// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform and coroutines. Written from the scripts' calls; Host runs them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }

		/// <summary>
		/// Clones a GameObject with its children and scripts into the scene, named name(Clone).
		/// </summary>
		public static Object Instantiate (Object original) {
			return Host.Clone((GameObject)original);
		}

		/// <summary>
		/// The object and its children leave the scene at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) {
			Host.destroying.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, prefab, kept, destroyed;

		public Transform transform { get; private set; }

		public GameObject (string name) : this(name, false) {
		}

		internal GameObject (string name, bool prefab) {
			this.name = name;
			this.prefab = prefab;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeSelf {
			get { return active; }
		}

		/// <summary>
		/// Active, in the scene (not a prefab, not destroyed) and under active parents.
		/// </summary>
		internal bool activeInHierarchy {
			get { return active && !prefab && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation {
			get { return GetComponent<Animation>(); }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public static GameObject Find (string name) {
			return Host.objects.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if(activeInHierarchy){
				Host.Wake(component);
			}
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent (string type) {
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			active = value;
			if(!was && activeInHierarchy){
				Host.WakeTree(this);
			}
		}

		/// <summary>
		/// Calls the method of that name, public or private, on each script of this object.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach(Component c in components.ToArray()){
				Host.Call(c, methodName, value);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Animation animation {
			get { return gameObject.animation; }
		}

		public AudioSource audio {
			get { return gameObject.audio; }
		}

		public GUIText guiText {
			get { return gameObject.GetComponent<GUIText>(); }
		}
	}

	public class Behaviour : Component {
		bool on = true;
		internal bool awoken, started;

		/// <summary>
		/// Turning a script on in the scene runs its OnEnable, and its Start in the next Start pass.
		/// </summary>
		public bool enabled {
			get { return on; }
			set {
				bool was = on;
				on = value;
				if(value && !was && gameObject.activeInHierarchy){
					Host.Wake(this);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		public Coroutine StartCoroutine (IEnumerator routine) {
			return Host.Run(this, routine);
		}

		public Coroutine StartCoroutine (string methodName) {
			return Host.Run(this, (IEnumerator)GetType().GetMethod(methodName, Host.anyInstance).Invoke(this, null));
		}
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int afterFrame;
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public sealed class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; } = Vector3.zero;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent {
			get { return parentTransform; }
			set {
				if(parentTransform != null){
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if(value != null){
					value.children.Add(this);
				}
			}
		}

		/// <summary>
		/// Nothing rotates here, so a move is a plain offset of the local position.
		/// </summary>
		public void Translate (float x, float y, float z) {
			localPosition = new Vector3(localPosition.x + x, localPosition.y + y, localPosition.z + z);
		}
	}
}
