using System.ComponentModel;

namespace ZalvoRo.Wpf.Extensions.Base
{
	/// <summary>
	/// A view model whose properties the view validates: each bound property asks Validate, and a
	/// non-empty message marks the field as wrong.
	/// </summary>
	public abstract class ViewModelBaseWithUIValidation : ViewModelBase, IDataErrorInfo
	{
		#region Properties
		public string this[string columnName] => Validate(columnName);

		public string Error => null;
		#endregion Properties

		#region Methods
		/// <summary>
		/// The error of <paramref name="propertyName"/>, or null when its value is valid.
		/// </summary>
		protected virtual string Validate(string propertyName)
		{
			return null;
		}
		#endregion Methods
	}
}
