/*
 * Counts the catch game down one second at a time through chained Invoke calls; when the count is
 * no longer above 0 it ends the game and stores the best score.
 */
using UnityEngine;

public class Block_Timer: MonoBehaviour {

	internal int timer = 60;
	
	public void Begin () {
		Invoke ("Timer", 0);
	}

	/// <summary>
	/// Starting from 60, the first call shows 59 at once; if a poo pushed the value below 0, the
	/// else branch still ends the game.
	/// </summary>
	void Timer () {
		timer -= 1;
		Games.timerLabel.text = timer.ToString();
		if (timer > 0) {
			Invoke("Timer",1);
		} else {
			Block.gameOver = 1;
			Loader.GameOver();
			Loader.clip.clip = Loader.son.GameOver;
			Loader.clip.Play();
			GameObject.Find("Label - Score").GetComponent<UILabel>().text = Block.score.ToString();
			if (Block.score > PlayerPrefs.GetInt("BlockScore")){
				PlayerPrefs.SetInt("BlockScore", Block.score);
			}
			GameObject.Find("Label - Best Score").GetComponent<UILabel>().text = PlayerPrefs.GetInt("BlockScore").ToString();
		}
	}
}
