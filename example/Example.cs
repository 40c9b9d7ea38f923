/*
 * Loads the feed library, then for each Group/Feed prints both names and, tab-indented, every item
 * fetched from the feed's URL.
 */
using System;
using System.IO;
using System.Xml;
using Belrovel.Core;
using Belrovel.Engine;

namespace Belrovel.Example
{
	public class Example
	{
		public static void Main()
		{
			ConfigureInfo.SetLibrary(Path.DirectorySeparatorChar + "Library.xml");
			ConfigureInfo.LoadXmlFile();

			foreach(XmlNode feed in ConfigureInfo.LibraryXmlDoc.SelectNodes("/Library/Group/Feed"))
			{
				// Each Group and Feed needs a Name attribute, or the .Value access throws.
				Console.WriteLine(feed.ParentNode.Attributes["Name"].Value + " / " + feed.Attributes["Name"].Value);
				foreach(ServiceResponseInfoItem item in RssService.CallRssService(feed.Attributes["URL"].Value))
				{
					Console.WriteLine("\t" + item.Title + " | " + item.Link + " | " + item.Author + " | " + item.PubDate + " | " + item.Deadline);
				}
			}
		}
	}
}
