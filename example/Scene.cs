using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The engine's part: builds the scene objects that the scripts look up by name, with blank
/// placeholder materials and textures named after what they stand for, and adds the scripts as
/// components with their public fields set as a scene would.
/// </summary>
public class Scene
{
	// The objects whose materials MaterialLoader sets and clears, screen by screen.
	public static readonly string[] MenuObjects = {
		"BgMainMenu", "btnPlay", "btnOptions", "btnHelp", "btnScores", "btnBarn",
		"BgSettings",
		"BgPause", "btnMain", "btnResume", "btnQuit", "btnRestart", "btnHelpPause",
		"BgGameOver", "btnMainGO", "btnRestartGO",
		"BgStore", "btnBack", "CharUnlockedText", "MenuBar", "MenuSheep", "MenuWolfs", "MenuShaver", "MenuAmmo",
		"boxBg", "btnCancel", "btnOk",
		"BgScore", "btnExitScore",
		"TutorialBg", "AnimationAnchor", "textPanel"
	};

	public List<GameObject> objects = new List<GameObject>();
	public GameObject menuCamera;
	public ElementScaler scaler;
	public MaterialLoader loader;
	public SceneActions actions;

	public Scene ()
	{
		foreach (string name in MenuObjects)
		{
			Add(name).AddComponent<Renderer>();
		}
		// These keep their own material, whose texture or colour the scripts change.
		foreach (string name in new string[] { "btnEasy", "btnMedium", "btnHard", "btnCheck", "screenDamage" })
		{
			Add(name).AddComponent<Renderer>().material = new Material { name = name };
		}
		GameObject smoke = Add("GunSmokeParticles");
		smoke.AddComponent<ParticleSystem>();
		smoke.AddComponent<Renderer>().material = new Material { name = "GunSmoke" };
		Add("GestureTrail").AddComponent<TrailRenderer>().material = new Material { name = "GestureTrail" };
		Add("LivesIcon").AddComponent<GUITexture>();
		menuCamera = Add("CameraMenu");
		menuCamera.AddComponent<Camera>();

		GameObject scripts = Add("Scripts");
		scaler = scripts.AddComponent<ElementScaler>();
		loader = Fill(scripts.AddComponent<MaterialLoader>());
		actions = Fill(scripts.AddComponent<SceneActions>());

		// The prefab that DoLevelCam copies: its camera and listener stay off until then.
		actions.LevelCam = Add("LevelCam");
		actions.LevelCam.AddComponent<Camera>().enabled = false;
		actions.LevelCam.AddComponent<AudioListener>().enabled = false;

		GameObject storeCamera = new GameObject("CameraStore");
		storeCamera.transform.parent = Add("StoreScreen").transform;
		storeCamera.AddComponent<StoreGestureHandler>().materialLoader = loader;
	}

	public GameObject Add (string name)
	{
		GameObject go = new GameObject(name);
		objects.Add(go);
		return go;
	}

	public GameObject[] Find (params string[] names)
	{
		return System.Array.ConvertAll(names, GameObject.Find);
	}

	// Takes every object of the scene away, the level camera's copy too.
	public void Clear ()
	{
		objects.Add(GameObject.Find("CameraLevel"));
		foreach (GameObject go in objects)
		{
			Object.Destroy(go);
		}
	}

	static T Fill<T> (T script)
	{
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			if (field.FieldType == typeof(Material))
			{
				field.SetValue(script, new Material { name = field.Name });
			}
			else if (field.FieldType == typeof(Texture))
			{
				field.SetValue(script, new Texture { name = field.Name });
			}
		}
		return script;
	}
}
