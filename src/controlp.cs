/*
 * Turns string settings into a vertical offset, horizontal and vertical spreads and four
 * visibility flags, then applies them every frame. Start saves the base positions of six objects,
 * and Update rebuilds each position from that base plus the current offsets, so repeated frames
 * never add up. Upper pieces add the vertical spread, lower ones subtract it, and all follow the
 * vertical offset.
 */
using UnityEngine;

public class controlp : MonoBehaviour {

	public float posv = 0;
	public float posh = 0;
	public float hs = 0;
	public float vs = 0;
	public Vector3 ulv;
	public Vector3 dlv;
	public Vector3 urv;
	public Vector3 drv;
	public Vector3 utv;
	public Vector3 dtv;
	public GameObject ul;
	public GameObject dl;
	public GameObject ur;
	public GameObject dr;
	public GameObject ut;
	public GameObject dt;
	public GameObject cross;
	public bool showc;
	public bool showm;
	public bool shown;
	public bool showco;
	
	public void ChangeVertical(string mVertical){

		// Maps a 0 to 1 input onto -0.1 to 0.1: "1" gives (1 - 0.5) / 5 = 0.1, and "0.5" gives 0.
		// float.Parse throws on non-numeric text.
		posv = float.Parse(mVertical)-0.5f;
		posv = posv/5;
	}

	public void ChangeHorizontalS(string mHorizontalS){
		hs = float.Parse(mHorizontalS)-0.5f;
		hs = hs/5;
	}

	public void ChangeVerticalS(string mVerticalS){
		vs = float.Parse(mVerticalS)-0.5f;
		vs = vs/5;
	}

	public void ChangeCross(string mCross){
		// Only the exact lowercase "true" turns it on; "True" or any other text turns it off.
		if (mCross == "true"){
			showc = true;
		}else{
			showc = false;
		}
	}

	public void ChangeMarkers(string mMarkers){
		if (mMarkers == "true"){
			showm = true;
		}else{
			showm = false;
		}
	}

	public void ChangeNameD(string mNameD){
		if (mNameD == "true"){
			shown = true;
		}else{
			shown = false;
		}
	}

	public void ChangeCoordinates(string mCoordinates){
		if (mCoordinates == "true"){
			showco = true;
		}else{
			showco = false;
		}
	}
	
	void Start () {
		ulv = ul.transform.position;
		dlv = dl.transform.position;
		urv = ur.transform.position;
		drv = dr.transform.position;
		utv = ut.transform.position;
		dtv = dt.transform.position;
	}
	
	void Update () {
		
		transform.position = new Vector3(posh, posv, 0.0f);
		// Left pieces subtract hs and right ones add it, so hs = 0.1 widens their gap by 0.2; z is
		// always set to 0.
		ul.transform.position = new Vector3(ulv.x - hs,ulv.y + vs + posv, 0.0f);
		dl.transform.position = new Vector3(dlv.x - hs,dlv.y - vs + posv, 0.0f);
		ur.transform.position = new Vector3(urv.x + hs,urv.y + vs + posv, 0.0f);
		dr.transform.position = new Vector3(drv.x + hs,drv.y - vs + posv, 0.0f);
		ut.transform.position = new Vector3(utv.x,utv.y + vs + posv, 0.0f);
		dt.transform.position = new Vector3(dtv.x,dtv.y - vs + posv, 0.0f);

		ul.SetActive(showm);
		dl.SetActive(showm);
		ur.SetActive(showm);
		dr.SetActive(showm);
		ut.SetActive(shown);
		dt.SetActive(showco);
		cross.SetActive(showc);
	}
}
