using UnityEngine;
using DifficultyTypes;

/// <summary>
/// Game state shared by every screen: made on first use, then the same object for the whole game.
/// </summary>
public class GameStateSingleton
{
	private static GameStateSingleton instance;

	public static GameStateSingleton Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameStateSingleton();
			}
			return instance;
		}
	}

	public Difficulty currentDifficultyLevel;
	public UnlockableItems unlockableItems = new UnlockableItems();
}

public class UnlockableItems
{
	public UnlockableItemProperties ammoProperties = new UnlockableItemProperties();
	public UnlockableItemProperties shaverProperties = new UnlockableItemProperties();
}

public class UnlockableItemProperties
{
	// White leaves the tint unchanged until the game sets the unlocked item's colour.
	public Color ColorModifier = new Color(1f, 1f, 1f, 1f);
}
