/*
 * Fills the attached GUIText each frame with newly drawn random numbers, laid out as a latitude
 * and longitude readout.
 */
using UnityEngine;

public class Coordenadas : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Integer Random.Range excludes its maximum, so num runs from 10 to 89.
		int num=Random.Range(10,90);
		int num2=Random.Range(1000,9999);
		int num3=Random.Range(10,92);
		int num4=Random.Range(1000,9115);
		int num5=Random.Range(10,99);
		int num6=Random.Range(1100,9999);
		int num7=Random.Range(10,95);
		int num8=Random.Range(1002,9150);
		int num9=Random.Range(10,94);
		
		guiText.text="40    "+num+"."+num2+"'   "+num3+"."+num4+"'  N       "+num9+"    "+num5+"."+num6+"'   "+num7+"."+num8+"'  W";
	}
}
