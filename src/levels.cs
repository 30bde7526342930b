/*
 * Draws an eight-button level selection grid with Unity's immediate-mode GUI and loads the scene
 * for the level picked. Start reads the unlocked count from the "L2" PlayerPrefs key, Update keeps
 * levelcount from falling below levelpreviouscount, and OnGUI draws each level as its own texture
 * or as the locked texture. An unlocked press resets DummyTarget.score, stores the zero-based
 * level in FireButtonScript.levelTemp, starts the spinner and loads build index level number plus
 * one.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class levels : MonoBehaviour {

    /// <summary>
    /// Static, so these values are shared by every instance and keep their values across scene
    /// loads.
    /// </summary>
    public static int score;
    public static int levelcheck;
    public static int levelpreviouscount;
    public static int levelcount;
    public static int levelTemp;

    /// <summary>
    /// Button art for levels 1 to 8; locked is drawn instead for any level not yet reached by
    /// levelcount.
    /// </summary>
    public Texture level1;
    public Texture level2;
    public Texture level3;
    public Texture level4;

    public Texture level5;
    public Texture level6;
    public Texture level7;
    public Texture level8;
    public Texture locked;
    public Texture levelText;


    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key is absent, so a fresh install starts with only
        // level 1 open.
        levelpreviouscount = PlayerPrefs.GetInt("L2");
        levelcount = levelpreviouscount;
    }

    void Update()
    {
        // Copied every frame, so these statics follow the other classes' values while this menu is
        // active.
        score = DummyTarget.score;
        levelcheck = gui.levelcheck;
        
        // Only ever raises levelcount, so a level that is open stays open even if
        // levelpreviouscount is lowered later.
        if (levelpreviouscount > levelcount)
            levelcount = levelpreviouscount;
    }

    //Selection of levels

    void OnGUI()
    {

        //level1
        if (levelcount >= 0)
        {
            // Level n is open when levelcount is at least n - 1; level 1 tests >= 0, so it shows
            // for the default 0. On 1920x1080 this rect is at x 249.6, y 324 and is 320 by 216,
            // since Screen.width / 6 is integer division.
            if (GUI.Button(new Rect(Screen.width * 0.13F, Screen.height * 0.3F, Screen.width / 6, Screen.height / 5), level1, "level1"))
            {
                DummyTarget.score = 0;
                // Zero-based level index; every button stores its level number minus one.
                FireButtonScript.levelTemp = 0;
                hideADs();
                // The spinner starts before LoadLevel so it is visible while the scene changes;
                // level n loads build index n + 1.
                Load();
                Application.LoadLevel(2);
            }
        }
        //level2
        if (levelcount >= 1)
        {
            if (GUI.Button(new Rect(Screen.width * 0.33F, Screen.height * 0.3F, Screen.width / 6, Screen.height / 5), level2, "level2"))
            {
                DummyTarget.score = 0;
                FireButtonScript.levelTemp = 1;
                hideADs();
                Load();
                Application.LoadLevel(3);
            }
        }
        else
            if (GUI.Button(new Rect(Screen.width * 0.33F, Screen.height * 0.3F, Screen.width / 6, Screen.height / 5), locked, "level2"))
            {
            }

        //level3
        if (levelcount >= 2)
        {
            if (GUI.Button(new Rect(Screen.width * 0.53F, Screen.height * 0.3F, Screen.width / 6, Screen.height / 5), level3, "level3"))
            {
                DummyTarget.score = 0;
                FireButtonScript.levelTemp = 2;
                hideADs();
                Load();
                Application.LoadLevel(4);
            }
        }
        else
            if (GUI.Button(new Rect(Screen.width * 0.53F, Screen.height * 0.3F, Screen.width / 6, Screen.height / 5), locked, "level3"))
            {
            }

        //level4
        if (levelcount >= 3)
        {
            if (GUI.Button(new Rect(Screen.width * 0.73F, Screen.height * 0.3F, Screen.width / 6, Screen.height / 5), level4, "level4"))
            {
                DummyTarget.score = 0;
                FireButtonScript.levelTemp = 3;
                hideADs();
                Load();
                Application.LoadLevel(5);
            }
        }
        else
            if (GUI.Button(new Rect(Screen.width * 0.73F, Screen.height * 0.3F, Screen.width / 6, Screen.height / 5), locked, "level4"))
            {
            }
        //level5
        if (levelcount >= 4)
        {
            // The second row sits at 65% of the height and uses 0.1667F and 0.2F instead of
            // integer division, giving nearly the same size: 320.06 by 216 on 1920x1080.
            if (GUI.Button(new Rect(Screen.width * 0.13F, Screen.height * 0.65F, Screen.width * 0.1667F, Screen.height * 0.2F), level5, "level5"))
            {
                DummyTarget.score = 0;
                FireButtonScript.levelTemp = 4;
                hideADs();
                Load();
                Application.LoadLevel(6);
            }
        }
        else
            if (GUI.Button(new Rect(Screen.width * 0.13F, Screen.height * 0.65F, Screen.width * 0.1667F, Screen.height * 0.2F), locked, "level5"))
            {
            }

        //level6
        if (levelcount >= 5)
        {
            if (GUI.Button(new Rect(Screen.width * 0.33F, Screen.height * 0.65F, Screen.width * 0.1667F, Screen.height * 0.2F), level6, "level6"))
            {
                DummyTarget.score = 0;
                FireButtonScript.levelTemp = 5;
                hideADs();
                Load();
                Application.LoadLevel(7);
            }
        }
        else
            if (GUI.Button(new Rect(Screen.width * 0.33F, Screen.height * 0.65F, Screen.width * 0.1667F, Screen.height * 0.2F), locked, "level6"))
            {
            }
        //level7
        if (levelcount >= 6)
        {
            if (GUI.Button(new Rect(Screen.width * 0.53F, Screen.height * 0.65F, Screen.width * 0.1667F, Screen.height * 0.2F), level7, "level7"))
            {
                DummyTarget.score = 0;
                FireButtonScript.levelTemp = 6;
                hideADs();
                Load();
                Application.LoadLevel(8);
            }
        }
        else
            if (GUI.Button(new Rect(Screen.width * 0.53F, Screen.height * 0.65F, Screen.width * 0.1667F, Screen.height * 0.2F), locked, "level7"))
            {
            }

        //level8

        if (levelcount >= 7)
        {

            if (GUI.Button(new Rect(Screen.width * 0.73F, Screen.height * 0.65F, Screen.width * 0.1667F, Screen.height * 0.2F), level8, "level8"))
            {
                DummyTarget.score = 0;
                FireButtonScript.levelTemp = 7;
                hideADs();
                Load();
                Application.LoadLevel(9);
            }
        }
        else
            if (GUI.Button(new Rect(Screen.width * 0.73F, Screen.height * 0.65F, Screen.width * 0.1667F, Screen.height * 0.2F), locked, "level8"))
            {
            }

        // On Android the back button reports as KeyCode.Escape, so it also returns to scene 0 from
        // this menu.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Load();
            Application.LoadLevel(0);
        }
    }

    void hideADs()
    {
        
    }

    /// <summary>
    /// Sets the large style before starting the indicator, since the style is read when the spinner
    /// starts.
    /// </summary>
    void Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }
}
