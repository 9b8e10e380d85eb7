using System.Windows;

namespace ZalvoRo.CommonControls.LoadFamilies;

/// <summary>
/// Shows a multi-select model; its OK and Cancel commands close the window.
/// </summary>
public partial class MultiSelectWindow : Window
{
    public MultiSelectWindow()
    {
        InitializeComponent();
    }
}
