/*
 * Holds serializable weather configuration for Unity as a tree of plain data classes with no
 * behavior of their own. A weather object owns a rainSettings object, which holds a switch, a
 * GameObject reference, blend values and one settings object per season. Each season owns a light
 * and a heavy rain profile. Each profile owns a temperature range, a fade value and four
 * top/bottom/ambient color sets, for sunrise, day, sunset and night. Constructors only seed
 * numeric defaults, so colors start as default Color and nested objects made with new stay null
 * until assigned or filled by Unity's serializer.
 */
using System;
using UnityEngine;

[Serializable]
public class weather
{
	[Serializable]
	public class rainSettings
	{
		[Serializable]
		public class springRain
		{
			[Serializable]
			public class lightRain
			{
				[Serializable]
				public class sunRiseColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class dayColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class sunSetColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class nightColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				/// <summary>
				/// Temperature range for this profile; the constructor sets 25 and 5, and nothing
				/// here checks that the minimum stays below the maximum.
				/// </summary>
				public float maximumTemperature;

				public float minimumTemperature;

				/// <summary>
				/// Starts at 1; this class only stores it and applies no range.
				/// </summary>
				public float rainFade;

				/// <summary>
				/// The constructor does not create these four references, so an instance made with
				/// new has them null until they are assigned or deserialized.
				/// </summary>
				public sunRiseColorsRain SunRiseColorsRain;

				public dayColorsRain DayColorsRain;

				public sunSetColorsRain SunSetColorsRain;

				public nightColorsRain NightColorsRain;

				/// <summary>
				/// Defaults apply at construction; values saved in a scene or asset overwrite them
				/// when Unity loads the object.
				/// </summary>
				public lightRain()
				{
					maximumTemperature = 25f;
					minimumTemperature = 5f;
					rainFade = 1f;
				}
			}

			[Serializable]
			public class heavyRain
			{
				[Serializable]
				public class sunRiseColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class dayColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class sunSetColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class nightColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				public float maximumTemperature;

				public float minimumTemperature;

				public float rainFade;

				public sunRiseColorsRain SunRiseColorsRain;

				public dayColorsRain DayColorsRain;

				public sunSetColorsRain SunSetColorsRain;

				public nightColorsRain NightColorsRain;

				/// <summary>
				/// Same defaults as lightRain (25, 5 and 1), so a fresh heavy profile holds the
				/// same values as a fresh light one.
				/// </summary>
				public heavyRain()
				{
					maximumTemperature = 25f;
					minimumTemperature = 5f;
					rainFade = 1f;
				}
			}

			/// <summary>
			/// Two integer percentages per season, both starting at 50; they are plain ints with no
			/// clamping, so values outside 0 to 100 are stored as given.
			/// </summary>
			public int rainPercentage;

			public int rainTypePercentage;

			public lightRain LightRain;

			public heavyRain HeavyRain;

			public springRain()
			{
				rainPercentage = 50;
				rainTypePercentage = 50;
			}
		}

		[Serializable]
		public class summerRain
		{
			[Serializable]
			public class lightRain
			{
				[Serializable]
				public class sunRiseColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class dayColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class sunSetColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class nightColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				public float maximumTemperature;

				public float minimumTemperature;

				public float rainFade;

				public sunRiseColorsRain SunRiseColorsRain;

				public dayColorsRain DayColorsRain;

				public sunSetColorsRain SunSetColorsRain;

				public nightColorsRain NightColorsRain;

				public lightRain()
				{
					maximumTemperature = 25f;
					minimumTemperature = 5f;
					rainFade = 1f;
				}
			}

			[Serializable]
			public class heavyRain
			{
				[Serializable]
				public class sunRiseColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class dayColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class sunSetColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class nightColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				public float maximumTemperature;

				public float minimumTemperature;

				public float rainFade;

				public sunRiseColorsRain SunRiseColorsRain;

				public dayColorsRain DayColorsRain;

				public sunSetColorsRain SunSetColorsRain;

				public nightColorsRain NightColorsRain;

				public heavyRain()
				{
					maximumTemperature = 25f;
					minimumTemperature = 5f;
					rainFade = 1f;
				}
			}

			public int rainPercentage;

			public int rainTypePercentage;

			public lightRain LightRain;

			public heavyRain HeavyRain;

			public summerRain()
			{
				rainPercentage = 50;
				rainTypePercentage = 50;
			}
		}

		[Serializable]
		public class auttumRain
		{
			[Serializable]
			public class lightRain
			{
				[Serializable]
				public class sunRiseColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class dayColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class sunSetColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class nightColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				public float maximumTemperature;

				public float minimumTemperature;

				public float rainFade;

				public sunRiseColorsRain SunRiseColorsRain;

				public dayColorsRain DayColorsRain;

				public sunSetColorsRain SunSetColorsRain;

				public nightColorsRain NightColorsRain;

				public lightRain()
				{
					maximumTemperature = 25f;
					minimumTemperature = 5f;
					rainFade = 1f;
				}
			}

			[Serializable]
			public class heavyRain
			{
				[Serializable]
				public class sunRiseColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class dayColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class sunSetColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class nightColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				public float maximumTemperature;

				public float minimumTemperature;

				public float rainFade;

				public sunRiseColorsRain SunRiseColorsRain;

				public dayColorsRain DayColorsRain;

				public sunSetColorsRain SunSetColorsRain;

				public nightColorsRain NightColorsRain;

				public heavyRain()
				{
					maximumTemperature = 25f;
					minimumTemperature = 5f;
					rainFade = 1f;
				}
			}

			public int rainPercentage;

			public int rainTypePercentage;

			public lightRain LightRain;

			public heavyRain HeavyRain;

			public auttumRain()
			{
				rainPercentage = 50;
				rainTypePercentage = 50;
			}
		}

		[Serializable]
		public class winterRain
		{
			[Serializable]
			public class lightRain
			{
				[Serializable]
				public class sunRiseColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class dayColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class sunSetColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class nightColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				public float maximumTemperature;

				public float minimumTemperature;

				public float rainFade;

				public sunRiseColorsRain SunRiseColorsRain;

				public dayColorsRain DayColorsRain;

				public sunSetColorsRain SunSetColorsRain;

				public nightColorsRain NightColorsRain;

				public lightRain()
				{
					maximumTemperature = 25f;
					minimumTemperature = 5f;
					rainFade = 1f;
				}
			}

			[Serializable]
			public class heavyRain
			{
				[Serializable]
				public class sunRiseColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class dayColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class sunSetColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				[Serializable]
				public class nightColorsRain
				{
					public Color topColor;

					public Color bottomColor;

					public Color ambientColor;
				}

				public float maximumTemperature;

				public float minimumTemperature;

				public float rainFade;

				public sunRiseColorsRain SunRiseColorsRain;

				public dayColorsRain DayColorsRain;

				public sunSetColorsRain SunSetColorsRain;

				public nightColorsRain NightColorsRain;

				public heavyRain()
				{
					maximumTemperature = 25f;
					minimumTemperature = 5f;
					rainFade = 1f;
				}
			}

			public int rainPercentage;

			public int rainTypePercentage;

			public lightRain LightRain;

			public heavyRain HeavyRain;

			public winterRain()
			{
				rainPercentage = 50;
				rainTypePercentage = 50;
			}
		}

		/// <summary>
		/// Static, so one value is shared by every rainSettings instance, and NonSerialized, so it
		/// is not saved with them.
		/// </summary>
		[NonSerialized]
		public static int randomNumber;

		public bool rainInGame;

		/// <summary>
		/// Object reference assigned from outside; it is null until set.
		/// </summary>
		public GameObject rain;

		/// <summary>
		/// The constructor sets blendRain to 0.005 and each blend time to 1; this class only stores
		/// them.
		/// </summary>
		public float blendRain;

		public float blendTimeLightRain;

		public float blendTimeHeavyRain;

		/// <summary>
		/// One settings object per season; like the nested profiles, these stay null when
		/// rainSettings is built with new, until they are assigned or deserialized.
		/// </summary>
		public springRain SpringRain;

		public summerRain SummerRain;

		public auttumRain AuttumRain;

		public winterRain WinterRain;

		/// <summary>
		/// Serialized int starting at 0, stored per instance, unlike the static randomNumber.
		/// </summary>
		public int randomType;

		public rainSettings()
		{
			blendRain = 0.005f;
			blendTimeLightRain = 1f;
			blendTimeHeavyRain = 1f;
		}
		/// <summary>
		/// Runs once before the type is first used and sets the shared randomNumber to 0, which is
		/// also the default for an int.
		/// </summary>
		static rainSettings()
		{
			randomNumber = 0;
		}
	}

	/// <summary>
	/// Serialized flag with no default set here, so it starts false.
	/// </summary>
	public bool weatherInGame;

	/// <summary>
	/// Null for a weather made with new until assigned, since weather has no constructor that
	/// creates it.
	/// </summary>
	public rainSettings RainSettings;
}
