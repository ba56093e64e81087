// Stand-in for Unity's UI and event system (UnityEngine.UI, UnityEngine.EventSystems): the slider's
// value and the touch handler interfaces the scripts implement. Nothing is drawn.
namespace UnityEngine.UI {

	public class Slider : MonoBehaviour {
		public float value;
	}
}

namespace UnityEngine.EventSystems {

	public class PointerEventData {
	}

	public interface IPointerDownHandler {
		void OnPointerDown (PointerEventData eventData);
	}

	public interface IPointerUpHandler {
		void OnPointerUp (PointerEventData eventData);
	}
}
