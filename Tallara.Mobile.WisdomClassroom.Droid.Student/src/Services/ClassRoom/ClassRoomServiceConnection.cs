/*
 * Wraps an Android bound-service connection and turns calls into Messenger messages for the
 * classroom service. When Android reports the connection, the binder is wrapped in a Messenger and
 * the owner's callback gets true. On disconnection both are cleared and the callback gets false.
 * Each request method builds a Message whose integer What value names the request, adds string
 * parameters in a Bundle where needed, and sends it one way. While no Messenger exists, every
 * request method returns without sending anything.
 */
using Android.Content;
using Android.OS;
using Java.Lang;
using Tallara.Mobile.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.ClassRoom
{
    public class ClassRoomServiceConnection : Java.Lang.Object, IServiceConnection
    {
        private IBinder Binder;

        /// <summary>
        /// Told true once the service is connected and false when the connection is lost; the owner
        /// uses it to track whether it is bound.
        /// </summary>
        private Action<bool> OnBinderChanged;

        private Messenger ClassRoomServerMessenger;

        public ClassRoomServiceConnection(Action<bool> onBinderChanged)
        {
            OnBinderChanged = onBinderChanged;
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            Binder = service;
            ClassRoomServerMessenger = new Messenger(service);
            OnBinderChanged?.Invoke(true);
        }

        /// <summary>
        /// Android calls this when the service's process dies or is killed, not after a normal
        /// UnbindService, so false reaches the owner only in that case.
        /// </summary>
        public void OnServiceDisconnected(ComponentName name)
        {
            Binder = null;
            ClassRoomServerMessenger = null;
            OnBinderChanged?.Invoke(false);
        }

        public void StartWifiConnect(ClassroomLinkOption option)
        {
            if (ClassRoomServerMessenger == null)
            {
                return;
            }
            // A null list is replaced by an empty array so that ToList below cannot fail; the
            // service then receives an empty SubscribeList.
            if (option.SubscribeList == null)
            {
                option.SubscribeList = new string[0];
            }
            Bundle bundle = new Bundle();
            bundle.PutString("Ssid", option.Ssid);
            bundle.PutString("Passphrase", option.Passphrase);
            bundle.PutString("Security", option.Security);
            bundle.PutString("ServerIp", option.ServerIp);
            bundle.PutString("ClientId", option.ClientId);
            bundle.PutStringArrayList("SubscribeList", option.SubscribeList.ToList());

            Message message = new Message
            {
                What = 5,
                Data = bundle
            };
            ClassRoomServerMessenger.Send(message);
        }

        public void StartWifiCheck()
        {
            if (ClassRoomServerMessenger == null)
            {
                return;
            }
            Message message = new Message
            {
                What = 7
            };
            ClassRoomServerMessenger.Send(message);
        }

        public void StartMessageConnect()
        {
            if (ClassRoomServerMessenger == null)
            {
                return;
            }
            Message message = new Message
            {
                What = 9
            };
            ClassRoomServerMessenger.Send(message);
        }

        public void Subscribe(IEnumerable<string> topics)
        {
            if (ClassRoomServerMessenger == null)
            {
                return;
            }
            // A null or empty topic collection sends nothing; Unsubscribe keeps the same rule.
            if (topics == null || !topics.Any())
            {
                return;
            }
            Bundle bundle = new Bundle();
            bundle.PutStringArrayList("SubscribeList", topics.ToList());
            Message message = new Message
            {
                What = 300,
                Data = bundle
            };

            ClassRoomServerMessenger.Send(message);
        }

        public void Unsubscribe(IEnumerable<string> topics)
        {
            if (ClassRoomServerMessenger == null)
            {
                return;
            }
            if (topics == null || !topics.Any())
            {
                return;
            }
            Bundle bundle = new Bundle();
            bundle.PutStringArrayList("UnsubscribeList", topics.ToList());
            Message message = new Message
            {
                What = 301,
                Data = bundle
            };

            ClassRoomServerMessenger.Send(message);
        }
    }
}
