/*
 * Shows the stored string on the attached GUIText each frame; ChangeName replaces it.
 */
using UnityEngine;

public class name : MonoBehaviour {
	
	public string nombre = "D-HÃ„UE  2014";

	public void ChangeName(string mName){
		nombre = mName;
	}

	private void Start () {
	
	}
	
	private void Update () {
		guiText.text = nombre;
	}
}
