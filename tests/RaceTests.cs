/*
 * Loads GamePlay1 for each test and works the race's touch controls with down, up and wait
 * commands. It then checks the CarController values, the nitro slider, the Nos sound and flame,
 * and the camera blur. Timed effects happen only inside a wait, which advances the shared Clock.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Vehicles.Car;
using Xunit;

// The loading screen and the race's touch controls, run through the example as a user's commands.
public class RaceTests {
	StringWriter log = new StringWriter();

	public RaceTests () {
		Console.SetOut(log);
		Preferences.Instance.Reset();
		Program.Command("load GamePlay1");
	}

	static T Get<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	static void AssertCar (float speed, float torque, float downForce) {
		CarController car = Get<CarController>("Player");
		Assert.Equal(speed, car.MaxSpeed);
		Assert.Equal(torque, car.MaxTorque);
		Assert.Equal(downForce, car.advanced.downForce, 3);
	}

	static bool Flame () {
		return GameObject.Find("Player").transform.FindChild("Nos").gameObject.activeSelf;
	}

	[Fact]
	public void LoadingScreenLoadsTheSavedLevel () {
		Preferences.Instance.Level = 2;
		// Scenes.Frame follows each LoadLevel request before the command returns, so LoadingScreen
		// and then GamePlay2 load within this one command.
		Program.Command("load LoadingScreen");
		Assert.Contains("Scene GamePlay2", log.ToString());
		Assert.Equal(100, Get<Slider>("sliderNos").value);
		Preferences.Instance.Level = 3;
		foreach (string press in new string[] { "load MainMenu", "1_MainMenu Play", "2_LevelSelection Next", "3_CarSelection Next", "_Upgrades Next" }) {
			Program.Command(press);
		}
		Assert.Contains("Scene LoadingScreen", log.ToString());
		Assert.Contains("Scene GamePlay3", log.ToString());
		Assert.Equal(100, Get<Slider>("sliderNos").value);
	}

	[Fact]
	public void LeftAndRightSendToTiltInput () {
		foreach (string message in new string[] { "LeftDown", "LeftUp", "RightDown", "RightUp" }) {
			// LeftDown becomes "down Left"; TiltInput has no scripts, so each message it gets is
			// logged as having no receiver.
			Program.Command((message.EndsWith("Down") ? "down " : "up ") + message.Replace("Down", "").Replace("Up", ""));
			Assert.EndsWith("TiltInput has no receiver for " + message + Environment.NewLine, log.ToString());
		}
		Get<LeftControlUI>("Left").TiltInput = null;
		Get<RightControlUI>("Right").TiltInput = null;
		// With TiltInput null, a press must print nothing, neither a message nor an error.
		log.GetStringBuilder().Clear();
		Program.Command("down Left");
		Program.Command("down Right");
		Assert.Equal("", log.ToString());
	}

	[Fact]
	public void NitroBoostsWhileHeld () {
		Assert.False(Flame());
		Assert.False(Get<MotionBlur>("Main Camera").enabled);
		Assert.Equal(100, Get<Slider>("sliderNos").value);
		Program.Command("down Nitro");
		Assert.True(Flame());
		Assert.True(Get<MotionBlur>("Main Camera").enabled);
		// With Engine at its default 60, the boost expects 60 × 1.25 = 75, half that as torque and
		// two thirds as downforce; once released, 60, 30 and 40.
		AssertCar(75, 37.5f, 50);
		Assert.Equal(1, Get<AxisTouchButton>("Accelerator").axis);
		Assert.Equal("nosStart", Get<AudioSource>("Nos").clip.name);
		// nosStart lasts 0.5 s, after which the looping nosBoost clip is expected.
		Program.Command("wait 0.5");
		Assert.Equal("nosBoost", Get<AudioSource>("Nos").clip.name);
		Assert.True(Get<AudioSource>("Nos").loop);
		Program.Command("wait 0.5");
		// One second held drains the slider from 100 to 80, 20 a second; after release it stays
		// there.
		Assert.Equal(80, Get<Slider>("sliderNos").value);
		Program.Command("up Nitro");
		Program.Command("wait 1");
		Assert.Equal(80, Get<Slider>("sliderNos").value);
		Assert.False(Get<MotionBlur>("Main Camera").enabled);
		AssertCar(60, 30, 40);
		Assert.Equal(0, Get<AxisTouchButton>("Accelerator").axis);
		Assert.False(Flame());
	}

	[Fact]
	public void NitroRunsOutAndThenGivesNoBoost () {
		Preferences.Instance.Engine = 80;
		Program.Command("down Nitro");
		AssertCar(100, 50, 66.667f);
		// At 20 a second the full slider empties within 5 s, and the car falls back to Engine 80's
		// unboosted 80, 40 and 53.333.
		Program.Command("wait 5");
		Assert.Equal(0, Get<Slider>("sliderNos").value);
		Assert.False(Get<MotionBlur>("Main Camera").enabled);
		AssertCar(80, 40, 53.333f);
		Assert.Equal(0, Get<AxisTouchButton>("Accelerator").axis);
		Program.Command("wait 1");
		Assert.False(Flame());
		// With the slider empty, a press shows the flame and plays the one-second nosOver clip,
		// with no boost.
		Program.Command("down Nitro");
		Assert.True(Flame());
		Assert.Equal("nosOver", Get<AudioSource>("Nos").clip.name);
		Assert.False(Get<MotionBlur>("Main Camera").enabled);
		AssertCar(80, 40, 53.333f);
		Program.Command("wait 1");
		Assert.False(Flame());
		Assert.Equal(0, Get<Slider>("sliderNos").value);
	}
}
