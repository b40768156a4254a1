// Stands in for MvvmCross's commands (IMvxCommand, IMvxAsyncCommand, MvxCommand, MvxAsyncCommand).
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxCommand : ICommand
    {
    }

    public interface IMvxAsyncCommand : IMvxCommand
    {
    }

    public class MvxCommand : IMvxCommand
    {
        private readonly Action _execute;

        public MvxCommand(Action execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Always true, and CanExecuteChanged is never raised; MvvmCross's MvxCommand takes an
        /// optional canExecute predicate and can raise the event.
        /// </summary>
        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => _execute();
    }

    public class MvxAsyncCommand : IMvxAsyncCommand
    {
        private readonly Func<Task> _execute;

        private readonly Func<bool> _canExecute;

        public MvxAsyncCommand(Func<Task> execute)
        {
            _execute = execute;
        }

        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute) : this(execute)
        {
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => _canExecute?.Invoke() ?? true;

        public async void Execute(object parameter) => await _execute();
    }
}
