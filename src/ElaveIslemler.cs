/*
 * Runs the pause-and-quit layer: Escape toggles the static flag, pausing time and muting audio,
 * and OnGUI draws a quit dialog while flag is set and Play's settings bar is closed. It shares
 * static state with Play, reading and clearing Play.settingsFlag and Play.infoFlag, while Play
 * sets flag to hand over to this dialog. All drawing uses a 1920x1080 design space scaled to the
 * real screen.
 */
using UnityEngine;





public class ElaveIslemler : MonoBehaviour
{
	public float native_width = 1920;
	public float native_height = 1080;
    public GUISkin skin;
    public Texture xButton;
    public Texture quit;
    public Texture rate;
    public Texture Close;
    public static bool flag;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape has three effects: with the dialog open it resumes, with nothing open it
            // pauses, and with the settings bar open it closes that bar and opens the dialog
            // instead; with both flags set it does nothing.
            if (flag == true && Play.settingsFlag == false)
            {
                flag = false;
                Time.timeScale = 1f;
                AudioListener.volume = 1f;
            }
            else if (flag == false && Play.settingsFlag == false)
            {
                flag = true;
                Time.timeScale = 0;
                AudioListener.volume = 0;
            }
            else if (flag == false && Play.settingsFlag == true)
            {
                Play.settingsFlag = !Play.settingsFlag;
                Play.infoFlag = false;
                flag = true;
                Time.timeScale = 0f;
                AudioListener.volume = 0;
            }
        }
    }
    void OnGUI()
    {
        //bu kod yazilmasa, kullaniciya gosterdigimiz ekrandaki eybineme oynamalar olacak. buna sebeb za bu. 
        float width_ratio = Screen.width / native_width;
        float height_ratio = Screen.height / native_height;
        // Stretches the 1920x1080 layout to the screen; on a 1280x720 screen both ratios are
        // 0.667, so the box at x 450 is drawn at x 300.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(width_ratio, height_ratio, 1));

        GUI.skin = skin;


       // kullanicinin info doymesine bassa cixacaq xeber
        if (Play.infoFlag == true)
        {
            GUI.Box(new Rect(300 , 200 , 1350, 700), "\nThanks for using our product.\nFor any advice please send\nan email to :contact@example.com");

            if(GUI.Button(new Rect(1570 , 150 , 150 , 150), Close))
            {
                Play.infoFlag = false;
            }
        }

            if (flag == true && Play.settingsFlag == false)
            {
                // Set again on every frame, so the game stays frozen for as long as the dialog
                // shows.
                Time.timeScale = 0f;

            //sualin yazilmasi
                GUI.Box(new Rect(450, 200, 1000, 600), "QUIT?");


            //quit buttonu 
                if (GUI.Button(new Rect(525, 700, 350, 150), quit))
                {                
                    Application.Quit();
                }

       // butun oyunun yenilendiyi button
                else if (GUI.Button(new Rect(1350, 150, 150, 150), xButton))
                {
                    Application.LoadLevel("Drum");
                    Time.timeScale = 1;
                    flag = false;
                    AudioListener.volume = 1;
                }



            // ratenine atilmis basilan basilan button
            else if (GUI.Button(new Rect(1025, 700, 350, 150), rate))
            {                
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.brivarel.simpledrum");
            }






        }
    }
}
