/*
 * Adds a 1x1 pixel blue button to the screen as an overlay window through the WindowManager, and
 * removes it on Stop. The windowManager field doubles as the started flag: Start does nothing
 * while it is set. ShowFloatingWindow leaves the field null when the overlay permission is
 * missing, the OS is older than Android 6.0, or adding the view throws, so a later Start tries
 * again. FloatingOnTouchListener moves the window by the distance the finger travels between touch
 * events.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services
{
    /// <summary>
    /// 服务保活帮助类
    /// </summary>
    public class ServiceKeepAliveHelper
    {
        private Context CurrentContext;
        public ServiceKeepAliveHelper(Context currentContext)
        {
            CurrentContext = currentContext;
        }

        private IWindowManager windowManager;
        private WindowManagerLayoutParams layoutParams;
        private Button button;
        private void ShowFloatingWindow()
        {
            try
            {
                // From API 23 on, overlays need the draw-over-other-apps permission; below that
                // level nothing is shown.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.M && Settings.CanDrawOverlays(CurrentContext))
                {
                    windowManager = (IWindowManager)CurrentContext.GetSystemService(Context.WindowService);
                    layoutParams = new WindowManagerLayoutParams();
                    // Android 8.0 and later accept only the application overlay type for such
                    // windows; older versions use the phone type.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
                    {
                        layoutParams.Type = WindowManagerTypes.ApplicationOverlay;
                    }
                    else
                    {
                        layoutParams.Type = WindowManagerTypes.Phone;
                    }

                    //设置图片格式，效果为背景透明
                    layoutParams.Format = Format.Rgba8888;

                    //设置浮动窗口不可聚焦，以免影响用户其他操作
                    layoutParams.Flags = WindowManagerFlags.NotFocusable | WindowManagerFlags.NotTouchModal;

                    //设置窗口的宽高
                    layoutParams.Width = 1;
                    layoutParams.Height = 1;

                    //窗口初始显示的位置
                    layoutParams.X = 0;
                    layoutParams.Y = 0;

                    //创建按钮，并设置它可拖拽
                    button = new Button(CurrentContext.ApplicationContext);
                    button.SetBackgroundColor(Color.Blue);

                    // The listener shares this layoutParams instance, so its position edits apply
                    // to this same window.
                    button.SetOnTouchListener(new FloatingOnTouchListener(windowManager, layoutParams));

                    //将按钮添加到窗口中
                    windowManager.AddView(button, layoutParams);
                }
            }
            catch (System.Exception)
            {
                // Clearing the field marks the helper as not started, even if AddView failed after
                // the button was created.
                windowManager = null;
            }

        }

        private class FloatingOnTouchListener : Java.Lang.Object, Android.Views.View.IOnTouchListener
        {
            /// <summary>
            /// The last raw screen position seen, used to compute the delta of the next Move.
            /// </summary>
            private int x;
            private int y;

            private IWindowManager windowManager;
            private WindowManagerLayoutParams layoutParams;
            public FloatingOnTouchListener(IWindowManager windowManager, WindowManagerLayoutParams layoutParams)
            {
                this.windowManager = windowManager;
                this.layoutParams = layoutParams;
            }

            public bool OnTouch(View view, MotionEvent ev)
            {
                switch (ev.Action)
                {
                    case MotionEventActions.Down:
                        x = (int)ev.RawX;
                        y = (int)ev.RawY;
                        break;
                    case MotionEventActions.Move:
                        int nowX = (int)ev.RawX;
                        int nowY = (int)ev.RawY;
                        // Example: Down at (100, 200) then Move to (110, 195) gives a delta of
                        // (10, -5). The window shifts 10 px right and 5 px up, and (110, 195)
                        // becomes the new reference point.
                        int movedX = nowX - x;
                        int movedY = nowY - y;
                        x = nowX;
                        y = nowY;
                        layoutParams.X = layoutParams.X + movedX;
                        layoutParams.Y = layoutParams.Y + movedY;

                        // 更新悬浮窗控件布局
                        windowManager.UpdateViewLayout(view, layoutParams);
                        break;
                    default:
                        break;
                }

                // Returning false leaves the event unconsumed by this listener.
                return false;
            }
        }
        public void Start()
        {
            if (windowManager != null)
                return; //已经启动
            ShowFloatingWindow();
        }

        public void Stop()
        {
            if (windowManager != null)
            {
                // Calling Stop before a successful Start does nothing, since the field is still
                // null.
                windowManager.RemoveView(button);
                windowManager.Dispose();
                windowManager = null;
            }
        }
    }
}
