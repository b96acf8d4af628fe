/*
 * Drives a player-controlled swimming character: each frame it reads arrow keys, the
 * cross-platform Vertical and Horizontal axes, mouse clicks and touches to move, turn and jump the
 * body, and picks the swim animation, speed and turn rate from water-state flags. Collision and
 * trigger callbacks keep the inWater, onGround and StillInWater flags, score hits on tagged
 * objects into PlayerPrefs "LevelScore" with a fading popup, and subtract bullet damage from the
 * static Health. When Health reaches zero a death animation plays and the LevelFail scene loads
 * once it is 90% done. Jump sets Jumping and Attacking, and ResetJump clears them 2 s later
 * through Invoke.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{
    /// <summary>
    /// Start sets this to 8, and MoveForward and MoveBackward reset it to 8, 7 or 6 by water state;
    /// it scales movement twice, once in MoveDir and again in Translate.
    /// </summary>
    public float MoveSpeed;
    /// <summary>
    /// Turn rate in degrees per second for MoveLeft and MoveRight; at 40 a full turn takes 9 s.
    /// </summary>
    public float RotateSpeed;
    private CharacterController Player;
    private Vector3 MoveDir;
    private Vector3 JumpDir;
    public GUIText DebugText;
    public GUIText ScorePop;
    public GUIText TaskText;

    /// <summary>
    /// Static, so the value carries across scene loads until Start sets it back to 100.
    /// </summary>
    public static float Health;

    public bool onGround;
    public bool inWater;
    public bool Jumping;
    public bool isrunning;
    public bool MovingForward;
    public bool MovingBackward;
    public GUITexture AttackButtn;
    public static bool Attacking;
    public static bool StillInWater;
    public static bool nearToShore;
    public GameObject SharkBody;
    //HelpMenu Variables Starts Here
    public GameObject HelpObj;
    /// <summary>
    /// Static, so once level 1 has shown help in this run, later loads of level 1 go straight to
    /// the task message.
    /// </summary>
    public static string _helpShown = "NotShown";
    //HelpMenu Variables Ends Here

    //LevelFail Variables Start Here
    public GameObject _levelFail;
    //LevelFail Variables End Here
    public static Color ScorePopColor;

    public AudioSource _swimSound;

    public GameObject Help;
    /// <summary>
    /// Reference resolution for GuiTextureSizer: a 122 px button on a 1920x1200 screen becomes
    /// 1920*122/1280 = 183 by 1200*122/800 = 183 pixels.
    /// </summary>
    private float buildTexPageWidth = 1280f;
    private float buildTexPageHeight = 800f;
    private float GUIPageWidth = 1280f;
    private float GUIPageHeight = 800f;

    void Awake()
    {
    }

    void Start()
    {
        _swimSound = GameObject.FindGameObjectWithTag("SwimShark").GetComponent<AudioSource>();
        Input.multiTouchEnabled = true;
        RotateSpeed = 40f;
        ScorePop = GameObject.Find("ScorePop").GetComponent<GUIText>();
        ScorePopColor = Color.yellow;
        TaskText = GameObject.Find("TaskText").GetComponent<GUIText>();
        SharkBody = GameObject.Find("Armature");
        TaskText.text = string.Empty;

        // Integer division, so a 1920-wide screen gives font size 64.
        TaskText.fontSize = Screen.width/30;

        ScorePop.fontSize = Mathf.RoundToInt(Screen.width*0.035f);
        HelpObj = GameObject.Find("HelpObjects");
        // First start of level 1 shows the Help object and hides HelpObj; every other start shows
        // the task text after 2 s through PauseforTask.
        if (StaticVariables._currentLevel == 1 && _helpShown == "NotShown")
        {
            _helpShown = "Shown";

            Debug.Log("helpwork");

            Help.gameObject.SetActive(true);
            HelpObj.gameObject.SetActive(false);
        }
        else
        {
            Invoke("PauseforTask", 2);
            Debug.Log("Executing Pause For Task");
        }
        if (StaticVariables._currentLevel == 3)
        {
            print("ssssssssssssssss");
        }
        // initial health 
        Health = 100;


        // Each level start clears the stored level score, so collision points count from zero.
        PlayerPrefs.SetInt("LevelScore" , 0);	
        Jumping = false;
        isrunning = false;
        MovingForward = false;
        MovingBackward = false;
        Attacking = false;
        AttackButtn = GameObject.Find("AttackButn").GetComponent<GUITexture>();
        GuiTextureSizer(AttackButtn, 122, 122);


        Screen.orientation = ScreenOrientation.LandscapeRight;

        MoveSpeed = 8f;
    }

    void Update()
    {
        // Slerp clamps its factor to 1, and Time.time*0.2 reaches 1 five seconds after launch, so
        // from then on a tilt is cleared in a single frame.
        if (transform.eulerAngles.z > 3f)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, transform.eulerAngles.y, 0), Time.time * 0.2f);
        }
        // eulerAngles are reported from 0 to 360, so a small backward tilt shows up as about 359
        // and is caught by the first test.
        if (transform.eulerAngles.x > 1f || transform.eulerAngles.x < -1f)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(0, transform.eulerAngles.y, 0), Time.time * 0.2f);
        }
        if (transform.rotation.z >= 2)
        {
            transform.localRotation = Quaternion.Euler(0, 0, 0);
        }

        if (!GetComponent<Animation>().IsPlaying("Jump"))
        {
            // The body is only levelled while no Jump clip plays, so the jump arc can pitch it;
            // its factor reaches 1 after 50 s of play.
            if (SharkBody.transform.eulerAngles.x >= 4f)
            {
                SharkBody.transform.rotation = Quaternion.Slerp(SharkBody.transform.rotation, Quaternion.Euler(0, transform.eulerAngles.y, 0), Time.time * 0.02f);
            }
        }

        // Signed by the axis, so a negative Vertical value makes MoveDir point backwards and
        // MoveBackward can use the same Translate as MoveForward.
        MoveDir = CrossPlatformInput.GetAxis("Vertical") * transform.TransformDirection(Vector3.forward) * MoveSpeed;
        JumpDir = transform.TransformDirection(Vector3.forward) * 2;



        // Stops the swim loop whenever the axis is idle; the Move methods start it again when
        // needed.
        if (MoveDir.magnitude == 0)
        {
            if (_swimSound.isPlaying)
            {
                _swimSound.Stop();
            }

        }

        if (Input.GetKey(KeyCode.UpArrow) || CrossPlatformInput.GetAxis("Vertical") > 0.1f)
        {
            MoveForward();
        }
		
        else
        {
				
                MovingForward = false;
			
        }

        if (Input.GetKey(KeyCode.DownArrow) || CrossPlatformInput.GetAxis("Vertical") < -0.1f)
        {
            MoveBackward();
        }
        else if (!(CrossPlatformInput.GetAxis("Vertical") < -0.1f))
        {
            MovingBackward = false;
        }

        if (Input.GetKey(KeyCode.LeftArrow) || CrossPlatformInput.GetAxis("Horizontal") < -0.2f)
        {
            MoveLeft();

        }
        if (Input.GetKey(KeyCode.RightArrow) || CrossPlatformInput.GetAxis("Horizontal") > 0.2f)
        {
            MoveRight();

        }
		
        // One jump per 2 s at most: Jumping stays true until ResetJump runs, and a paused game
        // (timeScale 0) blocks jumping.
        if (Input.GetKeyDown(KeyCode.Space) && Jumping == false && Time.timeScale > 0)
        {
            Jumping = true;
					
            Jump();
            Attacking = true;
			
        }


        // Falls back to the idle swim only when no key is held and no jump is in progress.
        if (!Input.anyKey && !GetComponent<Animation>().IsPlaying("Jump") && !Jumping)
        {
            GetComponent<Animation>().CrossFade("Slow Swim", 0.2f);
        }

        // The first click or tap anywhere unpauses the game and clears the task text.
        if (Input.GetMouseButtonDown(0))
        {
            InputControll(Input.mousePosition);
			
        }
		
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);

            if (touch.phase == TouchPhase.Began)
            {
					
                // A touch that begins inside the attack button starts the same jump as the space
                // key.
                if (AttackButtn.GetScreenRect().Contains(touch.position) && Jumping == false && Time.timeScale > 0)
                {
                    Jumping = true;
                    Jump();
                    Attacking = true;
                }
            }
        }
        if (Health <= 0)
        {
            GetComponent<Animation>().CrossFade("deathcrok", 0.5f);
        }
        if (GetComponent<Animation>().IsPlaying("deathcrok"))
        {
            Debug.Log(GetComponent<Animation>()["deathcrok"].normalizedTime);

            // Waits until the death clip is 90% through before leaving the scene, so it plays out
            // first.
            if (GetComponent<Animation>()["deathcrok"].normalizedTime > 0.9)
            {
                Application.LoadLevel("LevelFail");
            }
        }
		
        // While a score shows, the popup tweens toward viewport point (0.4, 0.9) and fades at 0.6
        // alpha per second, so it vanishes after about 1.7 s and is then reset below.
        if (ScorePop.text != System.String.Empty)
        {
            iTween.MoveTo(ScorePop.gameObject , iTween.Hash("x" , 0.4 , "y" , 0.9 , "time" , 1.5f , "delay" , 0.1 , "easetype" ,"spring" ));
            ScorePopColor.a -= Time.deltaTime * 0.6f;
            ScorePop.color = ScorePopColor;
        }
        if (ScorePopColor.a <= 0)
        {
            ScorePop.text = string.Empty;
            ScorePopColor.a = 1;
            ScorePop.transform.position = new Vector2(0.5f,0.4f);
            iTween.Stop(ScorePop.gameObject);
			
        }
        // Health drops by 15 per second of scaled time, emptying 100 in about 6.7 s.
        if (onGround == true)
        {
            if (Health > 0)
            {
                Health -= 15f * Time.deltaTime;
				
            }
        }
    }

    private void MoveForward()
    {
        if (!_swimSound.isPlaying)
        {
            _swimSound.Play();
        }

        // Speed is MoveSpeed squared over 5 times the axis: full forward at MoveSpeed 8 gives
        // 8*8/5 = 12.8 units per second.
        transform.Translate((MoveSpeed / 5) * MoveDir * Time.deltaTime, Space.World);

        if (!Jumping)
        {
            // Chooses swim tuning by state: touching water gives 8 and 40, inside the WaterTop
            // trigger gives 7 and 35, and otherwise 6 and 30 with a faster clip; the new MoveSpeed
            // only takes effect in next frame's MoveDir.
            if (inWater && !GetComponent<Animation>().IsPlaying("Jump"))
            {
                // This branch leaves the Quick Swim clip speed at whatever an earlier branch set.
                GetComponent<Animation>().CrossFade("Quick Swim", 0.5f);
                MoveSpeed = 8f;
                RotateSpeed = 40f;
            }
            else if (!GetComponent<Animation>().IsPlaying("Jump") && StillInWater)
            {
                GetComponent<Animation>().CrossFade("Quick Swim", 0.2f);

                GetComponent<Animation>()["Quick Swim"].speed = 1;
                MoveSpeed = 7f;
                RotateSpeed = 35f;

            }
            else if (!GetComponent<Animation>().IsPlaying("Jump") && !StillInWater)
            {
                GetComponent<Animation>().CrossFade("Quick Swim", 0.2f);
                GetComponent<Animation>()["Quick Swim"].speed = 1.5f;
                MoveSpeed = 6f;
                RotateSpeed = 30f;
            }
        }
        MovingForward = true;
    }

    private void MoveBackward()
    {
        if (!_swimSound.isPlaying)
        {
            _swimSound.Play();
        }

        // Turning is always 30 degrees per second after any backward move, whatever the water
        // state.
        RotateSpeed = 30f;
        transform.Translate((MoveSpeed / 5) * MoveDir * Time.deltaTime, Space.World);
        if (!Jumping)
        {
            if (inWater && !GetComponent<Animation>().IsPlaying("Jump"))
            {
                GetComponent<Animation>().CrossFade("Quick Swim", 0.5f);
                MoveSpeed = 8f;
            }
            else if (!GetComponent<Animation>().IsPlaying("Jump") && StillInWater)
            {
                GetComponent<Animation>().CrossFade("Quick Swim", 0.2f);
                GetComponent<Animation>()["Quick Swim"].speed = 1;
                MoveSpeed = 7f;
            }
            else if (!GetComponent<Animation>().IsPlaying("Jump") && !StillInWater)
            {
                GetComponent<Animation>().CrossFade("Quick Swim", 0.2f);
                GetComponent<Animation>()["Quick Swim"].speed = 1.5f;
                MoveSpeed = 6f;
            }
        }
        MovingBackward = true;
    }

    private void Jump()
    {
        // The clip is loaded from Resources on each jump and played at the main camera so it is
        // heard at full level.
        AudioSource.PlayClipAtPoint(Resources.Load("SHARK JUMP") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);



        GetComponent<Animation>().CrossFade("Jump", 0.5f);
        GetComponent<Animation>()["Jump"].speed = 0.8f;
        // Default force mode, so the resulting lift depends on the body's mass and applies for one
        // physics step.
        gameObject.GetComponent<Rigidbody>().AddForce(Vector3.up * 4500);
        // Uses scaled time, so a pause delays the jump reset.
        Invoke("ResetJump", 2f);
    }

    private void MoveLeft()
    {
        if (!_swimSound.isPlaying)
        {
            _swimSound.Play();
        }
        print("MOVELEFT");

        transform.Rotate(new Vector3(0f, -RotateSpeed * Time.deltaTime, 0f));

    }

    private void MoveRight()
    {
        if (!_swimSound.isPlaying)
        {
            _swimSound.Play();
        }

        transform.Rotate(new Vector3(0f, RotateSpeed * Time.deltaTime, 0f));
    }

    private void InputControll(Vector2 Pos)
    {

        // Reads the level from PlayerPrefs "Level" rather than StaticVariables._currentLevel;
        // level 1 also hides the help objects.
        if (PlayerPrefs.GetInt("Level") == 1)
        {
            Debug.Log("helpwork");
            HelpObj.gameObject.SetActive(false);
            Time.timeScale = 1;
            TaskText.text = string.Empty;
        }

        if (PlayerPrefs.GetInt("Level") == 1)
        {
            Debug.Log("helpwork");
            HelpObj.gameObject.SetActive(false);
            Time.timeScale = 1;
            TaskText.text = string.Empty;
        }
        else
        {
            // Any level resumes time and clears the task message on the first click.
            Time.timeScale = 1;
            TaskText.text = string.Empty;
            Debug.Log("Level Doest equal to 1");
        }
    }

    private void ResetJump()
    {
        Jumping = false;
        Attacking = false;
        // Clears JumpDir together with the jump flags.
        JumpDir = new Vector3(0, 0, 0);
    }

    void OnCollisionEnter(Collision ObjBody)
    {
        // Scores once per object: the hit gives 10, 20 or 30 points, pushes the object along the
        // move direction with lift, and retags it ObjNoScore.
        if (ObjBody.gameObject.tag == "Objects")
        {

            iTween.Stop(ScorePop.gameObject);

            ScorePopColor.a = 1;
            ScorePop.text = string.Empty;
            ScorePop.transform.position = new Vector2(0.5f,0.4f);
            int _scoreAdd;
            // The int overload of Random.Range excludes its maximum, so it yields 1 to 3.
            _scoreAdd = 10 * Mathf.RoundToInt(Random.Range(1,4));
			
            ScorePop.text = "+" +_scoreAdd.ToString();  
			
            ObjBody.rigidbody.AddForce(new Vector3(MoveDir.x, MoveDir.y + 10, MoveDir.z) * 50);

            PlayerPrefs.SetInt("LevelScore" ,PlayerPrefs.GetInt("LevelScore") + _scoreAdd);
            // Cancelling first keeps only one pending popup reset, timed from the latest hit.
            CancelInvoke("ResetSCorePop");
            Invoke("ResetSCorePop",2.1f);
            // After the retag the ObjNoScore check below also matches during this same call, so a
            // first hit gets a second push and sound.
            ObjBody.gameObject.tag = "ObjNoScore";

            AudioSource.PlayClipAtPoint(Resources.Load("HitBox") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
        }
        if (ObjBody.gameObject.tag == "Ball")
        {
            AudioSource.PlayClipAtPoint(Resources.Load("HitBox") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
            iTween.Stop(ScorePop.gameObject);
            ScorePopColor.a = 1;
            ScorePop.text = string.Empty;
            ScorePop.transform.position = new Vector2(0.5f,0.4f);
            int _scoreAdd;
            _scoreAdd = 10 * Mathf.RoundToInt(Random.Range(1, 4));

            ScorePop.text = "+" + _scoreAdd.ToString();
            // The multiplier is a whole number from 50 to 69, since the int Range excludes 70.
            ObjBody.rigidbody.AddForce(new Vector3(MoveDir.x, MoveDir.y + 6, MoveDir.z) * Mathf.Round(Random.Range(50, 70)));
            PlayerPrefs.SetInt("LevelScore" ,PlayerPrefs.GetInt("LevelScore") + _scoreAdd);
            CancelInvoke("ResetSCorePop");
            Invoke("ResetSCorePop", 2.1f);
            ObjBody.gameObject.tag = "ObjNoScore";
        }
        if (ObjBody.gameObject.tag == "Bullet")
        {
            Destroy(ObjBody.gameObject);
            // Five bullet hits take a full 100 Health to zero.
            Health -= 20;

            Debug.Log("Bullet Got hit" + Health);
        }
        if (ObjBody.gameObject.tag == "ObjNoScore")
        {
            ObjBody.rigidbody.AddForce(new Vector3(MoveDir.x, MoveDir.y + 6, MoveDir.z) * Mathf.Round(Random.Range(50, 70)));
            AudioSource.PlayClipAtPoint(Resources.Load("HitBox") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
        }
    }

    void OnCollisionStay(Collision hit)
    {

        // Water and Ground contacts switch the two flags so at most one is set by these branches.
        if (inWater == false && hit.gameObject.tag == "Water")
        {
            inWater = true;
            onGround = false;
        }
        if (onGround == false && hit.gameObject.tag == "Ground")
        {

            inWater = false;
            onGround = true;
        }

        if (hit.gameObject.tag == "Objects")
        {
            // Keeps nudging an object upward by 10 to 14 units of force on every physics step of
            // contact.
            hit.rigidbody.AddForce(new Vector3(MoveDir.x, MoveDir.y + Random.Range(10, 15), MoveDir.z));

            Debug.Log("Force added");
        }



    }

    void OnTriggerStay(Collider other)
    {
        // StillInWater is static and stays true for as long as the body overlaps a WaterTop
        // trigger.
        if (other.gameObject.tag == "WaterTop" && StillInWater != true)
        {
            StillInWater = true;


            Debug.Log("Still in Water");
        }

    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "WaterTop" && StillInWater != false)
        {

            StillInWater = false;


            Debug.Log("Oncomplete Ground");

        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "WaterTop")
        {
            // The splash only plays when falling faster than 0.9 units per second, so drifting
            // across the surface is silent.
            if (GetComponent<Rigidbody>().velocity.y < -0.9f)
            {
                AudioSource.PlayClipAtPoint(Resources.Load("SHARK BACK INTO WATER") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
            }
			
        }
    }
    void OnCollisionExit(Collision _grnd)
    {
        if (_grnd.gameObject.tag == "Ground")
        {
            // Leaving the ground stops the Health drain in Update; inWater is not restored here.
            onGround = false;


        }
    }

    void WaitForHelp()
    {
        Debug.Log("helpwork");
        HelpObj.gameObject.SetActive(true);
        // A timeScale of 0 also freezes Invoke timers and all deltaTime-based movement until
        // something sets it back to 1.
        Time.timeScale = 0.0f;
    }
    void PauseforTask()
    {
        
        // Shows the target count, then clears it one scaled second later through RemoveTask.
        TaskText.text =	"TASK : Kill "+ GameManager.TargetRef + " people";
        Debug.Log("Pause for Task");
        Invoke("RemoveTask",1);
    }
    void ResetSCorePop()
    {

        // Alpha is not reset here; Update restores it when the fade finishes.
        ScorePop.text = string.Empty;
        ScorePop.transform.position = new Vector2(0.5f,0.4f);
    }

    void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
    {
        // Places the texture at the origin and scales its width and height from the 1280x800
        // reference to the current screen.
        guitextureName.pixelInset = new Rect(0,0,
		                                     Screen.width * (textureWidth / buildTexPageWidth),
		                                     Screen.height * (textureHeight / buildTexPageHeight)
		);
    }

    void GuiTextureSizer(GUITexture GUITextureName)
    {
        // Sizes from the texture's own pixel size, and does nothing when no texture is assigned.
        if (GUITextureName.texture != null)
        {
            GUITextureName.pixelInset = new Rect(0,0,
			                                     Screen.width * (GUITextureName.texture.width / GUIPageWidth),
			                                     Screen.height * (GUITextureName.texture.height / GUIPageHeight));
        }
    }

    void RemoveTask()
    {
        Debug.Log("RemoveTask");
        // Forces normal time in case the game was paused while the task showed.
        Time.timeScale = 1;
        TaskText.text = string.Empty;
		
    }
}
