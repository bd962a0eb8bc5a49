using UnityEngine;

public class AnclaParticulas : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Requires an object named exactly "Camara Ambiente" in the scene; otherwise Find returns
        // null and this throws.
        transform.parent = GameObject.Find("Camara Ambiente").transform;
        transform.localRotation = Quaternion.Euler(332.5f, 0, 0);
        // Local offsets keep the particles at a fixed spot in front of the camera as it moves.
        transform.localPosition = new Vector3(0, 14f, 26.67f);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
