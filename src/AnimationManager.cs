/*
 * Drives the pet's touch reactions. Start looks up each body-part object in the scene by name,
 * keeps its sprite animation and its sprite, and pauses the animation. Each public touch method
 * returns the pet to rest through Reset, hides the idle sprite, then shows and plays one part's
 * clip and schedules Reset for when the clip ends. Reset is the shared return path: it hides every
 * part sprite and restores the idle sprite. In the Kitchen scene it also counts its calls in fat
 * and swaps the idle sprite for heavier variants as the count grows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AnimationManager: MonoBehaviour {

	/// <summary>
	/// Count of Reset calls made in the Kitchen scene; it starts at 0 for each instance and selects
	/// which idle variant is shown.
	/// </summary>
	private int fat;
	private UISpriteAnimation bodyGO;
	private UISprite bodyVis;
	private UISpriteAnimation eatGO;
	private UISprite eatVis;
	private UISpriteAnimation noseGO;
	private UISprite noseVis;
	private UISpriteAnimation mouthGO;
	private UISprite mouthVis;
	private UISpriteAnimation cheekLeftGO;
	private UISprite cheekLeftVis;
	private UISpriteAnimation browsLeftGO;
	private UISprite browsLeftVis;
	private UISpriteAnimation browsRightGO;
	private UISprite browsRightVis;
	private UISpriteAnimation cheekRightGO;
	private UISprite cheekRightVis;
	private UISpriteAnimation feetLeftGO;
	private UISprite feetLeftVis;
	private UISpriteAnimation feetRightGO;
	private UISprite feetRightVis;
	private UISpriteAnimation eyesRightGO;
	private UISprite eyesRightVis;
	private UISpriteAnimation eyesLeftGO;
	private UISprite eyesLeftVis;
	private UISpriteAnimation earLeftGO;
	private UISprite earLeftVis;
	private UISpriteAnimation earRightGO;
	private UISprite earRightVis;
	private UISpriteAnimation queueGO;
	private UISprite queueVis;
	/// <summary>
	/// The sprite shown at rest. Start picks it by scene and Reset may replace it in the Kitchen,
	/// so it does not always point to the same object.
	/// </summary>
	private UISprite idleVis;

	void Start () {
	
		// These three scenes use the object named Blink as the resting sprite; every other scene
		// uses Idle.
		if(Application.loadedLevelName == "Bathroom" || Application.loadedLevelName == "Dress" || Application.loadedLevelName == "Kitchen") {
			idleVis = GameObject.Find("Blink").GetComponent<UISprite>();
		}
		else {
			idleVis = GameObject.Find("Idle").GetComponent<UISprite>();
		}

		// Each part is paused here so nothing plays until its touch method calls Play; the sprite
		// reference is what Reset and the touch methods switch on and off.
		noseGO = GameObject.Find("Nose").GetComponent<UISpriteAnimation>();
		noseVis = GameObject.Find("Nose").GetComponent<UISprite>();
		noseGO.Pause();

		bodyGO = GameObject.Find("Body").GetComponent<UISpriteAnimation>();
		bodyVis = GameObject.Find("Body").GetComponent<UISprite>();
		bodyGO.Pause();

		mouthGO = GameObject.Find("Mouth").GetComponent<UISpriteAnimation>();
		mouthVis = GameObject.Find("Mouth").GetComponent<UISprite>();
		mouthGO.Pause();

		cheekLeftGO = GameObject.Find("CheekLeft").GetComponent<UISpriteAnimation>();
		cheekLeftVis = GameObject.Find("CheekLeft").GetComponent<UISprite>();
		cheekLeftGO.Pause();

		cheekRightGO = GameObject.Find("CheekRight").GetComponent<UISpriteAnimation>();
		cheekRightVis = GameObject.Find("CheekRight").GetComponent<UISprite>();
		cheekRightGO.Pause();

		eyesLeftGO = GameObject.Find("EyesLeft").GetComponent<UISpriteAnimation>();
		eyesLeftVis = GameObject.Find("EyesLeft").GetComponent<UISprite>();
		eyesLeftGO.Pause();

		eyesRightGO = GameObject.Find("EyesRight").GetComponent<UISpriteAnimation>();
		eyesRightVis = GameObject.Find("EyesRight").GetComponent<UISprite>();
		eyesRightGO.Pause();

		earLeftGO = GameObject.Find("EarLeft").GetComponent<UISpriteAnimation>();
		earLeftVis = GameObject.Find("EarLeft").GetComponent<UISprite>();
		earLeftGO.Pause();

		earRightGO = GameObject.Find("EarRight").GetComponent<UISpriteAnimation>();
		earRightVis = GameObject.Find("EarRight").GetComponent<UISprite>();
		earRightGO.Pause();

		browsLeftGO = GameObject.Find("BrowsLeft").GetComponent<UISpriteAnimation>();
		browsLeftVis = GameObject.Find("BrowsLeft").GetComponent<UISprite>();
		browsLeftGO.Pause();

		browsRightGO = GameObject.Find("BrowsRight").GetComponent<UISpriteAnimation>();
		browsRightVis = GameObject.Find("BrowsRight").GetComponent<UISprite>();
		browsRightGO.Pause();

		feetLeftGO = GameObject.Find("FeetLeft").GetComponent<UISpriteAnimation>();
		feetLeftVis = GameObject.Find("FeetLeft").GetComponent<UISprite>();
		feetLeftGO.Pause();

		feetRightGO = GameObject.Find("FeetRight").GetComponent<UISpriteAnimation>();
		feetRightVis = GameObject.Find("FeetRight").GetComponent<UISprite>();
		feetRightGO.Pause();

		queueGO = GameObject.Find("Queue").GetComponent<UISpriteAnimation>();
		queueVis = GameObject.Find("Queue").GetComponent<UISprite>();
		queueGO.Pause();

		// The eat clip is looked up only in the Kitchen, so eatGO and eatVis stay null in other
		// scenes; Reset reads eatVis only under the same scene check.
		if (Application.loadedLevelName == "Kitchen") {
			eatGO = GameObject.Find("Eat").GetComponent<UISpriteAnimation>();
			eatVis = GameObject.Find("Eat").GetComponent<UISprite>();
			eatGO.Pause();
		}

	} 

	public void Eat() {
		// Calling Reset first hides whichever part is still showing and cancels its pending Reset,
		// so a new tap cuts the previous clip short instead of stacking timers.
		Reset();
		idleVis.enabled = false;
		eatVis.enabled = true;
		eatGO.Play();
		// The delay passed is the clip's length: its frames at framesPerSecond.
		Invoke("Reset", (float)eatGO.frames / eatGO.framesPerSecond);
	}

	public void Queue() {
		Reset();
		idleVis.enabled = false;
		queueVis.enabled = true;
		queueGO.Play();
		// Example: a clip of 12 frames at 24 frames per second schedules Reset 0.5 s later; the
		// cast to float keeps 12 / 24 from truncating to 0 in integer division.
		Invoke("Reset", (float)queueGO.frames / queueGO.framesPerSecond);
	}

	public void FeetRight() {
		Reset();
		idleVis.enabled = false;
		feetRightVis.enabled = true;
		feetRightGO.Play();
		Invoke("Reset", (float)feetRightGO.frames / feetRightGO.framesPerSecond);
	}

	public void FeetLeft() {
		Reset();
		idleVis.enabled = false;
		feetLeftVis.enabled = true;
		feetLeftGO.Play();
		Invoke("Reset", (float)feetLeftGO.frames / feetLeftGO.framesPerSecond);
	}

	public void BrowsRight() {
		Reset();
		idleVis.enabled = false;
		browsRightVis.enabled = true;
		browsRightGO.Play();
		Invoke("Reset", (float)browsRightGO.frames / browsRightGO.framesPerSecond);
	}

	public void BrowsLeft() {
		Reset();
		idleVis.enabled = false;
		browsLeftVis.enabled = true;
		browsLeftGO.Play();
		Invoke("Reset", (float)browsLeftGO.frames / browsLeftGO.framesPerSecond);
	}

	public void EarRight() {
		Reset();
		idleVis.enabled = false;
		earRightVis.enabled = true;
		earRightGO.Play();
		Invoke("Reset", (float)earRightGO.frames / earRightGO.framesPerSecond);
	}

	public void EarLeft() {
		Reset();
		idleVis.enabled = false;
		earLeftVis.enabled = true;
		earLeftGO.Play();
		Invoke("Reset", (float)earLeftGO.frames / earLeftGO.framesPerSecond);
	}

	public void EyesRight() {
		Reset();
		idleVis.enabled = false;
		eyesRightVis.enabled = true;
		eyesRightGO.Play();
		Invoke("Reset", (float)eyesRightGO.frames / eyesRightGO.framesPerSecond);
	}	

	public void EyesLeft() {
		Reset();
		idleVis.enabled = false;
		eyesLeftVis.enabled = true;
		eyesLeftGO.Play();
		Invoke("Reset", (float)eyesLeftGO.frames / eyesLeftGO.framesPerSecond);
	}

	public void CheekRight() {
		Reset();
		idleVis.enabled = false;
		cheekRightVis.enabled = true;
		cheekRightGO.Play();
		Invoke("Reset", (float)cheekRightGO.frames / cheekRightGO.framesPerSecond);
	}

	public void CheekLeft() {
		Reset();
		idleVis.enabled = false;
		cheekLeftVis.enabled = true;
		cheekLeftGO.Play();
		Invoke("Reset", (float)cheekLeftGO.frames / cheekLeftGO.framesPerSecond);
	}

	public void Mouth() {
		Reset();
		idleVis.enabled = false;
		mouthVis.enabled = true;
		mouthGO.Play();
		Invoke("Reset", (float)mouthGO.frames / mouthGO.framesPerSecond);
	}

	public void Body() {
		Reset();
		idleVis.enabled = false;
		bodyVis.enabled = true;
		bodyGO.Play();
		Invoke("Reset", (float)bodyGO.frames / bodyGO.framesPerSecond);
	}

	public void Nose() {
		Reset();
		idleVis.enabled = false;
		noseVis.enabled = true;
		noseGO.Play();
		Invoke("Reset", (float)noseGO.frames / noseGO.framesPerSecond);
	}

	/// <summary>
	/// Drops the Reset still pending from an earlier touch, hides every part sprite and shows the
	/// idle pose. In the Kitchen each call also raises fat by 1. That includes the call at the start
	/// of every touch method and the scheduled one, so one tap adds 2.
	/// </summary>
	public void Reset() {
		// Cancelling first keeps a Reset scheduled by an earlier clip from firing in the middle of
		// the clip that follows.
		CancelInvoke("Reset");
		idleVis.enabled = true;
		// Every part is disabled, not only the one that played, so any touch method can call Reset
		// without knowing which clip was active.
		bodyVis.enabled = false;
		noseVis.enabled = false;
		mouthVis.enabled = false;
		cheekLeftVis.enabled = false;
		cheekRightVis.enabled = false;
		eyesLeftVis.enabled = false;
		eyesRightVis.enabled = false;
		earLeftVis.enabled = false;
		earRightVis.enabled = false;
		browsLeftVis.enabled = false;
		browsRightVis.enabled = false;
		feetLeftVis.enabled = false;
		feetRightVis.enabled = false;
		queueVis.enabled = false;

		if (Application.loadedLevelName == "Kitchen") {
			eatVis.enabled = false;
			// Worked count: starting at 0, a first tap brings fat to 1 and its scheduled Reset
			// brings it to 2; the second tap's opening Reset reaches 3, which selects Fat01.
			fat++;
			if (fat <= 6 && fat >= 3) {
				// The current idle sprite is hidden before the reference moves; otherwise the old
				// resting sprite would stay visible alongside the new one.
				idleVis.enabled = false;
				idleVis = GameObject.Find("Fat01").GetComponent<UISprite>();
				idleVis.enabled = true;
			}
			// The ranges 3 to 6, 7 to 10, and 11 and up do not overlap, so at most one branch runs
			// per call; below 3 the idle sprite chosen in Start stays.
			if (fat <= 10 && fat >= 7) {
				idleVis.enabled = false;
				idleVis = GameObject.Find("Fat02").GetComponent<UISprite>();
				idleVis.enabled = true;
			}
			// Once fat reaches 11, this branch runs on every later Kitchen Reset and finds Fat03
			// by name again each time.
			if (fat >= 11) {
				idleVis.enabled = false;
				idleVis = GameObject.Find("Fat03").GetComponent<UISprite>();
				idleVis.enabled = true;
			}
		}
	}

}
