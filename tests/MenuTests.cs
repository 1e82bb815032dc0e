/*
 * Plays the Menu scene through the driver by clicking fixed GUI points, then checks saved
 * PlayerPrefs values, the texts of drawn controls and printed lines. Each test first calls
 * Play.Scene, which clears the save, writes the given ints and runs one frame, so tests do not
 * depend on one another. Between clicks some tests write PlayerPrefs or the components' NotMoney
 * flags directly. This sets up the next case without going back through the screens. The
 * assertions pin the prices: 35000 and 50000 for the locked tracks, 10000 and 25000 for cars 2 and
 * 3, and garage upgrades whose cost rises with the level.
 */
using UnityEngine;
using Xunit;

/// <summary>The Menu scene: title, track choice, car choice, garage and the ad plugin's buttons.</summary>
public class MenuTests
{
	// GUI points (pixels from the top-left) at the middle of the menu's buttons on the 1280 x 720 screen.
	const float PlayX = 640, PlayY = 234, ExitX = 645, ExitY = 490, SettingX = 70, SettingY = 60;
	const float SummerX = 180, WinterX = 640, DesertX = 1094, TrackY = 320, BackX = 1150, BackY = 676;
	const float CarX = 640, CarY = 384, RightX = 1200, RightY = 370, OkX = 645, OkY = 490;
	const float GarageMenuX = 1210, GarageMenuY = 45, GarageRightX = 1200, GarageArrowY = 330;
	const float PowerX = 178, MassX = 640, RotX = 1090, UpgradeY = 540, GarageOkX = 645, GarageOkY = 350;

	/// <summary>
	/// The title and the garage are two components on the one object named Menu. The tests tell
	/// which screen is up from their enabled flags.
	/// </summary>
	static Menu Title { get { return Play.Find("Menu").GetComponent<Menu>(); } }
	static Garaj Garage { get { return Play.Find("Menu").GetComponent<Garaj>(); } }

	// From the title with the given money: Play, the summer track, then a click on car 2.
	static void ClickCar2(int money)
	{
		Play.Scene("Menu", ("Money", money));
		Driver.Click(PlayX, PlayY);
		Driver.Click(SummerX, TrackY);
		// The right arrow brings car 2 into view, and the click on the car then tries to buy it.
		Driver.Click(RightX, RightY);
		Driver.Click(CarX, CarY);
	}

	[Fact]
	public void Job1_TitleOpensTrackChoiceAndGarage_AKeepsSaves_ExitQuits()
	{
		Play.Scene("Menu", ("Money", 700));
		Driver.Click(PlayX, PlayY);
		Assert.True(Play.Drawn("Choise map"));
		Driver.Click(BackX, BackY);
		Driver.Click(SettingX, SettingY);
		Assert.True(Garage.enabled);
		Assert.False(Title.enabled);
		Driver.Click(GarageMenuX, GarageMenuY);
		Assert.True(Title.enabled);
		// Pressing A must leave the saved money at 700, as the test name says.
		Driver.Key("A");
		Assert.Equal(700, PlayerPrefs.GetInt("Money"));
		Driver.Click(ExitX, ExitY);
		Assert.True(Driver.Quitted);
	}

	[Fact]
	public void Job2_TrackChoiceShowsMoneyAndBest_OpensWinterWithMoney_SummerGoesToCars()
	{
		Play.Scene("Menu", ("Money", 35000));
		PlayerPrefs.SetFloat("Best_Map_Summer", 321f);
		Driver.Click(PlayX, PlayY);
		Driver.Frames();
		Assert.True(Play.Drawn("Money: 35000"));
		// The float 321 saved as the summer best is expected as "Best: 321", with no decimals.
		Assert.True(Play.Drawn("Best: 321"));
		Driver.Click(WinterX, TrackY);
		// 35000 is exactly the winter price, so the purchase goes through and Winter_By becomes 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Winter_By"));
		Driver.Click(SummerX, TrackY);
		// The summer track is open with no purchase. Choosing it sets the level name and moves on
		// to the car choice.
		Assert.Equal("Map_1_Summer", Title.NameLavel);
		Assert.True(Play.Drawn("Choise car"));
	}

	[Fact]
	public void LockedTracks_RefuseOneShortOfThePrice_UntilOk()
	{
		Play.Scene("Menu", ("Money", 34999));
		Driver.Click(PlayX, PlayY);
		Driver.Click(WinterX, TrackY);
		// 34999 is one short of the winter price, so Winter_By stays 0 and the refusal box is
		// drawn.
		Assert.Equal(0, PlayerPrefs.GetInt("Winter_By"));
		Assert.True(Play.Drawn("Have not money"));
		Driver.Click(OkX, OkY);
		Driver.Frames();
		Assert.False(Play.Drawn("Have not money"));
		// 49999 is one short of the price of the track at DesertX. Ok is clicked before the next
		// try so that the refusal box is gone first.
		PlayerPrefs.SetInt("Money", 49999);
		Driver.Click(DesertX, TrackY);
		Assert.Equal(0, PlayerPrefs.GetInt("Pustine_By"));
		Assert.True(Title.NotMoney);
		PlayerPrefs.SetInt("Money", 50000);
		Driver.Click(OkX, OkY);
		Driver.Click(DesertX, TrackY);
		Assert.Equal(1, PlayerPrefs.GetInt("Pustine_By"));
	}

	[Fact]
	public void Job3_BuysCar2_ChoosesIt_AndLoadsTheTrack()
	{
		ClickCar2(12000);
		// 12000 - 10000 leaves 2000, and the Machine save records car 2 as bought.
		Assert.Equal(2, PlayerPrefs.GetInt("Machine"));
		Assert.Equal(2000, PlayerPrefs.GetInt("Money"));
		// A second click on a car that is already owned chooses it (NamMachine 2) and starts
		// loading the chosen summer track.
		Driver.Click(CarX, CarY);
		Assert.Equal(2, PlayerPrefs.GetInt("NamMachine"));
		Assert.True(Play.Drawn("Loading..."));
		Assert.Equal("Map_1_Summer", Application.loadedLevelName);
	}

	[Fact]
	public void CarPrices_Car2Costs10000_Car3NeedsCar2AndCosts25000()
	{
		ClickCar2(9999);
		Assert.Equal(0, PlayerPrefs.GetInt("Machine"));
		Assert.True(Play.Drawn("Have not money"));
		Driver.Click(OkX, OkY);
		PlayerPrefs.SetInt("Money", 40000);
		// A second right arrow brings car 3 into view. Buying it with 40000 fails while car 2 is
		// not owned, and the money stays untouched.
		Driver.Click(RightX, RightY);
		Driver.Click(CarX, CarY);
		Assert.Equal(0, PlayerPrefs.GetInt("Machine"));
		Assert.Equal(40000, PlayerPrefs.GetInt("Money"));
		// With car 2 marked as owned, 24999 is one short for car 3. NotMoney is cleared by hand so
		// that the next click is taken.
		PlayerPrefs.SetInt("Machine", 2);
		PlayerPrefs.SetInt("Money", 24999);
		Driver.Click(CarX, CarY);
		Assert.True(Title.NotMoney);
		Title.NotMoney = false;
		PlayerPrefs.SetInt("Money", 25000);
		Driver.Click(CarX, CarY);
		Assert.Equal(3, PlayerPrefs.GetInt("Machine"));
		// 25000 - 25000 leaves 0 and sets Machine to 3.
		Assert.Equal(0, PlayerPrefs.GetInt("Money"));
	}

	[Fact]
	public void Job4_GarageUpgradesTheCarInView_AndRefusesWithoutMoney()
	{
		Play.Scene("Menu", ("Money", 1500));
		Driver.Click(SettingX, SettingY);
		Driver.Frames();
		// The garage's right arrow moves the view to car 2, so the upgrade keys end in _2.
		Driver.Click(GarageRightX, GarageArrowY);
		Driver.Click(PowerX, UpgradeY);
		Assert.Equal(1, PlayerPrefs.GetInt("OptionCar_Power_2"));
		// 1500 - 1000 shows the first power level costs 500. Mass and rotation at level 1 take the
		// other 1000, leaving 0.
		Assert.Equal(1000, PlayerPrefs.GetInt("Money"));
		Driver.Click(MassX, UpgradeY);
		Driver.Click(RotX, UpgradeY);
		Assert.Equal(1, PlayerPrefs.GetInt("OptionCar_Mass_2"));
		Assert.Equal(1, PlayerPrefs.GetInt("OptionCar_Rotation_2"));
		Assert.Equal(0, PlayerPrefs.GetInt("Money"));
		// With 0 money the power upgrade is refused, and its level stays at 1.
		Driver.Click(PowerX, UpgradeY);
		Assert.Equal(1, PlayerPrefs.GetInt("OptionCar_Power_2"));
		Assert.True(Play.Drawn("Have not money"));
		Driver.Click(GarageOkX, GarageOkY);
		Driver.Frames();
		Assert.False(Play.Drawn("Have not money"));
		Driver.Click(GarageMenuX, GarageMenuY);
		Assert.True(Title.enabled);
	}

	[Fact]
	public void Garage_RefusesOneShort_BuysAtExactlyThePrice_AndStopsAtLevel5()
	{
		// Car 1 starts with power at level 3, and 3999 is one short of the 4000 that level 4
		// costs.
		Play.Scene("Menu", ("Money", 3999), ("OptionCar_Power_1", 3));
		Driver.Click(SettingX, SettingY);
		Driver.Frames();
		Driver.Click(PowerX, UpgradeY);
		Assert.Equal(3, PlayerPrefs.GetInt("OptionCar_Power_1"));
		Assert.True(Garage.NotMoney);
		Garage.NotMoney = false;
		PlayerPrefs.SetInt("Money", 4000);
		Driver.Click(PowerX, UpgradeY);
		Assert.Equal(4, PlayerPrefs.GetInt("OptionCar_Power_1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Money"));
		PlayerPrefs.SetInt("Money", 100000);
		Driver.Click(PowerX, UpgradeY);
		Driver.Click(PowerX, UpgradeY);
		Assert.Equal(5, PlayerPrefs.GetInt("OptionCar_Power_1"));
		// From 100000 the step from level 4 to 5 takes 6000. The second click changes nothing, so
		// the level stays at 5 and 94000 is left.
		Assert.Equal(94000, PlayerPrefs.GetInt("Money"));
		Assert.True(Play.Drawn("Power 5/5"));
	}

	[Fact]
	public void Job5_AdButtonsCallThePluginAndShowTheirToasts()
	{
		Play.Scene("Menu");
		// Each ad button is pressed by sending OnMouseDown to its object by name. This drives the
		// plugin without a GUI click.
		foreach (string button in new[] { "ShowBanner", "HideBanner", "Margin", "MarginAlign", "Rules", "LoadInterstitial" })
			Play.Find(button).SendMessage("OnMouseDown");
		Assert.True(Play.Printed("[ad] _showBanner()"));
		Assert.True(Play.Printed("[android] admob.admob(You've just clicked showBanner, 0)"));
		Assert.True(Play.Printed("[ad] _hideBanner()"));
		Assert.True(Play.Printed("[android] admob.admob(You've just clicked hideBanner, 0)"));
		Assert.True(Play.Printed("[ad] setMargins(0.3, 0.3)"));
		Assert.True(Play.Printed("[android] admob.admob(You've just clicked margin, 0)"));
		Assert.True(Play.Printed("[ad] setRules(ALIGN_PARENT_BOTTOM, 1)"));
		Assert.True(Play.Printed("[android] admob.admob(You've just clicked margin&align, 0)"));
		Assert.True(Play.Printed("[ad] setRules(ALIGN_PARENT_LEFT CENTER_VERTICAL, 2)"));
		Assert.True(Play.Printed("[android] admob.admob(You've just clicked rules, 0)"));
		Assert.True(Play.Printed("[android] admob.admob(this text show when AdOpened, 1)"));
	}
}
