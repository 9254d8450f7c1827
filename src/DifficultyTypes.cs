/*
 * Three difficulty levels; as enum values, Easy is 0 and Hard is 2.
 */
namespace DifficultyTypes
{
	public enum Difficulty
	{
		Easy,
		Medium,
		Hard
	}
}
