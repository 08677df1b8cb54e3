/*
 * ASCENDING lets ComparisonOperation report fractional progress; FREE reports only zero or one.
 */
namespace Conditions
{
	public enum CompareType
	{
		ASCENDING,
		FREE
	}
}
