/*
 * Code-behind for a preview control that copies its own DataContext onto joinPreviewControl
 * whenever any property of that context raises PropertyChanged. The DataContextChanged handler
 * moves the subscription from the old context to the new one. OnCustomConnectionChanged then calls
 * GeneratePreviewData, which does the copy.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement;

public partial class BarItemInConfigPreview : UserControl
{
    public BarItemInConfigPreview()
    {
        this.InitializeComponent();
        // Follows the DataContext, so a change of its properties rebuilds the preview.
        this.DataContextChanged += (sender, e) =>
        {
            // Unsubscribing first stops a replaced context from refreshing this preview and
            // releases the old context's event hold on this control.
            if (e.OldValue is INotifyPropertyChanged oldContext) oldContext.PropertyChanged -= this.OnCustomConnectionChanged;
            if (e.NewValue is INotifyPropertyChanged newContext) newContext.PropertyChanged += this.OnCustomConnectionChanged;
        };
    }

    /// <summary>
    /// The property name in the event args is never read, so a change to any property triggers a
    /// refresh.
    /// </summary>
    private void OnCustomConnectionChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
        this.GeneratePreviewData();
    }

    private void GeneratePreviewData()
    {
        try
        {
            // A context that does not implement INotifyPropertyChanged never reaches this line,
            // because no subscription is made for it.
            this.joinPreviewControl.DataContext = this.DataContext;
        }
        catch
        {
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
    => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}
