/*
 * Counts overtakes on the final lap for the car tagged coliderAutoTop. The test uses which side of
 * this car the tagged collider is on, in this car's local forward axis, as it leaves the trigger.
 * The pasado flag allows each pass once and undoes it if the other car falls behind again.
 */
using UnityEngine;
using UnityEngine.UI;

public class mataAuto : MonoBehaviour {

	siguePath control;
	
	bool pasado;
	
	Text position;
	
	meta META;
	
	void Start () {
		control = GetComponentInParent<siguePath>();
		position = GameObject.Find("POSICION").GetComponent<Text>();
		META = GameObject.Find("META-Goal").GetComponent<meta>();
	}
	
	void OnTriggerExit(Collider collider){
		
		if(collider.tag == "coliderAutoTop"){
			
			if(control.lap == META.vueltas){
				Vector3 relativePos = transform.InverseTransformPoint(collider.transform.position);

				bool adelante = true;
				
				// Within ±0.1, adelante keeps its default of true.
				if (relativePos.z > 0.1f){
					adelante = true;
				}
				else if (relativePos.z < -0.1f){
					adelante = false;
				}
				
				if(pasado == false && adelante == true){
					pasado = true;
					staticVars.posCar--;
					position.text = staticVars.posCar.ToString();
				}
				else if(pasado == true && adelante == false){
					pasado = false;
					staticVars.posCar++;
					position.text = staticVars.posCar.ToString();
				}
			}
		}
	}
	
}
