/*
 * Exposes two script-callable methods, postInvokeAction and isDebugMode, to page script. Each
 * forwards to a delegate supplied by the renderer, and a missing delegate turns the call into a
 * no-op.
 */
using global::Android.Content;
using global::Android.Webkit;
using Java.Interop;
using System;

namespace Tallara.MiniApp.Droid.Renderers.WebViewComponents
{
    /// <summary>
    /// JS交互对象
    /// </summary>
    public class JSBridge : Java.Lang.Object
    {
        private Action<string> OnInvokeAction;
        private Func<bool> OnGetDebugMode;

        public JSBridge(Action<string> onInvokeAction,Func<bool> onGetDebugMode)
        {
            this.OnInvokeAction = onInvokeAction;
            this.OnGetDebugMode= onGetDebugMode;
        }

        [Android.Webkit.JavascriptInterface]
        [Export("postInvokeAction")]
        public void InvokeAction(string inputData)
        {
            OnInvokeAction?.Invoke(inputData);
        }

        [Android.Webkit.JavascriptInterface]
        [Export("isDebugMode")]
        public bool IsDebugMode()
        {
            // Returns false rather than throwing when no debug-mode delegate was given.
            return OnGetDebugMode != null && OnGetDebugMode.Invoke();
        }
    }
}
