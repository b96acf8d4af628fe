/*
 * Keeps the "Sound" preference in PlayerPrefs in step with the global AudioListener volume and the
 * sprite on the Soundon button's Image. Awake writes "On" a single time, guarded by the
 * OneTimeSoundCheck flag, and then applies whatever is stored. Musicon flips the stored value and
 * updates both outputs.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;

public class SoundOnOffCanvas : MonoBehaviour
{
	public GameObject Soundon;
	public Sprite onTexture,OffTexture;

	void Awake()
	{
		FirstTimeSoundOn ();
		CheckSound();
	}
	void Update()
	{

	}

	public void Musicon()  //SoundBtn
	{
		SwitchSound ();
	}

	void FirstTimeSoundOn()
	{
		if (PlayerPrefs.GetInt("OneTimeSoundCheck")==0) {
			Debug.Log ("SoundOn");
				PlayerPrefs.SetString("Sound","On");
				PlayerPrefs.SetInt("OneTimeSoundCheck",1);
				AudioListener.volume = 1f;
		}
		
	}

	void CheckSound()
	{
		// Any stored value other than exactly "On" counts as off.
		if (PlayerPrefs.GetString("Sound")!="On") {
			AudioListener.volume = 0.0f;

			Soundon.gameObject.GetComponent<Image> ().sprite = OffTexture;
			
		} else {
			AudioListener.volume = 1f;

			Soundon.gameObject.GetComponent<Image> ().sprite = onTexture;
			}
	}
	
	void SwitchSound()
	{
		if (PlayerPrefs.GetString("Sound")!="On") {
			Soundon.gameObject.GetComponent<Image> ().sprite = onTexture;
			Debug.Log ("On");
				PlayerPrefs.SetString("Sound","On");
				AudioListener.volume = 1f;
		} else {
			AudioListener.volume = 0.0f;
			Soundon.gameObject.GetComponent<Image> ().sprite = OffTexture;
			
			PlayerPrefs.SetString("Sound","Off");
			Debug.Log ("Off");
		}
		
	}
}
