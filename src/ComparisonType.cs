/// <summary>
/// BooleanConditionPair reads NOT_EQUAL as both-false and any other value as both-true.
/// </summary>
public enum ComparisonType
{
	EQUAL,
	GREATER_THAN_OR_EQUAL,
	NOT_EQUAL
}
