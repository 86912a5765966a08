/*
 * Draws the main menu with immediate-mode GUI, scaled from a 1280x800 layout to the actual screen,
 * and keeps music and sound on/off flags as "True"/"False" strings in PlayerPrefs. Start
 * normalizes both flags and loads the button textures. OnGUI flips a flag when its button is
 * clicked and saves at once, while Update reads the music flag every frame to switch the menu
 * audio object on or off. The mission button starts a loading indicator and loads scene index 1.
 * While the static isQuit flag is true, OnGUI draws only a quit confirmation dialog instead of the
 * menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class menu : MonoBehaviour
{

    bool isPause;

    /// <summary>
    /// Reference layout size; every Rect field and the quit dialog are in these units, and OnGUI
    /// scales them to the screen.
    /// </summary>
    float nativeWidth = 1280f;
    float nativeHeight = 800f;

    public GUIStyle missionBtn;
    public GUIStyle musicOnText;
    public GUIStyle musicOffText;
    public GUIStyle texShare;
    public GUIStyle texApp;
    public GUIStyle texSoundOn;
    public GUIStyle texSoundOff;

    public Texture texTitle;

    public Texture texBGQuit;
    public GUIStyle texQuit;
    public GUIStyle texNo;

    public GUIStyle btnShare;

    /// <summary>
    /// These Rects are in native 1280x800 units and are set in the Inspector.
    /// </summary>
    public Rect missionBtnR;
    public Rect musicOnTextR;
    public Rect texSoundOnR;
    public Rect texAppR;
    public Rect texShareR;
    public Rect titleR;
    public Rect btnShareR;

    /// <summary>
    /// Static, so it is shared by all menu instances and survives scene loads; while true, OnGUI
    /// shows only the quit dialog.
    /// </summary>
    public static bool isQuit = false;
    public GUISkin mySkin;
    public Share shareClass;
    public int playerHealth;
    public static bool isPlay = false;
    public const string gamePageUrl = "https://play.google.com/store/apps/details?id=com.zenronor.commando.shooting.shooter.free";

    Rect rectTryMe = new Rect(0f, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);

    bool istexTryMe = true;

    // Use this for initialization
    void Start()
    {
        // Any stored value other than "False", including a missing key, is rewritten as "True", so
        // music defaults to on.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }

        // Same normalization for the sound flag.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
        LoadMyResources();
    }
    void OnEnable()
    {
        // Creates a new object each time this component is enabled and attaches the interstitial
        // component by its type name.
        GameObject admob = new GameObject("Admob");
        admob.AddComponent("AdmobInterstitial");
    }

    void OnApplicationPause(bool paused)
    {

    }

    public GameObject MenuAudio;

    // Update is called once per frame
    void Update()
    {
        // Escape, which is the Android back button, quits at once without going through the isQuit
        // dialog.
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.Quit();

        // Polled every frame, so a music click in OnGUI reaches the audio object on the next
        // frame; any value other than "True" or "False" leaves it unchanged.
        if (PlayerPrefs.GetString("MusicOn") == "True")
            MenuAudio.SetActive(true);

        if (PlayerPrefs.GetString("MusicOn") == "False")
            MenuAudio.SetActive(false);
    }

    void OnGUI()
    {
        GUI.skin = mySkin;
        // On a 1920x1200 screen rx = ry = 1.5, so a Rect at (100, 100) is drawn at (150, 150);
        // other aspect ratios stretch the layout unevenly.
        float rx = Screen.width / nativeWidth;
        float ry = Screen.height / nativeHeight;
        GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

        if (!isQuit)
        {
            GUI.DrawTexture(titleR, texTitle);
            // Sends the message to an object named Share, which must exist in the scene.
            if (GUI.Button(btnShareR, string.Empty, btnShare))
                GameObject.Find("Share").SendMessage("CallSharePlug");

            // Both music states share one Rect and only the style differs, so the button shows the
            // current state and a click switches to the other.
            if (PlayerPrefs.GetString("MusicOn") == "True")
            {
                if (GUI.Button(musicOnTextR, string.Empty, musicOnText))
                {
                    PlayerPrefs.SetString("MusicOn", "False");
                    PlayerPrefs.Save();
                }
            }
            else
            {
                if (GUI.Button(musicOnTextR, string.Empty, musicOffText))
                {
                    PlayerPrefs.SetString("MusicOn", "True");
                    PlayerPrefs.Save();
                }
            }

            if (PlayerPrefs.GetString("SoundOn") == "True")
            {
                if (GUI.Button(texSoundOnR, string.Empty, texSoundOn))
                {
                    PlayerPrefs.SetString("SoundOn", "False");
                    PlayerPrefs.Save();
                }
            }
            else
            {
                if (GUI.Button(texSoundOnR, string.Empty, texSoundOff))
                {
                    PlayerPrefs.SetString("SoundOn", "True");
                    PlayerPrefs.Save();
                }
            }

            // The coroutine shows the activity indicator before LoadLevel replaces the scene;
            // isPlay stays set after the load because it is static.
            if (GUI.Button(missionBtnR, string.Empty, missionBtn))
            {
                StartCoroutine(Load());
                Application.LoadLevel(1);
                isPlay = true;
            }
            if (GUI.Button(texAppR, string.Empty, texApp))
                Application.OpenURL("https://play.google.com/store/apps/developer?id=zenronor+games");
            if (GUI.Button(texShareR, string.Empty, texShare))
                Application.OpenURL(gamePageUrl);
        }
        else
        {
            // The quit dialog's fractions are of the native layout size, so GUI.matrix scales it
            // once, like the rest of the menu.
            GUI.DrawTexture(new Rect(nativeWidth * 0.25f, nativeHeight * 0.25f, nativeWidth * 0.55f, nativeHeight * 0.55f), texBGQuit);

            // In native units the background is at (320, 200), size 704 x 440. Quit sits at (384,
            // 480), size 166.4 x 104, and No is at x = 800 on the same row.
            if (GUI.Button(new Rect(nativeWidth * 0.3f, nativeHeight * 0.3f + nativeHeight * 0.3f, nativeWidth * 0.13f, nativeHeight * 0.13f), string.Empty, texQuit))
            {
                Application.Quit();
            }
            // Clearing isQuit brings back the normal menu on the next GUI pass.
            if (GUI.Button(new Rect(nativeWidth * 0.3f + nativeWidth * 0.325f, nativeHeight * 0.3f + nativeHeight * 0.3f, nativeWidth * 0.13f, nativeHeight * 0.13f), string.Empty, texNo))
                isQuit = false;
        }


    }

    /// <summary>
    /// Fills the Inspector-supplied styles with textures from a Resources folder, with hover and
    /// active sharing the highlighted variant. A missing asset makes the cast yield null, leaving
    /// that state without a background.
    /// </summary>
    public void LoadMyResources()
    {
        missionBtn.normal.background = (Resources.Load("missionBtn")as Texture2D);
        missionBtn.hover.background = (Resources.Load("missionBtn1") as Texture2D);
        missionBtn.active.background = (Resources.Load("missionBtn1") as Texture2D);

        musicOnText.normal.background = (Resources.Load("musicOn") as Texture2D);
        musicOffText.normal.background = (Resources.Load("musicOff") as Texture2D);

        texShare.normal.background = (Resources.Load("texShare") as Texture2D);
        texShare.hover.background = (Resources.Load("texShare1") as Texture2D);
        texShare.active.background = (Resources.Load("texShare1") as Texture2D);

        texApp.normal.background = (Resources.Load("texApp") as Texture2D);
        texApp.hover.background = (Resources.Load("texApp1") as Texture2D);
        texApp.active.background = (Resources.Load("texApp1") as Texture2D);

        texSoundOn.normal.background = (Resources.Load("texSoundOn") as Texture2D);
        texSoundOff.normal.background = (Resources.Load("texSoundOff") as Texture2D);

        // The title and quit background replace any textures assigned in the Inspector.
        texTitle = Resources.Load("texTitle", typeof(Texture)) as Texture;

        texBGQuit = Resources.Load("texQuit", typeof(Texture)) as Texture;

        texQuit.normal.background = (Resources.Load("exit") as Texture2D);
        texQuit.hover.background = (Resources.Load("exit-selector") as Texture2D);
        texQuit.active.background = (Resources.Load("exit-selector") as Texture2D);

        texNo.normal.background = (Resources.Load("no") as Texture2D);
        texNo.hover.background = (Resources.Load("no-selector") as Texture2D);
        texNo.active.background = (Resources.Load("no-selector") as Texture2D);
    }

    public static AndroidJavaClass pluginClass;
    public static AndroidJavaObject jObject;

    /// <summary>
    /// The large style applies on Android. The zero-second wait ends the coroutine after one yield,
    /// and this method never stops the indicator, so it keeps running through the level load.
    /// </summary>
    public IEnumerator Load()
    {

        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();

        yield return new WaitForSeconds(0);
    }
}
