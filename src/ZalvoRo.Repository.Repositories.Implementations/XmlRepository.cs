using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ZalvoRo.Repository.Repositories.Implementations
{
	/// <summary>
	/// A list of items kept in one XML file of the repository folder.
	/// </summary>
	public class XmlRepository<T>
	{
		#region Constructors
		public XmlRepository(string fileName)
		{
			FilePath = Path.Combine(RepositoryPath.GetFolder(), fileName);
		}
		#endregion Constructors

		#region Properties
		public string FilePath { get; }
		#endregion Properties

		#region Methods
		/// <summary>
		/// The items of the file; none while it does not exist.
		/// </summary>
		public List<T> GetAll()
		{
			if (!File.Exists(FilePath))
			{
				return new List<T>();
			}
			using (var stream = File.OpenRead(FilePath))
			{
				return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(stream);
			}
		}

		public void SaveAll(List<T> items)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			using (var stream = File.Create(FilePath))
			{
				new XmlSerializer(typeof(List<T>)).Serialize(stream, items);
			}
		}
		#endregion Methods
	}
}
