using UnityEngine;

public class AccelerometerInput : MonoBehaviour {
// Update is called once per frame
	void Update () {
	// Raw tilt is applied each frame, so distance per second follows the frame rate. Tilt z is
	// inverted onto the z axis.
	transform.Translate(Input.acceleration.x,0.0f,-Input.acceleration.z);

	}

}
