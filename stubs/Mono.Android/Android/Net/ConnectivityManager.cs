// Stands in for Android.Net.ConnectivityManager, Network, NetworkRequest and NetworkInfo
// (Mono.Android): network requests wait until the stand-in device is put on a Wi-Fi network that fits them
// (AndroidDevice.ConnectWifi), or until the person dismisses Android's request dialog (DismissRequestDialog);
// the device never joins a network by itself. As on Android, a callback registered twice throws.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
        readonly Android.StandIn.AndroidDevice device;
        readonly List<(NetworkRequest Request, NetworkCallback Callback)> requests = new List<(NetworkRequest, NetworkCallback)>();

        internal ConnectivityManager(Android.StandIn.AndroidDevice device)
        {
            this.device = device;
        }

        /// <summary>The network the app bound its process to, or null.</summary>
        public Network BoundNetwork { get; private set; }

        /// <summary>Network requests still waiting or served (request, callback).</summary>
        public IReadOnlyList<(NetworkRequest Request, NetworkCallback Callback)> Requests
        {
            get { lock (requests) return requests.ToList(); }
        }

        public void RequestNetwork(NetworkRequest request, NetworkCallback networkCallback)
        {
            lock (requests)
            {
                if (requests.Any(r => r.Callback == networkCallback))
                    throw new Java.Lang.Exception("NetworkCallback was already registered");
                requests.Add((request, networkCallback));
            }
            var network = device.Wifi.CurrentNetwork;
            if (network != null && request.Fits(device.Wifi.ConnectionInfo.SSID))
                Task.Run(() => networkCallback.OnAvailable(network));
        }

        /// <summary>
        /// The timeout is ignored in this stub, unlike Android, which calls OnUnavailable when no
        /// fitting network turns up within timeoutMs; here the request keeps waiting until a
        /// fitting ConnectWifi or a DismissRequestDialog.
        /// </summary>
        public void RequestNetwork(NetworkRequest request, NetworkCallback networkCallback, int timeoutMs) => RequestNetwork(request, networkCallback);

        /// <summary>
        /// A callback that was never registered is ignored in this stub, unlike Android, which
        /// throws.
        /// </summary>
        public void UnregisterNetworkCallback(NetworkCallback networkCallback)
        {
            lock (requests)
                requests.RemoveAll(r => r.Callback == networkCallback);
        }

        /// <summary>The person dismisses the dialog of the Wi-Fi requests that wait: each is released and hears OnUnavailable.</summary>
        public void DismissRequestDialog()
        {
            List<(NetworkRequest Request, NetworkCallback Callback)> waiting;
            lock (requests)
            {
                waiting = requests.Where(r => r.Request.Specifier != null && !r.Request.Fits(device.Wifi.ConnectionInfo.SSID)).ToList();
                requests.RemoveAll(waiting.Contains);
            }
            foreach (var (_, callback) in waiting)
                callback.OnUnavailable();
        }

        /// <summary>
        /// Only records the network and returns true in this stub; Android binds the process's
        /// sockets to it and returns false on failure.
        /// </summary>
        public bool BindProcessToNetwork(Network network)
        {
            BoundNetwork = network;
            return true;
        }

        internal void NetworkChanged(Network available, bool lost)
        {
            List<(NetworkRequest Request, NetworkCallback Callback)> current;
            lock (requests)
                current = requests.ToList();
            foreach (var (request, callback) in current)
            {
                if (lost)
                    Task.Run(() => callback.OnLost(available));
                else if (request.Fits(device.Wifi.ConnectionInfo.SSID))
                    Task.Run(() => callback.OnAvailable(available));
            }
        }

        public class NetworkCallback : Java.Lang.Object
        {
            public virtual void OnAvailable(Network network) { }
            public virtual void OnLost(Network network) { }
            public virtual void OnUnavailable() { }
        }
    }

    public sealed class Network : Java.Lang.Object
    {
        internal Network(string ssid)
        {
            Ssid = ssid;
        }

        internal string Ssid { get; }
    }

    public class NetworkRequest : Java.Lang.Object
    {
        internal NetworkSpecifier Specifier;
        internal readonly List<TransportType> Transports = new List<TransportType>();

        internal bool Fits(string quotedSsid)
        {
            if (Specifier is Android.Net.Wifi.WifiNetworkSpecifier wifi)
                return quotedSsid == "\"" + wifi.Ssid + "\"";
            return Transports.Count == 0 || Transports.Contains(TransportType.Wifi);
        }

        public class Builder : Java.Lang.Object
        {
            readonly NetworkRequest request = new NetworkRequest();

            public Builder AddTransportType(TransportType transportType)
            {
                request.Transports.Add(transportType);
                return this;
            }

            /// <summary>
            /// The capability is ignored in this stub; Android removes it from the request's
            /// capabilities.
            /// </summary>
            public Builder RemoveCapability(NetCapability capability) => this;

            public Builder SetNetworkSpecifier(NetworkSpecifier networkSpecifier)
            {
                request.Specifier = networkSpecifier;
                return this;
            }

            public NetworkRequest Build() => request;
        }
    }

    public abstract class NetworkSpecifier : Java.Lang.Object
    {
    }

    public enum TransportType
    {
        Cellular = 0,
        Wifi = 1,
        Bluetooth = 2,
        Ethernet = 3,
    }

    public enum NetCapability
    {
        Mms = 0,
        Internet = 12,
        NotRestricted = 13,
        Trusted = 14,
        NotVpn = 15,
        Validated = 16,
    }

    public class NetworkInfo : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly State state;
        readonly DetailedState detailedState;

        internal NetworkInfo(State state, DetailedState detailedState, string extraInfo)
        {
            this.state = state;
            this.detailedState = detailedState;
            ExtraInfo = extraInfo;
        }

        public string ExtraInfo { get; }

        public bool IsConnected => state == State.Connected;

        public State GetState() => state;

        public DetailedState GetDetailedState() => detailedState;

        public sealed class State : Java.Lang.Object
        {
            readonly string name;

            State(string name)
            {
                this.name = name;
            }

            public static State Connected { get; } = new State("CONNECTED");
            public static State Disconnected { get; } = new State("DISCONNECTED");

            public string Name() => name;

            public override string ToString() => name;
        }

        public sealed class DetailedState : Java.Lang.Object
        {
            readonly string name;

            DetailedState(string name)
            {
                this.name = name;
            }

            public static DetailedState Connected { get; } = new DetailedState("CONNECTED");
            public static DetailedState Disconnected { get; } = new DetailedState("DISCONNECTED");

            public string Name() => name;

            public override string ToString() => name;
        }
    }
}
