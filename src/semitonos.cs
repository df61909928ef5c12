/*
 * Plays the tone chosen in the menu, pitch-shifted by semitono, and spawns a prefab whenever a
 * touch begins on this object's collider.
 */
using UnityEngine;
using UnityEngine.UI;

public class semitonos : MonoBehaviour {
    public float semitono;
    public static int tono;
    public Transform prefab;
    public Text num;
    public AudioClip[] toca;
    
    public void Start() {
        tono = botones.tono;
        num.text = botones.tono.ToString();
    }
    
    public void Update() {
        int i = 0;
        while (i < Input.touches.Length) {
            Touch touch = Input.touches[i];
            Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
            RaycastHit hit;
            // Only touches whose ray first hits this object, within 1000 units, count.
            if (Physics.Raycast(ray, out hit, 1000) && hit.collider.gameObject == this.gameObject)
            {
                switch (touch.phase)
                {
                    case TouchPhase.Began:
                        // Equal temperament: semitono 12 gives pitch 2, one octave up; 7 gives
                        // about 1.498.
                        audio.pitch = Mathf.Pow(2, semitono / 12);
                        audio.clip = toca[tono];
                        audio.Play();
                        Instantiate(prefab, transform.position, transform.rotation);
                        break;
                }
            }
            ++i;
        }
    }
}
