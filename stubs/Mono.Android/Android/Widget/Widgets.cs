// Stands in for the Android.Widget views (Mono.Android): TextView, EditText, Button, ImageView, CheckBox, ProgressBar
// and the layouts. They keep what the app sets (text, image, checked, progress) so a test can read the screen back.
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context)
        {
        }

        /// <summary>
        /// The attribute set is ignored here and in every view constructor of this stub; the real
        /// constructors apply the XML attributes.
        /// </summary>
        public TextView(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public virtual string Text
        {
            get => text;
            set => text = value ?? "";
        }

        public string Hint { get; set; }

        /// <summary>
        /// A fixed 14 in this stub; the real property reports the size in pixels, so its default
        /// depends on the theme and the screen density.
        /// </summary>
        public float TextSize { get; set; } = 14;

        public GravityFlags Gravity { get; set; }

        public Drawable[] CompoundDrawables { get; private set; } = new Drawable[4];

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) =>
            CompoundDrawables = new[] { left, top, right, bottom };
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public EditText(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }
    }

    public class CompoundButton : Button
    {
        bool isChecked;

        public CompoundButton(Context context) : base(context)
        {
        }

        public bool Checked
        {
            get => isChecked;
            set => isChecked = value;
        }

        public void Toggle() => Checked = !Checked;

        /// <summary>
        /// Always returns true here; the real method toggles, then returns whether a click listener
        /// ran.
        /// </summary>
        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            return true;
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }

        public CheckBox(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public ImageView(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        /// <summary>What the image shows: a drawable, a bitmap, a resource id or a uri, whichever was set last.</summary>
        public Java.Lang.Object Source { get; private set; }

        /// <summary>
        /// Only a drawable given to SetImageDrawable comes back here; a bitmap or uri gives null,
        /// whereas the real getter returns the drawable built from them.
        /// </summary>
        public Drawable Drawable => Source as Drawable;

        public void SetImageDrawable(Drawable drawable) => Source = drawable;

        public void SetImageBitmap(Android.Graphics.Bitmap bm) => Source = bm;

        public void SetImageURI(Android.Net.Uri uri) => Source = uri;
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }

        public ImageButton(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public bool Indeterminate { get; set; }

        /// <summary>
        /// Stored as given; the real setter clamps the value to the range from 0 to Max.
        /// </summary>
        public int Progress { get; set; }

        public int Max { get; set; } = 100;
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        protected FrameLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public GravityFlags Gravity { get; set; }
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public Orientation Orientation { get; set; }

        public void SetGravity(GravityFlags gravity)
        {
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public LayoutParams(int width, int height, float weight) : base(width, height)
            {
                Weight = weight;
            }

            public float Weight { get; set; }

            public GravityFlags Gravity { get; set; }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }

        public RelativeLayout(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        public ScrollView(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public bool FullScroll(FocusSearchDirection direction) => true;
    }

    public class ListView : ViewGroup
    {
        public ListView(Context context) : base(context)
        {
        }

        public ListView(Context context, Android.Util.IAttributeSet attrs) : base(context)
        {
        }

        public int DividerHeight { get; set; } = 1;
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    /// <summary>A toast is recorded on the stand-in device when shown (AndroidDevice.Toasts).</summary>
    public class Toast : Java.Lang.Object
    {
        Toast(string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
        }

        public string Text { get; }

        public ToastLength Duration { get; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text, duration);

        public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context.GetString(resId), duration);

        public void Show() => Android.StandIn.AndroidDevice.Current.ToastShown(Text);

        public void Cancel()
        {
        }

        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset)
        {
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }
}
