// Stand-in for the iTween tweening library: the tweens end at once on their target values, and
// "oncomplete" is sent when the tween's time ("time", 1 s if not given) has passed on the Clock.
using System;
using System.Collections;
using UnityEngine;

public class iTween {

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		target.transform.position = Axes(target.transform.position, args);
		Complete(target, args);
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		target.transform.localScale = Axes(target.transform.localScale, args);
		Complete(target, args);
	}

	/// <summary>
	/// A shake ends where it began, so the scale is left as it is.
	/// </summary>
	public static void ShakeScale (GameObject target, Hashtable args) {
		Complete(target, args);
	}

	static Vector3 Axes (Vector3 v, Hashtable args) {
		if (args.Contains("x")) v.x = Convert.ToSingle(args["x"]);
		if (args.Contains("y")) v.y = Convert.ToSingle(args["y"]);
		if (args.Contains("z")) v.z = Convert.ToSingle(args["z"]);
		return v;
	}

	static void Complete (GameObject target, Hashtable args) {
		if (!args.Contains("oncomplete")) return;
		GameObject receiver = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : target;
		string message = (string)args["oncomplete"];
		float time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
		Clock.Schedule(time, 0, null, message, delegate { receiver.SendMessage(message); });
	}
}
