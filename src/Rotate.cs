/*
 * Spins this object around its vertical axis and, every frame, tints the sky object's material
 * grey using brightness and speed values parsed from text.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
	public float speed;
	public float control1;
	public GameObject cielo;
	public bool isEnabled = true;

	public void ChangeSatelliteSpeed(string mSatelliteSpeed){
		// Quarter of the parsed value, so "8" gives 2 degrees per second.
		speed = float.Parse(mSatelliteSpeed)/4;
		return;
	}
	public void ChangeStars(string mStars){
		control1 = float.Parse(mStars);
		return;
	}
	// Update is called once per frame
	void Update () {
		if(isEnabled==true){
		transform.Rotate(Vector3.up * Time.deltaTime * speed);
		}
		// All four channels share one value, so 0.5 gives half-grey at half alpha.
		Color col1 = new Color(control1, control1, control1, control1);
			cielo.renderer.material.color = col1;
	}

	public void SetRotation(bool opt){
			isEnabled = opt;
				}
}
