/*
 * Sends Unity mouse messages by object name to buttons in the Main Menu and VehicleLevelSelector
 * scenes, then checks tints, sprite swaps, audio volume, quality level, quit state, printed lines
 * and scene loads. Every test loads its scene first, and every check follows a Mouse call.
 */
using UnityEngine;
using Xunit;

/// <summary>The Main Menu and VehicleLevelSelector scenes, played with mouse messages.</summary>
public class SpriteButtonTests
{
	static SpriteRenderer Sprite(string name) { return Play.Find(name).GetComponent<SpriteRenderer>(); }

	/// <summary>
	/// SendMessage calls the named handler directly, so no pointer input or raycast is involved;
	/// the checks run only after Driver.Frames returns.
	/// </summary>
	static void Mouse(string name, string message)
	{
		Play.Find(name).SendMessage(message);
		Driver.Frames();
	}

	[Fact]
	public void Job16_SoundButtonsTintOnHover_AndSetTheVolume()
	{
		Play.Scene("Main Menu");
		Mouse("SoundOff", "OnMouseEnter");
		Color c = Sprite("SoundOff").color;
		// Only r, g and b are compared, so alpha is left unchecked.
		Assert.Equal((1f, 0f, 0f), (c.r, c.g, c.b));
		Mouse("SoundOff", "OnMouseExit");
		c = Sprite("SoundOff").color;
		Assert.Equal((1f, 1f, 1f), (c.r, c.g, c.b));
		Mouse("SoundOff", "OnMouseUpAsButton");
		Assert.Equal(0f, AudioListener.volume);
		Mouse("SoundOn", "OnMouseEnter");
		c = Sprite("SoundOn").color;
		Assert.Equal((0f, 1f, 0f), (c.r, c.g, c.b));
		Mouse("SoundOn", "OnMouseUpAsButton");
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void Job17_GraphicsButtonsSwapSprites_AndSetTheQuality()
	{
		Play.Scene("Main Menu");
		Mouse("GFXHigh", "OnMouseEnter");
		Assert.Equal("DownClick", Sprite("GFXHigh").sprite.name);
		Mouse("GFXHigh", "OnMouseExit");
		Assert.Equal("UpClick", Sprite("GFXHigh").sprite.name);
		Mouse("GFXHigh", "OnMouseUpAsButton");
		Assert.Equal(5, QualitySettings.GetQualityLevel());
		Mouse("GFXLow", "OnMouseUpAsButton");
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Assert.True(Play.Printed("[quality] 0"));
	}

	[Fact]
	public void Job18_ExitQuitsOnRelease()
	{
		Play.Scene("Main Menu");
		Mouse("Exit", "OnMouseDown");
		Assert.Equal("DownClick", Sprite("Exit").sprite.name);
		// The press alone must not quit; the following OnMouseUp is what sets Quitted.
		Assert.False(Driver.Quitted);
		Mouse("Exit", "OnMouseUp");
		Assert.True(Driver.Quitted);
	}

	[Fact]
	public void Job19_LevelsFadesThePanels()
	{
		Play.Scene("VehicleLevelSelector");
		Mouse("Levels", "OnMouseUpAsButton");
		Assert.True(Play.Printed("[animation] VehicleSelFadeIn on VehicleSelector"));
		Assert.True(Play.Printed("[animation] LevelSelFadeOut on LevelSelector"));
	}

	[Fact]
	public void Job20_BackRemovesSpawnerAndEnabler_AndLoadsMainMenu()
	{
		Play.Scene("VehicleLevelSelector");
		// References are taken before the click so the later asserts test these same objects.
		GameObject spawner = Play.Find("CarSpawner"), enabler = Play.Find("CarEnabler");
		Mouse("Back", "OnMouseUpAsButton");
		// Unity's bool conversion of a destroyed object is false.
		Assert.False(spawner);
		Assert.False(enabler);
		Assert.Equal("Main Menu", Application.loadedLevelName);
	}
}
