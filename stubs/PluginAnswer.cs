// Shared by the ad, billing and sign-in stand-ins in stubs/: their answers come later, from the frame
// loop, as a phone service's do, never inside the call that asked.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PluginAnswer : MonoBehaviour {
	/// <summary>Seconds of game time a service takes to answer: later than the menu's opening, 2 s after start.</summary>
	public const float DELAY = 3f;

	static PluginAnswer actual;
	readonly Dictionary<Type, object> estados = new Dictionary<Type, object>();

	static PluginAnswer Actual {
		get {
			if (actual == null) {
				GameObject go = new GameObject("PluginAnswer");
				DontDestroyOnLoad(go);
				actual = go.AddComponent<PluginAnswer>();
			}
			return actual;
		}
	}

	public static void Later(Action answer) { Actual.StartCoroutine(Luego(answer)); }

	static IEnumerator Luego(Action answer) {
		yield return new WaitForSeconds(DELAY);
		answer();
	}

	/// <summary>A stand-in's state for this start of the game; a new start begins with a new one.</summary>
	public static T State<T>() where T : new() {
		object s;
		if (!Actual.estados.TryGetValue(typeof(T), out s)) Actual.estados[typeof(T)] = s = new T();
		return (T)s;
	}

	/// <summary>Calls each handler whose object still lives: those of a game since started afresh are gone.</summary>
	public static void Raise(Delegate handlers, params object[] args) {
		if (handlers == null) return;
		foreach (Delegate h in handlers.GetInvocationList()) {
			UnityEngine.Object o = h.Target as UnityEngine.Object;
			if (!(h.Target is UnityEngine.Object) || o != null) h.DynamicInvoke(args);
		}
	}
}
