/*
 * Builds a fresh Block scene and drives it with trigger hits and engine time. The tests check
 * scoring, timer changes, respawns and the end of the game, including the best score kept across a
 * reload.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class BlockTests {

	/// <summary>
	/// Both objects are looked up with Find, so both must be active.
	/// </summary>
	static void Hit(string item, string other) {
		GameObject.Find("Sprite - " + item).SendMessage("OnTriggerEnter2D", GameObject.Find(other).GetComponent<Collider2D>());
	}

	static void AssertRespawned(string item) {
		var position = Get<Transform>("Sprite - " + item).localPosition;
		// A respawned item must land within these bounds, above the screen.
		Assert.InRange(position.x, -345, 344);
		Assert.InRange(position.y, 700, 2699);
	}

	[Fact]
	public void CatchesScoreAndChangeTheTimer() {
		Fresh("Block");
		Hit("Burger", "Sprite - panier Cap");
		Assert.Equal("+ 1", Get<UILabel>("Label - +1").text);
		Assert.Equal("Bonus", Loader.clip.played.name);
		Hit("Carrot", "Sprite - panier Cap");
		// A Carrot scores but leaves the timer at 60, while Poo takes 5 off (60 to 55) and still
		// counts as the third point.
		Assert.Equal(60, Block.timer.timer);
		Hit("Poo", "Sprite - panier Cap");
		Assert.Equal(55, Block.timer.timer);
		Assert.Equal("Poo", Loader.clip.played.name);
		Assert.Equal("3", Games.scoreLabel.text);
		AssertRespawned("Poo");
		var pizza = Get<Transform>("Sprite - Pizza").localPosition;
		// A hit by another food item, rather than the basket, neither scores nor moves the item.
		Hit("Pizza", "Sprite - Ice");
		Assert.Equal(3, Block.score);
		Assert.Equal(pizza, Get<Transform>("Sprite - Pizza").localPosition);
		// Below the screen, a single 0.02 s frame is enough for the item to respawn.
		Get<Transform>("Sprite - Fries").localPosition = new Vector3(0, -801, 0);
		Engine.Run(0.02f);
		AssertRespawned("Fries");
	}

	[Fact]
	public void CountdownEndsTheGameAndKeepsTheBest() {
		Fresh("Block");
		Hit("Burger", "Sprite - panier Cap");
		Hit("Ice", "Sprite - panier Cap");
		// After 58.9 s the label reads 1 and the panel is still hidden, so Find returns null; 0.2
		// s more passes 60 and ends the game.
		Engine.Run(58.9f);
		Assert.Equal("1", Games.timerLabel.text);
		Assert.Null(GameObject.Find("Label - Score"));
		Engine.Run(0.2f);
		Assert.Equal("2", Get<UILabel>("Label - Score").text);
		Assert.Equal("2", Get<UILabel>("Label - Best Score").text);
		Assert.Equal("GameOver", Loader.clip.played.name);
		Hit("Pizza", "Sprite - panier Cap");
		Assert.Equal(2, Block.score);
		// Load clears the engine but not PlayerPrefs, so the best of 2 survives a later score of
		// 1.
		Scenes.Load("Block");
		Hit("Burger", "Sprite - panier Cap");
		Engine.Run(60);
		Assert.Equal("1", Get<UILabel>("Label - Score").text);
		Assert.Equal("2", Get<UILabel>("Label - Best Score").text);
		Assert.Equal(2, PlayerPrefs.GetInt("BlockScore"));
	}
}
