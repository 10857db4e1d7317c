using System;
using System.IO;
using System.Xml.Serialization;

namespace Velrorix.Mapping.Model
{
	/// <summary>
	/// Reads a mapping (a link repository) from an XML file that MappingFileWriter wrote.
	/// </summary>
	public class MappingFileReader
	{
		private static readonly XmlSerializer serializer = new XmlSerializer(typeof(LinkRepository));

		/// <summary>
		/// Replaces linkRepository with the repository that the file at path holds, or with null
		/// when the file is missing or not a mapping file.
		/// </summary>
		public void Read(string path, ref object linkRepository)
		{
			if (!File.Exists(path))
			{
				linkRepository = null;
				return;
			}
			using (StreamReader reader = new StreamReader(path))
			{
				try
				{
					linkRepository = serializer.Deserialize(reader);
				}
				catch (InvalidOperationException)
				{
					linkRepository = null;
				}
			}
		}
	}
}
