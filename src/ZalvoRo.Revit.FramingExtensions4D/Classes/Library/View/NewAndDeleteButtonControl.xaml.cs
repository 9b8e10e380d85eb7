/*
 * Code-behind for a WPF user control; its constructor just builds the XAML-defined visuals.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.FramingExtensions4D.Classes.Library.View
{
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl()
        {
            InitializeComponent();
        }
    }
}
