/*
 * Runs the climbing game. Each left or right tap while the game is on scores a point, plays a
 * climb clip chosen by the player's X position, and calls Position. Position lowers each tree's
 * target by 150 and recycles trees at the bottom to the top. Update then slides the trees toward
 * their targets.
 */
using UnityEngine;
using System;

public class Climb: MonoBehaviour {

	public static Animation player;
	public static Rigidbody2D playerRB;
	public static Transform playerPos;
	public static UILabel points;
	public Transform[] trees;
	public Vector3[] treesPos;
	public GameObject[] bonus;
	private static Vector3 reset;
	private int random;
	private int randomBonus;
	public static Transform tuto;
	public static Collider left;
	public static Collider right;
	public static ParticleSystem particle;
	public static int touch;
	public static int score;
	public static int gameOver;
	public static int coinsInit;

	public static Climb_Timer timer = null;

	void Start () {
		Init();
	}

	/// <summary>
	/// Puts the player back at the origin with physics on and both buttons enabled, then zeroes
	/// score and game-over flag and starts a 60-second countdown.
	/// </summary>
	public static void Init () {
		timer = GameObject.Find("Climb Loader").GetComponent<Climb_Timer>();
		player = GameObject.Find("Player").GetComponent<Animation>();
		playerPos = GameObject.Find("Player").GetComponent<Transform>();
		playerRB = GameObject.Find("Player").GetComponent<Rigidbody2D>();
		left = GameObject.Find("button - left").GetComponent<Collider>();
		right = GameObject.Find("button - right").GetComponent<Collider>();
		points = GameObject.Find("Label - +1").GetComponent<UILabel>();
		reset = new Vector3(0,600,0);
		player.enabled = true;
		particle = GameObject.Find("Sprite - particle").GetComponent<ParticleSystem>();
		playerRB.isKinematic = false;
		playerRB.velocity = new Vector2 (0,0);
		Games.scoreLabel.text = "0";
		Games.timer.localPosition = new Vector3(-225,405,0);
		playerPos.localPosition = Vector3.zero;
		playerPos.localScale = new Vector3(0.3f,0.3f,0.3f);
		score = 0;
		gameOver = 0;
		timer.timer = 60;
		left.enabled = true;
		right.enabled = true;
		timer.Begin();
	}

	void Update() {
		if (touch == 1) {
			for (int a = 0; a < trees.Length; a++) {
				// Trees at or below -450 stop moving; at 1500 units per second, a 150-unit step
				// takes 0.1 s.
				if (trees[a].localPosition.y > -450) {
				trees[a].localPosition = Vector3.MoveTowards(trees[a].localPosition,treesPos[a],1500*Time.deltaTime);
				}
			}
		}
	}

	void Position () {
		// When tree 6 is above 435, the active bonus is swapped for a random one, which may be the
		// same.
		if (trees[6].localPosition.y > 435) {
			bonus[randomBonus].SetActive(false);
			randomBonus = UnityEngine.Random.Range(0,bonus.Length);
			bonus[randomBonus].SetActive(true);
		}
		for (int a = 0; a < trees.Length; a++) {
			if (trees[a].localPosition.y > -460) {
				// Example: a target of 450 reaches -450 after six taps of 150; the seventh tap
				// moves that tree to the reset point (0, 600) with its target back at 450.
				if (treesPos[a].y != -450) {
					treesPos[a] = new Vector3(0,treesPos[a].y-150,0);
				} else {
					treesPos[a] = new Vector3(0,450,0);
					trees[a].localPosition = reset;
					// Range(0, 2) yields 0 or 1, choosing a mirrored or normal facing for the
					// recycled tree.
					random = UnityEngine.Random.Range(0,2);
					if (random == 1) {
						trees[a].localPosition = reset;
						trees[a].localRotation = Quaternion.Euler(0,180,0);
					}
					if (random == 0) {
						trees[a].localPosition = reset;
						trees[a].localRotation = Quaternion.Euler(0,0,0);
					}
				}
			}
		}
		touch = 1;
	}

	public void Left () {
		if (gameOver == 0) {
			Loader.clip.clip = Loader.son.Play;
			Loader.clip.Play();
		score += 1;
		Games.scoreLabel.text = score.ToString();
		// Within one unit of the centre the first-move clip plays; otherwise X below 100 plays
		// Climb_right and any other X plays Climb_upLeft.
		if (playerPos.localPosition.x > -1 && playerPos.localPosition.x < 1) {
			player.Play("Climb_rightFirst");
		} else if (playerPos.localPosition.x < 100) {
			player.Play("Climb_right");
		} else if (playerPos.localPosition.x > -100) {
			player.Play("Climb_upLeft");
		}
		Position();
		}
	}

	public void Right () {
		if (gameOver == 0) {
			Loader.clip.clip = Loader.son.Play;
			Loader.clip.Play();
		score += 1;
		Games.scoreLabel.text = score.ToString();
		// Outside the centre band, X above 100 plays Climb_left, X below -100 plays Climb_upRight,
		// and any other X plays no clip.
		if (playerPos.localPosition.x > -1 && playerPos.localPosition.x < 1) {
			player.Play("Climb_leftFirst");
		} else if (playerPos.localPosition.x > 100) {
			player.Play("Climb_left");
		} else if (playerPos.localPosition.x < -100) {
			player.Play("Climb_upRight");
		}
		Position();
		}
	}


}
