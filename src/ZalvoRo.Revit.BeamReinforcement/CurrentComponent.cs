/*
 * Resolves the product component identified by CurrentComponentId.Id and its installed counterpart
 * once per application domain, and keeps both in shared static fields. The static constructor runs
 * on first access and throws a localized error at the first missing link, in this order: package,
 * component, installed package, installed component.
 */
using System;
using Ac.Products;
using ZalvoRo.CommonControls;
using ZalvoRo.Licensing;
using Ac.Mui;

namespace ZalvoRo.Revit.BeamReinforcement
{
	internal class CurrentComponent
	{
		#region Properties
		public static Component Component;
		public static InstalledComponent InstalledComponent;
		#endregion Properties

		#region Constructors
		/// <summary>
		/// If this throws, each later access to the class fails with a type-initialization error
		/// for the rest of the application domain.
		/// </summary>
		static CurrentComponent()
		{
			if (CurrentPackage.Package == null)
			{
				throw new Exception(Localization.GetString("messageUnableToLoadProductInformation") + CurrentComponentId.Id + "')");
			}

			Component = CurrentPackage.Package.Components.GetComponent(CurrentComponentId.Id);

			if (Component == null)
			{
				throw new Exception(Localization.GetString("messageSoftware") + CurrentComponentId.Id + Localization.GetString("messageNotFoundInProduct") + CurrentPackage.Package.Definition.Id + "')");
			}

			if (CurrentPackage.InstalledPackage == null)
			{
				throw new Exception(Localization.GetString("messageUnableToLoadInstalledProduct") + CurrentComponentId.Id + "')");
			}

			InstalledComponent = CurrentPackage.InstalledPackage.InstalledComponents.GetInstalledComponent(CurrentComponentId.Id);

			if (InstalledComponent == null)
			{
				throw new Exception(Localization.GetString("messageInstalledSoftware") + CurrentComponentId.Id + Localization.GetString("messageNotFoundInProduct") + CurrentPackage.InstalledPackage.Id + "')");
			}
		}
		#endregion Constructors
	}
}
