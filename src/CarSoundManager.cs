/*
 * Makes the engine pitch follow the car's speed in gear bands. An upshift drops the pitch, and the
 * drop then slowly recovers. Crash clips are played at random. Stop requests are queued in toStop
 * and faded out over 0.2 seconds, after which each source is stopped and its volume restored.
 * Start needs carControl assigned and the "Crash" and "Engine/MainEngine" children in place.
 */
using UnityEngine;
using System.Collections.Generic;

public class CarSoundManager : MonoBehaviour {

	private const float FADE_OUT_SECONDS = 0.2f;

	private List<AudioSource> crashes;
	private AudioSource mainEngine;
	private Dictionary<AudioSource, float> toStop;

	public float MinPitchEngine = 1;
	public float MaxPitchEngine = 2.2f;

	public float topGear = 6;
	private int currentGear = 0;

	public CarControl carControl;
	private float diff;

	private int indexSkid;

	// Use this for initialization
	void Start () {
		// Raises the pitch range by 0.3. With the defaults it becomes 1.3 to 2.5.
		MinPitchEngine += 0.3f;
		MaxPitchEngine += 0.3f;

		if(carControl == null) {
			throw new UnityException("Car control must definied");
		}

		Initialize();
	}

	private void Initialize() {
		toStop = new Dictionary<AudioSource, float>();
		crashes = new List<AudioSource>();
		foreach(Transform t in transform.FindChild("Crash").transform) {
			crashes.Add(t.transform.GetComponent<AudioSource>());
		}

		mainEngine = transform.FindChild("Engine").FindChild("MainEngine").transform.GetComponent<AudioSource>();
		mainEngine.pitch = MinPitchEngine;
		mainEngine.Play();
	}

	void Update() {
		AudiosToFadeOut();
		GearControl();
	}

	private void GearControl() {
		// The gear is a sixth of the speed range, truncated. For example, 45 / 90 gives gear 3.
		int newGear = (int)(topGear * (carControl.velActual / carControl.maxVel));
		if(currentGear == newGear) {
			// For example, at speed 45 the pitch is 0.5 * 1.2 + 1.3 = 1.9, minus the current drop.
			mainEngine.pitch = carControl.velActual / carControl.maxVel  * (MaxPitchEngine - MinPitchEngine) + MinPitchEngine - diff ;

			if(diff > 0) {
				diff -= staticVars.deltaTime * 0.05f;
			}
		}
		else {
			// An upshift below the top gear sets a drop of 0.4 * gear / 6, so gear 3 gives 0.2.
			// The drop decays by 0.05 per second. The pitch is not updated on the frame the gear
			// changes.
			if(newGear != topGear && newGear > currentGear) { 
				diff = 0.4f * (newGear / topGear);

				if(diff > 0.4f) {
					diff = 0.4f;
				}
			}
		}
		currentGear = newGear;
	}

	public void PlaySkid() {
		if(indexSkid == 0) {
			indexSkid = 1;
		}
		else {
			indexSkid = 0;
		}
	}

	public void StopSkid() {
	}

	public void PlayEngine(int gearLevel) {
		if(mainEngine.isPlaying) {
			return;
		}
			
		mainEngine.Play();
	}

	public void StopEngine() {
		// A source already fading keeps its fade, and the volume it is restored to after Stop.
		if(mainEngine.isPlaying && !toStop.ContainsKey(mainEngine)) {
			toStop.Add(mainEngine, mainEngine.volume);
		}
	}

	public bool PlayCrash() {
		int index = Random.Range(0, crashes.Count);
		if(!crashes[index].isPlaying) {
			crashes[index].Play();
			return true;
		}
		return false;
	}

	public void StopCrash() {
		foreach(AudioSource a  in crashes) {
			if(a.isPlaying && !toStop.ContainsKey(a)) {
				toStop.Add(a, a.volume);
			}
		}
	}

	private void AudiosToFadeOut() {
		if(toStop.Count == 0) {
			return;
		}

		List<AudioSource> toRemove = new List<AudioSource>();
		foreach(AudioSource a in toStop.Keys) {
			// Removes the stored starting volume over FADE_OUT_SECONDS. For example, a volume of 1
			// at 60 fps falls about 0.083 per frame and stops after about 12 frames.
			a.volume -= staticVars.deltaTime * toStop[a] / FADE_OUT_SECONDS;
			if(a.volume <= 0) {
				a.Stop();
				a.volume = toStop[a];
				toRemove.Add(a);
			}
		}

		// Entries are removed after the loop, because changing a Dictionary while enumerating its
		// keys throws.
		foreach(AudioSource a  in toRemove) {
			toStop.Remove(a);
		}
	}
}
