using UnityEngine;

/// <summary>
/// The mini-games screen. Holds its score label, its countdown label and the countdown's place
/// on screen, static so the games reach them without references.
/// </summary>
public class Games: MonoBehaviour {

	public static UILabel scoreLabel;
	public static UILabel timerLabel;
	public static Transform timer;

	void Awake () {
		scoreLabel = GameObject.Find("Label - Points").GetComponent<UILabel>();
		timerLabel = GameObject.Find("Label - Timer").GetComponent<UILabel>();
		timer = GameObject.Find("Label - Timer").GetComponent<Transform>();
	}

}
