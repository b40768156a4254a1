// Stand-in only (no Android counterpart): what the stand-in device shows the person: dialogs and toasts.
using System.Collections.Generic;
using System.Linq;
using Android.App;

namespace Android.StandIn
{
    public sealed partial class AndroidDevice
    {
        readonly List<Dialog> dialogs = new List<Dialog>();
        readonly List<string> toasts = new List<string>();

        /// <summary>Android dialogs now showing, oldest first.</summary>
        public IReadOnlyList<Dialog> ShownDialogs
        {
            get { lock (dialogs) return dialogs.ToList(); }
        }

        /// <summary>Texts of every toast shown, in order.</summary>
        public IReadOnlyList<string> Toasts
        {
            get { lock (toasts) return toasts.ToList(); }
        }

        internal void DialogShown(Dialog dialog)
        {
            lock (dialogs)
                dialogs.Add(dialog);
        }

        internal void DialogDismissed(Dialog dialog)
        {
            lock (dialogs)
                dialogs.Remove(dialog);
        }

        internal void ToastShown(string text)
        {
            lock (toasts)
                toasts.Add(text);
        }
    }
}

namespace Android.StandIn
{
    public sealed partial class AndroidDevice
    {
        /// <summary>Puts the device on the Wi-Fi network (as if the person joined it): connection info, waiting network requests and the network-state broadcast follow.</summary>
        public void ConnectWifi(string ssid, string bssid = null) => Wifi.SetConnection(ssid, bssid);

        /// <summary>Takes the device off Wi-Fi.</summary>
        public void DisconnectWifi() => Wifi.SetConnection(null, null);
    }
}
