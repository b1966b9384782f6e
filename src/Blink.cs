/*
 * Restarts the Blink sprite animation at once and then every three seconds.
 */
using UnityEngine;

public class Blink: MonoBehaviour {

	private UISpriteAnimation blink;

	void Start () {
		blink = GameObject.Find("Blink").GetComponent<UISpriteAnimation>();
		InvokeRepeating("Play", 0f, 3f);
	}

	void Play () {
		blink.Play();
	}

}
