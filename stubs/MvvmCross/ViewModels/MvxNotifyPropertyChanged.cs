// Stands in for MvvmCross's MvxNotifyPropertyChanged (INotifyPropertyChanged base with main-thread helper).
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace MvvmCross.ViewModels
{
    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Task RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            return RaisePropertyChanged(((MemberExpression)body).Member.Name);
        }

        /// <summary>
        /// Raises PropertyChanged inline on the calling thread; MvvmCross by default dispatches it
        /// to the UI thread.
        /// </summary>
        public Task RaisePropertyChanged(string whichProperty)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(whichProperty));
            return Task.CompletedTask;
        }

        // Runs the action through Mvx.MainThreadDispatcher (set by the platform), inline when none is set.
        protected void InvokeOnMainThread(Action action, bool maskExceptions = true)
        {
            Action run = () =>
            {
                try
                {
                    action();
                }
                catch (Exception) when (maskExceptions)
                {
                }
            };
            if (Mvx.MainThreadDispatcher == null)
                run();
            else
                Mvx.MainThreadDispatcher(run);
        }
    }
}
