using UnityEngine;

public class LoadingScreenUI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The scene name is built from the saved level, e.g. level 2 gives "GamePlay2", so a scene
		// with that exact name must exist.
		string scene = "GamePlay" + Preferences.Instance.Level;
		Application.LoadLevel(scene);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
