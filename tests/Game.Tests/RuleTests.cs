/*
 * Each test seeds PlayerPrefs and static fields, starts the game through the base-class helpers,
 * drives the menus by clicking objects by name, and then checks which objects are active, what
 * texts show and what was saved. The state is always set before StartGame, so the values are
 * already in place when the game starts. Several tests also set values between clicks to check
 * both sides of a boundary.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules the game's jobs rest on: the weapon gate, unlocks, the timer, the store, the level
// locks, the saved sound settings and the control dialog.
public class RuleTests : EngineTest
{
	// Level, guns owned (SMK, MK-16, KSVK), gun chosen: whether the level plays.
	[Theory]
	[InlineData(4, "", 0, false)]
	[InlineData(5, "SMK-XS38", 1, true)]
	[InlineData(6, "", 1, false)]
	[InlineData(7, "MK-16-RIFLE", 2, true)]
	[InlineData(8, "KSVK-SNIPER-RIFLE", 1, false)]
	[InlineData(9, "KSVK-SNIPER-RIFLE", 3, true)]
	[InlineData(8, "MK-16-RIFLE", 2, true)]
	[InlineData(9, "MK-16-RIFLE", 1, false)]
	[InlineData(8, "SMK-XS38", 1, false)]
	[InlineData(10, "KSVK-SNIPER-RIFLE", 2, false)]
	[InlineData(10, "KSVK-SNIPER-RIFLE", 3, true)]
	public void TheRecommendedWeaponGateGoesByGunsOwnedAndChosen(int level, string owned, int chosen, bool plays)
	{
		// The gun pref is set only when the row names one, so rows with an empty string own no gun
		// at all. Worked row: level 9 with the KSVK owned plays only with gun 3 chosen; the same
		// level with only the MK-16 and gun 1 is refused.
		PlayerPrefs.SetInt("UnlockLevel", level);
		if (owned != "") PlayerPrefs.SetInt(owned, 1);
		ShopController.weaponNumber = chosen;
		StartGame();
		OpenLevels();
		Click("LevelsPlayBtn");
		Assert.Equal(plays, Active("LoadingPanel"));
		// The two panels are checked as opposites, so exactly one of the loading panel and the
		// weapon dialog is expected on each row.
		Assert.Equal(!plays, Active("RecommendedWeaponDialog"));
	}

	[Fact]
	public void ReplayingALowerLevelUnlocksNothing()
	{
		PlayerPrefs.SetInt("UnlockLevel", 3);
		StartGame();
		PlayLevel(1);
		Shoot("Crow1");
		// A wait of 3.2 seconds after the only crow dies is enough for the complete panel to show.
		Host.Wait(3.2f);
		Assert.True(Active("Panel_Complete"));
		// Both the saved pref and the static copy must stay at 3, since finishing level 1 is below
		// the unlocked level.
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockLevel"));
		Assert.Equal(3, staticGameValue.UnlockLevel);
	}

	[Fact]
	public void TheTimerStopsWhenTheLastCrowFalls()
	{
		StartGame();
		PlayLevel(1);
		Shoot("Crow1");
		// Waiting 70 seconds after the kill checks that the timer cannot later turn the finished
		// level into a fail.
		Host.Wait(70);
		Assert.False(Active("Panel_Fail"));
		Assert.True(Active("Panel_Complete"));
	}

	// Gun, price: one short of the price is refused, the price itself buys the gun.
	[Theory]
	[InlineData(1, 1000, "SMK-XS38")]
	[InlineData(2, 5000, "MK-16-RIFLE")]
	[InlineData(3, 10000, "KSVK-SNIPER-RIFLE")]
	public void TheStoreSellsEachGunAtItsPrice(int gun, int price, string key)
	{
		// Cash starts one short of the price, so the first buy must be refused and nothing saved.
		PlayerPrefs.SetInt("totalCash", price - 1);
		StartGame();
		OpenLevels();
		Click("StoreBtn");
		// The store opens on gun 0, so clicking next gun times lands on the gun under test.
		for (int i = 0; i < gun; i++) Click("NextGunBtn");
		Click("BuyBtn");
		Assert.Equal("NOT ENOUGH CASH", TextOf("GunBuyTxt"));
		Assert.Equal(Color.red, Find("GunBuyTxt").GetComponent<Text>().color);
		Assert.Equal(0, PlayerPrefs.GetInt(key));
		// Raising cash to exactly the price makes the second buy succeed and leave 0.
		PlayerPrefs.SetInt("totalCash", price);
		Click("BuyBtn");
		Assert.Equal("PURCHASE SUCCESSFULL", TextOf("GunBuyTxt"));
		Assert.Equal(0, PlayerPrefs.GetInt("totalCash"));
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		// Clicking on to four clicks in all wraps back to the first gun, e.g. gun 1 takes three
		// more clicks; buying must not change the chosen weapon.
		for (int i = gun; i < 4; i++) Click("NextGunBtn");
		Host.Step();
		Assert.Equal("SNIPER RIFLE", TextOf("GunTitle"));
		Assert.Equal(0, ShopController.weaponNumber);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(10)]
	public void LevelLocksFollowTheUnlockedLevelAndSelectIt(int unlocked)
	{
		PlayerPrefs.SetInt("UnlockLevel", unlocked);
		StartGame();
		OpenLevels();
		Assert.Equal(unlocked, MenuController.selectedLevel);
		Click("NextPageBtn");
		Host.Step();
		// Only the second page's locks, levels 6 to 10, are checked, after the next-page click.
		for (int level = 6; level <= 10; level++) Assert.Equal(level > unlocked, Active("Level" + level + "Lock"));
		// The selected level's button is dimmed to alpha 0.5 and all others stay at 1; with 10
		// unlocked, button index 9 is the dim one.
		for (int level = 1; level <= 10; level++)
			Assert.Equal(level == unlocked ? 0.5f : 1f, ((lockUnlockLevels)Object.FindObjectOfType(typeof(lockUnlockLevels))).buttons[level - 1].image.color.a);
	}

	[Fact]
	public void SavedSoundSettingsAreReadOnTheNextRun()
	{
		PlayerPrefs.SetInt("SFX", 0);
		PlayerPrefs.SetInt("BackgroundSound", 0);
		StartGame();
		Assert.False(Find("Music").GetComponent<AudioSource>().isPlaying);
		Click("SettingsBtn");
		// With SFX saved off, opening settings must play no click sound.
		Assert.DoesNotContain("[audio] plays button click", log);
		Assert.True(Active("SoundOffBtn"));
		Assert.True(Active("MusicOffBtn"));
		// Pressing the sound-off button turns SFX back on, so the click sound is then heard.
		Click("SoundOffBtn");
		Assert.Equal(1, PlayerPrefs.GetInt("SFX"));
		Assert.Contains("[audio] plays button click", log);
	}

	[Fact]
	public void AGamepadPluggedInAtTheFirstRunIsChosen()
	{
		// The pad is plugged in before StartGame, so it is present at the first run.
		Host.PlugJoystick("Pad");
		StartGame();
		Click("PlayBtn");
		Host.Step();
		Assert.Equal("Connected", TextOf("GamepadStatus"));
		Assert.True(Active("GamepadTick"));
		Assert.False(Active("TouchTick"));
		Assert.Equal(1, PlayerPrefs.GetInt("GamePadActive"));
		Assert.Equal(0, PlayerPrefs.GetInt("touchControl"));
	}
}
