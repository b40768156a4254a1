/*
 * Runs one mini app inside a full-screen WebView and connects it to a runtime context obtained
 * from a dependency resolver. OnCreate builds and configures the WebView, reads launch options
 * from the Intent extras, registers a context, and gives it view-model and webview callbacks. The
 * context then raises Initialized, which calls Bootstrap; a successful BootstrapCompleted shows
 * the app's icon and name, asks the context to change URL and installs the feedback handler. Page
 * script talks to the context's bridge bus through a JavaScript interface, and replies return as
 * scripts run in the WebView. Lifecycle events report pause and resume to the page, and closing
 * tears down both the context and the WebView.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Webkit;
using Acr.UserDialogs;
using Android.Widget;
using AndroidX.AppCompat.App;
using Tallara.MiniApp.Runtime;
using Newtonsoft.Json;
using Android.Util;
using Xamarin.Essentials;
using Android.Views;
using Java.IO;
using Tallara.MiniApp.Droid.Renderers.WebViewComponents;

namespace Tallara.MiniApp.Droid
{
    /// <summary>
    /// ConfigurationChanges lists orientation, size and keyboard changes, so Android calls
    /// OnConfigurationChanged instead of recreating the activity, which keeps the WebView and the
    /// registered context alive across them; AdjustResize shrinks the layout when the soft keyboard
    /// shows.
    /// </summary>
    [Activity(Theme = "@style/MiniAppTheme",
            ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
            WindowSoftInputMode = SoftInput.AdjustResize,
            ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenLayout | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.SmallestScreenSize,
            HardwareAccelerated = true)]
    public class MiniappActivity : AppCompatActivity
    {
        /// <summary>
        /// Resolved in OnCreate; used to register the context and to unregister it when the context
        /// reports it is closing.
        /// </summary>
        private IMiniappContextRegister MiniappContextRegister = null;
        public MiniappLaunchOptions Options { get; private set; }
        /// <summary>
        /// Set by InitMiniappContext and set to null in OnDestroy, so callbacks that can arrive
        /// after teardown test it for null before use.
        /// </summary>
        public IMiniappContext MiniappContext { get; private set; }

        /// <summary>
        /// Created in CreateWebView and owned by this activity; OnDestroy destroys it and sets it
        /// to null, which is why OnUriChanged and SendResponseMessage return early when it is null.
        /// </summary>
        private WebView CurrentWebView;
        private bool MiniappLoaded = false;
        /// <summary>
        /// Stays null until SetWebViewMiniappContextChanged runs; until then, page-finished and
        /// title events from the WebView client are not forwarded.
        /// </summary>
        private InitializedWebviewOptions InitializedWebviewOptionValue = null;
        /// <summary>
        /// The pending feedback request and the result being built for it are set together in
        /// OnFeedback and cleared together in SetUserFeedbackResult.
        /// </summary>
        private UserFeedbackOption CurrentUserFeedbackOption;
        private UserFeedbackResult CurrentUserFeedbackResult;

        /// <summary>
        /// Order matters: CreateWebView looks up the container, so it must follow SetContentView,
        /// and the context must exist before SetWebViewMiniappContextChanged hands it the webview
        /// options.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Window features must be requested before content is set; requesting them afterwards
            // throws.
            this.RequestWindowFeature(WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.activity_miniapp_classroom);

            MiniappContextRegister = Tallara.Mobile.Core.Dependency.DependencyResolver.Resolve<IMiniappContextRegister>();

            CreateWebView();

            // The saved state is ignored; options always come from the launching Intent.
            var options = ReadMiniappLaunchOptions(savedInstanceState);

            InitMiniappContext(options);

            SetWebViewMiniappContextChanged(MiniappContext);

            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Fills the loading overlay. The icon is treated as a local file path and becomes a file
        /// Uri; an empty icon is skipped, but the display name is always assigned, even when null.
        /// </summary>
        private void UpdateDisplayMiniappInfo()
        {
            if (MiniappContext != null && MiniappContext.Info != null)
            {
                RunOnUiThread(() =>
                {
                    if (!string.IsNullOrEmpty(MiniappContext.Info.Icon))
                    {
                        FindViewById<ImageView>(Resource.Id.miniappInfoIcon).SetImageURI(Android.Net.Uri.FromFile(new Java.IO.File(MiniappContext.Info.Icon)));
                    }
                    FindViewById<TextView>(Resource.Id.miniappInfoDisplayName).Text = MiniappContext.Info.DisplayName;
                });
            }
        }

        /// <summary>
        /// Fades the info overlay from alpha 1 to 0 over 500 ms, then at 600 ms marks it Gone so it
        /// stops taking layout space and touches. It runs on every finished page load.
        /// </summary>
        private void MiniappLoadSuccessed()
        {
            RunOnUiThread(() =>
            {
                RelativeLayout infoLayout = FindViewById<RelativeLayout>(Resource.Id.miniappInfo);
                var animator = Android.Animation.ObjectAnimator.OfFloat(infoLayout, "alpha", 1f, 0);
                animator.SetDuration(500);
                animator.Start();
                // Because this runs inside RunOnUiThread, the parameterless Handler binds to the
                // main looper, so the delayed action also lands on the main thread.
                new Handler().PostDelayed(() =>
                {
                    RunOnUiThread(() =>
                    {
                        infoLayout.Visibility = ViewStates.Gone;
                    });
                }, 600);
            });
        }

        /// <summary>
        /// A missing string extra gives null, and a missing IsWebUrl gives false.
        /// </summary>
        private MiniappLaunchOptions ReadMiniappLaunchOptions(Bundle savedInstanceState)
        {
            return new MiniappLaunchOptions()
            {
                IsWebUrl = this.Intent.GetBooleanExtra("IsWebUrl", false),
                Name = this.Intent.GetStringExtra("Name"),
                ParamString = this.Intent.GetStringExtra("ParamString"),
                LaunchPath = this.Intent.GetStringExtra("LaunchPath"),
                Version = this.Intent.GetStringExtra("Version"),
            };
        }

        /// <summary>
        /// Register passes CloseMiniapp as the close callback. The view-model options carry, in
        /// order, the loaded, title, navigation-bar, info and lock callbacks. Event handlers are
        /// attached before InitializedPage, so any event it raises right away reaches them.
        /// </summary>
        private void InitMiniappContext(MiniappLaunchOptions parameter)
        {
            MiniappContext = MiniappContextRegister.Register(parameter, CloseMiniapp);
            MiniappContext.InitializedViewModel(new InitializedViewModelOptions(
                    () =>
                    {
                        SetMiniappLoaded(true);
                    },
                    SetPageTitle,
                    SetNavigationBarDisplay,
                    info =>
                    {
                        // The info callback sets the title only for a non-empty DisplayName; null
                        // info or a blank name leaves the title as it is.
                        var title = info?.DisplayName;
                        if (!string.IsNullOrEmpty(title))
                        {
                            SetPageTitle(title);
                        }
                    },
                    isLocked =>
                    {
                    })
            );
            MiniappContext.BootstrapCompleted += MiniappContext_BootstrapCompleted;
            MiniappContext.Initialized += MiniappContext_Initialized;
            MiniappContext.Closeing += MiniappContext_Closeing;
            MiniappContext.Closed += MiniappContext_Closed;
            MiniappContext.InitializedPage(new InitializedPageOptions());
        }

        /// <summary>
        /// Acts only when bootstrap succeeded; on failure the loading overlay stays shown. The
        /// success flag is read from the held context, but the page path is read from the event
        /// argument.
        /// </summary>
        private void MiniappContext_BootstrapCompleted(object sender, IMiniappContext e)
        {
            if (MiniappContext.BootstrapSuccess)
            {
                UpdateDisplayMiniappInfo();
                MiniappContext.ChangeUrl(e.MiniappPagePath);
                InitUserFeedback(MiniappContext);
            }
        }

        /// <summary>
        /// Uses the null-conditional operator because the event can arrive after OnDestroy has
        /// cleared the context.
        /// </summary>
        private void MiniappContext_Initialized(object sender, IMiniappContext e)
        {
            MiniappContext?.Bootstrap();
        }

        /// <summary>
        /// Detaches Initialized and Closeing, then unregisters. Closed stays attached so
        /// MiniappContext_Closed can still finish the activity.
        /// </summary>
        private void MiniappContext_Closeing(object sender, IMiniappContext e)
        {
            if (MiniappContext != null)
            {
                MiniappContext.Initialized -= MiniappContext_Initialized;
                MiniappContext.Closeing -= MiniappContext_Closeing;
                UninitMiniappContext();
            }
        }

        /// <summary>
        /// Detaches itself from the context that raised the event, then finishes on the UI thread;
        /// Finish leads to OnDestroy.
        /// </summary>
        private void MiniappContext_Closed(object sender, IMiniappContext e)
        {
            e.Closed -= MiniappContext_Closed;
            RunOnUiThread(() =>
            {
                Finish();
            });
        }

        private void UninitMiniappContext()
        {
            if (MiniappContext != null)
            {
                MiniappContextRegister.Unregister(MiniappContext);
            }
        }

        /// <summary>
        /// Given to Register as the close callback. It may be invoked off the UI thread, so Finish
        /// is posted there.
        /// </summary>
        private void CloseMiniapp()
        {
            RunOnUiThread(() =>
            {
                Finish();
            });
        }

        private void SetPageTitle(string title)
        {
        }

        private void SetNavigationBarDisplay(bool isShow)
        {
        }

        private void SetMiniappLoaded(bool isLoaded)
        {
            this.MiniappLoaded = isLoaded;
        }

        /// <summary>
        /// Resolved again on every read; the JS bridge wraps this read and reports false if it
        /// throws.
        /// </summary>
        public bool IsDebugMode => Mobile.Core.Dependency.DependencyResolver.Resolve<Mobile.Core.IDebugController>().DebugMode;

        /// <summary>
        /// The WebView is created from the application context rather than the activity, added to
        /// fill its container, and configured at once.
        /// </summary>
        private void CreateWebView()
        {
            RelativeLayout container = FindViewById<RelativeLayout>(Resource.Id.miniappContainer);
            this.CurrentWebView = new WebView(this.ApplicationContext);
            container.AddView(CurrentWebView, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            ControlInitSetting();
        }

        /// <summary>
        /// Reached instead of recreation for the changes listed in the attribute; it clears the
        /// LayoutNoLimits window flag before the base handling.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            this.Window.ClearFlags(WindowManagerFlags.LayoutNoLimits);
            base.OnConfigurationChanged(newConfig);
        }

        /// <summary>
        /// Clears cache and history, turns off app cache and uses NoCache mode, so loaded content
        /// is fetched anew. File access is allowed, but file URLs may not reach other origins. The
        /// two scheme handlers are passed on to the WebView client.
        /// </summary>
        private void ControlInitSetting()
        {
            MiniappFileSchemeHandler fileSchemeHandler = new MiniappFileSchemeHandler(Mobile.Core.Dependency.DependencyResolver.Resolve<IMiniappTempFileManager>());
            MiniappUrlSchemeHandler urlSchemeHandler = new MiniappUrlSchemeHandler(Mobile.Core.Dependency.DependencyResolver.Resolve<IMiniappRuntimeFileServer>());
            CurrentWebView.ClearCache(true);
            CurrentWebView.ClearHistory();
            CurrentWebView.SetLayerType(Android.Views.LayerType.Hardware, null);
            // The "webcache" folder under the app cache root serves as both the app cache path and
            // the database path.
            string cacheDirectory = Path.Combine(Tallara.Mobile.Core.Dependency.DependencyResolver.Resolve<Tallara.Mobile.Services.IEnvironmentService>().AppCacheRootPath, "webcache");

            //缓存
            WebSettings webSettings = CurrentWebView.Settings;
            webSettings.SetAppCacheEnabled(false);
            webSettings.DomStorageEnabled = true;
            webSettings.DatabaseEnabled = true;
            // CompatibilityMode lets the WebView load some insecure subresources on secure pages.
            webSettings.MixedContentMode = MixedContentHandling.CompatibilityMode;
            webSettings.AllowContentAccess = true;
            webSettings.AllowFileAccess = true;
            webSettings.AllowFileAccessFromFileURLs = false;
            webSettings.AllowUniversalAccessFromFileURLs = false;
            webSettings.UseWideViewPort = true;
            webSettings.SetSupportZoom(false);
            webSettings.CacheMode = Android.Webkit.CacheModes.NoCache;
            webSettings.BuiltInZoomControls = false;
            webSettings.SetAppCachePath(cacheDirectory);
            webSettings.DatabasePath = cacheDirectory;
            webSettings.SetRenderPriority(WebSettings.RenderPriority.High);
            webSettings.JavaScriptEnabled = true;
            webSettings.LoadWithOverviewMode = true;

            // Page script reaches this object as miniappJsBridge. The first delegate receives a
            // JSON string holding an event name, data and callback id, and hands them to the
            // bridge bus. Malformed JSON, or a missing context or bus, is dropped with no reply.
            CurrentWebView.AddJavascriptInterface(new JSBridge(inputData =>
            {
                try
                {
                    var data = JsonConvert.DeserializeObject<InvokeActionDataInput>(inputData, MiniAppConsts.JsonSerializerSettings);
                    MiniappContext?.BridgeBus?.ReceiveMessage(data.EventName, data.Data, data.CallBackId);
                }
                catch (Exception ex)
                {
                }
            }, () =>
            {
                // Second delegate: reports debug mode to the page, falling back to false if
                // resolving the controller throws.
                try
                {
                    return IsDebugMode;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }), "miniappJsBridge");
            // The client reports page-finished and title events and asks for an access token; the
            // scheme handlers resolve the app's own URLs.
            CurrentWebView.SetWebViewClient(new JavascriptWebViewClient(
                () => OnPageFinished(),
                title => OnPageTitleChanged(title),
                () => OnGetAccessToken(),
                fileSchemeHandler,
                urlSchemeHandler
            ));
        }

        /// <summary>
        /// Forwards to the context-supplied callback first, then fades out the loading overlay.
        /// </summary>
        private void OnPageFinished()
        {
            InitializedWebviewOptionValue?.OnPageFinished?.Invoke();
            MiniappLoadSuccessed();
        }

        private void OnPageTitleChanged(string title)
        {
            InitializedWebviewOptionValue?.OnPageTitleChanged?.Invoke(title);
        }

        /// <summary>
        /// Returns null once the context is gone.
        /// </summary>
        private string OnGetAccessToken()
        {
            return MiniappContext?.GetAccessToken();
        }

        /// <summary>
        /// If the context or its bridge bus is missing, nothing is wired: the context never gets
        /// OnUriChanged, and outgoing bridge scripts are not run in this WebView.
        /// </summary>
        private void SetWebViewMiniappContextChanged(IMiniappContext context)
        {
            if (context != null && context.BridgeBus != null)
            {
                InitializedWebviewOptionValue = new InitializedWebviewOptions(
                        OnUriChanged
                    );
                context.BridgeBus.OnEvaluateJavascript = SendResponseMessage;
                context.InitializedWebview(InitializedWebviewOptionValue);
            }
        }

        private void OnUriChanged(string uri)
        {
            if (CurrentWebView == null)
            {
                return;
            }

            Log.Warn("Classroom", $"OnUriChanged Begin Url = {uri}");
            if (uri.StartsWith("http://") || uri.StartsWith("https://"))
            {
                Log.Warn("Classroom", $"OnUriChanged Http Begin Post");
                RunOnUiThread(() =>
                {
                    Log.Warn("Classroom", $"OnUriChanged Http Begin LoadUrl {uri}");
                    CurrentWebView.LoadUrl(uri);
                });
            }
            else if (MiniappContext != null && MiniappContext.BootstrapSuccess)
            {
                string url = "lmapp://" + Path.Combine(MiniappContext.SubPathName, MiniappContext.MiniappPagePath).Replace('\\', '/').TrimStart('/');
                Log.Warn("Classroom", $"OnUriChanged Miniapp Begin Post");
                RunOnUiThread(() =>
                {
                    Log.Warn("Classroom", $"OnUriChanged Miniapp Begin LoadUrl {url}");
                    CurrentWebView.LoadUrl(url);
                });
            }
        }

        /// <summary>
        /// WebView methods must run on the UI thread, so the script is posted there. The result
        /// callback is null, so any value the script returns is discarded.
        /// </summary>
        private void SendResponseMessage(string messageScriptText)
        {
            if (CurrentWebView == null)
            {
                return;
            }
            RunOnUiThread(() =>
            {
                try
                {
                    CurrentWebView.EvaluateJavascript(messageScriptText, null);
                }
                catch (Exception ex)
                {
                }
            });
        }

        #region Handle BackButton
        /// <summary>
        /// Back first walks the WebView history. With no history, a locked mini app shows a short
        /// notice and consumes the key. Otherwise, and for every other key, the base class decides.
        /// </summary>
        public override bool OnKeyDown([Android.Runtime.GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // Keycode.Back is lowest in sdk 4/donut.
            if (e.KeyCode == Keycode.Back)
            {
                if (CurrentWebView != null && CurrentWebView.CanGoBack())
                {
                    CurrentWebView.GoBack();
                    return true;
                }
                else if (this.MiniappContext != null && this.MiniappContext.IsLocked)
                {
                    Toast.MakeText(this, "界面已锁定", ToastLength.Short).Show();
                    return true;
                }
            }

            return base.OnKeyDown(keyCode, e);
        }

        public void OnResult()
        {

        }
        #endregion

        #region 控制生命周期
        protected override void OnStart()
        {
            base.OnStart();
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        protected override void OnResume()
        {
            // Marks this as the current top activity, clears the paused flag and tells the page
            // its status is "Resume" before the base call.
            Tallara.AndroidCurrentTopActivity.Current = this;
            if (MiniappContext != null)
            {
                MiniappContext.IsPaused = false;
                MiniappContext.BridgeBus?.SendAppEventMessage("MiniappViewDisplayStatusChanged", new { Status = "Resume" });
            }
            base.OnResume();
        }

        protected override void OnPause()
        {            
            // Mirrors OnResume: sets the paused flag and sends status "Pause" to the page.
            if (MiniappContext != null)
            {
                MiniappContext.IsPaused = true;
                MiniappContext.BridgeBus?.SendAppEventMessage("MiniappViewDisplayStatusChanged", new { Status = "Pause" });
            }
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            if (MiniappContext != null)
            {
                // Closed is detached before Close, so closing from here does not run
                // MiniappContext_Closed and call Finish a second time.
                MiniappContext.Closed -= MiniappContext_Closed;
                MiniappContext?.Close();
                MiniappContext = null;
            }

            if (CurrentWebView != null)
            {
                try
                {
                    // OnDestroy already runs on the UI thread, so RunOnUiThread executes the
                    // teardown at once rather than later.
                    RunOnUiThread(() =>
                    {
                        try
                        {
                            CurrentWebView.RemoveJavascriptInterface("miniappJsBridge");
                            CurrentWebView.StopLoading();
                            // Loading an empty document replaces the current page before the
                            // WebView is detached from its parent and destroyed.
                            CurrentWebView.LoadDataWithBaseURL(null, "", "text/html", "utf-8", null);
                            CurrentWebView.ClearHistory();
                            ((ViewGroup)CurrentWebView.Parent).RemoveView(CurrentWebView);
                            CurrentWebView.Destroy();
                            CurrentWebView = null;
                        }
                        catch (Exception ex)
                        {
                            System.TallaraConsole.WriteLine("释放Webview Control 失败：{0}", ex.Message);
                        }
                    });
                }
                catch (Exception ex)
                {
                    System.TallaraConsole.WriteLine("释放Webview Control Post 失败：{0}", ex.Message);
                }
            }
            base.OnDestroy();
        }
        #endregion

        #region 权限回调
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // Forwards results to Xamarin.Essentials so its pending permission requests can
            // complete.
            Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        #endregion

        #region WebView Result OnActivity
        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            // Activity results go to the launcher resolved from the container before the base
            // handling.
            Mobile.Core.Dependency.DependencyResolver.Resolve<IActivityResultMiniappLauncher>().CallActivityResult(requestCode, resultCode, data);
            base.OnActivityResult(requestCode, resultCode, data);
        }
        #endregion
        #region 内部反馈
        /// <summary>
        /// A feedback request needs at least one of the three ids; otherwise a notice is shown and
        /// nothing is stored. Each button is shown only when its id is non-empty. A new request
        /// replaces an unanswered one, whose Response is never invoked.
        /// </summary>
        private void InitUserFeedback(IMiniappContext context)
        {
            context.OnFeedback = new Action<UserFeedbackOption>(feedbackOptions =>
            {
                if (string.IsNullOrEmpty(feedbackOptions.ReportDataId) &&
                    string.IsNullOrEmpty(feedbackOptions.IgnoreDataId) &&
                    string.IsNullOrEmpty(feedbackOptions.BlacklistDataId))
                {
                    Toast.MakeText(this, "错误的反馈项", ToastLength.Short).Show();
                    return;
                }
                CurrentUserFeedbackOption = feedbackOptions;
                CurrentUserFeedbackResult = new UserFeedbackResult()
                {
                    Submitter = feedbackOptions.Submitter,
                    ReportDataId = feedbackOptions.ReportDataId,
                    IgnoreDataId = feedbackOptions.IgnoreDataId,
                    BlacklistDataId = feedbackOptions.BlacklistDataId
                };
                RunOnUiThread(() =>
                {
                    this.FindViewById<ImageButton>(Resource.Id.feedbackItemReport).Visibility = string.IsNullOrEmpty(feedbackOptions.ReportDataId) ? ViewStates.Gone : ViewStates.Visible;
                    this.FindViewById<ImageButton>(Resource.Id.feedbackItemIgnore).Visibility = string.IsNullOrEmpty(feedbackOptions.IgnoreDataId) ? ViewStates.Gone : ViewStates.Visible;
                    this.FindViewById<ImageButton>(Resource.Id.feedbackItemBlacklist).Visibility = string.IsNullOrEmpty(feedbackOptions.BlacklistDataId) ? ViewStates.Gone : ViewStates.Visible;
                    this.FindViewById<LinearLayout>(Resource.Id.feedbackContainer).Visibility = ViewStates.Visible;
                });
            });
            // Tapping the overlay background cancels, so the page receives null.
            FindViewById<LinearLayout>(Resource.Id.feedbackContainer).Click += (s, e) =>
            {
                SetUserFeedbackResult(isCancel: true);
            };
            // Type is set to "Report" before the sheet opens. Each fixed reason stores its label
            // as Reason and submits. Dismissing the sheet leaves the overlay open.
            FindViewById<ImageButton>(Resource.Id.feedbackItemReport).Click += (s, e) =>
            {
                var dialogService = Tallara.Mobile.Core.Dependency.DependencyResolver.Resolve<Tallara.Mobile.Services.IUserDialogService>();
                CurrentUserFeedbackResult.Type = "Report";
                dialogService.ActionSheet("请选择举报原因", "", new Dictionary<string, Action>()
                {
                    {
                        "政治敏感",
                        ()=>
                        {
                            this.CurrentUserFeedbackResult.Reason = "政治敏感";
                            SetUserFeedbackResult();
                        }
                    },
                    {
                        "色情低俗",
                        ()=>
                        {
                            this.CurrentUserFeedbackResult.Reason = "色情低俗";
                            SetUserFeedbackResult();
                        }
                    },
                    {
                        "广告",
                        ()=>
                        {
                            this.CurrentUserFeedbackResult.Reason = "广告";
                            SetUserFeedbackResult();
                        }
                    },
                    {
                        "令人恶心",
                        ()=>
                        {
                            this.CurrentUserFeedbackResult.Reason = "令人恶心";
                            SetUserFeedbackResult();
                        }
                    },
                    {
                        "违纪违法",
                        ()=>
                        {
                            this.CurrentUserFeedbackResult.Reason = "违纪违法";
                            SetUserFeedbackResult();
                        }
                    },
                    {
                        "其它",
                        ()=>
                        {
                            // Free-text reason; cancelling the prompt leaves the request pending
                            // and the overlay shown.
                            UserDialogs.Instance.Prompt(new PromptConfig
                            {
                                CancelText = "取消",
                                InputType = InputType.Default,
                                Placeholder = "请输入举报原因",
                                Message = "举报原因",
                                OkText = "举报",
                                OnAction = (res) =>
                                {
                                    if (res.Ok)
                                    {
                                        this.CurrentUserFeedbackResult.Reason = res.Text;
                                        SetUserFeedbackResult();
                                    }
                                }
                            });
                        }
                    }
                }, () =>
                {
                });
            };
            FindViewById<ImageButton>(Resource.Id.feedbackItemIgnore).Click += (s, e) =>
            {
                // Ignore is submitted only after confirmation; declining changes nothing.
                UserDialogs.Instance.Confirm(new ConfirmConfig()
                {
                    CancelText = "取消",
                    Message = "您确认此操作码？",
                    OkText = "确认",
                    OnAction = (res) =>
                    {
                        if (res)
                        {
                            this.CurrentUserFeedbackResult.Type = "Ignore";
                            SetUserFeedbackResult();
                        }
                    }
                });
            };
            FindViewById<ImageButton>(Resource.Id.feedbackItemBlacklist).Click += (s, e) =>
            {
                // Same as Ignore, but records Type "BlackList".
                UserDialogs.Instance.Confirm(new ConfirmConfig()
                {
                    CancelText = "取消",
                    Message = "您确认此操作码？",
                    OkText = "确认",
                    OnAction = (res) =>
                    {
                        if (res)
                        {
                            this.CurrentUserFeedbackResult.Type = "BlackList";
                            SetUserFeedbackResult();
                        }
                    }
                });
            };
        }
        /// <summary>
        /// Always hides the overlay. With a pending request, a cancel sends null and a submission
        /// sends the filled result, then shows a success notice. Clearing both fields afterwards
        /// means later taps only hide the overlay.
        /// </summary>
        private void SetUserFeedbackResult(bool isCancel = false)
        {
            FindViewById<LinearLayout>(Resource.Id.feedbackContainer).Visibility = ViewStates.Gone;
            if (CurrentUserFeedbackResult != null)
            {
                if (isCancel)
                {
                    CurrentUserFeedbackOption.Response?.Invoke(null);
                }
                else
                {
                    CurrentUserFeedbackOption.Response?.Invoke(CurrentUserFeedbackResult);
                    Toast.MakeText(this, "反馈成功", ToastLength.Short).Show();
                }

                CurrentUserFeedbackOption = null;
                CurrentUserFeedbackResult = null;
            }
        }
        #endregion
    }
}
