// Stand-in for Unity Sample Assets' car controller and touch button: the values the scripts set and
// read; no car physics runs.
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnitySampleAssets.Vehicles.Car {

	public class CarController : MonoBehaviour {
		public float MaxSpeed;
		public float MaxTorque;
		public Advanced advanced = new Advanced();

		public class Advanced {
			public float downForce;
		}
	}

	/// <summary>
	/// Its axis value is 1 while pressed and 0 once released.
	/// </summary>
	public class AxisTouchButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
		public float axis;

		public void OnPointerDown (PointerEventData data) {
			axis = 1;
		}

		public void OnPointerUp (PointerEventData data) {
			axis = 0;
		}
	}
}
