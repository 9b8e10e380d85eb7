using System.Collections.ObjectModel;

namespace ZalvoRo.CollectionExtensions
{
	/// <summary>
	/// The items of a multi-select list and the caption of the column that shows their names.
	/// </summary>
	public class MultiSelectItemsWithColumnCaptions<T> : ObservableCollection<T>
	{
		public string DisplayColumnCaption { get; set; }
	}
}
