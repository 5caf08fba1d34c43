/*
 * Turns mouse hover, a centre-screen gaze ray or touches into balloon hits, counts them, and
 * grades the run when this object collides with an object named "Level Completion trigger". Update
 * casts a ray up to 50 units each frame and acts on the hit object's tag. Most colors play a pop,
 * spawn a colored effect, destroy the balloon, raise count at once and queue scoring, which adds
 * 100 to tappeditem half a second later. Black balloons, alone or inside a cluster, show the
 * effect object, vibrate and queue gameover. OnCollisionEnter compares count with per-mission
 * thresholds to pick a star flag and a SimpleGUI end state, and OnGUI draws hits, score and
 * target, once per screen half in dual mode.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour: Unity calls Start once, Update every frame, OnCollisionEnter on physics
/// contacts and OnGUI on each GUI event. scoring, gameover and hidetext are reached only by name
/// through Invoke, so renaming any of them stops those calls without a compile error.
/// </summary>
public class tap:MonoBehaviour {
    Rect SingleTouch;
    public int tapcount;
    Touch touch;
    float touchDuration=0.0f;
    public bool single1, double1;
    /// <summary>
    /// Shared by all three input paths in Update; each path overwrites ray before it casts, and a
    /// successful Raycast overwrites hit, which the tag checks then read.
    /// </summary>
    Ray ray = new Ray();
    RaycastHit hit = new RaycastHit();
    /// <summary>
    /// Score shown on the HUD; each scoring call adds 100, so it trails count by the 0.5 second
    /// Invoke delay and equals count times 100 once the queued calls have run.
    /// </summary>
    public static int tappeditem;
    public GUISkin skin;
    /// <summary>
    /// Number of balloons hit this run, raised on the frame of each hit and compared with the
    /// mission thresholds in OnCollisionEnter; being static, it keeps its value across scene loads
    /// until Start zeroes it.
    /// </summary>
    public static int count;
    GameObject blueeffect;
    /// <summary>
    /// Each effect prefab is spawned at the exact hit point with this object's rotation; the
    /// matching private field only holds the newest clone.
    /// </summary>
    public GameObject prefebblue;
    GameObject greeneffect;
    public GameObject prefebgreen;
    GameObject whiteeffect;
    public GameObject prefebwhite;
    GameObject yelloweffect;
    public GameObject prefebyellow;
    GameObject redeffect;
    public GameObject prefebred;
    GameObject blackeffect;
    public GameObject prefebblack;
    GameObject cluster;
    /// <summary>
    /// Before each cluster burst is spawned, this prefab's prefabScript flags GOCubesPresentOrNot
    /// are set per color found, and they are cleared right after; index 0 is blue, 1 green, 2 red,
    /// 3 white and 4 yellow.
    /// </summary>
    public GameObject prefabcluster;
    /// <summary>
    /// All three pop clips are played through PlayOneShot with a volume scale of 15, and only while
    /// the PlayerPrefs string SoundOn is "True".
    /// </summary>
    public AudioClip ballonpop1;
    public AudioClip ballonpop2;
    public AudioClip ballonpop3;
    /// <summary>
    /// Scene object hidden in Start and switched on by any black hit; nothing else in this class
    /// switches it off.
    /// </summary>
    public GameObject effect;


    /// <summary>
    /// Result flags read after grading: star1 marks failure, either from gameover or from too few
    /// hits at the trigger, and star2 to star5 mark the four bands above a mission's clear
    /// threshold.
    /// </summary>
    public static bool star1 = false;
    public static bool star2 = false;
    public static bool star3 = false;
    public static bool star4 = false;
    public static bool star5 = false;
    public Texture crossaim;
    public Texture blasttexture;
    public Texture score;
    public bool rectone = true;

    /// <summary>
    /// Camera whose view centre aims the dual-mode ray; it is assigned only in Start.
    /// </summary>
    Camera camera;
    /// <summary>
    /// Gate that lets OnCollisionEnter grade a run once; each mission block clears it after grading
    /// and Start sets it back to true.
    /// </summary>
    public static bool starter = true;

    /// <summary>
    /// How many times the red-balloon hint has been raised this run; the checks in Update stop
    /// raising it at 4.
    /// </summary>
    public int textcounter;
    /// <summary>
    /// Raised by a red hit to show the double-tap hint in OnGUI; hidetext clears it about one
    /// second later.
    /// </summary>
    public static bool showtext;


    /// <summary>
    /// Resets every per-run value, the static ones included, because static fields such as count,
    /// tappeditem, starter and the star flags keep their values when the scene is loaded again.
    /// </summary>
    void Start() {

        tappeditem = 0;
        textcounter = 0;
        showtext = false;
        // Scales the HUD font with the screen width, e.g. a 1920 pixel wide screen gives 1920 ×
        // 0.025 = 48, cast to int.
        skin.customStyles[0].fontSize = (int)(Screen.width * 0.025F);


        starter = true;
        // The black-hit effect starts hidden, so it only appears after a black balloon is hit.
        effect.SetActive(false);
        single1 = false;
        double1 = false;
        star1 = false;
        star2 = false;
        star3 = false;
        star4 = false;
        star5 = false;
        count = 0;
        tapcount = 0;
        rectone = true;

        SingleTouch = new Rect(
 Screen.width * 0.01f,
 Screen.height * 0.2f,
 Screen.width,
 Screen.height * 0.6f
 );


        // The RCamera lookup happens once, here, so the dual-mode ray in Update relies on DualMode
        // already being "True" when the scene starts; GameObject.Find must find an object of that
        // name carrying a Camera.
        if (PlayerPrefs.GetString("DualMode") == "True") {
            camera = GameObject.Find("RCamera").GetComponent<Camera>();
        }

    }

    /// <summary>
    /// Three input paths share the same tag handling: mouse hover in the editor outside dual mode,
    /// the RCamera's view centre in dual mode, and the first touch outside dual mode. DualMode is a
    /// PlayerPrefs string compared only with "True" and "False", so any other stored value turns
    /// off every path. In the editor with DualMode "False", the mouse path and the touch path can
    /// both run in the same frame.
    /// </summary>
    void Update() {


        if (PlayerPrefs.GetString("DualMode") == "False") {



            // Only the editor builds a ray from the mouse, and no button is read, so a balloon is
            // handled on the first frame it is under the cursor.
            if (Application.platform == RuntimePlatform.WindowsEditor) {

                ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                Debug.DrawRay(transform.position, Vector3.right * 20, Color.green);

            }


            // Repeating the platform check keeps this block from casting a ray left in the field
            // by the touch path on other platforms. The cast is limited to 50 units.
            if (Application.platform == RuntimePlatform.WindowsEditor && Physics.Raycast(ray, out hit, 50)) {


                // Each tag has its own if; an object carries one tag, so at most one color branch
                // acts per hit. Destroy only takes effect after the frame, so hit stays readable
                // through the later checks.
                if (hit.transform.gameObject.tag == "blue") {
                    if (PlayerPrefs.GetString("SoundOn") == "True") {
                        GetComponent<AudioSource>().PlayOneShot(ballonpop3, 15.0f);
                    }
                    blueeffect = Instantiate(prefebblue, hit.point, transform.rotation) as GameObject;
                    // The blue effect clone is removed 1.2 seconds after it is spawned.
                    Destroy(blueeffect, 1.2F);
                    count++;
                    Destroy(hit.collider.gameObject);
                    // scoring runs 0.5 seconds from now and adds 100; count has already risen, so
                    // the hit counter leads the score display by that delay.
                    Invoke("scoring", 0.5f);

                }
                if (hit.transform.gameObject.tag == "white") {
                    if (PlayerPrefs.GetString("SoundOn") == "True") {
                        GetComponent<AudioSource>().PlayOneShot(ballonpop2, 15.0f);
                    }
                    whiteeffect = Instantiate(prefebwhite, hit.point, transform.rotation) as GameObject;
                    count++;
                    Destroy(hit.collider.gameObject);
                    Invoke("scoring", 0.5f);

                }
                if (hit.transform.gameObject.tag == "yellow") {
                    if (PlayerPrefs.GetString("SoundOn") == "True") {
                        GetComponent<AudioSource>().PlayOneShot(ballonpop3, 15.0f);
                    }
                    yelloweffect = Instantiate(prefebyellow, hit.point, transform.rotation) as GameObject;
                    count++;
                    Destroy(hit.collider.gameObject);
                    Invoke("scoring", 0.5f);
                }
                if (hit.transform.gameObject.tag == "green") {
                    // A green balloon whose parent is tagged cluster pops the whole group.
                    // parent.tag is read without a null check, so every object tagged green needs
                    // a parent transform.
                    if (hit.collider.transform.parent.tag == "cluster") {
                        if (PlayerPrefs.GetString("SoundOn") == "True") {
                            GetComponent<AudioSource>().PlayOneShot(ballonpop3, 15.0f);
                        }
                        // GetComponentsInChildren returns the parent itself as well as every
                        // active descendant; the parent's cluster tag matches none of the branches
                        // below, so only the balloons are counted. For a cluster holding a blue, a
                        // red and the hit green balloon, count rises by 3 and three scoring calls
                        // are queued, 300 points.
                        Transform[] childobjects = hit.collider.transform.parent.gameObject.GetComponentsInChildren<Transform>();
                        foreach (Transform item in childobjects) {
                            if (item.gameObject.tag == "blue") {
                                // The flag is written on the prefab's own prefabScript before the
                                // burst is spawned, marking that a blue balloon was in the group.
                                prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[0] = true;
                                // Each matching child queues its own scoring call, so the points
                                // always follow the number of counted balloons.
                                Invoke("scoring", 0.5f);
                                count++;
                            }
                            if (item.gameObject.tag == "green") {
                                prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[1] = true;
                                Invoke("scoring", 0.5f);
                                count++;
                            }

                            if (item.gameObject.tag == "red") {
                                prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[2] = true;
                                Invoke("scoring", 0.5f);
                                count++;
                            }

                            if (item.gameObject.tag == "white") {
                                prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[3] = true;
                                Invoke("scoring", 0.5f);
                                count++;
                            }
                            if (item.gameObject.tag == "yellow") {
                                prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[4] = true;
                                Invoke("scoring", 0.5f);
                                count++;
                            }
                            // A black balloon in the group still ends the run even though a green
                            // one was hit; the other children in the loop are counted as well. It
                            // destroys the hit green balloon, and the rest go with the parent
                            // below.
                            if (item.gameObject.tag == "black") {

                                effect.SetActive(true);
                                Handheld.Vibrate();
                                Destroy(hit.collider.gameObject);
                                // gameover is queued once per black child, so a group with two
                                // black balloons queues it twice; both calls set the same flags.
                                Invoke("gameover", 0.4f);

                            }


                        }
                        // The burst is spawned after every child has set its flag, then all flags
                        // are reset at once so the next cluster starts from all false.
                        cluster = Instantiate(prefabcluster, hit.point, transform.rotation) as GameObject;
                        for (int i = 0; i < prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot.Length; i++) {
                            prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[i] = false;

                        }

                        Destroy(cluster, 1.2f);
                        // Destroying the parent removes the whole group. In this editor path the
                        // group itself adds no hit; the dual and touch paths add one more count
                        // and scoring call for it.
                        Destroy(hit.collider.transform.parent.gameObject);

                    }
                    else {
                        // A lone green balloon pops like the other colors, with ballonpop1.
                        if (PlayerPrefs.GetString("SoundOn") == "True") {
                            GetComponent<AudioSource>().PlayOneShot(ballonpop1, 15.0f);
                        }
                        greeneffect = Instantiate(prefebgreen, hit.point, transform.rotation) as GameObject;
                        count++;
                        Destroy(hit.collider.gameObject);
                        Invoke("scoring", 0.5f);
                    }

                }

                // A black balloon is a loss: the effect object is shown, the device vibrates, and
                // gameover raises star1 and SimpleGUI.death 0.4 seconds later.
                if (hit.transform.gameObject.tag == "black") {
                    if (PlayerPrefs.GetString("SoundOn") == "True") {
                        GetComponent<AudioSource>().PlayOneShot(ballonpop1, 15.0f);
                    }
                    effect.SetActive(true);
                    Handheld.Vibrate();
                    Destroy(hit.collider.gameObject);
                    Invoke("gameover", 0.4f);
                }
                if (hit.transform.gameObject.tag == "red") {
                    // In the editor path a red balloon both raises the hint, for the first four
                    // red hits, and pops on the same frame.
                    if (textcounter < 4) {
                        showtext = true;
                        textcounter++;
                    }
                    if (PlayerPrefs.GetString("SoundOn") == "True") {
                        GetComponent<AudioSource>().PlayOneShot(ballonpop3, 15.0f);
                    }
                    redeffect = Instantiate(prefebred, hit.point, transform.rotation) as GameObject;
                    count++;
                    Destroy(hit.collider.gameObject);
                    Invoke("scoring", 0.5f);
                }
            }
        }

        // The dual and touch paths run only on Android and in the editor.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor) {




            if (PlayerPrefs.GetString("DualMode") == "True") {

                // The ray goes through the viewport centre (0.5, 0.5) of the RCamera, so whatever
                // sits under the centre crosshair is hit on every frame, with no tap needed.
                ray = camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
                Debug.DrawRay(transform.position, Vector3.right * 20, Color.green);

                // hit is refreshed only when this cast lands, and the branches below read it only
                // inside this block.
                if (Physics.Raycast(ray, out hit, 50)) {


                    // The dual path repeats the editor handling color for color; it differs only
                    // for red and for the extra hit a cluster adds.
                    if (hit.transform.gameObject.tag == "blue") {
                        if (PlayerPrefs.GetString("SoundOn") == "True") {
                            GetComponent<AudioSource>().PlayOneShot(ballonpop3, 15.0f);
                        }
                        blueeffect = Instantiate(prefebblue, hit.point, transform.rotation) as GameObject;
                        Destroy(blueeffect, 1.2F);
                        count++;
                        Destroy(hit.collider.gameObject);
                        Invoke("scoring", 0.5f);

                    }
                    if (hit.transform.gameObject.tag == "white") {
                        if (PlayerPrefs.GetString("SoundOn") == "True") {
                            GetComponent<AudioSource>().PlayOneShot(ballonpop2, 15.0f);
                        }
                        whiteeffect = Instantiate(prefebwhite, hit.point, transform.rotation) as GameObject;
                        count++;
                        Destroy(hit.collider.gameObject);
                        Invoke("scoring", 0.5f);

                    }
                    if (hit.transform.gameObject.tag == "yellow") {
                        if (PlayerPrefs.GetString("SoundOn") == "True") {
                            GetComponent<AudioSource>().PlayOneShot(ballonpop3, 15.0f);
                        }
                        yelloweffect = Instantiate(prefebyellow, hit.point, transform.rotation) as GameObject;
                        count++;
                        Destroy(hit.collider.gameObject);
                        Invoke("scoring", 0.5f);
                    }
                    if (hit.transform.gameObject.tag == "green") {
                        if (hit.collider.transform.parent.tag == "cluster") {
                            if (PlayerPrefs.GetString("SoundOn") == "True") {
                                GetComponent<AudioSource>().PlayOneShot(ballonpop3, 15.0f);
                            }
                            Transform[] childobjects = hit.collider.transform.parent.gameObject.GetComponentsInChildren<Transform>();
                            foreach (Transform item in childobjects) {
                                if (item.gameObject.tag == "blue") {
                                    prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[0] = true;
                                    Invoke("scoring", 0.5f);
                                    count++;
                                }
                                if (item.gameObject.tag == "green") {
                                    prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[1] = true;
                                    Invoke("scoring", 0.5f);
                                    count++;
                                }

                                if (item.gameObject.tag == "red") {
                                    prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[2] = true;
                                    Invoke("scoring", 0.5f);
                                    count++;
                                }

                                if (item.gameObject.tag == "white") {
                                    prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[3] = true;
                                    Invoke("scoring", 0.5f);
                                    count++;
                                }
                                if (item.gameObject.tag == "yellow") {
                                    prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[4] = true;
                                    Invoke("scoring", 0.5f);
                                    count++;
                                }
                                if (item.gameObject.tag == "black") {

                                    effect.SetActive(true);
                                    Handheld.Vibrate();
                                    Destroy(hit.collider.gameObject);
                                    Invoke("gameover", 0.4f);

                                }


                            }
                            cluster = Instantiate(prefabcluster, hit.point, transform.rotation) as GameObject;
                            for (int i = 0; i < prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot.Length; i++) {
                                prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[i] = false;

                            }

                            Destroy(cluster, 1.2f);
                            // Unlike the editor path, the group here also counts itself: one more
                            // count and one more scoring call. With a blue and the hit green child
                            // that gives count +3 and 300 points.
                            count++;
                            Destroy(hit.collider.transform.parent.gameObject);
                            Invoke("scoring", 0.5f);
                        }
                        else {
                            if (PlayerPrefs.GetString("SoundOn") == "True") {
                                GetComponent<AudioSource>().PlayOneShot(ballonpop1, 15.0f);
                            }
                            greeneffect = Instantiate(prefebgreen, hit.point, transform.rotation) as GameObject;
                            count++;
                            Destroy(hit.collider.gameObject);
                            Invoke("scoring", 0.5f);
                        }

                    }

                    if (hit.transform.gameObject.tag == "black") {
                        if (PlayerPrefs.GetString("SoundOn") == "True") {
                            GetComponent<AudioSource>().PlayOneShot(ballonpop1, 15.0f);
                        }
                        effect.SetActive(true);
                        Handheld.Vibrate();
                        Destroy(hit.collider.gameObject);
                        Invoke("gameover", 0.4f);
                    }
                    // In dual mode red pops on gaze like every other color, and no hint is raised.
                    if (hit.transform.gameObject.tag == "red") {
                        if (PlayerPrefs.GetString("SoundOn") == "True") {
                            GetComponent<AudioSource>().PlayOneShot(ballonpop3, 15.0f);
                        }
                        redeffect = Instantiate(prefebred, hit.point, transform.rotation) as GameObject;
                        count++;
                        Destroy(hit.collider.gameObject);
                        Invoke("scoring", 0.5f);
                    }
                }
            }



            // touchCount > 0 holds for every frame a finger rests or moves, so a held finger keeps
            // hitting whatever is under it.
            if (PlayerPrefs.GetString("DualMode") == "False" && Input.touchCount > 0) {

                // In single-screen touch mode only the first touch is used, while a finger is on
                // the screen. Its screen position is turned into a ray from the main camera.
                ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                if (Physics.Raycast(ray, out hit, 50)) {
                    Debug.DrawRay(transform.position, Vector3.right * 20, Color.green);
                    // A single tap pops every color except red, which only raises the hint; a
                    // double tap is the only way red pops on touch, and it ignores every other
                    // color. Higher tap counts do nothing.
                    if (Input.GetTouch(0).tapCount == 1) {

                        // Single taps use the same pop steps as the editor and dual paths.
                        if (hit.transform.gameObject.tag == "blue") {
                            if (PlayerPrefs.GetString("SoundOn") == "True") {
                                GetComponent<AudioSource>().PlayOneShot(ballonpop3, 15.0f);
                            }
                            blueeffect = Instantiate(prefebblue, hit.point, transform.rotation) as GameObject;
                            Destroy(blueeffect, 1.2F);
                            count++;
                            Destroy(hit.collider.gameObject);
                            Invoke("scoring", 0.5f);

                        }
                        if (hit.transform.gameObject.tag == "white") {
                            if (PlayerPrefs.GetString("SoundOn") == "True") {
                                GetComponent<AudioSource>().PlayOneShot(ballonpop2, 15.0f);
                            }
                            whiteeffect = Instantiate(prefebwhite, hit.point, transform.rotation) as GameObject;
                            count++;
                            Destroy(hit.collider.gameObject);
                            Invoke("scoring", 0.5f);

                        }
                        if (hit.transform.gameObject.tag == "yellow") {
                            if (PlayerPrefs.GetString("SoundOn") == "True") {
                                GetComponent<AudioSource>().PlayOneShot(ballonpop3, 15.0f);
                            }
                            yelloweffect = Instantiate(prefebyellow, hit.point, transform.rotation) as GameObject;
                            count++;
                            Destroy(hit.collider.gameObject);
                            Invoke("scoring", 0.5f);
                        }
                        if (hit.transform.gameObject.tag == "green") {
                            if (hit.collider.transform.parent.tag == "cluster") {
                                if (PlayerPrefs.GetString("SoundOn") == "True") {
                                    GetComponent<AudioSource>().PlayOneShot(ballonpop3, 15.0f);
                                }
                                Transform[] childobjects = hit.collider.transform.parent.gameObject.GetComponentsInChildren<Transform>();
                                foreach (Transform item in childobjects) {
                                    if (item.gameObject.tag == "blue") {
                                        prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[0] = true;
                                        Invoke("scoring", 0.5f);
                                        count++;
                                    }
                                    if (item.gameObject.tag == "green") {
                                        prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[1] = true;
                                        Invoke("scoring", 0.5f);
                                        count++;
                                    }

                                    if (item.gameObject.tag == "red") {
                                        prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[2] = true;
                                        Invoke("scoring", 0.5f);
                                        count++;
                                    }

                                    if (item.gameObject.tag == "white") {
                                        prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[3] = true;
                                        Invoke("scoring", 0.5f);
                                        count++;
                                    }
                                    if (item.gameObject.tag == "yellow") {
                                        prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[4] = true;
                                        Invoke("scoring", 0.5f);
                                        count++;
                                    }
                                    if (item.gameObject.tag == "black") {

                                        effect.SetActive(true);
                                        Handheld.Vibrate();
                                        Destroy(hit.collider.gameObject);
                                        Invoke("gameover", 0.4f);

                                    }


                                }
                                cluster = Instantiate(prefabcluster, hit.point, transform.rotation) as GameObject;
                                for (int i = 0; i < prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot.Length; i++) {
                                    prefabcluster.GetComponent<prefabScript>().GOCubesPresentOrNot[i] = false;

                                }

                                Destroy(cluster, 1.2f);
                                // As in the dual path, the group adds one hit and one scoring call
                                // on top of its children.
                                count++;
                                Destroy(hit.collider.transform.parent.gameObject);
                                Invoke("scoring", 0.5f);
                            }
                            else {
                                if (PlayerPrefs.GetString("SoundOn") == "True") {
                                    GetComponent<AudioSource>().PlayOneShot(ballonpop1, 15.0f);
                                }
                                greeneffect = Instantiate(prefebgreen, hit.point, transform.rotation) as GameObject;
                                count++;
                                Destroy(hit.collider.gameObject);
                                Invoke("scoring", 0.5f);
                            }

                        }

                        if (hit.transform.gameObject.tag == "black") {
                            if (PlayerPrefs.GetString("SoundOn") == "True") {
                                GetComponent<AudioSource>().PlayOneShot(ballonpop1, 15.0f);
                            }
                            effect.SetActive(true);
                            Handheld.Vibrate();
                            Destroy(hit.collider.gameObject);
                            Invoke("gameover", 0.4f);
                        }
                        if (hit.transform.gameObject.tag == "red") {
                            // A first tap on red only raises the hint, and only for the first four
                            // such taps this run.
                            if (textcounter < 4) {
                                showtext = true;
                                textcounter++;
                            }
                        }
                    }
                    else if (Input.GetTouch(0).tapCount == 2) {
                        // A double tap pops red with ballonpop1, while the editor and dual paths
                        // use ballonpop3 for red.
                        if (hit.transform.gameObject.tag == "red") {
                            if (PlayerPrefs.GetString("SoundOn") == "True") {
                                GetComponent<AudioSource>().PlayOneShot(ballonpop1, 15.0f);
                            }
                            redeffect = Instantiate(prefebred, hit.point, transform.rotation) as GameObject;
                            count++;
                            Destroy(hit.collider.gameObject);
                            Invoke("scoring", 0.5f);
                        }
                    }




                }
            }
        }
    }
    /// <summary>
    /// Grades the run when this object's collider touches an object named exactly "Level Completion
    /// trigger"; other collisions are ignored. Each mission block runs only while starter is true
    /// and clears it, so the first contact grades once and later contacts change nothing until
    /// Start runs again. A Mission value outside 1 to 9 matches no block, so the run is not graded
    /// and starter stays true.
    /// </summary>
    void OnCollisionEnter(Collision other) {

        if (other.gameObject.name == "Level Completion trigger") {


            // GameObject.Find must find this name and the object must carry an Animation, or this
            // line throws and no grading below runs.
            GameObject.Find("loopingbahn_zug1").GetComponent<Animation>().enabled = false;
            if (PlayerPrefs.GetInt("Mission") == 1 && starter == true) { //LEVEL 1
                // Mission 1 clears from 24 hits. Bands: 24 to 28 gives star2, 29 to 31 gives
                // star3, 32 to 35 gives star4, and 36 or more gives star5. For example, 30 hits
                // saves Level1Clear and sets star3.
                if (count >= 24) {
                    // The clear is written to PlayerPrefs and saved to disk at once, before the
                    // star band is chosen.
                    PlayerPrefs.SetString("Level1Clear", "True");
                    PlayerPrefs.Save();


                    if (count >= 24 && count < 29) {
                        SimpleGUI.levelcomplete = true;
                        star2 = true;
                    }
                    else if (count >= 29 && count < 32) {
                        SimpleGUI.levelcomplete = true;
                        star3 = true;
                    }
                    else if (count >= 32 && count < 36) {
                        SimpleGUI.levelcomplete = true;
                        star4 = true;
                    }
                    else if (count >= 36) {
                        SimpleGUI.levelcomplete = true;
                        star5 = true;
                    }


                }
                else if (count >= 0 && count < 24) {
                    // Below the threshold the run fails: star1 and SimpleGUI.death are set, the
                    // same state gameover produces. A negative count would match neither branch.
                    SimpleGUI.death = true;
                    star1 = true;
                }

                // Cleared after grading so another contact with the trigger this run cannot grade
                // again.
                starter = false;
            }



            if (PlayerPrefs.GetInt("Mission") == 2 && starter == true) { //LEVEL 2
                // Mission 2 clears from 39 hits. Bands: 39 to 44 gives star2, 45 to 52 gives
                // star3, 53 to 57 gives star4, and 58 or more gives star5.
                if (count >= 39) {
                    PlayerPrefs.SetString("Level2Clear", "True");
                    PlayerPrefs.Save();


                    // For example, 50 hits fall in 45 to 52 and set star3.
                    if (count >= 39 && count < 45) {
                        star2 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 45 && count < 53) {
                        star3 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 53 && count < 58) {
                        star4 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 58) {
                        star5 = true;
                        SimpleGUI.levelcomplete = true;
                    }

                }
                else if (count >= 0 && count < 39) {
                    star1 = true;
                    SimpleGUI.death = true;
                }

                starter = false;
            }


            if (PlayerPrefs.GetInt("Mission") == 3 && starter == true) { //LEVEL 3
                // Mission 3 clears from 53 hits. Bands: 53 to 61, 62 to 70,
                // 71 to 79 and 80 or more give star2 to star5.
                if (count >= 53) {
                    PlayerPrefs.SetString("Level3Clear", "True");
                    PlayerPrefs.Save();


                    // For example, 53 hits, exactly the threshold, already give star2.
                    if (count >= 53 && count < 62) {
                        star2 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 62 && count < 71) {
                        star3 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 71 && count < 80) {
                        star4 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 80) {
                        star5 = true;
                        SimpleGUI.levelcomplete = true;
                    }

                }
                else if (count >= 0 && count < 53) {
                    star1 = true;
                    SimpleGUI.death = true;
                }

                starter = false;
            }


            if (PlayerPrefs.GetInt("Mission") == 4 && starter == true) { //LEVEL 4
                // Mission 4 clears from 65 hits. Bands: 65 to 69, 70 to 74 and 75 to 79
                // give star2 to star4. 80 or more gives star5.
                if (count >= 65) {
                    PlayerPrefs.SetString("Level4Clear", "True");
                    PlayerPrefs.Save();


                    // For example, 80 hits pass every upper bound and set star5.
                    if (count >= 65 && count < 70) {
                        star2 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 70 && count < 75) {
                        star3 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 75 && count < 80) {
                        star4 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 80) {
                        star5 = true;
                        SimpleGUI.levelcomplete = true;
                    }

                }
                else if (count >= 0 && count < 65) {
                    star1 = true;
                    SimpleGUI.death = true;
                }

                starter = false;
            }



            if (PlayerPrefs.GetInt("Mission") == 5 && starter == true) { //LEVEL 5
                // Mission 5 clears from 66 hits. Bands: 66 to 76, 77 to 87,
                // 88 to 98 and 99 or more give star2 to star5.
                if (count >= 66) {
                    PlayerPrefs.SetString("Level5Clear", "True");
                    PlayerPrefs.Save();


                    // For example, 66 hits, the bare threshold, give star2, and 90 hits fall in 88
                    // to 98 and give star4.
                    if (count >= 66 && count < 77) {
                        star2 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 77 && count < 88) {
                        star3 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 88 && count < 99) {
                        star4 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 99) {
                        star5 = true;
                        SimpleGUI.levelcomplete = true;
                    }

                }
                else if (count >= 0 && count < 66) {
                    star1 = true;
                    SimpleGUI.death = true;
                }

                starter = false;
            }




            if (PlayerPrefs.GetInt("Mission") == 6 && starter == true) { //LEVEL 6
                // Mission 6 clears from 70 hits. Bands: 70 to 76, 77 to 81, 82 to 87 and 88
                // or more give star2 to star5.
                if (count >= 70) {
                    PlayerPrefs.SetString("Level6Clear", "True");
                    PlayerPrefs.Save();


                    // For example, 75 hits fall in 70 to 76 and set star2.
                    if (count >= 70 && count < 77) {
                        star2 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 77 && count < 82) {
                        star3 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 82 && count < 88) {
                        star4 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 88) {
                        star5 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                }
                else if (count >= 0 && count < 70) {
                    star1 = true;
                    SimpleGUI.death = true;

                }

                starter = false;
            }



            if (PlayerPrefs.GetInt("Mission") == 7 && starter == true) { //LEVEL 7
                // Mission 7 clears from 77 hits. Bands: 77 to 81, 82 to 85, 86 to 89 and 90
                // or more give star2 to star5.
                if (count >= 77) {
                    PlayerPrefs.SetString("Level7Clear", "True");
                    PlayerPrefs.Save();


                    // For example, 84 hits pass 82 but not 86, so star3 is set.
                    if (count >= 77 && count < 82) {
                        star2 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 82 && count < 86) {
                        star3 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 86 && count < 90) {
                        star4 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 90) {
                        star5 = true;
                        SimpleGUI.levelcomplete = true;
                    }

                }
                else if (count >= 0 && count < 77) {
                    star1 = true;
                    SimpleGUI.death = true;

                }

                starter = false;
            }



            if (PlayerPrefs.GetInt("Mission") == 8 && starter == true) { //LEVEL 8
                // Mission 8 clears from 82 hits. Bands: 82 to 87, 88 to 91, 92 to 96 and 97
                // or more give star2 to star5.
                if (count >= 82) {
                    PlayerPrefs.SetString("Level8Clear", "True");
                    PlayerPrefs.Save();


                    // For example, 100 hits reach the last band, 97 or more, and set star5.
                    if (count >= 82 && count < 88) {
                        star2 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 88 && count < 92) {
                        star3 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 92 && count < 97) {
                        star4 = true;
                        SimpleGUI.levelcomplete = true;
                    }
                    else if (count >= 97) {
                        star5 = true;
                        SimpleGUI.levelcomplete = true;
                    }

                }
                else if (count >= 0 && count < 82) {
                    star1 = true;
                    SimpleGUI.death = true;

                }
                starter = false;
            }



            // Mission 9 clears from 88 hits. Bands: 88 to 91, 92 to 96, 97 to 100 and 101 or more
            // give star2 to star5, e.g. 99 hits set star4. It reports SimpleGUI.finallevelclear in
            // place of levelcomplete.
            if (PlayerPrefs.GetInt("Mission") == 9 && starter == true) { //LEVEL 9
                if (count >= 88) {
                    PlayerPrefs.SetString("Level9Clear", "True");
                    PlayerPrefs.Save();


                    if (count >= 88 && count < 92) {
                        star2 = true;
                        SimpleGUI.finallevelclear = true;
                    }
                    else if (count >= 92 && count < 97) {
                        star3 = true;
                        SimpleGUI.finallevelclear = true;
                    }
                    else if (count >= 97 && count < 101) {
                        star4 = true;
                        SimpleGUI.finallevelclear = true;
                    }
                    else if (count >= 101) {
                        star5 = true;
                        SimpleGUI.finallevelclear = true;
                    }

                }
                else if (count >= 0 && count < 88) {
                    star1 = true;
                    SimpleGUI.death = true;

                }
                starter = false;
            }



        }



    }
    /// <summary>
    /// Queued 0.4 seconds after a black hit; it fails the run the same way as missing a threshold
    /// but writes nothing to PlayerPrefs.
    /// </summary>
    void gameover() {
        star1 = true;
        SimpleGUI.death = true;
    }
    /// <summary>
    /// Queued once per counted balloon, so popping n balloons adds n × 100 within half a second,
    /// e.g. a three-balloon cluster adds 300.
    /// </summary>
    void scoring() {
        tappeditem = tappeditem + 100;
    }
    /// <summary>
    /// The HUD is drawn only while play is running, so it is hidden when paused, after death, or
    /// after level completion, the final level's included.
    /// </summary>
    void OnGUI() {
        // Any one of these four SimpleGUI flags hides all HUD drawing below; the hint text at the
        // end is outside this check.
        if (SimpleGUI.IsPause == false && SimpleGUI.death == false && SimpleGUI.levelcomplete == false && SimpleGUI.finallevelclear == false) {

            if (PlayerPrefs.GetString("DualMode") == "False") {
                // The panel textures keep a 286 by 70 aspect ratio: on a 1920 pixel wide screen
                // they are 345.6 wide and about 84.6 tall, placed 3% from the left and 2% or 14%
                // from the top.
                GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.02f, Screen.width * 0.18f, Screen.width * 0.18f * 70 / 286), blasttexture);
                GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.14f, Screen.width * 0.18f, Screen.width * 0.18f * 70 / 286), score);
                // The target after the slash is a fixed string per mission; for mission 1, 24 hits
                // make 2400, matching its /2400. The score label sits at 7.1% of the width, left
                // of the target at 12.65%.
                if (PlayerPrefs.GetInt("Mission") == 1) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/2400 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 2) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/3900 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 3) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/5340 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 4) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/6500 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 5) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/6600 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 6) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/7150 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 7) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/7700 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 8) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/8250 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 9) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/8800 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                // The hit count goes on the upper panel and the score on the lower one.
                GUI.Label(new Rect(Screen.width * 0.09f, Screen.height * 0.022f, Screen.width * 0.7f, Screen.height * 0.2f), "" + count, skin.customStyles[0]);
            }


            // Dual mode draws the same HUD twice, once per half of a side-by-side screen: every x
            // position is the single-screen value plus half the width, e.g. 0.03 becomes 0.53 and
            // 0.1265 becomes 0.6265.
            if (PlayerPrefs.GetString("DualMode") == "True") {

                //left eye
                GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.02f, Screen.width * 0.18f, Screen.width * 0.18f * 70 / 286), blasttexture);
                GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.14f, Screen.width * 0.18f, Screen.width * 0.18f * 70 / 286), score);


                GUI.DrawTexture(new Rect(Screen.width * 0.53f, Screen.height * 0.02f, Screen.width * 0.18f, Screen.width * 0.18f * 70 / 286), blasttexture);
                GUI.DrawTexture(new Rect(Screen.width * 0.53f, Screen.height * 0.14f, Screen.width * 0.18f, Screen.width * 0.18f * 70 / 286), score);



                if (PlayerPrefs.GetInt("Mission") == 1) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/2400 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.6265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/2400 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.571f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);


                }
                if (PlayerPrefs.GetInt("Mission") == 2) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/3900 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.6265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/3900 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.571f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 3) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/5340 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.6265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/5340 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.571f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 4) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/6500 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.6265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/6500 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.571f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 5) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/6600 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.6265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/6600 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.571f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 6) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/7150 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.6265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/7150 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.571f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 7) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/7700 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.6265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/7700 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.571f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 8) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/8250 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.6265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/8250 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.571f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                if (PlayerPrefs.GetInt("Mission") == 9) {
                    GUI.Label(new Rect(Screen.width * 0.1265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/8800 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.071f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.6265f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "/8800 ", skin.customStyles[0]);
                    GUI.Label(new Rect(Screen.width * 0.571f, Screen.height * 0.145f, Screen.width * 0.7f, Screen.height * 0.2f), "" + tappeditem, skin.customStyles[0]);
                }
                GUI.Label(new Rect(Screen.width * 0.09f, Screen.height * 0.022f, Screen.width * 0.7f, Screen.height * 0.2f), "" + count, skin.customStyles[0]);
                GUI.Label(new Rect(Screen.width * 0.59f, Screen.height * 0.022f, Screen.width * 0.7f, Screen.height * 0.2f), "" + count, skin.customStyles[0]);


                // Crosshair squares 5% of the width wide, at 22% and 72% across and 45% down, one
                // per half; the dual-mode ray in Update goes through the RCamera's centre, not
                // through these textures.
                GUI.DrawTexture(new Rect(Screen.width * 0.22f, Screen.height * 0.45f, Screen.width * 0.05f, Screen.width * 0.05f), crossaim);
                GUI.DrawTexture(new Rect(Screen.width * 0.72f, Screen.height * 0.45f, Screen.width * 0.05f, Screen.width * 0.05f), crossaim);
            }
        }





        // The hint is drawn outside the HUD check, so it also shows while paused or after the run
        // ends. Every GUI pass while showtext is true queues another hidetext call, and the
        // earliest one clears the flag about one second after the hint first appeared.
        if (showtext == true) {
            GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.4f, Screen.width * 0.7f, Screen.height * 0.2f), "Double tap the Red Balloon", skin.customStyles[26]);
            Invoke("hidetext", 1);
        }
    }

    /// <summary>
    /// Clears the hint flag; it is reached only through the Invoke in OnGUI.
    /// </summary>
    void hidetext() {
        showtext = false;
    }
}
