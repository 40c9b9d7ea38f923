/*
 * Downloads a feed from a URL and splits it into item records with regular expressions instead of
 * an XML parser. CallRssService gets the whole body as one string from GetWebPage, which reads the
 * response in 512-byte blocks and decodes them as UTF-8. It then finds each item element and
 * copies the text of its title, link, author, pubDate and Deadline tags. Each item becomes one
 * ServiceResponseInfoItem in the returned list; a missing tag leaves that property unset.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Collections;
using System.Text.RegularExpressions;

namespace Belrovel.Engine
{
	public class RssService
	{
		public RssService()
		{
		}

		public static ArrayList CallRssService(string url)
		{
			ArrayList listItems = new ArrayList();

			string strRssXml = GetWebPage(url);

			MatchCollection m;
			Regex r;

			// Singleline lets the dot cross line breaks, and the lazy .*? ends each match at the
			// nearest closing tag so items stay separate.
			r = new Regex("<item>(.*?)</item>",
				RegexOptions.Singleline);
			m = r.Matches(strRssXml);
			foreach(Match mt in m)
			{
				ServiceResponseInfoItem resItem = new ServiceResponseInfoItem();

				Match mTitle = Regex.Match(mt.Result("$1"), "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				if(mTitle.Success)
				{
					resItem.Title = mTitle.Result("$1");
				}

				Match mLink = Regex.Match(mt.Result("$1"), "<link>(.*?)</link>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				if(mLink.Success)
				{
					resItem.Link = mLink.Result("$1");
				}

				Match mAuthor = Regex.Match(mt.Result("$1"), "<author>(.*?)</author>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				if(mAuthor.Success)
				{
					resItem.Author = mAuthor.Result("$1");
				}

				Match mPubDate = Regex.Match(mt.Result("$1"), "<pubDate>(.*?)</pubDate>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				if(mPubDate.Success)
				{
					resItem.PubDate = mPubDate.Result("$1");
				}

				Match mDeadline = Regex.Match(mt.Result("$1"), "<Deadline>(.*?)</Deadline>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				if(mDeadline.Success)
				{
					resItem.Deadline = mDeadline.Result("$1");
				}

				listItems.Add(resItem);
			}

			return listItems;
		}

		private static string GetWebPage(string url)
		{
			StringBuilder sb = new StringBuilder();
			WebRequest req = WebRequest.Create(url);
			req.Timeout = 20 * 1000;
			WebResponse resp = null;
			try
			{
				resp = req.GetResponse();
				Stream stream = resp.GetResponseStream();
				byte[ ] buffer = new byte[512];
				// The decoder keeps the bytes of a character split between two blocks and
				// completes it on the next read.
				Decoder dec = Encoding.GetEncoding("utf-8").GetDecoder();
				// 513 is the most chars UTF-8 can decode from 512 bytes plus held-over bytes.
				char[ ] chars = new char[513];
				// Read blocks of 512 bytes from the input stream and convert them into a string that is
				// written into a StringBuilder
				int n = stream.Read(buffer, 0, buffer.Length);
				while(n > 0)
				{
					int charCount = dec.GetChars(buffer, 0, n, chars, 0);
					sb.Append(chars, 0, charCount);
					n = stream.Read(buffer, 0, buffer.Length);
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Closing the response also closes its stream, whether the reads ended or threw.
				if(resp != null)
				{
					resp.Close();
				}
			}
			return sb.ToString();
		}
	}
}
