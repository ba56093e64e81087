// The example's scenes: each builds the objects that the scripts look up, by their names and with
// the components they get, as a scene made in the Unity editor would; Load then starts them.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Vehicles.Car;

public static class Scenes {

	/// <summary>
	/// Clears the scene and builds the one named, then calls Start on every script; an unknown
	/// name leaves the scene as it is.
	/// </summary>
	public static void Load (string name) {
		Action build = null;
		int level;
		if (name == "MainMenu") build = MainMenu;
		if (name == "LoadingScreen") build = LoadingScreen;
		if (name.StartsWith("GamePlay") && int.TryParse(name.Substring(8), out level)) build = GamePlay;
		if (build == null) {
			Console.WriteLine("No scene " + name);
			return;
		}
		GameObject.scene.Clear();
		Clock.Clear();
		build();
		Console.WriteLine("Scene " + name);
		Each("Start");
	}

	/// <summary>
	/// One frame: Update on every script, then the scene a script asked for is loaded.
	/// </summary>
	public static void Frame () {
		Each("Update");
		while (Application.levelToLoad != null) {
			string name = Application.levelToLoad;
			Application.levelToLoad = null;
			Load(name);
		}
	}

	static void Each (string method) {
		foreach (GameObject o in GameObject.scene.ToArray()) {
			o.Deliver(method);
		}
	}

	static GameObject At (string name, float x) {
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, 0, 0);
		return o;
	}

	static void MainMenu () {
		// Panels slide on x between -10, 0 and 10; the dialogs wait out of view at -10.
		At("1_MainMenu", 0).AddComponent<MainMenuUI>();
		At("2_LevelSelection", 10).AddComponent<LevelSelectionUI>();
		At("3_CarSelection", 10).AddComponent<CarSelectionUI>();
		At("_Upgrades", 10).AddComponent<UpgradesUI>();
		At("_Loading", 10);
		At("_dialExit", -10);
		At("_dialRateUs", -10);
		foreach (string name in new string[] { "_dialNoMoney", "_dialWelldone", "_store_btn", "_city1", "_city2", "_car1", "_car2" }) {
			new GameObject(name);
		}
		new GameObject("Play").AddComponent<tk2dButton>();
		new GameObject("MoreFun").AddComponent<tk2dButton>();
		foreach (string name in new string[] { "_levelNumber", "_score", "_steering", "_steeringCost", "_engine", "_engineCost", "_fuel", "_fuelCost", "_brake", "_brakeCost" }) {
			new GameObject(name).AddComponent<tk2dTextMesh>();
		}
	}

	static void LoadingScreen () {
		new GameObject("LoadingScreen").AddComponent<LoadingScreenUI>();
	}

	/// <summary>
	/// A race: the player's car with its nitro flame, the camera, and the touch controls.
	/// </summary>
	static void GamePlay () {
		GameObject player = new GameObject("Player");
		player.AddComponent<CarController>();
		GameObject nos = new GameObject("Nos");
		nos.transform.parent = player.transform;
		nos.AddComponent<AudioSource>();
		new GameObject("GameManager").AddComponent<GameManager>().targetPlayer = player;
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<MotionBlur>();
		new GameObject("sliderNos").AddComponent<Slider>();
		new GameObject("Accelerator").AddComponent<AxisTouchButton>();
		GameObject tilt = new GameObject("TiltInput");
		new GameObject("Left").AddComponent<LeftControlUI>().TiltInput = tilt;
		new GameObject("Right").AddComponent<RightControlUI>().TiltInput = tilt;
		NosControlUI nitro = new GameObject("Nitro").AddComponent<NosControlUI>();
		nitro.nosStartClip = new AudioClip("nosStart", 0.5f);
		nitro.nosBoostClip = new AudioClip("nosBoost", 2f);
		nitro.nosOverClip = new AudioClip("nosOver", 1f);
	}
}
