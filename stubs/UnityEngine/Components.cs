// Stand-in for Unity's engine (no Unity runs here): rendering, sound and physics components as plain state.
namespace UnityEngine {

	public class Camera : Behaviour { }

	public class Canvas : Behaviour { }

	public class Renderer : Behaviour {
		public Material material;
	}

	public class MeshRenderer : Renderer { }

	public class Material : Object {
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour {
		public float volume = 1, pitch = 1;
		/// <summary>Not Unity's: the clip's length in seconds; 0 plays until Stop.</summary>
		public float length;
		bool sonando;
		float inicio;

		public bool isPlaying { get { return sonando && (length <= 0 || Time.time - inicio < length); } }
		public void Play() { sonando = true; inicio = Time.time; }
		public void Stop() { sonando = false; }
	}

	public class AudioListener : Behaviour {
		public static float volume { get; set; } = 1;
	}

	public class ParticleSystem : Component {
		public bool enableEmission = true;
	}

	/// <summary>A MonoBehaviour here (a Behaviour in Unity), so that the frame loop moves its object.</summary>
	public class Animation : MonoBehaviour {
		/// <summary>Not Unity's: the clip's length in seconds.</summary>
		public float length = 1;
		/// <summary>Not Unity's: how far the clip moves its object, from where the first Play found it, as a clip's keys do.</summary>
		public Vector3 recorrido;
		float inicio = float.MinValue;
		Vector3? desde;
		bool moviendo;

		public bool isPlaying { get { return Time.time - inicio < length; } }
		public void Play() { inicio = Time.time; desde = desde ?? transform.localPosition; moviendo = true; }

		void Update() {
			if (!moviendo) return;
			float f = Mathf.Clamp01((Time.time - inicio) / length);
			transform.localPosition = desde.Value + recorrido * f;
			moviendo = f < 1;
		}
	}

	/// <summary>Draws nothing.</summary>
	public static class Gizmos {
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public class Rigidbody : Component {
		public Vector3 centerOfMass;
	}

	public class ConstantForce : Component { }

	public class Collider : Behaviour {
		public bool isTrigger;
		/// <summary>Not Unity's: every collider here is a sphere of this radius.</summary>
		public float radius = 0.5f;
	}

	public struct ContactPoint {
		public Vector3 point;
	}

	public class Collision {
		public readonly Collider collider;
		public readonly ContactPoint[] contacts;
		public Transform transform { get { return collider.transform; } }

		internal Collision(Collider other, Vector3 point) {
			collider = other;
			contacts = new[] { new ContactPoint { point = point } };
		}
	}
}
