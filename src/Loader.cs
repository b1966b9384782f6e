using UnityEngine;

/// <summary>
/// Plays the games' sounds through one AudioSource and shows the game-over panel.
/// </summary>
public class Loader: MonoBehaviour {

	public static AudioSource clip;
	public static Son son;
	private static GameObject panel;

	void Awake () {
		clip = GetComponent<AudioSource>();
		son = GetComponent<Son>();
		// Find sees only active objects, so the panel is taken before it is hidden.
		panel = GameObject.Find("Panel - Game Over");
		panel.SetActive(false);
	}

	/// <summary>
	/// Shows the panel, so that its labels "Label - Score" and "Label - Best Score" can be found.
	/// </summary>
	public static void GameOver () {
		panel.SetActive(true);
	}

}
