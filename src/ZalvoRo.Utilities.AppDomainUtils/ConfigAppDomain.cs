using System;
using System.IO;
using Ac.Products;

namespace ZalvoRo.Utilities.AppDomainUtils
{
	/// <summary>
	/// Settings kept for the whole process in the AppDomain's data, so every command and library
	/// reads what the start set.
	/// </summary>
	public static class ConfigAppDomain
	{
		#region Constants
		const string LanguageKey = "ZalvoRo.Language";
		const string ProductFolderKey = "ZalvoRo.ApplicationData.Product";
		const string SubProductFolderKey = "ZalvoRo.ApplicationData.SubProduct";
		const string HelpAdressKey = "ZalvoRo.HelpAdress.";
		const string ComponentNameKey = "ZalvoRo.ComponentName";
		#endregion Constants

		#region Methods
		public static void InitAppDomain(string language, string productFolder, string subProductFolder, string helpAdress, string componentDisplayName)
		{
			AppDomain.CurrentDomain.SetData(LanguageKey, language);
			AppDomain.CurrentDomain.SetData(ProductFolderKey, productFolder);
			AppDomain.CurrentDomain.SetData(SubProductFolderKey, subProductFolder);
			AppDomain.CurrentDomain.SetData(HelpAdressKey + componentDisplayName, helpAdress);
		}

		/// <summary>
		/// The language the start set, or <paramref name="defaultLanguage"/> before that.
		/// </summary>
		public static string GetDesiredLanguage(string defaultLanguage)
		{
			return AppDomain.CurrentDomain.GetData(LanguageKey) as string ?? defaultLanguage;
		}

		/// <summary>
		/// The help address set for the component, or null before the start set one.
		/// </summary>
		public static string GetHelpAdress(Component component)
		{
			return AppDomain.CurrentDomain.GetData(HelpAdressKey + component?.DisplayName) as string;
		}

		public static void SetComponentName(string componentName)
		{
			AppDomain.CurrentDomain.SetData(ComponentNameKey, componentName);
		}

		public static string GetComponentName()
		{
			return AppDomain.CurrentDomain.GetData(ComponentNameKey) as string;
		}

		/// <summary>
		/// %APPDATA%\product\sub-product, as the start named them.
		/// </summary>
		public static string GetApplicationDataFolder()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				AppDomain.CurrentDomain.GetData(ProductFolderKey) as string ?? "",
				AppDomain.CurrentDomain.GetData(SubProductFolderKey) as string ?? "");
		}
		#endregion Methods
	}
}
