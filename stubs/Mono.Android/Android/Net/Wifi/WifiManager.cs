// Stands in for Android.Net.Wifi (Mono.Android): WifiManager, WifiInfo, WifiConfiguration, WifiNetworkSpecifier and
// their enums. The device reports the Wi-Fi state it is put in (AndroidDevice.ConnectWifi / DisconnectWifi, IsWifiEnabled);
// adding and enabling a network only records the request, it joins nothing.
using System.Collections.Generic;
using System.Linq;

namespace Android.Net.Wifi
{
    /// <summary>
    /// IsWifiEnabled can be set here, unlike on Android; ConnectionInfo and the network-state
    /// broadcast change only through SetConnection.
    /// </summary>
    public class WifiManager : Java.Lang.Object
    {
        public const string NetworkStateChangedAction = "android.net.wifi.STATE_CHANGE";
        public const string ExtraNetworkInfo = "networkInfo";

        readonly Android.StandIn.AndroidDevice device;
        readonly List<WifiConfiguration> configured = new List<WifiConfiguration>();
        int nextNetworkId;

        internal WifiManager(Android.StandIn.AndroidDevice device)
        {
            this.device = device;
        }

        /// <summary>Whether Wi-Fi is switched on, as the person set it.</summary>
        public bool IsWifiEnabled { get; set; } = true;

        public WifiInfo ConnectionInfo { get; private set; } = new WifiInfo();

        public IList<WifiConfiguration> ConfiguredNetworks
        {
            get { lock (configured) return configured.ToList(); }
        }

        /// <summary>The network id the app last asked to join (EnableNetwork), or -1.</summary>
        public int RequestedNetworkId { get; private set; } = -1;

        internal Network CurrentNetwork { get; private set; }

        /// <summary>
        /// Always succeeds and writes the new id into config itself, where Android can return -1
        /// and leaves the passed object unchanged.
        /// </summary>
        public int AddNetwork(WifiConfiguration config)
        {
            lock (configured)
            {
                config.NetworkId = nextNetworkId++;
                configured.Add(config);
            }
            return config.NetworkId;
        }

        /// <summary>
        /// attemptConnect is ignored, and the result is just IsWifiEnabled.
        /// </summary>
        public bool EnableNetwork(int netId, bool attemptConnect)
        {
            RequestedNetworkId = netId;
            return IsWifiEnabled;
        }

        /// <summary>
        /// Always true and changes nothing, unlike Android.
        /// </summary>
        public bool DisableNetwork(int netId) => true;

        public bool RemoveNetwork(int netId)
        {
            lock (configured)
                return configured.RemoveAll(c => c.NetworkId == netId) > 0;
        }

        internal NetworkInfo CurrentNetworkInfo() => CurrentNetwork == null
            ? new NetworkInfo(NetworkInfo.State.Disconnected, NetworkInfo.DetailedState.Disconnected, null)
            : new NetworkInfo(NetworkInfo.State.Connected, NetworkInfo.DetailedState.Connected, ConnectionInfo.SSID);

        internal void SetConnection(string ssid, string bssid)
        {
            var lost = CurrentNetwork;
            if (ssid == null)
            {
                ConnectionInfo = new WifiInfo();
                CurrentNetwork = null;
            }
            else
            {
                int id;
                lock (configured)
                    id = configured.FirstOrDefault(c => c.Ssid == "\"" + ssid + "\"")?.NetworkId ?? -1;
                ConnectionInfo = new WifiInfo { SSID = "\"" + ssid + "\"", BSSID = bssid, NetworkId = id, SupplicantState = SupplicantState.Completed };
                CurrentNetwork = new Network(ssid);
            }
            if (lost != null)
                device.Connectivity.NetworkChanged(lost, true);
            if (CurrentNetwork != null)
                device.Connectivity.NetworkChanged(CurrentNetwork, false);
            var intent = new Android.Content.Intent(NetworkStateChangedAction);
            intent.PutExtra(ExtraNetworkInfo, CurrentNetworkInfo());
            device.Application.SendBroadcast(intent);
        }
    }

    public class WifiInfo : Java.Lang.Object
    {
        public string SSID { get; internal set; } = "<unknown ssid>";
        public string BSSID { get; internal set; }
        public int NetworkId { get; internal set; } = -1;
        public int IpAddress { get; internal set; }
        public SupplicantState SupplicantState { get; internal set; } = SupplicantState.Disconnected;
    }

    public class WifiConfiguration : Java.Lang.Object, Android.OS.IParcelable
    {
        public string Ssid { get; set; }
        public string Bssid { get; set; }
        public int NetworkId { get; set; } = -1;
        public string PreSharedKey { get; set; }
        public bool HiddenSSID { get; set; }
        public string[] WepKeys { get; set; } = new string[4];
        public int Priority { get; set; }
        public WifiStatus StatusField { get; set; }
        public Java.Util.BitSet AllowedAuthAlgorithms { get; } = new Java.Util.BitSet();
        public Java.Util.BitSet AllowedGroupCiphers { get; } = new Java.Util.BitSet();
        public Java.Util.BitSet AllowedKeyManagement { get; } = new Java.Util.BitSet();
        public Java.Util.BitSet AllowedPairwiseCiphers { get; } = new Java.Util.BitSet();
        public Java.Util.BitSet AllowedProtocols { get; } = new Java.Util.BitSet();
    }

    public sealed class WifiNetworkSpecifier : NetworkSpecifier
    {
        internal string Ssid;
        internal string Passphrase;

        public class Builder : Java.Lang.Object
        {
            readonly WifiNetworkSpecifier specifier = new WifiNetworkSpecifier();

            public Builder SetSsid(string ssid)
            {
                specifier.Ssid = ssid;
                return this;
            }

            public Builder SetWpa2Passphrase(string passphrase)
            {
                specifier.Passphrase = passphrase;
                return this;
            }

            /// <summary>
            /// Shares the WPA2 field, so which security was asked for is lost.
            /// </summary>
            public Builder SetWpa3Passphrase(string passphrase)
            {
                specifier.Passphrase = passphrase;
                return this;
            }

            /// <summary>
            /// Returns the same object on every call, so later Set calls change specifiers already
            /// built; Android builds a new one.
            /// </summary>
            public WifiNetworkSpecifier Build() => specifier;
        }
    }

    public enum SupplicantState
    {
        Disconnected,
        InterfaceDisabled,
        Inactive,
        Scanning,
        Authenticating,
        Associating,
        Associated,
        FourWayHandshake,
        GroupHandshake,
        Completed,
        Dormant,
        Uninitialized,
        Invalid,
    }

    public enum WifiStatus
    {
        Current = 0,
        Disabled = 1,
        Enabled = 2,
    }

    public enum KeyManagementType
    {
        None = 0,
        WpaPsk = 1,
        WpaEap = 2,
        Ieee8021x = 3,
    }

    public enum GroupCipherType
    {
        Wep40 = 0,
        Wep104 = 1,
        Tkip = 2,
        Ccmp = 3,
    }

    public enum PairwiseCipherType
    {
        None = 0,
        Tkip = 1,
        Ccmp = 2,
    }

    public enum AuthAlgorithm
    {
        OpenSystem = 0,
        SharedKey = 1,
        Leap = 2,
    }
}
