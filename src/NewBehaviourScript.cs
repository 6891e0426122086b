using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
	public Texture2D texture;	
	public float control;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void ChangeLensDirt(string mLensDirt)
	{
		this.control=float.Parse(mLensDirt);
	}

	private void OnGUI()
	{
		Color newColor=Color.white;
		// Only alpha changes. 0 hides the dirt and 1 shows it fully.
		newColor.a=control;
		GUI.color=newColor;
		
		// The texture is 2000×1200, centered across but drawn 750 above the middle and 450 below.
		GUI.DrawTexture(new Rect(Screen.width/2-1000,Screen.height/2-750,2000,1200), texture);
		
		GUI.depth=-5;
	}
}
