using UnityEngine;

public class MouseLock : MonoBehaviour
{
    // Set while a pause or end screen holds the game; SimpleGUI writes it.
    public static bool pause;
}
