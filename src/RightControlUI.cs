/*
 * Turns a press and release on this UI element into RightDown and RightUp messages sent to
 * TiltInput. Nothing is sent while TiltInput is unassigned, and a missing receiver raises no
 * error.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RightControlUI : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
		public GameObject TiltInput;

		public void OnPointerDown (PointerEventData data)
		{
				if (TiltInput) {
						TiltInput.SendMessage ("RightDown", SendMessageOptions.DontRequireReceiver);
				}
		}

		public void OnPointerUp (PointerEventData data)
		{
				if (TiltInput) {
						TiltInput.SendMessage ("RightUp", SendMessageOptions.DontRequireReceiver);
				}
		}
}
