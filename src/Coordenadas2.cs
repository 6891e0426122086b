using UnityEngine;

public class Coordenadas2 : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The integer Range excludes its max. The readout changes every frame.
		int num=Random.Range(10,99);
		int num2=Random.Range(1100,9999);
		int num3=Random.Range(10,95);
		int num4=Random.Range(1002,9150);
		
		guiText.text="3    "+num+"."+num2+"'   "+num3+"."+num4+"'  W";
	}
}
