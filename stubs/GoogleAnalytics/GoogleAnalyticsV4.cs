// Stand-in for the Google Analytics plug-in (an analytics service is not rebuilt): prints each hit.
using UnityEngine;

/// <summary>
/// Each call only logs; the real plug-in sends the hit to Google Analytics.
/// </summary>
public class GoogleAnalyticsV4 : MonoBehaviour {

	public void StartSession() { Debug.Log("Analytics stand-in: session started"); }

	public void LogScreen(string title) { Debug.Log("Analytics stand-in: screen " + title); }

	public void LogEvent(EventHitBuilder builder) {
		Debug.Log("Analytics stand-in: event " + builder.categoria + " / " + builder.accion + (builder.etiqueta == null ? "" : " / " + builder.etiqueta));
	}
}

public class EventHitBuilder {
	internal string categoria, accion, etiqueta;

	public EventHitBuilder SetEventCategory(string category) { categoria = category; return this; }
	public EventHitBuilder SetEventAction(string action) { accion = action; return this; }
	public EventHitBuilder SetEventLabel(string label) { etiqueta = label; return this; }
}
