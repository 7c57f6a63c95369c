using System;
using System.Windows.Input;

namespace StackAppBridge
{
	/// <summary>
	/// Command a UI binds to; it hands the command parameter to the action given to it and can
	/// always run.
	/// </summary>
	public class RelayCommand : ICommand
	{
		readonly Action<object> _execute;

		public RelayCommand(Action<object> execute)
		{
			_execute = execute;
		}

		public event EventHandler CanExecuteChanged
		{
			add { }
			remove { }
		}

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public void Execute(object parameter)
		{
			_execute(parameter);
		}
	}
}
