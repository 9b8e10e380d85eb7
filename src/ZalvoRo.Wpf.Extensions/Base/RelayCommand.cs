using System;
using System.Windows.Input;

namespace ZalvoRo.Wpf.Extensions.Base
{
	/// <summary>
	/// A command that runs a delegate; an optional predicate tells whether it can run now.
	/// </summary>
	public class RelayCommand : ICommand
	{
		#region Variables
		readonly Action<object> _execute;
		readonly Predicate<object> _canExecute;
		#endregion Variables

		#region Constructors
		public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
		{
			_execute = execute ?? throw new ArgumentNullException(nameof(execute));
			_canExecute = canExecute;
		}
		#endregion Constructors

		#region Methods
		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return _canExecute?.Invoke(parameter) ?? true;
		}

		/// <summary>
		/// Does nothing while the command cannot run.
		/// </summary>
		public void Execute(object parameter)
		{
			if (CanExecute(parameter))
			{
				_execute(parameter);
			}
		}
		#endregion Methods
	}
}
