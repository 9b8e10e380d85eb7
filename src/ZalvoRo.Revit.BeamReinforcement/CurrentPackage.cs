/*
 * Loads the product package and finds the installed package that matches this assembly's file
 * location, keeping both in static fields for CurrentComponent and the commands. The static
 * constructor throws when either one cannot be found.
 */
using System;
using System.Reflection;
using Ac.Products;
using ZalvoRo.CommonControls;
using ZalvoRo.Licensing;

namespace ZalvoRo.Revit.BeamReinforcement
{
	internal class CurrentPackage
	{
		#region Properties
		public static Package Package;
		public static InstalledPackageBase InstalledPackage;
		#endregion Properties

		#region Constructors
		static CurrentPackage()
		{
			Package = Package.Load();

			if (Package == null)
			{
				throw new Exception("Failed to load product information for software '" + CurrentComponentId.Id + "')");
			}

			InstalledPackage = InstalledPackageAnalizer.GetInstalledPackage(Package, Assembly.GetExecutingAssembly().Location);

			if (InstalledPackage == null)
			{
				throw new Exception("Failed to load installed product information for software '" + CurrentComponentId.Id + "')");
			}
		}
		#endregion Constructors

		#region Methods
		#region Methods - Static
		/// <summary>
		/// Hands the package, its installation and this component's identifier to the licence
		/// manager and returns that manager's answer.
		/// </summary>
		public static bool CheckLicence()
		{
			return Ac.Products.Licence.Manager.CheckLicence(Package, InstalledPackage, CurrentComponentId.Id);
		}
		#endregion Methods - Static

		#endregion Methods
	}
}
