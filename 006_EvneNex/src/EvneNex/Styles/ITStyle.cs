/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace EvneNex.Styles
{
	public class ITStyle
	{
		public ITStyle()
		{
		}
	}
}
