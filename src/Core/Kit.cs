/*
 * An internal class with only an empty, parameterless constructor.
 */
namespace Belrovel.Core
{
	internal class Kit
	{
		public Kit()
		{
		}
	}
}
