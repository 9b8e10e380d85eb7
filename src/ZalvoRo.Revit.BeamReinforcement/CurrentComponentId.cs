/*
 * Identifier used to look up this software's component and installed component.
 */
namespace ZalvoRo.Revit.BeamReinforcement
{
	internal class CurrentComponentId
	{
		#region Properties
		public static string Id = "62A9C2FB-C950-4142-9218-D559CD157C7F";
		#endregion Properties
	}
}
