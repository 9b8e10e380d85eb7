/*
 * WPF user control code-behind whose only work is loading its layout from XAML.
 */
using System.Windows.Controls;

namespace ZalvoRo.Revit.FramingExtensions4D.Classes.Library.View
{
    public partial class MultiSelectWithNewDelete : UserControl
    {
        public MultiSelectWithNewDelete()
        {
            InitializeComponent();
        }
    }
}
