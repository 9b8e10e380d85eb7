using System;
using Ac.Mui;
using Autodesk.Revit.UI;

namespace ZalvoRo.Licensing
{
	/// <summary>
	/// The licence gate: a command's work runs only when its licence check passes.
	/// </summary>
	public static class LicencingValidation
	{
		#region Methods
		public static void StartIfValid(Action action, Func<bool> check)
		{
			if (!check())
			{
				TaskDialog.Show(Localization.GetString("labelLicence", "Licence"), Localization.GetString("messageNoValidLicence", "No valid licence was found for this software. The command does not run."));
				return;
			}
			action();
		}
		#endregion Methods
	}
}
