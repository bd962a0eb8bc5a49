using UnityEngine;

/// <summary>
/// Shakes the ambient camera after a crash: random offsets of about the given size that die out
/// over duracion seconds. CarControl starts no new shake while Shaking is true.
/// </summary>
public class ShakeCamera : MonoBehaviour {

	public float duracion = 0.5f;
	public bool Shaking { get; private set; }

	private float cantidad;
	private float tiempoRestante;
	private Vector3 desplazamiento;

	public void DoShake(float amount) {
		cantidad = amount;
		tiempoRestante = duracion;
		Shaking = true;
	}

	void LateUpdate() {
		// The last offset is taken back first, so the camera settles where it would be without it.
		transform.position -= desplazamiento;
		desplazamiento = Vector3.zero;
		if (Shaking) {
			tiempoRestante -= Time.deltaTime;
			if (tiempoRestante <= 0) {
				Shaking = false;
			}
			else {
				float fuerza = cantidad * tiempoRestante / duracion;
				desplazamiento = new Vector3(Random.Range(-fuerza, fuerza), Random.Range(-fuerza, fuerza), Random.Range(-fuerza, fuerza));
				transform.position += desplazamiento;
			}
		}
	}
}
