/*
 * Builds a fresh Climb scene and calls its taps directly. The tests check score and sound, the
 * trees stepping down, the clip chosen for each side and player position, the bonus rotation, and
 * the countdown's end with the best score.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class ClimbTests {

	[Fact]
	public void TapsScoreClimbByTheSideAndStepTheTreeDown() {
		Fresh("Climb");
		var climb = Get<Climb>("Climb Loader");
		climb.Left();
		Assert.Equal("1", Games.scoreLabel.text);
		Assert.Equal("Play", Loader.clip.played.name);
		Engine.Run(0.5f);
		// One step moves each tree down 150, and tree 0 wraps from -450 to the top at 450.
		Assert.Equal(450, climb.trees[0].localPosition.y);
		for (int i = 1; i < 7; i++) {
			Assert.Equal(-600 + 150 * i, climb.trees[i].localPosition.y);
		}
		// Each row sets the player's x and taps one side (true is Right), then expects the clip
		// named.
		foreach (var (right, x, clip) in new[] { (false, 0, "Climb_rightFirst"), (false, -200, "Climb_right"), (false, 200, "Climb_upLeft"),
				(true, 0, "Climb_leftFirst"), (true, 200, "Climb_left"), (true, -200, "Climb_upRight") }) {
			Climb.playerPos.localPosition = new Vector3(x, 0, 0);
			if (right) climb.Right(); else climb.Left();
			Assert.Equal(clip, Climb.player.played);
		}
		// One tap before the table plus six in it.
		Assert.Equal(7, Climb.score);
		var shown = new HashSet<string>();
		// Over 140 taps 0.1 s apart, exactly one bonus must be active each time and more than one
		// must appear.
		for (int i = 0; i < 140; i++) {
			climb.Left();
			shown.Add(climb.bonus.Single(b => b.activeSelf).name);
			Engine.Run(0.1f);
		}
		Assert.True(shown.Count > 1);
	}

	[Fact]
	public void CountdownEndsTheGameAndKeepsTheBest() {
		Fresh("Climb");
		var climb = Get<Climb>("Climb Loader");
		climb.Right();
		climb.Right();
		Engine.Run(59.1f);
		Assert.Equal("0", Games.timerLabel.text);
		Assert.False(Climb.left.enabled || Climb.right.enabled || Climb.player.enabled);
		Assert.Equal("GameOver", Loader.clip.played.name);
		// After game over a tap no longer scores.
		climb.Left();
		Assert.Equal(2, Climb.score);
		Assert.Equal("2", Get<UILabel>("Label - Score").text);
		Assert.Equal(2, PlayerPrefs.GetInt("ClimbScore"));
		Scenes.Load("Climb");
		Get<Climb>("Climb Loader").Left();
		Engine.Run(60);
		Assert.Equal("1", Get<UILabel>("Label - Score").text);
		Assert.Equal("2", Get<UILabel>("Label - Best Score").text);
		Assert.Equal(2, PlayerPrefs.GetInt("ClimbScore"));
	}
}
