// Plays the Unity player's part on an Android phone: builds the two levels, then runs one frame
// for each argument (a botones button, a touch at x, Escape, or nothing) and prints the label and scene.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

var clips = Enumerable.Range(0, 7).Select(i => new AudioClip { name = "tono" + i }).ToArray();
var effect = new GameObject("effect").Add(new TimedObjectDestructor()).transform;
var label = new Text();
float[] semitones = { 0, 2, 4, 5, 7, 9, 11, 12 };
Application.levels = new Action[] {
    () => new GameObject("menu").Add(new AudioSource()).gameObject.Add(new botones { tocar = clips, num = label, prefab = effect }),
    () => {
        for (int i = 0; i < 8; i++) {
            var key = new GameObject("key" + i);
            key.transform.position.x = i;
            key.Add(new AudioSource());
            key.Add(new Collider());
            key.Add(new semitonos { semitono = semitones[i], toca = clips, num = label, prefab = effect });
        }
    }
};
Application.platform = RuntimePlatform.Android;
Application.LoadLevel(0);
string last = null;
foreach (var a in args) {
    var button = typeof(botones).GetMethod(a);
    foreach (var b in Application.scene.SelectMany(g => g.components).OfType<botones>().ToList()) {
        button?.Invoke(b, null);
    }
    Input.touches = int.TryParse(a, out int x)
        ? new[] { new Touch { phase = a == last ? TouchPhase.Stationary : TouchPhase.Began, position = new Vector3 { x = x } } }
        : new Touch[0];
    Input.keyUp = a == "Escape" ? KeyCode.Escape : null;
    last = a;
    Application.Frame(.5f);
    Console.WriteLine($"{a}: {label.text} {string.Join(" ", Application.scene.Select(g => g.name))}");
}
