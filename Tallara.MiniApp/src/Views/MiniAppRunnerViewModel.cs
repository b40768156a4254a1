/*
 * Hosts one mini app run: Prepare stores the launch options, registers a context with the register
 * and hands it callbacks that feed loaded state, title, navigation bar visibility, manifest info
 * and back lock into bindable properties. The context then drives the lifecycle through events:
 * Initialized starts Bootstrap, BootstrapCompleted navigates to the page path on success, Closeing
 * detaches early handlers, and Closed unregisters and clears the context. The close command asks
 * the context to Close, while the callback given at registration broadcasts a "CloseMiniapp"
 * message carrying this view model.
 */
using Tallara.MiniApp.Runtime;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Tallara.MiniApp.Views
{
    public class MiniAppRunnerViewModel : Tallara.Mobile.BaseViewModel<MiniappLaunchOptions>
    {
        private readonly IMvxNavigationService NavigationService;
        private readonly IMiniappContextRegister MiniappContextRegister;

        public MiniAppRunnerViewModel(IMvxNavigationService navigationService, IMiniappContextRegister miniappContextRegister)
        {
            NavigationService = navigationService;
            MiniappContextRegister = miniappContextRegister;
        }
        /// <summary>
        /// Set only by InitMiniappContext and cleared to null by UninitMiniappContext, after which
        /// every ?. use here does nothing.
        /// </summary>
        public IMiniappContext MiniappContext { get; private set; }

        public MiniappLaunchOptions Options { get; private set; }

        public override Task Initialize()
        {
            return base.Initialize();
        }
        /// <summary>
        /// Resetting BackIsLocked makes IsShowNavigationBack true, and setting MiniappLoaded false
        /// re-evaluates the bar, which then hides it.
        /// </summary>
        public override void Prepare(MiniappLaunchOptions parameter)
        {
            Options = parameter;

            BackIsLocked = false;
            MiniappLoaded = false;
            InitMiniappContext(parameter);


            RaisePropertyChanged(() => Options);
            // Re-evaluated after registration; the bar stays hidden unless the loaded callback has
            // already run.
            SetNavigationBarDisplayStatus();
        }
        private void InitMiniappContext(MiniappLaunchOptions parameter)
        {
            // CloseMiniapp is passed as the context's close callback.
            MiniappContext = MiniappContextRegister.Register(parameter, CloseMiniapp);
            // Callbacks in order: loaded, title, bar visibility, manifest info, back lock. The
            // info callback raises MiniappInfo itself because that property only reads through to
            // the context.
            MiniappContext.InitializedViewModel(new InitializedViewModelOptions(() =>
            {
                MiniappLoaded = true;
            }, (title) =>
            {
                PageTitle = title;
            }, (isShow) =>
            {
                IsShowNavigationBar = isShow;
            }, (info) =>
            {
                RaisePropertyChanged(() => MiniappInfo);
                PageTitle = info?.DisplayName;
            }, (isLocked) =>
            {
                BackIsLocked = isLocked;
            }));

            MiniappContext.BootstrapCompleted += MiniappContext_BootstrapCompleted;
            MiniappContext.Initialized += MiniappContext_Initialized;
            MiniappContext.Closeing += MiniappContext_Closeing;
            MiniappContext.Closed += MiniappContext_Closed;
        }
        /// <summary>
        /// The success flag is read from the stored context, while the page path comes from the
        /// event argument.
        /// </summary>
        private void MiniappContext_BootstrapCompleted(object sender, IMiniappContext e)
        {
            if (MiniappContext.BootstrapSuccess)
            {
                MiniappContext.ChangeUrl(e.MiniappPagePath);
            }
        }

        private void MiniappContext_Initialized(object sender, IMiniappContext e)
        {
            MiniappContext?.Bootstrap();
        }
        /// <summary>
        /// Detaches Closeing and Initialized so a later Initialized cannot bootstrap again;
        /// BootstrapCompleted stays subscribed.
        /// </summary>
        private void MiniappContext_Closeing(object sender, IMiniappContext e)
        {
            if (MiniappContext != null)
            {
                MiniappContext.Closeing -= MiniappContext_Closeing;
                MiniappContext.Initialized -= MiniappContext_Initialized;
            }
        }
        /// <summary>
        /// Unsubscribes from the sender before unregistering, since MiniappContext is nulled
        /// afterwards.
        /// </summary>
        private void MiniappContext_Closed(object sender, IMiniappContext e)
        {
            e.Closed -= MiniappContext_Closed;
            this.QuitAsync();
        }
        /// <summary>
        /// Unregister must run before nulling the field, which it receives as its argument.
        /// </summary>
        private void UninitMiniappContext()
        {
            MiniappContextRegister.Unregister(MiniappContext);
            MiniappContext = null;
        }
        public override void ViewAppearing()
        {
        }
        public override void ViewDisappearing()
        {
        }
        public AppManifestInfo MiniappInfo
        {
            get => MiniappContext?.Info;
        }
        private string _PageTitle;
        public string PageTitle
        {
            get => _PageTitle;
            set
            {
                _PageTitle = value;
                RaisePropertyChanged(() => PageTitle);
            }
        }
        private bool _IsShowNavigationBar;

        public bool IsShowNavigationBar
        {
            get => _IsShowNavigationBar;
            set
            {
                _IsShowNavigationBar = value;
                RaisePropertyChanged(() => IsShowNavigationBar);
            }
        }

        /// <summary>
        /// Priority: not loaded or no options hides the bar; an explicit HasNavigationBar wins;
        /// otherwise the manifest decides. Example: loaded, HasNavigationBar null, manifest true
        /// gives a shown bar.
        /// </summary>
        private void SetNavigationBarDisplayStatus()
        {
            var defaultIsShowNavigationBar = false;
            if (MiniappLoaded == false)
            {
                IsShowNavigationBar = defaultIsShowNavigationBar;
                return;
            }
            if (Options == null)
            {
                IsShowNavigationBar = defaultIsShowNavigationBar;
                return;
            }
            if (Options.HasNavigationBar.HasValue)
            {
                IsShowNavigationBar = Options.HasNavigationBar.Value;
                return;
            }
            // Dereferences MiniappContext and Info without a null check.
            IsShowNavigationBar = MiniappContext.Info.HasNavigationBar;
            return;
        }
        /// <summary>
        /// Changed only through BackIsLocked.
        /// </summary>
        public bool IsShowNavigationBack { get; private set; }

        private bool _MiniappLoaded;

        public bool MiniappLoaded
        {
            get => _MiniappLoaded;
            set
            {
                // Notifies and re-evaluates the bar on every set, even when the value is
                // unchanged.
                _MiniappLoaded = value;
                RaisePropertyChanged(() => MiniappLoaded);
                SetNavigationBarDisplayStatus();
            }
        }
        private bool _BackIsLocked;
        public bool BackIsLocked
        {
            get => _BackIsLocked;
            set
            {
                _BackIsLocked = value;
                // IsShowNavigationBack is kept as the inverse of BackIsLocked, and both are
                // raised.
                IsShowNavigationBack = !value;
                RaisePropertyChanged(() => BackIsLocked);
                RaisePropertyChanged(() => IsShowNavigationBack);
            }
        }
        public bool IsStartFail { get; private set; }
        public string StartFailMessage { get; private set; }
        /// <summary>
        /// The message is set and raised before the flag, so bindings reacting to IsStartFail
        /// already see it.
        /// </summary>
        public void SetStartFail(string message)
        {
            StartFailMessage = message;
            IsStartFail = true;
            RaisePropertyChanged(() => StartFailMessage);
            RaisePropertyChanged(() => IsStartFail);
        }
        public IMvxCommand CloseMiniappCommand
        {
            // Each read builds a new command.
            get => new MvxCommand(() =>
            {
                this.MiniappContext?.Close();
            });
        }
        /// <summary>
        /// Runs synchronously; if Unregister throws, only the message is logged and MiniappContext
        /// keeps its value.
        /// </summary>
        private void QuitAsync()
        {
            try
            {
                this.UninitMiniappContext();
            }
            catch (Exception ex)
            {
                TallaraConsole.WriteLine("NavigationService.Close 错误：{0}", ex.Message);
            }
        }
        private void CloseMiniapp()
        {
            // The register is the sender and this view model the argument; subscribers filter on
            // the "CloseMiniapp" key.
            MessagingCenter.Send<IMiniappContextRegister, IMvxViewModel>(MiniappContextRegister, "CloseMiniapp", this);
        }
    }
}
