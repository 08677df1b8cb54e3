/*
 * Three-valued result: none, success or fail.
 */
namespace Authentication
{
	public enum ResultTarget
	{
		NONE,
		SUCCESS,
		FAIL
	}
}
