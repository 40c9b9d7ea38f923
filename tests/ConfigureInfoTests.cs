/*
 * Checks that ConfigureInfo resolves a library name against the build output and loads its XML,
 * calling SetLibrary before LoadXmlFile in each test.
 */
using System;
using System.IO;
using System.Xml;
using Belrovel.Core;
using Xunit;

namespace Belrovel.Tests
{
	public class ConfigureInfoTests
	{
		[Fact]
		public void SetLibraryFindsTheLibraryTwoFoldersAboveTheBuildAndLoadsIt()
		{
			ConfigureInfo.SetLibrary(Path.DirectorySeparatorChar + "Library.xml");
			// Expected value: AppContext.BaseDirectory, up two folders, plus Library.xml,
			// normalised by GetFullPath.
			Assert.Equal(Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "Library.xml")), ConfigureInfo.LibraryBaseDir);

			ConfigureInfo.LoadXmlFile();
			XmlNodeList feeds = ConfigureInfo.LibraryXmlDoc.SelectNodes("/Library/Group/Feed");
			// These asserts tie the test to Library.xml holding exactly two feeds, News/World then
			// Tech/Code.
			Assert.Equal(2, feeds.Count);
			Assert.Equal("News", feeds[0].ParentNode.Attributes["Name"].Value);
			Assert.Equal("World", feeds[0].Attributes["Name"].Value);
			Assert.Equal("http://127.0.0.1:8000/world.xml", feeds[0].Attributes["URL"].Value);
			Assert.Equal("Tech", feeds[1].ParentNode.Attributes["Name"].Value);
			Assert.Equal("Code", feeds[1].Attributes["Name"].Value);
		}

		[Fact]
		public void LoadXmlFileThrowsWhenTheLibraryIsMissing()
		{
			// SetLibrary accepts a missing file; only loading it must throw.
			ConfigureInfo.SetLibrary(Path.DirectorySeparatorChar + "Missing.xml");
			Assert.Throws<FileNotFoundException>(() => ConfigureInfo.LoadXmlFile());
		}
	}
}
