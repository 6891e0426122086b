/*
 * Places ten objects in a row along x, 40 units apart, and moves them together as control changes,
 * wrapping each one back inside a 400-unit band centred on zero. Every frame, each object takes
 * its y and z from pivote. The playback speed of the "tierra" animation clip is set to speed.
 */
using UnityEngine;

public class AnimationControl : MonoBehaviour
{
	public GameObject controller;
	public GameObject p1;
	public GameObject p2;
	public GameObject p3;
	public GameObject p4;
	public GameObject p5;
	public GameObject p6;
	public GameObject p7;
	public GameObject p8;
	public GameObject p9;
	public GameObject p10;
	public GameObject pivote;
	private float c1;private float c2;private float c3;private float c4;private float c5;
	private float c6;private float c7;private float c8;private float c9;private float c10;
	public float speed;
	public float control;

	/// <summary>
	/// Parses the text and divides it by three, so "6" gives a speed of 2. If float.Parse cannot
	/// read the text, it throws and speed keeps its old value.
	/// </summary>
	public void ChangeSatelliteSpeed(string mSatelliteSpeed)
	{
		speed=float.Parse(mSatelliteSpeed)/3;
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The offsets step by 40, so the ten values span control to control+360.
		c1=control;
		c2=control+40;
		c3=control+80;
		c4=control+120;
		c5=control+160;
		c6=control+200;
		c7=control+240;
		c8=control+280;
		c9=control+320;
		c10=control+360;

		// Each value loses 400 at most once, so the wrap holds while control stays from 0 up to
		// under 440; for example, control 50 makes c10 410, which wraps to 10.
		if(c1>=400)
		{
			c1=c1-400;
		}
		if(c2>=400)
		{
			c2=c2-400;
		}
		if(c3>=400)
		{
			c3=c3-400;
		}
		if(c4>=400)
		{
			c4=c4-400;
		}
		if(c5>=400)
		{
			c5=c5-400;
		}
		if(c6>=400)
		{
			c6=c6-400;
		}
		if(c7>=400)
		{
			c7=c7-400;
		}
		if(c8>=400)
		{
			c8=c8-400;
		}
		if(c9>=400)
		{
			c9=c9-400;
		}
		if(c10>=400)
		{
			c10=c10-400;
		}
		
		controller.transform.position=new Vector3(control,0,0);
		// Subtracting 200 centres the band, so with control 50, p1 sits at x -150 and p10 at -190.
		p1.transform.position=new Vector3(c1-200,pivote.transform.position.y,pivote.transform.position.z);
		p2.transform.position=new Vector3(c2-200,pivote.transform.position.y,pivote.transform.position.z);
		p3.transform.position=new Vector3(c3-200,pivote.transform.position.y,pivote.transform.position.z);
		p4.transform.position=new Vector3(c4-200,pivote.transform.position.y,pivote.transform.position.z);
		p5.transform.position=new Vector3(c5-200,pivote.transform.position.y,pivote.transform.position.z);
		p6.transform.position=new Vector3(c6-200,pivote.transform.position.y,pivote.transform.position.z);
		p7.transform.position=new Vector3(c7-200,pivote.transform.position.y,pivote.transform.position.z);
		p8.transform.position=new Vector3(c8-200,pivote.transform.position.y,pivote.transform.position.z);
		p9.transform.position=new Vector3(c9-200,pivote.transform.position.y,pivote.transform.position.z);
		p10.transform.position=new Vector3(c10-200,pivote.transform.position.y,pivote.transform.position.z);

		// The speed is applied every frame, so a ChangeSatelliteSpeed call takes effect on the
		// next Update.
		animation["tierra"].speed=speed;
	}
}
