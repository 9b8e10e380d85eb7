/*
 * Feeds the rebar mass base the document, a true flag and the active view as its 3D view.
 */
using ZalvoRo.Wpf.Styles;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows;
using System.Windows.Controls;

namespace ZalvoRo.Revit.Extentions.GravityPoint.Rebar
{    
    public class DefaultSpecCasesSolidCalculator : NoSolidRebarMassBase
    {
        public DefaultSpecCasesSolidCalculator(Document doc) : base(doc, true)
        {

        }

        protected override View3D GetView()
        {
            // Null when the active view is not 3D.
            return new UIDocument(_doc).ActiveView as View3D;
        }
    }
}
