/*
 * Moves the object from device tilt when bl is true, within x and y limits, and places the two
 * satellite objects every frame. Their placement depends on whether offset equals 1. The Change
 * methods take text and set offset, bl and speed, which Update reads on the next frame.
 */
using UnityEngine;
using System;

public class CameraD : MonoBehaviour
{
	public Vector3 dir = Vector3.zero;
	public float speed = 0.5f;
	public bool bl;
    public float offset;
	public Vector3 newP;
	public float xControl;
	public GameObject satIz;
	public GameObject satDer;
	public float satIzPos;

	/// <summary>
	/// An offset of exactly 1 turns on the x clamp and the first set of satellite positions. Any
	/// value also scales the horizontal tilt limits, and an offset of 0 allows right moves only
	/// below x 0 and left moves only above it.
	/// </summary>
	public void ChangeOffset(string mOffset)
	{
		offset=float.Parse(mOffset);
	}

	public void ChangeCameraD(string mCameraD)
	{
		this.bl=Boolean.Parse(mCameraD);
	}

	/// <summary>
	/// Only these three exact strings change speed; any other text keeps the current value.
	/// </summary>
	public void ChangeSense(string mCameraSens)
	{
		if(mCameraSens=="Slow")
		{
			speed=0.025f;
		}
		if(mCameraSens=="Midle")
		{
			speed=0.07f;
		}
		if(mCameraSens=="Fast")
		{
			speed=0.2f;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Pins x within ±2.249998 before the tilt limits are checked, but only when offset is 1.
        if(offset==1)
        {
            if(transform.position.x>2.249998f)
		    {
			  transform.position=new Vector3(2.249998f,transform.position.y,transform.position.z);
		    }
        }

        if(offset==1)
        {
            if(transform.position.x<-2.249998f)
		    {
			  transform.position=new Vector3(-2.249998f,transform.position.y,transform.position.z);
		    }
        }
	
		if(offset==1)
		{
			xControl=-2f;
		}else
		{
			xControl=-2f;
		}	

		if(offset==1)
		{
			satIz.transform.position= new Vector3(-1.446653f,3.134261f,-22.64637f);
		}else
		{
			satIz.transform.position= new Vector3(-1f,3.1f,-22.64637f);
		}

		if(offset==1)
		{
			satDer.transform.position= new Vector3(3.082609f,-0.5633661f,-17.4749f);
		}else
		{
			satDer.transform.position= new Vector3(2.85f,-0.5633661f,-17.4749f);
		}
		
		// When bl is false, both steps are zero, so the Translate calls below do not move the
		// object.
		if(bl==true)
		{
			dir.x=UnityEngine.Input.acceleration.x*speed;
		}else
		{
			dir.x=0;
		}
		
		if(bl==true)
		{
			dir.y=UnityEngine.Input.acceleration.z*speed;
		}else
		{
			dir.y=0;
		}		
		
		// Moving right is allowed only while x is under 2*offset. For example, offset 1, speed
		// 0.07 and tilt x 0.5 give a step of 0.035 per frame.
		if(this.transform.position.x<(2f*offset))
		{
			if(UnityEngine.Input.acceleration.x>0)
			{
				transform.Translate(dir.x,0,0);
			}
		}
		
		if(this.transform.position.x>(xControl*offset))
		{
			if(UnityEngine.Input.acceleration.x<0)
			{
				transform.Translate(dir.x,0,0);
			}
		}
		
		// Vertical travel follows z tilt and stops above 6 or below 1.1. Each check runs before
		// its step, so the position can pass a limit by up to one step.
		if(this.transform.position.y<6)
		{
			if(UnityEngine.Input.acceleration.z>0)
			{
				transform.Translate(0,dir.y,0);
			}
		}

		if(this.transform.position.y>1.1f)
		{
			if(UnityEngine.Input.acceleration.z<0)
			{
				transform.Translate(0,dir.y,0);
			}
		}		
	}
}
