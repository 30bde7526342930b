/*
 * Drives the shared rain flag. On each physics step, rainCheck is copied into the static
 * SkyProject.rainlight, which SkyProject.Update uses to show or hide the rain object. The same
 * step sets weather.rainSettings.randomNumber to 0 when rainCheck is true and to 100 when it is
 * false.
 */
using System;
using UnityEngine;



[Serializable]
public class ActiveRain : MonoBehaviour
{
    public float blendTime = 1f;
    [NonSerialized]
    public static ActiveRain instanceActiveRain;
    public bool rainCheck;


    public virtual void FixedUpdate()
    {

        if (rainCheck == true)
        {

            SkyProject.rainlight = true;
            weather.rainSettings.randomNumber = 0;

        }


        if (rainCheck == false)
        {
            SkyProject.rainlight = false;
            weather.rainSettings.randomNumber = 100;
        }
    }

    /// <summary>
    /// Finds the scene's ActiveRain through FindObjectOfType and stores it in the static
    /// instanceActiveRain, logging a message when none exists.
    /// </summary>
    public virtual void Main()
    {
        // get static reference to the instance of this class
        instanceActiveRain = (ActiveRain)FindObjectOfType(typeof(ActiveRain));
        if (instanceActiveRain == null)
            Debug.Log("Couldn't locate SkyProject in the scene.");

    }
}
