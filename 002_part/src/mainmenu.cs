/*
 * Draws and drives a game's front-end menus with Unity's immediate-mode GUI. The screens are a
 * main screen with play, music, sound, exit, more and share buttons; a quit dialog; a mode screen
 * for choosing single or dual; a nine-level selection grid; and a loading screen with a progress
 * bar. Start lays out every button rectangle from the screen size and normalises the PlayerPrefs
 * switches. Update handles Escape, applies music volume and runs two blink timers, while OnGUI
 * redraws whichever screens the boolean flags select on each GUI event. Choosing a level writes
 * the Mission key and starts an asynchronous load of the Level1 scene, whose progress OnGUI draws.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// The GameObject must carry an AudioSource, because Start and the music button call
/// GetComponent&lt;AudioSource&gt;() and use the result directly. The assigned skin must also have
/// customStyles entries up to index 31, the highest index the buttons use.
/// </summary>
public class mainmenu : MonoBehaviour {
    /// <summary>
    /// True when single mode is selected. Every branch that sets it to true sets dual to false, and
    /// it decides where the ok1 checkmark is drawn on the mode screen.
    /// </summary>
    public bool single=true;
    /// <summary>
    /// Blink flag for the play button. When it is true the button is drawn with playRect, which
    /// hover can enlarge; when it is false the fixed bigPlayRect is used. Alternating it makes the
    /// button pulse.
    /// </summary>
    private bool istry;
    private bool showTex;
    /// <summary>
    /// While this is true, OnGUI draws the quit dialog in place of the main screen. Escape toggles
    /// it, the exit button sets it and the dialog's no button clears it.
    /// </summary>
    private bool isQuit;
    public static bool showtex;
    public Texture texTitle;

	public Texture DialogueQuit;
	public GUISkin skin;

	/// <summary>
	/// Each button has a small rectangle and a big one placed slightly up and to the left and drawn
	/// a little larger. OnGUI swaps in the big one while the pointer is inside the small one.
	/// </summary>
	private Rect smallPlayRect;
	private Rect bigPlayRect;

	private Rect smallMoreRect;
	private Rect bigMoreRect;

	private Rect smallShareRect;
	private Rect bigShareRect;
	
	private Rect smallbackRect;	
	/// <summary>
	/// These are the rectangles actually passed to the buttons. OnGUI re-picks them from the
	/// small/big pairs on every GUI event.
	/// </summary>
	private Rect playRect;
	private Rect MoreRect;
	private Rect ShareRect;
    /// <summary>
    /// Countdown in seconds that drives the istry blink. Update lowers it by the frame time, and
    /// reset puts it back to 2.
    /// </summary>
    float myTimer;



	private Rect smallyesRect;
	private Rect bigyesRect;
	
	private Rect smallnoRect;
	private Rect bignoRect;

	Rect yesRect;
	Rect noRect;
	/// <summary>
	/// When true, a full-screen black image covers the menu and DualMode is written as False on
	/// each GUI event. A tap anywhere or Escape dismisses it, and Escape checks this flag before
	/// any other screen.
	/// </summary>
	public bool isBgshow;
	public bool dual;
	/// <summary>
	/// Static flag that shows the mode screen. Start does not reset it, so as a static field it
	/// keeps its value if this scene is loaded again.
	/// </summary>
	public static bool control1;
	public Texture blackimage;

	public Texture screenBg;
	
	public bool game;
	public bool simulate;
	
	/// <summary>
	/// When true, OnGUI draws screenBg over the other screens and schedules load1. It also keeps
	/// the mode screen from being drawn.
	/// </summary>
	public bool gyroimage12;


	public Texture backgroundimage;
	public Texture ok1;
	public Texture Back;
	public Texture Next;

	/// <summary>
	/// Mode-screen tiles, each with a small and a big rectangle like the main buttons. Single and
	/// Double hold the rectangle picked for the current event.
	/// </summary>
	private Rect BigSingleview;
	private Rect SmallSingleview;
	private Rect Single;
	private Rect BigDoubleview;
	private Rect SmallDoubleview;
	private Rect Double;


	/// <summary>
	/// Blink flag for the quit dialog's icon: true draws icon1 and false draws icon2. icontimer
	/// drives it the same way myTimer drives istry.
	/// </summary>
	private bool iconistry;
	public Texture icon1;
	public Texture icon2;

	private Rect bigexit;
	private Rect smallexit;
	private Rect exit;

	/// <summary>
	/// Progress-bar images. They are drawn only while async is non-null, and the full bar's width
	/// scales with async.progress.
	/// </summary>
	public Texture2D emptyProgressBar;
	public Texture2D fullProgressBar;

	/// <summary>
	/// Handle of the scene load started by a level button. Once it is non-null, OnGUI draws the
	/// loading text and progress bar on every event.
	/// </summary>
	private AsyncOperation async =null;
	/// <summary>
	/// Set together with async when a level is chosen. In every branch shown, levelname is Level1.
	/// </summary>
	private bool loadingbar;
	private string levelname;
	public Texture2D loadingtext;

	/// <summary>
	/// Grid of nine level buttons. Row one holds levels 1 to 4 stepping by 0.2 of the width from x
	/// 0.15, row two holds levels 5 to 7 from x 0.25, and row three holds levels 8 and 9 from x
	/// 0.35. Each big rectangle sits 0.005 of the width left of and 0.01 of the height above its
	/// small twin.
	/// </summary>
	private Rect Big1;
	private Rect Small1;
	private Rect lev1;

	private Rect Big2;
	private Rect Small2;
	private Rect lev2;

	private Rect Big3;
	private Rect Small3;
	private Rect lev3;

	private Rect Big4;
	private Rect Small4;
	private Rect lev4;

	private Rect Big5;
	private Rect Small5;
	private Rect lev5;

	private Rect Big6;
	private Rect Small6;
	private Rect lev6;

	private Rect Big7;
	private Rect Small7;
	private Rect lev7;

	private Rect Big8;
	private Rect Small8;
	private Rect lev8;

	private Rect Big9;
	private Rect Small9;
	private Rect lev9;


	/// <summary>
	/// Loading-screen pictures. Missions 1 and 2 show level1 and level2 in single mode but level4
	/// and level5 in dual mode. Mission 3 shows level3, and missions 4 to 9 show level41 to
	/// level91, in both modes.
	/// </summary>
	public Texture level1;
	public Texture level2;
	public Texture level3;
	public Texture level4;
	public Texture level5;
	public Texture level41;
	public Texture level51;
	public Texture level61;
	public Texture level71;
	public Texture level81;
	public Texture level91;
    public Texture reloading;

	/// <summary>
	/// Once a level button sets one of these flags, its loading screen is drawn on every later GUI
	/// event. This class never clears them, so that screen stays until the scene changes.
	/// </summary>
	public bool levtex1=false;
	public bool levtex2=false;
	public bool levtex3=false;
	public bool levtex4=false;
	public bool levtex5=false;
	public bool levtex41=false;
	public bool levtex51=false;
	public bool levtex61=false;
	public bool levtex71=false;
	public bool levtex81=false;
	public bool levtex91=false;

	/// <summary>
	/// Static flag that shows the level grid. Start resets it, the mode screen's next button sets
	/// it, and back or Escape clears it.
	/// </summary>
	public static bool selectionscreen=false;
    /// <summary>
    /// Countdown for the icon blink, handled like myTimer.
    /// </summary>
    float icontimer;

    /// <summary>
    /// Scene object shown when returning to the main screen with ads on and hidden when play is
    /// pressed. Update also switches it off on every frame while AdsFree is True.
    /// </summary>
    public GameObject adBtn;

    /// <summary>
    /// Drawn in place of a level button whose previous level has no LevelNClear key equal to True.
    /// </summary>
    public Texture levellock;

	/// <summary>
	/// Resets the flags, lays out every rectangle from the current screen size, normalises the
	/// audio and mode keys and starts or stops the music. Unless ads were removed, it then shows a
	/// banner. The rectangles are computed only here, so a later change of resolution or
	/// orientation does not move them.
	/// </summary>
	void Start(){
        showad = false;
        // Kept in the public manager field; every ad call below goes through it.
        manager = AdsManager.SharedObject();
        // AdsFree is created as False on first run. Ad calls below compare it with the exact
        // strings False and True.
        if (!PlayerPrefs.HasKey("AdsFree"))
        {
            PlayerPrefs.SetString("AdsFree", "False");
        }
		// These two values are overwritten by the DualMode block further down.
		single = true;
		dual = false;


		levtex1=false;
		levtex2=false;
		levtex3=false;
		levtex4=false;
		levtex5=false;
		levtex41=false;
		levtex51=false;
		levtex61=false;
		levtex71=false;
		levtex81=false;
		levtex91=false;
		selectionscreen = false;
		
		gyroimage12 = false;

		// On a 1280×720 screen the small play rectangle is at x 204.8, y 352.8 and is 153.6
		// square, since width×152/152 keeps height equal to width. The big one is at x 198.4, y
		// 345.6 and is 166.4 square.
		smallPlayRect=new Rect(Screen.width*0.16f,Screen.height*0.49f,Screen.width*0.12f,Screen.width*0.12f*152/152f);
		bigPlayRect=new Rect(Screen.width*0.16f-Screen.width*0.005f,Screen.height*0.49f-Screen.height*0.01f,Screen.width*0.13f,Screen.width*0.13f*152/152f);
		smallMoreRect=new Rect(Screen.width*0.16f+Screen.width*0.53f,Screen.height*0.49f-Screen.height*0.13f,Screen.width*0.11f,Screen.width*0.11f*152/152f);
		bigMoreRect=new Rect(Screen.width*0.16f+Screen.width*0.53f-Screen.width*0.005f,Screen.height*0.49f-Screen.height*0.13f-Screen.height*0.01f,Screen.width*0.12f,Screen.width*0.12f*152/152f);
		smallShareRect=new Rect(Screen.width*0.16f+Screen.width*0.53f,Screen.height*0.49f+Screen.height*0.1f,Screen.width*0.11f,Screen.width*0.11f*152/152f);
		bigShareRect=new Rect(Screen.width*0.16f+Screen.width*0.53f-Screen.width*0.005f,Screen.height*0.49f+Screen.height*0.1f-Screen.height*0.01f,Screen.width*0.12f,Screen.width*0.12f*152/152f);
		// The yes and no buttons share a top edge of (height − width×0.25)/2 + height×0.6. At
		// 1280×720 that is 200 + 432 = 632, and the small buttons measure 179.2 by 179.2×55/185 ≈
		// 53.3.
		smallyesRect=new Rect(Screen.width*0.5f+Screen.width*0.125f,(Screen.height-Screen.width*0.25f*152/152f)/2+Screen.height*0.6f,Screen.width*0.14f,Screen.width*0.14f*55/185f);
		bigyesRect=new Rect(Screen.width*0.5f+Screen.width*0.125f-Screen.width*0.01f,(Screen.height-Screen.width*0.25f*152/152f)/2+Screen.height*0.6f-Screen.height*0.01f,Screen.width*0.16f,Screen.width*0.16f*55/185f);
		
		smallnoRect=new Rect(Screen.width*0.92f-Screen.width*0.12f,(Screen.height-Screen.width*0.25f*152/152f)/2+Screen.height*0.6f,Screen.width*0.14f,Screen.width*0.14f*55/185f);
		bignoRect=new Rect(Screen.width*0.92f-Screen.width*0.12f-Screen.width*0.01f,(Screen.height-Screen.width*0.25f*152/152f)/2+Screen.height*0.6f-Screen.height*0.01f,Screen.width*0.16f,Screen.width*0.16f*55/185f);

		// Mode tiles get their height as width×241/277. The big versions move by 0.005 of the
		// screen width on both axes, whereas most other buttons move vertically by 0.01 of the
		// height.
		SmallDoubleview=new Rect(Screen.width*0.56f,Screen.height*0.15f,Screen.width*0.25f,Screen.width*0.25f*241/277f);
		BigDoubleview=new Rect(Screen.width*0.56f-Screen.width*0.005f,Screen.height*0.15f-Screen.width*0.005f,Screen.width*0.26f,Screen.width*0.26f*241/277f);

		SmallSingleview=new Rect(Screen.width*0.21f,Screen.height*0.15f,Screen.width*0.25f,Screen.width*0.25f*241/277f);
		BigSingleview=new Rect(Screen.width*0.21f-Screen.width*0.005f,Screen.height*0.15f-Screen.width*0.005f,Screen.width*0.26f,Screen.width*0.26f*241/277f);

		// The exit button sits at the top right. Its big rectangle also moves up by a fraction of
		// the width rather than of the height.
		smallexit=new Rect (Screen.width*0.85f,Screen.height*0.14f,Screen.width*0.11f,Screen.width*0.11f*152/152f);
		bigexit=new Rect (Screen.width*0.85f-Screen.width*0.005f,Screen.height*0.14f-Screen.width*0.005f,Screen.width*0.12f,Screen.width*0.12f*152/152f);


		//levels


		Small1=new Rect(Screen.width*0.15f,Screen.height*0.11f,Screen.width*0.11f,Screen.width*0.11f*152/152f);
		// At 1280×720, Small1 is at x 192, y 79.2 and is 140.8 square, while Big1 is at x 185.6, y
		// 72 and is 153.6 square. The other level pairs follow the same offsets.
		Big1=new Rect(Screen.width*0.145f,Screen.height*0.10f,Screen.width*0.12f,Screen.width*0.12f*152/152f);

		Small2=new Rect(Screen.width*0.35f,Screen.height*0.11f,Screen.width*0.11f,Screen.width*0.11f*152/152f);
		Big2=new Rect(Screen.width*0.345f,Screen.height*0.10f,Screen.width*0.12f,Screen.width*0.12f*152/152f);

		Small3=new Rect(Screen.width*0.55f,Screen.height*0.11f,Screen.width*0.11f,Screen.width*0.11f*152/152f);
		Big3=new Rect(Screen.width*0.545f,Screen.height*0.10f,Screen.width*0.12f,Screen.width*0.12f*152/152f);

		Small4=new Rect(Screen.width*0.75f,Screen.height*0.11f,Screen.width*0.11f,Screen.width*0.11f*152/152f);
		Big4=new Rect(Screen.width*0.745f,Screen.height*0.10f,Screen.width*0.12f,Screen.width*0.12f*152/152f);

		Small5=new Rect(Screen.width*0.25f,Screen.height*0.37f,Screen.width*0.11f,Screen.width*0.11f*152/152f);
		Big5=new Rect(Screen.width*0.245f,Screen.height*0.36f,Screen.width*0.12f,Screen.width*0.12f*152/152f);

		Small6=new Rect(Screen.width*0.45f,Screen.height*0.37f,Screen.width*0.11f,Screen.width*0.11f*152/152f);
		Big6=new Rect(Screen.width*0.445f,Screen.height*0.36f,Screen.width*0.12f,Screen.width*0.12f*152/152f);

		Small7=new Rect(Screen.width*0.65f,Screen.height*0.37f,Screen.width*0.11f,Screen.width*0.11f*152/152f);
		Big7=new Rect(Screen.width*0.645f,Screen.height*0.36f,Screen.width*0.12f,Screen.width*0.12f*152/152f);

		Small8=new Rect(Screen.width*0.35f,Screen.height*0.65f,Screen.width*0.11f,Screen.width*0.11f*152/152f);
		Big8=new Rect(Screen.width*0.345f,Screen.height*0.64f,Screen.width*0.12f,Screen.width*0.12f*152/152f);

		Small9=new Rect(Screen.width*0.55f,Screen.height*0.65f,Screen.width*0.11f,Screen.width*0.11f*152/152f);
		Big9=new Rect(Screen.width*0.545f,Screen.height*0.64f,Screen.width*0.12f,Screen.width*0.12f*152/152f);

        // With timeScale at 1, the Time.deltaTime countdowns in Update and the Invoke delays
        // advance. At 0 the blink timers would stay put.
        Time.timeScale = 1f;
		isQuit = false;
		istry=false;
		iconistry=false;
		showTex=false;
		// Both timers start at 2, so each blink cycle first triggers half a second after start,
		// when its timer drops below 1.5.
		myTimer=2;
        icontimer = 2;
        // Any stored value other than False, including an unset key, becomes True. From here on
        // the checks only meet the strings True and False.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }

        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }

		// Music state on entry follows the normalised MusicOn key.
		if(PlayerPrefs.GetString("MusicOn")=="True")
		{
			GetComponent<AudioSource>().Play();
		}

		if(PlayerPrefs.GetString("MusicOn")=="False")
		{
			GetComponent<AudioSource>().Stop();
			
		}
		PlayerPrefs.SetString("Empty","True");
		PlayerPrefs.Save();


		// DualMode becomes True only when the key is missing, so dual is preselected on the very
		// first launch. On every later start it is overwritten with False and single is selected,
		// whatever was chosen before.
		if(!PlayerPrefs.HasKey("DualMode")){
			PlayerPrefs.SetString("DualMode","True");
            PlayerPrefs.Save();
            dual = true;
            single = false;
		}else
        {
            PlayerPrefs.SetString("DualMode","False");
            PlayerPrefs.Save();
            dual = false;
            single = true;
        }
			showtex=false;
			isBgshow=false;

        // The banner shows only when AdsFree is exactly False.
        if (PlayerPrefs.GetString("AdsFree") == "False")
        {
            manager.ShowBanner();
        }
	}
    public AdsManager manager; 
    private bool showad;
	/// <summary>
	/// Runs once per frame: Escape navigation, music volume, the two blink timers and hiding the ad
	/// button when ads are off.
	/// </summary>
	void Update(){

        if (loadingbar)
        {
            LoadALevel(levelname);
        }

		// Escape backs out one screen at a time, checked in this order. The black overlay closes
		// first; then level selection returns to the mode screen; then the mode screen returns to
		// the main screen and restores the ad button; otherwise the quit dialog toggles.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
				if(isBgshow){
					isBgshow=false;
				}
				else  if(selectionscreen)
				{
					control1=true;
					selectionscreen=false;
				}
				else if(control1)
				{
					control1=false;
                    if (PlayerPrefs.GetString("AdsFree") == "False")
                    {
                        adBtn.SetActive(true);
                    }
				}
				else{
                    // Opening the dialog this way hides the banner and calls
                    // manager.showunityOrApplovin when ads are on. Closing it shows the banner
                    // again.
                    isQuit = !isQuit;
                    if (isQuit)
                    {
                        showad = true;
                        if (showad)
                        {
                            if (PlayerPrefs.GetString("AdsFree") == "False")
                            {
                                manager.HideBanner();
                                manager.showunityOrApplovin();
                            }
                            showad = false;
                        }
                       
                    }
                    else if (!isQuit)
                    {
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.ShowBanner();
                        }
                    }
            }
		}

        // The music switch is applied through AudioListener.volume, which silences everything
        // heard through the listener, not only this AudioSource. It is re-applied every frame, so
        // a toggle takes effect on the next frame.
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            AudioListener.volume = 1;
        } if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            AudioListener.volume = 0;
        }
        // Once myTimer falls under 1.5, reset1 is invoked on each frame until a scheduled reset
        // puts the timer back to 2. reset1 clears istry, and reset sets it again half a second
        // later, so istry alternates in roughly half-second steps.
        myTimer -= Time.deltaTime;
        if (myTimer < 1.5f)
        {
            Invoke("reset1", 0);
        }

        // Same cycle for the quit-dialog icon, through changeicon1 and changeicon.
        icontimer -= Time.deltaTime;
        if (icontimer < 1.5f)
        {
            Invoke ("changeicon1", 0);
        }

        // With ads removed the ad button is forced off every frame, overriding the places that
        // activate it.
        if (PlayerPrefs.GetString("AdsFree") == "True")
        {
            adBtn.SetActive(false);
        }
    }
	
    /// <summary>
    /// Second half of the icon cycle: it sets iconistry and restarts icontimer at 2. That stops
    /// Update from invoking changeicon1 until the timer drops below 1.5 again.
    /// </summary>
    void changeicon()
    {
        iconistry = true;
        icontimer = 2;
    }
	/// <summary>
	/// First half of the icon cycle: it shows icon2 and schedules changeicon half a second later.
	/// </summary>
	void changeicon1()
	{
        iconistry = false;
		Invoke("changeicon",0.5f);
	}
	/// <summary>
	/// Second half of the play-button cycle: it shows playRect again and refills myTimer, which
	/// stops reset1 from being invoked for the next half second.
	/// </summary>
	void reset()
	{
		istry=true;
		myTimer=2;
	}
	/// <summary>
	/// First half of the play-button cycle: it switches the play button to bigPlayRect and
	/// schedules reset half a second later.
	/// </summary>
	void reset1()
	{
		istry=false;
		Invoke("reset",0.5f);
	}
	
	/// <summary>
	/// Runs for every GUI event, so all rectangles are re-picked and every flagged screen is
	/// redrawn each time. Later draws paint over earlier ones, which is how the mode, selection,
	/// loading and overlay screens cover the main screen.
	/// </summary>
	void OnGUI()
	{
		
		
		// The skin must be set before any button, since every button takes its look from
		// skin.customStyles.
		GUI.skin = skin;
		
		// The small rectangle is always the one tested. A pointer in the band that only the big
		// rectangle covers therefore picks the small one, so the choice cannot flip back and forth
		// on a single position.
		yesRect=smallyesRect;
		if (smallyesRect.Contains(Event.current.mousePosition))
		{
			yesRect=bigyesRect;
		}
		else		
		{
			yesRect=smallyesRect;
		}	
		
		
		noRect=smallnoRect;
		if (smallnoRect.Contains(Event.current.mousePosition))
		{
			noRect=bignoRect;
		}
		else		
		{
			noRect=smallnoRect;
		}	

		
		MoreRect=smallMoreRect;
		if (smallMoreRect.Contains(Event.current.mousePosition))
		{
			MoreRect=bigMoreRect;
		}
		else		
		{
			MoreRect=smallMoreRect;
		}


		
		ShareRect=smallShareRect;
		if (smallShareRect.Contains(Event.current.mousePosition))
		{
			ShareRect=bigShareRect;
		}
		else		
		{
			ShareRect=smallShareRect;
		}
		
		
		playRect=smallPlayRect;
		if (smallPlayRect.Contains(Event.current.mousePosition))
		{
			playRect=bigPlayRect;
		}
		else		
		{
			playRect=smallPlayRect;
		}
		
		Single=SmallSingleview;
		if (SmallSingleview.Contains(Event.current.mousePosition))
		{
			Single=BigSingleview;
		}
		else		
		{
			Single=SmallSingleview;
		}


		Double=SmallDoubleview;
		if (SmallDoubleview.Contains(Event.current.mousePosition))
		{
			Double=BigDoubleview;
		}
		else		
		{
			Double=SmallDoubleview;
		}




		exit=smallexit;
		if (smallexit.Contains(Event.current.mousePosition))
		{			
			exit=bigexit;		
		}
		else		
		{			
			exit=smallexit;			
		}
		
		// The level buttons use the same hover rule, so the hovered level grows by 0.01 of the
		// screen width.
		lev1=Small1;
		if (Small1.Contains(Event.current.mousePosition))
		{
			lev1=Big1;
		}
		else		
		{
			lev1=Small1;
		}
		
		lev2=Small2;
		if (Small2.Contains(Event.current.mousePosition))
		{
			lev2=Big2;
		}
		else		
		{
			lev2=Small2;
		}

		lev3=Small3;
		if (Small3.Contains(Event.current.mousePosition))
		{
			lev3=Big3;
		}
		else		
		{
			lev3=Small3;
		}

		lev4=Small4;
		if (Small4.Contains(Event.current.mousePosition))
		{
			lev4=Big4;
		}
		else		
		{
			lev4=Small4;
		}

		lev5=Small5;
		if (Small5.Contains(Event.current.mousePosition))
		{
			lev5=Big5;
		}
		else		
		{
			lev5=Small5;
		}

		lev6=Small6;
		if (Small6.Contains(Event.current.mousePosition))
		{
			lev6=Big6;
		}
		else		
		{
			lev6=Small6;
		}

		lev7=Small7;
		if (Small7.Contains(Event.current.mousePosition))
		{
			lev7=Big7;
		}
		else		
		{
			lev7=Small7;
		}

		lev8=Small8;
		if (Small8.Contains(Event.current.mousePosition))
		{
			lev8=Big8;
		}
		else		
		{
			lev8=Small8;
		}

		lev9=Small9;
		if (Small9.Contains(Event.current.mousePosition))
		{
			lev9=Big9;
		}
		else		
		{
			lev9=Small9;
		}

		yesRect=smallyesRect;
		if (smallyesRect.Contains(Event.current.mousePosition))
		{
			yesRect=bigyesRect;
		}
		else		
		{
			yesRect=smallyesRect;
		}	
		
		
		noRect=smallnoRect;
		if (smallnoRect.Contains(Event.current.mousePosition))
		{
			noRect=bignoRect;
		}
		else		
		{
			noRect=smallnoRect;
		}	


		// Quit dialog: a full-screen image, a style-0 button over most of the screen that opens a
		// store page, a blinking icon, and the yes and no buttons.
		if(isQuit){
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),DialogueQuit);	
            if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.115f, Screen.width * 0.98f, Screen.height * 0.75f), string.Empty, skin.customStyles[0]))
            {

                Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.crazy.rollercoaster.simulator");
            }

            // iconistry alternates through the icontimer cycle, swapping the icon every half
            // second or so.
            if (iconistry)
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.005f + Screen.width * 0.81f, Screen.height * 0.15f, Screen.width * 0.18f, Screen.width * 0.18f * 198 / 198f), icon1);
            }
            else {
                GUI.DrawTexture(new Rect(Screen.width * 0.005f + Screen.width * 0.81f, Screen.height * 0.15f, Screen.width * 0.18f, Screen.width * 0.18f * 198 / 198f), icon2);
            }
				
			// Yes quits the application, which has no effect inside the Unity Editor.
			if(GUI.Button(yesRect,string.Empty,skin.customStyles[6]))
			{
				Application.Quit();
			}

			// No closes the dialog and brings the banner back when ads are on.
			if(GUI.Button(noRect,string.Empty,skin.customStyles[7]))
			{
				isQuit=false;
                if (PlayerPrefs.GetString("AdsFree") == "False")
                {
                    manager.ShowBanner();
                }

            }
		}
		else{
				
					// The title is drawn at half the screen width, with height = width×129/377. At
					// 1280 wide that gives 640 by about 219.
					GUI.DrawTexture(new Rect((Screen.width*0.05f),(Screen.height*0.01f),Screen.width*0.5f,Screen.width*0.5f*129/377f), texTitle);
				
                // The main buttons are drawn only when neither the black overlay nor the mode
                // screen is up, while the title above is still drawn.
                if (!isBgshow && !control1)
                {
                    // The pulse comes from istry. When it is true the play button uses playRect,
                    // which can grow on hover; when it is false it uses the fixed bigPlayRect.
                    // Both branches load the Splash scene and hide the ad button.
                    if (istry)
                    {
                        if (GUI.Button(playRect, string.Empty, skin.customStyles[10]))
                        {
                            Application.LoadLevel("Splash");
                            adBtn.SetActive(false);
                        }
                    }
                    else if (!istry)
                    {
                        if (GUI.Button(bigPlayRect, string.Empty, skin.customStyles[10]))
                        {
                            Application.LoadLevel("Splash");
                            adBtn.SetActive(false);
                        }
                    }



                    // Style 8 shows sound as on and style 9 as off. This class only reads SoundOn
                    // to pick the style and to normalise it in Start.
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.59f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152f), string.Empty, skin.customStyles[8]))
                        {
                            PlayerPrefs.SetString("SoundOn", "False");
                            PlayerPrefs.Save();
                        }
                    }
                    else if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.59f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152f), string.Empty, skin.customStyles[9]))
                    {
                        PlayerPrefs.SetString("SoundOn", "True");
                        PlayerPrefs.Save();
                    }

                    // Style 28 shows music as on and 29 as off. Besides stopping or playing this
                    // AudioSource, the new MusicOn value also drives AudioListener.volume in
                    // Update from the next frame.
                    if (PlayerPrefs.GetString("MusicOn") == "True")
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.36f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152f), string.Empty, skin.customStyles[28]))
                        {
                            GetComponent<AudioSource>().Stop();
                            PlayerPrefs.SetString("MusicOn", "False");
                            PlayerPrefs.Save();
                        }
                    }
                    else if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.36f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152f), string.Empty, skin.customStyles[29]))
                    {
                        GetComponent<AudioSource>().Play();
                        PlayerPrefs.SetString("MusicOn", "True");
                        PlayerPrefs.Save();
                        GetComponent<AudioSource>().Play();
                    }


                    // Opens the quit dialog with the same ad handling as opening it with Escape.
                    if (GUI.Button(new Rect(exit), string.Empty, skin.customStyles[31]))
                    {
                        isQuit = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                            manager.showunityOrApplovin();
                        }
                    }


					// Opens the developer's store page in the platform's browser or store app.
					if(GUI.Button(new Rect(MoreRect),string.Empty,skin.customStyles[11])){
						
						Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
						
					}
					
					
					// Passes a title and a store link to SocialNetworks.ShareURL.
					if(GUI.Button(new Rect(ShareRect),string.Empty,skin.customStyles[12])){

						SocialNetworks.ShareURL("Roller Coaster Balloon Blast: ", "https://play.google.com/store/apps/details?id=com.example.rollercoaster.balloons.blast");
						
					}

			}}
			// Mode screen: shown while control1 is set, unless the black overlay, screenBg or the
			// level grid is showing.
			if(control1 && !isBgshow && !gyroimage12 && !selectionscreen)
			{		
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),backgroundimage);
				// The choice is saved in DualMode immediately. The level buttons read that key,
				// not the single and dual fields.
				if(GUI.Button(Double,string.Empty,skin.customStyles[4]))
				{
                    PlayerPrefs.SetString("DualMode", "True");
					dual = true;
					single= false;
				    PlayerPrefs.Save();
					
					
				}
				if(GUI.Button(Single,string.Empty,skin.customStyles[5]))
				{
                    PlayerPrefs.SetString("DualMode", "False");
					single = true;
					dual=false;
					PlayerPrefs.Save();
					
					
				}	
				
                // Back (style 13) returns to the main screen and restores the ad button when ads
                // are on.
                if (GUI.Button(new Rect(Screen.width * 0.13f, Screen.height * 0.59f, Screen.width * 0.095f, Screen.width * 0.095f * 152 / 152f), string.Empty, skin.customStyles[13]))
				{
					control1=false;
                    if (PlayerPrefs.GetString("AdsFree") == "False")
                    {
                        adBtn.SetActive(true);
                    }
				}

                // Next (style 14) opens the level grid; when ads are on it first calls
                // manager.HideAdmobInterstitial.
                if (GUI.Button(new Rect(Screen.width * 0.79f, Screen.height * 0.59f, Screen.width * 0.095f, Screen.width * 0.095f * 152 / 152f), string.Empty, skin.customStyles[14]))
				{
                   if(PlayerPrefs.GetString("AdsFree")=="False")
                    {
                        manager.HideAdmobInterstitial();
                    }
					selectionscreen = true;
					
					print("in selection screen");
				}
                // The ok1 checkmark marks the selected mode, sized width×63/64 for height.
                if (dual)
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.75f, Screen.height * 0.43f, Screen.width * 0.045f, Screen.width * 0.045f * 63 / 64f), ok1);
                }
                if (single)
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.40f, Screen.height * 0.43f, Screen.width * 0.045f, Screen.width * 0.045f * 63 / 64f), ok1);
                }

			}
		// Level grid. It is drawn over the mode screen's background and cleared as soon as a
		// loading flag is set.
		if(selectionscreen)
		{
			
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),backgroundimage);

            // Level 1 is always unlocked, and its Mission value is written without first checking
            // the current value. Dual mode uses the level4 picture and single mode the level1
            // picture.
            if (GUI.Button(lev1, string.Empty, skin.customStyles[15]))
			{
                // Start always writes DualMode as True or False, so one of the two branches runs;
                // a click with any other stored value would start nothing.
                if (PlayerPrefs.GetString("DualMode") == "True")
                {
                    PlayerPrefs.SetInt("Mission", 1);
                    PlayerPrefs.Save();
                    levtex4=true;
                    async = Application.LoadLevelAsync("Level1");
                    levelname = "Level1";
                    loadingbar = true;
                    if (PlayerPrefs.GetString("AdsFree") == "False")
                    {
                        manager.HideBanner();
                    }

                }
                else if (PlayerPrefs.GetString("DualMode") == "False")
                {
                    PlayerPrefs.SetInt("Mission", 1);
                    PlayerPrefs.Save();
                    levtex1=true;
                    async = Application.LoadLevelAsync("Level1");
                    levelname = "Level1";
                    loadingbar = true;
                    if (PlayerPrefs.GetString("AdsFree") == "False")
                    {
                        manager.HideBanner();
                    }
                }
			}

            // Level N+1 unlocks when LevelNClear is exactly True. A locked level draws levellock
            // at its small rectangle's position and offers no button there.
            if (PlayerPrefs.GetString("Level1Clear") == "True")
            {
                if (GUI.Button(lev2, string.Empty, skin.customStyles[16]))
                {
                    if (PlayerPrefs.GetString("DualMode") == "True")
                    {
                        // Mission is set to 2 unless it already is, whatever mission was played
                        // before, so the shared scene plays this level.
                        if (PlayerPrefs.GetInt("Mission") != 2)
                        {

                            PlayerPrefs.SetInt("Mission", 2);
                            PlayerPrefs.Save();
                        }
                        // Mission 2 in dual mode shows the level5 picture; the single branch below
                        // shows level2.
                        levtex5 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                    else if (PlayerPrefs.GetString("DualMode") == "False")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 2)
                        {

                            PlayerPrefs.SetInt("Mission", 2);
                            PlayerPrefs.Save();
                        }
                        levtex2 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.35f, Screen.height * 0.11f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152f), levellock);
            }

            if (PlayerPrefs.GetString("Level2Clear") == "True")
            {
                if (GUI.Button(lev3, string.Empty, skin.customStyles[17]))
                {
                    if (PlayerPrefs.GetString("DualMode") == "True")
                    {
                        // Each later level follows the same rule: Mission is set to that level's
                        // number.
                        if (PlayerPrefs.GetInt("Mission") != 3)
                        {

                            PlayerPrefs.SetInt("Mission", 3);
                            PlayerPrefs.Save();
                        }
                        // From mission 3 on, both modes set the same flag, so the loading picture
                        // no longer depends on the mode.
                        levtex3 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                    else if (PlayerPrefs.GetString("DualMode") == "False")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 3)
                        {

                            PlayerPrefs.SetInt("Mission", 3);
                            PlayerPrefs.Save();
                        }
                        levtex3 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.55f, Screen.height * 0.11f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152f), levellock);
            }

            if (PlayerPrefs.GetString("Level3Clear") == "True")
            {
                if (GUI.Button(lev4, string.Empty, skin.customStyles[18]))
                {
                    if (PlayerPrefs.GetString("DualMode") == "True")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 4)
                        {

                            PlayerPrefs.SetInt("Mission", 4);
                            PlayerPrefs.Save();
                        }
                        levtex41 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                    else if (PlayerPrefs.GetString("DualMode") == "False")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 4)
                        {

                            PlayerPrefs.SetInt("Mission", 4);
                            PlayerPrefs.Save();
                        }
                        levtex41 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.75f, Screen.height * 0.11f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152f), levellock);
            }

            if (PlayerPrefs.GetString("Level4Clear") == "True")
            {
                if (GUI.Button(lev5, string.Empty, skin.customStyles[19]))
                {
                    if (PlayerPrefs.GetString("DualMode") == "True")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 5)
                        {

                            PlayerPrefs.SetInt("Mission", 5);
                            PlayerPrefs.Save();
                        }
                        levtex51 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                    else if (PlayerPrefs.GetString("DualMode") == "False")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 5)
                        {

                            PlayerPrefs.SetInt("Mission", 5);
                            PlayerPrefs.Save();
                        }
                        levtex51 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.37f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152f), levellock);
            }

            if (PlayerPrefs.GetString("Level5Clear") == "True")
            {
                if (GUI.Button(lev6, string.Empty, skin.customStyles[20]))
                {
                    if (PlayerPrefs.GetString("DualMode") == "True")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 6)
                        {

                            PlayerPrefs.SetInt("Mission", 6);
                            PlayerPrefs.Save();
                        }
                        levtex61 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                    else if (PlayerPrefs.GetString("DualMode") == "False")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 6)
                        {

                            PlayerPrefs.SetInt("Mission", 6);
                            PlayerPrefs.Save();
                        }
                        levtex61 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.45f, Screen.height * 0.37f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152f), levellock);
            }

            if (PlayerPrefs.GetString("Level6Clear") == "True")
            {
                if (GUI.Button(lev7, string.Empty, skin.customStyles[21]))
                {
                    if (PlayerPrefs.GetString("DualMode") == "True")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 7)
                        {

                            PlayerPrefs.SetInt("Mission", 7);
                            PlayerPrefs.Save();
                        }
                        levtex71 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                    else if (PlayerPrefs.GetString("DualMode") == "False")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 7)
                        {

                            PlayerPrefs.SetInt("Mission", 7);
                            PlayerPrefs.Save();
                        }
                        levtex71 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.65f, Screen.height * 0.37f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152f), levellock);
            }

            if (PlayerPrefs.GetString("Level7Clear") == "True")
            {
                if (GUI.Button(lev8, string.Empty, skin.customStyles[22]))
                {
                    if (PlayerPrefs.GetString("DualMode") == "True")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 8)
                        {

                            PlayerPrefs.SetInt("Mission", 8);
                            PlayerPrefs.Save();
                        }
                        levtex81 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                    else if (PlayerPrefs.GetString("DualMode") == "False")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 8)
                        {

                            PlayerPrefs.SetInt("Mission", 8);
                            PlayerPrefs.Save();
                        }
                        levtex81 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.35f, Screen.height * 0.65f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152f), levellock);
            }

            if (PlayerPrefs.GetString("Level8Clear") == "True")
            {
                if (GUI.Button(lev9, string.Empty, skin.customStyles[23]))
                {
                    if (PlayerPrefs.GetString("DualMode") == "True")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 9)
                        {

                            PlayerPrefs.SetInt("Mission", 9);
                            PlayerPrefs.Save();
                        }
                        levtex91 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                    else if (PlayerPrefs.GetString("DualMode") == "False")
                    {
                        if (PlayerPrefs.GetInt("Mission") != 9)
                        {

                            PlayerPrefs.SetInt("Mission", 9);
                            PlayerPrefs.Save();
                        }
                        levtex91 = true;
                        async = Application.LoadLevelAsync("Level1");
                        levelname = "Level1";
                        loadingbar = true;
                        if (PlayerPrefs.GetString("AdsFree") == "False")
                        {
                            manager.HideBanner();
                        }
                    }
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.55f, Screen.height * 0.65f, Screen.width * 0.11f, Screen.width * 0.11f * 152 / 152f), levellock);
            }

			// Back from the grid returns to the mode screen by restoring control1, the same as
			// Escape.
			if(GUI.Button(new Rect(Screen.width*0.13f,Screen.height*0.59f,Screen.width*0.095f,Screen.width*0.095f*152/152f),string.Empty, skin.customStyles[13]))
			{
				selectionscreen=false;
				control1=true;

			}

		}
		// Each set flag redraws the background, the reloading image and the level picture, and
		// clears selectionscreen so the grid is not drawn from the next event on. The picture's
		// height is screen height×0.3×1106/470, about 0.706 of the height, or about 508 px on a
		// 720 px screen.
		if (levtex1) {

			selectionscreen=false;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), backgroundimage);
            // The reloading image is placed at 0.89 of the height, with height = width×0.2×61/322.
            // At 1280 wide that is 256 by about 48.5.
            GUI.DrawTexture(new Rect(Screen.width * 0.300f, Screen.height * 0.890f, Screen.width * 0.200f, Screen.width * 0.200f * 61 / 322f), reloading);
			GUI.DrawTexture (new Rect (Screen.width * 0.105f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470f), level1);
		} 
		if (levtex2) {

			selectionscreen=false;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), backgroundimage);
            GUI.DrawTexture(new Rect(Screen.width * 0.300f, Screen.height * 0.890f, Screen.width * 0.200f, Screen.width * 0.200f * 61 / 322f), reloading);
			GUI.DrawTexture (new Rect (Screen.width * 0.105f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470f), level2);
		} 
		if (levtex3) {

			selectionscreen=false;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), backgroundimage);
            GUI.DrawTexture(new Rect(Screen.width * 0.300f, Screen.height * 0.890f, Screen.width * 0.200f, Screen.width * 0.200f * 61 / 322f), reloading);
			GUI.DrawTexture (new Rect (Screen.width * 0.105f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470f), level3);
		} 
		if (levtex5) {

			selectionscreen=false; 
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), backgroundimage);
            GUI.DrawTexture(new Rect(Screen.width * 0.300f, Screen.height * 0.890f, Screen.width * 0.200f, Screen.width * 0.200f * 61 / 322f), reloading);
			GUI.DrawTexture (new Rect (Screen.width * 0.105f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470f), level5);
		} 
		if (levtex4) {

			selectionscreen=false; 
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), backgroundimage);
            GUI.DrawTexture(new Rect(Screen.width * 0.300f, Screen.height * 0.890f, Screen.width * 0.200f, Screen.width * 0.200f * 61 / 322f), reloading);
			GUI.DrawTexture (new Rect (Screen.width * 0.105f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470f), level4);
		} 
		if (levtex41) {

			selectionscreen=false; 
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), backgroundimage);
            GUI.DrawTexture(new Rect(Screen.width * 0.300f, Screen.height * 0.890f, Screen.width * 0.200f, Screen.width * 0.200f * 61 / 322f), reloading);
			GUI.DrawTexture (new Rect (Screen.width * 0.105f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470f), level41);
		} 
		if (levtex51) {

			selectionscreen=false;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), backgroundimage);
            GUI.DrawTexture(new Rect(Screen.width * 0.300f, Screen.height * 0.890f, Screen.width * 0.200f, Screen.width * 0.200f * 61 / 322f), reloading);
			GUI.DrawTexture (new Rect (Screen.width * 0.105f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470f), level51);
		} 
		if (levtex61) {

			selectionscreen=false; 
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), backgroundimage);
            GUI.DrawTexture(new Rect(Screen.width * 0.300f, Screen.height * 0.890f, Screen.width * 0.200f, Screen.width * 0.200f * 61 / 322f), reloading);
			GUI.DrawTexture (new Rect (Screen.width * 0.105f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470f), level61);
		} 
		if (levtex71) {

			selectionscreen=false; 
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), backgroundimage);
            GUI.DrawTexture(new Rect(Screen.width * 0.300f, Screen.height * 0.890f, Screen.width * 0.200f, Screen.width * 0.200f * 61 / 322f), reloading);
			GUI.DrawTexture (new Rect (Screen.width * 0.105f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470f), level71);
		} 
		if (levtex81) {

			selectionscreen=false; 
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), backgroundimage);
            GUI.DrawTexture(new Rect(Screen.width * 0.300f, Screen.height * 0.890f, Screen.width * 0.200f, Screen.width * 0.200f * 61 / 322f), reloading);
			GUI.DrawTexture (new Rect (Screen.width * 0.105f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470f), level81);
		} 
		if (levtex91) {

			selectionscreen=false;
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), backgroundimage);
            GUI.DrawTexture(new Rect(Screen.width * 0.300f, Screen.height * 0.890f, Screen.width * 0.200f, Screen.width * 0.200f * 61 / 322f), reloading);
			GUI.DrawTexture (new Rect (Screen.width * 0.105f, Screen.height * 0.1f, Screen.width * 0.8f, Screen.height * 0.3f * 1106 / 470f), level91);
		} 
		// While shown, the overlay writes DualMode as False on every GUI event without saving. A
		// tap anywhere on the full-screen style-0 button hides it and sets single.
		if(isBgshow)
			{
            PlayerPrefs.SetString("DualMode", "False");
			GUI.DrawTexture(new Rect((Screen.width*0),(Screen.height*0),Screen.width,Screen.height),blackimage);
				if(GUI.Button(new Rect((Screen.width*0),(Screen.height*0),Screen.width,Screen.height),string.Empty,skin.customStyles[0])){
					isBgshow=false;
                    single = true;
				}
			}
			
			// A new Invoke of load1 is queued on each GUI event while this flag stays set. The
			// first one fires three seconds after the screen first appears.
			if(gyroimage12)
			{
				
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), screenBg);
				
				
				Invoke("load1",3f);
				
			}
		
		// At 1280 wide the empty bar starts at x 640 and is 320 wide; the fill starts at x 646.4
		// and is 320×progress wide. At progress 0.5 the fill is 160 px.
		if (async != null) {
				GUI.DrawTexture(new Rect (Screen.width - Screen.width * 0.700f, Screen.height * 0.9f, Screen.width * 0.15f, Screen.width * 0.15f * 82 / 512f), loadingtext);
				GUI.DrawTexture(new Rect (Screen.width - Screen.width * 0.500f, Screen.height * 0.900f, Screen.width * 0.250f, Screen.width * 0.250f * 72 / 853f), emptyProgressBar);
				GUI.DrawTexture(new Rect (Screen.width - Screen.width * 0.495f, Screen.height * 0.905f, Screen.width * 0.25f * async.progress, Screen.width * 0.240f * 31 / 512f), fullProgressBar);
			}
	}

	
		
	
	/// <summary>
	/// Loads the Level1 scene synchronously, replacing this menu.
	/// </summary>
	void load1(){
		Application.LoadLevel ("Level1"); 
	}

    /// <summary>
    /// Starts an asynchronous load of the named scene, stores the operation in async and, when run
    /// as a coroutine, yields until that operation completes.
    /// </summary>
    IEnumerator LoadALevel(string levelName)
    {
        async = Application.LoadLevelAsync(levelName);
        yield return async;

    }
	
	void Load(){
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				Handheld.StartActivityIndicator();
	}
}
