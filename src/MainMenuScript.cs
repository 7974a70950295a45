/*
 * Drives the main menu: it shows or hides per-level lock overlays from PlayerPrefs keys, keeps the
 * sound toggle and AudioListener in step with the stored "Sound" value, and routes button clicks
 * and the Escape key between the main menu, scene selection, level panels, help and a quit-confirm
 * panel. The static Number tracks menu depth, so Escape knows whether to open the quit panel (0)
 * or step back to the main menu (1). Level buttons store the chosen level in the static
 * levelSelected, then load scene 2 for levels 1–15 or scene 3 for levels 16–30. Start and Update
 * both re-read PlayerPrefs, so values written by UnlockButton or the sound toggle show on the next
 * frame.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class MainMenuScript: MonoBehaviour {

	//button
	public GameObject PalyButton;

	//Panel
	public GameObject beachlevelPanel;
	public GameObject buildinglevelPanel;

	public GameObject buildingGamePlayButton;

	public GameObject beachGamePlayButton;

	//Panel
	public GameObject sceneSelectionPanel;


	/// <summary>
	/// Menu depth read by the Escape handler in Update: 0 on the main menu, 1 once Play or Help is
	/// pressed. The beach and building buttons don't change it, so the level panels sit at depth 1
	/// with the selection panel. Being static, it outlives a scene load, which is why Start resets
	/// it to 0.
	/// </summary>
	public static int Number = 0;

	public GameObject QuitePanel;
	/// <summary>
	/// Whether the quit panel is open; EscapeButton flips it and NoButton clears it. It is static
	/// like Number, so Start resets it.
	/// </summary>
	public static bool onoff = false;

	/// <summary>
	/// Level picked by the last level button, 1 to 30. Being static, it keeps its value across the
	/// scene load and other scripts can read it through the class name.
	/// </summary>
	public static int levelSelected = 0;
	//lock button for beach
	public GameObject level2Unlock;
	/// <summary>
	/// Each levelNlock object is an overlay shown while the PlayerPrefs key "levelN" doesn't hold
	/// N; Start and Update set it.
	/// </summary>
	public GameObject level2lock;

	//Unlock Button
	public GameObject MainMneuPanel;
	public GameObject level3Unlock;
	public GameObject level3lock;
	public GameObject level4Unlock;
	public GameObject level4lock;
	public GameObject level5Unlock;
	public GameObject level5lock;
	public GameObject level6Unlock;
	public GameObject level6lock;
	public GameObject level7Unlock;
	public GameObject level7lock;
	public GameObject level8Unlock;
	public GameObject level8lock;
	public GameObject level9Unlock;
	public GameObject level9lock;
	public GameObject level10Unlock;
	public GameObject level10lock;
	public GameObject level11Unlock;
	public GameObject level11lock;
	public GameObject level12Unlock;
	public GameObject level12lock;
	public GameObject level13Unlock;
	public GameObject level13lock;
	public GameObject level14Unlock;
	public GameObject level14lock;
	public GameObject level15Unlock;
	public GameObject level15lock;
	public GameObject level16Unlock;

	public GameObject level17Unlock;
	public GameObject level17lock;
	public GameObject level18Unlock;
	public GameObject level18lock;
	public GameObject level19Unlock;
	public GameObject level19lock;
	public GameObject level20Unlock;
	public GameObject level20lock;
	public GameObject level21Unlock;
	public GameObject level21lock;
	public GameObject level22Unlock;
	public GameObject level22lock;
	public GameObject level23Unlock;
	public GameObject level23lock;
	public GameObject level24Unlock;
	public GameObject level24lock;
	public GameObject level25Unlock;
	public GameObject level25lock;
	public GameObject level26Unlock;
	public GameObject level26lock;
	public GameObject level27Unlock;
	public GameObject level27lock;
	public GameObject level28Unlock;
	public GameObject level28lock;
	public GameObject level29Unlock;
	public GameObject level29lock;
	public GameObject level30Unlock;
	public GameObject level30lock;

	public GameObject soundButton;
	public GameObject More;
	public GameObject Loading;
	/// <summary>
	/// Set by any level button; once true, Update sets Loading active every frame. Nothing in this
	/// class sets it back to false.
	/// </summary>
	bool loadscen;

	/// <summary>
	/// Arms the one-time ad call in EscapeButton. It is true after Start, NoButton and BackButtonf,
	/// and false after the ad call, BackButtonFunction or either group button.
	/// </summary>
	private bool adBool = true;


	/// <summary>
	/// Applies the stored sound setting before any Start runs, so the sprite and audio pause are
	/// right from the first frame. Sound counts as off only when the key exists and holds 0; a
	/// missing key or any other value means on.
	/// </summary>
	void Awake()
	{
		if(PlayerPrefs.HasKey("Sound")&&PlayerPrefs.GetInt("Sound")==0)
		{
			soundButton.GetComponent<UnityEngine.UI.Image> ().sprite = SoundOffSprite;
			AudioListener.pause = true;
			SoundOn = false;
		}
		else
		{
			soundButton.GetComponent<UnityEngine.UI.Image> ().sprite = SoundOnSprite;
			AudioListener.pause = false;
			SoundOn = true;
		}	
	}
	// Use this for initialization
	void Start () 
	{
		// Re-armed on each entry to the menu scene, so the first quit panel opened here can make
		// the ad call.
		adBool = true;

		//beach lock
		if(PlayerPrefs.GetInt("level2")==2)
		{
			// A level is unlocked only when its key holds its own number. GetInt returns 0 for a
			// missing key, so a fresh install shows every lock. Example: "level7" = 7 hides
			// level7lock, while 0 or 6 shows it.
			level2lock.SetActive(false);
		}
		else
		{
			level2lock.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level3")==3)
		{
			level3lock.SetActive(false);
		}
		else
		{
			level3lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level4")==4)
		{
			level4lock.SetActive(false);
		}
		else
		{
			level4lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level5")==5)
		{
			level5lock.SetActive(false);
		}
		else
		{
			level5lock.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level6")==6)
		{
			level6lock.SetActive(false);
		}
		else
		{
			level6lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level7")==7)
		{
			level7lock.SetActive(false);
		}
		else
		{
			level7lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level8")==8)
		{
			level8lock.SetActive(false);
		}
		else
		{
			level8lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level9")==9)
		{
			level9lock.SetActive(false);
		}
		else
		{
			level9lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level10")==10)
		{
			level10lock.SetActive(false);
		}
		else
		{
			level10lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level11")==11)
		{
			level11lock.SetActive(false);
		}
		else
		{
			level11lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level12")==12)
		{
			level12lock.SetActive(false);
		}
		else
		{
			level12lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level13")==13)
		{
			level13lock.SetActive(false);
		}
		else
		{
			level13lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level14")==14)
		{
			level14lock.SetActive(false);
		}
		else
		{
			level14lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level15")==15)
		{
			level15lock.SetActive(false);
		}
		else
		{
			level15lock.SetActive(true);
		}

		//building lock
		if(PlayerPrefs.GetInt("level17")==17)
		{
			// The building group runs 17 to 30. Level 16, like level 1 in the beach group, has no
			// lock object, so nothing here ever covers its button.
			level17lock.SetActive(false);
		}
		else
		{
			level17lock.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level18")==18)
		{
			level18lock.SetActive(false);
		}
		else
		{
			level18lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level19")==19)
		{
			level19lock.SetActive(false);
		}
		else
		{
			level19lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level20")==20)
		{
			level20lock.SetActive(false);
		}
		else
		{
			level20lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level21")==21)
		{
			level21lock.SetActive(false);
		}
		else
		{
			level21lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level22")==22)
		{
			level22lock.SetActive(false);
		}
		else
		{
			level22lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level23")==23)
		{
			level23lock.SetActive(false);
		}
		else
		{
			level23lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level24")==24)
		{
			level24lock.SetActive(false);
		}
		else
		{
			level24lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level25")==25)
		{
			level25lock.SetActive(false);
		}
		else
		{
			level25lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level26")==26)
		{
			level26lock.SetActive(false);
		}
		else
		{
			level26lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level27")==27)
		{
			level27lock.SetActive(false);
		}
		else
		{
			level27lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level28")==28)
		{
			level28lock.SetActive(false);
		}
		else
		{
			level28lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level29")==29)
		{
			level29lock.SetActive(false);
		}
		else
		{
			level29lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level30")==30)
		{
			level30lock.SetActive(false);
		}
		else
		{
			level30lock.SetActive(true);
		}


		// timeScale is global and survives scene loads, so it is set back to 1 in case an earlier
		// scene left another value. Number and onoff are static and are reset here for the same
		// reason.
		Time.timeScale = 1f;
		Number = 0;
		onoff = false;

		// Hidden until a level button sets loadscen.
		this.Loading.SetActive (false);


		if(PlayerPrefs.HasKey("Sound")&&PlayerPrefs.GetInt("Sound")==0)
		{
			soundButton.GetComponent<UnityEngine.UI.Image> ().sprite = SoundOffSprite;
			AudioListener.pause = true;
			SoundOn = false;
		}
		else
		{
			soundButton.GetComponent<UnityEngine.UI.Image> ().sprite = SoundOnSprite;
			AudioListener.pause = false;
			SoundOn = true;
		}		 
	}

	/// <summary>
	/// Flips the sound state and writes it to the "Sound" key. The write is what makes it stick:
	/// Update re-reads the key every frame, so changing only SoundOn would be undone on the next
	/// frame.
	/// </summary>
	public void soundOnOffButton()
	{
		if(SoundOn)
		{
			soundButton.GetComponent<UnityEngine.UI.Image> ().sprite = SoundOffSprite;
			AudioListener.pause = true;
			PlayerPrefs.SetInt("Sound",0);
			SoundOn = false;
		}		
		else
		{
			soundButton.GetComponent<UnityEngine.UI.Image> ().sprite = SoundOnSprite;
			AudioListener.pause = false;
			PlayerPrefs.SetInt("Sound",1);
			SoundOn = true;
		}
	}

	/// <summary>
	/// Level 1 button. Every level method follows the same steps: store the level in levelSelected,
	/// set loadscen so Update shows Loading, request the scene, then hide the sound, More and Play
	/// buttons.
	/// </summary>
	public void one()
	{
		levelSelected = 1;

		if (loadscen == false) 
		{
			loadscen = true;
		}

		// Levels 1 to 15 all share scene index 2 and are told apart only by levelSelected.
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void two()
	{
		levelSelected = 2;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void three()
	{
		levelSelected = 3;

		if (loadscen == false) 
		{
			loadscen = true;
		}

		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void four()
	{
		levelSelected = 4;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void five()
	{
		levelSelected = 5;

		if (loadscen == false) 
		{
			loadscen = true;
		}

		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void six()
	{
		levelSelected = 6;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Seven()
	{
		levelSelected = 7;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Eight()
	{
		levelSelected = 8;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Nine()
	{
		levelSelected = 9;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Ten()
	{
		levelSelected = 10;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Eleven()
	{
		levelSelected = 11;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Twele()
	{
		levelSelected = 12;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Thirteen()
	{
		levelSelected = 13;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Fourteen()
	{
		levelSelected = 14;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Fifteen()
	{
		levelSelected = 15;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(2);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Sixteen()
	{
		levelSelected = 16;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		// From level 16 on, the scene index switches to 3, which levels 16 to 30 share.
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Seventeen()
	{
		levelSelected = 17;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Eighteen()
	{
		levelSelected = 18;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Nineteen()
	{
		levelSelected = 19;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Twenty()
	{
		levelSelected = 20;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void TwentyOne()
	{
		levelSelected = 21;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void TwentyTwo()
	{
		levelSelected = 22;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void TwentyThree()
	{
		levelSelected = 23;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void TwentyFour()
	{
		levelSelected = 24;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void TwentyFive()
	{
		levelSelected = 25;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void TwentySix()
	{
		levelSelected = 26;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void TwentySeven()
	{
		levelSelected = 27;
	
		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void TwentyEight()
	{
		levelSelected = 28;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void TwentyNine()
	{
		levelSelected = 29;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	public void Thirty()
	{
		levelSelected = 30;

		if (loadscen == false) 
		{
			loadscen = true;
		}
		Application.LoadLevel(3);

		soundButton.SetActive (false);
		More.SetActive (false);
		PalyButton.SetActive (false);
	}

	/// <summary>
	/// Sprites swapped onto soundButton's Image to show the current sound state.
	/// </summary>
	public Sprite SoundOnSprite;
	public Sprite SoundOffSprite;
	/// <summary>
	/// True while help is open. HelpButton sets it; the tap handler, Escape at depth 1 and
	/// HelpBackButton clear it.
	/// </summary>
	private bool help = false;
	/// <summary>
	/// Mirrors the stored sound setting; soundOnOffButton reads it to decide which way to flip.
	/// </summary>
	public bool SoundOn = true;
	/// <summary>
	/// Runs every frame: it refreshes all lock overlays and the sound state from PlayerPrefs,
	/// handles the help tap and Escape, then shows Loading if a level was chosen.
	/// </summary>
	void Update () 
	{

		//beach
		if(PlayerPrefs.GetInt("level2")==2)
		{
			level2lock.SetActive(false);
		}
		else
		{
			level2lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level3")==3)
		{
			level3lock.SetActive(false);
		}
		else
		{
			level3lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level4")==4)
		{
			level4lock.SetActive(false);
		}
		else
		{
			level4lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level5")==5)
		{
			level5lock.SetActive(false);
		}
		else
		{
			level5lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level6")==6)
		{
			level6lock.SetActive(false);
		}
		else
		{
			level6lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level7")==7)
		{
			level7lock.SetActive(false);
		}
		else
		{
			level7lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level8")==8)
		{
			level8lock.SetActive(false);
		}
		else
		{
			level8lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level9")==9)
		{
			level9lock.SetActive(false);
		}
		else
		{
			level9lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level10")==10)
		{
			level10lock.SetActive(false);
		}
		else
		{
			level10lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level11")==11)
		{
			level11lock.SetActive(false);
		}
		else
		{
			level11lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level12")==12)
		{
			level12lock.SetActive(false);
		}
		else
		{
			level12lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level13")==13)
		{
			level13lock.SetActive(false);
		}
		else
		{
			level13lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level14")==14)
		{
			level14lock.SetActive(false);
		}
		else
		{
			level14lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level15")==15)
		{
			level15lock.SetActive(false);
		}
		else
		{
			level15lock.SetActive(true);
		}

		//building lock
		if(PlayerPrefs.GetInt("level17")==17)
		{
			level17lock.SetActive(false);
		}
		else
		{
			level17lock.SetActive(true);
		}

		if(PlayerPrefs.GetInt("level18")==18)
		{
			level18lock.SetActive(false);
		}
		else
		{
			level18lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level19")==19)
		{
			level19lock.SetActive(false);
		}
		else
		{
			level19lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level20")==20)
		{
			level20lock.SetActive(false);
		}
		else
		{
			level20lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level21")==21)
		{
			level21lock.SetActive(false);
		}
		else
		{
			level21lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level22")==22)
		{
			level22lock.SetActive(false);
		}
		else
		{
			level22lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level23")==23)
		{
			level23lock.SetActive(false);
		}
		else
		{
			level23lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level24")==24)
		{
			level24lock.SetActive(false);
		}
		else
		{
			level24lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level25")==25)
		{
			level25lock.SetActive(false);
		}
		else
		{
			level25lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level26")==26)
		{
			level26lock.SetActive(false);
		}
		else
		{
			level26lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level27")==27)
		{
			level27lock.SetActive(false);
		}
		else
		{
			level27lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level28")==28)
		{
			level28lock.SetActive(false);
		}
		else
		{
			level28lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level29")==29)
		{
			level29lock.SetActive(false);
		}
		else
		{
			level29lock.SetActive(true);
		}
		if(PlayerPrefs.GetInt("level30")==30)
		{
			level30lock.SetActive(false);
		}
		else
		{
			level30lock.SetActive(true);
		}

	

		// Re-applied every frame, so the stored key, not SoundOn, decides the sound state.
		if(PlayerPrefs.HasKey("Sound")&&PlayerPrefs.GetInt("Sound")==0)
		{
			soundButton.GetComponent<UnityEngine.UI.Image> ().sprite = SoundOffSprite;
			AudioListener.pause = true;
			SoundOn = false;
		}
		else
		{
			soundButton.GetComponent<UnityEngine.UI.Image> ().sprite = SoundOnSprite;
			AudioListener.pause = false;
			SoundOn = true;
		}

		//Help Button onoff
		if(help==true)
		{
			// Any left-click or touch-down anywhere closes help and takes Number down by one, for
			// example from 1 to 0.
			if (Input.GetMouseButtonDown (0))
			{
				Number--;
				help = false;

				PalyButton.SetActive (true);
				MainMneuPanel.SetActive(true);
				soundButton.SetActive (true);
				More.SetActive (true);
			}
		}

		//Back to the selection panel
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			//main menu back SCREEN
			if (Number==0)
			{
				// At depth 0, Escape toggles the quit panel through EscapeButton, so a second
				// Escape closes it again.
				EscapeButton();

			}

			if (help == false)
			{
				// At depth 1 with help closed, Escape closes the selection panel and both level
				// panels at once, whichever is open. Example: Play sets Number to 1, Beach leaves
				// it at 1, and Escape then closes the beach panel and sets Number to 0.
				if (Number == 1)
				{
					//beach back
					beachlevelPanel.SetActive (false);

					//building back
					buildinglevelPanel.SetActive (false);
					sceneSelectionPanel.SetActive (false);

					PalyButton.SetActive (true);

					soundButton.SetActive (true);
					More.SetActive (true);

					Number--;
				}
			} 
			else
			{
				// At depth 1 with help open, Escape closes help the same way a tap does.
				if (Number == 1)
				{
					Number--;
					help = false;

					PalyButton.SetActive (true);
					MainMneuPanel.SetActive(true);
					soundButton.SetActive (true);
					More.SetActive (true);
				}
			}
		}

		// loadscen stays true, so Loading is set active on every frame until the scene switches.
		if (loadscen == true) {
			this.Loading.SetActive (true);
		}
	}

	//second panel
	public void EscapeButton()
	{
		// Toggles the quit panel using the static onoff. Opening it hides the Play, More and sound
		// buttons; closing it shows them again.
		if (onoff == false)
		{
			QuitePanel.SetActive (true);
			PalyButton.SetActive (false);
			More.SetActive (false);

			soundButton.SetActive (false);

			// The ad call runs only while adBool is true and then clears it. Repeated Escapes
			// therefore call it once, until NoButton, BackButtonf or Start sets adBool to true
			// again.
			if(adBool==true)
			{
				AdsManager.Instance.ShowStartApp();
				adBool = false;
			}
		
			onoff = true;
		}
		 else
		{
			QuitePanel.SetActive (false);
			PalyButton.SetActive (true);
			soundButton.SetActive (true);
			More.SetActive (true);
			onoff = false;
		}
	}

	//Second Panel Yes button
	public void YesButton()
	{

		// Application.Quit ends the player application; in the editor it has no effect.
		Application.Quit ();
	}

	//Second Panel No button
	public void NoButton()
	{
	

		// Re-arms the ad, so the next opening of the quit panel makes the call again.
		adBool = true;

		onoff = false;
		QuitePanel.SetActive (false);
		PalyButton.SetActive (true);
		More.SetActive (true);
		soundButton.SetActive (true);
	}

	//Diffrent levels
	public void PlayButtonFunction()
	{
		// Moves from depth 0 to 1, the value the Escape handler expects while the selection panel
		// or a level panel is open.
		Number++;
		sceneSelectionPanel.SetActive (true);
		PalyButton.SetActive (false);
		soundButton.SetActive (false);
		More.SetActive (false);
	}

	/// <summary>
	/// Opens the beach level panel and closes the others, leaving Number at 1. Clearing adBool
	/// keeps the quit-panel ad from running until NoButton, BackButtonf or Start sets it true
	/// again.
	/// </summary>
	public void BeachGamePlayButton()
	{
		if (adBool == true) 
		{
			adBool = false;

		} 

		beachlevelPanel.SetActive (true);

		buildinglevelPanel.SetActive (false);

		sceneSelectionPanel.SetActive (false);
	}

	/// <summary>
	/// Works like BeachGamePlayButton, but for the building panel.
	/// </summary>
	public void BuildingGamePlayButton()
	{
		if (adBool == true) 
		{
			adBool = false;
		} 
		 
		buildinglevelPanel.SetActive (true);

		beachlevelPanel.SetActive (false);

		sceneSelectionPanel.SetActive (false);
	}


	public void LockeDelete()
	{
	}

	/// <summary>
	/// Writes each key levelN with N for 2–15 and 17–30, exactly the values the lock checks compare
	/// against, so Update hides every lock on the next frame. Keys for levels 1 and 16 aren't
	/// written because those levels have no lock.
	/// </summary>
	public void UnlockButton()
	{
		
		PlayerPrefs.SetInt("level2",2);
		PlayerPrefs.SetInt("level3",3);
		PlayerPrefs.SetInt("level4",4);
		PlayerPrefs.SetInt("level5",5);
		PlayerPrefs.SetInt("level6",6);
		PlayerPrefs.SetInt("level7",7);
		PlayerPrefs.SetInt("level8",8);
		PlayerPrefs.SetInt("level9",9);
		PlayerPrefs.SetInt("level10",10);
		PlayerPrefs.SetInt("level11",11);
		PlayerPrefs.SetInt("level12",12);
		PlayerPrefs.SetInt("level13",13);
		PlayerPrefs.SetInt("level14",14);
		PlayerPrefs.SetInt("level15",15);

		PlayerPrefs.SetInt("level17",17);
		PlayerPrefs.SetInt("level18",18);
		PlayerPrefs.SetInt("level19",19);
		PlayerPrefs.SetInt("level20",20);
		PlayerPrefs.SetInt("level21",21);
		PlayerPrefs.SetInt("level22",22);
		PlayerPrefs.SetInt("level23",23);
		PlayerPrefs.SetInt("level24",24);
		PlayerPrefs.SetInt("level25",25);
		PlayerPrefs.SetInt("level26",26);
		PlayerPrefs.SetInt("level27",27);
		PlayerPrefs.SetInt("level28",28);
		PlayerPrefs.SetInt("level29",29);
		PlayerPrefs.SetInt("level30",30);

	}

	//next scene
	public void NextScene()
	{
		// Loads build index 4 directly and leaves levelSelected unchanged.
		Application.LoadLevel (4);
	}

	//Third Panel
	//Back button
	public void BackButtonf()
	{

		// Goes from a level panel back to the selection panel. Number stays at 1 because both
		// panels count as depth 1, and the ad is re-armed.
		adBool = true;

		sceneSelectionPanel.SetActive (true);
		beachlevelPanel.SetActive (false);
		buildinglevelPanel.SetActive (false);


	}

	//back to main menu >> from selection panel
	public void SelectionPanelBackButton()
	{
		// Takes depth from 1 to 0, back from the selection panel to the main menu, and shows the
		// buttons PlayButtonFunction hid.
		Number--;
		MainMneuPanel.SetActive (true);
		//First Panel
		sceneSelectionPanel.SetActive (false);
		More.SetActive (true);
		soundButton.SetActive (true);
		PalyButton.SetActive (true);


	}

	public void BackButtonFunction()
	{
		// Closes both level panels, shows the main menu panel and drops Number by one. The Play,
		// sound and More buttons are left in whatever state they were in.
		adBool = false;
		Number--;
		beachlevelPanel.SetActive (false);
		buildinglevelPanel.SetActive (false);
		MainMneuPanel.SetActive (true);
	}

	public void MoreButton()
	{
		// Opens an external store page through Application.OpenURL.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
	}

	/// <summary>
	/// Help adds one to the depth, and whichever of the tap handler in Update, Escape and
	/// HelpBackButton closes help first takes it off, once.
	/// </summary>
	public void HelpButton()
	{
		help = true;
		Number++;
	}

	public void HelpBackButton()
	{
		// Drops Number only while help is still open, so calling this after the tap or Escape
		// handler has already closed help doesn't lower the depth twice.
		if (help == true)
		{
			Number--;
		}
		help = false;
		PalyButton.SetActive (true);
		MainMneuPanel.SetActive(true);
		soundButton.SetActive (true);
		More.SetActive (true);
	}
}
