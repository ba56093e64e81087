// Stand-in for the MotionBlur image effect on the camera: only whether it is enabled; nothing is
// rendered.
using UnityEngine;

public class MotionBlur : Behaviour {
}
