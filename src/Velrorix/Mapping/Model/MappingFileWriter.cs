using System.IO;
using System.Xml.Serialization;

namespace Velrorix.Mapping.Model
{
	/// <summary>
	/// Writes a mapping (a link repository) to an XML file.
	/// </summary>
	public class MappingFileWriter
	{
		private static readonly XmlSerializer serializer = new XmlSerializer(typeof(LinkRepository));

		/// <summary>
		/// Writes the repository's links and target workbook to the file at path, replacing it.
		/// </summary>
		public void Save(string path, LinkRepository linkRepository)
		{
			using (StreamWriter writer = new StreamWriter(path))
			{
				serializer.Serialize(writer, linkRepository);
			}
		}
	}
}
