// Stand-in for Unity's engine (no Unity runs here): UI, event system and social platform types.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.UI {

	public class Graphic : Behaviour {
		public Color color = Color.white;
	}

	public class Image : Graphic {
		public float fillAmount = 1;
	}

	public class Text : Graphic {
		public string text = "";
	}

	public class Button : Behaviour { }
}

namespace UnityEngine.EventSystems {

	public class EventSystem : Behaviour {
		public static EventSystem current { get; set; }
	}

	public class BaseEventData {
		public GameObject selectedObject;
		public BaseEventData(EventSystem eventSystem) { }
	}

	public class EventTrigger : Behaviour {
		public class TriggerEvent {
			readonly List<Action<BaseEventData>> oyentes = new List<Action<BaseEventData>>();
			public void AddListener(Action<BaseEventData> call) { oyentes.Add(call); }
			public void Invoke(BaseEventData data) { foreach (Action<BaseEventData> o in oyentes.ToArray()) o(data); }
		}
	}
}

namespace UnityEngine.SocialPlatforms {

	public interface ISocialPlatform {
		void ReportScore(long score, string board, Action<bool> callback);
	}

	public interface ILocalUser {
		string userName { get; }
	}
}

namespace UnityEngine.SocialPlatforms.Impl {

	public class LocalUser : ILocalUser {
		public string userName { get; set; }
	}
}

namespace UnityEngine {

	public static class Social {
		/// <summary>The platform scores go to; a plug-in sets it.</summary>
		public static ISocialPlatform Active { get; set; }

		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
	}
}
