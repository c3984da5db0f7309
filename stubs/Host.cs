// Stand-in for the Unity player: the frame loop behind the UnityEngine stand-in, and the host's
// controls that Unity has no member for (frames, mouse, pause, prefabs, screen, device model, a
// fresh start). A host program or a test does with these what a scene and a device would do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public static class Host {
		internal const BindingFlags anyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroying = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static string nextLevel;
		internal static double clock;
		internal static float deltaTime;
		static int frame;
		internal static bool mouseUp;
		internal static float mouseX, mouseY;
		internal static int width, height;
		internal static string model;

		static Host () {
			Reset();
		}

		/// <summary>
		/// An empty scene, the clock at zero, the default frame rate, screen and model, and save data
		/// read again from PlayerPrefs.txt at its next use, as at a new start of the program.
		/// </summary>
		public static void Reset () {
			foreach(GameObject g in objects){
				g.destroyed = true;
			}
			objects.Clear();
			destroying.Clear();
			coroutines.Clear();
			nextLevel = null;
			clock = 0;
			deltaTime = 1f / 60;
			frame = 0;
			mouseUp = false;
			width = 640;
			height = 960;
			model = "Android";
			Application.targetFrameRate = -1;
			Application.loadedLevelName = "";
			PlayerPrefs.values = null;
		}

		/// <summary>
		/// An object that the scene does not hold: Find does not see it and its scripts do not run.
		/// Objects parented under it belong to it.
		/// </summary>
		public static GameObject Prefab (string name) {
			return new GameObject(name, true);
		}

		public static void SetScreen (int screenWidth, int screenHeight) {
			width = screenWidth;
			height = screenHeight;
		}

		public static void SetModel (string deviceModel) {
			model = deviceModel;
		}

		/// <summary>
		/// Presses and releases the mouse at (x, y), from the top left; the next frame sees the release.
		/// </summary>
		public static void Click (float x, float y) {
			mouseUp = true;
			mouseX = x;
			mouseY = y;
		}

		/// <summary>
		/// The application goes to the background (true) or comes back (false).
		/// </summary>
		public static void Pause (bool paused) {
			foreach(GameObject g in objects.ToArray()){
				if(g.activeInHierarchy){
					g.SendMessage("OnApplicationPause", paused);
				}
			}
		}

		public static void Frames (int count) {
			for(int i = 0; i < count; i++){
				Frame();
			}
		}

		public static void Seconds (float seconds) {
			double end = clock + seconds;
			while(clock < end){
				Frame();
			}
		}

		static void Frame () {
			deltaTime = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
			clock += deltaTime;
			frame++;
			for(Behaviour[] fresh; (fresh = Scripts().Where(b => !b.started).ToArray()).Length > 0;){
				foreach(Behaviour b in fresh){
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach(Behaviour b in Scripts()){
				if(b.enabled && b.gameObject.activeInHierarchy){
					Call(b, "Update");
				}
			}
			foreach(Coroutine c in coroutines.ToArray()){
				if(frame > c.afterFrame && clock >= c.resumeAt){
					Step(c);
				}
			}
			foreach(Behaviour b in Scripts()){
				Call(b, "OnGUI");
			}
			mouseUp = false;
			foreach(GameObject g in destroying){
				Remove(g);
			}
			destroying.Clear();
			if(nextLevel != null){
				foreach(GameObject g in objects.ToArray()){
					if(g.transform.parent == null && !g.prefab && !g.kept){
						Remove(g);
					}
				}
				Application.loadedLevelName = nextLevel;
				nextLevel = null;
			}
		}

		static Behaviour[] Scripts () {
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Behaviour>().Where(b => b.enabled).ToArray();
		}

		static void Remove (GameObject g) {
			foreach(Transform child in g.transform.children.ToArray()){
				Remove(child.gameObject);
			}
			g.destroyed = true;
			g.transform.parent = null;
			objects.Remove(g);
		}

		/// <summary>
		/// Awake once, then OnEnable when the script is on.
		/// </summary>
		internal static void Wake (Component c) {
			Behaviour b = c as Behaviour;
			if(b == null){
				return;
			}
			if(!b.awoken){
				b.awoken = true;
				Call(b, "Awake");
			}
			if(b.enabled){
				Call(b, "OnEnable");
			}
		}

		internal static void WakeTree (GameObject g) {
			if(!g.activeInHierarchy){
				return;
			}
			foreach(Component c in g.components.ToArray()){
				Wake(c);
			}
			foreach(Transform child in g.transform.children.ToArray()){
				WakeTree(child.gameObject);
			}
		}

		internal static void Call (Component c, string method, object arg = null) {
			MethodInfo m = c.GetType().GetMethod(method, anyInstance);
			if(m == null){
				return;
			}
			try {
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			} catch(TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		/// <summary>
		/// Runs the coroutine to its first yield at once.
		/// </summary>
		internal static Coroutine Run (MonoBehaviour owner, IEnumerator routine) {
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		/// <summary>
		/// null resumes in the next frame, WaitForSeconds once that much game time has passed; the
		/// coroutines of an object that has left the scene or been turned off stop.
		/// </summary>
		static void Step (Coroutine c) {
			if(!c.owner.gameObject.activeInHierarchy || !c.routine.MoveNext()){
				coroutines.Remove(c);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = clock + (wait == null ? 0 : wait.seconds);
			c.afterFrame = frame;
		}

		/// <summary>
		/// Copies the object with its children and scripts, points references to things inside the
		/// original at their copies, and wakes the copy in the scene.
		/// </summary>
		internal static GameObject Clone (GameObject original) {
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject clone = Copy(original, null, copies);
			clone.name = original.name + "(Clone)";
			foreach(Component c in copies.Values.OfType<Component>()){
				foreach(FieldInfo f in Fields(c.GetType())){
					Object value = f.GetValue(c) as Object;
					if(value != null && copies.ContainsKey(value)){
						f.SetValue(c, copies[value]);
					}
				}
			}
			WakeTree(clone);
			return clone;
		}

		static GameObject Copy (GameObject g, Transform parent, Dictionary<Object, Object> copies) {
			GameObject copy = new GameObject(g.name);
			copy.active = g.active;
			copy.transform.parent = parent;
			copy.transform.localPosition = g.transform.localPosition;
			copy.transform.localScale = g.transform.localScale;
			copies[g] = copy;
			copies[g.transform] = copy.transform;
			foreach(Component c in g.components){
				if(c is Transform){
					continue;
				}
				Component d = (Component)Activator.CreateInstance(c.GetType());
				foreach(FieldInfo f in Fields(c.GetType())){
					f.SetValue(d, f.GetValue(c));
				}
				Behaviour b = d as Behaviour;
				if(b != null){
					b.awoken = b.started = false;
				}
				copy.components.Add(d);
				copies[c] = d;
			}
			foreach(Transform child in g.transform.children){
				Copy(child.gameObject, copy.transform, copies);
			}
			return copy;
		}

		static IEnumerable<FieldInfo> Fields (Type type) {
			for(; type != typeof(Object); type = type.BaseType){
				foreach(FieldInfo f in type.GetFields(anyInstance | BindingFlags.DeclaredOnly)){
					yield return f;
				}
			}
		}
	}
}
