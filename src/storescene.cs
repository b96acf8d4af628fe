/*
 * Starts Google in-app purchases through Prime31's GoogleIAB, with one product ID per button.
 * Restore only logs, and Home returns to the menu through the Loading scene.
 */
using UnityEngine;
using Prime31;

public class storescene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Unlockall()
	{
		// Only the purchase request is made here; no result is read in this method.
		GoogleIAB.purchaseProduct("com.evil.shark.attack.unlockalllevelsandsharks");

		Debug.Log("Unlockall");
	}

	public void Unlocklevels()
	{
		GoogleIAB.purchaseProduct("com.evil.shark.attack.unlockalllevels");

		Debug.Log("Unlocklevels");
	}

	public void Unlocksharks()
	{
		GoogleIAB.purchaseProduct("com.evil.shark.attack.unlockallsharks");

		Debug.Log("Unlocksharks");
	}

	public void Noads()
	{
		GoogleIAB.purchaseProduct("com.evil.shark.attack.noads");

		Debug.Log("noads");
	}

	public void Restore()
	{
		Debug.Log("restore");
	}

	public void Home()
	{
		Loading.LevelToGo="Menu";
		Application.LoadLevel("Loading");
	}
}
