using UnityEngine;

public class SocialNetworks : MonoBehaviour
{
    public static void ShareURL(string title, string url)
    {
        // Hands the text to the platform as a share link.
        Application.OpenURL("https://twitter.com/intent/tweet?text=" + System.Uri.EscapeDataString(title + url));
    }
}
