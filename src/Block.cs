/*
 * Holds the catch game's static state, shared by the item and timer scripts. Init runs from Awake;
 * it zeroes the score and game-over flag, then sets the countdown to 60 and starts it.
 */
using UnityEngine;

public class Block: MonoBehaviour {

	public static Block_Timer timer;
	public static Collider2D player;
	public static ParticleSystem particle;
	public static int score;
	public static int gameOver;
	public static int coinsInit;
	public static UILabel points;
	public static Transform tuto;

	void Awake () {
		Init();
	}

	public static void Init () {
		timer = GameObject.Find("Block Loader").GetComponent<Block_Timer>();
		particle = GameObject.Find("Sprite - panier Cap").GetComponent<ParticleSystem>();
		points = GameObject.Find("Label - +1").GetComponent<UILabel>();
		Games.scoreLabel.text = "0";
		Games.timer.localPosition = new Vector3(-225,405,0);
		score = 0;
		gameOver = 0;
		timer.timer = 60;
		timer.Begin();
	}

}
