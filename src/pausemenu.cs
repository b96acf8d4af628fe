/*
 * Pauses and resumes play by setting Time.timeScale to 0 or 1 and swapping which of Pausemenu and
 * ResumeMenuParent is active. UI buttons call OnButtonClick with a name, and Escape in Update
 * flips between the same two states by testing timeScale.
 */
using UnityEngine;

public class pausemenu : MonoBehaviour {
	public GameObject ResumeMenuParent;
	public GameObject Pausemenu;

	void Start()
	{

		ResumeMenuParent.SetActive(false);
		
	} 
	
	public void OnButtonClick(string ButtonName)
	{
		// An unrecognised name falls through the switch and changes nothing.
		switch(ButtonName)
		{
			
			case "Pause":
			
			Time.timeScale = 0;			
			Pausemenu.SetActive(false);
			ResumeMenuParent.SetActive(true);
			break;


			case "Resume" :
			Time.timeScale = 1;
				ResumeMenuParent.SetActive(false);
				Pausemenu.SetActive(true);

			break;
			
			case "PlayAgain" :
			 Application.LoadLevel(Application.loadedLevelName);
			Time.timeScale = 1;
			ResumeMenuParent.SetActive(false);

			print ("play btn Clicked");
			break;
			
			case "Home" :
			Time.timeScale = 1;
			Application.LoadLevel("Menu");
			ResumeMenuParent.SetActive(false);
			break;
			
		}
		
	}
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(Time.timeScale!=0)
			{
				Time.timeScale=0;
				Pausemenu.SetActive(false);
				ResumeMenuParent.SetActive(true);
			}
			else
			{
				Time.timeScale=1;
				ResumeMenuParent.SetActive(false);
				Pausemenu.SetActive(true);
			}
		}
	}

}
