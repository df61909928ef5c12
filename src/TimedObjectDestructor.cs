/*
 * Destroys its own game object timeOut seconds after waking, optionally detaching its children
 * first so they survive.
 */
using UnityEngine;

public class TimedObjectDestructor : MonoBehaviour {
    public float timeOut = 1f;
    public bool detachChildren = false;
    
    public void Awake() {
        Invoke("DestroyNow", timeOut);
    }
    
    public void DestroyNow() {
        if (detachChildren) {
            transform.DetachChildren();
        }
        DestroyObject(gameObject);
    }
}
