/*
 * Holds yes and no captions, empty until something assigns them.
 */
namespace Language.All
{
	public class AllFrame
	{
		public string yes = string.Empty;

		public string no = string.Empty;
	}
}
