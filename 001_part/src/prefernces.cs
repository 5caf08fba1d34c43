/*
 * Sets up the level scene from saved preferences. It hides all nine mission packs, picks one of
 * two control objects by the DualMode setting, and shows the pack that matches the saved Mission
 * number. If DualMode is neither "True" nor "False", both controls stay as placed and every pack
 * stays hidden.
 */
using UnityEngine;

public class prefernces : MonoBehaviour
{
    public GameObject control1;
    public GameObject control2;
    public GameObject Level1pack;
    public GameObject Level2pack;
    public GameObject Level3pack;
    public GameObject Level4pack;
    public GameObject Level5pack;
    public GameObject Level6pack;
    public GameObject Level7pack;
    public GameObject Level8pack;
    public GameObject Level9pack;

    private void Start()
    {
        GameObject[] packs = new GameObject[]
        {
            Level1pack, Level2pack, Level3pack, Level4pack, Level5pack,
            Level6pack, Level7pack, Level8pack, Level9pack
        };
        // Hiding every pack first means only ShowMissionPack can reveal one.
        foreach (GameObject pack in packs)
        {
            pack.SetActive(false);
        }

        string dualMode = PlayerPrefs.GetString("DualMode");
        if (dualMode == "True")
        {
            control1.SetActive(true);
            control2.SetActive(false);
            ShowMissionPack(packs);
        }
        else if (dualMode == "False")
        {
            control1.SetActive(false);
            control2.SetActive(true);
            ShowMissionPack(packs);
        }
    }

    private void ShowMissionPack(GameObject[] packs)
    {
        int mission = PlayerPrefs.GetInt("Mission");
        for (int i = 0; i < packs.Length; i++)
        {
            // Mission is 1-based: Mission 1 shows Level1pack at index 0. Any value outside 1 to 9,
            // including the 0 GetInt returns for a missing key, leaves every pack hidden.
            packs[i].SetActive(i + 1 == mission);
        }
    }
}
