/*
 * Joins a Wi-Fi network on Android 10 and later by requesting it from ConnectivityManager with a
 * WifiNetworkSpecifier, then binds the process to that network. A connect call blocks a worker
 * thread for up to 6 seconds on an AutoResetEvent, which the network callback sets when the
 * network becomes available. The resulting detail is cached and returned by later connects until
 * DisconnectWifi or an unavailable report clears it. The class also reads the current Wi-Fi SSID
 * and BSSID. Once HasWifiEnabled has been called, it raises WifiStateChanged from a network-state
 * broadcast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Net;
using Android.Net.Wifi;
using Java.Interop;
using Tallara.Mobile.Core.Dependency;
using Tallara.Mobile.Services;
using Xamarin.Essentials;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.WifiConnect
{
    public class WifiConnectForAndroidQ : IWifiNetworkService, ISingletonDependency, IDisposable
    {
        /// <summary>
        /// Registered by RegisterBroadcast and unregistered in Dispose; null means no receiver is
        /// registered.
        /// </summary>
        private WifiStateChangeBroadcastReceiver WifiStateChangeReceiver;

        public void Dispose()
        {
            if (WifiStateChangeReceiver != null)
            {
                Android.App.Application.Context.UnregisterReceiver(WifiStateChangeReceiver);
                WifiStateChangeReceiver = null;
            }
        }

        private Lazy<WifiManager> WifiManagerLazy = new Lazy<WifiManager>(() =>
        {
            return (WifiManager)Android.App.Application.Context.GetSystemService(Context.WifiService);
        });

        /// <summary>
        /// Set only by the callback's NetworkAvailable action and reset before each new attempt, so
        /// a signal left over from an earlier attempt does not end the next wait at once.
        /// </summary>
        private AutoResetEvent WifiConnectHelperEvent = new AutoResetEvent(false);

        private void RegisterBroadcast()
        {
            if (WifiStateChangeReceiver != null)
                return;
            var filter = new IntentFilter();
            filter.AddAction(WifiManager.NetworkStateChangedAction);

            this.WifiStateChangeReceiver = new WifiStateChangeBroadcastReceiver()
            {
                OnChanged = (context, intent) =>
                {
                    // The network info comes from the broadcast extra; the detail name stays null
                    // when no detailed state is reported.
                    var netWorkInfo = intent.GetParcelableExtra(WifiManager.ExtraNetworkInfo) as NetworkInfo;
                    NetworkInfo.DetailedState state = netWorkInfo.GetDetailedState();
                    string deatilName = null;
                    if (state != null)
                        deatilName = state.Name();

                    // IsConnected is true only for the Connected state; other states report false,
                    // with the state text in StateDetail.
                    var args = new WifiStateChangedEventArgs()
                    {
                        IsConnected = netWorkInfo.GetState() == NetworkInfo.State.Connected,
                        StateDetail = netWorkInfo.GetState().ToString(),
                        Name = deatilName
                    };

                    WifiStateChanged?.Invoke(context, args);
                }
            };
            Android.App.Application.Context.RegisterReceiver(WifiStateChangeReceiver, filter);
        }

        public event EventHandler<WifiStateChangedEventArgs> WifiStateChanged;

        /// <summary>
        /// Because this method is async, the disabled-Wi-Fi exception thrown synchronously below
        /// reaches the caller through the returned task.
        /// </summary>
        public async Task<WifiNetworkDetail> ConnectWifi(ConnectWifiOptions options)
        {
            return await RunConnectWifiAsync(options);
        }

        Task<WifiNetworkDetail> RunConnectWifiAsync(ConnectWifiOptions options)
        {
            if (!WifiManagerLazy.Value.IsWifiEnabled)
            {
                throw new Exception("请开启Wifi功能");
            }

            // Runs on a worker thread, so the caller's thread is not blocked while it waits up to
            // 6 seconds.
            return Task.Run(() => ConnectWifiForSdk29(options));
        }

        public Task DisconnectWifi(string ssid)
        {
            return Task.Run(() =>
            {
                DisconnectWifiForSdk29();
            });
        }

        private Lazy<ConnectivityManager> ConnectivityManagerLazy = new Lazy<ConnectivityManager>(() =>
        {
            return (ConnectivityManager)Android.App.Application.Context.GetSystemService(Context.ConnectivityService);
        });

        NetworkCallback CurrentNetworkCallback;

        /// <summary>
        /// Does nothing when no request is registered.
        /// </summary>
        void DisconnectWifiForSdk29()
        {
            if (CurrentNetworkCallback != null)
            {
                // Releasing the request leaves the network, so the process is unbound and the
                // next connect asks again.
                ConnectivityManagerLazy.Value.UnregisterNetworkCallback(CurrentNetworkCallback);
                ConnectivityManagerLazy.Value.BindProcessToNetwork(null);
                IsConnectSucessWifiNetworkDetail = null;
                CurrentNetworkCallback.Dispose();
                CurrentNetworkCallback = null;
            }
        }

        /// <summary>
        /// True only while ConnectWifiForSdk29 is requesting and waiting on the event.
        /// </summary>
        public bool IsConnecting { get; private set; }

        /// <summary>
        /// The last successful connection, set in NetworkAvailable and cleared by
        /// NetworkUnavailable or DisconnectWifi. While it is set, connect calls return it without
        /// making a new request.
        /// </summary>
        WifiNetworkDetail IsConnectSucessWifiNetworkDetail;

        WifiNetworkDetail ConnectWifiForSdk29(ConnectWifiOptions options)
        {
            // A call made during another attempt returns the cached value, usually null, without
            // waiting. Once connected, the cached detail is returned even if the options name a
            // different SSID.
            if (this.IsConnecting || this.IsConnectSucessWifiNetworkDetail != null)
            {
                return this.IsConnectSucessWifiNetworkDetail;
            }

            WifiConnectHelperEvent.Reset();

            //以下for Android10或以上的wifi连接方式
            WifiNetworkSpecifier.Builder wifiNetworkSpecifierBuilder = new WifiNetworkSpecifier.Builder().SetSsid(options.Ssid);
            // Security names are matched case-insensitively. "WPA" and "WPA2" both use a WPA2
            // passphrase and "WPA3" a WPA3 one; any other value, null included, leaves the
            // specifier without a passphrase.
            if (string.Compare(options.Security, "WPA2", true) == 0 || string.Compare(options.Security, "WPA", true) == 0)
            {
                wifiNetworkSpecifierBuilder.SetWpa2Passphrase(options.Passphrase);
            }
            else if (string.Compare(options.Security, "WPA3", true) == 0)
            {
                wifiNetworkSpecifierBuilder.SetWpa3Passphrase(options.Passphrase);
            }
            WifiNetworkSpecifier wifiNetworkSpecifier = wifiNetworkSpecifierBuilder.Build();

            // Dropping the internet capability lets a Wi-Fi network without internet access
            // satisfy the request.
            NetworkRequest networkRequest = new NetworkRequest.Builder()
                .AddTransportType(TransportType.Wifi)
                .RemoveCapability(NetCapability.Internet)
                .SetNetworkSpecifier(wifiNetworkSpecifier)
                .Build();

            // The callback is built for an attempt and kept while its request stays registered: an
            // attempt that timed out is waited on again rather than requested twice. Its closures
            // keep the options from the call that created it.
            var isRequested = this.CurrentNetworkCallback != null;
            if (this.CurrentNetworkCallback == null)
            {
                this.CurrentNetworkCallback = new NetworkCallback()
                {
                    NetworkAvailable = (network) =>
                    {
                        IsConnectSucessWifiNetworkDetail = new WifiNetworkDetail()
                        {
                            SSID = options.Ssid,
                        };
                        //连接成功，把wifi和手机注册绑定
                        ConnectivityManagerLazy.Value.BindProcessToNetwork(network);
                        WifiConnectHelperEvent.Set();
                    },
                    NetworkUnavailable = () =>
                    {
                        // On failure the cached detail is cleared and the callback is unregistered
                        // from the system, so the next connect builds a new one.
                        IsConnectSucessWifiNetworkDetail = null;
                        this.ConnectivityManagerLazy.Value.UnregisterNetworkCallback(this.CurrentNetworkCallback);
                        this.CurrentNetworkCallback = null;
                    }
                };
            }

            // Example: if NetworkAvailable fires after 2 seconds, WaitOne returns then and the new
            // detail is returned. If nothing arrives within 6000 ms, null is returned and
            // IsConnecting is cleared while the request stays registered, so the next call skips
            // RequestNetwork and only waits again.
            if (this.IsConnecting == false)
            {
                this.IsConnecting = true;
                if (!isRequested)
                    this.ConnectivityManagerLazy.Value.RequestNetwork(networkRequest, this.CurrentNetworkCallback);
                WifiConnectHelperEvent.WaitOne(6000);
                this.IsConnecting = false;
            }
            return this.IsConnectSucessWifiNetworkDetail;
        }

        /// <summary>
        /// Returns null while a connect is waiting, when no connection profile is Wi-Fi, or when
        /// the manager gives no connection info.
        /// </summary>
        public WifiNetworkDetail GetDetail()
        {
            if (this.IsConnecting)
                return null;
            //如果连接的网络类型不是wifi，返回null
            if (Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi) == false)
            {
                return null;
            }
            WifiInfo info = this.WifiManagerLazy.Value.ConnectionInfo;
            if (info != null)
            {
                TallaraConsole.WriteLine("当前wifi的SSID：{0}", info.SSID);
                // When the SSID comes back empty or as the "<unknown ssid>" placeholder, the
                // configured network with the same NetworkId supplies SSID and BSSID, or null is
                // returned if none matches.
                if (string.IsNullOrEmpty(info.SSID) || info.SSID == "<unknown ssid>")
                {
                    int networkId = info.NetworkId;
                    IList<WifiConfiguration> configs = this.WifiManagerLazy.Value.ConfiguredNetworks;
                    foreach (WifiConfiguration config in configs)
                    {
                        if (config.NetworkId == networkId)
                        {
                            return new WifiNetworkDetail()
                            {
                                BSSID = config.Bssid,
                                SSID = GetFormatSSID(config.Ssid)
                            };
                        }
                    }
                    return null;
                }
                return new WifiNetworkDetail()
                {
                    BSSID = info.BSSID,
                    SSID = GetFormatSSID(info.SSID)
                };
            }
            return null;
        }

        /// <summary>
        /// Removes the quotes Android puts around SSIDs, so "\"Room1\"" becomes "Room1"; an
        /// unquoted value is returned as is.
        /// </summary>
        string GetFormatSSID(string ssid)
        {
            if (ssid.StartsWith("\"") && ssid.EndsWith("\""))
            {
                return ssid.Trim('\"');
            }
            return ssid;
        }

        private string Int2Ip(int ipInt)
        {
            var sb = new StringBuilder();

            sb.Append(ipInt & 0xFF).Append(".");
            sb.Append((ipInt >> 8) & 0xFF).Append(".");
            sb.Append((ipInt >> 16) & 0xFF).Append(".");
            sb.Append((ipInt >> 24) & 0xFF);

            return sb.ToString();
        }

        public bool HasWifiEnabled()
        {
            // Because the receiver is registered here, WifiStateChanged fires only after this
            // method has run at least once; later calls do not register it again.
            RegisterBroadcast();
            return this.WifiManagerLazy.Value.IsWifiEnabled;
        }

        public int WifiConnectTimeoutSeconds { get; set; } = 120000;

        /// <summary>
        /// Forwards the system callbacks to the two actions, which must both be set because they
        /// are invoked without a null check.
        /// </summary>
        private class NetworkCallback : Android.Net.ConnectivityManager.NetworkCallback
        {
            public Action<Network> NetworkAvailable { get; set; }
            public Action NetworkUnavailable { get; set; }
            public override void OnAvailable(Network network)
            {
                base.OnAvailable(network);
                //这个方法在Wifi连接成功时会调用（在此之前会调connecting）
                NetworkAvailable.Invoke(network);
            }
            public override void OnUnavailable()
            {
                base.OnUnavailable();
                //这个方法在Wifi连接失败时会调用，注意不是调用disconnect才会调用这个方法
                NetworkUnavailable.Invoke();
            }
        }
    }
}
