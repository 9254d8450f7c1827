/*
 * Nine jobs run in order over one Scene and the shared GameStateSingleton, and each reads back
 * through GameObject.Find the objects it changed. State carries from step to step, so the order
 * matters. Step 7 needs a CameraLevel, so DoLevelCam runs again after step 6 destroyed the first
 * one. The singleton gets its difficulty and colours just before the steps that print them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using DifficultyTypes;

/// <summary>
/// Runs each job of the scripts once on a screen of the given width and height, as the game would,
/// and prints a line a job with what changed.
/// </summary>
public static class Program
{
	public static void Main (string[] args)
	{
		// Invariant culture makes floats print with a dot, so the commas in Show only ever
		// separate components.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Width comes from the first argument and height from the second; fewer than two
		// arguments, or a value that is not an integer, throws before any job runs.
		Screen.width = int.Parse(args[0]);
		Screen.height = int.Parse(args[1]);
		Scene scene = new Scene();

		GameObject[] backgrounds = scene.Find("BgMainMenu", "BgStore");
		scene.scaler.ScaleBgObjects(backgrounds, scene.menuCamera);
		Console.WriteLine("1 ScaleBgObjects: " + Join(backgrounds, go => Show(go.transform.localScale)));

		GameObject[] buttons = scene.Find("btnPlay", "btnScores", "btnHelp", "btnMainGO", "btnRestartGO", "MenuSheep");
		scene.scaler.ScaleButtons(buttons, scene.menuCamera);
		Console.WriteLine("2 ScaleButtons: " + Join(buttons, go => "scale " + Show(go.transform.localScale) + " at " + Show(go.transform.localPosition)));

		// The materials are captured between the loading pass and the clearing pass, and the count
		// after the false pass gives how many objects still hold one.
		LoadMenus(scene.loader, true);
		string set = Materials(Scene.MenuObjects);
		LoadMenus(scene.loader, false);
		Console.WriteLine("3 Load screens: " + set + "; after false, still set: " + Scene.MenuObjects.Count(name => GameObject.Find(name).renderer.material != null));

		GameStateSingleton.Instance.currentDifficultyLevel = Difficulty.Hard;
		scene.loader.LoadDifficulty();
		Console.WriteLine("4 LoadDifficulty(Hard): " + Join(scene.Find("btnEasy", "btnMedium", "btnHard"), go => go.renderer.material.mainTexture.name));

		// The material is fetched once and read after each call, so both texture names come from
		// the same btnCheck material.
		Material checkBox = GameObject.Find("btnCheck").renderer.material;
		scene.actions.SetCheckBoxSettingsTexture(true);
		string check = checkBox.GetTexture("_MainTex").name;
		scene.actions.SetCheckBoxSettingsTexture(false);
		Console.WriteLine("5 SetCheckBoxSettingsTexture: true " + check + ", false " + checkBox.GetTexture("_MainTex").name);

		scene.actions.DoLevelCam();
		GameObject levelCam = GameObject.Find("CameraLevel");
		string made = "CameraLevel camera " + levelCam.camera.enabled + ", listener " + levelCam.GetComponent<AudioListener>().enabled;
		scene.actions.DestroyLevelCam();
		Console.WriteLine("6 DoLevelCam: " + made + "; DestroyLevelCam: CameraLevel destroyed " + (GameObject.Find("CameraLevel") == null));

		scene.actions.DoLevelCam();
		scene.Add("Sheep").tag = "Target_GoodGuy1";
		scene.Add("Wolf").tag = "Target_BadGuy1";
		scene.Add("Shot").tag = "WolfShot";
		new GameObject("Spark").transform.parent = GameObject.Find("CameraLevel").transform;
		// LivesIcon gets a texture named LivesIconHit, so step 7's output shows whether ResetLevel
		// replaced it.
		GameObject.Find("LivesIcon").GetComponent<GUITexture>().texture = new Texture { name = "LivesIconHit" };
		scene.actions.ResetLevel();
		// scene.Find gives null for destroyed objects, because destroying takes them out of the
		// list that GameObject.Find searches.
		Console.WriteLine("7 ResetLevel: Sheep, Wolf, Shot destroyed " + scene.Find("Sheep", "Wolf", "Shot").All(go => go == null)
			+ ", screenDamage shown " + GameObject.Find("screenDamage").renderer.enabled
			+ ", LivesIcon " + GameObject.Find("LivesIcon").GetComponent<GUITexture>().texture.name
			+ ", CameraLevel kept with children " + GameObject.Find("CameraLevel").transform.childCount);

		scene.actions.UpdateStoreInfo();
		Console.WriteLine("8 UpdateStoreInfo: " + Materials("BgStore", "btnBack", "CharUnlockedText", "MenuBar", "MenuSheep", "MenuWolfs", "MenuShaver", "MenuAmmo"));

		// The ammo and shaver colours differ from each other, so each printed tint can be matched
		// to its modifier.
		GameStateSingleton.Instance.unlockableItems.ammoProperties.ColorModifier = new Color(1f, 0.5f, 0f, 1f);
		GameStateSingleton.Instance.unlockableItems.shaverProperties.ColorModifier = new Color(0f, 0.5f, 1f, 1f);
		scene.actions.ApplyModifierColors();
		Console.WriteLine("9 ApplyModifierColors: " + Join(scene.Find("GunSmokeParticles", "GestureTrail"), go => Show(go.renderer.material.GetColor("_TintColor"))));
	}

	static void LoadMenus (MaterialLoader loader, bool load)
	{
		loader.LoadMainMenu(load);
		loader.LoadSettings(load);
		loader.LoadPause(load);
		loader.LoadGameOver(load);
		loader.LoadStore(load);
		// A second argument of true makes the dialog's OK button load and clear along with the
		// rest.
		loader.LoadStoreDialogBox(load, true);
		loader.LoadScores(load);
		loader.LoadTutorial(load);
	}

	/// <summary>
	/// A name missing from the scene throws on its renderer; a renderer without a material prints
	/// null.
	/// </summary>
	static string Materials (params string[] names)
	{
		return Join(names.Select(GameObject.Find), go => go.renderer.material == null ? "null" : go.renderer.material.name);
	}

	/// <summary>
	/// Each item is prefixed with its object's name, and the items are joined with commas in the
	/// order given.
	/// </summary>
	static string Join (IEnumerable<GameObject> objects, Func<GameObject, string> show)
	{
		return string.Join(", ", objects.Select(go => go.name + " " + show(go)));
	}

	static string Show (Vector3 v)
	{
		return "(" + v.x + ", " + v.y + ", " + v.z + ")";
	}

	static string Show (Color c)
	{
		return "RGBA(" + c.r + ", " + c.g + ", " + c.b + ", " + c.a + ")";
	}
}
