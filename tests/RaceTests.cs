/*
 * Plays the race scenes through the driver and checks car state, saved values, drawn texts and
 * printed lines. Most tests start with Play.Race, which runs a second frame and returns the object
 * tagged Car. Then they drive with held keys, move or turn the car's transform directly, and
 * advance whole frames of 0.02 s each. Timings in the tests are counted in those frames: for
 * example, 36 frames upside down is 0.72 s. Some tests write PlayerPrefs mid-race to check that
 * values are read again on later frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The race scenes: the car, the endless track, coins, cameras, pause, flipping, ads and the gun.</summary>
public class RaceTests
{
	// GUI points at the middle of the race's buttons.
	const float PauseX = 1210, PauseY = 110, ReloadX = 620, ExitX = 368, ResumeX = 917, OverlayY = 348;
	const float RestartX = 426, FlippedMenuX = 842, FlippedY = 370, HudMenuX = 1210, HudMenuY = 45;

	static CarController Drive(GameObject car) { return car.GetComponent<CarController>(); }

	/// <summary>
	/// Turns the car upside down (180 degrees about z) and runs the given number of frames without
	/// touching it again.
	/// </summary>
	static void Flip(GameObject car, int frames)
	{
		car.transform.eulerAngles = new Vector3(0f, 0f, 180f);
		Driver.Frames(frames);
	}

	[Fact]
	public void Job6_TheSavedCarComesOut_AndNoChoiceMeansCar1()
	{
		GameObject car = Play.Race("Map_2_Winter", ("NamMachine", 3));
		Assert.Equal("Car3", car.name);
		// Only the saved car is in the scene. An absent object converts to false through Object's
		// bool conversion.
		Assert.False(Play.Find("Car1"));
		car = Play.Race("Map_1_Summer");
		Assert.Equal("Car1", car.name);
		// With no saved choice, car 1 comes out and NamMachine is saved as 1.
		Assert.Equal(1, PlayerPrefs.GetInt("NamMachine"));
	}

	[Fact]
	public void Job7_UpgradesSetPower_WDrivesRight_SBacks_AirTurns_SpeedCapped_CameraZooms()
	{
		GameObject car = Play.Race("Map_1_Summer", ("OptionCar_Power_1", 2), ("OptionCar_Rotation_1", 1));
		// Power level 2 gives 1600 power, and rotation level 1 gives 550.
		Assert.Equal(1600, Drive(car).power);
		Assert.Equal(550f, Drive(car).Rotation);
		Driver.Key("W", 10);
		Assert.True(car.rigidbody2D.velocity.x > 0f && car.transform.position.x > 0f);
		Assert.True(UnityEngine.Camera.main.orthographicSize < 15f);
		Driver.Key("S", 30);
		Assert.True(car.rigidbody2D.velocity.x < 0f);
		Driver.Key("W", 150);
		// The upper bound is maxSpeed plus 1600 / 10 * 0.02 = 3.2, leaving room for one frame's
		// push past the cap.
		Assert.InRange(car.rigidbody2D.velocity.magnitude, 190f, Drive(car).maxSpeed + 1600f / 10f * 0.02f);
		// The car is lifted to y 4 and its velocity zeroed, so the following W frames show that W
		// does not drive it in the air.
		car.transform.position = new Vector3(car.transform.position.x, 4f, 0f);
		Driver.Frames();
		car.rigidbody2D.velocity = new Vector2(0f, 0f);
		Driver.Key("W", 5);
		Assert.Equal(0f, car.rigidbody2D.velocity.x);
		Driver.Key("A", 10);
		// In the air, A turns the car up to 90 degrees and D gives it a negative (clockwise)
		// angular velocity.
		Assert.InRange(car.transform.eulerAngles.z, 0.1f, 90f);
		Driver.Key("D", 25);
		Assert.True(car.rigidbody2D.angularVelocity < 0f);
	}

	[Fact]
	public void UpgradeLevels4And5_GiveTheSamePowerAndRotation()
	{
		GameObject car = Play.Race("Map_1_Summer", ("OptionCar_Power_1", 4), ("OptionCar_Rotation_1", 4));
		Assert.Equal(1700, Drive(car).power);
		Assert.Equal(700f, Drive(car).Rotation);
		// Raising both levels to 5 mid-race and running a frame still gives 1700 and 700, so level
		// 5 adds nothing over 4.
		PlayerPrefs.SetInt("OptionCar_Power_1", 5);
		PlayerPrefs.SetInt("OptionCar_Rotation_1", 5);
		Driver.Frames();
		Assert.Equal(1700, Drive(car).power);
		Assert.Equal(700f, Drive(car).Rotation);
	}

	[Fact]
	public void Job8_UpsideDownShowsTheFlippedScreen_RSetsItUpright_RestartReloads()
	{
		GameObject car = Play.Race("Map_1_Summer");
		car.transform.position = new Vector3(10f, -4f, 0f);
		Flip(car, 40);
		Assert.Equal(0f, Time.timeScale);
		// Time stops once the car has been flipped long enough, and the flipped screen draws
		// "False" and brings out Intersial.
		Assert.True(Play.Drawn("False"));
		Assert.True(Play.Find("Intersial"));
		Driver.Key("R");
		Assert.Equal(0f, car.transform.eulerAngles.z);
		// R turns the car upright and raises it from y -4 to -1.
		Assert.Equal(-1f, car.transform.position.y, 3);
		Flip(car, 40);
		// A one-frame hold is used on the flipped screen's buttons, whose clicks the tests send as
		// holds.
		Driver.Hold(RestartX, FlippedY, 1);
		Assert.True(Play.Printed("[level] Map_1_Summer"));
		car = Play.Race("Map_1_Summer");
		Flip(car, 40);
		Driver.Hold(FlippedMenuX, FlippedY, 1);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void FlipTimer_Needs0_7sUpsideDownInARow()
	{
		GameObject car = Play.Race("Map_1_Summer");
		car.transform.position = new Vector3(10f, -4f, 0f);
		Flip(car, 30);
		car.transform.eulerAngles = new Vector3(0f, 0f, 0f);
		// One upright frame resets the timer, so the next 30 frames (0.6 s) are not enough.
		Driver.Frames();
		Flip(car, 30);
		Assert.False(Drive(car).on_roof);
		Assert.Equal(1f, Time.timeScale);
		// Six more frames make 36, or 0.72 s, which is past 0.7 s.
		Driver.Frames(6);
		Assert.True(Drive(car).on_roof);
		car.transform.eulerAngles = new Vector3(0f, 0f, 0f);
		// R leaves an upright car at its height, even with on_roof set.
		Driver.Key("R");
		Assert.Equal(-4f, car.transform.position.y, 3);
	}

	[Fact]
	public void Job9_TrackSpawnsAhead_DropsBehind_CountsPoints_SavesBest_MenuButton()
	{
		GameObject car = Play.Race("Map_1_Summer");
		Driver.Key("W", 60);
		float x = car.transform.position.x;
		Transform[] pieces = Object.FindObjectsOfType(typeof(Map)).Select(m => ((Map)m).transform).ToArray();
		Assert.Contains(pieces, p => p.position.x > x);
		// After 60 frames of W, there is track ahead of the car and no piece more than 46 units
		// behind it.
		Assert.DoesNotContain(pieces, p => x - p.position.x > 46f);
		// Points are the car's x rounded to a whole number. They are saved as the summer best and
		// drawn in the HUD.
		float points = Mathf.Round(x);
		Assert.Equal(points, PlayerPrefs.GetFloat("Best_Map_Summer"));
		Assert.True(Play.Drawn("Points: " + points));
		Assert.True(Play.Drawn("Money: " + PlayerPrefs.GetInt("Money")));
		Driver.Click(HudMenuX, HudMenuY);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void BestScore_IsSavedOnlyWhenBeaten()
	{
		Play.Race("Map_1_Pustine");
		PlayerPrefs.SetFloat("Best_Map_Pustine", 1000f);
		Driver.Key("W", 40);
		// A best of 1000 is not overwritten by a short drive. Each track keeps its own key, so the
		// summer best stays 0.
		Assert.Equal(1000f, PlayerPrefs.GetFloat("Best_Map_Pustine"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("Best_Map_Summer"));
		// Lowering the saved best below the current points makes the next frame save the new
		// score.
		PlayerPrefs.SetFloat("Best_Map_Pustine", 5f);
		Driver.Frames();
		Assert.True(PlayerPrefs.GetFloat("Best_Map_Pustine") > 5f);
	}

	[Fact]
	public void Job10_CoinsPayOnceWithASound_BobbingCoinDisappearsNearTheCar()
	{
		GameObject car = Play.Race("Map_1_Summer", ("Money", 1));
		Driver.Key("W", 52);
		// Starting from 1, the money reaches 131, so the coins on the way pay 130 in total with
		// three coin sounds.
		Assert.Equal(131, PlayerPrefs.GetInt("Money"));
		Assert.Equal(3, Driver.Lines.Count(l => l == "[sound] coinClip volume 1"));
		// No coin is left more than 2 units behind the car.
		Assert.DoesNotContain(Object.FindObjectsOfType(typeof(Coint)), c => ((Coint)c).transform.position.x < car.transform.position.x - 2f);
		Play.Race("Map_1_Summer");
		Driver.Frames(200);
		// In a fresh race, the coin named Coin is still above y -10 after 200 frames of bobbing.
		Assert.True(Play.Find("Coin").transform.position.y > -10f);
	}

	[Fact]
	public void Coin_PaysOnceWhileTheCarStaysOnIt()
	{
		GameObject car = Play.Race("Map_2_Winter");
		Driver.Frames();
		GameObject coin = Play.Find("Coin25c");
		// The car is put on the coin and kept there for five frames. The money rises by 25 only
		// once, and the coin is destroyed.
		car.transform.position = coin.transform.position;
		Driver.Frames(5);
		Assert.Equal(25, PlayerPrefs.GetInt("Money"));
		Assert.False(coin);
	}

	[Fact]
	public void Job11_CamerasFollow_CZooms_BackStopCatchesUp()
	{
		GameObject car = Play.Race("Map_1_Summer");
		Transform follow = Play.Find("FollowCamera").transform, gun = Play.Find("Gun").transform;
		Assert.Equal(0f, follow.position.x);
		Driver.Frames(5);
		// After five frames the follow camera sits 2 units right of the gun, and the back stop is
		// at x -15.
		Assert.Equal(gun.position.x + 2f, follow.position.x, 3);
		Assert.Equal(-15f, Play.Find("BackStop").transform.position.x, 1);
		car.transform.position = new Vector3(12f, -20f, 0f);
		Driver.Frames();
		Transform main = UnityEngine.Camera.main.transform;
		Assert.Equal(12f, main.position.x, 3);
		// Moving the car to (12, -20) puts the main camera at (12, -13) on the next frame, 7 units
		// above the car.
		Assert.Equal(-13f, main.position.y, 3);
		Driver.Key("C");
		Driver.Frames(3);
		// C, followed by three frames, zooms the camera in below 14.9.
		Assert.True(UnityEngine.Camera.main.orthographicSize < 14.9f);
	}

	[Fact]
	public void Job12_PauseStopsTime_PlayResumes_ReloadAndExitLoad()
	{
		Play.Race("Map_2_Winter");
		Driver.Click(PauseX, PauseY);
		Assert.Equal(0f, Time.timeScale);
		// The pause overlay is drawn while time is stopped, and Resume clears both the overlay and
		// the stop on the next frame.
		Assert.True(Play.Drawn("Total: "));
		Driver.Click(ResumeX, OverlayY);
		Driver.Frames();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Play.Drawn("Total: "));
		Driver.Click(PauseX, PauseY);
		Driver.Click(ReloadX, OverlayY);
		Assert.True(Play.Printed("[level] Map_2_Winter"));
		Driver.Frames(2);
		Driver.Click(PauseX, PauseY);
		Driver.Click(ExitX, OverlayY);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void Job13_SwitchedOnIntersialShowsTheInterstitial_AndRemovesTheBanner()
	{
		Play.Race("Map_1_Summer");
		Assert.True(Play.Find("AdmobVNTISObject"));
		Assert.False(Play.Printed("[ad] interstitial"));
		GameObject car = GameObject.FindGameObjectWithTag("Car");
		// Switching on the car's Intersial object enables its interstitial component within two
		// frames. It also prints the interstitial and removes the banner object.
		Drive(car)._Intersial.SetActive(true);
		Driver.Frames(2);
		Assert.True(Drive(car)._Intersial.GetComponent<AdmobVNTIS_Interstitial>().enabled);
		Assert.True(Play.Printed("[ad] interstitial"));
		Assert.False(Play.Find("AdmobVNTISObject"));
	}

	[Fact]
	public void Job14_GunFacesTheMouse_FiresRockets_CrateAndDeleterGo()
	{
		Play.Race("Map_1_Summer");
		GameObject gun = Play.Find("Gun");
		// WorldToScreenPoint measures y from the bottom, while the driver takes GUI points from
		// the top. Height - y - 100 therefore puts the mouse 100 px right of and 100 px above the
		// gun, which is 45 degrees.
		Vector3 at = UnityEngine.Camera.main.WorldToScreenPoint(gun.transform.position);
		Driver.Point(at.x + 100f, Screen.height - at.y - 100f);
		Assert.Equal(45f, gun.transform.eulerAngles.z, 1);
		Assert.True(Play.Find("Deleter"));
		Driver.Frames(3);
		// The Deleter object is gone after three frames.
		Assert.False(Play.Find("Deleter"));
		Driver.Key("Fire1");
		Assert.True(Play.Find("Flash").GetComponent<SpriteRenderer>().enabled);
		Rigidbody2D rocket = Play.Find("Rocket").rigidbody2D;
		// Fire1 shows the flash for one frame and fires a rocket at 10 units a second along the
		// gun's right axis.
		Assert.Equal(gun.transform.right.x * 10f, rocket.velocity.x, 3);
		Driver.Frames();
		Assert.False(Play.Find("Flash").GetComponent<SpriteRenderer>().enabled);
		Driver.Frames(43);
		// After 43 more frames the crate's disappear animation has started, but the crate remains.
		// The rocket goes 8 frames later, and the crate 25 frames after that, with no exception
		// printed.
		Assert.True(Play.Printed("[animation] CrateDisappear on Center"));
		Assert.True(Play.Find("Crate"));
		Driver.Frames(8);
		Assert.False(Play.Find("Rocket"));
		Driver.Frames(25);
		Assert.False(Play.Find("Crate"));
		Assert.DoesNotContain(Driver.Lines, l => l.StartsWith("[exception]"));
	}

	[Fact]
	public void Job15_BackToVehicleSel_SwapsSprites_RestartsTime_LoadsTheSelector()
	{
		Play.Race("Map_1_Summer");
		GameObject button = Play.Find("BackToVehicleSel");
		button.SendMessage("OnMouseDown");
		Assert.Equal("DownClick", button.GetComponent<SpriteRenderer>().sprite.name);
		// Time is stopped before OnMouseUp so that the test shows the release restarting it at
		// scale 1.
		Time.timeScale = 0f;
		button.SendMessage("OnMouseUp");
		Assert.Equal("UpClick", button.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(1f, Time.timeScale);
		Driver.Frames();
		// The vehicle selector is checked after one more frame.
		Assert.Equal("VehicleLevelSelector", Application.loadedLevelName);
	}
}
