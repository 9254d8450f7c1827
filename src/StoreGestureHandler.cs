using UnityEngine;

/// <summary>
/// Sits on the store's camera, CameraStore under StoreScreen, and loads the store screen through
/// the scene's MaterialLoader.
/// </summary>
public class StoreGestureHandler : MonoBehaviour
{
	public MaterialLoader materialLoader;

	public void LoadStore ()
	{
		materialLoader.LoadStore(true);
	}
}
