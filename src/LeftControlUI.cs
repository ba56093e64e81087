/*
 * Turns a press and release on this UI element into LeftDown and LeftUp messages sent to
 * TiltInput. Nothing is sent while TiltInput is unassigned, and a missing receiver raises no
 * error.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LeftControlUI : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
		public GameObject TiltInput;

		public void OnPointerDown (PointerEventData data)
		{
				if (TiltInput) {
						TiltInput.SendMessage ("LeftDown", SendMessageOptions.DontRequireReceiver);
				}
		}

		public void OnPointerUp (PointerEventData data)
		{
				if (TiltInput) {
						TiltInput.SendMessage ("LeftUp", SendMessageOptions.DontRequireReceiver);
				}
		}
}
