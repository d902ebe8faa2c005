/*
 * Social links screen: keeps the display awake, opens an external web page when one of four icons
 * is touched, and freezes game time while the app is paused.
 */
using System;
using UnityEngine;

[Serializable]
public class Social : MonoBehaviour
{
    public bool paused;

    public GUITexture youtubeicon;

    public GUITexture facebookicon;

    public GUITexture twittericon;

    public GUITexture aladoicon;

    public virtual void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Only touches are read, not mouse clicks, and an icon fires only in the frame its touch
        // begins, so holding a finger opens the page once.
        foreach (var touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Began &&
                youtubeicon.HitTest(touch.position))
                Application.OpenURL("https://www.youtube.com/user/SampleStudioVideos/videos");

            if (touch.phase == TouchPhase.Began &&
                facebookicon.HitTest(touch.position))
                Application.OpenURL("http://www.facebook.com/pages/Sample-Studio/100000000000000");

            if (touch.phase == TouchPhase.Began &&
                twittericon.HitTest(touch.position))
                Application.OpenURL("https://twitter.com/SampleStudio");

            if (touch.phase == TouchPhase.Began &&
                aladoicon.HitTest(touch.position))
                Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio");
        }
    }

    public virtual void OnApplicationPause(bool pauseStatus)
    {
        paused = pauseStatus;

        // Resuming always sets timeScale to 1, replacing whatever scale was active before the
        // pause.
        if (paused)
            Time.timeScale = 0f;
        else
            Time.timeScale = 1f;
    }

    public virtual void Main()
    {
    }
}
