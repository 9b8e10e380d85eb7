using System.IO;
using ZalvoRo.Utilities.AppDomainUtils;

namespace ZalvoRo.Repository.Repositories.Implementations
{
	/// <summary>
	/// The folder the repositories keep their files in: the one the user configured, or until then
	/// "Configurations" in the product's application-data folder.
	/// </summary>
	public static class RepositoryPath
	{
		#region Properties
		static string SettingsFile => Path.Combine(ConfigAppDomain.GetApplicationDataFolder(), "RepositoryPath.txt");

		public static string DefaultFolder => Path.Combine(ConfigAppDomain.GetApplicationDataFolder(), "Configurations");
		#endregion Properties

		#region Methods
		public static string GetFolder()
		{
			string folder = File.Exists(SettingsFile) ? File.ReadAllText(SettingsFile).Trim() : "";
			return string.IsNullOrEmpty(folder) ? DefaultFolder : folder;
		}

		public static void SetFolder(string folder)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
			File.WriteAllText(SettingsFile, folder);
		}
		#endregion Methods
	}
}
