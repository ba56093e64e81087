// The example: plays the Unity engine's part for the game's scripts. It loads the main menu, then
// reads one command a line from standard input and runs one frame after each (see README.md).
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnitySampleAssets.Vehicles.Car;

public static class Program {

	public static void Main () {
		Command("load MainMenu");
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Command(line);
			} catch (Exception e) {
				Console.WriteLine("Error: " + e.GetBaseException().Message);
			}
		}
	}

	static string[] verbs = { "wait", "key", "set", "load", "show", "down", "up" };

	/// <summary>
	/// Runs one command, then one frame.
	/// </summary>
	public static void Command (string line) {
		line = line.Trim();
		int space = line.IndexOf(' ');
		string verb = space < 0 ? line : line.Substring(0, space);
		string rest = line.Substring(verb.Length).Trim();
		string[] words = rest.Split(' ');
		float seconds;
		KeyCode key;
		GameObject target;
		PropertyInfo property;
		if (verb == "wait" && float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			Clock.Advance(seconds);
		} else if (verb == "key" && Enum.TryParse(rest, out key)) {
			Input.held = key;
		} else if (verb == "set" && words.Length == 2 && (property = typeof(Preferences).GetProperty(words[0])) != null) {
			property.SetValue(Preferences.Instance, Convert.ChangeType(words[1], property.PropertyType, CultureInfo.InvariantCulture), null);
		} else if (verb == "load" && rest != "") {
			Scenes.Load(rest);
		} else if ((verb == "show" || verb == "down" || verb == "up") && rest != "") {
			target = Find(rest);
			if (target) Touch(verb, target);
		} else if (space > 0 && Array.IndexOf(verbs, verb) < 0) {
			// A button press: the message a tk2dButton sends to its target.
			target = Find(line.Substring(0, line.LastIndexOf(' ')).Trim());
			if (target) target.SendMessage(line.Substring(line.LastIndexOf(' ') + 1));
		} else {
			Console.WriteLine("Can't read: " + line);
		}
		Scenes.Frame();
		Input.held = KeyCode.None;
	}

	static GameObject Find (string name) {
		GameObject found = GameObject.Find(name);
		if (!found) Console.WriteLine("No object " + name);
		return found;
	}

	/// <summary>
	/// A touch on the object's pointer handlers, or, for show, what a player sees of it.
	/// </summary>
	static void Touch (string verb, GameObject target) {
		if (verb == "show") Console.WriteLine(Show(target));
		foreach (Component c in target.GetComponents<Component>()) {
			if (verb == "down" && c is IPointerDownHandler) ((IPointerDownHandler)c).OnPointerDown(new PointerEventData());
			if (verb == "up" && c is IPointerUpHandler) ((IPointerUpHandler)c).OnPointerUp(new PointerEventData());
		}
	}

	public static string Show (GameObject o) {
		string line = o.name + ": position " + o.transform.position + ", scale " + o.transform.localScale + ", active " + o.activeSelf;
		foreach (Component c in o.GetComponents<Component>()) {
			if (c is tk2dTextMesh) line += ", text " + ((tk2dTextMesh)c).text;
			if (c is tk2dButton || c is MotionBlur) line += ", " + c.GetType().Name + " enabled " + ((Behaviour)c).enabled;
			if (c is Slider) line += ", value " + ((Slider)c).value;
			if (c is AxisTouchButton) line += ", axis " + ((AxisTouchButton)c).axis;
			AudioSource audio = c as AudioSource;
			if (audio) line += ", clip " + (audio.clip ? audio.clip.name : "none") + ", loop " + audio.loop;
			CarController car = c as CarController;
			if (car) line += ", MaxSpeed " + car.MaxSpeed + ", MaxTorque " + car.MaxTorque + ", downForce " + car.advanced.downForce;
		}
		return line;
	}
}
