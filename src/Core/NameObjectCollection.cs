/*
 * An internal class holding nothing but an empty constructor.
 */
namespace Belrovel.Core
{
	internal class NameObjectCollection
	{
		public NameObjectCollection()
		{
		}
		
	}
}
