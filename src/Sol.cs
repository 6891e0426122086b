using UnityEngine;

public class Sol : MonoBehaviour
{
	public bool show;
	public LensFlare lf;
	public LensFlare lf1;
	public float speed;
	
	public void ChangeSun(string mSun)
	{
		// Only the exact lowercase text "true" shows the flares. Any other text hides them.
		if(mSun=="true")
		{
			show=true;
		}else{
			show=false;
		}
	}
	
	public void ChangeSolSpeed(string mSolSpeed)
	{
		// Unlike the satellite speed, this value is not divided, so "3" plays the clip at triple
		// speed.
		speed=float.Parse(mSolSpeed);
	}
	
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		lf.enabled=show;
		lf1.enabled=show;

		animation["AnimacionSol"].speed=speed;
	}
}
