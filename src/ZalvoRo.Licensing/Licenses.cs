using ZalvoRo.Revit.BeamReinforcement;

namespace ZalvoRo.Licensing
{
	/// <summary>
	/// The licence checks of the add-in's components.
	/// </summary>
	internal static class Licenses
	{
		#region Methods
		public static bool CheckForBeamReinforcementLicense()
		{
			return CurrentPackage.CheckLicence();
		}
		#endregion Methods
	}
}
