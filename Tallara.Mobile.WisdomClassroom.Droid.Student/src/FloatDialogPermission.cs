/*
 * A non-cancelable alert dialog built from a layout with two buttons, each forwarding its click to
 * a callback the caller supplies. The dialog does nothing else on click, so the callbacks must
 * dismiss it themselves.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Tallara.Mobile.WisdomClassroom.Droid
{
    public class FloatDialogPermission : AlertDialog
    {
        Button btnOpenSetting;
        Button btnCancel;
        public Action OpenSettingCallback { get; set; }
        public Action CancelCallback { get; set; }

        public FloatDialogPermission(Context context) : base(context) { }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.FloatDialogPermissionView);
            this.SetCancelable(false);

            btnOpenSetting = this.FindViewById<Button>(Resource.Id.btnOpenSetting);
            btnCancel = this.FindViewById<Button>(Resource.Id.btnCancel);

            InitButtonEvent();
        }

        private void InitButtonEvent()
        {
            btnOpenSetting.Click += (s, e) =>
            {
                // Callbacks are read at click time, so they can be set after construction or after
                // Show. If a callback is left unset, its button does nothing.
                OpenSettingCallback?.Invoke();
            };
            btnCancel.Click += (s, e) =>
            {
                CancelCallback?.Invoke();
            };
        }
    }
}
