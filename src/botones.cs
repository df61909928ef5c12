/*
 * Menu buttons that pick a tone number from 1 to 6. Each pick shows the number in a text field,
 * plays the matching clip and spawns a prefab at this object. The choice is kept in a static field
 * so it outlives scene loads. Play loads scene 1, and Salir or the Android back key quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class botones : MonoBehaviour {
    public AudioClip[] tocar;
    /// <summary>
    /// Static, so the selection survives loading scene 1, where semitonos copies it on Start.
    /// </summary>
    public static int tono = 1;
    public Text num;
    public Transform prefab;

    public void Start() {
        num.text = tono.ToString();
    }

    public void Update() {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape)) {
            Application.Quit();
        }
    }

    public void Salir() {
        Application.Quit();
    }

    public void Play() {
        Application.LoadLevel(1);
    }

    public void Seleccion1() {
        tono = 1;
        num.text = tono.ToString();
        // Clips are indexed 1 to 6, so tocar needs at least seven entries; entry 0 goes unused
        // here.
        audio.clip = tocar[1];
        audio.Play();
        Instantiate(prefab, transform.position, transform.rotation);
    }

    public void Seleccion2() {
        tono = 2;
        num.text = tono.ToString();
        audio.clip = tocar[2];
        audio.Play();
        Instantiate(prefab, transform.position, transform.rotation);
    }

    public void Seleccion3() {
        tono = 3;
        num.text = tono.ToString();
        audio.clip = tocar[3];
        audio.Play();
        Instantiate(prefab, transform.position, transform.rotation);
    }

    public void Seleccion4() {
        tono = 4;
        num.text = tono.ToString();
        audio.clip = tocar[4];
        audio.Play();
        Instantiate(prefab, transform.position, transform.rotation);
    }

    public void Seleccion5() {
        tono = 5;
        num.text = tono.ToString();
        audio.clip = tocar[5];
        audio.Play();
        Instantiate(prefab, transform.position, transform.rotation);
    }

    public void Seleccion6() {
        tono = 6;
        num.text = tono.ToString();
        audio.clip = tocar[6];
        audio.Play();
        Instantiate(prefab, transform.position, transform.rotation);
    }
}
