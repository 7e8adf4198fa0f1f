/*
 * Declares an empty base class; PromptRenderer derives from it.
 */
namespace EvneNex
{
	public class ITRenderingBase
	{
		public ITRenderingBase()
		{
		}
	}
}
