// Stand-in for GalaSoft.MvvmLight.Command.RelayCommand (MvvmLightLibs is not served here).
using System;
using System.Windows.Input;

namespace GalaSoft.MvvmLight.Command
{
    public class RelayCommand : RelayCommand<object>
    {
        public RelayCommand(Action execute) : base(parameter => execute())
        {
        }
    }

    /* Hands on the view's CommandParameter as T */
    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        /// <summary>
        /// Handlers are dropped and never raised, unlike MvvmLight, whose RaiseCanExecuteChanged
        /// notifies them.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public RelayCommand(Action<T> execute)
        {
            _execute = execute;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }
}
