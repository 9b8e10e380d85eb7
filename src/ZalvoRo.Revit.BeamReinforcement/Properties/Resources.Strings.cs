namespace ZalvoRo.Revit.BeamReinforcement.Properties {
	internal partial class Resources {
		
		/// <summary>
		/// Also used as the AppData folder name for the family library, so changing this text moves
		/// that folder.
		/// </summary>
		internal static string ApplicationData_ProductF20 {
			get {
				return ResourceManager.GetString("ApplicationData_ProductF20", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Framing 20.
		/// </summary>
		internal static string ApplicationData_SubProductF20 {
			get {
				return ResourceManager.GetString("ApplicationData_SubProductF20", resourceCulture);
			}
		}
	}
}
