/*
 * Runs the in-race pause overlay: Escape or a button calls pause, which shows this object's
 * Canvas, freezes time and silences the player's and rivals' engine audio, while continuar undoes
 * it with fixed volumes. The "ingame" PlayerPrefs flag is 1 while racing and 0 while paused, so
 * Escape pauses only once. The menu and restart buttons show a loading canvas, restore time, then
 * load a scene from a coroutine. Mute state lives in staticVars.volume and is mirrored by two
 * icons.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ControlaPause : MonoBehaviour
{

    public Image icoUnmute, icoMute;

    // Use this for initialization
    void Start()
    {
        // Escape can pause only while this flag is 1; pause clears it and continuar sets it again.
        PlayerPrefs.SetInt("ingame", 1);

        // Any nonzero stored volume counts as unmuted and sets full volume.
        if (staticVars.volume == 0)
        {
            AudioListener.volume = 0;
            icoMute.enabled = true;
            icoUnmute.enabled = false;
        }
        else
        {
            AudioListener.volume = 1;
            icoMute.enabled = false;
            icoUnmute.enabled = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && PlayerPrefs.GetInt("ingame") == 1)
            pause();
    }

    public void pause()
    {
        PlayerPrefs.SetInt("ingame", 0);
        GetComponent<Canvas>().enabled = true;
        // A time scale of 0 stops physics and scaled timers; continuar and both scene-loading
        // coroutines set it back to 1.
        Time.timeScale = 0;
        GameObject.Find("MainEngine").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("ChoqueFuerte").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Skid_01").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Skid_02").GetComponent<AudioSource>().volume = 0;
        GameObject.Find("Skid_Loop").GetComponent<AudioSource>().volume = 0;

        // Each object with this tag needs an AudioSource; otherwise GetComponent returns null and
        // the assignment throws.
        GameObject[] array = GameObject.FindGameObjectsWithTag("motorEnemigo");
        for (int i = 0; i < array.Length; i++)
            array[i].GetComponent<AudioSource>().volume = 0;
    }

    public void volver_menu()
    {
        GameObject.Find("canvas_Loading").GetComponent<Canvas>().enabled = true;

        StartCoroutine(volver_menuReal());
    }

    IEnumerator volver_menuReal()
    {
        // Time must run before the wait: WaitForSeconds uses scaled time, so at a time scale of 0
        // the coroutine would never resume.
        Time.timeScale = 1;
        yield return new WaitForSeconds(0.2f);

        staticVars.FromGame = false;
        Application.LoadLevel("menu");
    }

    public void reiniciar()
    {
        fendeNiaAPI.instance.showInterstitial();

        GameObject.Find("canvas_Loading").GetComponent<Canvas>().enabled = true;
        StartCoroutine(reiniciarReal());
    }

    IEnumerator reiniciarReal()
    {
        Time.timeScale = 1;
        yield return new WaitForSeconds(0.2f);

        staticVars.totalAutos = 8;
        // With 8 cars this gives 9.
        staticVars.posCar = staticVars.totalAutos + 1;

        staticVars.iniciaVars();
        staticVars.inicializaPista();

        staticVars.enOptions = false;
        PlayerPrefs.SetInt("enOptions", 0);
        staticVars.numPlays++;
        PlayerPrefs.SetInt("numPlays", staticVars.numPlays);
        
        // The scene name is "stage0" plus the level, so level 3 loads "stage03".
        Application.LoadLevel("stage0" + staticVars.currentLevel);
    }

    public void continuar()
    {
        PlayerPrefs.SetInt("ingame", 1);
        GetComponent<Canvas>().enabled = false;
        Time.timeScale = 1;
        // These fixed levels replace whatever volumes the sources had before the pause.
        GameObject.Find("MainEngine").GetComponent<AudioSource>().volume = 0.8f;
        GameObject.Find("ChoqueFuerte").GetComponent<AudioSource>().volume = 0.9f;
        GameObject.Find("Skid_01").GetComponent<AudioSource>().volume = 0.2f;
        GameObject.Find("Skid_02").GetComponent<AudioSource>().volume = 0.2f;
        GameObject.Find("Skid_Loop").GetComponent<AudioSource>().volume = 0.2f;

        GameObject[] array = GameObject.FindGameObjectsWithTag("motorEnemigo");
        for (int i = 0; i < array.Length; i++)
            array[i].GetComponent<AudioSource>().volume = 1;
    }

    public void muteUnmute()
    {
        // Toggles between 0 and 1, so 1 becomes 0 and 0 becomes 1; a fractional value like 0.3
        // would become 0.7.
        AudioListener.volume = 1 - AudioListener.volume;
        staticVars.volume = AudioListener.volume;
        if (AudioListener.volume == 0)
        {
            icoMute.enabled = true;
            icoUnmute.enabled = false;
        }
        else
        {
            icoMute.enabled = false;
            icoUnmute.enabled = true;
        }
    }
}
