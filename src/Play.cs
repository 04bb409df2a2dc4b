/*
 * Drives the drum screen: ten public methods each spawn one sound prefab, and Settings toggles a
 * bottom menu bar that pauses time and mutes audio, which OnGUI draws while settingsFlag is set.
 * Start must run before CallShare, because it fills the static Java handles the share call uses.
 * The static settingsFlag and infoFlag are shared with ElaveIslemler, which reads them to decide
 * what Escape does and whether to show the info box, and the bar's buttons set ElaveIslemler.flag
 * to open or close its quit dialog.
 */
using UnityEngine;

public class Play : MonoBehaviour {



	public float native_width = 1920;
	public float native_height = 1080;
    public GameObject sound;
    public GameObject sound2;
    public GameObject sound3;
    public GameObject sound4;
    public GameObject sound5;
    public GameObject sound6;
    public GameObject sound7;
    public GameObject sound8;
    public GameObject sound9;
    public GameObject sound10;
    public Texture Rate;
    public Texture Share;
    public Texture Exit;
    public Texture TransparentTouch;
    public Texture Continue;
    public Texture Info;
    public Texture CloseCross;
    public GUISkin skin;
    public static bool settingsFlag;
    public static bool infoFlag;


    void Start()
    {
        // Looks up the Java share class once and keeps the handle in a static field, so the static
        // CallShare can reach it.
        sharePluginClass = new AndroidJavaClass("com.ari.tool.UnityAndroidTool");

        if (sharePluginClass == null)
        {
            Debug.Log("sharePluginClass is null");
        }
        else
        {
            Debug.Log("sharePluginClass is not null");
        }
    

        // Fetches the current Android activity through the Unity player class and keeps it in a
        // static field.
        unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        currActivity =
            unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    }

    void Update()
    {
       
    }

    /// <summary>
    /// Passes the three strings, in this order, to the static Java method share on the class looked
    /// up in Start.
    /// </summary>
    public static void CallShare(string headline, string subject, string text)
    {
        Debug.Log("share call start");
        sharePluginClass.CallStatic("share", headline, subject, text);
        Debug.Log("share call end");
    }

   
   
    public string title;
    public string content;
    static AndroidJavaClass sharePluginClass;
    static AndroidJavaClass unityPlayer;
    static AndroidJavaObject currActivity;

    
    


    /// <summary>
    /// Spawns a copy of the prefab at this object's position and destroys it after 5 seconds, so
    /// overlapping hits each get their own copy; PlaySound2 to PlaySound10 do the same with their
    /// own prefabs.
    /// </summary>
    public void PlaySound()
    {
        GameObject sessizDrum = Instantiate(sound, transform.position, Quaternion.identity) as GameObject;

        Destroy(sessizDrum, 5);

    }

    public void PlaySound2()
    {
        GameObject sessizDrum = Instantiate(sound2, transform.position, Quaternion.identity) as GameObject;

        Destroy(sessizDrum, 5);

    }
    public void PlaySound3()
    {
        GameObject sessizDrum = Instantiate(sound3, transform.position, Quaternion.identity) as GameObject;

        Destroy(sessizDrum, 5);

    }

    public void PlaySound4()
    {
        GameObject sessizDrum = Instantiate(sound4, transform.position, Quaternion.identity) as GameObject;

        Destroy(sessizDrum, 5);

    }

    public void PlaySound5()
    {
        GameObject sessizDrum = Instantiate(sound5, transform.position, Quaternion.identity) as GameObject;

        Destroy(sessizDrum, 5);

    }
    public void PlaySound6()
    {
        GameObject sessizDrum = Instantiate(sound6, transform.position, Quaternion.identity) as GameObject;

        Destroy(sessizDrum, 5);

    }
    public void PlaySound7()
    {
        GameObject sessizDrum = Instantiate(sound7, transform.position, Quaternion.identity) as GameObject;

        Destroy(sessizDrum, 5);

    }
    public void PlaySound8()
    {
        GameObject sessizDrum = Instantiate(sound8, transform.position, Quaternion.identity) as GameObject;

        Destroy(sessizDrum, 5);

    }
    public void PlaySound9()
    {
        GameObject sessizDrum = Instantiate(sound9, transform.position, Quaternion.identity) as GameObject;

        Destroy(sessizDrum, 5);

    }
    public void PlaySound10()
    {
        GameObject sessizDrum = Instantiate(sound10, transform.position, Quaternion.identity) as GameObject;

        Destroy(sessizDrum, 5);

    }


    /// <summary>
    /// Opening the bar freezes time and mutes audio; closing it resumes both and also hides the
    /// info box.
    /// </summary>
    public void Settings()
    {
        if (settingsFlag == false)
        {
            settingsFlag = true;
            Time.timeScale = 0f;
            AudioListener.volume = 0f;
          }
        else if (settingsFlag == true)
        {
            settingsFlag = false;
            Time.timeScale = 1f;
            infoFlag = false;
            AudioListener.volume = 1f;
        }
    }


    public void OnGUI()
    {

        //bu kod yazilmasa, kullaniciya gosterdigimiz ekrandaki eybineme oynamalar olacak. buna sebeb za bu. 
        float width_ratio = Screen.width / native_width;
        float height_ratio = Screen.height / native_height;
        // Same 1920x1080 scaling as the quit dialog, so the rects below are in design pixels.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(width_ratio, height_ratio, 1));
        GUI.skin = skin;

        if (settingsFlag == true)
        {
            // Background strip for the bar, running from y 920 down past the 1080 bottom edge and
            // wider than the 1920 design width.
            GUI.Box(new Rect(0, 920, 2000, 300), string.Empty);

            // The buttons form an else-if chain, so a click ends the chain and the later buttons
            // are not drawn on that frame.
            if (GUI.Button(new Rect(220, 920, 150, 150), Share))
            {
                CallShare(title, "I liked this app: ", content);
            }


            else if (GUI.Button(new Rect(0, 250, 2000, 670), TransparentTouch))
            {
                ElaveIslemler.flag = false;
                AudioListener.volume = 1;
                settingsFlag = false;
                Time.timeScale = 1f;
                infoFlag = false;
            }


            else if (GUI.Button(new Rect(570, 920, 150, 150), Rate))
            {
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.brivarel.simpledrum&hl=en");
            }


            else if (GUI.Button(new Rect(1620, 920, 150, 150), Exit))
            {
                // Hands over to the quit dialog; time and volume stay as Settings left them, and
                // the dialog keeps time frozen.
                ElaveIslemler.flag = true;
                settingsFlag = false;
                infoFlag = false;
            }
            else if (GUI.Button(new Rect(920, 920, 150, 150), Continue))
            {
                settingsFlag = false;
                ElaveIslemler.flag = false;
                AudioListener.volume = 1;
                infoFlag = false;
                Time.timeScale = 1f;
            }
            else if (GUI.Button(new Rect(1270, 920, 150, 150), Info))
            {
                // Only raises the flag; ElaveIslemler draws the info box and its close button.
                infoFlag = true;
            }

        }
    }


   
   

}
