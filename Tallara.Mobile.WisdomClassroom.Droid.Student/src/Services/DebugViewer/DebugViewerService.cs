/*
 * Shows a draggable floating log window over other apps when the resolved debug controller is in
 * debug mode, and appends timestamped lines to it. Show builds the window once on the UI thread.
 * Hide removes the window and clears the view fields, after which Post quietly does nothing until
 * Show runs again. Post and Clear change the text only inside the activity's RunOnUiThread, so
 * callers may use any thread. The touch handler moves the window by rewriting the shared layout
 * params and asking the window manager to redraw it.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Tallara.Mobile.Core;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.DebugViewer
{
    public class DebugViewerService : IDebugViewerService
    {
        /// <summary>
        /// The activity is kept both as the UI-thread dispatcher and as the context for inflating
        /// the floating layout.
        /// </summary>
        public DebugViewerService(Activity context)
        {
            this.CurrentContext = context;
        }

        /// <summary>
        /// UI主线程的上下文
        /// </summary>
        private Activity CurrentContext;

        /// <summary>
        /// 窗口管理器
        /// </summary>
        private IWindowManager mWindowManager;

        private WindowManagerLayoutParams mWindowLayoutParams;

        /// <summary>
        /// 当前浮动窗口
        /// </summary>
        private View FloatView;

        private TextView txtOutputView;
        private ScrollView scrollContraner;
        private CheckBox chkAutoScroll;

        /// <summary>
        /// 显示
        /// </summary>
        public void Show()
        {
            // Nothing is shown when no controller is registered or debug mode is off. A second
            // Show while the window exists does nothing, because Create returns early.
            var debugController = DependencyResolver.Resolve<IDebugController>();
            if (debugController != null && debugController.DebugMode)
            {
                this.CurrentContext.RunOnUiThread(() =>
                {
                    Create();
                });
            }
        }

        /// <summary>
        /// 创建
        /// </summary>
        private void Create()
        {
            if (FloatView != null)
                return;

            var service = CurrentContext.ApplicationContext.GetSystemService(Context.WindowService);
            mWindowManager = Android.Runtime.Extensions.JavaCast<IWindowManager>(service);
            // NotFocusable with NotTouchModal keeps key focus with the app and passes touches
            // outside the window on to what lies beneath.
            mWindowLayoutParams = new WindowManagerLayoutParams()
            {
                Gravity = GravityFlags.Center,
                Format = Android.Graphics.Format.Translucent,
                Flags = WindowManagerFlags.NotFocusable | WindowManagerFlags.NotTouchModal
            };
            // From Android O (API 26), windows drawn over other apps use the ApplicationOverlay
            // type; older versions use the Phone type.
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
            {
                mWindowLayoutParams.Type = WindowManagerTypes.ApplicationOverlay;
            }
            else
            {
                mWindowLayoutParams.Type = WindowManagerTypes.Phone;
            }
            // Example: on a 1080 x 1920 display the window is 1030 wide and 768 tall (40% of 1920,
            // truncated), with Y set to 1920 - 768 = 1152.
            int floatHeight = (int)(mWindowManager.DefaultDisplay.Height * 0.4);
            mWindowLayoutParams.Width = mWindowManager.DefaultDisplay.Width - 50;
            mWindowLayoutParams.Height = floatHeight;
            mWindowLayoutParams.X = 0;
            mWindowLayoutParams.Y = mWindowManager.DefaultDisplay.Height - floatHeight;

            FloatView = Android.Views.View.Inflate(CurrentContext, Resource.Layout.float_debug_viewer_layout, null);
            txtOutputView = FloatView.FindViewById<TextView>(Resource.Id.txtOutput);
            scrollContraner = FloatView.FindViewById<ScrollView>(Resource.Id.scrollContraner);
            floatHand = FloatView.FindViewById<LinearLayout>(Resource.Id.floatHand);
            chkAutoScroll = FloatView.FindViewById<CheckBox>(Resource.Id.chkAutoScroll);
            var btnClear = FloatView.FindViewById<Button>(Resource.Id.btnClear);
            btnClear.Click += (s, e) =>
            {
                Clear();
            };
            // Auto-scroll starts ticked; ToBottom reads this checkbox after each posted line.
            chkAutoScroll.Checked = true;

            // txtOutputView is already assigned at this point, so this queues an empty text on the
            // UI thread.
            Clear();

            floatHand.Touch += FloatHand_Touch;
            mWindowManager.AddView(FloatView, mWindowLayoutParams);
        }

        /// <summary>
        /// 浮动窗口的拖动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FloatHand_Touch(object sender, View.TouchEventArgs e)
        {
            // The raw screen position is recorded for every action, so a Move always uses the
            // latest finger location.
            mTouchX = e.Event.RawX;
            mTouchY = e.Event.RawY;
            switch (e.Event.Action)
            {
                case MotionEventActions.Down:
                    // GetX/GetY give the finger's offset inside the handle. The window height is
                    // captured here, so the whole drag uses the height from its start.
                    mTouchStartX = e.Event.GetX();
                    mTouchStartY = e.Event.GetY();
                    mStartX = e.Event.RawX;
                    mStartY = e.Event.RawY;
                    mDragHeight = mWindowLayoutParams.Height;
                    isMove = true;
                    break;
                case MotionEventActions.Move:
                    // Moves are applied only between a Down and the next Up on the handle.
                    if (isMove)
                    {
                        // Example: with the finger at raw (500, 1200), a grab offset of (20, 10)
                        // and a height of 768, X = 480 and Y = 1200 - 10 - 768 = 422.
                        var x = (int)(mTouchX - mTouchStartX);
                        var y = (int)(mTouchY - mTouchStartY) - mDragHeight;
                        mWindowLayoutParams.X = x;
                        mWindowLayoutParams.Y = y;
                        mWindowManager.UpdateViewLayout(FloatView, mWindowLayoutParams);
                    }
                    break;
                case MotionEventActions.Up:
                    isMove = false;
                    break;
            }
        }

        /// <summary>
        /// y移动标志
        /// </summary>
        private bool isMove;

        private float mTouchStartX;
        private float mTouchStartY;
        private float mStartX;
        private float mStartY;
        private float mTouchX;
        private float mTouchY;
        private int mDragHeight;

        /// <summary>
        /// 隐藏
        /// </summary>
        public void Hide()
        {
            if (FloatView != null)
            {
                // Dropping the text and scroll references makes queued Posts and later Clear calls
                // skip their work once the window is gone.
                txtOutputView = null;
                scrollContraner = null;
                mWindowManager.RemoveView(FloatView);
                // Resetting FloatView lets the next Show build a fresh window.
                FloatView = null;
            }
        }

        /// <summary>
        /// 浮动窗口的拖动容器
        /// </summary>
        private LinearLayout floatHand;

        public void Post(string format, params object[] args)
        {
            // Formatted on the caller's thread, and only when arguments are given, so a text with
            // braces is posted as it is; the text is appended on the UI thread.
            var text = args == null || args.Length == 0 ? format : string.Format(format, args);
            this.CurrentContext.RunOnUiThread(() =>
            {
                if (txtOutputView != null)
                {
                    // Each line gets a minutes:seconds.milliseconds stamp, for example [07:42.315]
                    // followed by the text and a newline. The whole text is reassigned, so it
                    // keeps growing with every post until Clear.
                    txtOutputView.Text += string.Format("[{0}] {1}\n", DateTime.Now.ToString("mm:ss.fff"), text);
                    ToBottom();
                }
            });
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            if (txtOutputView != null)
            {
                this.CurrentContext.RunOnUiThread(() =>
                {
                    txtOutputView.Text = string.Empty;
                });
            }
        }

        /// <summary>
        /// Returns a timer bound to this service under the given label; with autoStart false the
        /// caller must call Begin itself.
        /// </summary>
        public CodeExecuteTimer StartTimer(string label, bool autoStart = true)
        {
            var timer = new CodeExecuteTimer(this, label);
            if (autoStart)
                timer.Begin();
            return timer;
        }

        private void ToBottom()
        {
            // Scrolls to the end only while the auto-scroll box is ticked; the null-conditional
            // covers a scroll view already released by Hide.
            if (chkAutoScroll.Checked)
            {
                this.scrollContraner?.FullScroll(FocusSearchDirection.Down);
            }
        }
    }
}
