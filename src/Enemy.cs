/*
 * Handles a collectable character touched by the player: on trigger contact it plays scream and
 * splash sounds, shows "+100" in the shared popup and starts a blood effect picked by the selected
 * camera angle. Characters tagged "fail" instead take one of three persistent hearts stored in
 * PlayerPrefs "health", hiding a heart each time and loading the Fail scene on the last one.
 * Otherwise DestroyMe runs 0.1 s later to remove the character, add 100 to "LevelScore" and count
 * a finished target in GameManager.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    GameObject heart1;
    GameObject heart2;
    GameObject heart3;
    public ParticleSystem EnemyBlood1;
    public ParticleSystem EnemyBlood2;
    GUIText ScorePop;
    int health;
    void Start()
    {
        EnemyBlood1 = GameObject.Find("BloodParticle").GetComponent<ParticleSystem>();
        EnemyBlood2 = GameObject.Find("2ndCamBlood").GetComponent<ParticleSystem>();
        ScorePop = GameObject.Find("ScorePop").GetComponent<GUIText>();

        heart1 = GameObject.Find("Heart1");
        heart2 = GameObject.Find("Heart2");
        heart3 = GameObject.Find("Heart3");


        // Only set when missing, so the heart count persists across scenes and sessions.
        if(!PlayerPrefs.HasKey("health")){
            PlayerPrefs.SetInt("health" ,3 );
        }
    }
	
    void Update()
    {
        // eulerAngles run from 0 to 360, so any z tilt of 20 degrees or more, including small
        // tilts the other way that read near 360, resets the rotation.
        if (transform.eulerAngles.z >= 20)
        {
            transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
    }

    void OnTriggerEnter(Collider ColObj)
    {
        if (ColObj.gameObject.tag == "Player")
        {
            if (gameObject.tag == "EnemyMale")
            {
                AudioSource.PlayClipAtPoint(Resources.Load("GuyScream") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                AudioSource.PlayClipAtPoint(Resources.Load("BLOOD SPLASH") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);


                ScorePop.text = "+100";
            }
            else if (gameObject.tag == "EnemyFeMale")
            {
                AudioSource.PlayClipAtPoint(Resources.Load("GirlScream") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
                AudioSource.PlayClipAtPoint(Resources.Load("BLOOD SPLASH") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);


                ScorePop.text = "+100";
            }


            //LEVEL FAIL 
            if(gameObject.tag == "fail"){
                Debug.Log ("11work");
                Debug.Log("charfail");
                // Each hit moves 3 to 2 to 1, hiding hearts one, two and three in turn; the third
                // hit stores 3 again before loading Fail, so the next run starts full, and any
                // other stored value does nothing.
                if(PlayerPrefs.GetInt("health") == 3){

                    Debug.Log("health2");
                    PlayerPrefs.SetInt("health" ,2 );

                    heart1.gameObject.SetActive(false);
                    Destroy(gameObject);
                }
                else if(PlayerPrefs.GetInt("health") == 2){

                    PlayerPrefs.SetInt("health" ,1 );
                    heart2.gameObject.SetActive(false);
                    Destroy(gameObject);
                }
                else if(PlayerPrefs.GetInt("health") == 1){

                    PlayerPrefs.SetInt("health" ,3 );
                    heart3.gameObject.SetActive(false);
                    Destroy(gameObject);

                   
                    PlayerPrefs.SetInt("region" ,1 );
                    Application.LoadLevel("Fail");

                    Debug.Log ("Level Fail here");
                }
            }


            Invoke("DestroyMe", 0.1f);
			
            // Camera angles 1 and 3 use the first blood system; every other angle uses the second
            // camera's.
            if (StaticVariables._selectedCamAngle == 1 || StaticVariables._selectedCamAngle == 3)
            {
                EnemyBlood1.Play();
            }
            else
            {
                EnemyBlood2.Play();
            }
        }
    }

    void DestroyMe()
    {
        // Destroy takes effect at the end of the frame, so the score and counter below still
        // update.
        Destroy(gameObject);
        PlayerPrefs.SetInt("LevelScore" ,PlayerPrefs.GetInt("LevelScore") + 100);

        GameManager.TargetsFinished++;
    }
}
