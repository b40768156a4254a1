/*
 * Connects to a named Wi-Fi network through the older WifiManager configuration API and reports
 * connection changes. ConnectWifi checks that Wi-Fi is on, runs ConnectWifiForOther on a pool
 * thread and then reads the current network through GetDetail. ConnectWifiForOther disables the
 * current network, reuses a saved configuration or adds one from CreateWifiConfig, enables it and
 * waits for a polling task. HasWifiEnabled registers a STATE_CHANGE receiver that raises
 * WifiStateChanged; Dispose unregisters it. WifiConnectPermission lists the permissions this needs
 * on each Android version.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.Net.Wifi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.WifiConnect
{
    public class WifiConnectPermission : Xamarin.Essentials.Permissions.BasePlatformPermission
    {
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions
        {
            get
            {
                return GetPermissions();
            }
        }

        private (string Android, bool IsRuntime)[] GetPermissions()
        {
            List<(string Android, bool IsRuntime)> list = new List<(string Android, bool IsRuntime)>();
            // The two Wi-Fi change permissions are always listed; Android P and later add fine and
            // coarse location, Q and later also background location, so a Q device gets five
            // entries.
            list.Add((Android.Manifest.Permission.ChangeWifiState, true));
            list.Add((Android.Manifest.Permission.ChangeNetworkState, true));
            // listNew is the same list object, not a copy.
            var listNew = list;
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.P)
            {
                listNew.Add((Android.Manifest.Permission.AccessFineLocation, true));
                listNew.Add((Android.Manifest.Permission.AccessCoarseLocation, true));
            }
            if (Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Q)
            {

                listNew.Add((Android.Manifest.Permission.AccessBackgroundLocation, true));
            }

            return listNew.ToArray();
        }

    }

    [Obsolete]
    public class WifiConnectForOther : Tallara.Mobile.Services.IWifiNetworkService, Tallara.Mobile.Core.Dependency.ISingletonDependency, IDisposable
    {
        /// <summary>
        /// Compared with a counter that grows by 100 for each 200 ms poll, so the default 120000
        /// allows 1200 polls; the caller's wait is still capped at 10 seconds.
        /// </summary>
        public int WifiConnectTimeoutSeconds { get; set; } = 120000;

        /// <summary>
        /// Fetched from the application context on first use and reused afterwards.
        /// </summary>
        private Lazy<WifiManager> WifiManagerLazy = new Lazy<WifiManager>(() =>
          {
              return (WifiManager)global::Android.App.Application.Context.GetSystemService(Context.WifiService);
          });
        /// <summary>
        /// Non-null exactly while the receiver is registered.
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

        public void RegisterBroadcast()
        {
            // Registers at most once, however often HasWifiEnabled is called.
            if (WifiStateChangeReceiver != null)
            {
                return;
            }
            var intentFilter = new IntentFilter();
            intentFilter.AddAction("android.net.wifi.STATE_CHANGE");
            WifiStateChangeReceiver = new WifiStateChangeBroadcastReceiver()
            {
                OnChanged = (Android.Content.Context context, Intent intent) =>
                {
                    // The network info's extra holds the SSID wrapped in quotes, which are trimmed
                    // so that a quoted Lab becomes Lab.
                    NetworkInfo networkInfo = intent.GetParcelableExtra(WifiManager.ExtraNetworkInfo) as NetworkInfo;
                    string ssid = networkInfo.ExtraInfo;
                    if (!string.IsNullOrEmpty(ssid))
                    {
                        ssid = ssid.Trim('"');
                    }
                    var eventArgs = new Tallara.Mobile.Services.WifiStateChangedEventArgs()
                    {
                        IsConnected = networkInfo.GetState() == NetworkInfo.State.Connected,
                        StateDetail = networkInfo.GetState().ToString(),
                        Name = ssid
                    };
                    WifiStateChanged?.Invoke(context, eventArgs);
                }
            };

            Android.App.Application.Context.RegisterReceiver(WifiStateChangeReceiver, intentFilter);
        }

        public event EventHandler<Tallara.Mobile.Services.WifiStateChangedEventArgs> WifiStateChanged;
        public async Task<Tallara.Mobile.Services.WifiNetworkDetail> ConnectWifi(Tallara.Mobile.Services.ConnectWifiOptions options)
        {
            return await RunConnectWifiAsync(options);
        }

        private async Task<Tallara.Mobile.Services.WifiNetworkDetail> RunConnectWifiAsync(Tallara.Mobile.Services.ConnectWifiOptions options)
        {
            // Throws at once when Wi-Fi is switched off, before any work is queued.
            if (!WifiManagerLazy.Value.IsWifiEnabled)
            {

                throw new Exception("请开启Wifi功能");
            }
            // Run off the caller's thread because ConnectWifiForOther blocks for up to 10 seconds.
            await Task.Run(() =>
            {
                ConnectWifiForOther(options);
            });

            // Reads whatever network is current after the wait; it may be null or a different
            // network if the connect did not finish.
            return GetDetail();
        }

        public Task DisconnectWifi(string ssid)
        {
            return Task.Run(() =>
            {
                DisconnectWifiForOther(ssid);
            });
        }

        private void DisconnectWifiForOther(string ssid)
        {
            // Saved configurations store the SSID in quotes, so the lookup must add them.
            string ssidName = $"\"{ssid}\"";
            var wifiConfig = GetWifiConfiguration(ssidName);
            if (wifiConfig != null)
            {
#pragma warning disable CS0618 // 类型或成员已过时
                WifiManagerLazy.Value.RemoveNetwork(wifiConfig.NetworkId);
#pragma warning restore CS0618 // 类型或成员已过时
            }
        }

        /// <summary>
        /// Blocks the caller for up to 10 seconds while a helper thread polls the supplicant state.
        /// Each attempt waits on its own event so that a signal left from an earlier attempt cannot
        /// end this wait early.
        /// </summary>
        private void ConnectWifiForOther(Tallara.Mobile.Services.ConnectWifiOptions options)
        {
            // Disables the network in the current connection info before switching.
            if (WifiManagerLazy.Value.ConnectionInfo != null)
            {
                WifiManagerLazy.Value.DisableNetwork(WifiManagerLazy.Value.ConnectionInfo.NetworkId);
            }
            string ssidName = $"\"{options.Ssid}\"";
            var connectEvent = new AutoResetEvent(false);
            int wifiConfigNetworkId = -1;
            // A saved configuration is reused as is, so the security and passphrase in options are
            // used only when none exists.
            WifiConfiguration wifiConfig = GetWifiConfiguration(ssidName);
            if (wifiConfig != null)
            {
                wifiConfigNetworkId = wifiConfig.NetworkId;
            }
            else
            {
                WifiConfiguration wifiConfigInfo = CreateWifiConfig(options);

#pragma warning disable CS0618 // 类型或成员已过时
                // AddNetwork returns -1 when the configuration is refused; EnableNetwork then
                // fails and the wait ends at once.
                wifiConfigNetworkId = WifiManagerLazy.Value.AddNetwork(wifiConfigInfo);
#pragma warning restore CS0618 // 类型或成员已过时
            }

            // Passing true asks the system to disable the other networks while connecting to this
            // one.
            if (!WifiManagerLazy.Value.EnableNetwork(wifiConfigNetworkId, true))
            {
                connectEvent.Set();
            }
            else
            {
                Task.Run(() =>
                {
                    int times = 0;
                    while (true)
                    {
                        // The loop ends when connection info is missing, the state is Completed,
                        // the state leaves scanning, authenticating or associating, or the counter
                        // reaches the limit; a 500 ms pause then precedes the signal.
                        if (WifiManagerLazy.Value.ConnectionInfo == null)
                        {
                            break;
                        }
                        var status = WifiManagerLazy.Value.ConnectionInfo.SupplicantState;
                        if (status == SupplicantState.Completed)
                        {
                            break;
                        }
                        else if (status != SupplicantState.Scanning && status != SupplicantState.Authenticating && status != SupplicantState.Associating)
                        {
                            break;
                        }
                        times += 100;
                        if (times >= WifiConnectTimeoutSeconds)
                        {

                            break;
                        }
                        Thread.Sleep(200);
                    }
                    Thread.Sleep(500);
                    connectEvent.Set();
                });
            }

            // Waits at most 10000 ms and ignores whether the signal came; a polling task still
            // running carries on in the background.
            connectEvent.WaitOne(10000);
        }

        private WifiConfiguration CreateWifiConfig(Tallara.Mobile.Services.ConnectWifiOptions options)
        {
            string ssidName = $"\"{options.Ssid}\"";
            // The passphrase is quoted, as WifiConfiguration expects for a text key.
            string samsungPassword = $"\"{options.Passphrase}\"";

            WifiConfiguration wifiConfig = new WifiConfiguration();

            wifiConfig.AllowedAuthAlgorithms.Clear();
            wifiConfig.AllowedGroupCiphers.Clear();
            wifiConfig.AllowedKeyManagement.Clear();
            wifiConfig.AllowedPairwiseCiphers.Clear();
            wifiConfig.AllowedProtocols.Clear();
            wifiConfig.Ssid = ssidName;
            // Security is matched case-insensitively: WPA or WPA2 gives PSK with TKIP and CCMP,
            // WEP puts the key in slot 0, OPEN uses no key management; any other value leaves only
            // the SSID set.
            if (string.Compare(options.Security, "WPA", true) == 0 || string.Compare(options.Security, "WPA2", true) == 0)
            {
                wifiConfig.PreSharedKey = samsungPassword;
                wifiConfig.HiddenSSID = true;
                wifiConfig.AllowedAuthAlgorithms.Set((int)AuthAlgorithm.OpenSystem);
                wifiConfig.AllowedGroupCiphers.Set((int)GroupCipherType.Tkip);
                wifiConfig.AllowedKeyManagement.Set((int)KeyManagementType.WpaPsk);
                wifiConfig.AllowedPairwiseCiphers.Set((int)PairwiseCipherType.Tkip);
                wifiConfig.AllowedGroupCiphers.Set((int)GroupCipherType.Ccmp);
                wifiConfig.AllowedPairwiseCiphers.Set((int)PairwiseCipherType.Ccmp);
#pragma warning disable CS0618 // 类型或成员已过时
                wifiConfig.StatusField = WifiStatus.Enabled;
#pragma warning restore CS0618 // 类型或成员已过时
            }
            else if (string.Compare(options.Security, "WEP", true) == 0)
            {
                wifiConfig.WepKeys[0] = samsungPassword;
                wifiConfig.HiddenSSID = true;
                wifiConfig.AllowedAuthAlgorithms.Set((int)AuthAlgorithm.SharedKey);
                wifiConfig.AllowedGroupCiphers.Set((int)GroupCipherType.Ccmp);
                wifiConfig.AllowedGroupCiphers.Set((int)GroupCipherType.Tkip);
                wifiConfig.AllowedGroupCiphers.Set((int)GroupCipherType.Wep40);
                wifiConfig.AllowedGroupCiphers.Set((int)GroupCipherType.Wep104);
                wifiConfig.AllowedKeyManagement.Set((int)KeyManagementType.None);
            }
            else if (string.Compare(options.Security, "OPEN", true) == 0)
            {
                wifiConfig.WepKeys[0] = string.Empty;
                wifiConfig.AllowedKeyManagement.Set((int)KeyManagementType.None);
            }
            return wifiConfig;

        }

        private WifiConfiguration GetWifiConfiguration(string ssid)
        {
            foreach (WifiConfiguration conf in WifiManagerLazy.Value.ConfiguredNetworks)
            {
                // Returns the first saved configuration whose quoted SSID matches exactly, with
                // case counted.
                if (conf.Ssid.Equals(ssid))
                {
                    return conf;
                }
            }
            return null;
        }

        public Tallara.Mobile.Services.WifiNetworkDetail GetDetail()
        {
            // Returns null unless Xamarin.Essentials reports a Wi-Fi connection profile.
            if (!Xamarin.Essentials.Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi))
            {
                return null;
            }
            WifiInfo wifiInfo = WifiManagerLazy.Value.ConnectionInfo;
            if (wifiInfo != null)
            {
                // When the SSID is hidden, for example reported as <unknown ssid>, the saved
                // configuration with the same NetworkId supplies it instead; with no match the
                // result is null.
                if (string.IsNullOrEmpty(wifiInfo.SSID) || wifiInfo.SSID == "<unknown ssid>")
                {
                    int netId = wifiInfo.NetworkId;
                    foreach (WifiConfiguration existingConfig in WifiManagerLazy.Value.ConfiguredNetworks)
                    {
                        if (existingConfig.NetworkId == netId)
                        {
                            return new Tallara.Mobile.Services.WifiNetworkDetail
                            {
                                BSSID = existingConfig.Bssid,
                                SSID = GetFormatSSID(existingConfig.Ssid)
                            };
                        }
                    }
                    return null;
                }

                return new Tallara.Mobile.Services.WifiNetworkDetail
                {
                    BSSID = wifiInfo.BSSID,
                    SSID = GetFormatSSID(wifiInfo.SSID)
                };
            }
            return null;

        }

        private string GetFormatSSID(string ssid)
        {
            // Strips quotes only when both ends have one, so a quoted Lab becomes Lab while Lab
            // without quotes is returned as is.
            if (ssid.StartsWith("\"") && ssid.EndsWith("\""))
            {
                return ssid.Trim('"');
            }
            return ssid;
        }

#pragma warning disable CS0612 // 类型或成员已过时
        private string Int2Ip(int ipInt)
        {
            // Takes the lowest byte first, so 0x04030201 becomes 1.2.3.4.
            var sb = new StringBuilder();
            sb.Append(ipInt & 0xFF).Append(".");
            sb.Append((ipInt >> 8) & 0xFF).Append(".");
            sb.Append((ipInt >> 16) & 0xFF).Append(".");
            sb.Append((ipInt >> 24) & 0xFF);
            return sb.ToString();
        }
#pragma warning restore CS0612 // 类型或成员已过时

        public bool HasWifiEnabled()
        {
            // Besides reporting the state, this registers the change receiver, and
            // WifiStateChanged only fires once that has happened.
            RegisterBroadcast();
            return WifiManagerLazy.Value.IsWifiEnabled;
        }
    }
}
