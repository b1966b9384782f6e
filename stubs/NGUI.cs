// Plain stand-in for NGUI, the interface library: not NGUI, only the members that src/ calls.
// Widgets keep their state; nothing is drawn.
using UnityEngine;

public class UISprite: MonoBehaviour {
}

public class UISpriteAnimation: MonoBehaviour {

	/// <summary>
	/// The count of the clip's sprites, which the scene gives here in place of an atlas.
	/// </summary>
	public int frames;
	public int framesPerSecond;
	public bool isPlaying;

	public void Play() {
		isPlaying = true;
	}

	public void Pause() {
		isPlaying = false;
	}
}

public class UILabel: MonoBehaviour {
	public string text = "";
	public Color color = Color.white;
}
