/*
 * Counts the Climb game down once a second from 60, writing each value to the shared timer label.
 * At zero it disables the controls and player, shows the game-over panel, plays GameOver and
 * records the score and best.
 */
using UnityEngine;

public class Climb_Timer: MonoBehaviour {

	/// <summary>
	/// Seconds left.
	/// </summary>
	internal int timer = 60;

	public void Begin () {
		// The first tick runs on the next due pass and already takes one off, so the label reads
		// 59 at once and 0 after 59 seconds.
		Invoke ("Timer", 0);
	}

	void Timer () {
		timer -= 1;
		Games.timerLabel.text = timer.ToString();
		if (timer > 0) {
			Invoke("Timer",1);
		} else {
			// Switches off what Climb.Init switches back on.
			Climb.gameOver = 1;
			Climb.left.enabled = false;
			Climb.right.enabled = false;
			Climb.player.enabled = false;
			Loader.GameOver();
			Loader.clip.clip = Loader.son.GameOver;
			Loader.clip.Play();
			GameObject.Find("Label - Score").GetComponent<UILabel>().text = Climb.score.ToString();
			if (Climb.score > PlayerPrefs.GetInt("ClimbScore")){
				PlayerPrefs.SetInt("ClimbScore", Climb.score);
			}
			GameObject.Find("Label - Best Score").GetComponent<UILabel>().text = PlayerPrefs.GetInt("ClimbScore").ToString();
		}
	}
}
