/*
 * Draws the in-game overlay with Unity's immediate-mode GUI: a pause panel, a game-over screen, a
 * level-complete screen and a final-level screen. The public statics death, levelcomplete and
 * finallevelclear pick the end screens; this class only clears them, while IsPause is also set
 * here by Escape and the pause button. Start resets the shared statics and lays out button
 * rectangles as fractions of the screen, Update toggles pause on Escape, and each OnGUI call draws
 * the active screen and handles its buttons. While a screen is up, play is frozen by disabling the
 * tap component, setting MouseLock.pause, muting the AudioListener and lowering Time.timeScale.
 * The "DualMode" preference switches between one centered panel with buttons and a split screen
 * drawn twice side by side with no buttons, where earned stars queue a delayed reload through
 * Invoke. PlayerPrefs hold "Mission" progress and the "SoundOn" and "AdsFree" switches that gate
 * audio and every AdsManager call.
 */
using UnityEngine;

public class SimpleGUI : MonoBehaviour {

/// <summary>
/// Every control below passes an explicit style from this skin: custom style 0 is the pause button,
/// 1 restart, 2 menu, 3 resume, 25 next, 26 body text and 27 the tip header. The skin therefore
/// needs at least 28 custom styles, or Start throws when it resizes styles 26 and 27.
/// </summary>
public  GUISkin skin;

/// <summary>
/// Static flag toggled by Escape in Update, by the pause button and by the resume button. While it
/// is true, each OnGUI call redraws the pause panel and applies the freeze again, so clearing it is
/// what ends the pause.
/// </summary>
public static bool IsPause;

/// <summary>
/// Pause panel background, drawn 0.7 of the screen width wide with its height scaled by 655/1013 to
/// keep the picture's proportions.
/// </summary>
public Texture pauseBgTex;

public Texture gameovertext;

public Texture Pausebtn;

public Texture reloading;

public Texture leveltexture;

public Texture starinactive;

public Texture staractive;

public Texture balloons;

public Texture cup;

public Texture medal;

/// <summary>
/// Each button has a small and a big rectangle. OnGUI uses the big one while the pointer is inside
/// the small one, so the button grows by 0.02 of the screen width and stays centered, because the
/// big rectangle starts 0.01 of the width further left and up.
/// </summary>
private Rect smallrestartRect;

private Rect bigrestartRect;

private Rect smallresumeRect;

private Rect bigresumeRect;

private Rect smallmenuRect;

private Rect bigmenuRect;

/// <summary>
/// Holds whichever of the small or big rectangle was chosen in the current OnGUI call; all four of
/// these are reassigned at the top of every call before any button is drawn.
/// </summary>
private  Rect restartRect;

private Rect resumeRect;

private Rect menuRect;

private Rect NextRect;

/// <summary>
/// Selects the game-over screen in OnGUI. This class only clears it, in Start and after the
/// single-mode restart button.
/// </summary>
public static bool death;

/// <summary>
/// Selects the level-complete screen in OnGUI; this class only resets it in Start.
/// </summary>
public static bool levelcomplete;

/// <summary>
/// Game-over rectangles sit at 0.37 and 0.55 of the width for a two-button row (restart and menu);
/// the final-level screen reuses them.
/// </summary>
private Rect smallrestartRectforgameover;

private Rect bigrestartRectforgameover;

private Rect smallmenuRectforgameover;

private Rect bigmenuRectforgameover;

private Rect menuRectgameover;

private Rect restartRectgameover;

/// <summary>
/// The Next button shares the resume button's position at 0.59 of the width, so on the
/// level-complete screen it takes the slot that resume has on the pause panel.
/// </summary>
private Rect SmallLevelcomplete;

private Rect BigLevelcomplete;

public static bool menureturn;

private int count;

/// <summary>
/// Tip index from Random.Range(0, 2), so only 0 or 1; it decides which of the two texts the pause
/// panel shows.
/// </summary>
private int tips;

/// <summary>
/// True means a new tip is picked at the next pause. Start and the resume button set it; picking a
/// tip clears it. Resuming with Escape leaves it false, so the same tip shows again at the next
/// pause.
/// </summary>
public static bool tiphint = true;

/// <summary>
/// Static guard so the score prefab is instantiated once per scene even though the end screens run
/// their code on every OnGUI call.
/// </summary>
public static bool scoretype = true;

public static bool gyrounlock = true;

/// <summary>
/// Instance flag that limits the end-screen ads to one request per scene; Start sets it and the
/// first end screen drawn clears it.
/// </summary>
public bool gameOverAd = true;

/// <summary>
/// Holds the copy of scoreprefab made by the first end screen drawn.
/// </summary>
private GameObject score;

public GameObject scoreprefab;

/// <summary>
/// Static reload flags for the split-screen end screens. Statics outlive Application.LoadLevel, so
/// Start clears them for each new scene; once set they stay true until then, which keeps the reload
/// images and Invoke checks running on every call.
/// </summary>
public static bool levelreload;
public static bool nextlevelreload;
public static bool autoreload;
public static bool finallevelclear;

/// <summary>
/// Ads manager taken once in Start; every ad call in this class goes through it and only when
/// "AdsFree" equals "False".
/// </summary>
private AdsManager manager;
public static bool showhyzap;
/// <summary>
/// Resets every shared static before the first frame, since statics keep the values left by the
/// previous scene, then builds the button rectangles from the current screen size and applies the
/// sound and banner preferences.
/// </summary>
void Start () 
{

                manager = AdsManager.SharedObject ();
                gyrounlock = true;
                gameOverAd = true;
                levelreload = false;
                nextlevelreload = false;
                autoreload = false;
				scoretype=true;
				tiphint=true;
				count=0;
                // Text size follows screen width: on a 1280-pixel-wide screen 1280 * 0.03 = 38.4,
                // cast down to 38 for both the tip text and the tip header styles.
                skin.customStyles[26].fontSize = (int)(Screen.width*0.03f);
                skin.customStyles[27].fontSize = (int)(Screen.width*0.03f);
				menureturn=false;
				// Time.timeScale is global and survives scene loads, and the pause and end screens
				// leave it at 0 or 0.001, so it has to be restored here.
				Time.timeScale=1;
                showhyzap = false;
                death = false;
                levelcomplete = false;
				finallevelclear=false;
		// Worked example on a 1000 x 600 screen: small restart is (320, 348, 100, 100) and big
		// restart is (310, 338, 120, 120). Width and height both come from Screen.width and the
		// 152/152 factor is 1, so buttons stay square whatever the aspect ratio; only the y
		// position uses Screen.height.
		smallrestartRect = new Rect (Screen.width * 0.32f, Screen.height * 0.58f, Screen.width * 0.1f, Screen.width * 0.1f * 152 / 152);
		bigrestartRect = new Rect (Screen.width * 0.32f - Screen.width * 0.01f, Screen.height * 0.58f - Screen.width * 0.01f, Screen.width * 0.12f, Screen.width * 0.12f * 152 / 152);
		smallmenuRect = new Rect (Screen.width * 0.455f, Screen.height * 0.58f, Screen.width * 0.1f, Screen.width * 0.1f * 152 / 152);
		bigmenuRect = new Rect (Screen.width * 0.455f - Screen.width * 0.01f, Screen.height * 0.58f - Screen.width * 0.01f, Screen.width * 0.12f, Screen.width * 0.12f * 152 / 152);
		smallresumeRect = new Rect (Screen.width * 0.59f, Screen.height * 0.58f, Screen.width * 0.1f, Screen.width * 0.1f * 152 / 152);
		bigresumeRect = new Rect (Screen.width * 0.59f - Screen.width * 0.01f, Screen.height * 0.58f - Screen.width * 0.01f, Screen.width * 0.12f, Screen.width * 0.12f * 152 / 152);

		// The Next button for the level-complete screen uses the same geometry as the resume pair
		// above.
		SmallLevelcomplete = new Rect (Screen.width * 0.59f, Screen.height * 0.58f, Screen.width * 0.1f, Screen.width * 0.1f * 152 / 152);
		BigLevelcomplete = new Rect (Screen.width * 0.59f - Screen.width * 0.01f, Screen.height * 0.58f - Screen.width * 0.01f, Screen.width * 0.12f, Screen.width * 0.12f * 152 / 152);


		// Two-button row for the game-over and final-level screens, spaced 0.18 of the width apart
		// instead of the pause panel's 0.135.
		smallrestartRectforgameover = new Rect (Screen.width * 0.37f, Screen.height * 0.58f, Screen.width * 0.1f, Screen.width * 0.1f * 152 / 152);
		bigrestartRectforgameover = new Rect (Screen.width * 0.37f - Screen.width * 0.01f, Screen.height * 0.58f - Screen.width * 0.01f, Screen.width * 0.12f, Screen.width * 0.12f * 152 / 152);
		smallmenuRectforgameover = new Rect (Screen.width * 0.55f, Screen.height * 0.58f, Screen.width * 0.1f, Screen.width * 0.1f * 152 / 152);
		bigmenuRectforgameover = new Rect (Screen.width * 0.55f - Screen.width * 0.01f, Screen.height * 0.58f - Screen.width * 0.01f, Screen.width * 0.12f, Screen.width * 0.12f * 152 / 152);
		IsPause = false;
		// Keeps the device screen on during play.
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		
		// Only the exact strings "True" and "False" act; any other value leaves the AudioSource
		// and listener volume as they are.
		if(PlayerPrefs.GetString("SoundOn")=="True"){
		GetComponent<AudioSource>().Play();
		AudioListener.volume=1;
		}
		if(PlayerPrefs.GetString("SoundOn")=="False"){
		GetComponent<AudioSource>().Stop();
		AudioListener.volume=0;
		}

		// Ads are on when "AdsFree" is "False"; the banner starts hidden and is shown only by the
		// pause and end screens.
		if( PlayerPrefs.GetString("AdsFree") == "False")
		{
			manager.HideBanner();
		}
}
		
	/// <summary>
	/// Toggles pause on Escape, which on Android is also the back key. Pausing disables the active
	/// tap component, sets MouseLock.pause, mutes audio and stops time; resuming undoes these.
	/// OnGUI runs after Update in the same frame and takes over the paused state from there.
	/// </summary>
	void Update () 
	{
		
		if (Input.GetKeyDown (KeyCode.Escape) )
		{
			// The toggle works whatever screen is showing, including the end screens, which set
			// IsPause back to false on their next OnGUI call.
			IsPause=!IsPause;
			
			if(IsPause)
			{
				

                // In single mode the tap component sits on the object named "cam2", in
                // split-screen mode on "Control"; GameObject.Find throws a null reference here if
                // the expected object is absent from the scene.
                if (PlayerPrefs.GetString("DualMode") == "False")
                {
					GameObject.Find("cam2").GetComponent<tap>().enabled = false;
				}
				if(PlayerPrefs.GetString("DualMode")=="True")
				{
					GameObject.Find("Control").GetComponent<tap>().enabled = false;
				}
				MouseLock.pause=true;
				AudioListener.volume=0;
				
				// Set to 0 here, but the pause block in OnGUI sets 0.001 on every call later in
				// the same frame, so the paused value that holds is 0.001.
				Time.timeScale=0.0000f;

				// Pausing shows the banner and asks for an interstitial through showUnityHeyzap;
				// resuming only hides the banner.
				if(PlayerPrefs.GetString("AdsFree") == "False")
				{
					manager.ShowBanner();
					manager.showUnityHeyzap();
				}


			}
			
			else if(!IsPause)
			{

				// Resume path: the mirror of the pause path, except that the AudioSource is not
				// restarted here as it is by the resume button.
				if (PlayerPrefs.GetString("DualMode") == "False")
                {
					GameObject.Find("cam2").GetComponent<tap>().enabled = true;
				}
				if(PlayerPrefs.GetString("DualMode")=="True")
				{
					GameObject.Find("Control").GetComponent<tap>().enabled = true;
				}
				MouseLock.pause=false;
				
				Time.timeScale=1;
				// Unlike Start, any value other than "False", including a missing key, gives full
				// volume here.
				AudioListener.volume=PlayerPrefs.GetString("SoundOn")=="False" ? 0 : 1;
				
				if(PlayerPrefs.GetString("AdsFree") == "False")
				{
					manager.HideBanner();
				}

			}
		}
}
		/// <summary>
		/// Runs several times per frame, once per GUI event, so all state changes here are repeated
		/// each call while a screen is up. The order is: pause button, hover sizing, pause panel,
		/// then the death, final-level and level-complete screens, each split into single and
		/// split-screen layouts by "DualMode".
		/// </summary>
		void OnGUI()
		{

		if(PlayerPrefs.GetString("DualMode")=="False")
		{
			// The pause button exists only in single mode and only during active play;
			// split-screen play can be paused only with Escape.
			if ( !IsPause && !death && !levelcomplete && !finallevelclear)
			{
				// Top-right button 0.07 of the width wide with height scaled by 135/137. Clicking
				// it only sets the flags and ad calls; the freeze is applied by the IsPause block
				// further down in this same call.
				if (GUI.Button (new Rect (Screen.width * 0.85f, Screen.height * 0.01f, Screen.width * 0.07f, Screen.width * 0.07f * 135 / 137), Pausebtn, skin.customStyles [0]))
				{
					IsPause = true;
					MouseLock.pause = true;
					if(PlayerPrefs.GetString("AdsFree") == "False")
					{
						manager.ShowBanner();
						manager.showUnityHeyzap();
					}
				}
			}
		}
		
		// Set before the other controls; each of them still passes an explicit style from this
		// skin.
		GUI.skin=skin;
		
		// Hover sizing: each button starts from its small rectangle and switches to the big one
		// when the current event's mouse position is inside the small one. Testing against the
		// small rectangle means the pointer must stay within the original area for the button to
		// keep its larger size.
		restartRect = smallrestartRect;
		
		if (smallrestartRect.Contains(Event.current.mousePosition))
		{
			restartRect = bigrestartRect;
		}
		resumeRect = smallresumeRect;


		if (smallresumeRect.Contains(Event.current.mousePosition))
		{
			resumeRect = bigresumeRect;
		}

		NextRect = SmallLevelcomplete;

		if (SmallLevelcomplete.Contains(Event.current.mousePosition))
		{
			NextRect = BigLevelcomplete;
		}

		menuRect = smallmenuRect;
		
		if (smallmenuRect.Contains(Event.current.mousePosition))
		{
			menuRect = bigmenuRect;
		}

		menuRectgameover = smallmenuRectforgameover;
		
		if (smallmenuRectforgameover.Contains(Event.current.mousePosition))
		{
			menuRectgameover = bigmenuRectforgameover;
		}

		restartRectgameover = smallrestartRectforgameover;
		
		if (smallrestartRectforgameover.Contains(Event.current.mousePosition))
		{
			restartRectgameover = bigrestartRectforgameover;
		}

				
				// Re-applied on every call while paused, so the tap component, MouseLock.pause and
				// muted audio stay in force even if something else changes them in between.
				if (IsPause)
				{
				if(PlayerPrefs.GetString("DualMode")=="False")
				{
					GameObject.Find("cam2").GetComponent<tap>().enabled = false;
				}

				else if(PlayerPrefs.GetString("DualMode")=="True")
				{
					GameObject.Find("Control").GetComponent<tap>().enabled = false;
				}
				MouseLock.pause=true;

				AudioListener.volume=0;
				
				
				// A near-zero time scale instead of 0. Unlike Update's value of 0, this is what
				// holds during the pause.
				Time.timeScale = 0.001f;
					// Panel 0.7 of the width wide starting at 0.17, so it spans 0.17 to 0.87 of
					// the width; the same rectangle frames the single-mode end screens.
					GUI.DrawTexture(new Rect(Screen.width * 0.17f , Screen.height * 0f , Screen.width * 0.7f, Screen.width * 0.7f*655/1013), pauseBgTex);

				// Resume restores input, sound, time scale and banner, and clears tiphint so the
				// next pause picks a fresh tip.
				if (GUI.Button (resumeRect, string.Empty, skin.customStyles[3]))
				{

					if (PlayerPrefs.GetString("DualMode") == "False")
                    {
					GameObject.Find("cam2").GetComponent<tap>().enabled = true;
					}
				if(PlayerPrefs.GetString("DualMode")=="True")
				{
					GameObject.Find("Control").GetComponent<tap>().enabled = true;
				}
					tiphint=true;
					IsPause = false;
					MouseLock.pause=false;
					if(PlayerPrefs.GetString("SoundOn")=="True"){
					GetComponent<AudioSource>().Play();
					AudioListener.volume=1;
					}
					if(PlayerPrefs.GetString("SoundOn")=="False"){
					GetComponent<AudioSource>().Stop();
					AudioListener.volume=0;
					}

					Time.timeScale = 1;

					if(PlayerPrefs.GetString("AdsFree") == "False")
					{
						manager.HideBanner();
					}

				}
				// Restart reloads the current scene by name; Start in the new scene resets the
				// statics and layout. The code after the LoadLevel call still runs in this call,
				// so the banner is hidden as well.
				if (GUI.Button (restartRect, string.Empty, skin.customStyles[1]))
				{

					if (PlayerPrefs.GetString("DualMode") == "False") 
                    {
						GameObject.Find("cam2").GetComponent<tap>().enabled = true;
					}
				if(PlayerPrefs.GetString("DualMode")=="True")
				{
					GameObject.Find("Control").GetComponent<tap>().enabled = true;
				}
					if(PlayerPrefs.GetString("SoundOn")=="True"){
					GetComponent<AudioSource>().Play();
					AudioListener.volume=1;
					}
					if(PlayerPrefs.GetString("SoundOn")=="False"){
					GetComponent<AudioSource>().Stop();
					AudioListener.volume=0;
					}

					IsPause = false;
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevelName);
									
					if(PlayerPrefs.GetString("AdsFree") == "False")
					{
						manager.HideBanner();
	
					}
				}


				// The menu button restores only IsPause and the time scale before loading
				// "MainMenu" and setting mainmenu.control1; it leaves the banner and audio state
				// as they are.
				if (GUI.Button (menuRect, string.Empty, skin.customStyles[2]))
				{
					IsPause = false;
					Time.timeScale = 1;
					Application.LoadLevel ("MainMenu");
					mainmenu.control1 = true;
				}

					// Tips depend on the saved "Mission" number; values outside 1 to 9 show no
					// tip. Each mission block has the same shape: pick once, then draw header and
					// text.
					if (PlayerPrefs.GetInt ("Mission") == 1) 
					{
							// Guard needed because OnGUI runs several times per frame; without it
							// the tip would be picked again on every call and flicker between the
							// two texts.
							if (tiphint) {
								
								tips = Random.Range (0, 2);
								tiphint = false;
							}
							if (tips == 0)
							{
								GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
								GUI.Label (new Rect (Screen.width*0.37f, Screen.height*0.31f, Screen.width*0.7f, Screen.height*0.2f), "Single Tap the balloon", skin.customStyles[26]);
							}
							else if (tips == 1)
							{
								GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
								GUI.Label (new Rect (Screen.width*0.37f, Screen.height*0.31f, Screen.width*0.7f, Screen.height*0.2f), "Tap green balloons to \nblast the full cluster", skin.customStyles[26]);
							}
					}

					// Mission 2 changes only the first tip; its x of 0.34 of the width fits the
					// longer line.
					if (PlayerPrefs.GetInt ("Mission") == 2 ) {

							if(tiphint)
							{
							
							tips = Random.Range (0, 2);
							tiphint = false;
							}
						if (tips == 0) 
						{
							GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
							GUI.Label (new Rect (Screen.width*0.34f, Screen.height*0.31f, Screen.width*0.7f, Screen.height*0.2f), "Double Tap the Red balloons", skin.customStyles[26]);
						}
						else if (tips == 1) 
						{
							GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
							GUI.Label (new Rect (Screen.width*0.37f, Screen.height*0.31f, Screen.width*0.7f, Screen.height*0.2f), "Tap green balloons to \nblast the full cluster", skin.customStyles[26]);
						}
					}

					// Missions 3 to 9 use the same two tips; the first one starts further left at
					// 0.29 of the width because its line is longer.
					if (PlayerPrefs.GetInt ("Mission") == 3)
					{
							if(tiphint)
							{
							tips = Random.Range (0, 2);
							tiphint = false;
							}
								if (tips == 0) 
									{
									GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
									GUI.Label (new Rect (Screen.width*0.29f, Screen.height*0.31f, Screen.width*0.7f, Screen.height*0.2f), "Don't tap or blast Black Balloons", skin.customStyles[26]);
									}
								else if (tips == 1) 
									{
									GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
									GUI.Label (new Rect (Screen.width*0.37f, Screen.height*0.31f, Screen.width*0.7f, Screen.height*0.2f), "Tap green balloons to \nblast the full cluster", skin.customStyles[26]);
									}
					}

					if (PlayerPrefs.GetInt ("Mission") == 4)
					{
							if(tiphint)
						{
							tips = Random.Range (0, 2);
							tiphint = false;
						}
						if (tips == 0) 
						{
							GUI.Label (new Rect (Screen.width * 0.47f, Screen.height * 0.19f, Screen.width * 0.8f, Screen.height * 0.3f), "Tip :", skin.customStyles [27]);
							GUI.Label (new Rect (Screen.width * 0.29f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f), "Don't tap or blast Black Balloons", skin.customStyles [26]);
						}
						else if (tips == 1)
						{
							GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
							GUI.Label (new Rect (Screen.width*0.37f, Screen.height*0.31f, Screen.width*0.7f, Screen.height*0.2f), "Tap green balloons to \nblast the full cluster", skin.customStyles[26]);
						}
					}

					if (PlayerPrefs.GetInt ("Mission") == 5)
					{
						
						if (tiphint) 
						{

							tips = Random.Range (0, 2);
							tiphint = false;
						}
						if (tips == 0) 
						{
							GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
							GUI.Label (new Rect (Screen.width * 0.29f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f), "Don't tap or blast Black Balloons", skin.customStyles [26]);
						} 
						else if (tips == 1)
						{
							GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
							GUI.Label (new Rect (Screen.width*0.37f, Screen.height*0.31f, Screen.width*0.7f, Screen.height*0.2f), "Tap green balloons to \nblast the full cluster", skin.customStyles[26]);
						}
					}

					if (PlayerPrefs.GetInt ("Mission") == 6) 
					{
						if (tiphint) 
						{

							tips = Random.Range (0, 2);
							tiphint = false;
						}
						if (tips == 0) 
						{
							GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
							GUI.Label (new Rect (Screen.width * 0.29f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f), "Don't tap or blast Black Balloons", skin.customStyles [26]);
						}
						else if (tips == 1) 
						{
							GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
							GUI.Label (new Rect (Screen.width*0.37f, Screen.height*0.31f, Screen.width*0.7f, Screen.height*0.2f), "Tap green balloons to \nblast the full cluster", skin.customStyles[26]);
						}
					}

					if (PlayerPrefs.GetInt ("Mission") == 7) 
					{
						if (tiphint)
						{
							tips = Random.Range (0, 2);
							tiphint = false;
						} 
						if (tips == 0) 
						{
							GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
							GUI.Label (new Rect (Screen.width * 0.29f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f), "Don't tap or blast Black Balloons", skin.customStyles [26]);
						} 
						else if (tips == 1) 
						{
							GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
							GUI.Label (new Rect (Screen.width*0.37f, Screen.height*0.31f, Screen.width*0.7f, Screen.height*0.2f), "Tap green balloons to \nblast the full cluster", skin.customStyles[26]);
						}
					}
					if (PlayerPrefs.GetInt ("Mission") == 8)
					{
						if (tiphint)
						{
							tips = Random.Range (0, 2);
							tiphint = false;
						}
						if (tips == 0) 
						{
							GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
							GUI.Label (new Rect (Screen.width * 0.29f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f), "Don't tap or blast Black Balloons", skin.customStyles [26]);
						} 
						else if (tips == 1)
						{
							GUI.Label (new Rect (Screen.width*0.47f, Screen.height*0.19f, Screen.width*0.8f, Screen.height*0.3f), "Tip :", skin.customStyles[27]);
							GUI.Label (new Rect (Screen.width*0.37f, Screen.height*0.31f, Screen.width*0.7f, Screen.height*0.2f), "Tap green balloons to \nblast the full cluster", skin.customStyles[26]);
						}
					}

					if (PlayerPrefs.GetInt ("Mission") == 9) {
						if (tiphint) {
							tips = Random.Range (0, 2);
							tiphint = false;
						} 
						if (tips == 0)
						{
							GUI.Label (new Rect (Screen.width * 0.47f, Screen.height * 0.19f, Screen.width * 0.8f, Screen.height * 0.3f), "Tip :", skin.customStyles [27]);
							GUI.Label (new Rect (Screen.width * 0.29f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f), "Don't tap or blast Black Balloons", skin.customStyles [26]);
						} 
						else if (tips == 1)
						{
							GUI.Label (new Rect (Screen.width * 0.47f, Screen.height * 0.19f, Screen.width * 0.8f, Screen.height * 0.3f), "Tip :", skin.customStyles [27]);
							GUI.Label (new Rect (Screen.width * 0.37f, Screen.height * 0.31f, Screen.width * 0.7f, Screen.height * 0.2f), "Tap green balloons to \nblast the full cluster", skin.customStyles [26]);
						}
					}
				}

		// Game-over screen. IsPause is cleared on every call so the pause panel, which is drawn
		// earlier in OnGUI, does not reappear over this screen on the next call.
		if (death) 
		{
					IsPause = false;

					if (PlayerPrefs.GetString("DualMode")=="False")
					{
					GameObject.Find("cam2").GetComponent<tap>().enabled = false;
					MouseLock.pause=true;
					AudioListener.volume=0;
					// Unlike the pause panel, the single-mode game-over screen pairs its 0.001
					// time scale with its own two-button row.
					Time.timeScale = 0.001f;
					GUI.DrawTexture(new Rect(Screen.width * 0.17f , Screen.height * 0f , Screen.width * 0.7f, Screen.width * 0.7f*655/1013),gameovertext);
					// Restart clears death after the load call; Start in the reloaded scene clears
					// it too, since the flag is static. The volume is set to 1 first, then
					// overridden by an exact "True" or "False" sound setting.
					if (GUI.Button (restartRectgameover, string.Empty, skin.customStyles[1]))
					{
						GameObject.Find("cam2").GetComponent<tap>().enabled = true;
						AudioListener.volume=1;
						if(PlayerPrefs.GetString("SoundOn")=="True"){
							GetComponent<AudioSource>().Play();
							AudioListener.volume=1;
						}
						if(PlayerPrefs.GetString("SoundOn")=="False"){
							GetComponent<AudioSource>().Stop();
							AudioListener.volume=0;
						}
					IsPause = false;
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevelName);
					death = false;
						
						if(PlayerPrefs.GetString("AdsFree") == "False")
						{
							manager.HideBanner();
						}
		}
					// Same menu behaviour as on the pause panel: only IsPause and the time scale
					// are restored.
					if (GUI.Button (menuRectgameover, string.Empty, skin.customStyles[2]))
					{
						IsPause = false;
						Time.timeScale = 1;
						Application.LoadLevel ("MainMenu");
						mainmenu.control1 = true;
					}
					// Three icons in a column at 0.27 of the width, with the score and tapped-item
					// count drawn to their right from scorecounter's statics.
					GUI.DrawTexture(new Rect(Screen.width * 0.27f , Screen.height * 0.20f , Screen.width * 0.1f, Screen.height * 0.13f *109/102), balloons);
					GUI.DrawTexture(new Rect(Screen.width * 0.27f , Screen.height * 0.36f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), cup);
					GUI.DrawTexture(new Rect(Screen.width * 0.27f , Screen.height * 0.49f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), medal);

					GUI.Label (new Rect (Screen.width*0.45f, Screen.height*0.24f, Screen.width*0.3f, Screen.height*0.3f), ""+scorecounter.score, skin.customStyles[26]);
					GUI.Label (new Rect (Screen.width*0.45f, Screen.height*0.37f, Screen.width*0.7f, Screen.height*0.2f), ""+scorecounter.tappeditems, skin.customStyles[26]);
					// Five empty stars 0.05 of the width wide and spaced 0.05 apart, so they touch
					// edge to edge from 0.44 to 0.69 of the width; filled stars are drawn over
					// them afterwards.
					GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.59f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.64f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);

					// The game-over screen checks only tap.star1, so it fills at most the first
					// star.
					if(tap.star1)
					{
					GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					}
					// The prefab is spawned at this object's position and rotation on the first
					// end-screen call only; scoretype stays false until Start in the next scene.
					if(scoretype)
					{
					score=Instantiate(scoreprefab, transform.position, transform.rotation) as GameObject;
					scoretype=false;
					}
					// The game-over screen uses ShowHeyzapAndAppLovinAndAdmob, while the
					// final-level and level-complete screens use showunityOrApplovin; gameOverAd
					// makes sure only one of them fires per scene.
					if(gameOverAd)
					{
						if(PlayerPrefs.GetString("AdsFree") == "False")
						{
							manager.ShowHeyzapAndAppLovinAndAdmob();
							manager.ShowBanner();
						}
						gameOverAd=false;
					}
				}
				
				//Dual Display

					if(PlayerPrefs.GetString("DualMode")=="True")
                    {

						// Split-screen game over: each call freezes input, mutes audio and stops
						// the "loopingbahn_zug1" animation, but leaves Time.timeScale unchanged
						// and draws no buttons. Without tap.star1 nothing below schedules a
						// reload, so the screen stays until something else changes the state.
						GameObject.Find("Control").GetComponent<tap>().enabled = false;
					MouseLock.pause=true;
					AudioListener.volume=0;
					GameObject.Find("loopingbahn_zug1").GetComponent<Animation>().enabled = false;
					// The screen is split into left and right halves, each half 0.5 of the width;
					// every element below is drawn twice with x offset by exactly 0.5, for example
					// 0.05 and 0.55 for the icons.
					GUI.DrawTexture(new Rect(Screen.width * 0f , Screen.height * 0f , Screen.width * 0.5f, Screen.height),gameovertext);
					GUI.DrawTexture(new Rect(Screen.width * 0.5f , Screen.height * 0f , Screen.width * 0.5f, Screen.height),gameovertext);

						GUI.DrawTexture(new Rect(Screen.width * 0.05f , Screen.height * 0.20f , Screen.width * 0.1f, Screen.height * 0.13f *109/102), balloons);
						GUI.DrawTexture(new Rect(Screen.width * 0.05f , Screen.height * 0.36f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), cup);
						GUI.DrawTexture(new Rect(Screen.width * 0.05f , Screen.height * 0.49f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), medal);

						GUI.DrawTexture(new Rect(Screen.width * 0.55f , Screen.height * 0.20f , Screen.width * 0.1f, Screen.height * 0.13f *109/102), balloons);
						GUI.DrawTexture(new Rect(Screen.width * 0.55f , Screen.height * 0.36f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), cup);
						GUI.DrawTexture(new Rect(Screen.width * 0.55f , Screen.height * 0.49f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), medal);

						GUI.Label (new Rect (Screen.width*0.18f, Screen.height*0.24f, Screen.width*0.3f, Screen.height*0.3f), ""+scorecounter.score, skin.customStyles[26]);
						GUI.Label (new Rect (Screen.width*0.18f, Screen.height*0.37f, Screen.width*0.7f, Screen.height*0.2f), ""+scorecounter.tappeditems, skin.customStyles[26]);

						GUI.Label (new Rect (Screen.width*0.68f, Screen.height*0.24f, Screen.width*0.3f, Screen.height*0.3f), ""+scorecounter.score, skin.customStyles[26]);
						GUI.Label (new Rect (Screen.width*0.68f, Screen.height*0.37f, Screen.width*0.7f, Screen.height*0.2f), ""+scorecounter.tappeditems, skin.customStyles[26]);

						GUI.DrawTexture(new Rect(Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
						GUI.DrawTexture(new Rect(Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
						GUI.DrawTexture(new Rect(Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
						GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
						GUI.DrawTexture(new Rect(Screen.width * 0.36f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
						GUI.DrawTexture(new Rect(Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
						GUI.DrawTexture(new Rect(Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
						GUI.DrawTexture(new Rect(Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
						GUI.DrawTexture(new Rect(Screen.width * 0.81f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
						GUI.DrawTexture(new Rect(Screen.width * 0.86f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
						// One star here both fills the first star in each half and sets
						// levelreload, which leads to the delayed reload below.
						if(tap.star1)
						{
							GUI.DrawTexture (new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
							GUI.DrawTexture (new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
							levelreload = true;
						}

					if(scoretype)
					{
					score=Instantiate(scoreprefab, transform.position, transform.rotation) as GameObject;
					scoretype=false;
					}

					// Invoke counts its delay in scaled time; the split-screen branches never
					// change Time.timeScale, so the one-second delay depends on the scale already
					// in force.
					if (levelreload) 
					{
							GUI.DrawTexture(new Rect(Screen.width * 0.08f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height * 0.3f *81/345),reloading);
							GUI.DrawTexture(new Rect(Screen.width * 0.58f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height * 0.3f *81/345),reloading);

							if (PlayerPrefs.GetString("AdsFree") == "False") 
							{
								// With ads on, the reload goes through "AdScene"; with ads off,
								// the current scene reloads. Either happens after a 1-second
								// Invoke delay, queued once while the screen stays up.
								if (!IsInvoking ("reloadingscene"))
								{
								Invoke ("reloadingscene", 1);
								}
							} 
							else if (!IsInvoking ("reloadingCurrent"))
							{
							Invoke ("reloadingCurrent", 1);
							}

					}

				}
				}

		// Final-level screen: the same frame as game over, but with leveltexture, up to five stars
		// and a time scale of exactly 0 in single mode.
		if (finallevelclear) 
		{
				IsPause = false;
				if (PlayerPrefs.GetString("DualMode")=="False")
				{
					GameObject.Find("cam2").GetComponent<tap>().enabled = false;
					MouseLock.pause=true;
					AudioListener.volume=0;
					// A time scale of 0 is fine here because nothing in the single-mode branch
					// waits on an Invoke.
					Time.timeScale = 0;
					GUI.DrawTexture(new Rect(Screen.width * 0.17f , Screen.height * 0f , Screen.width * 0.7f, Screen.width * 0.7f*655/1013),leveltexture);
					// Restart uses the game-over rectangles and clears finallevelclear after the
					// load call, matching the death restart.
					if (GUI.Button (restartRectgameover, string.Empty, skin.customStyles[1]))
					{
						GameObject.Find("cam2").GetComponent<tap>().enabled = true;
						AudioListener.volume=1;
						if(PlayerPrefs.GetString("SoundOn")=="True"){
							GetComponent<AudioSource>().Play();
							AudioListener.volume=1;
						}
						if(PlayerPrefs.GetString("SoundOn")=="False"){
							GetComponent<AudioSource>().Stop();
							AudioListener.volume=0;
						}
						IsPause = false;
						Time.timeScale = 1;
						Application.LoadLevel(Application.loadedLevelName);
						finallevelclear=false;
						
						if(PlayerPrefs.GetString("AdsFree") == "False")
						{
							manager.HideBanner();
						}		
					}
					if (GUI.Button (menuRectgameover, string.Empty, skin.customStyles[2]))
					{
						IsPause = false;
						Time.timeScale = 1;
						Application.LoadLevel ("MainMenu");
						mainmenu.control1 = true;
					}
					GUI.DrawTexture(new Rect(Screen.width * 0.27f , Screen.height * 0.20f , Screen.width * 0.1f, Screen.height * 0.13f *109/102), balloons);
					GUI.DrawTexture(new Rect(Screen.width * 0.27f , Screen.height * 0.36f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), cup);
					GUI.DrawTexture(new Rect(Screen.width * 0.27f , Screen.height * 0.49f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), medal);
					
					GUI.Label (new Rect (Screen.width*0.45f, Screen.height*0.24f, Screen.width*0.3f, Screen.height*0.3f), ""+scorecounter.score, skin.customStyles[26]);
					GUI.Label (new Rect (Screen.width*0.45f, Screen.height*0.37f, Screen.width*0.7f, Screen.height*0.2f), ""+scorecounter.tappeditems, skin.customStyles[26]);
					
					GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.59f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.64f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					
					// Star flags are checked from highest to lowest fill but drawn cumulatively:
					// star3 fills positions 0.44, 0.49 and 0.54 of the width. If several flags are
					// true they paint the same positions again, so the highest true flag decides
					// the count.
					if(tap.star2)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					}
					
					if(tap.star3)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					}

					if(tap.star4)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.59f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					}

					if(tap.star5)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.59f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.64f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					}
					
					if(scoretype)
					{
						score=Instantiate(scoreprefab, transform.position, transform.rotation) as GameObject;
						scoretype=false;
					}
					// Ad request for this screen goes through showunityOrApplovin plus the banner,
					// once per scene through gameOverAd.
					if(gameOverAd)
					{
						if(PlayerPrefs.GetString("AdsFree") == "False")
						{
							manager.showunityOrApplovin();
							manager.ShowBanner();
						}

						gameOverAd=false;
					}
				}
	
				// Split-screen final level: the reloading image is drawn on every call regardless
				// of stars, and star2 or higher sets autoreload, which queues mission() to advance
				// progress and reload the scene.
				if(PlayerPrefs.GetString("DualMode")=="True")
				{
					
					GameObject.Find("Control").GetComponent<tap>().enabled = false;
					MouseLock.pause=true;
					AudioListener.volume=0;
					GameObject.Find("loopingbahn_zug1").GetComponent<Animation>().enabled = false;
					GUI.DrawTexture(new Rect(Screen.width * 0f , Screen.height * 0f , Screen.width * 0.5f, Screen.height),leveltexture);
					GUI.DrawTexture(new Rect(Screen.width * 0.5f , Screen.height * 0f , Screen.width * 0.5f, Screen.height),leveltexture);

					GUI.DrawTexture(new Rect(Screen.width * 0.05f , Screen.height * 0.20f , Screen.width * 0.1f, Screen.height * 0.13f *109/102), balloons);
					GUI.DrawTexture(new Rect(Screen.width * 0.05f , Screen.height * 0.36f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), cup);
					GUI.DrawTexture(new Rect(Screen.width * 0.05f , Screen.height * 0.49f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), medal);
					
					GUI.DrawTexture(new Rect(Screen.width * 0.55f , Screen.height * 0.20f , Screen.width * 0.1f, Screen.height * 0.13f *109/102), balloons);
					GUI.DrawTexture(new Rect(Screen.width * 0.55f , Screen.height * 0.36f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), cup);
					GUI.DrawTexture(new Rect(Screen.width * 0.55f , Screen.height * 0.49f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), medal);

					GUI.Label (new Rect (Screen.width*0.18f, Screen.height*0.24f, Screen.width*0.3f, Screen.height*0.3f), ""+scorecounter.score, skin.customStyles[26]);
					GUI.Label (new Rect (Screen.width*0.18f, Screen.height*0.37f, Screen.width*0.7f, Screen.height*0.2f), ""+scorecounter.tappeditems, skin.customStyles[26]);
					
					GUI.Label (new Rect (Screen.width*0.68f, Screen.height*0.24f, Screen.width*0.3f, Screen.height*0.3f), ""+scorecounter.score, skin.customStyles[26]);
					GUI.Label (new Rect (Screen.width*0.68f, Screen.height*0.37f, Screen.width*0.7f, Screen.height*0.2f), ""+scorecounter.tappeditems, skin.customStyles[26]);

					GUI.DrawTexture(new Rect(Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.36f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.81f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					GUI.DrawTexture(new Rect(Screen.width * 0.86f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
					
					// Drawn before the star checks, so this image shows even when no star flag is
					// set; the autoreload block below draws it again.
					GUI.DrawTexture(new Rect(Screen.width * 0.08f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height * 0.3f *81/345),reloading);
					GUI.DrawTexture(new Rect(Screen.width * 0.58f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height * 0.3f *81/345),reloading);
					
					// Each star count from two up marks both halves in step, for example star2
					// fills 0.16 and 0.21 on the left and 0.66 and 0.71 on the right, and sets
					// autoreload.
					if(tap.star2)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						autoreload=true;
					}
					
					if(tap.star3)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						autoreload=true;
					}

					if(tap.star4)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.81f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						autoreload=true;
					}

					if(tap.star5)
					{
						GUI.DrawTexture(new Rect(Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.31f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.81f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.36f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						GUI.DrawTexture(new Rect(Screen.width * 0.86f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
						autoreload=true;
					}

					if(scoretype)
					{
						score=Instantiate(scoreprefab, transform.position, transform.rotation) as GameObject;
						scoretype=false;
					}

					// The IsInvoking check keeps the repeated OnGUI calls from queueing mission()
					// more than once within its one-second delay.
					if (autoreload) 
					{
						GUI.DrawTexture (new Rect (Screen.width * 0.08f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height * 0.3f * 81 / 345), reloading);
						GUI.DrawTexture (new Rect (Screen.width * 0.58f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height * 0.3f * 81 / 345), reloading);
						
						if (!IsInvoking ("mission"))
						{
						Invoke ("mission", 1);
						}
					}
				}

		}
		//levelcomplete
		
		if (levelcomplete)
		{
			// Level-complete screen. Like the others it clears IsPause on every call and
			// re-applies the freeze; in single mode it offers Next, restart and menu.
			IsPause = false;

			if(PlayerPrefs.GetString("DualMode")=="False")
			{
				GameObject.Find ("cam2").GetComponent<tap> ().enabled = false;
				MouseLock.pause = true;
				AudioListener.volume = 0;
				// A time scale of 0 while this screen is up; the Next and restart buttons set it
				// back to 1 before loading.
				Time.timeScale = 0;
				GUI.DrawTexture (new Rect (Screen.width * 0.17f, Screen.height * 0f, Screen.width * 0.7f, Screen.width * 0.7f * 655 / 1013), leveltexture);
				// Next restores play state, advances "Mission" through the LevelNClear checks and
				// reloads the current scene.
				if (GUI.Button (NextRect, string.Empty, skin.customStyles [25])) 
				{
					GameObject.Find ("cam2").GetComponent<tap> ().enabled = true;
					IsPause = false;
					MouseLock.pause = false;
					if (PlayerPrefs.GetString ("SoundOn") == "True") {
						GetComponent<AudioSource> ().Play ();
						AudioListener.volume = 1;
					}
					if (PlayerPrefs.GetString ("SoundOn") == "False") {
						GetComponent<AudioSource> ().Stop ();
						AudioListener.volume = 0;
					}
					Time.timeScale = 1;



					// These checks run in order and each reads "Mission" again, so one press can
					// cascade: with Mission 1 and Level1Clear to Level3Clear all "True" but
					// Level4Clear not, the value goes 1, 2, 3, 4 and stops at 4. Level8Clear
					// moving it to 9 is the highest step.
					if (PlayerPrefs.GetString ("Level1Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 1) 
					{
						PlayerPrefs.SetInt ("Mission", 2);
						PlayerPrefs.Save ();
					}

					if (PlayerPrefs.GetString ("Level2Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 2) 
					{
						PlayerPrefs.SetInt ("Mission", 3);
						PlayerPrefs.Save ();
					}

					if (PlayerPrefs.GetString ("Level3Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 3) 
					{
						PlayerPrefs.SetInt ("Mission", 4);
						PlayerPrefs.Save ();
					}

					if (PlayerPrefs.GetString ("Level4Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 4) 
					{
						PlayerPrefs.SetInt ("Mission", 5);
						PlayerPrefs.Save ();
					}

					if (PlayerPrefs.GetString ("Level5Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 5) 
					{
						PlayerPrefs.SetInt ("Mission", 6);
						PlayerPrefs.Save ();
					}

					if (PlayerPrefs.GetString ("Level6Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 6) 
					{
						PlayerPrefs.SetInt ("Mission", 7);
						PlayerPrefs.Save ();
					}

					if (PlayerPrefs.GetString ("Level7Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 7) 
					{
						PlayerPrefs.SetInt ("Mission", 8);
						PlayerPrefs.Save ();
					}

					if (PlayerPrefs.GetString ("Level8Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 8) 
					{
						PlayerPrefs.SetInt ("Mission", 9);
						PlayerPrefs.Save ();
					}

					// Reloads by build index rather than by name as the other buttons do; either
					// way the current scene loads again, and the new "Mission" value is already
					// saved to PlayerPrefs.
					Application.LoadLevel (Application.loadedLevel);
					
					if(PlayerPrefs.GetString("AdsFree") == "False")
					{
						manager.HideBanner();
					}

				}
				// This screen reuses the pause panel's restart and menu rectangles at 0.32 and
				// 0.455 of the width, with Next at 0.59, giving a three-button row.
				if (GUI.Button (restartRect, string.Empty, skin.customStyles[1]))
				{
					GameObject.Find("cam2").GetComponent<tap>().enabled = true;
					if(PlayerPrefs.GetString("SoundOn")=="True"){
						GetComponent<AudioSource>().Play();
						AudioListener.volume=1;
					}
					if(PlayerPrefs.GetString("SoundOn")=="False"){
						GetComponent<AudioSource>().Stop();
						AudioListener.volume=0;
					}

					IsPause = false;
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevelName);

					if(PlayerPrefs.GetString("AdsFree") == "False")
					{
						manager.HideBanner();
					}
				}


				if (GUI.Button (menuRect, string.Empty, skin.customStyles[2]))
				{
					IsPause = false;
					Time.timeScale = 1;
					Application.LoadLevel ("MainMenu");
					mainmenu.control1 = true;
				}

				// Same score column and star row as the other single-mode end screens.
				GUI.DrawTexture(new Rect(Screen.width * 0.27f , Screen.height * 0.20f , Screen.width * 0.1f, Screen.height * 0.13f *109/102), balloons);
				GUI.DrawTexture(new Rect(Screen.width * 0.27f , Screen.height * 0.36f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), cup);
				GUI.DrawTexture(new Rect(Screen.width * 0.27f , Screen.height * 0.49f , Screen.width * 0.08f, Screen.height * 0.08f *109/102), medal);
				
				
				GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.3f), "" + scorecounter.score, skin.customStyles [26]);
					GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.37f, Screen.width * 0.7f, Screen.height * 0.2f), "" + scorecounter.tappeditems, skin.customStyles[26]);
				
				GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
				GUI.DrawTexture(new Rect(Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
				GUI.DrawTexture(new Rect(Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
				GUI.DrawTexture(new Rect(Screen.width * 0.59f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
				GUI.DrawTexture(new Rect(Screen.width * 0.64f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),starinactive);
				
				// Same cumulative star drawing as the final-level screen: star4, for example,
				// fills the first four positions.
				if(tap.star2)
				{
					GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					GUI.DrawTexture(new Rect(Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
				}
				
				if(tap.star3)
				{
					GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					GUI.DrawTexture(new Rect(Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					GUI.DrawTexture(new Rect(Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
				}
				if(tap.star4)
				{
					GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					GUI.DrawTexture(new Rect(Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					GUI.DrawTexture(new Rect(Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					GUI.DrawTexture(new Rect(Screen.width * 0.59f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
				}
				if(tap.star5)
				{
					GUI.DrawTexture(new Rect(Screen.width * 0.44f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					GUI.DrawTexture(new Rect(Screen.width * 0.49f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					GUI.DrawTexture(new Rect(Screen.width * 0.54f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					GUI.DrawTexture(new Rect(Screen.width * 0.59f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
					GUI.DrawTexture(new Rect(Screen.width * 0.64f, Screen.height * 0.48f, Screen.width * 0.05f, Screen.width * 0.05f *40/39),staractive);
				}
				if(scoretype)
				{
					score=Instantiate(scoreprefab, transform.position, transform.rotation) as GameObject;
					scoretype=false;
				}
				// One ad request per scene through the shared gameOverAd flag.
				if(gameOverAd)
				{
					if(PlayerPrefs.GetString("AdsFree") == "False")
					{
						manager.showunityOrApplovin();
						manager.ShowBanner();
					}
					gameOverAd=false;
				}
				}

				// Split-screen level complete: like the final-level layout, but the star flags set
				// nextlevelreload, and the ads setting picks between loading "AdScene" and running
				// mission().
				if(PlayerPrefs.GetString("DualMode")=="True")
				{
					
					GameObject.Find ("Control").GetComponent<tap> ().enabled = false;
					MouseLock.pause = true;
					AudioListener.volume = 0;
					GameObject.Find("loopingbahn_zug1").GetComponent<Animation>().enabled = false;
					GUI.DrawTexture (new Rect (Screen.width * 0f, Screen.height * 0f, Screen.width * 0.5f, Screen.height), leveltexture);
					GUI.DrawTexture (new Rect (Screen.width * 0.5f, Screen.height * 0f, Screen.width * 0.5f, Screen.height), leveltexture);

					GUI.DrawTexture (new Rect (Screen.width * 0.05f, Screen.height * 0.20f, Screen.width * 0.1f, Screen.height * 0.13f * 109 / 102), balloons);
					GUI.DrawTexture (new Rect (Screen.width * 0.05f, Screen.height * 0.36f, Screen.width * 0.08f, Screen.height * 0.08f * 109 / 102), cup);
					GUI.DrawTexture (new Rect (Screen.width * 0.05f, Screen.height * 0.49f, Screen.width * 0.08f, Screen.height * 0.08f * 109 / 102), medal);
					
					GUI.DrawTexture (new Rect (Screen.width * 0.55f, Screen.height * 0.20f, Screen.width * 0.1f, Screen.height * 0.13f * 109 / 102), balloons);
					GUI.DrawTexture (new Rect (Screen.width * 0.55f, Screen.height * 0.36f, Screen.width * 0.08f, Screen.height * 0.08f * 109 / 102), cup);
					GUI.DrawTexture (new Rect (Screen.width * 0.55f, Screen.height * 0.49f, Screen.width * 0.08f, Screen.height * 0.08f * 109 / 102), medal);
					
					GUI.Label (new Rect (Screen.width * 0.18f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.3f), "" + scorecounter.score, skin.customStyles [26]);
					GUI.Label (new Rect (Screen.width * 0.18f, Screen.height * 0.37f, Screen.width * 0.7f, Screen.height * 0.2f), "" + scorecounter.tappeditems, skin.customStyles [26]);
					
					GUI.Label (new Rect (Screen.width * 0.68f, Screen.height * 0.24f, Screen.width * 0.3f, Screen.height * 0.3f), "" + scorecounter.score, skin.customStyles [26]);
					GUI.Label (new Rect (Screen.width * 0.68f, Screen.height * 0.37f, Screen.width * 0.7f, Screen.height * 0.2f), "" + scorecounter.tappeditems, skin.customStyles [26]);
					
					GUI.DrawTexture (new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), starinactive);
					GUI.DrawTexture (new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), starinactive);
					GUI.DrawTexture (new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), starinactive);
					GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), starinactive);
					GUI.DrawTexture (new Rect (Screen.width * 0.36f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), starinactive);
					GUI.DrawTexture (new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), starinactive);
					GUI.DrawTexture (new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), starinactive);
					GUI.DrawTexture (new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), starinactive);
					GUI.DrawTexture (new Rect (Screen.width * 0.81f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), starinactive);
					GUI.DrawTexture (new Rect (Screen.width * 0.86f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), starinactive);
					
					// Drawn on every call regardless of stars, like the split-screen final-level
					// screen.
					GUI.DrawTexture(new Rect(Screen.width * 0.08f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height * 0.3f *81/345),reloading);
					GUI.DrawTexture(new Rect(Screen.width * 0.58f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height * 0.3f *81/345),reloading);
					
					
					if (tap.star2) 
					{
						GUI.DrawTexture (new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);

					// Any star count from two up sets nextlevelreload; with fewer stars no reload
					// is queued from this screen.
					nextlevelreload = true;
					}
					
					if (tap.star3) 
					{
						GUI.DrawTexture (new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
					nextlevelreload = true;
					}
					
					if (tap.star4) 
					{
						GUI.DrawTexture (new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.81f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
					nextlevelreload = true;
					}
					
					if (tap.star5) 
					{
						GUI.DrawTexture (new Rect (Screen.width * 0.16f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.66f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.21f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.71f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.26f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.76f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.31f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.81f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.36f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
						GUI.DrawTexture (new Rect (Screen.width * 0.86f, Screen.height * 0.49f, Screen.width * 0.05f, Screen.width * 0.05f * 40 / 39), staractive);
					nextlevelreload = true;
					}
					
					if (scoretype) 
					{
					score = Instantiate (scoreprefab, transform.position, transform.rotation) as GameObject;
						scoretype = false;
					} 

					// With ads on, reloadingscene only loads "AdScene" and nothing in this class
					// advances "Mission" on that path. With ads off, mission() advances it and
					// reloads the current scene. IsInvoking prevents duplicate queuing from
					// repeated OnGUI calls.
					if (nextlevelreload) 
					{
						GUI.DrawTexture (new Rect (Screen.width * 0.08f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height * 0.3f * 81 / 345), reloading);
						GUI.DrawTexture (new Rect (Screen.width * 0.58f, Screen.height * 0.78f, Screen.width * 0.3f, Screen.height * 0.3f * 81 / 345), reloading);

						if (PlayerPrefs.GetString ("AdsFree") == "False") 
						{
						if (!IsInvoking ("reloadingscene"))
						{
						Invoke ("reloadingscene", 1);
						}
						} else if (!IsInvoking ("mission"))
						{

							Invoke("mission",1);
						}
					}
				}
			}
		}
	/// <summary>
	/// Advances the saved "Mission" the same way as the single-mode Next button, then queues
	/// nextlevel after half a second of scaled time. Called through Invoke from the split-screen
	/// final-level and level-complete screens.
	/// </summary>
	void mission()

	{


				// Same cascade as the Next button: each check reads the value left by the one
				// before, so consecutive cleared levels are skipped in one call, for example
				// Mission 2 with Level2Clear and Level3Clear "True" ends at 4.
				if (PlayerPrefs.GetString ("Level1Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 1) 
				{
			PlayerPrefs.SetInt ("Mission", 2);
						PlayerPrefs.Save ();
				}
				
				if (PlayerPrefs.GetString ("Level2Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 2) 
				{
			PlayerPrefs.SetInt ("Mission", 3);
						PlayerPrefs.Save ();
				}
				
				if (PlayerPrefs.GetString ("Level3Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 3) 
				{
			PlayerPrefs.SetInt ("Mission", 4);
						PlayerPrefs.Save ();
				}
				
				if (PlayerPrefs.GetString ("Level4Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 4) 
				{
			PlayerPrefs.SetInt ("Mission", 5);
						PlayerPrefs.Save ();
				}
				
				if (PlayerPrefs.GetString ("Level5Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 5) 
				{
			PlayerPrefs.SetInt ("Mission", 6);
						PlayerPrefs.Save ();
				}
				
				if (PlayerPrefs.GetString ("Level6Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 6) 
				{
			PlayerPrefs.SetInt ("Mission", 7);
						PlayerPrefs.Save ();
				}
				
				if (PlayerPrefs.GetString ("Level7Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 7) 
				{
			PlayerPrefs.SetInt ("Mission", 8);
						PlayerPrefs.Save ();
				}
				
				if (PlayerPrefs.GetString ("Level8Clear") == "True" && PlayerPrefs.GetInt ("Mission") == 8) 
				{
			PlayerPrefs.SetInt ("Mission", 9);
						PlayerPrefs.Save ();
				}
		// The half-second delay uses scaled time; since the split-screen branches leave
		// Time.timeScale unchanged, the delay depends on the scale already in force.
		Invoke ("nextlevel", 0.5f);

			}

	/// <summary>
	/// Reloads the current scene by name, then applies the sound preference to this object's
	/// AudioSource and the listener volume; only exact "True" or "False" values act.
	/// </summary>
	void nextlevel()
	{
		Application.LoadLevel(Application.loadedLevelName);
		if(PlayerPrefs.GetString("SoundOn")=="True"){
			GetComponent<AudioSource>().Play();
			AudioListener.volume=1;
		}
		if(PlayerPrefs.GetString("SoundOn")=="False"){
			GetComponent<AudioSource>().Stop();
			AudioListener.volume=0;
		}

	}
	
	
	/// <summary>
	/// Ads path of the split-screen reloads: loads the scene named "AdScene" and nothing else.
	/// </summary>
	void reloadingscene()
	{
		
		Application.LoadLevel ("AdScene");
		
	}

/// <summary>
/// No-ads path of the split-screen game-over reload: reloads the current scene, applies the sound
/// preference and hides the banner if ads are on.
/// </summary>
void reloadingCurrent()
	{ 
		
		Application.LoadLevel (Application.loadedLevelName);
		if(PlayerPrefs.GetString("SoundOn")=="True"){
			GetComponent<AudioSource>().Play();
			AudioListener.volume=1;
		}
		if(PlayerPrefs.GetString("SoundOn")=="False"){
			GetComponent<AudioSource>().Stop();
			AudioListener.volume=0;
		}

		if( PlayerPrefs.GetString("AdsFree") == "False")
		{
			manager.HideBanner();
		}
	}
	/// <summary>
	/// Sets the large Android activity indicator style, then starts the platform activity
	/// indicator.
	/// </summary>
	void Load ()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
		
		
	}
	}
