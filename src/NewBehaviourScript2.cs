using UnityEngine;

public class NewBehaviourScript2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Shows the raw x and y tilt values each frame.
		guiText.text="Mi valor en x: "+Input.acceleration.x+
			" Mi valor en y: "+Input.acceleration.y;
	}
}
