using UnityEngine;

public class popupbtnaction : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Offer()
	{
		Debug.Log("Offer...");
	}

	public void Close()
	{
		Debug.Log("close..");

		// Hides the object this script sits on; the popup field itself is not touched.
		popupanim.instance.gameObject.SetActive (false);
	}
}
