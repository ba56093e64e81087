using UnityEngine;

public class GameManager : MonoBehaviour {

	/// <summary>
	/// The player's car, set in the scene; NosControlUI boosts its CarController.
	/// </summary>
	public GameObject targetPlayer;
}
