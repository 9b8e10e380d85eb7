using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZalvoRo.Wpf.Extensions.Base
{
	/// <summary>
	/// Base of the screens' view models: change notification, and the Close event its view
	/// listens to (true = OK, false = cancel).
	/// </summary>
	public abstract class ViewModelBase : INotifyPropertyChanged
	{
		#region Events
		public event PropertyChangedEventHandler PropertyChanged;

		public event Action<bool> Close;
		#endregion Events

		#region Methods
		/// <summary>
		/// Called by the view once it is shown.
		/// </summary>
		public virtual void ViewLoaded()
		{
		}

		/// <summary>
		/// Asked by the view before it closes; false keeps it open.
		/// </summary>
		public virtual bool CanClose()
		{
			return true;
		}

		public void CloseView(bool result)
		{
			Close?.Invoke(result);
		}

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion Methods
	}
}
