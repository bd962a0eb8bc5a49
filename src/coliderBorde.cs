/*
 * Reacts to the car touching the side borders or another car by scaling the speed stored in
 * staticVars and flagging a speed change and crash type there. When the crash sound manager agrees
 * to play, an explosion effect is also shown at the first contact point for 0.2 seconds.
 * OnCollisionEnter applies one strong change when contact begins, and OnCollisionStay then applies
 * a small change on every physics step while contact lasts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class coliderBorde : MonoBehaviour {

    private GameObject particleCrash;

    private CarSoundManager soundManager;

    // Use this for initialization
    void Start () {
        // GameObject.Find only returns active objects, so the effect must start active; it is then
        // hidden and parented to this car so it follows it.
        particleCrash = GameObject.Find("Explosion_FX");
        particleCrash.SetActive(false);

        particleCrash.transform.parent = transform;

        soundManager = GameObject.Find("CarSounds").GetComponent<CarSoundManager>();
    }
	
	void OnCollisionStay (Collision collision) {
        if (collision.collider.tag == "bordeDer" || collision.collider.tag == "bordeIzq")
        {
            // The 2% cut repeats on every physics step while touching a border, e.g. 100, 98,
            // 96.04, and stops once the speed is no longer above 15.
            if (staticVars.velocidadAuto > 15)
            {
                staticVars.velocidadAuto *= 0.98f;
                staticVars.cambiarVelocidad = true;
                staticVars.tipoChoque = 1;
                staticVars.velChoqueBorde = 200f;
            }
            
        }
        else if (collision.collider.tag == "coliderBot")
        {
            Vector3 localTarget = transform.InverseTransformPoint(collision.transform.position);

            bool enfrente = false;
            // A positive local z means the other car's position is ahead of this car along its
            // forward axis, beyond a 0.2 margin.
            if (localTarget.z > 0.2f)
            {
                enfrente = true;
            }

            if (enfrente)
            {
                if (staticVars.velocidadAuto > 15)
                {
                    staticVars.velocidadAuto *= 0.98f;
                    staticVars.cambiarVelocidad = true;
                    staticVars.tipoChoque = 1;
                    staticVars.velChoqueBorde = 200f;
                }

            }
            else
            {
                // Contact from behind pushes the car forward by 2% per step, with no speed limit.
                staticVars.velocidadAuto *= 1.02f;
                staticVars.cambiarVelocidad = true;
                staticVars.tipoChoque = 1;
                staticVars.velChoqueBorde = 200f;
            }
        }

        if (collision.collider.tag == "bordeDer" || collision.collider.tag == "bordeIzq" || collision.collider.tag == "coliderBot")
        {
            // The effect is only shown when PlayCrash returns true, so effect and sound appear
            // together.
            if (soundManager.PlayCrash())
            { 
                particleCrash.SetActive(true);

                ContactPoint contact = collision.contacts[0];
                particleCrash.transform.position = contact.point;
                StartCoroutine(setParticleFalse());
            }
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        

        if (collision.collider.tag == "coliderBot")
        {
            Vector3 localTarget = transform.InverseTransformPoint(collision.transform.position);

            bool enfrente = false;
            if (localTarget.z > 0.2f)
            {
                enfrente = true;
            }

            

            if (enfrente)
            {
                if (staticVars.velocidadAuto > 15)
                {
                    staticVars.velocidadAuto *= 0.5f;
                    staticVars.cambiarVelocidad = true;
                    staticVars.tipoChoque = 1;
                    staticVars.velChoqueBorde = 200f;
                }

            }
            else
            {
                // A first hit from behind sets the speed straight to 100, whatever it was before.
                staticVars.velocidadAuto = 100f;
                staticVars.cambiarVelocidad = true;
                staticVars.tipoChoque = 1;
                staticVars.velChoqueBorde = 200f;
            }

            
        }

        if (collision.collider.tag == "bordeDer" || collision.collider.tag == "bordeIzq" || collision.collider.tag == "coliderBot")
        {
            if (soundManager.PlayCrash())
            {
                particleCrash.SetActive(true);

                ContactPoint contact = collision.contacts[0];

                particleCrash.transform.position = contact.point;
                StartCoroutine(setParticleFalse());
            }
        }
    }

    IEnumerator setParticleFalse()
    {
        yield return new WaitForSeconds(0.2f);

        particleCrash.SetActive(false);
    }
}
