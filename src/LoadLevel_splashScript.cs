/*
 * A loading screen that shows progress as the fillAmount of an Image. In splash mode, Start
 * schedules show_ad after 6 seconds and start_loading after 9. start_loading loads the All_In_One
 * scene asynchronously, mirrors its progress in the fill, and then destroys this object. Otherwise
 * pass_loading_level fills the image by itself and then calls the numbered level on
 * GameController.instance. loading_menu_corotine fills it and then opens MenuWindow. Both
 * deactivate the object afterward, and OnEnable resets the fill for the next showing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadLevel_splashScript : MonoBehaviour
{
    //  for GUI
    public Image slider;
    //  for Async
    public AsyncOperation asyncOpr;
    public bool is_splash;
    private float load_val = 0;
    private float load_started_value = 0.01f;
    /// <summary>
    /// Set in Start, so the static refers to whichever copy started last.
    /// </summary>
    public static LoadLevel_splashScript instance;

    #region Loading Methodss
    static bool is_showad = true;
    void OnEnable()
    {
        // The level fill resumes from load_val. Without this reset, a screen shown a second time
        // would already be full and load the level at once.
        load_val = 0;
        if (slider)
        {
            slider.fillAmount = load_val;
        }
    }

    // Use this for initialization
    void Start()
    {
        instance = this;

        if (is_splash == true)
        {
            Invoke("show_ad",6);
            // Both calls are string-based Invokes, so the method names must stay exactly show_ad
            // and start_loading.
            Invoke("start_loading", 9);
        }

    }

    void show_ad()
    {
       
        if (GameController.isAdshow == false)
        {
            return;
        }

    }

    void hide_ads()
    {
    }

   

    void show_unity_ad()
    {
        if (GameController.isAdshow == false)
            return;
        Debug.Log("unity loading");
    }

    public void pass_loading_level(int level_number)
    {
        print("level_number: " + level_number);
        // With 0.01 added each frame, the image reaches full fill after roughly 100 frames.
        load_started_value = 0.01f;
        StartCoroutine(load_level_number(level_number));
    }

    IEnumerator load_level_number(int level_num)
    {


        //  set load_val between 0 to 1
        while (load_val < 1)
        {
            load_val += load_started_value;
            if (slider)
            {
                slider.fillAmount = load_val;
            }
            // Yielding a zero wait hands control back until a following frame, so the image grows
            // one step per frame.
            yield return new WaitForSeconds(0);
        }
        // Values other than 1 to 10, including 0, call no level but still reset time scale and
        // deactivate the screen.
        switch (level_num)
        {
            
            case 0:
                break;

            case 1:
                GameController.instance.Level_1();
                break;
            case 2:
                GameController.instance.Level_2();
                break;
            case 3:
                GameController.instance.Level_3();
                break;
            case 4:
                GameController.instance.Level_4();
                break;
            case 5:
                GameController.instance.Level_5();
                break;
            case 6:
                GameController.instance.Level_6();
                break;
            case 7:
                GameController.instance.Level_7();
                break;
            case 8:
                GameController.instance.Level_8();
                break;
            case 9:
                GameController.instance.Level_9();
                break;
            case 10:
                GameController.instance.Level_10();
                break;
        }

        // The time scale returns to normal speed before the screen hides.
        Time.timeScale = 1;
        hide_ads();
        gameObject.SetActive(false);
    }


  

   public void loading_menu_corotine()
    {
        // The coroutine is started by its name string, so it can also be stopped by name.
        StartCoroutine("load_menu_level");
    }

    IEnumerator load_menu_level()
    {

        {
            //  set load_val between 0 to 1
            float i = 0;
            // The local counter starts at zero, so the menu fill ignores any load_val left over
            // from earlier.
            while (i <= 1)
            {
                i += 0.01f;
                slider.fillAmount = i;
                yield return new WaitForSeconds(0);
            }
            GameController.instance.MenuWindow();
            gameObject.SetActive(false);
        }
    }


    void start_loading()
    {
        StartCoroutine("load_level");

    }

    IEnumerator load_level()
    {
        // Application.LoadLevelAsync starts loading the named scene in the background; the loop
        // polls asyncOpr each frame.
        asyncOpr = Application.LoadLevelAsync("All_In_One");
        while (!asyncOpr.isDone)
        {
            if (slider)
            {
                slider.fillAmount = asyncOpr.progress;
            }
            yield return new WaitForSeconds(0);
        }
        Time.timeScale = 1;
        // The object is destroyed once loading finishes, unlike the level and menu paths, which
        // only deactivate it.
        DestroyImmediate(gameObject);
    }
    #endregion
}
