/*
 * Two logic modes, AND and OR, picked as a single value.
 */
namespace Conditions
{
	public enum LogicMode
	{
		AND,
		OR
	}
}
