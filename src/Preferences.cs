using UnityEngine;

/// <summary>
/// The game's saved settings; each property reads and writes PlayerPrefs under its own key.
/// </summary>
public class Preferences {

	public static readonly Preferences Instance = new Preferences();

	public int Level {
		get { return PlayerPrefs.GetInt("Level", 1); }
		set { PlayerPrefs.SetInt("Level", value); }
	}

	public int RateUs {
		get { return PlayerPrefs.GetInt("RateUs", 0); }
		set { PlayerPrefs.SetInt("RateUs", value); }
	}

	public int Score {
		get { return PlayerPrefs.GetInt("Score", 0); }
		set { PlayerPrefs.SetInt("Score", value); }
	}

	// The stats start on their first level, the first entry of UpgradesUI's lists.
	public float Steering {
		get { return PlayerPrefs.GetFloat("Steering", UpgradesUI.steering[0]); }
		set { PlayerPrefs.SetFloat("Steering", value); }
	}

	public float Engine {
		get { return PlayerPrefs.GetFloat("Engine", UpgradesUI.engine[0]); }
		set { PlayerPrefs.SetFloat("Engine", value); }
	}

	public float Fuel {
		get { return PlayerPrefs.GetFloat("Fuel", UpgradesUI.fuel[0]); }
		set { PlayerPrefs.SetFloat("Fuel", value); }
	}

	public float Brake {
		get { return PlayerPrefs.GetFloat("Brake", UpgradesUI.brake[0]); }
		set { PlayerPrefs.SetFloat("Brake", value); }
	}

	/// <summary>
	/// Deletes the saved values, so each property reads its default again.
	/// </summary>
	public void Reset () {
		PlayerPrefs.DeleteAll();
	}
}
