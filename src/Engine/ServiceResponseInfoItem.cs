/*
 * Carries one feed item's five text fields, each null until filled.
 */
namespace Belrovel.Engine
{
	public class ServiceResponseInfoItem
	{
		public ServiceResponseInfoItem()
		{
		}

		public string Title = null;
		public string Link = null;
		public string Author = null;
		public string PubDate = null;
		public string Deadline = null;
	}
}
