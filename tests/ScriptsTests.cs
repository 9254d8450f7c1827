/*
 * Checks ElementScaler, MaterialLoader and SceneActions against expected values, one job per test.
 * xUnit makes a fresh ScriptsTests, and with it a fresh Scene, for each test, and calls Dispose
 * afterwards. Screen and GameStateSingleton are not reset between tests, so the tests that use
 * them set them first. Scene names every Material and Texture in the scripts' public fields after
 * its field, and the expected names and Assert.Same checks rely on that naming.
 */
using System;
using System.Linq;
using DifficultyTypes;
using UnityEngine;
using Xunit;

// The scene and the screen are shared, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds the example's scene, runs a job through the scripts and leaves the scene empty.
/// </summary>
public class ScriptsTests : IDisposable
{
	Scene scene = new Scene();

	/// <summary>
	/// The scene list is a static field of GameObject; without this, a later test's Find would
	/// reach this test's objects of the same name first.
	/// </summary>
	public void Dispose ()
	{
		scene.Clear();
	}

	static void SetScreen (int width, int height)
	{
		Screen.width = width;
		Screen.height = height;
	}

	/// <summary>
	/// Throws if the name is absent or has no Renderer, and gives null when the renderer holds no
	/// material.
	/// </summary>
	static Material MaterialOf (string name)
	{
		return GameObject.Find(name).renderer.material;
	}

	[Fact]
	public void ScaleBgObjectsStretchesWidthToTheScreen ()
	{
		// 1920 by 1080 gives an aspect of 16/9, about 1.7778, so the expected x is 2 × 2 × 1.7778
		// ≈ 7.1111, checked to four decimals; y is expected to become 0 and z to double from 4 to
		// 8.
		SetScreen(1920, 1080);
		scene.menuCamera.camera.orthographicSize = 7;
		GameObject bg = GameObject.Find("BgMainMenu");
		bg.transform.localScale = new Vector3(2, 3, 4);
		scene.scaler.ScaleBgObjects(new GameObject[] { bg }, scene.menuCamera);
		Assert.Equal(2 * 2 * 16f / 9, bg.transform.localScale.x, 4);
		Assert.Equal(0, bg.transform.localScale.y);
		Assert.Equal(8, bg.transform.localScale.z);
	}

	[Fact]
	public void ScaleButtonsFitsFourByThree ()
	{
		// At 4:3 btnPlay's scale is expected to be (0.9, 0, 1), and only the x of each position
		// moves: btnScores goes from (1, 2, 3) to (9.294723, 2, 3) and btnHelp from x 0 to
		// -9.014753.
		SetScreen(1024, 768);
		GameObject[] buttons = scene.Find("btnPlay", "btnScores", "btnHelp");
		buttons[1].transform.localPosition = new Vector3(1, 2, 3);
		scene.scaler.ScaleButtons(buttons, scene.menuCamera);
		Assert.Equal(new Vector3(0.9f, 0, 1), buttons[0].transform.localScale);
		Assert.Equal(new Vector3(9.294723f, 2, 3), buttons[1].transform.localPosition);
		Assert.Equal(-9.014753f, buttons[2].transform.localPosition.x);
	}

	[Fact]
	public void ScaleButtonsFollowsTheAspectOfEachCall ()
	{
		// Scaled at 4:3 and then at 16:9, btnScores is expected to end with scale x 1.15, against
		// 0.9 at 4:3, and the four x positions listed below.
		GameObject[] buttons = scene.Find("btnScores", "btnHelp", "btnMainGO", "btnRestartGO");
		SetScreen(1024, 768);
		scene.scaler.ScaleButtons(buttons, scene.menuCamera);
		SetScreen(1920, 1080);
		scene.scaler.ScaleButtons(buttons, scene.menuCamera);
		Assert.Equal(1.15f, buttons[0].transform.localScale.x);
		Assert.Equal(new float[] { 12.52463f, -12.31396f, 2548.109f, 2526.937f }, buttons.Select(go => go.transform.localPosition.x));
	}

	[Fact]
	public void ScaleButtonsKeepsDontScaleNamesInAnyCaseAndOtherAspectsAtOne ()
	{
		// 1280 by 800 is 16:10, at which btnPlay's scale x is expected to be 1; menuSHEEP is
		// expected to keep scale 3, although its case differs from the scene's MenuSheep.
		SetScreen(1280, 800);
		GameObject sheep = scene.Add("menuSHEEP");
		sheep.transform.localScale = new Vector3(3, 3, 3);
		GameObject[] buttons = { GameObject.Find("btnPlay"), sheep };
		scene.scaler.ScaleButtons(buttons, scene.menuCamera);
		Assert.Equal(1f, buttons[0].transform.localScale.x);
		Assert.Equal(new Vector3(3, 3, 3), sheep.transform.localScale);
	}

	[Fact]
	public void LoadScreensSetAndClearTheirMaterials ()
	{
		MaterialLoader loader = scene.loader;
		// A lambda passes true as LoadStoreDialogBox's second flag so that it fits the
		// one-argument shape of the other seven.
		Action<bool>[] screens = {
			loader.LoadMainMenu, loader.LoadSettings, loader.LoadPause, loader.LoadGameOver, loader.LoadStore,
			load => loader.LoadStoreDialogBox(load, true), loader.LoadScores, loader.LoadTutorial
		};
		foreach (Action<bool> screen in screens)
		{
			screen(true);
		}
		Assert.All(Scene.MenuObjects, name => Assert.NotNull(MaterialOf(name)));
		// Some objects take a material from a field of another name: btnOptions from btnOption,
		// btnHelpPause from btnHelp and btnMainGO from btnMain.
		Assert.Same(loader.btnOption, MaterialOf("btnOptions"));
		Assert.Same(loader.btnHelp, MaterialOf("btnHelpPause"));
		Assert.Same(loader.btnMain, MaterialOf("btnMainGO"));
		foreach (Action<bool> screen in screens)
		{
			screen(false);
		}
		Assert.All(Scene.MenuObjects, name => Assert.Null(MaterialOf(name)));
	}

	[Fact]
	public void StoreDialogTouchesOkOnlyWhenBuying ()
	{
		// With the second flag false, only btnCancel changes: btnOk stays null when loading, and
		// when clearing it keeps the dialogOK material set by the earlier true call.
		scene.loader.LoadStoreDialogBox(true, false);
		Assert.Same(scene.loader.dialogCancel, MaterialOf("btnCancel"));
		Assert.Null(MaterialOf("btnOk"));
		scene.loader.LoadStoreDialogBox(true, true);
		scene.loader.LoadStoreDialogBox(false, false);
		Assert.Null(MaterialOf("btnCancel"));
		Assert.Same(scene.loader.dialogOK, MaterialOf("btnOk"));
	}

	[Fact]
	public void LoadDifficultyMarksOnlyTheCurrentLevel ()
	{
		Func<string[]> textures = () => scene.Find("btnEasy", "btnMedium", "btnHard").Select(go => go.renderer.material.mainTexture.name).ToArray();
		// Medium gives the middle button AltMedium and the other two their Txt textures; the
		// out-of-range value 3 gives all three buttons Txt textures.
		GameStateSingleton.Instance.currentDifficultyLevel = Difficulty.Medium;
		scene.loader.LoadDifficulty();
		Assert.Equal(new string[] { "TxtEasy", "AltMedium", "TxtHard" }, textures());
		GameStateSingleton.Instance.currentDifficultyLevel = (Difficulty)3;
		scene.loader.LoadDifficulty();
		Assert.Equal(new string[] { "TxtEasy", "TxtMedium", "TxtHard" }, textures());
	}

	[Fact]
	public void CheckBoxShowsCheckOrUncheck ()
	{
		scene.actions.SetCheckBoxSettingsTexture(true);
		Assert.Same(scene.actions.check, MaterialOf("btnCheck").GetTexture("_MainTex"));
		scene.actions.SetCheckBoxSettingsTexture(false);
		Assert.Same(scene.actions.uncheck, MaterialOf("btnCheck").GetTexture("_MainTex"));
	}

	[Fact]
	public void LevelCamIsMadeOnAndDestroyed ()
	{
		// The LevelCam prefab has its camera and listener off, so these checks show that the
		// CameraLevel made from it has both switched on.
		scene.actions.DoLevelCam();
		GameObject levelCam = GameObject.Find("CameraLevel");
		Assert.True(levelCam.camera.enabled);
		Assert.True(levelCam.GetComponent<AudioListener>().enabled);
		scene.actions.DestroyLevelCam();
		Assert.Null(GameObject.Find("CameraLevel"));
	}

	[Fact]
	public void ResetLevelClearsCharactersDamageAndCameraChildren ()
	{
		scene.actions.DoLevelCam();
		Transform levelCam = GameObject.Find("CameraLevel").transform;
		string[] tags = { "Target_GoodGuy1", "Target_BadGuy1", "WolfShot" };
		// Each tag gets one object named after it and one Spark child under CameraLevel, three of
		// each in all.
		foreach (string tag in tags)
		{
			scene.Add(tag).tag = tag;
			new GameObject("Spark").transform.parent = levelCam;
		}
		// An unnamed texture replaces LivesIconDefault, so the Same check below shows that
		// ResetLevel put the default back.
		GameObject.Find("LivesIcon").GetComponent<GUITexture>().texture = new Texture();
		scene.actions.ResetLevel();
		Assert.All(tags, tag => Assert.Empty(GameObject.FindGameObjectsWithTag(tag)));
		Assert.False(GameObject.Find("screenDamage").renderer.enabled);
		Assert.Same(scene.actions.LivesIconDefault, GameObject.Find("LivesIcon").GetComponent<GUITexture>().texture);
		Assert.Same(levelCam.gameObject, GameObject.Find("CameraLevel"));
		Assert.Equal(0, levelCam.childCount);
	}

	[Fact]
	public void ResetLevelWithDamageHiddenAndNoCharacters ()
	{
		scene.actions.DoLevelCam();
		// Checks that screenDamage stays hidden when it starts hidden and no tagged objects exist.
		GameObject.Find("screenDamage").renderer.enabled = false;
		scene.actions.ResetLevel();
		Assert.False(GameObject.Find("screenDamage").renderer.enabled);
		Assert.Same(scene.actions.LivesIconDefault, GameObject.Find("LivesIcon").GetComponent<GUITexture>().texture);
		Assert.NotNull(GameObject.Find("CameraLevel"));
	}

	[Fact]
	public void UpdateStoreInfoLoadsTheStore ()
	{
		scene.actions.UpdateStoreInfo();
		Assert.Same(scene.loader.bgStore, MaterialOf("BgStore"));
		Assert.Same(scene.loader.UnlockConfirm, MaterialOf("CharUnlockedText"));
		Assert.Same(scene.loader.btnAmmo, MaterialOf("MenuAmmo"));
	}

	[Fact]
	public void ApplyModifierColorsTintsSmokeAndTrail ()
	{
		Color ammo = new Color(1, 0, 0, 1);
		Color shaver = new Color(0, 0, 1, 1);
		GameStateSingleton.Instance.unlockableItems.ammoProperties.ColorModifier = ammo;
		GameStateSingleton.Instance.unlockableItems.shaverProperties.ColorModifier = shaver;
		scene.actions.ApplyModifierColors();
		Assert.Equal(ammo, MaterialOf("GunSmokeParticles").GetColor("_TintColor"));
		Assert.Equal(shaver, MaterialOf("GestureTrail").GetColor("_TintColor"));
	}
}
