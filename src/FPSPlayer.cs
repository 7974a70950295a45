/*
 * Runs the player side of a Unity first-person level: health, hunger and thirst, damage feedback,
 * zoom input, bullet time, the HUD reticle, the use raycast and the win or fail flow with ad
 * requests. Start caches sibling components and spawns the HUD prefabs. Update checks enemy counts
 * for the win or fail state and level unlocks, eases Time.timeScale for bullet time, and applies
 * regeneration, hunger and thirst through HealPlayer. FixedUpdate handles the restart hold, the
 * zoom press and release logic, crosshair visibility and the use raycast. ApplyDamage is called
 * from outside, and below 1 hit point Die runs. hitPoints under 1 makes every stat method return
 * at once, and Time.timeScale is shared by bullet time and by the win and fail pauses.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Expects Ironsights, InputControl, FPSRigidBodyWalker and WorldRecenter on this GameObject,
/// PlayerWeapons and WeaponEffects on weaponObj, and SmoothMouseLook on the parent of the main
/// camera; Start looks them up once.
/// </summary>
public class FPSPlayer : MonoBehaviour {

    // Persistent variables
    [HideInInspector]
    public Ironsights IronsightsComponent;
    [HideInInspector]
    public InputControl InputComponent;
    [HideInInspector]
    public FPSRigidBodyWalker FPSWalkerComponent;
    [HideInInspector]
    public PlayerWeapons PlayerWeaponsComponent;
    [HideInInspector]
    public WorldRecenter WorldRecenterComponent;
    [HideInInspector]
    public WeaponBehavior WeaponBehaviorComponent;
    [HideInInspector]
    public SmoothMouseLook MouseLookComponent;
    [HideInInspector]
    public WeaponEffects WeaponEffectsComponent;
    [HideInInspector]
    public GameObject[] children;
    [HideInInspector]
    public GameObject weaponCameraObj;
    [HideInInspector]
    public GameObject weaponObj;
    [HideInInspector]
    public GameObject painFadeObj;
    [HideInInspector]
    public GameObject levelLoadFadeObj;
    [HideInInspector]
    public GameObject healthGuiObj;
    [HideInInspector]
    public GameObject healthGuiObjInstance;
    [HideInInspector]
    public GameObject hungerGuiObj;
    [HideInInspector]
    public GameObject hungerGuiObjInstance;
    [HideInInspector]
    public GameObject thirstGuiObj;
    [HideInInspector]
    public GameObject thirstGuiObjInstance;
    [HideInInspector]
    public GameObject helpGuiObj;
    [HideInInspector]
    public GameObject helpGuiObjInstance;
    [HideInInspector]
    public GameObject PickUpGuiObj;
    [HideInInspector]
    public GameObject PickUpGuiObjGuiObjInstance;
    [HideInInspector]
    public GameObject CrosshairGuiObj;
    [HideInInspector]
    public GameObject CrosshairGuiObjInstance;
    [HideInInspector]
    private AudioSource[] aSources;
    private Transform mainCamTransform;

    // Health
    public bool regenerateHealth = false;
    /// <summary>
    /// Below 1 counts as dead: HealPlayer, UpdateHunger, UpdateThirst and ApplyDamage all return at
    /// once, and Update schedules the fail dialogue.
    /// </summary>
    public float hitPoints = 100.0f;
    /// <summary>
    /// Upper cap applied in HealPlayer; ApplyDamage has no lower cap, so hitPoints can go negative.
    /// </summary>
    public float maximumHitPoints = 200.0f;
    /// <summary>
    /// Regeneration only runs while hitPoints is below this, so it tops up to about 100 even though
    /// HealPlayer allows up to maximumHitPoints.
    /// </summary>
    public float maxRegenHealth = 100.0f;
    /// <summary>
    /// Seconds that must pass after timeLastDamaged before regeneration starts.
    /// </summary>
    public float healthRegenDelay = 7.0f;
    /// <summary>
    /// Hit points per second; Update scales it by deltaTime, so at 25 going from 50 to 100 takes
    /// two seconds.
    /// </summary>
    public float healthRegenRate = 25.0f;
    
    /// <summary>
    /// Set by ApplyDamage and by starvation and thirst damage, and read by Update to delay
    /// regeneration.
    /// </summary>
    private float timeLastDamaged;

    // Hunger
    public bool usePlayerHunger = false;
    [HideInInspector]
    public float hungerPoints = 0;
    private float maxHungerPoints = 100.0f;
    /// <summary>
    /// Seconds between one-point hunger increases; at 7 going from 0 to 100 takes 700 seconds.
    /// </summary>
    public float hungerInterval = 7.0f;
    /// <summary>
    /// Seconds between starvation hits once hunger is full.
    /// </summary>
    public float starveInterval = 3.0f;
    /// <summary>
    /// Negative because it is passed to HealPlayer; at -5 each starveInterval removes five hit
    /// points.
    /// </summary>
    public float starveAmt = -5f;

    private float lastHungerTime;
    private float lastStarveTime;

    // Thirst
    public bool usePlayerThirst = false;
    [HideInInspector]
    public float thirstPoints = 0;
    private float maxThirstPoints = 100.0f;
    public float thirstInterval = 7.0f;
    public float thirstDamInterval = 3.0f;
    /// <summary>
    /// Negative for the same reason as starveAmt: it is passed to HealPlayer as a health change.
    /// </summary>
    public float thirstDamAmt = -5f;

    private float lastThirstTime;
    private float lastThirstDamTime;
    
    // Pain Fade
    public Texture2D painTexture;
    /// <summary>
    /// Base tint for pain fades; starvation and thirst use it as is, while ApplyDamage copies it
    /// into painFadeColor and replaces the alpha.
    /// </summary>
    private Color PainColor = new Color(0.221f, 0.0f, 0.0f, 0.44f);
    private Color painFadeColor;
    /// <summary>
    /// The camera kick fraction is damage / (this * 10), so at 0.016 a hit of 0.024 already reaches
    /// the 0.15 cap.
    /// </summary>
    public float painScreenKickAmt = 0.016f;
    /// <summary>
    /// Earliest time the next pain sound may play; starting at -1 lets the first hit play one.
    /// </summary>
    private float gotHitTimer = -1f;

    // Pause
    private float pausedTime;

    // Bullet Time
    public bool allowBulletTime = true;
    [HideInInspector]
    public bool bulletTimeActive = false;
    /// <summary>
    /// Target timeScale that Update eases toward while bullet time is on.
    /// </summary>
    public float bulletTimeSpeed = 0.35f;

    // Ironsight trigger
    private float zoomStopTime;
    [HideInInspector]
    public bool zoomed = false;
    /// <summary>
    /// True while not zoomed; used to catch the change from zoomed to not zoomed exactly once, so
    /// zoomStopTime marks that moment.
    /// </summary>
    private bool zoomBtnState = true;
    /// <summary>
    /// Edge flags so zoomStart and zoomEnd are stamped only on the first FixedUpdate of a press or
    /// a release.
    /// </summary>
    private bool zoomStartState = false;
    private float zoomStart = -2f;
    /// <summary>
    /// Limit in scaled seconds between a tap and a hold; Update resets it every frame from the
    /// Ironsights zoom mode.
    /// </summary>
    private float zoomDelay = 0.4f;
    private bool zoomEndState = false;
    private float zoomEnd; 

    // Help Text
    public bool showHelpText = true;

    // Reticle
    public bool crosshairEnabled = true;
    /// <summary>
    /// True while the crosshair shows a pickup texture, so the aiming texture is restored only once
    /// when the target is lost.
    /// </summary>
    private bool crosshairTextureState;
    /// <summary>
    /// Mirrors whether the crosshair GUITexture is enabled, so it is toggled only when that
    /// changes.
    /// </summary>
    private bool crosshairVisibleState = true;
    public Texture2D aimingReticle;
    public Texture2D pickupReticle;
    public Texture2D swapReticle;
    public Texture2D noPickupReticle;
    public bool useSwapReticle = true;
    /// <summary>
    /// Texture chosen by the raycast for the current usable; it is left unchanged while the use
    /// button is held.
    /// </summary>
    private Texture2D pickupTex;
    private Color pickupReticleColor = Color.white;
    /// <summary>
    /// Alpha is 0.25 when the aiming crosshair should show and 0 to hide it; the GUITexture itself
    /// stays enabled.
    /// </summary>
    private Color reticleColor = Color.white;
    
    // Usabe Drag
    private bool pickUpBtnState = true;

    // Raycast
    public LayerMask rayMask;

    // Level Restart
    [HideInInspector]
    public bool restarting;

    // Audio
    public AudioClip painLittle;
    public AudioClip painBig;
    public AudioClip painDrown;
    public AudioClip gasp;
    public AudioClip catchBreath;
    public AudioClip die;
    public AudioClip dieDrown;
    public AudioClip jumpfx;
    public AudioClip enterBulletTimeFx;
    public AudioClip exitBulletTimeFx;
    private GameObject[] enemy;
    public GameObject levelCompletePanel;
    public GameObject levelFailDialogue;
    public GameObject joyStick;
    public GameObject pauseDialogue;
	public GameObject pausegameButton;
    private GameObject[] tank;
    /// <summary>
    /// Set by ShowLevelComplete; stops Update from scheduling the win panel and ad again.
    /// </summary>
    private bool gameover;
    /// <summary>
    /// Lets the fail ad request go out only once, even though ShowLevelFailDialogue is invoked
    /// repeatedly.
    /// </summary>
    private bool isadshow;
    public GameObject nextbutton;
    public GameObject admob;
    /// <summary>
    /// Requests the top banner through the AdsManager singleton before Start runs.
    /// </summary>
    void Awake()
    {
       
        AdsManager.Instance.ShowBannnerAtTop();
    }

    void Start () {

        // Resets the UI so that only the joystick shows at level start.
        isadshow = false;
        levelFailDialogue.SetActive (false);
        levelCompletePanel.SetActive (false);
        pauseDialogue.SetActive (false);
        joyStick.SetActive (true);

        // First enemy lists; Update searches again every frame, so these copies only matter until
        // the first Update.
        enemy = GameObject.FindGameObjectsWithTag ("Flesh");
        tank = GameObject.FindGameObjectsWithTag ("Tank");

        mainCamTransform = Camera.main.transform;
        IronsightsComponent = GetComponent<Ironsights> ();
        InputComponent = GetComponent<InputControl> ();
        FPSWalkerComponent = GetComponent<FPSRigidBodyWalker> ();
        PlayerWeaponsComponent = weaponObj.GetComponent<PlayerWeapons> ();
        WorldRecenterComponent = GetComponent<WorldRecenter> ();
        // SmoothMouseLook sits on the parent of the main camera, not on this object.
        MouseLookComponent = mainCamTransform.parent.transform.GetComponent<SmoothMouseLook> ();
        WeaponEffectsComponent = weaponObj.GetComponent<WeaponEffects> ();

        // Time.timeScale carries over between scene loads, and WinAdShow and ShowLevelFailDialogue
        // leave it at 0, so a reloaded level would otherwise start frozen.
        Time.timeScale = 1f;
        // Turns off collisions between the listed physics layer pairs for the whole running game.
        Physics.IgnoreLayerCollision (11, 12);
        Physics.IgnoreLayerCollision (12, 12);
        Physics.IgnoreLayerCollision (11, 9);
        Physics.IgnoreLayerCollision (9, 13);
        Physics.IgnoreLayerCollision (8, 2);
        Physics.IgnoreLayerCollision (8, 13);
        Physics.IgnoreLayerCollision (8, 12);
        Physics.IgnoreLayerCollision (8, 11);
        Physics.IgnoreLayerCollision (8, 10);
        Physics.IgnoreLayerCollision (8, 9);
        
        // Starts the scene's opening fade; only this call passes true, while restart and death
        // pass false.
        GameObject loadLevelFadeCache = Instantiate (levelLoadFadeObj) as GameObject;
        loadLevelFadeCache.GetComponent<LevelLoadFade> ().FadeAndLoadLevel (Color.black, 2.0f, true);
        
        healthGuiObjInstance = Instantiate (healthGuiObj, Vector3.zero, transform.rotation) as GameObject;

        if (showHelpText){
            helpGuiObjInstance = Instantiate (helpGuiObj, Vector3.zero, transform.rotation) as GameObject;
        }
        
        // A GUITexture is placed in viewport coordinates, so 0.5, 0.5 is the centre of the screen.
        CrosshairGuiObjInstance = Instantiate (CrosshairGuiObj, new Vector3 (0.5f, 0.5f, 0f), transform.rotation) as GameObject;
        CrosshairGuiObjInstance.GetComponent<GUITexture> ().texture = aimingReticle;

        // Pickup reticles are drawn at half alpha. The aiming reticle starts at 0.25, or at 0 when
        // crosshairEnabled is off, and FixedUpdate rewrites that alpha on every step anyway.
        pickupReticleColor.a = 0.5f;
        if (crosshairEnabled) {
            reticleColor.a = 0.25f;
        } else {
            reticleColor.a = 0f;
            CrosshairGuiObjInstance.GetComponent<GUITexture> ().color = reticleColor;
        }

        // The array from GetComponentsInChildren also holds the root's own component, so index 1
        // reaches a second HealthText; with fewer than two components the index throws.
        HealthText healthText = healthGuiObjInstance.GetComponent<HealthText>();
        HealthText[] healthTextChild = healthGuiObjInstance.GetComponentsInChildren<HealthText>();
        healthText.healthGui = hitPoints;
        healthTextChild[1].healthGui = hitPoints;

        // The hunger and thirst HUDs exist only when their flag is set.
        if (usePlayerHunger) {
            hungerGuiObjInstance = Instantiate (hungerGuiObj, Vector3.zero, transform.rotation) as GameObject;
            HungerText hungerText = hungerGuiObjInstance.GetComponent<HungerText>();
            HungerText[] hungerTextChild = hungerGuiObjInstance.GetComponentsInChildren<HungerText>();
            hungerText.hungerGui = hungerPoints;
            hungerTextChild[1].hungerGui = hungerPoints;
        }

        if (usePlayerThirst) {
            thirstGuiObjInstance = Instantiate (thirstGuiObj, Vector3.zero, transform.rotation) as GameObject;
            ThirstText thirstText = thirstGuiObjInstance.GetComponent<ThirstText>();
            ThirstText[] thirstTextChild = thirstGuiObjInstance.GetComponentsInChildren<ThirstText>();
            thirstText.thirstGui = thirstPoints;
            thirstTextChild[1].thirstGui = thirstPoints;
        }
    }

    /// <summary>
    /// Invoked 0.95 seconds after the win condition, 0.25 seconds after the panel, and then freezes
    /// time at 0. Update's bullet-time easing skips a zero timeScale, so the freeze holds.
    /// </summary>
    void WinAdShow(){
        AdsManager.Instance.ShowUnityaddAndAdmob ();
        Time.timeScale = 0f;
    }

    /// <summary>
    /// Hides the next button when levelSelected is 15 or 30, closes the other dialogues and sets
    /// gameover before it shows the panel.
    /// </summary>
    void ShowLevelComplete(){
       
        if(MainMenuScript.levelSelected==15)
        {
            nextbutton.SetActive(false);
        }
        if(MainMenuScript.levelSelected==30)
        {
            nextbutton.SetActive(false);
        }
        pauseDialogue.SetActive (false);
        levelFailDialogue.SetActive (false);
        pausegameButton.SetActive (false);
        gameover = true;
        levelCompletePanel.SetActive (true);
    }

    /// <summary>
    /// Shows the fail dialogue, pauses at timeScale 0 and hides the other panels and controls; the
    /// ad is requested on the first call only.
    /// </summary>
    void ShowLevelFailDialogue(){
        levelFailDialogue.SetActive (true);
      
        if(!isadshow){
		AdsManager.Instance.ShowHeyzapp ();
		isadshow = true;
		}
        Time.timeScale = 0f;
		pausegameButton.SetActive (false);
        pauseDialogue.SetActive (false);
        levelCompletePanel.SetActive (false);
        joyStick.SetActive (false);
    }

    /// <summary>
    /// Per-frame flow: win and fail detection and level unlocking first, then bullet time, zoom
    /// mode, regeneration, hunger and thirst.
    /// </summary>
    void Update () {
       
        if (hitPoints < 1) {
            // This runs every frame while hit points are below one, so the dialogue is
            // scheduled again and again. ShowLevelFailDialogue checks isadshow so the ad request
            // is sent only once.
            Invoke ("ShowLevelFailDialogue", 1f);
        }
        // Searched every frame; the level counts as won when no object is tagged Flesh or Tank.
        enemy = GameObject.FindGameObjectsWithTag ("Flesh");
        tank = GameObject.FindGameObjectsWithTag ("Tank");

        // Schedules the panel at 0.7 seconds and the ad at 0.95 seconds; this repeats every frame
        // until ShowLevelComplete sets gameover.
        if (enemy.Length <= 0 && tank.Length<=0 && !gameover) {
            joyStick.SetActive (false);
            Invoke ("ShowLevelComplete", 0.7f);
            Invoke ("WinAdShow", 0.95f);
        }
        // Unlocking needs only the Flesh count, not tanks. Level n writes the key for level n+1
        // with value n+1, so finishing level 4 stores level5 = 5. Level 30 has no entry, and the
        // write repeats every frame while the count stays at zero.
        if (enemy.Length <= 0) {
            if (MainMenuScript.levelSelected == 1) {
                PlayerPrefs.SetInt ("level2", 2);
            }
            if (MainMenuScript.levelSelected == 2) {
                PlayerPrefs.SetInt ("level3", 3);

            }
            if (MainMenuScript.levelSelected == 3) {
                PlayerPrefs.SetInt ("level4", 4);

            }
            if (MainMenuScript.levelSelected == 4) {
                PlayerPrefs.SetInt ("level5", 5);

            }
            if (MainMenuScript.levelSelected == 5) {
                PlayerPrefs.SetInt ("level6", 6);

            }
            if (MainMenuScript.levelSelected == 6) {
                PlayerPrefs.SetInt ("level7", 7);

            }
            if (MainMenuScript.levelSelected == 7) {
                PlayerPrefs.SetInt ("level8", 8);

            }
            if (MainMenuScript.levelSelected == 8) {
                PlayerPrefs.SetInt ("level9", 9);

            }
            if (MainMenuScript.levelSelected == 9) {
                PlayerPrefs.SetInt ("level10", 10);

            }
            if (MainMenuScript.levelSelected == 10) {
                PlayerPrefs.SetInt ("level11", 11);
            }
            if (MainMenuScript.levelSelected == 11) {
                PlayerPrefs.SetInt ("level12", 12);
            }
            if (MainMenuScript.levelSelected == 12) {
                PlayerPrefs.SetInt ("level13", 13);
            }
            if (MainMenuScript.levelSelected == 13) {
                PlayerPrefs.SetInt ("level14", 14);
            }
            if (MainMenuScript.levelSelected == 14) {
                PlayerPrefs.SetInt ("level15", 15);
            }
            if (MainMenuScript.levelSelected == 15) {
                PlayerPrefs.SetInt ("level16", 16);
            }
            if (MainMenuScript.levelSelected == 16) {
                PlayerPrefs.SetInt ("level17", 17);
            }
            if (MainMenuScript.levelSelected == 17) {
                PlayerPrefs.SetInt ("level18", 18);
            }
            if (MainMenuScript.levelSelected == 18) {
                PlayerPrefs.SetInt ("level19", 19);
            }
            if (MainMenuScript.levelSelected == 19) {
                PlayerPrefs.SetInt ("level20", 20);
            }
            if (MainMenuScript.levelSelected == 20) {
                PlayerPrefs.SetInt ("level21", 21);
            }
			if (MainMenuScript.levelSelected == 21) {
                PlayerPrefs.SetInt ("level22", 22);
            }
            if (MainMenuScript.levelSelected == 22) {
                PlayerPrefs.SetInt ("level23", 23);
            }
            if (MainMenuScript.levelSelected == 23) {
                PlayerPrefs.SetInt ("level24", 24);
            }
            if (MainMenuScript.levelSelected == 24) {
                PlayerPrefs.SetInt ("level25", 25);
            }
            if (MainMenuScript.levelSelected == 25) {
                PlayerPrefs.SetInt ("level26", 26);
            }
            if (MainMenuScript.levelSelected == 26) {
                PlayerPrefs.SetInt ("level27", 27);
            }
            if (MainMenuScript.levelSelected == 27) {
                PlayerPrefs.SetInt ("level28", 28);
            }
			if (MainMenuScript.levelSelected == 28) {
                PlayerPrefs.SetInt ("level29", 29);
            }
            if (MainMenuScript.levelSelected == 29) {
                PlayerPrefs.SetInt ("level30", 30);
            }
        }




        // The first AudioSource on this object plays the bullet-time sounds and follows the time
        // scale, so the object needs at least one.
        AudioSource[] aSources = GetComponents<AudioSource> ();

        AudioSource ac = aSources[0];

        if ( allowBulletTime ) {
            // Each press flips bullet time and plays the matching enter or exit clip.
            if ( InputComponent.bulletTimePress ) {
                if ( bulletTimeActive == false ) {
                    ac.clip = enterBulletTimeFx;
                    ac.PlayOneShot (ac.clip, 1);
                    bulletTimeActive = true;
                } else {
                    ac.clip = exitBulletTimeFx;
                    ac.PlayOneShot (ac.clip, 1);
                    bulletTimeActive = false;
                }
            }

            // Pitch follows timeScale, so at 0.35 this source plays at 0.35 pitch.
            ac.pitch = Time.timeScale;

            // Skipped while timeScale is 0, so the win and fail pauses are not undone. The easing
            // moves 3 units per scaled second, so a scaled deltaTime of 0.016 gives a step of
            // 0.048. On the way out, timeScale snaps to 1 once it is within 0.05 of it.
            if ( Time.timeScale > 0f ) {
                if (  bulletTimeActive )
                    Time.timeScale = Mathf.MoveTowards (Time.timeScale, bulletTimeSpeed, Time.deltaTime * 3f);
                else if ( 1f - Mathf.Abs ( Time.timeScale ) > 0.05f )
                    Time.timeScale = Mathf.MoveTowards (Time.timeScale, 1f, Time.deltaTime * 3f);
                else
                    Time.timeScale = 1f;
            }
        }
        

        // Chooses how FixedUpdate treats presses: 0 for hold (any release unzooms), 999 for toggle
        // (a release never unzooms and each press flips), and 0.4 for both (a tap under 0.4 scaled
        // seconds toggles, while a longer hold unzooms on release).
        if ( IronsightsComponent.zoomMode == Ironsights.zoomType.both ) {
            zoomDelay = 0.4f;
        } else if ( IronsightsComponent.zoomMode == Ironsights.zoomType.hold ) {
            zoomDelay = 0f;
        } else if ( IronsightsComponent.zoomMode == Ironsights.zoomType.toggle ) {
            zoomDelay = 999f;
        }

        // Runs only after healthRegenDelay seconds without damage and only below maxRegenHealth;
        // the last step can end above that cap by up to one frame's heal.
        if ( regenerateHealth && hitPoints < maxRegenHealth && timeLastDamaged + healthRegenDelay < Time.time ) {
            HealPlayer (healthRegenRate * Time.deltaTime);
        }
        
        if ( usePlayerHunger ) {
            // Adds one hunger point each hungerInterval; UpdateHunger resets lastHungerTime.
            if ( lastHungerTime + hungerInterval < Time.time ) {
                UpdateHunger (1f);
            }
            
            // hungerPoints can equal maxHungerPoints exactly because UpdateHunger clamps to it. At
            // that value the player loses health each starveInterval and sees a pain fade.
            if ( hungerPoints == maxHungerPoints && lastStarveTime + starveInterval < Time.time && hitPoints > 0f ) {
                HealPlayer (starveAmt);
                GameObject starveFadeCache = Instantiate (painFadeObj) as GameObject;
                starveFadeCache.GetComponent<PainFade> ().FadeIn (PainColor, painTexture, 0.75f);
                // Die is reached through SendMessage here and called directly in the thirst
                // branch; SendMessage also reaches any other component on this object that has a
                // Die method.
                if (hitPoints < 1)
                    SendMessage ("Die");

                // Counts as damage, so regeneration waits healthRegenDelay again.
                timeLastDamaged = Time.time;
                lastStarveTime = Time.time; 
            }
        }
        
        if ( usePlayerThirst ) {
            // Same timing as hunger: one thirst point each thirstInterval, and thirst damage each
            // thirstDamInterval once thirst is full.
            if ( lastThirstTime + thirstInterval < Time.time ) {
                UpdateThirst (1f);
            }
            
            if ( thirstPoints == maxThirstPoints && lastThirstDamTime + thirstDamInterval < Time.time && hitPoints > 0f ) {
                HealPlayer (thirstDamAmt);
                GameObject thirstDamFadeCache = Instantiate (painFadeObj) as GameObject;
                thirstDamFadeCache.GetComponent<PainFade> ().FadeIn (PainColor, painTexture, 0.75f);
                if (hitPoints < 1)
                    Die ();
                
                timeLastDamaged = Time.time;
                lastThirstDamTime = Time.time;
            }
        }
    }

    // Check for zoom and pickup
    void FixedUpdate () {
        
        // Read every step because PlayerWeapons can switch the current weapon.
        WeaponBehavior WeaponBehaviorComponent = PlayerWeaponsComponent.CurrentWeaponBehaviorComponent;
        
        // Restart hold to restart level
        if ( InputComponent.restartHold && !restarting ) {
            // Resets timeScale to 1 so a restart from bullet time or a pause is not stuck slow or
            // frozen.
            Time.timeScale = 1;
            GameObject loadLevelFadeCache = Instantiate (levelLoadFadeObj) as GameObject;
            loadLevelFadeCache.GetComponent<LevelLoadFade> ().FadeAndLoadLevel (Color.black, 2.0f, false);
            restarting = true;
            // Disables every MonoBehaviour under each entry of children; the null check skips
            // destroyed components.
            foreach ( GameObject child in children ) {
                MonoBehaviour[] allscripts = child.GetComponentsInChildren<MonoBehaviour>();
                foreach( MonoBehaviour freescript in allscripts ) {
                    if (freescript)
                        freescript.enabled = false;
                }
                
            }
        }
        
        // Zoom interactions
        if ( ( InputComponent.zoomHold && WeaponBehaviorComponent.canZoom && ! IronsightsComponent.reloading && ! FPSWalkerComponent.proneMove && ! FPSWalkerComponent.hideWeapon ) ) {
            // Only the first FixedUpdate of a press stamps zoomStart. zoomEnd still holds the
            // previous release, which is earlier, so the difference is negative and below any
            // non-negative limit, and in every mode the press flips zoomed.
            if ( ! zoomStartState ) {
                zoomStart = Time.time;
                zoomStartState = true;
                zoomEndState = false;
                if ( zoomEnd - zoomStart < zoomDelay * Time.timeScale ) {
                    if ( ! zoomed ) {
                        zoomed = true;
                    } else {
                        zoomed = false;
                    }
                }
            }
        } else {
            // Reached on release and also when a blocking condition such as reloading starts. Zoom
            // turns off only if the press lasted longer than zoomDelay times timeScale: with 0.4
            // at timeScale 1, a 0.2 second tap keeps zoom and a 0.6 second hold drops it, and at
            // 0.35 the limit becomes 0.14.
            if ( ! zoomEndState ) {
                zoomEnd = Time.time;
                zoomEndState = true;
                zoomStartState = false;
                if ( zoomEnd - zoomStart > zoomDelay * Time.timeScale ) {
                    zoomed = false;
                }
            }
        }
        
        // Prone movement forces zoom off and marks the release as handled, so the release branch
        // does not run again until the next press.
        if ( FPSWalkerComponent.proneMove ) {
            zoomEndState = true;
            zoomStartState = false;
            zoomed = false;
        }


        // Stamps zoomStopTime once, on the change from zoomed to not zoomed.
        if ( zoomed ) {
            zoomBtnState = false;
        } else {
            if ( ! zoomBtnState ) {
                zoomStopTime = Time.time;
                zoomBtnState = true;
            }
        }
        
        // Show and hide reticle
        if ( IronsightsComponent.reloading || zoomed ) {
            // Weapons with a nonzero meleeSwingDelay, and the unarmed state, keep the crosshair
            // while zoomed or reloading.
            if ( WeaponBehaviorComponent.meleeSwingDelay == 0 && ! WeaponBehaviorComponent.unarmed && crosshairVisibleState == true ) {
                CrosshairGuiObjInstance.GetComponent<GUITexture>().enabled = false;
                crosshairVisibleState = false;
            }
        } else {
            // Shows it again only once any reload has run its course (reloadLastStartTime plus
            // reloadLastTime has passed, or bulletsPerClip equals bulletsToReload) and 0.2 seconds
            // after zoom ended.
            if ( ( WeaponBehaviorComponent.bulletsPerClip != WeaponBehaviorComponent.bulletsToReload && WeaponBehaviorComponent.reloadLastStartTime + WeaponBehaviorComponent.reloadLastTime < Time.time ) || WeaponBehaviorComponent.bulletsPerClip == WeaponBehaviorComponent.bulletsToReload ) {
                if ( crosshairVisibleState == false && zoomStopTime + 0.2f < Time.time ) {
                    CrosshairGuiObjInstance.GetComponent<GUITexture>().enabled = true;
                    crosshairVisibleState = true;
                }
            }
        }
        
        // Show and hide crosshair based on spread
        if ( crosshairEnabled ) {
            if ( WeaponBehaviorComponent.showAimingCrosshair ) {
                reticleColor.a = 0.25f;
                CrosshairGuiObjInstance.GetComponent<GUITexture>().color = reticleColor;
            } else {
                reticleColor.a = 0f;
                CrosshairGuiObjInstance.GetComponent<GUITexture>().color = reticleColor;
            }
        } else {
            reticleColor.a = 0f;
            CrosshairGuiObjInstance.GetComponent<GUITexture>().color = reticleColor;
        }

        // Pickups and usables raycast
        if ( ! IronsightsComponent.reloading && ! WeaponBehaviorComponent.lastReload && ! PlayerWeaponsComponent.switching  && ! FPSWalkerComponent.holdingObject ) {
            // Also skipped while running forward and for 0.4 seconds after a sprint stops.
            if ( ! FPSWalkerComponent.canRun || FPSWalkerComponent.inputY == 0f ) {
                if ( FPSWalkerComponent.sprintStopTime + 0.4f < Time.time ) {
                    RaycastHit hit;
                    // The direction works out to the camera's forward vector; the range is 2.1
                    // plus playerHeightMod, and only rayMask layers are hit.
                    if ( Physics.Raycast(mainCamTransform.position, ( mainCamTransform.position + mainCamTransform.forward * (5f + ( FPSWalkerComponent.playerHeightMod * 0.25f) ) - mainCamTransform.position).normalized, out hit, 2.1f + ( FPSWalkerComponent.playerHeightMod * 1) , rayMask) ) {

                        // Only colliders tagged Usable get a pickup reticle or can be used.
                        if ( hit.collider.gameObject.tag == "Usable"  ) {
                            // Fires once per press. Both messages travel up the hierarchy from the
                            // collider and need no receiver, so the target can answer either one.
                            if ( pickUpBtnState && InputComponent.useHold ) {
                                hit.collider.SendMessageUpwards ("PickUpItem", SendMessageOptions.DontRequireReceiver);
                                hit.collider.SendMessageUpwards ("ActivateObject", SendMessageOptions.DontRequireReceiver);
                                pickUpBtnState = false;
                                FPSWalkerComponent.cancelSprint = true;
                            }
                            
                            // The reticle choice is updated only while use is not held.
                            if ( pickUpBtnState ) {
                                if ( hit.collider.gameObject.GetComponent<WeaponPickup> () ) {
                                    // Weapon
                                    WeaponBehavior weaponBehavior = PlayerWeaponsComponent.weaponOrder [ hit.collider.gameObject.GetComponent<WeaponPickup>().weaponNumber ].GetComponent<WeaponBehavior> ();
                                    WeaponPickup weaponPickup = hit.collider.gameObject.GetComponent<WeaponPickup> ();
                                    
                                    // With a full inventory and a weapon that counts toward it, a
                                    // weapon not yet owned and not duplicated by a drop gets the
                                    // swap reticle, or its pickup reticle when useSwapReticle is
                                    // off. Otherwise only a removeOnUse pickup gets a pickup
                                    // reticle, and the rest get noPickupReticle.
                                    if (PlayerWeaponsComponent.totalWeapons == PlayerWeaponsComponent.maxWeapons && weaponBehavior.addsToTotalWeaps ) {
                                        if ( ! weaponBehavior.haveWeapon && ! weaponBehavior.dropWillDupe ) {
                                            if ( ! useSwapReticle ) {
                                                if ( weaponPickup.weaponPickupReticle ) {
                                                    pickupTex = weaponPickup.weaponPickupReticle;
                                                } else {
                                                    pickupTex = pickupReticle;
                                                }
                                            } else {
                                                pickupTex = swapReticle;
                                            }
                                            
                                        } else {
                                            if ( weaponPickup.removeOnUse ) {
                                                if ( weaponPickup.weaponPickupReticle ) {
                                                    pickupTex = weaponPickup.weaponPickupReticle;
                                                } else {
                                                    pickupTex = pickupReticle;
                                                }
                                            } else {
                                                pickupTex = noPickupReticle;
                                            }
                                        }
                                    } else {
                                        // && binds tighter than ||, so this reads as (not owned
                                        // and not duplicated) or removeOnUse.
                                        if ( ! weaponBehavior.haveWeapon &&  ! weaponBehavior.dropWillDupe || weaponPickup.removeOnUse ) {
                                            if ( weaponPickup.weaponPickupReticle ) {
                                                pickupTex = weaponPickup.weaponPickupReticle;
                                            } else {
                                                pickupTex = pickupReticle;
                                            }
                                        } else {
                                            pickupTex = noPickupReticle;
                                        }
                                    }
                                } else if ( hit.collider.gameObject.GetComponent<HealthPickup> () ) {
                                    // Health
                                    HealthPickup healthPickup = hit.collider.gameObject.GetComponent<HealthPickup> ();
                                    
                                    // Health and ammo pickups may supply their own reticle;
                                    // otherwise the default pickup reticle is used.
                                    if ( healthPickup.healthPickupReticle ) {
                                        pickupTex = healthPickup.healthPickupReticle;
                                    } else {
                                        pickupTex = pickupReticle;
                                    }
                                } else if ( hit.collider.gameObject.GetComponent<AmmoPickup> () ) {
                                    // Ammo
                                    AmmoPickup ammoPickup = hit.collider.gameObject.GetComponent<AmmoPickup> ();
                                    
                                    if ( ammoPickup.ammoPickupReticle ) {
                                        pickupTex = ammoPickup.ammoPickupReticle;
                                    } else {
                                        pickupTex = pickupReticle;
                                    }
                                } else {
                                    pickupTex = pickupReticle;
                                }
                            }
                            
                            // Called on every step while aiming at a usable, so the shown texture
                            // follows changes to pickupTex.
                            UpdateReticle (false);
                        } else {
                            if ( crosshairTextureState )
                                UpdateReticle (true);
                        }
                    } else {
                        if ( crosshairTextureState )
                            UpdateReticle (true);
                    }
                } else {
                    if ( crosshairTextureState )
                        UpdateReticle (true);
                }
            } else {
                if ( crosshairTextureState )
                    UpdateReticle (true);
            }
        } else {
            if ( crosshairTextureState )
                UpdateReticle (true);
        }
        
        // Usable drag prevent
        if (InputComponent.useHold) {
            pickUpBtnState = false;
        } else {
            pickUpBtnState = true;
        }
    }

    // Update reticle texture
    void UpdateReticle (bool reticleType) {
        // With false, shows pickupTex at half alpha; with true, restores the aiming reticle with
        // reticleColor. crosshairTextureState records which one is showing.
        if ( ! reticleType ) {
            CrosshairGuiObjInstance.GetComponent<GUITexture>().texture = pickupTex;
            CrosshairGuiObjInstance.GetComponent<GUITexture>().color = pickupReticleColor;
            crosshairTextureState = true;
        } else {
            CrosshairGuiObjInstance.GetComponent<GUITexture>().texture = aimingReticle;
            CrosshairGuiObjInstance.GetComponent<GUITexture>().color = reticleColor;
            crosshairTextureState = false;
        }
    }
    
    // GENERATE HEALTH
    public void HealPlayer (float healAmt) {
        // A dead player cannot be healed or hurt here. Negative amounts are used for starvation
        // and thirst, and only the upper limit is checked, so -5 at 3 hit points gives -2.
        if ( hitPoints < 1 ) return;

        HealthText healthText = healthGuiObjInstance.GetComponent<HealthText>();
        HealthText[] healthTextChild = healthGuiObjInstance.GetComponentsInChildren<HealthText>();

        // Clamps at maximumHitPoints: 190 plus 25 gives 200.
        if ( hitPoints + healAmt > maximumHitPoints ) {
            hitPoints = maximumHitPoints; 
        } else {
            hitPoints += healAmt; 
        }
        
        // Both HUD texts show the rounded value; the colour turns red at 25 or less and yellow at
        // 40 or less.
        healthText.healthGui = Mathf.Round(hitPoints);
        healthTextChild[1].healthGui = Mathf.Round(hitPoints);
        
        if ( hitPoints <= 25 ) {
            healthText.guiText.material.color = Color.red;
        } else if ( hitPoints <= 40 ) {
            healthText.guiText.material.color = Color.yellow;
        } else {
            healthText.guiText.material.color = healthText.textColor;
        }
    }

    /// <summary>
    /// Adds hungerAmt clamped at maxHungerPoints and colours the text normal up to 65, yellow up to
    /// 85 and red above. Resetting lastHungerTime restarts the interval Update checks, so outside
    /// calls also delay the next automatic point.
    /// </summary>
    public void UpdateHunger (float hungerAmt) {
        if ( hitPoints < 1 ) return;

        HungerText hungerText = hungerGuiObjInstance.GetComponent<HungerText> ();
        HungerText[] hungerTextChild = hungerGuiObjInstance.GetComponentsInChildren<HungerText>();
        
        if ( hungerPoints + hungerAmt > maxHungerPoints ) {
            hungerPoints = maxHungerPoints; 
        } else {
            hungerPoints += hungerAmt; 
        }
        
        hungerText.hungerGui = Mathf.Round(hungerPoints);
        hungerTextChild[1].hungerGui = Mathf.Round(hungerPoints);
        
        if ( hungerPoints <= 65 ) {
            hungerText.guiText.material.color = hungerText.textColor;
        } else if ( hungerPoints <= 85 ) {
            hungerText.guiText.material.color = Color.yellow;
        } else {
            hungerText.guiText.material.color = Color.red;
        }
        
        lastHungerTime = Time.time;
    }
    
    /// <summary>
    /// Same as UpdateHunger for thirst, with the same 65 and 85 colour limits, and it restarts the
    /// thirstInterval timer.
    /// </summary>
    public void UpdateThirst (float thirstAmt) {
        if ( hitPoints < 1 ) return;

        ThirstText thirstText = thirstGuiObjInstance.GetComponent<ThirstText> ();
        ThirstText[] thirstTextChild = thirstGuiObjInstance.GetComponentsInChildren<ThirstText>();
        
        if ( thirstPoints + thirstAmt > maxThirstPoints ) {
            thirstPoints = maxThirstPoints; 
        } else {
            thirstPoints += thirstAmt; 
        }
        
        thirstText.thirstGui = Mathf.Round(thirstPoints);
        thirstTextChild[1].thirstGui = Mathf.Round(thirstPoints);
        
        if ( thirstPoints <= 65 ) {
            thirstText.guiText.material.color = thirstText.textColor;
        } else if ( thirstPoints <= 85 ) {
            thirstText.guiText.material.color = Color.yellow;
        } else {
            thirstText.guiText.material.color = Color.red;
        }
        
        lastThirstTime = Time.time;
    }

    // DAMAGE
    public void ApplyDamage (float damage) {
        // Returns at once below 1, so damage after death does not replay fades, sounds or Die.
        if ( hitPoints < 1 ) return;

        // Stamped first, so regeneration waits a full healthRegenDelay after this hit.
        timeLastDamaged = Time.time;
        
        float screenKick;
        HealthText healthText = healthGuiObjInstance.GetComponent<HealthText>();
        HealthText[] healthTextChild = healthGuiObjInstance.GetComponentsInChildren<HealthText>();
        
        // No lower clamp: 10 damage at 5 hit points leaves -5.
        hitPoints -= damage;
        
        healthText.healthGui = Mathf.Round (hitPoints); 
        healthTextChild[1].healthGui = Mathf.Round (hitPoints);
        
        if ( hitPoints <= 25f ) {
            healthText.guiText.material.color = Color.red;
        } else if ( hitPoints <= 40f ) {
            healthText.guiText.material.color = Color.yellow;
        } else {
            healthText.guiText.material.color = healthText.textColor;
        }

        GameObject screenDamageFadeCache = Instantiate (painFadeObj) as GameObject;
        
        painFadeColor = PainColor;
        // Fade strength grows with damage: 2 damage gives alpha 0.4, and 5 or more gives 1 or
        // above.
        painFadeColor.a = damage / 5f;
        
        screenDamageFadeCache.GetComponent<PainFade> ().FadeIn (painFadeColor, painTexture, 0.75f);
        
        // Play pain sound
        if ( ! FPSWalkerComponent.holdingBreath ) {
            // gotHitTimer spaces pain sounds 0.5 to 0.75 seconds apart, and both painBig and
            // painLittle must be assigned. painBig plays under 40 hit points or for hits over 30,
            // and painDrown plays while the breath is held.
            if ( Time.time > gotHitTimer ) {
                if ( painBig && painLittle ) {
                    if ( hitPoints < 40f || damage > 30f ) {
                        AudioSource.PlayClipAtPoint (painBig, mainCamTransform.position);
                        gotHitTimer = Time.time + UnityEngine.Random.Range (0.5f, 0.75f);
                    } else {
                        AudioSource.PlayClipAtPoint (painLittle, mainCamTransform.position);
                        gotHitTimer = Time.time + UnityEngine.Random.Range (0.5f, 0.75f);
                    }
                }
            }
        } else {
            if ( Time.time > gotHitTimer ) {
                if ( painDrown ) {
                    AudioSource.PlayClipAtPoint (painDrown, mainCamTransform.position);
                    gotHitTimer = Time.time + UnityEngine.Random.Range (0.5f, 0.75f);
                }
            }
        }
        
        // Screen kick
        int tmpMinKick = 0;
        int tmpMaxKick = 0;

        // A nonzero roll between -50 and 50 is pushed out to plus or minus 50, so 20 becomes 50
        // and -10 becomes -50, while 0 stays 0. The two rolls are degrees taken from the camera's
        // x and y angles to form rotA.
        tmpMinKick = UnityEngine.Random.Range (100, -100);
        if ( tmpMinKick < 50 && tmpMinKick > 0 ) {
            tmpMinKick = 50;
        }
        if ( tmpMinKick < 0 && tmpMinKick > -50 ) {
            tmpMinKick = -50;
        }

        tmpMaxKick = UnityEngine.Random.Range (100, -100);
        if ( tmpMaxKick < 50 && tmpMaxKick > 0 ) {
            tmpMaxKick = 50;
        }
        if ( tmpMaxKick < 0 && tmpMaxKick > -50 ) {
            tmpMaxKick = -50;
        }

        Quaternion rotA = Quaternion.Euler (mainCamTransform.localRotation.eulerAngles - new Vector3 (tmpMinKick, tmpMaxKick, 0));

        // The Slerp fraction is a third as large when zoomed and is clamped to 0.15. With 0.016,
        // any hit above 0.024 (0.072 when zoomed) turns the camera 15 percent toward rotA.
        if (zoomed )
            screenKick = ( damage / ( painScreenKickAmt * 10) ) / 3f;
        else
            screenKick = damage / ( painScreenKickAmt * 10) ;
        screenKick = Mathf.Clamp (screenKick, 0, 0.15f);
        
        mainCamTransform.localRotation = Quaternion.Slerp (mainCamTransform.localRotation, rotA, screenKick);
       
        // Sends Die to every component on this object that has that method.
        if ( hitPoints < 1 ) {
          
            SendMessage ("Die");
        }
    }
    
    // DEATH
    void Die () {
        // Stops bullet time, plays the death or drowning clip at the camera, zeroes the walker's
        // input, cancels sprint, then starts the fade and load; Update schedules the fail dialogue
        // separately.
        bulletTimeActive = false;
        
        if ( ! FPSWalkerComponent.drowning ) {
            AudioSource.PlayClipAtPoint (die, mainCamTransform.position);
        } else {
            AudioSource.PlayClipAtPoint (dieDrown, mainCamTransform.position);
        }
        
        FPSWalkerComponent.inputX = 0f;
        FPSWalkerComponent.inputY = 0f;
        FPSWalkerComponent.cancelSprint = true;
        
        GameObject loadLevelFadeCache = Instantiate (levelLoadFadeObj) as GameObject;
        loadLevelFadeCache.GetComponent<LevelLoadFade> ().FadeAndLoadLevel (Color.black, 2.0f, false);
    }
}
