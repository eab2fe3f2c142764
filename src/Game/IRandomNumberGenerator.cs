/*
 * A random source giving float or int values within a range.
 */
namespace Game
{
	public interface IRandomNumberGenerator
	{
		float Range(float min, float max);

		int Range(int min, int max);
	}
}
