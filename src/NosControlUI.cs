/*
 * Handles the nitro button. A press starts draining sliderNos by 1 every 0.05 s, raises the car's
 * engine values, turns on motion blur, holds the accelerator and plays a start clip followed by a
 * looping boost clip. A release, or the slider reaching 0, stops the drain and restores the engine
 * values and accelerator. Once the over-clip's length has passed, the sound stops and the Nos
 * object is hidden. The sound plays from the AudioSource on the Player's Nos child.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnitySampleAssets.Vehicles.Car;

public class NosControlUI : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
		bool nosBtnState;
		
		GameObject Nos;
		Camera gameCamera;
		
		Slider sliderNos;
		bool flagNosOnce;
		
		float speed;
		GameManager gameManager;
		
		
		public AudioClip nosStartClip;
		public AudioClip nosBoostClip;
		public AudioClip nosOverClip;
		AudioSource nosSound;
		
		void Start ()
		{
				gameManager = GameObject.Find ("GameManager").GetComponent<GameManager> ();
				gameCamera = GameObject.Find ("Main Camera").GetComponent<Camera> ();
				Nos = GameObject.Find ("Player").transform.FindChild ("Nos").gameObject;				
				gameCamera.GetComponent<MotionBlur> ().enabled = false;				
				nosSound = Nos.GetComponent<AudioSource> ();
				
				Nos.SetActive (false);
				sliderNos = GameObject.Find ("sliderNos").GetComponent<Slider> ();
				sliderNos.value = 100;
		}
		
		/// <summary>
		/// Derives all three car values from one power figure. For example, 75 gives MaxSpeed 75,
		/// MaxTorque 37.5 and downForce about 50.
		/// </summary>
		void NosEngineSetup (float engineNewPower)
		{
				gameManager.targetPlayer.GetComponent<CarController> ().MaxSpeed = engineNewPower;
				gameManager.targetPlayer.GetComponent<CarController> ().MaxTorque = engineNewPower / 2;
				gameManager.targetPlayer.GetComponent<CarController> ().advanced.downForce = engineNewPower * .6666667f;
		}

		public void OnPointerDown (PointerEventData data)
		{
			if (sliderNos.value > 0) {
				Nos.SetActive (true);
				// One step every 0.05 s is 20 per second, so a full slider of 100 lasts about 5
				// seconds of holding.
				InvokeRepeating ("NosOverTime", 0f, .05F);
				gameCamera.GetComponent<MotionBlur> ().enabled = true;
				// Boost is 1.25 times the saved engine value. For example, Engine 60 gives 60 + 15
				// = 75.
				float engineNewPower = Preferences.Instance.Engine + Preferences.Instance.Engine / 4;
				NosEngineSetup (engineNewPower);
				
				// Passing the press on to the Accelerator button makes holding nitro also
				// accelerate the car.
				GameObject.Find ("Accelerator").GetComponent<AxisTouchButton> ().OnPointerDown (data);	
				
				// Play sound effects
				nosSound.Stop ();
				nosSound.clip = nosStartClip;
				nosSound.loop = false;
				nosSound.Play ();
				// Swaps to the looping boost clip only after the start clip has played through.
				Invoke ("NosBoostSound", nosStartClip.length);	
			} else {
				// With an empty slider the press only shows Nos and plays the over-clip, and
				// NosOverSound hides it again after that clip's length.
				Nos.SetActive (true);
				Debug.Log ("Nose Over");

				nosSound.clip = nosOverClip;
				nosSound.loop = false;
				nosSound.Play ();
				Invoke ("NosOverSound", nosOverClip.length);
			}
		}
		
		public void OnPointerUp (PointerEventData data)
		{
				
				CancelInvoke ("NosOverTime");				
				gameCamera.GetComponent<MotionBlur> ().enabled = false;		
				
				// Restores the unboosted values by passing the saved engine value back through
				// NosEngineSetup.
				NosEngineSetup (Preferences.Instance.Engine);
				
				GameObject.Find ("Accelerator").GetComponent<AxisTouchButton> ().OnPointerUp (data);
				
				// Play sound effects
				Invoke ("NosOverSound", nosOverClip.length);
		}
		
		void NosBoostSound ()
		{
				nosSound.Stop ();
				nosSound.clip = nosBoostClip;
				nosSound.loop = true;
				nosSound.Play ();
		}
		
		void NosOverSound ()
		{
				nosSound.Stop ();
				Nos.SetActive (false);
		}
		
		void NosOverTime ()
		{				
				sliderNos.value--;

				if (sliderNos.value <= 0) {				
						// Running out ends the boost as if the button were released, with null in
						// place of pointer data.
						OnPointerUp (null);
				}
		}
}
