/*
 * Code-behind for a U-bar configuration control that numbers the rows of dg from 1 as they load,
 * and offers a PropertyChanged event with a helper to raise it.
 */
using System.Windows.Controls;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZalvoRo.Revit.ReinforcementTools.Forms.WallReinforcement.WallUStirrupReinforcement;

public partial class UBarItemInConfigData : UserControl
{
    public UBarItemInConfigData()
    {
        this.InitializeComponent();
    }
    
    private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
    {
        // GetIndex is zero-based, so index 0 shows "1" and index 4 shows "5".
        e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        
        try
        {
        	var itemsSourceCount = this.dg.Items.Count;
        	// All generated rows are renumbered, not only the loading one, so headers stay matched
        	// to each row's current index after rows shift.
        	for(int i = 0; i < itemsSourceCount; ++i)
        	{
        		var row = (DataGridRow)this.dg.ItemContainerGenerator.ContainerFromIndex(i);
        		// ContainerFromIndex gives null for items with no generated row, such as rows
        		// virtualized out of view; they are numbered when they load.
        		if(row != null)
        		{
        			row.Header = (row.GetIndex() + 1).ToString();
        		}
        	}
        }
        catch
        {
        	
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}
