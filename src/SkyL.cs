using UnityEngine;

public class SkyL : MonoBehaviour
{
	public GameObject lop;
	public float control1;

	public void ChangeSkyL(string mSkyL)
	{
		// Text is divided by 1.5, so "1.5" gives full alpha.
		this.control1=float.Parse(mSkyL)/1.5f;
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The color comes from this object's material, and only its alpha is replaced before it is
		// written to lop's material.
		Color newColor = renderer.material.color;
    	newColor.a = control1;
    	lop.renderer.material.color=newColor;
	}
}
