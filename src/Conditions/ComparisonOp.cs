/*
 * FlagCondition and CompareIndexCriteria read it; anything but GREATER_THAN_OR_EQUAL means
 * equality.
 */
namespace Conditions
{
	public enum ComparisonOp
	{
		EQUAL,
		GREATER_THAN_OR_EQUAL
	}
}
