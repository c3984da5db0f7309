// Stand-in for UnityEngine's runtime classes: Application, Time, PlayerPrefs, Input, GUI, Screen,
// Debug and the value types. No renderer, no sound output, no scene files: a level arrives empty.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public enum SystemLanguage { English, Japanese }

	public static class Application {
		/// <summary>
		/// -1 runs the stand-in clock at 60 frames a second.
		/// </summary>
		public static int targetFrameRate = -1;

		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>
		/// Japanese when the current culture (LANG) is Japanese, English otherwise.
		/// </summary>
		public static SystemLanguage systemLanguage {
			get { return CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English; }
		}

		/// <summary>
		/// At the end of the frame every scene object that DontDestroyOnLoad does not keep is destroyed.
		/// </summary>
		public static void LoadLevel (string name) {
			Host.nextLevel = name;
		}

		public static void OpenURL (string url) {
			Debug.Log("OpenURL: " + url);
		}
	}

	public static class Time {
		public static float deltaTime {
			get { return Host.deltaTime; }
		}

		public static float realtimeSinceStartup {
			get { return (float)Host.clock; }
		}
	}

	/// <summary>
	/// Save data as key=value lines in PlayerPrefs.txt in the working folder, read at first use and
	/// written at each change.
	/// </summary>
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		internal static Dictionary<string, int> values;

		static Dictionary<string, int> Values {
			get {
				if(values == null){
					values = new Dictionary<string, int>();
					foreach(string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0]){
						string[] pair = line.Split('=', 2);
						int value;
						if(pair.Length == 2 && int.TryParse(pair[1].Trim(), out value)){
							values[pair[0].Trim()] = value;
						}
					}
				}
				return values;
			}
		}

		public static int GetInt (string key, int defaultValue = 0) {
			int value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			Values[key] = value;
			Save();
		}

		public static void DeleteAll () {
			Values.Clear();
			Save();
		}

		static void Save () {
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Input {
		public static bool GetMouseButtonUp (int button) {
			return button == 0 && Host.mouseUp;
		}
	}

	public static class GUI {
		/// <summary>
		/// Draws nothing; true in the frame in which the mouse is released inside position.
		/// </summary>
		public static bool Button (Rect position, string text) {
			return Host.mouseUp && position.Contains(Host.mouseX, Host.mouseY);
		}
	}

	public static class Screen {
		public static int width {
			get { return Host.width; }
		}

		public static int height {
			get { return Host.height; }
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// From the top left, as GUI's rectangles are.
	/// </summary>
	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal bool Contains (float px, float py) {
			return px >= x && px < x + width && py >= y && py < y + height;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public static readonly Vector3 one = new Vector3(1, 1, 1);

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", x, y, z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public static readonly Color yellow = new Color(1, 1, 0, 1);

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
