/*
 * Turns integer flags into per-second rate values in PlayerPrefs, stored under the Plus and Min
 * keys that the need bars read. Once a second after Start, a flag equal to 1 writes its rate and
 * any other value writes 0. BarHungerAdd instead changes the hunger and joy bars directly.
 */
using UnityEngine;

public class BesoinsModifier: MonoBehaviour
{

	internal int joyPlus;
	internal int hungerPlus;
	internal int toiletPlus;
	internal int sleepPlus;
	internal int joyMin;
	internal int hungerMin;
	internal int toiletMin;
	internal int sleepMin;
	internal float foodMult;
	internal int eat;
	public float timeMult = 1;

	public void Awake() {
	}

	void Start() {	
		InvokeRepeating("BarJoy",1f,1f);
		InvokeRepeating("BarHunger",1f,1f);
		InvokeRepeating("BarToilet",1f,1f);
		InvokeRepeating("BarSleep",1f,1f);
	}

	void BarJoy() {
		if (joyPlus == 1) {
			// With timeMult 1 this is 1/360 per tick, ten times the 1/3600 base joy decay.
			PlayerPrefs.SetFloat("PlusJoy", Mathf.Clamp(timeMult/360, 0f, 1f));
		} else {
			PlayerPrefs.SetFloat("PlusJoy", 0);
		}
		if (joyMin == 1) {
			PlayerPrefs.SetFloat("MinJoy", Mathf.Clamp(timeMult/7200, 0f, 1f));
		} else {
			PlayerPrefs.SetFloat("MinJoy", 0);
		}
	}

	/// <summary>
	/// Hunger has only a Min flag here; this class never writes PlusHunger.
	/// </summary>
	void BarHunger() {
		if (hungerMin == 1) {
			PlayerPrefs.SetFloat("MinHunger", Mathf.Clamp(timeMult/7200, 0f, 1f));
		} else {
			PlayerPrefs.SetFloat("MinHunger", 0);
		}
	}

	public void BarHungerAdd()
	{
		eat = 1;
		// Example: with foodMult 0.2, hunger gains 0.2 and joy gains 0.1, each clamped to at most
		// 1.
		PlayerPrefs.SetFloat("BarHunger", Mathf.Clamp(PlayerPrefs.GetFloat("BarHunger") + foodMult, 0f, 1f));
		PlayerPrefs.SetFloat("BarJoy", Mathf.Clamp(PlayerPrefs.GetFloat("BarJoy") + foodMult/2, 0f, 1f));
	}

	void BarToilet() {
		if (toiletPlus == 1) {
			PlayerPrefs.SetFloat("PlusToilet", Mathf.Clamp(timeMult/15, 0f, 1f));
		} else {
			PlayerPrefs.SetFloat("PlusToilet", 0);
		}
		if (toiletMin == 1) {
			PlayerPrefs.SetFloat("MinToilet", Mathf.Clamp(timeMult/7200, 0f, 1f));
		} else {
			PlayerPrefs.SetFloat("MinToilet", 0);
		}
	}

	void BarSleep() {
		if (sleepPlus == 1) {
			PlayerPrefs.SetFloat("PlusSleep", Mathf.Clamp(timeMult/15, 0f, 1f));
		} else {
			PlayerPrefs.SetFloat("PlusSleep", 0);
		}
		if (sleepMin == 1) {
			PlayerPrefs.SetFloat("MinSleep", Mathf.Clamp(timeMult/7200, 0f, 1f));
		} else {
			PlayerPrefs.SetFloat("MinSleep", 0);
		}
		// This replaces the timeMult/15 value written above, so that larger rate stays only while
		// the sleep bar is full. With timeMult 1 the rate drops from about 0.067 to about 0.0042
		// per tick.
		if (PlayerPrefs.GetFloat("BarSleep") < 1f && sleepPlus == 1) {
			PlayerPrefs.SetFloat("PlusSleep", Mathf.Clamp(timeMult/240, 0f, 1f));
		}
	}
}
