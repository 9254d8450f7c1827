/*
 * Scene-level helpers toggle the settings checkbox texture, create and destroy the level camera,
 * reset level state between runs, refresh the store and tint the gun smoke and gesture trail.
 * Objects are looked up by name or tag at call time, and the level camera is found again through
 * the name CameraLevel given when it is instantiated. ResetLevel destroys tagged characters and
 * shots, restores the damage and lives UI, then removes whatever is parented under the level
 * camera.
 */
using UnityEngine;

public class SceneActions : MonoBehaviour
{
	public GameObject LevelCam;
	GameObject LevelCam_Instance;
	public Texture uncheck;
	public Texture check;
	public Texture LivesIconDefault;

	//switch checkbox texture on settings scene
	public void SetCheckBoxSettingsTexture (bool isChecked)
	{
		if (isChecked)
		{
			GameObject.Find("btnCheck").renderer.material.SetTexture("_MainTex",check);
		}
		else
		{
			GameObject.Find("btnCheck").renderer.material.SetTexture("_MainTex",uncheck);
		}
	}
	
	public void DoLevelCam ()
	{
		LevelCam_Instance = Instantiate(LevelCam) as GameObject;
		// The clone is renamed so DestroyLevelCam and ResetLevel can find it with GameObject.Find.
		// Calling this twice creates two objects with that name, and Find returns only one of
		// them.
		LevelCam_Instance.name = "CameraLevel";
		LevelCam_Instance.camera.enabled = true;
		LevelCam_Instance.GetComponent<AudioListener>().enabled = true;
		
	}
	
	public void DestroyLevelCam (){
		Destroy(GameObject.Find("CameraLevel"));
		
	}

	public void ResetUIDamage ()
	{
		if (GameObject.Find("screenDamage").renderer.enabled)
		{
			GameObject.Find ("screenDamage").renderer.enabled = false;
		}

		GameObject.Find ("LivesIcon").GetComponent<GUITexture>().texture = LivesIconDefault;
	}
	
	public void ResetLevel (){

		DestroyAllCharacters();

		//return UI back to defaults
		ResetUIDamage ();

		// Requires the level camera to exist: with no CameraLevel, Find returns null and this line
		// throws.
		if (GameObject.Find("CameraLevel").transform.GetChildCount () > 0)
		{
			DestroyAllChildrenObjs(GameObject.Find("CameraLevel"));
		}
	}

	public void DestroyAllChildrenObjs (GameObject parent){
		int childCount = parent.transform.childCount;
		if (childCount > 0)
		{
			// Unity's Destroy takes effect after the current update, so childCount and the child
			// indices stay fixed while this loop runs.
			for(int i = childCount - 1; i >= 0; i--)
			{
				Destroy (parent.transform.GetChild(i).gameObject);
			}
		}
	}
	
	public void DestroyAllCharacters (){
		//clean up previously spawned characters
		GameObject[] GoodCharacters = GameObject.FindGameObjectsWithTag("Target_GoodGuy1");
		GameObject[] OtherCharacters = GameObject.FindGameObjectsWithTag("Target_BadGuy1");
		GameObject[] wolfLasers = GameObject.FindGameObjectsWithTag("WolfShot");
		
		if (GoodCharacters.Length > 0 ){
			BatchDestroy (GoodCharacters);
		}
		if (OtherCharacters.Length > 0 ){
			BatchDestroy (OtherCharacters);
		}
		if (wolfLasers.Length > 0 ){
			BatchDestroy (wolfLasers);
		}
	}

	public void UpdateStoreInfo ()
	{
		GameObject.Find("StoreScreen").transform.FindChild("CameraStore").GetComponent<StoreGestureHandler>().LoadStore();
	}

	private void BatchDestroy (GameObject[] objectList)
	{
		foreach (GameObject go in objectList)
		{
			Destroy (go);
		}
	}

	public void ApplyModifierColors (){
		// Copies the colour modifiers of the current ammo and shaver items from GameStateSingleton
		// into the _TintColor of each effect's material.
		GameObject.Find ("GunSmokeParticles").GetComponent<ParticleSystem>().renderer.material.SetColor("_TintColor", GameStateSingleton.Instance.unlockableItems.ammoProperties.ColorModifier);
		GameObject.Find ("GestureTrail").GetComponent<TrailRenderer>().renderer.material.SetColor("_TintColor", GameStateSingleton.Instance.unlockableItems.shaverProperties.ColorModifier);
	}

}
