using UnityEngine;

/// <summary>
/// The games' sound bank. The scene gives it its clips.
/// </summary>
public class Son: MonoBehaviour {

	public AudioClip Bonus;
	public AudioClip Poo;
	public AudioClip GameOver;
	public AudioClip Play;

}
