// Stand-in for the SocialConnector share plugin: a phone's share sheet isn't here, so it logs what it
// was handed.
using UnityEngine;

public static class SocialConnector
{
    public static void Share(string text, string url, string textureUrl)
    {
        Debug.Log("share: " + text + " | " + url + " | " + textureUrl);
    }
}
