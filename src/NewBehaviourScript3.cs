using UnityEngine;

public class NewBehaviourScript3 : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Tilt y moves along x, and inverted z moves along y, with no scaling per frame.
		transform.Translate(Input.acceleration.y, -Input.acceleration.z, 0.0f);

	}
}
