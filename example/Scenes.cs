using UnityEngine;

/// <summary>
/// Builds each scene as the Unity editor would hold it: the objects under the names the scripts
/// look up, the project's components on them and what the inspector gives them. Art is left out.
/// </summary>
public static class Scenes {

	static readonly string[] parts = { "Nose", "Body", "Mouth", "CheekLeft", "CheekRight", "EyesLeft", "EyesRight",
		"EarLeft", "EarRight", "BrowsLeft", "BrowsRight", "FeetLeft", "FeetRight", "Queue" };
	static readonly string[] food = { "Burger", "Carrot", "Fries", "Hot Dog", "Pepper", "Pizza", "Ice", "Poo" };

	/// <summary>
	/// Drops the scene that runs, builds the named one, then wakes and starts it.
	/// </summary>
	public static void Load(string scene) {
		Engine.Clear();
		Application.loadedLevelName = scene;
		if (scene == "Block") {
			BlockGame();
		} else if (scene == "Climb") {
			ClimbGame();
		} else {
			Room(scene);
		}
		Engine.Run(0);
	}

	static GameObject Add(string name, GameObject parent = null) {
		var added = new GameObject(name);
		added.transform.parent = parent?.transform;
		return added;
	}

	/// <summary>
	/// A sprite that is drawn from the start or only once a script shows it.
	/// </summary>
	static GameObject Sprite(string name, bool visible, int framesPerSecond, int frames = 1) {
		var sprite = Add(name);
		sprite.AddComponent<UISprite>().enabled = visible;
		var animation = sprite.AddComponent<UISpriteAnimation>();
		animation.framesPerSecond = framesPerSecond;
		animation.frames = frames;
		return sprite;
	}

	static void Room(string scene) {
		bool blink = scene == "Kitchen" || scene == "Bathroom" || scene == "Dress";
		var idle = Sprite(blink ? "Blink" : "Idle", true, 10);
		foreach (var part in parts) {
			Sprite(part, false, 8, 12);
		}
		if (scene == "Kitchen") {
			Sprite("Eat", false, 8, 24);
			Sprite("Fat01", false, 10);
			Sprite("Fat02", false, 10);
			Sprite("Fat03", false, 10);
		}
		if (blink) {
			idle.AddComponent<Blink>();
		}
		Add("AnimationManager").AddComponent<AnimationManager>();
		Add("BesoinsManager").AddComponent<BesoinsManager>();
		Add("BesoinsModifier").AddComponent<BesoinsModifier>();
	}

	/// <summary>
	/// What both games share: the screen's labels, the sounds and the game-over panel.
	/// </summary>
	static void GamesScreen() {
		Add("Games").AddComponent<Games>();
		Add("Label - Points").AddComponent<UILabel>();
		Add("Label - Timer").AddComponent<UILabel>();
		var loader = Add("Loader");
		loader.AddComponent<AudioSource>();
		var son = loader.AddComponent<Son>();
		son.Bonus = new AudioClip { name = "Bonus" };
		son.Poo = new AudioClip { name = "Poo" };
		son.GameOver = new AudioClip { name = "GameOver" };
		son.Play = new AudioClip { name = "Play" };
		loader.AddComponent<Loader>();
		var panel = Add("Panel - Game Over");
		Add("Label - Score", panel).AddComponent<UILabel>();
		Add("Label - Best Score", panel).AddComponent<UILabel>();
		var points = Add("Label - +1");
		points.AddComponent<UILabel>();
		points.AddComponent<Animation>();
	}

	static void BlockGame() {
		GamesScreen();
		var basket = Add("Sprite - panier Cap");
		basket.AddComponent<Collider2D>();
		basket.AddComponent<ParticleSystem>();
		for (int i = 0; i < food.Length; i++) {
			var item = Add("Sprite - " + food[i]);
			item.AddComponent<UISprite>();
			item.transform.localPosition = new Vector3(-300 + 85 * i, 700 + 250 * i, 0);
			item.AddComponent<Collider2D>();
			item.AddComponent<Rigidbody2D>();
			item.AddComponent<Block_Score>();
		}
		var loader = Add("Block Loader");
		loader.AddComponent<Block_Timer>();
		loader.AddComponent<Block>();
	}

	static void ClimbGame() {
		GamesScreen();
		var player = Add("Player");
		player.AddComponent<Animation>();
		player.AddComponent<Rigidbody2D>();
		Add("button - left").AddComponent<Collider>();
		Add("button - right").AddComponent<Collider>();
		Add("Sprite - particle").AddComponent<ParticleSystem>();
		var trees = new Transform[7];
		var treesPos = new Vector3[7];
		for (int i = 0; i < trees.Length; i++) {
			treesPos[i] = new Vector3(0, -450 + 150 * i, 0);
			trees[i] = Add("Tree " + i).transform;
			trees[i].localPosition = treesPos[i];
		}
		var loader = Add("Climb Loader");
		loader.AddComponent<Climb_Timer>();
		var climb = loader.AddComponent<Climb>();
		climb.trees = trees;
		climb.treesPos = treesPos;
		climb.bonus = new GameObject[3];
		for (int i = 0; i < climb.bonus.Length; i++) {
			climb.bonus[i] = Add("Sprite - bonus " + i, trees[6].gameObject);
			climb.bonus[i].SetActive(i == 0);
		}
	}

}
