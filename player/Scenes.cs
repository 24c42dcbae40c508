// Builds the game's scenes in code, as the Unity player would load them from scene files. Skins,
// textures and scenery are blank placeholders; a prefab is an inactive object.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Application.RegisterScene("MainMenu", MainMenuScene);
		Application.RegisterScene("Page1", Page1);
		Application.RegisterScene("Page2", () => Add<Story1>("Story1"));
		Application.RegisterScene("Option", () => Add<Option>("Option"));
		Application.RegisterScene("Ranking", () => Add<Rank>("Rank"));
		Application.RegisterScene("Shop", () => Add<plane>("plane"));
		Application.RegisterScene("Stagemode", () => Add<stage>("stage"));
		Application.RegisterScene("Name", () => Add<Name>("Name"));
		Application.RegisterScene("Win", () => Add<Win>("Win"));
		Application.RegisterScene("Fail", () => Add<fail>("fail"));
		Application.RegisterScene("Main", MainScene);
	}

	static void MainMenuScene()
	{
		Add<MainMenu>("MainMenu").obje = Prefab(Sound<MyUnitySingleton>("buttonsound"));
		Sound<Singleton>("music").audio.playOnAwake = true;
		Sound<MyUnitySingleton>("buttonsound");
		Sound<die>("diesound");
		Sound<healthy>("healthysound");
		Sound<jump>("jumpsound");
		Sound<junk>("junksound");
		Sound<pause>("pausesound");
		Sound<turn>("turnsound");
		Sound<coin>("coinsound");
	}

	static void Page1()
	{
		Add<Story>("Story");
		Transform yoyo = Add<Yoyosize>("Yoyo").transform;
		for (int i = 0; i <= 10; i++)
		{
			Child("Yoyo_Fat" + i, yoyo);
			Child("Food" + i, yoyo);
		}
	}

	static void MainScene()
	{
		YoyoController controller = Add<YoyoController>("Yoyo_Character");
		controller.JUMP = Prefab(Sound<jump>("jumpsound"));
		controller.TURN = Prefab(Sound<turn>("turnsound"));
		controller.PAUSE = Prefab(Sound<pause>("pausesound"));
		GameObject healthySound = Prefab(Sound<healthy>("healthysound"));
		GameObject junkSound = Prefab(Sound<junk>("junksound"));
		GameObject coinSound = Prefab(Sound<coin>("coinsound"));
		for (int i = 0; i <= 10; i++)
		{
			GameObject fat = Child("Yoyo_Fat" + i, controller.transform);
			fat.transform.position = new Vector3(0, 25, 0);
			fat.transform.Rotate(0, 90, 0);
			fat.AddComponent<Animation>();
			fat.AddComponent<Rigidbody>();
			fat.AddComponent<BoxCollider>().size = new Vector3(2, 6, 2);
			YoyoCollisionController collision = fat.AddComponent<YoyoCollisionController>();
			collision.HEALTHY = healthySound;
			collision.JUNK = junkSound;
			collision.COIN = coinSound;
		}

		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(-10, 0, 0);
		MainController main = Script<MainController>(camera);
		GameObject road = Prefab(new GameObject("road"));
		road.AddComponent<Renderer>().bounds.size = new Vector3(100, 1, 12);
		main.roadPrefab = road.transform;
		main.DIE = Prefab(Sound<die>("diesound"));
		EnergyController energy = camera.AddComponent<EnergyController>();
		for (int i = 1; i <= 4; i++)
		{
			typeof(EnergyController).GetField("healthyFood" + i).SetValue(energy, Food("H" + i));
			typeof(EnergyController).GetField("unhealthyFood" + i).SetValue(energy, Food("U" + i));
		}
		energy.coin = Food("Coin");
		EnvironmentController environment = camera.AddComponent<EnvironmentController>();
		foreach (FieldInfo field in typeof(EnvironmentController).GetFields())
			field.SetValue(environment, Prefab(new GameObject(field.Name)).transform);

		Bar<EnergyBar>("Energy");
		Bar<SpeedBar>("Speed");
		Bar<DistanceBar>("Distance");
	}

	// An object with the script, its blank skins and textures filled in.
	static T Add<T>(string name) where T : Component, new()
	{
		return Script<T>(new GameObject(name));
	}

	static T Script<T>(GameObject obj) where T : Component, new()
	{
		T script = obj.AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
			if (field.FieldType == typeof(GUISkin) || field.FieldType == typeof(Texture))
				field.SetValue(script, field.FieldType == typeof(GUISkin) ? new GUISkin() : new Texture());
		return script;
	}

	static GameObject Child(string name, Transform parent)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent;
		return child;
	}

	static GameObject Prefab(GameObject obj)
	{
		obj.SetActive(false);
		return obj;
	}

	// A sound object: its script, then its AudioSource, tagged and named alike.
	static GameObject Sound<T>(string tag) where T : Component, new()
	{
		GameObject sound = new GameObject(tag);
		sound.tag = tag;
		sound.AddComponent<T>();
		sound.AddComponent<AudioSource>();
		return sound;
	}

	static Transform Food(string name)
	{
		GameObject food = Prefab(new GameObject(name));
		food.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		return food.transform;
	}

	static void Bar<T>(string name) where T : Component, new()
	{
		Transform bar = Add<T>(name + "Bar").transform;
		Child(name + "Forward", bar).AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 150, 30);
		Child(name + "Backward", bar).AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 150, 30);
	}
}
