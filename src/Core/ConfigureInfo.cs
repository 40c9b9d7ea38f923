using System;
using System.Xml;

namespace Belrovel.Core
{
	public class ConfigureInfo
	{
		public ConfigureInfo()
		{
		}

		public static void SetLibrary(string strLibraryFilePath)
		{
			LibraryBaseDir = AppDomain.CurrentDomain.BaseDirectory;
			// Each Substring drops the text after the last path separator; the first strips the
			// trailing separator, the next two climb two folders.
			LibraryBaseDir = LibraryBaseDir.Substring(0,LibraryBaseDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar)); 
			LibraryBaseDir = LibraryBaseDir.Substring(0,LibraryBaseDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
			LibraryBaseDir = LibraryBaseDir.Substring(0,LibraryBaseDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar)); 

			// The path is appended directly, so it should begin with the platform's separator
			// (such as "/Library.xml" on Linux).
			LibraryBaseDir += strLibraryFilePath;
		}

		public static void LoadXmlFile()
		{
			try
			{
				LibraryXmlDoc = new XmlDocument();
				// With no resolver, external entities and DTDs in the library file are not
				// fetched.
				LibraryXmlDoc.XmlResolver = null;
				LibraryXmlDoc.Load(LibraryBaseDir);
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		public static string LibraryBaseDir = "";
		public static string CurrentSelectedNodeTag = "";
		public static string NewGroup = "";

		public static string NewFeed = "";
		public static string NewFeedURL = "";
		
		public static string GroupTextFilter = "( )";
		public static string FeedTextFilter = "( )";

		/// <summary>
		/// When true, deletes must be confirmed before they run.
		/// </summary>
		public static bool IsMustAffirmDelete = true;

		public static XmlDocument LibraryXmlDoc = null;
	}
}
