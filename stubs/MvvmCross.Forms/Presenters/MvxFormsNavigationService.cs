// Stands in for MvvmCross's navigation service: builds view models by constructor injection, runs Prepare/Initialize, hands pages to the Forms presenter, returns results.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace MvvmCross.Forms.Presenters
{
    public class MvxFormsNavigationService : IMvxNavigationService
    {
        private readonly MvxFormsPagePresenter _presenter;

        public MvxFormsNavigationService(MvxFormsPagePresenter presenter)
        {
            _presenter = presenter;
        }

        // Entry point for the platform setup: registers the service, with the assemblies its pages are looked up in, as IMvxNavigationService.
        public static MvxFormsNavigationService Register(IEnumerable<Assembly> viewAssemblies)
        {
            var navigationService = new MvxFormsNavigationService(new MvxFormsPagePresenter(viewAssemblies));
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(navigationService);
            return navigationService;
        }

        public Task<bool> Navigate<TViewModel>() where TViewModel : IMvxViewModel
            => Navigate(typeof(TViewModel), viewModel => viewModel.Prepare());

        public Task<bool> Navigate<TViewModel, TParameter>(TParameter param) where TViewModel : IMvxViewModel<TParameter>
            => Navigate(typeof(TViewModel), viewModel =>
            {
                viewModel.Prepare();
                ((IMvxViewModel<TParameter>)viewModel).Prepare(param);
            });

        // Completes when the view model is closed; a cancelled or failed result gives default(TResult).
        public async Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param) where TViewModel : IMvxViewModel<TParameter, TResult>
        {
            var closeCompletionSource = new TaskCompletionSource<object>();
            await Navigate(typeof(TViewModel), viewModel =>
            {
                ((IMvxViewModelResult<TResult>)viewModel).CloseCompletionSource = closeCompletionSource;
                viewModel.Prepare();
                ((IMvxViewModel<TParameter>)viewModel).Prepare(param);
            });
            try
            {
                return (TResult)await closeCompletionSource.Task;
            }
            catch (Exception)
            {
                return default;
            }
        }

        private async Task<bool> Navigate(Type viewModelType, Action<IMvxViewModel> prepare)
        {
            var viewModel = (IMvxViewModel)Mvx.IoCProvider.IoCConstruct(viewModelType);
            prepare(viewModel);
            // Initialize is awaited here, so the page shows only after it completes, and an
            // exception from it fails the navigation; MvvmCross instead starts Initialize as the
            // view model's InitializeTask and shows the page without waiting.
            await viewModel.Initialize();
            await OnMainThread(async () =>
            {
                await _presenter.Show(viewModelType, viewModel);
                return true;
            });
            return true;
        }

        public Task<bool> Close(IMvxViewModel viewModel)
            => OnMainThread(() => _presenter.Close(viewModel, null));

        public Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result)
            => OnMainThread(() => _presenter.Close(viewModel, () => viewModel.CloseCompletionSource?.TrySetResult(result)));

        // Page changes run through Mvx.MainThreadDispatcher when the platform set one.
        private static Task<T> OnMainThread<T>(Func<Task<T>> action)
        {
            var dispatcher = Mvx.MainThreadDispatcher;
            if (dispatcher == null)
                return action();
            var completion = new TaskCompletionSource<T>();
            dispatcher(async () =>
            {
                try
                {
                    completion.TrySetResult(await action());
                }
                catch (Exception e)
                {
                    completion.TrySetException(e);
                }
            });
            return completion.Task;
        }
    }
}
