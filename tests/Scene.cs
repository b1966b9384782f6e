using UnityEngine;
using Xunit;

// The engine stand-in and the scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene {

	/// <summary>
	/// Loads the scene as the start does, with no saved data.
	/// </summary>
	public static void Fresh(string scene) {
		PlayerPrefs.DeleteAll();
		Scenes.Load(scene);
	}

	public static T Get<T>(string name) where T : class {
		return GameObject.Find(name).GetComponent<T>();
	}
}
