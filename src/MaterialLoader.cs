/*
 * Swaps the materials on named scene objects so that each screen's artwork is attached only while
 * that screen is shown. Each Load method with a flag assigns, when the flag is true, the materials
 * held in the inspector fields to objects found by name with GameObject.Find; when it is false, it
 * sets the same objects' materials to null. Every target name must belong to an existing, active
 * object when the method runs, since Find returns null otherwise and the renderer access that
 * follows then throws. LoadDifficulty instead swaps textures on the difficulty buttons to
 * highlight the level held in GameStateSingleton.
 */
using UnityEngine;
using DifficultyTypes;

public class MaterialLoader : MonoBehaviour 
{
	/// <summary>
	/// Background materials, one per screen, assigned to the matching Bg objects by the Load
	/// methods.
	/// </summary>
	public Material BgMainMenu;
	public Material BgSettings;
	public Material BgPause;
	public Material BgGameOver;
	public Material BgTutorial;
	
	public Material btnPlay;
	public Material btnOption;
	public Material btnScores;
	public Material btnBarn;
	public Material btnHelp;
	public Material btnCheck;
	public Material btnResume;
	public Material btnQuit;
	public Material btnRestart;
	public Material btnMain;
	public Material btTryAgain;
		
	public Material sideMenuBar;
	
	public Material btnWolfs;
	public Material btnSheep;
	public Material btnAmmo;
	public Material btnShaver;
	public Material UnlockConfirm;
	public Material btnBack;
	
	public Material dialogTemplate;
	public Material dialogOK;
	public Material dialogCancel;
	public Material bgStore;
	
	/// <summary>
	/// Default textures for the three difficulty buttons. The Alt set below replaces the one
	/// matching the current difficulty.
	/// </summary>
	public Texture TxtEasy;
	public Texture TxtMedium;
	public Texture TxtHard;
	
	public Texture AltEasy;
	public Texture AltMedium;
	public Texture AltHard;

	//tutorial
	public Material animationAnchor;
	public Material tutorialTexts;

	//score
	public Material scoreBg;
	public Material exitScore;

	//Load Main Menu
	public void LoadMainMenu (bool load)
	{
		if(load)
		{
			
			// Loading and clearing touch the same six objects, so the screen can be toggled
			// repeatedly in either order.
			GameObject.Find("BgMainMenu").renderer.material = BgMainMenu;
			
			GameObject.Find("btnPlay").renderer.material = btnPlay;
			
			GameObject.Find("btnOptions").renderer.material = btnOption;
			
			GameObject.Find("btnHelp").renderer.material = btnHelp;
			
			GameObject.Find("btnScores").renderer.material = btnScores;
			
			GameObject.Find("btnBarn").renderer.material = btnBarn;
			
		}else{

			// Null detaches the artwork; the next call with true restores it from the fields.
			GameObject.Find("BgMainMenu").renderer.material = null;
			GameObject.Find("btnPlay").renderer.material = null;
			GameObject.Find("btnOptions").renderer.material = null;			
			GameObject.Find("btnHelp").renderer.material = null;
			GameObject.Find("btnScores").renderer.material = null;
			GameObject.Find("btnBarn").renderer.material = null;
		}
	}

	public void LoadSettings(bool load)
	{
		if (load)
		{
			GameObject.Find("BgSettings").renderer.material = BgSettings;

		}else{
			GameObject.Find("BgSettings").renderer.material = null;

		}
	}

	public void LoadPause(bool load)
	{
		if (load)
		{
			GameObject.Find("BgPause").renderer.material = BgPause;
			// btnMain and btnRestart are also used for the game-over buttons in LoadGameOver, and
			// btnHelp for the main menu's help button.
			GameObject.Find("btnMain").renderer.material = btnMain;
			GameObject.Find("btnResume").renderer.material = btnResume;
			GameObject.Find("btnQuit").renderer.material = btnQuit;
			GameObject.Find("btnRestart").renderer.material = btnRestart;
			GameObject.Find("btnHelpPause").renderer.material = btnHelp;
		}else{
			GameObject.Find("BgPause").renderer.material = null;
			GameObject.Find("btnMain").renderer.material = null;
			GameObject.Find("btnResume").renderer.material = null;
			GameObject.Find("btnQuit").renderer.material = null;
			GameObject.Find("btnRestart").renderer.material = null;
			GameObject.Find("btnHelpPause").renderer.material = null;
		}
	}

	public void LoadGameOver(bool load)
	{
		if(load){
			GameObject.Find("BgGameOver").renderer.material = BgGameOver;
			GameObject.Find("btnMainGO").renderer.material = btnMain;
			GameObject.Find("btnRestartGO").renderer.material = btnRestart;
		}else{
			GameObject.Find("BgGameOver").renderer.material = null;
			GameObject.Find("btnMainGO").renderer.material = null;
			GameObject.Find("btnRestartGO").renderer.material = null;
		}
	}

	public void LoadStore(bool load)
	{
		if(load)
		{
			GameObject.Find("BgStore").renderer.material = bgStore;
			GameObject.Find("btnBack").renderer.material = btnBack;
			// CharUnlockedText receives its material together with the store buttons, so it is set
			// whenever the store is loaded.
			GameObject.Find("CharUnlockedText").renderer.material = UnlockConfirm;
			GameObject.Find("MenuBar").renderer.material = sideMenuBar;
			GameObject.Find("MenuSheep").renderer.material = btnSheep;
			GameObject.Find("MenuWolfs").renderer.material = btnWolfs;
			GameObject.Find("MenuShaver").renderer.material = btnShaver;
			GameObject.Find("MenuAmmo").renderer.material = btnAmmo;
		}else{
			GameObject.Find("BgStore").renderer.material = null;
			GameObject.Find("btnBack").renderer.material = null;
			GameObject.Find("CharUnlockedText").renderer.material = null;
			GameObject.Find("MenuBar").renderer.material = null;
			GameObject.Find("MenuSheep").renderer.material = null;
			GameObject.Find("MenuWolfs").renderer.material = null;
			GameObject.Find("MenuShaver").renderer.material = null;
			GameObject.Find("MenuAmmo").renderer.material = null;
		}
	}

	public void LoadStoreDialogBox(bool load, bool isBuy){
		if(load)
		{
			GameObject.Find("boxBg").renderer.material = dialogTemplate;
			GameObject.Find("btnCancel").renderer.material = dialogCancel;
			// btnOk is touched only when isBuy is true. Clearing with isBuy false therefore leaves
			// btnOk's current material in place.
			if(isBuy) { GameObject.Find("btnOk").renderer.material = dialogOK;}
		}else{
			GameObject.Find("boxBg").renderer.material = null;
			GameObject.Find("btnCancel").renderer.material = null;
			if(isBuy) { GameObject.Find("btnOk").renderer.material = null;}
		}
	}

	public void LoadScores(bool load)
	{
		if (load){
			// btnExitScore is also repositioned by ElementScaler on 4:3 screens.
			GameObject.Find("BgScore").renderer.material = scoreBg;
			GameObject.Find("btnExitScore").renderer.material = exitScore;
		}else{
			GameObject.Find("BgScore").renderer.material = null;
			GameObject.Find("btnExitScore").renderer.material = null;
		}
	}

	public void LoadTutorial(bool load)
	{
		if(load)
		{
			GameObject.Find("TutorialBg").renderer.material = BgTutorial;
			GameObject.Find("AnimationAnchor").renderer.material = animationAnchor;
			GameObject.Find("textPanel").renderer.material = tutorialTexts;
		}else{
			GameObject.Find("TutorialBg").renderer.material = null;
			GameObject.Find("AnimationAnchor").renderer.material = null;
			GameObject.Find("textPanel").renderer.material = null;
		}
	}

	public void LoadDifficulty()
	{
		// All three buttons are reset to their default textures first, so a previously highlighted
		// button does not keep its alternate texture. Reading renderer.material gives that
		// renderer its own material instance in Unity, so the texture change stays on that object.
		GameObject.Find("btnEasy").renderer.material.mainTexture = TxtEasy;
		GameObject.Find("btnMedium").renderer.material.mainTexture = TxtMedium;
		GameObject.Find("btnHard").renderer.material.mainTexture = TxtHard;
		// Example: with Medium selected, btnEasy and btnHard keep TxtEasy and TxtHard while
		// btnMedium shows AltMedium. A value outside these three cases leaves all three on their
		// defaults.
		switch (GameStateSingleton.Instance.currentDifficultyLevel)
		{
			case Difficulty.Easy:
				GameObject.Find("btnEasy").renderer.material.mainTexture = AltEasy;
				break;
			case Difficulty.Medium:
				GameObject.Find("btnMedium").renderer.material.mainTexture = AltMedium;
				break;
			case Difficulty.Hard:
				GameObject.Find("btnHard").renderer.material.mainTexture = AltHard;
				break;
		}
	}
}
