// Stand-in for Unity's engine (no Unity runs here): time, input, saved preferences, scenes and resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Time {
		/// <summary>The frame's length times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float smoothDeltaTime { get; internal set; }
		public static float time { get { return (float)Motor.tiempo; } }
		public static float timeScale { get; set; } = 1;
		/// <summary>Reset by LoadLevel.</summary>
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public enum KeyCode { None, Space, DownArrow, UpArrow, RightArrow, LeftArrow, X, Z, Escape }

	/// <summary>Keys the host sets between frames; down and up hold for one frame.</summary>
	public static class Input {
		static readonly HashSet<KeyCode> pulsadas = new HashSet<KeyCode>(), bajadas = new HashSet<KeyCode>(), subidas = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) { return pulsadas.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return bajadas.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return subidas.Contains(key); }

		internal static void Pon(KeyCode key, bool abajo) {
			if (abajo && pulsadas.Add(key)) bajadas.Add(key);
			if (!abajo && pulsadas.Remove(key)) subidas.Add(key);
		}

		internal static void Limpia(bool todas = false) {
			if (todas) pulsadas.Clear();
			bajadas.Clear();
			subidas.Clear();
		}
	}

	/// <summary>Kept in the file that PLAYERPREFS_FILE names (playerprefs.txt in the working folder by default), so values outlive a run.</summary>
	public static class PlayerPrefs {
		static string ruta;
		static Dictionary<string, int> valores;

		static Dictionary<string, int> Valores {
			get {
				string r = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
				if (r != ruta) {
					ruta = r;
					valores = new Dictionary<string, int>();
					if (File.Exists(r)) {
						foreach (string l in File.ReadAllLines(r)) {
							int i = l.LastIndexOf('=');
							if (i > 0) valores[l.Substring(0, i)] = int.Parse(l.Substring(i + 1));
						}
					}
				}
				return valores;
			}
		}

		public static void SetInt(string key, int value) {
			Valores[key] = value;
			File.WriteAllLines(ruta, valores.Select(p => p.Key + "=" + p.Value));
		}

		public static int GetInt(string key, int defaultValue = 0) {
			int v;
			return Valores.TryGetValue(key, out v) ? v : defaultValue;
		}

		public static bool HasKey(string key) { return Valores.ContainsKey(key); }
	}

	public static class Application {
		public static string bundleIdentifier = "com.Company.ProductName";

		/// <summary>Replaces the scene at the end of the frame; DontDestroyOnLoad objects stay.</summary>
		public static void LoadLevel(string name) { Motor.PideCarga(name, false); }
		public static void LoadLevelAdditive(string name) { Motor.PideCarga(name, true); }
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
	}

	public static class Resources {
		/// <summary>The prefab the host registered under that path, else null.</summary>
		public static Object Load(string path) {
			Func<GameObject> f;
			return Motor.prefabs.TryGetValue(path, out f) ? new GameObject(f) { name = path } : null;
		}
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class WaitForSeconds {
		internal readonly float segundos;
		/// <summary>In scaled time.</summary>
		public WaitForSeconds(float seconds) { segundos = seconds; }
	}

	public class UnityException : Exception {
		public UnityException(string message) : base(message) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public static class WWW {
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
	}
}
