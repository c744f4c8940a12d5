/*
 * Fades the screen to black over a given interval, switches scene, then fades back in, drawing one
 * full-screen texture from OnGUI while a fade runs.
 */
using UnityEngine;
using System.Collections;

public class FadeManager : SingletonMonoBehaviour<FadeManager>
{
    Texture2D blackTexture;

    float fadeAlpha = 0f;
    bool isFading;

    void Awake()
    {
        // A 1x1 white texture; OnGUI tints it through GUI.color, so it draws as black at
        // fadeAlpha.
        blackTexture = new Texture2D(1, 1);
        blackTexture.SetPixel(0, 0, Color.white);
        blackTexture.Apply();
    }

    public void OnGUI()
    {
        if (!isFading)
        {
            return;
        }

        GUI.color = new Color(0, 0, 0, fadeAlpha);
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), blackTexture);
    }

    public void LoadLevel (string scene,float interval)
    {
        StartCoroutine(TransScene(scene, interval));
    }

    IEnumerator TransScene(string scene,float interval)
    {
        isFading = true;

        float time = 0;
        // Alpha rises from 0 toward 1 with elapsed time, one step per frame; with a 0.5 second
        // interval, a frame at 0.25 seconds draws at alpha 0.5.
        while(time <= interval)
        {
            fadeAlpha = Mathf.Lerp(0f, 1f, time / interval);
            time += Time.deltaTime;
            yield return 0;
        }

        Application.LoadLevel(scene);

        time = 0;
        while(time <= interval)
        {
            fadeAlpha = Mathf.Lerp(1f, 0f, time / interval);
            time += Time.deltaTime;
            yield return 0;
        }
        isFading = false;
    }
}
