using UnityEngine;

/// <summary>
/// The HUD's touch buttons. A press sets the button's touch state to 1 and a release to 3, the
/// cycle that CarControl reads from staticVars.
/// </summary>
public class botonesTouch : MonoBehaviour {

	public void izquierdaPresiona() { staticVars.touchIzq = 1; }
	public void izquierdaSuelta() { staticVars.touchIzq = 3; }

	public void derechaPresiona() { staticVars.touchDer = 1; }
	public void derechaSuelta() { staticVars.touchDer = 3; }

	public void frenoIzqPresiona() { staticVars.touchFrenoIzq = 1; }
	public void frenoIzqSuelta() { staticVars.touchFrenoIzq = 3; }

	public void frenoDerPresiona() { staticVars.touchFrenoDer = 1; }
	public void frenoDerSuelta() { staticVars.touchFrenoDer = 3; }
}
