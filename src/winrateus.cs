using UnityEngine;

public class winrateus : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Rateus()
	{
		Debug.Log("rateus");
	}

	public void close()
	{
		Debug.Log("close1...");

		// This throws if the win popup has not run Start yet.
		winpopupanim.instance.gameObject.SetActive (false);
	}
}
