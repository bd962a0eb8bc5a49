// Stand-in for Unity's engine (no Unity runs here): objects, components, transforms and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		string nombre;
		internal bool destruido;

		public virtual string name { get { return nombre; } set { nombre = value; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool an = a is null || a.destruido, bn = b is null || b.destruido;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static Object Instantiate(Object original) { return Motor.Instancia(original); }
		public static void Destroy(Object o) { Motor.Destruir(o); }

		public static void DontDestroyOnLoad(Object o) {
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.transform.root.gameObject.persistente = true;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> componentes = new List<Component>();
		internal bool persistente;
		internal Func<GameObject> fabrica;
		bool activo = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }

		/// <summary>As in Unity, typeof(RectTransform) among the types gives a RectTransform.</summary>
		public GameObject(string name, params Type[] components) {
			this.name = name;
			transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			componentes.Add(transform);
			Motor.objetos.Add(this);
			foreach (Type t in components.Where(t => t != typeof(RectTransform)))
				Agrega((Component)Activator.CreateInstance(t));
		}

		/// <summary>A prefab: kept out of the world, Instantiate builds it again.</summary>
		internal GameObject(Func<GameObject> fabrica) {
			this.fabrica = fabrica;
			transform = new Transform();
			transform.gameObject = this;
		}

		public bool activeInHierarchy { get { return activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) {
			if (value == activo) return;
			MonoBehaviour[] mbs = Componentes<MonoBehaviour>(true).ToArray();
			bool[] antes = mbs.Select(m => m.gameObject.activeInHierarchy).ToArray();
			activo = value;
			for (int i = 0; i < mbs.Length; i++)
				if (mbs[i].gameObject.activeInHierarchy != antes[i]) Motor.CambioActivo(mbs[i], !antes[i]);
		}

		public T AddComponent<T>() where T : Component, new() { return (T)Agrega(new T()); }

		Component Agrega(Component c) {
			c.gameObject = this;
			componentes.Add(c);
			Motor.Agregado(c);
			return c;
		}

		internal IEnumerable<T> Componentes<T>(bool inactivos) {
			if (!inactivos && !activeInHierarchy) yield break;
			foreach (T c in componentes.OfType<T>()) yield return c;
			foreach (Transform h in transform.hijos.ToList())
				foreach (T c in h.gameObject.Componentes<T>(inactivos)) yield return c;
		}

		public T GetComponent<T>() { return componentes.OfType<T>().FirstOrDefault(); }
		public T GetComponentInChildren<T>() { return Componentes<T>(false).FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return Componentes<T>(false).ToArray(); }

		public T GetComponentInParent<T>() {
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		/// <summary>Active objects only, as in Unity.</summary>
		public static GameObject Find(string name) { return Motor.objetos.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Motor.objetos.Where(o => o.tag == tag && o.activeInHierarchy).ToArray(); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }
	}

	public class Transform : Component, IEnumerable {
		internal Transform padre;
		internal readonly List<Transform> hijos = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>Setting it keeps the world position and rotation.</summary>
		public Transform parent {
			get { return padre; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (padre != null) padre.hijos.Remove(this);
				padre = value;
				if (padre != null) padre.hijos.Add(this);
				position = p;
				rotation = r;
			}
		}

		internal Transform root { get { return padre == null ? this : padre.root; } }

		public Vector3 position {
			get { return padre == null ? localPosition : padre.TransformPoint(localPosition); }
			set { localPosition = padre == null ? value : padre.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return padre == null ? localRotation : padre.rotation * localRotation; }
			set { localRotation = padre == null ? value : Quaternion.Inverse(padre.rotation) * value; }
		}

		public Vector3 localEulerAngles {
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		Vector3 escala { get { return padre == null ? localScale : Vector3.Scale(padre.escala, localScale); } }

		Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(escala, p); }

		public Vector3 InverseTransformPoint(Vector3 p) {
			Vector3 v = Quaternion.Inverse(rotation) * (p - position), s = escala;
			return new Vector3(v.x / s.x, v.y / s.y, v.z / s.z);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }

		/// <summary>Turns about the object's own axes, by degrees.</summary>
		public void Rotate(float x, float y, float z) {
			Quaternion q = localRotation * Quaternion.Euler(x, y, z);
			float n = Mathf.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			localRotation = new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public Transform FindChild(string name) { return hijos.FirstOrDefault(h => h.name == name); }

		public IEnumerator GetEnumerator() { return hijos.ToList().GetEnumerator(); }
	}

	public class RectTransform : Transform { }

	public class Behaviour : Component {
		bool habilitado = true;

		public bool enabled {
			get { return habilitado; }
			set {
				if (value == habilitado) return;
				habilitado = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && mb.despierto && gameObject.activeInHierarchy) Motor.Mensaje(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool despierto, iniciado;
		internal readonly List<Motor.Corrutina> corrutinas = new List<Motor.Corrutina>();

		/// <summary>Runs the routine up to its first yield now, then on from the frame loop.</summary>
		public void StartCoroutine(IEnumerator routine) { Motor.Corre(this, routine); }
	}
}
