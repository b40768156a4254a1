// Stands in for Android.Views.Window, IWindowManager, WindowManagerLayoutParams and Display (Mono.Android): the window
// keeps its flags and content; the window manager keeps the views the app puts over other apps (overlays).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        internal Window(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public WindowManagerFlags Flags { get; private set; }

        public View ContentView { get; internal set; }

        public Drawable BackgroundDrawable { get; private set; }

        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;

        public void ClearFlags(WindowManagerFlags flags) => Flags &= ~flags;

        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);

        public void SetBackgroundDrawable(Drawable drawable) => BackgroundDrawable = drawable;

        public void SetLayout(int width, int height)
        {
            Attributes.Width = width;
            Attributes.Height = height;
        }

        public void SetGravity(GravityFlags gravity) => Attributes.Gravity = gravity;

        public void SetType(WindowManagerTypes type) => Attributes.Type = type;
    }

    public interface IWindowManager : IViewManager
    {
        Display DefaultDisplay { get; }
    }

    sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        readonly List<View> views = new List<View>();
        readonly Android.StandIn.AndroidDevice device;

        public WindowManagerImpl(Android.StandIn.AndroidDevice device)
        {
            this.device = device;
        }

        public IReadOnlyList<View> Views
        {
            get { lock (views) return views.ToList(); }
        }

        public Display DefaultDisplay => new Display(device.DisplayMetrics);

        public void AddView(View view, ViewGroup.LayoutParams @params)
        {
            if (@params is WindowManagerLayoutParams lp && (lp.Type == WindowManagerTypes.ApplicationOverlay || lp.Type == WindowManagerTypes.Phone)
                && !device.CanDrawOverlays)
                throw new WindowManagerBadTokenException("permission denied for window type " + lp.Type);
            view.LayoutParameters = @params;
            // Adding the same view twice gives two entries here; Android throws
            // IllegalStateException for a view already added.
            lock (views)
                views.Add(view);
        }

        public void RemoveView(View view)
        {
            // A view that was never added is silently ignored here; Android throws
            // IllegalArgumentException.
            lock (views)
                views.Remove(view);
        }

        /// <summary>
        /// Android also requires WindowManagerLayoutParams and a view already added, throwing
        /// IllegalArgumentException otherwise; this stub checks neither.
        /// </summary>
        public void UpdateViewLayout(View view, ViewGroup.LayoutParams @params) => view.LayoutParameters = @params;
    }

    public class WindowManagerBadTokenException : Android.Util.AndroidException
    {
        public WindowManagerBadTokenException(string message) : base(message)
        {
        }
    }

    public class Display : Java.Lang.Object
    {
        readonly Android.Util.DisplayMetrics metrics;

        internal Display(Android.Util.DisplayMetrics metrics)
        {
            this.metrics = metrics;
        }

        public int Width => metrics.WidthPixels;

        public int Height => metrics.HeightPixels;

        /// <summary>
        /// Fixed at 60 here, whereas Android reports the display's actual refresh rate.
        /// </summary>
        public float RefreshRate => 60;
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
        {
        }

        public WindowManagerLayoutParams(int w, int h, WindowManagerTypes type, WindowManagerFlags flags, Android.Graphics.Format format) : base(w, h)
        {
            Type = type;
            Flags = flags;
            Format = format;
        }

        public WindowManagerTypes Type { get; set; }
        public WindowManagerFlags Flags { get; set; }
        public Android.Graphics.Format Format { get; set; }
        public GravityFlags Gravity { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public float Alpha { get; set; } = 1;
    }

    public enum WindowManagerTypes
    {
        Application = 2,
        Phone = 2002,
        SystemAlert = 2003,
        Toast = 2005,
        ApplicationOverlay = 2038,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        DimBehind = 2,
        NotFocusable = 8,
        NotTouchable = 16,
        NotTouchModal = 32,
        KeepScreenOn = 128,
        LayoutInScreen = 256,
        LayoutNoLimits = 512,
        Fullscreen = 1024,
        TranslucentStatus = 67108864,
        DrawsSystemBarBackgrounds = int.MinValue,
    }

    public enum WindowFeatures
    {
        OptionsPanel = 0,
        NoTitle = 1,
        Progress = 2,
        ActionBar = 8,
    }

    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        StateHidden = 2,
        StateAlwaysHidden = 3,
        AdjustResize = 16,
        AdjustPan = 32,
        AdjustNothing = 48,
    }
}
