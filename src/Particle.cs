using UnityEngine;

public class Particle : MonoBehaviour
{
	public float control;

	public void ChangeFallingD(string mFallingD)
	{
		// Only the exact lowercase text "true" turns emission on, at 25 per second. Anything else
		// stops it.
		if(mFallingD=="true")
		{
			control=25;
		}else
		{
			control=0;
		}
	}

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		particleSystem.emissionRate= control;
	}
}
