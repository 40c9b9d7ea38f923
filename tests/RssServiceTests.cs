/*
 * Feeds a temporary RSS file to RssService through a file URI and checks the parsed items, an
 * absent field and an unreadable location.
 */
using System;
using System.IO;
using System.Net;
using System.Collections;
using Belrovel.Engine;
using Xunit;

namespace Belrovel.Tests
{
	public class RssServiceTests
	{
		[Fact]
		public void CallRssServiceReturnsEveryItemWithItsFields()
		{
			// Each euro sign takes three UTF-8 bytes, so this long title checks that multi-byte
			// text comes back whole.
			string euros = new string('€', 400);
			string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			// The first item's tags sit on separate lines with a capital Deadline; the second is
			// on one line, with lowercase deadline and no author.
			File.WriteAllText(strPath, "<rss><channel><title>Feed</title>\n"
				+ "<item>\n<title>First</title>\n<link>http://a/1</link>\n<author>Ann</author>\n<pubDate>Mon, 01 Jan 2024</pubDate>\n<Deadline>2024-02-01</Deadline>\n</item>\n"
				+ "<item><title>" + euros + "</title><link>http://a/2</link><pubDate>Tue, 02 Jan 2024</pubDate><deadline>2024-03-01</deadline></item>\n"
				+ "</channel></rss>");
			try
			{
				ArrayList listItems = RssService.CallRssService(new Uri(strPath).AbsoluteUri);

				Assert.Equal(2, listItems.Count);
				ServiceResponseInfoItem first = (ServiceResponseInfoItem)listItems[0];
				Assert.Equal("First", first.Title);
				Assert.Equal("http://a/1", first.Link);
				Assert.Equal("Ann", first.Author);
				Assert.Equal("Mon, 01 Jan 2024", first.PubDate);
				Assert.Equal("2024-02-01", first.Deadline);
				ServiceResponseInfoItem second = (ServiceResponseInfoItem)listItems[1];
				Assert.Equal(euros, second.Title);
				Assert.Equal("http://a/2", second.Link);
				// A missing author element leaves the field at its null default.
				Assert.Null(second.Author);
				Assert.Equal("Tue, 02 Jan 2024", second.PubDate);
				Assert.Equal("2024-03-01", second.Deadline);
				// The response is closed, so nothing holds the file open any more.
				File.Open(strPath, FileMode.Open, FileAccess.Read, FileShare.None).Close();
			}
			finally
			{
				// Runs even when an assert fails, so no temp file is left behind.
				File.Delete(strPath);
			}
		}

		[Fact]
		public void CallRssServiceThrowsWhenTheFeedCannotBeRead()
		{
			// A fresh GUID name that is never written, so the file does not exist.
			string strPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			Assert.Throws<WebException>(() => RssService.CallRssService(new Uri(strPath).AbsoluteUri));
		}
	}
}
