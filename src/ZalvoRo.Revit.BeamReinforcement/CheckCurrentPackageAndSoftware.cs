/*
 * Forces the package and component information to load, and reports whether that worked, showing a
 * reinstall message and the error details instead of letting the exception escape.
 */
using System;
using Ac.Products;
using ZalvoRo.CommonControls;
using ZalvoRo.Licensing;
      
namespace ZalvoRo.Revit.BeamReinforcement
{
	internal class CheckCurrentPackageAndSoftware
	{
		#region Methods

		public static  bool Check()
		{
			try
			{
				// Reading these static members runs the CurrentPackage and CurrentComponent static
				// constructors, so an exception from them arrives in the catch below wrapped in a
				// type-initialization error.
				var componentId = CurrentPackage.Package.Definition.Id;

				var installedComponentId = CurrentPackage.InstalledPackage.Id;

				var currentComponentId = CurrentComponent.Component.Definition.Id;
				var installedCurrentComponentId = CurrentComponent.InstalledComponent.Id;

				return true;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(Ac.Mui.Localization.GetString("messageUnableToLoadProductInf") + Environment.NewLine + Ac.Mui.Localization.GetString("messageReinstallProduct"));
				Ac.Gui.Forms.ExceptionHandler.Show(ex);
				return false;
			}
		}
		#endregion Methods
	}
}
