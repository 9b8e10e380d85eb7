/*
 * Code-behind for a WPF user control; the XAML-generated InitializeComponent constructs all of its
 * visuals.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.FramingExtensions4D.Classes.Library.View
{
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical()
        {
            InitializeComponent();
        }
    }
}
