/*
 * Cost kinds; FREE is the only one declared.
 */
namespace Conditions
{
	public enum CostType
	{
		FREE
	}
}
