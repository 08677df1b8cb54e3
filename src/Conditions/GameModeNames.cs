/*
 * Holds the string constants that name the three game modes.
 */
namespace Conditions
{
	public class GameModeNames
	{
		public const string INFINITE = "Infinite";
		
		public const string EXAM = "Exam";
		
		public const string WORLD_SELECT = "WorldSelect";
	}
}
