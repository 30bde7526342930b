/*
 * Groups the sky setup's tunable data into plain serializable classes (general, time, colours,
 * clouds, fog, seasons, temperature, light, splash screen), each setting its starting values in a
 * constructor. Unity serializes these classes as nested fields, so the constructor values are what
 * a newly added component shows in the Inspector, and values saved in the scene replace them
 * afterwards. Apart from constructors, the only runtime logic is SkyProject.Update, which shows or
 * hides the rain object each frame from three flags, one of them the static rainlight that
 * ActiveRain writes in FixedUpdate.
 */
using System;
using UnityEngine;

[Serializable]
public class generalSettings
{
    public Camera mainCamera;
    /// <summary>
    /// Layer index; Unity accepts only 0 to 31, so a value outside that range is not a usable
    /// layer.
    /// </summary>
    public int skyProjectLayer = 8;
    public Terrain[] terrainvar;
    public helpers Helpers;
    

    /// <summary>
    /// Nested so the two transforms appear as one foldout under generalSettings; neither is
    /// assigned by default.
    /// </summary>
    [Serializable]
    public class helpers
    {
        public Transform sunrise;
        public Transform sunset;
    }

}

/// <summary>
/// Calendar state: every unit starts at zero except timeSpeed, which starts at 1, and only seconds
/// is a float, so it is the one unit that can hold a fraction.
/// </summary>
[Serializable]
public class timeGame
{
    public int year;
    public int month;
    public int days;
    public int hour;
    public int minutes;
    public float seconds;
    public float timeSpeed = 1f;

}

/// <summary>
/// The constructor sets only blendTimeColor, so building a colorsDay with new leaves all four
/// period objects null; Unity's serializer creates them when the class is a serialized field.
/// </summary>
[Serializable]
public class colorsDay
{
    public float blendTimeColor;
    public sunRiseColors SunRiseColors;
    public dayColors DayColors;
    public sunSetColors SunSetColors;
    public nightColors NightColors;

    public colorsDay()
    {
        //default values
        blendTimeColor = 1;
    }

    [Serializable]
    public class sunRiseColors
    {
        public Color sunRiseColorTop;
        public Color sunRiseColorBottom;
        public Color sunRiseColorGlobal;

        /// <summary>
        /// All three start white (1,1,1,1), as do the day and sunset sets, so those three periods
        /// are indistinguishable until edited.
        /// </summary>
        public sunRiseColors()
        {
            //default values
            sunRiseColorTop = Color.white;
            sunRiseColorBottom = Color.white;
            sunRiseColorGlobal = Color.white;
        }
    }

    [Serializable]
    public class dayColors
    {
        public Color dayColorTop;
        public Color dayColorBottom;
        public Color dayColorGlobal;

        public dayColors()
        {
            //default values
            dayColorTop = Color.white;
            dayColorBottom = Color.white;
            dayColorGlobal = Color.white;
        }

    }

    [Serializable]
    public class sunSetColors
    {

        public Color sunSetColorTop;
        public Color sunSetColorBottom;
        public Color sunSetColorGlobal;

        public sunSetColors()
        {
            //default values
            sunSetColorTop = Color.white;
            sunSetColorBottom = Color.white;
            sunSetColorGlobal = Color.white;
        }
    }

    [Serializable]
    public class nightColors
    {

        public Color nightColorTop;
        public Color nightColorBottom;
        public Color nightColorGlobal;

        /// <summary>
        /// Night is the only period with defaults other than white: black (0,0,0,1) at the top,
        /// blue (0,0,1,1) at the bottom and white for global.
        /// </summary>
        public nightColors()
        {
            //default values
            nightColorTop = Color.black;
            nightColorBottom = Color.blue;
            nightColorGlobal = Color.white;
        }
    }
}

[Serializable]
public class cloudSettings
{

    /// <summary>
    /// cloudsInGame starts true, the only switch in these settings classes that is on by default,
    /// while clouds starts unassigned.
    /// </summary>
    public bool cloudsInGame;
    public GameObject clouds;
    public float blendTimeClouds;

    public cloudsColors CloudsColors;

    public cloudSettings()
    {
        //default values
        cloudsInGame = true;
        blendTimeClouds = 1;
    }


    /// <summary>
    /// These four colours have no constructor, so each starts as the C# default, transparent black
    /// (0,0,0,0), until set in the Inspector.
    /// </summary>
    [Serializable]
    public class cloudsColors
    {

        public Color SunRiseCloudsColor;
        public Color DayCloudsColor;
        public Color SunSetCloudsColor;
        public Color NightCloudsColor;

    }
}

[Serializable]
public class fogSettings
{
    public bool dinamicFog;

    /// <summary>
    /// modeOfTheFog has one member, Exp2, which is also its zero value, so this field holds Exp2
    /// even without the constructor.
    /// </summary>
    public modeOfTheFog ModeOfTheFog;

    public float startDistance;
    public float endDistance;
    public float density;

    public colorsFog ColorsFog;

    /// <summary>
    /// startDistance is left at 0, so the defaults give a distance range of 0 to 200 with density
    /// 0.01.
    /// </summary>
    public fogSettings()
    {
        //default values
        ModeOfTheFog = modeOfTheFog.Exp2;
        endDistance = 200;
        density = 0.01F;
    }


    /// <summary>
    /// blendFog starts at 1, and the four fog colours start transparent black (0,0,0,0) because
    /// nothing assigns them.
    /// </summary>
    [Serializable]
    public class colorsFog
    {
        public float blendFog;

        public Color SunRiseFog;
        public Color DayFog;
        public Color SunSetFog;
        public Color NightFog;

        public colorsFog()
        {
            //default values
            blendFog = 1;
        }
    }

}

/// <summary>
/// Default start dates as month/day pairs are 3/21, 6/21, 9/23 and 12/23; nothing here checks that
/// a month lies in 1 to 12 or that the day exists in that month, and seasonsInGame starts false.
/// </summary>
[Serializable]
public class seasons
{

    public bool seasonsInGame;
    public spring Spring;
    public summer Summer;
    public auttum Auttum;
    public winter Winter;

    /// <summary>
    /// Declared as object, so Unity's serializer skips it and it never appears in the Inspector; it
    /// is a separate member from spring's nested type of the same name.
    /// </summary>
    public object SpringTexturesSeason;


    [Serializable]
    public class spring
    {

        public int springMonth;
        public int springDay;

        public Color grassColorDrySpring;
        public Color grassColorHealthySpring;

        //Terrain Textures - Spring
        public SpringTexturesSeason springTexturesSeason;
        //Trees - Spring
        public SpringTrees springTrees;


        public spring()
        {
            //default values
            springMonth = 3;
            springDay = 21;
        }


        /// <summary>
        /// Texture and tree arrays are wrapped in their own classes, giving each season one foldout
        /// per list; summer, auttum and winter repeat this layout with their own names and
        /// suffixes.
        /// </summary>
        [Serializable]
        public class SpringTexturesSeason
        {
            public Texture2D[] texturesSpring;
        }

        [Serializable]
        public class SpringTrees
        {
            public GameObject[] treesSpring;
        }


    }

    [Serializable]
    public class summer
    {

        public int summerMonth;
        public int summerDay;

        public Color grassColorDrySummer;
        public Color grassColorHealthySummer;

        //Terrain Textures - Summer
        public SummerTexturesSeason summerTexturesSeason;
        //Trees - Summer
        public SummerTrees summerTrees;

        public summer()
        {
            //default values
            summerMonth = 6;
            summerDay = 21;
        }


        [Serializable]
        public class SummerTexturesSeason
        {
            public Texture2D[] texturesSummer;
        }

        [Serializable]
        public class SummerTrees
        {
            public GameObject[] treesSummer;
        }

    }

    [Serializable]
    public class auttum
    {

        public int auttumMonth;
        public int auttumDay;

        public Color grassColorDryAuttum;
        public Color grassColorHealthyAuttum;

        //Terrain Textures - Auttum
        public AuttumTexturesSeason auttumTexturesSeason;
        //Trees - Auttum
        public AuttumTrees auttumTrees;

        public auttum()
        {
            //default values
            auttumMonth = 9;
            auttumDay = 23;
        }


        [Serializable]
        public class AuttumTexturesSeason
        {
            public Texture2D[] texturesAuttum;
        }

        [Serializable]
        public class AuttumTrees
        {
            public GameObject[] treesAuttum;
        }

    }

    [Serializable]
    public class winter
    {

        public int winterMonth;
        public int winterDay;

        public Color grassColorDryWinter;
        public Color grassColorHealthyWinter;

        //Terrain Textures - Winter
        public WinterTexturesSeason winterTexturesSeason;
        //Trees - Winter
        public WinterTrees winterTrees;

        public winter()
        {
            //default values
            winterMonth = 12;
            winterDay = 23;
        }


        [Serializable]
        public class WinterTexturesSeason
        {
            public Texture2D[] texturesWinter;
        }

        [Serializable]
        public class WinterTrees
        {
            public GameObject[] treesWinter;
        }

    }

}

/// <summary>
/// actualTemperature starts at 0 and nothing in this class sets it; the season classes hold only
/// the ranges.
/// </summary>
[Serializable]
public class temperature
{

    public float actualTemperature;
    public springTemperature SpringTemperature;
    public summerTemperature SummerTemperature;
    public auttumTemperature AuttumTemperature;
    public winterTemperature WinterTemperature;


    /// <summary>
    /// Four seasons times four periods give sixteen range classes, each with its own
    /// season-suffixed minimum and maximum. Every one defaults to 15 to 30, so no season or period
    /// differs from another until edited, and the fields do not stop a minimum being set above its
    /// maximum.
    /// </summary>
    [Serializable]
    public class springTemperature
    {

        public sunRiseTemperatureSpring SunRiseTemperatureSpring;
        public dayTemperatureSpring DayTemperatureSpring;
        public sunSetTemperatureSpring SunSetTemperatureSpring;
        public nightTemperatureSpring NightTemperatureSpring;

        [Serializable]
        public class sunRiseTemperatureSpring
        {
            public float minimumSpring;
            public float maximumSpring;

            public sunRiseTemperatureSpring()
            {
                //default values
                minimumSpring = 15;
                maximumSpring = 30;
            }
        }

        [Serializable]
        public class dayTemperatureSpring
        {
            public float minimumSpring;
            public float maximumSpring;

            public dayTemperatureSpring()
            {
                //default values
                minimumSpring = 15;
                maximumSpring = 30;
            }

        }

        [Serializable]
        public class sunSetTemperatureSpring
        {

            public float minimumSpring;
            public float maximumSpring;

            public sunSetTemperatureSpring()
            {
                //default values
                minimumSpring = 15;
                maximumSpring = 30;
            }
        }

        [Serializable]
        public class nightTemperatureSpring
        {

            public float minimumSpring;
            public float maximumSpring;

            public nightTemperatureSpring()
            {
                //default values
                minimumSpring = 15;
                maximumSpring = 30;
            }
        }
    }

    [Serializable]
    public class summerTemperature
    {

        public sunRiseTemperatureSummer SunRiseTemperatureSummer;
        public dayTemperatureSummer DayTemperatureSummer;
        public sunSetTemperatureSummer SunSetTemperatureSummer;
        public nightTemperatureSummer NightTemperatureSummer;

        [Serializable]
        public class sunRiseTemperatureSummer
        {
            public float minimumSummer;
            public float maximumSummer;

            public sunRiseTemperatureSummer()
            {
                //default values
                minimumSummer = 15;
                maximumSummer = 30;
            }
        }

        [Serializable]
        public class dayTemperatureSummer
        {
            public float minimumSummer;
            public float maximumSummer;

            public dayTemperatureSummer()
            {
                //default values
                minimumSummer = 15;
                maximumSummer = 30;
            }

        }

        [Serializable]
        public class sunSetTemperatureSummer
        {

            public float minimumSummer;
            public float maximumSummer;

            public sunSetTemperatureSummer()
            {
                //default values
                minimumSummer = 15;
                maximumSummer = 30;
            }
        }

        [Serializable]
        public class nightTemperatureSummer
        {

            public float minimumSummer;
            public float maximumSummer;

            public nightTemperatureSummer()
            {
                //default values
                minimumSummer = 15;
                maximumSummer = 30;
            }
        }
    }

    [Serializable]
    public class auttumTemperature
    {

        public sunRiseTemperatureAuttum SunRiseTemperatureAuttum;
        public dayTemperatureAuttum DayTemperatureAuttum;
        public sunSetTemperatureAuttum SunSetTemperatureAuttum;
        public nightTemperatureAuttum NightTemperatureAuttum;

        [Serializable]
        public class sunRiseTemperatureAuttum
        {
            public float minimumAuttum;
            public float maximumAuttum;

            public sunRiseTemperatureAuttum()
            {
                //default values
                minimumAuttum = 15;
                maximumAuttum = 30;
            }
        }

        [Serializable]
        public class dayTemperatureAuttum
        {
            public float minimumAuttum;
            public float maximumAuttum;

            public dayTemperatureAuttum()
            {
                //default values
                minimumAuttum = 15;
                maximumAuttum = 30;
            }

        }

        [Serializable]
        public class sunSetTemperatureAuttum
        {
            public float minimumAuttum;
            public float maximumAuttum;

            public sunSetTemperatureAuttum()
            {
                //default values
                minimumAuttum = 15;
                maximumAuttum = 30;
            }
        }

        [Serializable]
        public class nightTemperatureAuttum
        {

            public float minimumAuttum;
            public float maximumAuttum;

            public nightTemperatureAuttum()
            {
                //default values
                minimumAuttum = 15;
                maximumAuttum = 30;
            }
        }
    }

    [Serializable]
    public class winterTemperature
    {

        public sunRiseTemperatureWinter SunRiseTemperatureWinter;
        public dayTemperatureWinter DayTemperatureWinter;
        public sunSetTemperatureWinter SunSetTemperatureWinter;
        public nightTemperatureWinter NightTemperatureWinter;

        [Serializable]
        public class sunRiseTemperatureWinter
        {
            public float minimumWinter;
            public float maximumWinter;

            public sunRiseTemperatureWinter()
            {
                //default values
                minimumWinter = 15;
                maximumWinter = 30;
            }
        }

        [Serializable]
        public class dayTemperatureWinter
        {
            public float minimumWinter;
            public float maximumWinter;

            public dayTemperatureWinter()
            {
                //default values
                minimumWinter = 15;
                maximumWinter = 30;
            }

        }

        [Serializable]
        public class sunSetTemperatureWinter
        {
            public float minimumWinter;
            public float maximumWinter;

            public sunSetTemperatureWinter()
            {
                //default values
                minimumWinter = 15;
                maximumWinter = 30;
            }
        }

        [Serializable]
        public class nightTemperatureWinter
        {

            public float minimumWinter;
            public float maximumWinter;

            public nightTemperatureWinter()
            {
                //default values
                minimumWinter = 15;
                maximumWinter = 30;
            }
        }
    }
}

/// <summary>
/// dinamicLight, dinamicAmbientLight and moonInGame all start false, and Sun and Moon start
/// unassigned.
/// </summary>
[Serializable]
public class lightSettings
{

    public bool dinamicLight;
    public bool dinamicAmbientLight;
    public bool moonInGame;

    public GameObject Sun;
    public GameObject Moon;

    public lightColors LightColors;
    public intensities Intensities;
    public lightAmbientColors LightAmbientColors;

    /// <summary>
    /// The blend time starts at 1, and the four light colours start transparent black (0,0,0,0), as
    /// do the four ambient colours below.
    /// </summary>
    [Serializable]
    public class lightColors
    {

        public float blendTimeColorLight;

        public Color SunRiseLight;
        public Color DayLight;
        public Color SunSetLight;
        public Color NightLight;

        public lightColors()
        {
            //default values
            blendTimeColorLight = 1;
        }
    }

    [Serializable]
    public class lightAmbientColors
    {

        public float blendTimeAmbientColor;

        public Color SunRiseAmbientColor;
        public Color DayAmbientColor;
        public Color SunSetAmbientColor;
        public Color NightAmbientColor;

        public lightAmbientColors()
        {
            //default values
            blendTimeAmbientColor = 1;
        }

    }

    /// <summary>
    /// All four periods start at 0.5, so intensity is the same around the clock until edited;
    /// blendTimeIntensity starts at 1.
    /// </summary>
    [Serializable]
    public class intensities
    {

        public float blendTimeIntensity;

        public float sunRiseIntensity;
        public float dayIntensity;
        public float sunSetIntensity;
        public float nightIntensity;

        public intensities()
        {
            //default values
            blendTimeIntensity = 1;

            sunRiseIntensity = 0.5f;
            dayIntensity = 0.5f;
            sunSetIntensity = 0.5f;
            nightIntensity = 0.5f;
        }
    }
}

[Serializable]
public class splashScreen
{
	/// <summary>
	/// Private and without SerializeField, so Unity neither saves it nor shows it; every new
	/// instance starts at 1.
	/// </summary>
	private float alpha = 1f;
	public bool SplashScreensInGame;
	public float fadeInTime;
	public float fadeOutTime;
	public float waitTime;

	public splashTextures SplashTextures;

	/// <summary>
	/// Fade in, fade out and wait all start at 1; SplashScreensInGame starts false and the four
	/// GUITexture slots start unassigned.
	/// </summary>
	public splashScreen()
	{
		//default values
		fadeInTime = 1;
		fadeOutTime = 1;
		waitTime = 1f;
	}

	[Serializable]
	public class splashTextures
	{
		public GUITexture springSplash;
		public GUITexture summerSplash;
		public GUITexture auttumSplash;
		public GUITexture winterSplash;
	}


}

public enum modeOfTheFog
{
    Exp2
}

[Serializable]
public class SkyProject : MonoBehaviour
{
    /// <summary>
    /// Static, so one value is shared by every SkyProject and is reachable without an instance;
    /// ActiveRain.FixedUpdate writes it, and it starts false and is not serialized.
    /// </summary>
    public static bool rainlight;
    public weather Weather;

    /// <summary>
    /// Re-applies the rain object's active state every frame, and all three flags must be true for
    /// it to be active. For example, weatherInGame true, rainInGame true and rainlight false
    /// deactivates it. A change made by ActiveRain in a fixed step shows on the next Update. The
    /// rain GameObject must be assigned, or this call throws each frame.
    /// </summary>
    public virtual void Update()
    {
        Weather.RainSettings.rain.SetActive(Weather.weatherInGame && Weather.RainSettings.rainInGame && rainlight);
    }
}
