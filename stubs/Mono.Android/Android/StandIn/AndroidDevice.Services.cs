// Stand-in only (no Android counterpart): how the stand-in device runs services (started and bound, on the main
// looper like the OS) and delivers broadcasts to registered receivers and to receivers the app declares.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.StandIn
{
    public sealed partial class AndroidDevice
    {
        sealed class ServiceRecord
        {
            public Service Service;
            public bool Started;
            public bool Foreground;
            public IBinder Binder;
            public bool BinderAsked;
            public readonly List<IServiceConnection> Connections = new List<IServiceConnection>();
            public int StartId;
        }

        readonly Dictionary<Type, ServiceRecord> services = new Dictionary<Type, ServiceRecord>();
        readonly Dictionary<IServiceConnection, Type> bindings = new Dictionary<IServiceConnection, Type>();
        readonly List<(Context Context, BroadcastReceiver Receiver, IntentFilter Filter)> receivers = new List<(Context, BroadcastReceiver, IntentFilter)>();
        readonly List<Intent> broadcasts = new List<Intent>();

        /// <summary>The services now running.</summary>
        public IReadOnlyList<Service> RunningServices
        {
            get { lock (services) return services.Values.Select(r => r.Service).ToList(); }
        }

        /// <summary>Every broadcast sent, in order.</summary>
        public IReadOnlyList<Intent> SentBroadcasts
        {
            get { lock (broadcasts) return broadcasts.ToList(); }
        }

        Type ResolveService(Intent intent)
        {
            if (intent.ComponentType != null)
                return intent.ComponentType;
            // An implicit intent is matched here by action or by class name, while Android 5.0 and
            // later throw IllegalArgumentException from startService and bindService for an
            // implicit service intent.
            return ComponentTypes.FirstOrDefault(t => typeof(Service).IsAssignableFrom(t)
                && (ComponentClassName(t) == intent.Action || t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action))));
        }

        ServiceRecord Record(Type type)
        {
            lock (services)
            {
                if (services.TryGetValue(type, out var record))
                    return record;
                record = new ServiceRecord { Service = CreateComponent<Service>(type) };
                services[type] = record;
                record.Service.OnCreate();
                return record;
            }
        }

        internal ComponentName StartService(Intent intent, bool foreground)
        {
            var type = ResolveService(intent);
            if (type == null)
                return null;
            Post(() =>
            {
                var record = Record(type);
                record.Started = true;
                record.Foreground |= foreground;
                record.Service.OnStartCommand(intent, 0, ++record.StartId);
            });
            return new ComponentName(PackageName, type);
        }

        internal bool StopService(Intent intent)
        {
            var type = ResolveService(intent);
            if (type == null)
                return false;
            bool running;
            lock (services)
                running = services.ContainsKey(type);
            Post(() => StopIfUnused(type, true));
            return running;
        }

        internal void StopSelf(Service service) => Post(() => StopIfUnused(service.GetType(), true));

        void StopIfUnused(Type type, bool stopStarted)
        {
            ServiceRecord record;
            lock (services)
            {
                if (!services.TryGetValue(type, out record))
                    return;
                if (stopStarted)
                    record.Started = false;
                if (record.Started || record.Connections.Count > 0)
                    return;
                services.Remove(type);
            }
            record.Service.OnDestroy();
        }

        internal bool BindService(Intent intent, IServiceConnection connection, Bind flags)
        {
            var type = ResolveService(intent);
            if (type == null)
                return false;
            lock (services)
                bindings[connection] = type;
            Post(() =>
            {
                bool running;
                lock (services)
                    running = services.ContainsKey(type);
                // A binding made without AutoCreate to a service that is not running is dropped
                // here, while Android keeps it and connects once the service starts.
                if (!running && (flags & Bind.AutoCreate) == 0)
                    return;
                var record = Record(type);
                if (!record.BinderAsked)
                {
                    record.BinderAsked = true;
                    record.Binder = record.Service.OnBind(intent);
                }
                lock (services)
                    record.Connections.Add(connection);
                // A null binder reaches the connection not at all here, while Android 9 and later
                // call OnNullBinding instead.
                if (record.Binder != null)
                    connection.OnServiceConnected(new ComponentName(PackageName, type), record.Binder);
            });
            return true;
        }

        internal void UnbindService(IServiceConnection connection)
        {
            Type type;
            lock (services)
            {
                // An unknown connection is ignored here, while Android throws
                // IllegalArgumentException because the service is not registered.
                if (!bindings.TryGetValue(connection, out type))
                    return;
                bindings.Remove(connection);
            }
            Post(() =>
            {
                ServiceRecord record;
                lock (services)
                {
                    if (!services.TryGetValue(type, out record))
                        return;
                    record.Connections.Remove(connection);
                }
                if (record.Connections.Count == 0)
                {
                    // OnUnbind gets null here, while Android passes the intent that was used to
                    // bind.
                    record.Service.OnUnbind(null);
                    StopIfUnused(type, false);
                }
            });
        }

        internal IList<ActivityManager.RunningServiceInfo> RunningServiceInfos()
        {
            lock (services)
                return services.Keys.Select(t => new ActivityManager.RunningServiceInfo { Service = new ComponentName(PackageName, t) })
                    .Cast<ActivityManager.RunningServiceInfo>().ToList();
        }

        // ---- broadcasts ----

        internal void RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers)
                receivers.Add((context, receiver, filter));
        }

        internal void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
            {
                if (receivers.RemoveAll(r => r.Receiver == receiver) == 0)
                    throw new ArgumentException("Receiver not registered: " + receiver);
            }
        }

        /// <summary>
        /// Delivers on the main looper: an explicit intent to a new instance of the named receiver; otherwise to each
        /// registered receiver whose filter names the action, then to each declared receiver whose [IntentFilter] does.
        /// An ordered broadcast goes by filter priority.
        /// </summary>
        internal void SendBroadcast(Context from, Intent intent, bool ordered)
        {
            lock (broadcasts)
                broadcasts.Add(intent);
            Post(() =>
            {
                var targets = new List<(Context Context, BroadcastReceiver Receiver, int Priority)>();
                if (intent.ComponentType != null)
                {
                    if (typeof(BroadcastReceiver).IsAssignableFrom(intent.ComponentType))
                        targets.Add((Application, CreateComponent<BroadcastReceiver>(intent.ComponentType), 0));
                }
                else
                {
                    lock (receivers)
                        targets.AddRange(receivers.Where(r => r.Filter.Matches(intent)).Select(r => (r.Context, r.Receiver, r.Filter.Priority)));
                    foreach (var type in ComponentTypes.Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t)))
                    {
                        var filter = type.GetCustomAttributes<IntentFilterAttribute>().FirstOrDefault(f => f.Actions.Contains(intent.Action));
                        if (filter != null)
                            targets.Add((Application, CreateComponent<BroadcastReceiver>(type), filter.Priority));
                    }
                }
                if (ordered)
                    targets = targets.OrderByDescending(t => t.Priority).ToList();
                // Every target receives even an ordered broadcast here, while Android stops an
                // ordered broadcast at a receiver that calls AbortBroadcast.
                foreach (var target in targets)
                {
                    target.Receiver.IsOrderedBroadcast = ordered;
                    target.Receiver.OnReceive(target.Context, intent);
                }
            });
        }
    }
}
