/*
 * Decays four need bars stored in PlayerPrefs once per second, starting one second after Start.
 * Each tick reads a bar with its Plus and Min rates and subtracts timeMult divided by the bar's
 * period, plus Min, minus Plus. It writes the result back clamped to 0..1.
 */
using UnityEngine;

public class BesoinsManager: MonoBehaviour
{
	private float timeDiff;
	private float joyCurrent;
	private float hungerCurrent;
	private float toiletCurrent;
	private float sleepCurrent;
	private float joyPlus;
	private float hungerPlus;
	private float toiletPlus;
	private float sleepPlus;
	private float joyMin;
	private float hungerMin;
	private float toiletMin;
	private float sleepMin;
	/// <summary>
	/// Scales every base decay. At 1, a full joy bar empties in 3600 one-second ticks (about an
	/// hour) with Plus and Min at 0; hunger takes 7200, toilet 9000 and sleep 14400.
	/// </summary>
	public float timeMult = 1;

	public void Start() {
		InvokeRepeating("BarJoy",1f,1f);
		InvokeRepeating("BarHunger",1f,1f);
		InvokeRepeating("BarToilet",1f,1f);
		InvokeRepeating("BarSleep",1f,1f);
	}

	void BarJoy() {
		joyCurrent = PlayerPrefs.GetFloat("BarJoy");
		joyPlus = PlayerPrefs.GetFloat("PlusJoy");
		joyMin = PlayerPrefs.GetFloat("MinJoy");
		// A Plus larger than the base decay plus Min makes the subtracted amount negative, so the
		// bar rises instead.
		PlayerPrefs.SetFloat("BarJoy", Mathf.Clamp(joyCurrent - ((timeMult/3600) + joyMin - joyPlus), 0f, 1f));
	}

	void BarHunger() {
		hungerCurrent = PlayerPrefs.GetFloat("BarHunger");
		hungerPlus = PlayerPrefs.GetFloat("PlusHunger");
		hungerMin = PlayerPrefs.GetFloat("MinHunger");
		PlayerPrefs.SetFloat("BarHunger", Mathf.Clamp(hungerCurrent - ((timeMult/7200) + hungerMin -hungerPlus), 0f, 1f));
	}

	void BarToilet() {
		toiletCurrent = PlayerPrefs.GetFloat("BarToilet");
		toiletPlus = PlayerPrefs.GetFloat("PlusToilet");
		toiletMin = PlayerPrefs.GetFloat("MinToilet");
		PlayerPrefs.SetFloat("BarToilet", Mathf.Clamp(toiletCurrent - (timeMult/9000 + toiletMin - toiletPlus), 0f, 1f));
	}

	void BarSleep() {
		sleepCurrent = PlayerPrefs.GetFloat("BarSleep");
		sleepPlus = PlayerPrefs.GetFloat("PlusSleep");
		sleepMin = PlayerPrefs.GetFloat("MinSleep");
		PlayerPrefs.SetFloat("BarSleep", Mathf.Clamp(sleepCurrent - (timeMult/14400 + sleepMin - sleepPlus), 0f, 1f));	
	}
}
