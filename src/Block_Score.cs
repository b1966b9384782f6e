/*
 * Handles one falling item in the catch game. Catching it with the basket while the game is
 * running gives feedback chosen by the object's name, adds 1 to the score whatever the item, and
 * sends the item back to a random spot above the screen. Update does the same respawn when the
 * item falls past the bottom.
 */
using UnityEngine;
using System;

public class Block_Score: MonoBehaviour {

	private int randomPosX;
	private int randomPosY;
	private float randomMass;
	private Transform pos;
	private Rigidbody2D body;

	void Start () {
		pos = GetComponent<Transform>();
		body = GetComponent<Rigidbody2D>();
	}	

	void OnTriggerEnter2D(Collider2D other) {
		// Checking gameOver here stops catches from counting after time runs out, since items keep
		// falling and colliding.
		if (Block.gameOver == 0 && other.name == "Sprite - panier Cap") {
			if (name == "Sprite - Burger") {
				Block.particle.startColor = Color.green;
				Block.particle.Play();
				Block.points.text = "+ 1";
				Block.points.color = Color.green;
				// Rewinding before Play restarts the label's animation from its first frame even
				// if the previous one is still running.
				Block.points.gameObject.GetComponent<Animation>().Rewind();
				Block.points.gameObject.GetComponent<Animation>().Play();
				Loader.clip.clip = Loader.son.Bonus;
				Loader.clip.Play();
			}
			if (name == "Sprite - Carrot") {
				Block.particle.startColor = Color.yellow;
				Block.particle.Play();
				// The carrot adds one second to the countdown; the poo branch below subtracts
				// five.
				Block.timer.timer += 1;
				Block.points.text = "+ 1s";
				Block.points.color = Color.white;
				Block.points.gameObject.GetComponent<Animation>().Rewind();
				Block.points.gameObject.GetComponent<Animation>().Play();
				Loader.clip.clip = Loader.son.Bonus;
				Loader.clip.Play();
			}
			if (name == "Sprite - Fries") {
				Block.particle.startColor = Color.red;
				Block.particle.Play();
				Block.points.text = "+ 1";
				Block.points.color = Color.green;
				Block.points.gameObject.GetComponent<Animation>().Rewind();
				Block.points.gameObject.GetComponent<Animation>().Play();
				Loader.clip.clip = Loader.son.Bonus;
				Loader.clip.Play();
			}
			if (name == "Sprite - Hot Dog") {
				Block.particle.startColor = Color.red;
				Block.particle.Play();
				Block.points.text = "+ 1";
				Block.points.color = Color.green;
				Block.points.gameObject.GetComponent<Animation>().Rewind();
				Block.points.gameObject.GetComponent<Animation>().Play();
				Loader.clip.clip = Loader.son.Bonus;
				Loader.clip.Play();
			}
			if (name == "Sprite - Pepper") {
				Block.particle.startColor = Color.yellow;
				Block.particle.Play();
				Block.points.text = "+ 1";
				Block.points.color = Color.green;
				Block.points.gameObject.GetComponent<Animation>().Rewind();
				Block.points.gameObject.GetComponent<Animation>().Play();
				Loader.clip.clip = Loader.son.Bonus;
				Loader.clip.Play();
			}
			if (name == "Sprite - Pizza") {
				Block.particle.startColor = Color.red;
				Block.particle.Play();
				Block.points.text = "+ 1";
				Block.points.color = Color.green;
				Block.points.gameObject.GetComponent<Animation>().Rewind();
				Block.points.gameObject.GetComponent<Animation>().Play();
				Loader.clip.clip = Loader.son.Bonus;
				Loader.clip.Play();
			}
			if (name == "Sprite - Ice") {
				Block.particle.startColor = Color.magenta;
				Block.particle.Play();
				Block.points.text = "+ 1";
				Block.points.color = Color.green;
				Block.points.gameObject.GetComponent<Animation>().Rewind();
				Block.points.gameObject.GetComponent<Animation>().Play();
				Loader.clip.clip = Loader.son.Bonus;
				Loader.clip.Play();
			}
			if(name == "Sprite - Poo") {
				Block.particle.startColor = Color.black;
				Block.particle.Play();
				Block.timer.timer -= 5;
				Block.points.text = "- 10s";
				Block.points.color = Color.red;
				Block.points.gameObject.GetComponent<Animation>().Rewind();
				Block.points.gameObject.GetComponent<Animation>().Play();
				Loader.clip.clip = Loader.son.Poo;
				Loader.clip.Play();
			}
			// This runs after every name check, so each caught item, poo included, adds one point.
			Block.score += 1;
			Games.scoreLabel.text = Block.score.ToString();
			// Integer Range excludes its upper bound, so X falls in -345..344 and Y in 700..2699;
			// the float mass range includes both ends.
			randomPosX = UnityEngine.Random.Range(-345,345);
			randomPosY = UnityEngine.Random.Range(700,2700);
			randomMass = UnityEngine.Random.Range(0.005f,0.01f);
			body.mass = randomMass;
			// Vertical speed is clamped to -1..0 so a respawned item starts slowly instead of
			// keeping its fall speed, and horizontal speed is set to zero.
			body.velocity = new Vector2 (0,Mathf.Clamp(body.velocity.y,-1,0));
			pos.localPosition = new Vector3(randomPosX,randomPosY,0);
		}
	}

	void Update() {
		// An item that falls below -800 without being caught is reused the same way, with no
		// change to the score.
		if (pos.localPosition.y < -800) {
			randomPosX = UnityEngine.Random.Range(-345,345);
			randomPosY = UnityEngine.Random.Range(700,2700);
			randomMass = UnityEngine.Random.Range(0.005f,0.01f);
			body.velocity = new Vector2 (0,Mathf.Clamp(body.velocity.y,-1,0));
			body.mass = randomMass;
			pos.localPosition = new Vector3(randomPosX,randomPosY,0);		
		}

	}

}
