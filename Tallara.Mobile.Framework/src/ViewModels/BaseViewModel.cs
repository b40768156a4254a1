/*
 * Base MvvmCross view models that give every screen lazily resolved dialog and mapper services, a
 * busy flag with its inverse for binding, a title, and two helpers that run an async action behind
 * a loading dialog and show any exception as an alert. The generic variants add parameter
 * preparation and a result completion source that is cancelled when the view is finishing before a
 * result was set.
 */
using Tallara.Mobile.Core;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Core.ObjectMapping;
using Tallara.Mobile.Services;
using MvvmCross.ViewModels;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Tallara.Mobile
{
    public abstract class BaseViewModel : MvxViewModel
    {
        #region Services
        /// <summary>
        /// Resolved on first use, not at construction, so a view model can be created before these
        /// services are registered as long as they exist when Dialogs or ObjectMapper is first
        /// read.
        /// </summary>
        private readonly Lazy<IUserDialogService> LazyDialogService = new Lazy<IUserDialogService>(() => DependencyResolver.Resolve<IUserDialogService>());

        private readonly Lazy<IObjectMapper> ObjectMapperService = new Lazy<IObjectMapper>(() => DependencyResolver.Resolve<IObjectMapper>());

        public IUserDialogService Dialogs => LazyDialogService.Value;

        public IObjectMapper ObjectMapper => ObjectMapperService.Value;
        #endregion

        #region Observer Properties
        private bool _isBusy = false;
        public bool IsNotBusy { get => !IsBusy; }
        public bool IsBusy
        {
            get => _isBusy; set
            {
                _isBusy = value;
                // IsNotBusy has no field of its own, so both names are raised or bindings to the
                // inverse would go stale.
                RaisePropertyChanged(() => IsBusy);
                RaisePropertyChanged(() => IsNotBusy);
            }
        }

        private string _title = string.Empty;
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The loading dialog and IsBusy are released in finally even when func throws; the
        /// exception is shown as an alert and not rethrown, so the returned task completes normally
        /// either way.
        /// </summary>
        public async Task SetBusyAsync(Func<Task> func, string loadingMessage = null)
        {
            loadingMessage ??= "加载中...";
            Dialogs.ShowLoading(loadingMessage);
            IsBusy = true;
            try
            {
                await func.Invoke();
            }
            catch (Exception e)
            {
                Dialogs.Alert(e.Message, "错误", "确定");
            }
            finally
            {
                Dialogs.HideLoading();
                IsBusy = false;
            }
        }

        /// <summary>
        /// Runs the same steps as SetBusyAsync, but as async void the caller cannot await it and
        /// regains control at the first await.
        /// </summary>
        public async void SetBusy(Func<Task> func, string loadingMessage = null)
        {
            loadingMessage ??= "加载中...";
            Dialogs.ShowLoading(loadingMessage);
            IsBusy = true;
            try
            {
                await func.Invoke();
            }
            catch (Exception e)
            {
                Dialogs.Alert(e.Message, "错误", "确定");
            }
            finally
            {
                Dialogs.HideLoading();
                IsBusy = false;
            }
        }
        #endregion
    }

    public abstract class BaseViewModel<TParameter> : BaseViewModel, IMvxViewModel<TParameter>
    {
        public abstract void Prepare(TParameter parameter);
    }

    public abstract class BaseViewModelResult<TResult> : BaseViewModel, IMvxViewModelResult<TResult>
    {
        public TaskCompletionSource<object> CloseCompletionSource { get; set; }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (viewFinishing)
            {
                // Only a pending source is cancelled; one already completed, faulted or cancelled
                // is left alone, and a null source is skipped because the null comparison is not
                // false.
                if (CloseCompletionSource?.Task.IsCompleted == false && !CloseCompletionSource.Task.IsFaulted)
                {
                    CloseCompletionSource?.TrySetCanceled();
                }
            }

            base.ViewDestroy(viewFinishing);
        }
    }

    public abstract class BaseViewModel<TParameter, TResult> : BaseViewModelResult<TResult>, IMvxViewModel<TParameter, TResult>
    {
        public abstract void Prepare(TParameter parameter);
    }
}
