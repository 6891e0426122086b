/*
 * Each frame, turns this object to face target2 if bl2 is true, and target1 otherwise;
 * ChangeTarget sets bl2 from text.
 */
using UnityEngine;
using System;

public class Lookatm : MonoBehaviour
{
	public Transform target1;
	public Transform target2;
	public bool bl2;
	
	public void ChangeTarget(string mTarget)
	{
		this.bl2=Boolean.Parse(mTarget);
	}

	// Update is called once per frame
	void Update ()
	{
		if(bl2==true)
		{
			transform.LookAt(target2);
		}else
		{
			transform.LookAt(target1);
		}
	}
}
