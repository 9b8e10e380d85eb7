/*
 * Extends DataGrid with two bool dependency properties, both defaulting to false, and makes WPF
 * apply a default style keyed to this type.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZalvoRo.Wpf.Styles.CustomTemplates.DataGrids;

public class BaseDataGrid : DataGrid {
	public static readonly DependencyProperty NoScrollProperty = DependencyProperty.Register("NoScroll", typeof(bool), typeof(BaseDataGrid), new PropertyMetadata(false));
	/// <summary>
	/// This is a separate property on this class and is distinct from DataGrid's own
	/// HeadersVisibility.
	/// </summary>
	public static readonly DependencyProperty RowHeadersVisibleProperty = DependencyProperty.Register("RowHeadersVisible", typeof(bool), typeof(BaseDataGrid), new PropertyMetadata(false));

	static BaseDataGrid() {
		// Without this override, the control would keep using DataGrid's default style instead of
		// one keyed by BaseDataGrid.
		DefaultStyleKeyProperty.OverrideMetadata(typeof(BaseDataGrid), new FrameworkPropertyMetadata(typeof(BaseDataGrid)));
	}

	public bool NoScroll {
		get => (bool)GetValue(NoScrollProperty);
		set => SetValue(NoScrollProperty, value);
	}

	public bool RowHeadersVisible {
		get => (bool)GetValue(RowHeadersVisibleProperty);
		set => SetValue(RowHeadersVisibleProperty, value);
	}
}
