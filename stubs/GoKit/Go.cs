// Replaces the GoKit tween library (no registry serves it): tweens of a transform's place and turn, a
// path and a material's colour, advanced each frame by the engine's scaled time.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Only three ease types exist here; GoKit's own enum has many more, such as the Quad, Cubic, Back
/// and Elastic families.
/// </summary>
public enum GoEaseType { Linear, SineIn, SineOut }

public class GoTweenConfig {
	internal readonly List<Func<object, Action<float>>> propiedades = new List<Func<object, Action<float>>>();
	internal GoEaseType ease = GoEaseType.Linear;

	static Vector3 Mezcla(Vector3 a, Vector3 b, float e) { return e >= 1 ? b : a + (b - a) * e; }

	GoTweenConfig Agrega(Func<object, Action<float>> p) {
		propiedades.Add(p);
		return this;
	}

	/// <summary>Relative: the end is the start plus the value.</summary>
	public GoTweenConfig position(Vector3 endValue, bool isRelative = false) {
		return Agrega(o => { Transform t = (Transform)o; Vector3 a = t.position, b = isRelative ? a + endValue : endValue; return e => t.position = Mezcla(a, b, e); });
	}

	public GoTweenConfig localPosition(Vector3 endValue, bool isRelative = false) {
		return Agrega(o => { Transform t = (Transform)o; Vector3 a = t.localPosition, b = isRelative ? a + endValue : endValue; return e => t.localPosition = Mezcla(a, b, e); });
	}

	public GoTweenConfig localRotation(Vector3 endValue, bool isRelative = false) {
		return Agrega(o => { Transform t = (Transform)o; Vector3 a = t.localEulerAngles, b = isRelative ? a + endValue : endValue; return e => t.localEulerAngles = Mezcla(a, b, e); });
	}

	public GoTweenConfig positionPath(GoSpline path) {
		// Only the path is taken here; GoKit's positionPath also offers relative movement and a
		// look-at option for the moving transform.
		return Agrega(o => { Transform t = (Transform)o; return e => t.position = path.getPointOnPath(e); });
	}

	/// <summary>"_Color" is the material's colour.</summary>
	public GoTweenConfig materialColor(Color endValue, string propertyName = "_Color") {
		// propertyName is ignored and m.color is always tweened; GoKit sets the named colour
		// property, so another shader property would not change here.
		return Agrega(o => { Material m = (Material)o; Color a = m.color; return e => m.color = e >= 1 ? endValue : Color.Lerp(a, endValue, e); });
	}

	public GoTweenConfig setEaseType(GoEaseType easeType) {
		ease = easeType;
		return this;
	}
}

public abstract class AbstractGoTween {
	readonly object target;
	readonly float duracion;
	readonly GoEaseType ease;
	readonly List<Action<float>> aplicar;
	Action<AbstractGoTween> alTerminar;
	float transcurrido;
	internal bool terminado;

	/// <summary>Starts from the target's values now.</summary>
	protected AbstractGoTween(object target, float duration, GoTweenConfig config) {
		this.target = target;
		duracion = duration;
		ease = config.ease;
		aplicar = config.propiedades.Select(p => p(target)).ToList();
	}

	public void setOnCompleteHandler(Action<AbstractGoTween> onComplete) { alTerminar = onComplete; }

	/// <summary>Stops the tween where it is.</summary>
	public void destroy() { terminado = true; }

	internal void avanza(float dt) {
		UnityEngine.Object o = target as UnityEngine.Object;
		if (terminado || (target is UnityEngine.Object && o == null)) { terminado = true; return; }
		transcurrido += dt;
		float t = duracion > 0 ? Mathf.Clamp01(transcurrido / duracion) : 1;
		float e = t >= 1 ? 1 : ease == GoEaseType.SineIn ? 1 - Mathf.Cos(t * Mathf.PI / 2) : ease == GoEaseType.SineOut ? Mathf.Sin(t * Mathf.PI / 2) : t;
		foreach (Action<float> a in aplicar) a(e);
		if (t >= 1) {
			terminado = true;
			if (alTerminar != null) alTerminar(this);
		}
	}
}

public class GoTween : AbstractGoTween {
	public GoTween(object target, float duration, GoTweenConfig config) : base(target, duration, config) { }
}

/// <summary>Runs the tweens from the frame loop.</summary>
public class Go : MonoBehaviour {
	static Go instancia;
	readonly List<AbstractGoTween> tweens = new List<AbstractGoTween>();

	public static AbstractGoTween to(object target, float duration, GoTweenConfig config) {
		if (instancia == null) {
			GameObject go = new GameObject("GoKit");
			DontDestroyOnLoad(go);
			instancia = go.AddComponent<Go>();
		}
		AbstractGoTween tween = new GoTween(target, duration, config);
		instancia.tweens.Add(tween);
		return tween;
	}

	void Update() {
		foreach (AbstractGoTween t in tweens.ToList()) t.avanza(Time.deltaTime);
		tweens.RemoveAll(t => t.terminado);
	}
}
