// Stands in for Android.App.Dialog and AlertDialog (Mono.Android): a window over the activity. Shown dialogs are kept
// on the stand-in device (AndroidDevice.ShownDialogs); a person taps a button through GetButton(...).PerformClick() or
// a content view's button's PerformClick().
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        bool created;
        View contentView;
        Window window;

        public Dialog(Context context)
        {
            Context = context;
        }

        /// <summary>
        /// The theme id is ignored in this stub; Android styles the dialog with it.
        /// </summary>
        public Dialog(Context context, int themeResId) : this(context)
        {
        }

        public Context Context { get; }

        public bool IsShowing { get; private set; }

        public bool Cancelable { get; private set; } = true;

        public Window Window => window ??= new Window(Context);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnStop()
        {
        }

        public virtual void Show()
        {
            if (!created)
            {
                created = true;
                OnCreate(null);
            }
            if (IsShowing)
                return;
            IsShowing = true;
            OnStart();
            Android.StandIn.AndroidDevice.Current.DialogShown(this);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            OnStop();
            Android.StandIn.AndroidDevice.Current.DialogDismissed(this);
        }

        /// <summary>
        /// Android's Hide only hides the window and leaves the dialog undismissed; this stub
        /// dismisses it, running OnStop.
        /// </summary>
        public void Hide() => Dismiss();

        /// <summary>
        /// Android's Cancel first reports a cancel to the dialog's cancel listener; this stub only
        /// dismisses.
        /// </summary>
        public void Cancel() => Dismiss();

        public void SetCancelable(bool flag) => Cancelable = flag;

        public virtual void SetTitle(string title) => Title = title;

        public string Title { get; protected set; }

        public void SetContentView(int layoutResID) => SetContentView(Android.StandIn.AndroidDevice.Current.Inflate(Context, layoutResID, null, false));

        public void SetContentView(View view)
        {
            contentView = view;
            Window.ContentView = view;
        }

        public View ContentView => contentView;

        public T FindViewById<T>(int id) where T : View => contentView?.FindViewById<T>(id);
    }

    public class AlertDialog : Dialog
    {
        readonly Dictionary<int, Button> buttons = new Dictionary<int, Button>();

        protected AlertDialog(Context context) : base(context)
        {
        }

        protected AlertDialog(Context context, int themeResId) : base(context)
        {
        }

        public string Message { get; private set; }

        public override void SetTitle(string title) => Title = title;

        public void SetMessage(string message) => Message = message;

        public void SetView(View view) => SetContentView(view);

        /// <summary>The button of that kind (DialogButtonType), or null; PerformClick() on it acts as the person.</summary>
        public Button GetButton(int whichButton) => buttons.TryGetValue(whichButton, out var b) ? b : null;

        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var button = new Button(Context) { Text = text };
            button.Click += (s, e) =>
            {
                handler?.Invoke(this, new DialogClickEventArgs(whichButton));
                Dismiss();
            };
            buttons[whichButton] = button;
        }
    }
}
