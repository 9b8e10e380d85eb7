using System;
using System.IO;
using ZalvoRo.Utilities.AppDomainUtils;

namespace ZalvoRo.Survey.BusinessLogic
{
	/// <summary>
	/// Keeps count of the commands run, in a small file of its own in the product's application-data
	/// folder, for a survey to be offered later. It runs after every command and never stops one.
	/// </summary>
	public static class SurveyHelper
	{
		#region Methods
		public static int InitializeSurvey()
		{
			try
			{
				string file = Path.Combine(ConfigAppDomain.GetApplicationDataFolder(), "Survey", "CommandsRun.txt");
				int count = File.Exists(file) && int.TryParse(File.ReadAllText(file).Trim(), out int read) ? read : 0;
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllText(file, (++count).ToString());
				return count;
			}
			catch (Exception)
			{
				return 0;
			}
		}
		#endregion Methods
	}
}
