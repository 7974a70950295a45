/*
 * Drives the in-level GUI for fifteen stages that share one scene. On load, Awake and then Start
 * read the static MainMenuScript.levelSelected (16 to 30) and activate the matching beachLevel
 * object while deactivating the other fourteen. Start also looks up the player and hides every
 * dialogue. Each frame, Update polls the player's hitPoints and opens the fail dialogue once they
 * drop below 1. Button handlers pause and resume by toggling Time.timeScale, the pause dialogue
 * and the joystick; the Next button adds one to levelSelected and reloads the same scene, so the
 * next stage is chosen on load.
 */
using UnityEngine;

/// <summary>
/// Every reference here is wired in the Inspector except toShowLevelFailDialogue, which Start
/// replaces with a lookup.
/// </summary>
public class Beach_GUI: MonoBehaviour {

	/// <summary>
	/// No method in this class shows it; Start, ShowLevelFail, PauseGame, NextButton and
	/// GameWinNext only hide it.
	/// </summary>
	public GameObject levelCompleteDialogue;
	/// <summary>
	/// Opened by PauseGame and closed by ResumeGame; ShowLevelFail also hides it so that only the
	/// fail dialogue shows.
	/// </summary>
	public GameObject pauseDialogue;

	private bool pause;

	/// <summary>
	/// Opened by ShowLevelFail; PauseGame hides it, so each of those two methods hides the other's
	/// dialogue.
	/// </summary>
	public GameObject levelFailDialogue;

	/// <summary>
	/// Stage roots, where beachLevelN belongs to levelSelected N + 15, so 16 maps to beachLevel1
	/// and 30 maps to beachLevel15. For values from 16 to 30, Awake and Start leave exactly one of
	/// them active.
	/// </summary>
	public GameObject beachLevel1;
	public GameObject beachLevel2;
	public GameObject beachLevel3;
	public GameObject beachLevel4;
	public GameObject beachLevel5;
	public GameObject beachLevel6;
	public GameObject beachLevel7;
	public GameObject beachLevel8;
	public GameObject beachLevel9;
	public GameObject beachLevel10;
	public GameObject beachLevel11;
	public GameObject beachLevel12;
	public GameObject beachLevel13;
	public GameObject beachLevel14;
	public GameObject beachLevel15;

	/// <summary>
	/// Player whose hitPoints Update polls. Start overwrites any Inspector value with the FPSPlayer
	/// found on the object tagged Player, and Unity runs Start before the first Update.
	/// </summary>
	public FPSPlayer toShowLevelFailDialogue;

	/// <summary>
	/// On-screen movement control. It is hidden whenever play stops (pause, fail or scene change),
	/// and only ResumeGame shows it again.
	/// </summary>
	public GameObject joyStick;
	public GameObject pauseGameButton;

	/// <summary>
	/// Public pause flag for other scripts: true from PauseGame until ResumeGame. A level fail does
	/// not change it.
	/// </summary>
	public bool IsPause;
	/// <summary>
	/// Makes ShowLevelFail request its ad only once per scene load, even though Update calls
	/// ShowLevelFail every frame while the player stays below 1 hit point.
	/// </summary>
	private bool isadshow;
	/// <summary>
	/// Arms the pause ad. Start and ResumeGame set it true and PauseGame clears it after requesting
	/// the ad, so pressing pause twice without resuming gives one ad, while each pause after a
	/// resume gives another.
	/// </summary>
	private bool adBool;

	/// <summary>
	/// Awake runs before any Start in the scene, so the stage objects are already switched when
	/// other scripts' Start methods run; Start later repeats the same selection.
	/// </summary>
	void Awake(){ 

		// Shown on every load; no method here hides it, so it stays visible even under the fail
		// dialogue.
		pauseGameButton.SetActive(true);
		// Each new instance after a scene load begins with both flags false, so every load allows
		// one fail ad.
		isadshow=false;
		IsPause = false;
		
		// Each branch maps levelSelected to one stage. For example, 22 gives 22 - 15 = 7, so
		// beachLevel7 is set active and the other fourteen inactive. A value outside 16 to 30
		// matches no branch and leaves every stage in its saved scene state.
		if (MainMenuScript.levelSelected==16)
		{
			beachLevel1.SetActive(true);
			
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel4.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==17)
		{
			beachLevel2.SetActive(true);
			
			beachLevel1.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel4.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==18)
		{
			beachLevel3.SetActive(true);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel4.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==19)
		{
			beachLevel4.SetActive(true);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==20)
		{
			// From this branch on, beachLevel4 is listed first and the branch's own stage is
			// switched on later in numeric order; exactly one of the fifteen still ends up active.
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(true);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==21)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(true);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==22)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(true);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==23)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(true);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==24)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(true);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==25)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(true);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}   
		else if (MainMenuScript.levelSelected==26)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(true);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}   
		else if (MainMenuScript.levelSelected==27)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(true);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}   
		else if (MainMenuScript.levelSelected==28)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(true);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}   
		else if (MainMenuScript.levelSelected==29)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(true);
			beachLevel15.SetActive(false);
		}   
		else if (MainMenuScript.levelSelected==30)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			// 30 is the highest handled value; any larger value leaves all stage objects
			// untouched.
			beachLevel15.SetActive(true);
		}   
	}
	// Use this for initialization
	void Start () {
		
		// Re-arms the pause ad for the freshly loaded scene.
		adBool = true;
		
		// If no object has the Player tag, FindWithTag returns null and this line throws. The rest
		// of Start is then skipped, including hiding the dialogues and choosing the stage again.
		toShowLevelFailDialogue=GameObject.FindWithTag("Player").GetComponent<FPSPlayer>();
		pause = false;
		// All three dialogues start hidden, whatever state they were saved in within the scene.
		pauseDialogue.SetActive(false);
		levelCompleteDialogue.SetActive(false);
		levelFailDialogue.SetActive(false);
		
		// Same levelSelected-to-stage mapping as in Awake, applied again after every Awake in the
		// scene has run; for example, 30 activates only beachLevel15.
		if (MainMenuScript.levelSelected==16)
		{
			beachLevel1.SetActive(true);
			
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel4.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==17)
		{
			beachLevel2.SetActive(true);
			
			beachLevel1.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel4.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==18)
		{
			beachLevel3.SetActive(true);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel4.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==19)
		{
			beachLevel4.SetActive(true);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==20)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(true);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==21)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(true);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==22)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(true);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==23)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(true);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==24)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(true);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==25)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(true);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}   
		else if (MainMenuScript.levelSelected==26)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(true);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}   
		else if (MainMenuScript.levelSelected==27)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(true);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}   
		else if (MainMenuScript.levelSelected==28)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(true);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(false);
		}   
		else if (MainMenuScript.levelSelected==29)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(true);
			beachLevel15.SetActive(false);
		}   
		else if (MainMenuScript.levelSelected==30)
		{
			beachLevel4.SetActive(false);
			
			beachLevel1.SetActive(false);
			beachLevel2.SetActive(false);
			beachLevel3.SetActive(false);
			beachLevel5.SetActive(false);
			beachLevel6.SetActive(false);
			beachLevel7.SetActive(false);
			beachLevel8.SetActive(false);
			beachLevel9.SetActive(false);
			beachLevel10.SetActive(false);
			beachLevel11.SetActive(false);
			beachLevel12.SetActive(false);
			beachLevel13.SetActive(false);
			beachLevel14.SetActive(false);
			beachLevel15.SetActive(true);
		}   
		
	}
	
	// Update is called once per frame
	void Update () {
		// Below 1 means 0 or less. The check stays true on later frames, so ShowLevelFail runs
		// every frame after death; Time.timeScale of 0 does not stop Update, only time-scaled
		// motion.
		if (toShowLevelFailDialogue.hitPoints < 1)
		{
			ShowLevelFail();
		}
	}
	
	/// <summary>
	/// Freezes the game and shows only the fail dialogue. Because Update keeps calling it, every
	/// step here must be repeatable; the ad request is the one step guarded to run once.
	/// </summary>
	void ShowLevelFail () {

		// Nothing in this class resets isadshow to false after this, so the ad is requested at
		// most once until a reload creates a new instance.
		if(!isadshow){
			AdsManager.Instance.ShowHeyzapp();
			isadshow=true;
		}
		// A time scale of 0 stops physics and deltaTime-driven movement; NextButton and ResumeGame
		// are the methods here that set it back to 1.
		Time.timeScale=0;
		// The fail dialogue is shown and the other two are hidden, so it replaces a pause dialogue
		// that was open when hit points ran out.
		levelFailDialogue.SetActive(true);
		pauseDialogue.SetActive(false);
		// Hiding the joystick blocks movement input while the fail dialogue is up.
		joyStick.SetActive(false);
		levelCompleteDialogue.SetActive(false);
	}
	/// <summary>
	/// Bound to the pause button. It shows the pause dialogue, requests an ad if one is armed, sets
	/// IsPause, hides the joystick and freezes time.
	/// </summary>
	public void PauseGame()
	{
		pauseDialogue.SetActive(true);
		if(adBool){
			AdsManager.Instance.ShowUnityaddAndHeyzapp();
			adBool=false;
		}
		IsPause=true;
		joyStick.SetActive(false);
		// Time stays frozen until ResumeGame or NextButton sets the scale back to 1.
		Time.timeScale = 0f;
		levelFailDialogue.SetActive(false);
		levelCompleteDialogue.SetActive(false);
	}
	/// <summary>
	/// Restores what PauseGame changed and re-arms the pause ad, so the next PauseGame requests one
	/// again.
	/// </summary>
	public void ResumeGame()
	{
		adBool=true;
		IsPause=false;
		// Setting 1 restores normal speed after PauseGame's 0. It would also unfreeze a game
		// stopped by ShowLevelFail, but Update freezes it again on its next frame if hit points
		// are still below 1.
		Time.timeScale = 1f;
		pauseDialogue.SetActive(false);
		joyStick.SetActive(true);
	}
	/// <summary>
	/// Loads build index 0. The scene switch does not happen immediately, so the joystick line
	/// after it still runs on this scene's object.
	/// </summary>
	public void MenuButton()
	{
		Application.LoadLevel(0);
		joyStick.SetActive(false);
	}
	/// <summary>
	/// Reloads the current scene by its build index. levelSelected is static and unchanged, so
	/// Awake and Start pick the same stage again.
	/// </summary>
	public void RestartGame()
	{
		Application.LoadLevel(Application.loadedLevel);
		joyStick.SetActive(false);
	}
	/// <summary>
	/// Goes to scene 0 like MenuButton, hiding every dialogue and the joystick in the scene being
	/// left.
	/// </summary>
	public void GameWinNext()
	{
		Application.LoadLevel(0);
		pauseDialogue.SetActive(false);
		levelCompleteDialogue.SetActive(false);
		levelFailDialogue.SetActive(false);
		joyStick.SetActive(false);
	}
	/// <summary>
	/// Moves to the following stage by adding one to the static levelSelected and reloading this
	/// same scene, whose Awake and Start then activate the new stage. For example, 24 becomes 25,
	/// and beachLevel10 is shown after the reload.
	/// </summary>
	public void NextButton()
	{
		// Time.timeScale is global and survives a scene load, so it is reset here; otherwise the
		// next stage would start frozen.
		Time.timeScale = 1f;
		joyStick.SetActive(false);
		levelCompleteDialogue.SetActive(false);
		// Only 16 to 29 have a branch. At 30 nothing is incremented and no scene loads, so the
		// button then only unfreezes time and hides the joystick and the complete dialogue.
		if (MainMenuScript.levelSelected==16)
		{
			// For example, 16 becomes 17, and after the reload beachLevel2 is the active stage.
			MainMenuScript.levelSelected=17;
			// Reloading instead of loading another index keeps every stage in this one scene; the
			// dialogue and joystick lines after it affect only the scene being unloaded.
			Application.LoadLevel(Application.loadedLevel);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==17)
		{
			MainMenuScript.levelSelected=18;
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==18)
		{
			MainMenuScript.levelSelected=19;
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==19)
		{
			MainMenuScript.levelSelected=20;
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==20)
		{
			MainMenuScript.levelSelected=21;
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==21)
		{
			MainMenuScript.levelSelected=22;
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==22)
		{
			MainMenuScript.levelSelected=23;
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==23)
		{
			MainMenuScript.levelSelected=24;
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==24)
		{
			MainMenuScript.levelSelected=25;
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==25)
		{
			MainMenuScript.levelSelected=26;
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==26)
		{
			MainMenuScript.levelSelected=27;
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==27)
		{
			MainMenuScript.levelSelected=28;
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==28)
		{
			MainMenuScript.levelSelected=29;
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
		else if (MainMenuScript.levelSelected==29)
		{
			MainMenuScript.levelSelected=30;
			// Last reachable step: after this reload levelSelected is 30 and beachLevel15 is
			// active.
			Application.LoadLevel(Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
		}
	}
}
