/*
 * Tracks a score of collected items and a shared health value, both driven by collisions, and
 * draws health bars and score labels with the immediate-mode GUI. OnCollisionEnter is the input
 * side: pickups add a delayed score bonus, health pickups raise MAX_HEALTH up to 1000, and Avoid
 * hits lower it by 20. setactivation hits advance a counter that Update turns into which of three
 * item objects is active. MAX_HEALTH and newBarWidth are public statics, and Update sets
 * SimpleGUI.death once health falls below zero. Start sizes the bars from screen height, and OnGUI
 * draws with those sizes.
 */
using UnityEngine;

public class itemscollision : MonoBehaviour
{
    public int collecteditems;
    public GUISkin skin;
    /// <summary>
    /// Holds the live health value rather than a fixed cap: Start sets it to 1000, collisions move
    /// it, and the bar width scales with it.
    /// </summary>
    public static float MAX_HEALTH;
    private float clockFGMaxWidth;
    public Texture clockBG;
    public Texture clockFG;
    private int btnHealthX;
    private int btnHealthY;
    private int btnHealthWidth;
    private int btnHealthHeight;
    public static float newBarWidth;
    /// <summary>
    /// Counts setactivation hits. Update uses it to choose the visible item and resets it to 0 at
    /// 3.
    /// </summary>
    private int counter;
    public GameObject item1;
    public GameObject item2;
    public GameObject item3;
    public AudioClip candy;
    public AudioClip coin;
    public AudioClip warning;
    public AudioClip gem;
    public AudioClip health;
    public Texture cointext;
    private int btnHealthXsec;
    private int btnHealthYsec;
    private bool flag = true;
    /// <summary>
    /// Lets only one setactivation hit count per five seconds. A hit clears it and PlusCounterTrue
    /// sets it again.
    /// </summary>
    private bool plusCounter = true;

    /// <summary>
    /// Start overwrites this with 102 and sets MAX_HEALTH to 1000 each time the script starts.
    /// </summary>
    public static float currentHealth = 100f;
    public static float INITIAL_HEALTH = 1000f;

    private void Start()
    {
        // Bar sizes and positions are fractions of screen height and are set only in game mode;
        // otherwise they stay 0. Dual mode adds a second bar at 0.93 of the height.
        if (PlayerPrefs.GetString("GameMode") == "True")
        {
            if (PlayerPrefs.GetString("DualMode") == "True")
            {
                btnHealthWidth = (int)(Screen.height * 0.3345f);
                btnHealthHeight = (int)(Screen.height * 0.043f);
                btnHealthX = (int)(Screen.height * 0.05f);
                btnHealthY = (int)(Screen.height * 0.02f);
                btnHealthXsec = (int)(Screen.height * 0.93);
                btnHealthYsec = (int)(Screen.height * 0.02);
            }
            if (PlayerPrefs.GetString("DualMode") == "False")
            {
                btnHealthWidth = (int)(Screen.height * 0.332);
                btnHealthHeight = (int)(Screen.height * 0.043);
                btnHealthX = (int)(Screen.height * 0.02);
                btnHealthY = (int)(Screen.height * 0.02);
            }
        }
        counter = 0;
        currentHealth = 102f;
        MAX_HEALTH = 1000f;
    }

    private void Update()
    {
        print(counter);
        // Phases 1, 2 and 3 each show one item. Phase 0 leaves the items as they are. Phase 3
        // resets counter, so the next hit makes it 1 again and the cycle runs 1, 2, 3.
        int phase = counter % 4;
        if (phase == 1)
        {
            print("set1");
            ShowItem(true, false, false);
        }
        else if (phase == 2)
        {
            print("set2");
            ShowItem(false, true, false);
        }
        else if (phase == 3)
        {
            print("set3");
            ShowItem(false, false, true);
            counter = 0;
        }
        // Nothing in this script clears death once it is set.
        if (MAX_HEALTH < 0f)
        {
            SimpleGUI.death = true;
        }
    }

    private void ShowItem(bool first, bool second, bool third)
    {
        item1.SetActive(first);
        item2.SetActive(second);
        item3.SetActive(third);
    }

    private bool MusicOn()
    {
        return PlayerPrefs.GetString("MusicOn") == "True";
    }

    /// <summary>
    /// The tags are checked independently, and each matching branch destroys the other object at
    /// once.
    /// </summary>
    private void OnCollisionEnter(Collision other)
    {
        string tag = other.gameObject.tag;
        if (tag == "Cotton")
        {
            if (MusicOn())
            {
                // Candy plays at volume scale 15, while the other clips use PlayOneShot's default
                // scale of 1.
                GetComponent<AudioSource>().PlayOneShot(candy, 15f);
            }
            Destroy(other.gameObject, 0f);
            // The 10-point bonus arrives half a second later through scoring, not on this frame.
            Invoke("scoring", 0.5f);
        }
        if (tag == "diamond")
        {
            if (MusicOn())
            {
                GetComponent<AudioSource>().PlayOneShot(gem);
            }
            Destroy(other.gameObject, 0f);
            Invoke("scoring", 0.5f);
        }
        if (tag == "health")
        {
            if (MusicOn())
            {
                GetComponent<AudioSource>().PlayOneShot(health);
            }
            Destroy(other.gameObject, 0f);
            // Adds 35 while the result stays at or under 1000; otherwise health is set to 1000.
            // Example: 900 becomes 935, and 980 becomes 1000.
            if (MAX_HEALTH <= 965f)
            {
                MAX_HEALTH += 35f;
            }
            else
            {
                MAX_HEALTH = 1000f;
            }
        }
        if (tag == "Avoid")
        {
            Destroy(other.gameObject, 0f);
            if (MusicOn())
            {
                GetComponent<AudioSource>().PlayOneShot(warning);
            }
            Handheld.Vibrate();
            // There is no lower bound here. Repeated hits can push health below zero, which Update
            // turns into death.
            MAX_HEALTH -= 20f;
        }
        if (tag == "Coin")
        {
            if (MusicOn())
            {
                GetComponent<AudioSource>().PlayOneShot(coin);
            }
            Destroy(other.gameObject, 0f);
            Invoke("scoring", 0.5f);
        }
        if (tag == "setactivation" && plusCounter)
        {
            counter++;
            plusCounter = false;
            Invoke("PlusCounterTrue", 5f);
        }
    }

    private void PlusCounterTrue()
    {
        plusCounter = true;
    }

    private void scoring()
    {
        collecteditems += 10;
    }

    private void CloseFlag()
    {
        flag = true;
    }

    private void OnGUI()
    {
        // While paused or dead, nothing is drawn and newBarWidth is not recomputed.
        if (SimpleGUI.IsPause || SimpleGUI.death)
        {
            return;
        }

        // currentHealth follows MAX_HEALTH except when health is exactly 1000. In that case it
        // keeps its last value, which is 102 right after Start.
        if (MAX_HEALTH != INITIAL_HEALTH)
        {
            currentHealth = MAX_HEALTH;
        }
        // Scales btnHealthWidth by health out of 1000, then divides by 1.23. Example: a screen
        // height of 1000 gives a dual-mode width of 334, and health 500 gives 0.5 × 334 / 1.23 ≈
        // 135.8 pixels.
        newBarWidth = MAX_HEALTH / 1000f * btnHealthWidth / 1.23f;

        // newBarWidth is updated even outside game mode; only the drawing is skipped.
        if (PlayerPrefs.GetString("GameMode") != "True")
        {
            return;
        }

        // With a screen height of 1000, btnHealthY is 20, so barY is 20 + 36 = 56. btnHealthHeight
        // is 43, so barHeight is 43 − 68.8 = −25.8.
        float barY = btnHealthY + btnHealthY * 1.8f;
        float barHeight = btnHealthHeight - btnHealthHeight * 1.6f;
        float coinWidth = Screen.width * 0.18f;
        // The coin icon is 18% of screen width and keeps a 295:75 width-to-height ratio.
        float coinHeight = Screen.width * 0.18f * 75f / 295f;

        if (PlayerPrefs.GetString("DualMode") == "True")
        {
            // The fill is drawn before its background frame, so the frame is layered over it.
            if (MAX_HEALTH > 0f)
            {
                GUI.DrawTexture(new Rect(Screen.height * 0.089f, barY, newBarWidth, barHeight), clockFG);
            }
            GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
            if (MAX_HEALTH > 0f)
            {
                GUI.DrawTexture(new Rect(Screen.height * 0.969f, barY, newBarWidth, barHeight), clockFG);
            }
            GUI.DrawTexture(new Rect(btnHealthXsec, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
            // Dual mode shows the same collecteditems value twice, at two screen positions.
            GUI.DrawTexture(new Rect(Screen.width * 0.52f, Screen.height * 0.1f, coinWidth, coinHeight), cointext);
            GUI.Label(new Rect(Screen.width * 0.609f, Screen.height * 0.1f, Screen.width * 0.7f, Screen.height * 0.2f), "" + collecteditems, skin.customStyles[0]);
            GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.12f, coinWidth, coinHeight), cointext);
            GUI.Label(new Rect(Screen.width * 0.109f, Screen.height * 0.12f, Screen.width * 0.7f, Screen.height * 0.2f), "" + collecteditems, skin.customStyles[0]);
        }
        if (PlayerPrefs.GetString("DualMode") == "False")
        {
            if (MAX_HEALTH > 0f)
            {
                GUI.DrawTexture(new Rect(Screen.height * 0.059f, barY, newBarWidth, barHeight), clockFG);
            }
            GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
            GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.1f, coinWidth, coinHeight), cointext);
            GUI.Label(new Rect(Screen.width * 0.109f, Screen.height * 0.12f, Screen.width * 0.7f, Screen.height * 0.2f), "" + collecteditems, skin.customStyles[0]);
        }
    }
}
