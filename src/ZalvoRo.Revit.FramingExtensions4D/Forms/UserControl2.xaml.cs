/*
 * Code-behind for a user control whose only logic is loading its XAML content at construction.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms
{
    /// <summary>
    /// Interaction logic for UserControl2.xaml
    /// </summary>
    public partial class UserControl2 : UserControl
    {
        public UserControl2()
        {
            InitializeComponent();
        }
    }
}
