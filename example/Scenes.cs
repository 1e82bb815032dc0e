/*
 * Builds each scene from objects made in code and hands Driver one builder per name, in build
 * order; Driver runs a builder when it loads that scene, after clearing the last one. The builders
 * share helpers: Make places an object at a world point, Add attaches a component and fills its
 * empty public asset fields, Box adds a collider, and SpriteButton joins the three. The three race
 * maps share one builder, whose index sets the map flags on the cars and the world.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// The build's scenes, in build order, built in code as Unity would load them from the scene files.
/// Missing art is blank: every empty Sprite, AudioClip and GUIStyle field gets a placeholder named
/// after the field. The race track lies below y = 0: ground tops at y = -12, the car's middle at -10.5.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Program loads index 0 first, and the race builder reads Names[index] back for its pause
	/// menu.
	/// </summary>
	public static readonly string[] Names = { "Menu", "Map_1_Summer", "Map_2_Winter", "Map_1_Pustine", "Main Menu", "VehicleLevelSelector" };

	public static void Register()
	{
		Driver.AddScene(Names[0], MenuScene);
		for (int i = 1; i <= 3; i++)
		{
			// A for loop has one variable for the whole loop, so without this copy every lambda
			// would see its final value, 4.
			int index = i;
			Driver.AddScene(Names[i], () => RaceScene(index));
		}
		Driver.AddScene(Names[4], MainMenuScene);
		Driver.AddScene(Names[5], VehicleLevelSelectorScene);
	}

	static GameObject Make(string name, float x = 0f, float y = 0f, GameObject parent = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, 0f);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component
	{
		T c = go.AddComponent<T>();
		// Public instance fields, inherited ones too, are checked after AddComponent, so one that
		// already holds a value is left alone.
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(c) != null) continue;
			if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle { name = f.Name });
			else if (f.FieldType == typeof(Sprite)) f.SetValue(c, new Sprite { name = f.Name });
			else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
		}
		return c;
	}

	static BoxCollider2D Box(GameObject go, float width, float height, bool trigger = false)
	{
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		return box;
	}

	static GameObject SpriteButton<T>(string name, float x, float y) where T : Component
	{
		GameObject go = Make(name, x, y);
		go.AddComponent<SpriteRenderer>();
		Box(go, 2f, 1f);
		Add<T>(go);
		return go;
	}

	static GameObject MainCamera(float x, float y)
	{
		GameObject go = Make("Main Camera", x, y);
		go.transform.position = new Vector3(x, y, -10f);
		go.tag = "MainCamera";
		// At 1280 x 720 a half height of 15 gives a half width near 26.7; in a race, the ground
		// top at -12 under the camera at -10.5 lands at screen y 360 x (1 - 1.5 / 15) = 324.
		go.AddComponent<UnityEngine.Camera>().orthographicSize = 15f;
		return go;
	}

	static void MenuScene()
	{
		MainCamera(0f, 0f);
		GameObject menu = Make("Menu");
		menu.AddComponent<AudioSource>();
		Menu title = Add<Menu>(menu);
		title.w = 4f; title.s = 4f; title.a = 2f; title.d = 2f;
		Garaj garage = Add<Garaj>(menu);
		garage.w = 4f; garage.s = 4f; garage.a = 2f; garage.d = 2f;
		// Disabled, the garage gets no Start, Update or OnGUI from Driver until something enables
		// it.
		garage.enabled = false;
		Add<AdmobVNTIS>(Make("AdmobVNTISObject"));
		Add<AdmobVNTIS_Interstitial>(Make("Interstitial"));
		SpriteButton<clickToShowBanner>("ShowBanner", -10f, -8f);
		SpriteButton<clickToHideBanner>("HideBanner", -6f, -8f);
		SpriteButton<clickToShowMargin>("Margin", -2f, -8f);
		SpriteButton<clickToShowMarginAndThenAlign>("MarginAlign", 2f, -8f);
		SpriteButton<clickToShowRules>("Rules", 6f, -8f);
		SpriteButton<clicktoloadinterstitial>("LoadInterstitial", 10f, -8f);
	}

	static void RaceScene(int index)
	{
		// Prefabs wait, unseen, under an inactive holder until they are copied.
		GameObject prefabs = Make("Prefabs");
		// Driver skips behaviours and boxes whose object is inactive in the hierarchy, so nothing
		// under this holder starts, updates or collides.
		prefabs.SetActive(false);
		GameObject piece = Make("Piece", 0f, 0f, prefabs);
		Add<Map>(piece);
		// Within the piece the ground spans x 0 to 40 with its top at y 0, and SpawnMap marks its
		// right end.
		Box(Make("Ground", 20f, -1f, piece), 40f, 2f);
		Make("SpawnMap", 40f, 0f, piece).tag = "SpawnMap";
		Add<Coint>(Make("Coin", 8f, 2.5f, piece));
		Coin<Coin5cScript>("Coin5c", 14f, piece);
		Coin<Coin25cScript>("Coin25c", 20f, piece);
		Coin<Coin100cScript>("Coin100c", 26f, piece);
		GameObject rocket = Make("Rocket", 0f, 0f, prefabs);
		Rigidbody2D rocketBody = rocket.AddComponent<Rigidbody2D>();
		Box(rocket, 0.5f, 0.2f);
		Add<BulletIgnoreVehicles>(rocket);
		Add<DestroyScript>(rocket);

		GameObject intersial = Make("Intersial");
		// Inactive and disabled, the interstitial skips the Start that would show it on the first
		// frame; the cars and AdMobControl keep it instead.
		intersial.SetActive(false);
		AdmobVNTIS_Interstitial interstitial = Add<AdmobVNTIS_Interstitial>(intersial);
		interstitial.enabled = false;
		Add<AdMobControl>(intersial).AdMob = interstitial;

		GameObject cars = Make("Cars");
		NamCar chooser = Add<NamCar>(cars);
		chooser.Cars = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Each car's 3 x 2 box runs from y -11.5 to -9.5, half a unit above the ground top at
			// -12.
			GameObject car = Make("Car" + (i + 1), 0f, -10.5f);
			car.tag = "Car";
			car.SetActive(false);
			car.AddComponent<Rigidbody2D>().mass = 10f;
			Box(car, 3f, 2f);
			CarController drive = Add<CarController>(car);
			drive.Car_1 = i == 0; drive.Car_2 = i == 1; drive.Car_3 = i == 2;
			drive.NamLvl = index;
			drive.car = car.transform;
			// At -11.7 the point lies between the car box's bottom and the ground top, so a ray
			// cast straight down from it meets the ground 0.3 below.
			drive.raycast = Make("Raycast", 0f, -11.7f, car).transform;
			drive._Intersial = intersial;
			drive.reverse = 1000;
			GameObject gun = Make("Gun", 0f, -9f, car);
			gun.tag = "Player";
			Box(gun, 1f, 0.5f);
			Add<GunRotate>(gun);
			BulletScript shooter = Add<BulletScript>(gun);
			shooter.rocket = rocketBody;
			shooter.flash = Make("Flash", 0.8f, -9f, gun).AddComponent<SpriteRenderer>();
			chooser.Cars[i] = car;
		}

		GameObject view = MainCamera(0f, -10.5f);
		Add<CameraFolow>(view);
		Add<CameraFOV>(view);
		CameraScript follow = Add<CameraScript>(Make("FollowCamera", 0f, -10.5f));
		follow.isNoTarget = true;
		follow.settings = new Camera();

		GameObject world = Make("World");
		World track = Add<World>(world);
		track.Summer = index == 1; track.Minter = index == 2; track.Pustine = index == 3;
		track.StartPoint = Make("StartPoint", 0f, -10.5f).transform;
		track.Maps = new[] { piece.transform };
		Pause pause = Add<Pause>(world);
		pause.NameLevel = Names[index];
		pause.w = 2.3f; pause.s = 2.5f; pause.a = 4.2f; pause.d = 1.5f;
		Add<BackStop>(Make("BackStop", -20f, -10.5f));
		// This ground spans x -20 to 40 and y -14 to -12, its left end at BackStop and its right
		// end at SpawnMap.
		Box(Make("Ground", 10f, -13f), 60f, 2f);
		Make("SpawnMap", 40f, -12f).tag = "SpawnMap";

		Add<AdmobVNTIS>(Make("AdmobVNTISObject"));
		GameObject crate = Make("Crate", -10f, -5f);
		DestroyedCrateScript pieces = Add<DestroyedCrateScript>(crate);
		pieces.right = CratePiece("Right", 0.5f, crate);
		pieces.left = CratePiece("Left", -0.5f, crate);
		pieces.center = CratePiece("Center", 0f, crate);
		GameObject deleter = Make("Deleter");
		Add<Deleter>(deleter).This = deleter;
		SpriteButton<BackToVehicleSel>("BackToVehicleSel", -15f, -2f);
	}

	static void Coin<T>(string name, float x, GameObject piece) where T : Component
	{
		GameObject coin = Make(name, x, 1.5f, piece);
		coin.AddComponent<AudioSource>();
		// As a trigger it makes Driver send OnTriggerEnter2D to both objects when another box
		// starts to overlap it.
		Box(coin, 2f, 2f, true);
		Add<T>(coin);
	}

	static Transform CratePiece(string name, float x, GameObject crate)
	{
		// x is an offset from the crate made into a world point, since Make takes world positions:
		// the crate at -10 puts Left at -10.5 and Right at -9.5.
		GameObject piece = Make(name, crate.transform.position.x + x, crate.transform.position.y, crate);
		piece.AddComponent<Animation>();
		return piece.transform;
	}

	static void MainMenuScene()
	{
		SpriteButton<AudioListenerOff>("SoundOff", -6f, 2f);
		SpriteButton<AudioListenerOn>("SoundOn", -6f, -2f);
		SpriteButton<GFXHigh>("GFXHigh", 6f, 2f);
		SpriteButton<GFXLow>("GFXLow", 6f, -2f);
		SpriteButton<Exit>("Exit", 0f, -6f);
	}

	static void VehicleLevelSelectorScene()
	{
		GameObject vehicles = Make("VehicleSelector", -5f, 0f);
		vehicles.AddComponent<Animation>();
		GameObject levels = Make("LevelSelector", 5f, 0f);
		levels.AddComponent<Animation>();
		// SpriteButton returns the GameObject, so the behaviour it added is fetched back to set
		// its targets.
		LevelSelectionFade fade = SpriteButton<LevelSelectionFade>("Levels", 0f, -4f).GetComponent<LevelSelectionFade>();
		fade.target = vehicles;
		fade.target1 = levels;
		GameObject spawner = Make("CarSpawner");
		GameObject enabler = Make("CarEnabler");
		BackToMainMenu back = SpriteButton<BackToMainMenu>("Back", -8f, -6f).GetComponent<BackToMainMenu>();
		back.spawner = spawner.transform;
		back.enabler = enabler.transform;
	}
}
