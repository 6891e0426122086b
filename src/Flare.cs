using UnityEngine;

public class Flare : MonoBehaviour
{
	public float control;
	public LensFlare lf;
	
	public void ChangeFlare(string mFlare)
	{
		this.control=float.Parse(mFlare);
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Set every frame, so this value always wins over other writers.
		lf.brightness=control;
	}
}
