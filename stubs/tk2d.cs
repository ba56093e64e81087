// Stand-in for 2D Toolkit's text mesh and button: their state only, nothing is drawn. A press of a
// button is delivered by the host as the message it sends to its target.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour {
	public string text;
}

public class tk2dButton : MonoBehaviour {
}
