// Stands in for Android.Content.BroadcastReceiver, IntentFilter, IServiceConnection and BroadcastReceiverAttribute
// (Mono.Android): a receiver gets the broadcasts whose action its filter (registered or declared) names.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);

        public bool IsOrderedBroadcast { get; internal set; }

        public Android.App.Result ResultCode { get; set; }

        public string ResultData { get; set; }
    }

    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();
        readonly List<string> categories = new List<string>();

        public IntentFilter()
        {
        }

        public IntentFilter(string action)
        {
            AddAction(action);
        }

        public int Priority { get; set; }

        public void AddAction(string action)
        {
            if (!actions.Contains(action))
                actions.Add(action);
        }

        public void AddCategory(string category) => categories.Add(category);

        /// <summary>
        /// Only the action is compared in this stub; categories added with AddCategory are never
        /// checked, whereas Android also requires each category of the intent to be in the filter.
        /// </summary>
        internal bool Matches(Intent intent) => intent.Action != null && actions.Contains(intent.Action);
    }

    public interface IServiceConnection : Android.Runtime.IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);

        void OnServiceDisconnected(ComponentName name);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string Permission { get; set; }
    }
}
