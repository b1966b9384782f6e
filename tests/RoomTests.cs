/*
 * Builds the room scenes fresh and checks the pet's animations: a part shown for its clip's
 * length, the idle pose fattening in the Kitchen, and the blink repeat. It also checks the needs
 * bars draining, following the modifier's rates, and taking food.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class RoomTests {

	/// <summary>
	/// Counts enabled UISprites whether or not the object is active.
	/// </summary>
	static string Visible() {
		return string.Join(",", Engine.objects.Where(o => o.GetComponent<UISprite>()?.enabled == true).Select(o => o.name));
	}

	[Fact]
	public void PartTouchShowsThePartUntilItsClipEnds() {
		Fresh("Bedroom");
		var pet = Get<AnimationManager>("AnimationManager");
		pet.Nose();
		Assert.Equal("Nose", Visible());
		Assert.True(Get<UISpriteAnimation>("Nose").isPlaying);
		pet.Body();
		Assert.Equal("Body", Visible());
		// 12 frames at 8 fps.
		Engine.Run(1.4f);
		Assert.Equal("Body", Visible());
		Engine.Run(0.2f);
		Assert.Equal("Idle", Visible());
	}

	[Fact]
	public void KitchenTouchesFattenTheIdlePose() {
		Fresh("Kitchen");
		var pet = Get<AnimationManager>("AnimationManager");
		pet.Eat();
		Assert.Equal("Eat", Visible());
		// Eat is 24 frames at 8 fps, 3 s, so after 4 s it has ended and an idle pose shows.
		Engine.Run(4);
		// Each touch and its scheduled reset count 2: 2, 4, 6, 8, 10, 12.
		foreach (var idle in new[] { "Blink", "Fat01", "Fat01", "Fat02", "Fat02", "Fat03" }) {
			Assert.Equal(idle, Visible());
			pet.Nose();
			// Two seconds outlast the 1.5 s Nose clip, so the next check sees the idle pose again.
			Engine.Run(2);
		}
	}

	[Fact]
	public void BlinkPlaysAtOnceThenEveryThreeSeconds() {
		Fresh("Dress");
		var blink = Get<UISpriteAnimation>("Blink");
		Assert.True(blink.isPlaying);
		blink.Pause();
		// Paused at load, it stays paused for 2.9 s and plays again by 3.1 s.
		Engine.Run(2.9f);
		Assert.False(blink.isPlaying);
		Engine.Run(0.2f);
		Assert.True(blink.isPlaying);
	}

	[Fact]
	public void BarsDrainAtTheirRatesDownToZero() {
		Fresh("Bathroom");
		PlayerPrefs.SetFloat("BarJoy", 0.5f);
		PlayerPrefs.SetFloat("BarHunger", 0.5f);
		PlayerPrefs.SetFloat("BarToilet", 0.5f);
		PlayerPrefs.SetFloat("BarSleep", 0.0005f);
		// Ten seconds at 1/3600, 1/7200 and 1/9000 a second drain the first three bars. Sleep
		// starts below its drain and stops at exactly 0.
		Engine.Run(10);
		Assert.Equal(0.5f - 10f / 3600, PlayerPrefs.GetFloat("BarJoy"), 5);
		Assert.Equal(0.5f - 10f / 7200, PlayerPrefs.GetFloat("BarHunger"), 5);
		Assert.Equal(0.5f - 10f / 9000, PlayerPrefs.GetFloat("BarToilet"), 5);
		Assert.Equal(0f, PlayerPrefs.GetFloat("BarSleep"));
	}

	[Fact]
	public void ModifierFlagsBecomeRatesThatTheBarsFollow() {
		Fresh("Bathroom");
		PlayerPrefs.SetFloat("BarJoy", 0.5f);
		PlayerPrefs.SetFloat("BarSleep", 0.999f);
		var modifier = Get<BesoinsModifier>("BesoinsModifier");
		modifier.joyPlus = 1;
		modifier.toiletMin = 1;
		modifier.sleepPlus = 1;
		Engine.Run(1);
		Assert.Equal(1f / 360, PlayerPrefs.GetFloat("PlusJoy"));
		Assert.Equal(1f / 7200, PlayerPrefs.GetFloat("MinToilet"));
		Assert.Equal(1f / 240, PlayerPrefs.GetFloat("PlusSleep"));
		// Joy drains for both seconds but gains 1/360 only for the second, after the flag became a
		// rate. Sleep overshoots and stops at 1, with PlusSleep then reading 1/15.
		Engine.Run(1);
		Assert.Equal(0.5f - 2f / 3600 + 1f / 360, PlayerPrefs.GetFloat("BarJoy"), 5);
		Assert.Equal(1f, PlayerPrefs.GetFloat("BarSleep"));
		Assert.Equal(1f / 15, PlayerPrefs.GetFloat("PlusSleep"));
	}

	[Fact]
	public void FoodAddsToHungerAndHalfToJoy() {
		Fresh("Kitchen");
		PlayerPrefs.SetFloat("BarHunger", 0.9f);
		PlayerPrefs.SetFloat("BarJoy", 0.5f);
		var modifier = Get<BesoinsModifier>("BesoinsModifier");
		modifier.foodMult = 0.2f;
		// With foodMult 0.2, hunger goes from 0.9 to 1.1 but stops at 1, and joy gains half, from
		// 0.5 to 0.6.
		modifier.BarHungerAdd();
		Assert.Equal(1f, PlayerPrefs.GetFloat("BarHunger"));
		Assert.Equal(0.6f, PlayerPrefs.GetFloat("BarJoy"), 5);
	}
}
