/*
 * Lets an in-process client reach the running service. The binder carries the service instance,
 * and the connection object implements the same interface by forwarding each call to that
 * instance. Every forwarding method returns without acting unless bound, so calls made before
 * binding or after a disconnect are dropped.
 */
using Android.App;
using Android.Content;
using Android.OS;
using System;
using System.Collections.Generic;

namespace Tallara.Mobile.WisdomClassroom.Droid.Services.InstantMessage
{
    public class InstantMessageBinder : Binder
    {
        public InstantMessageAndroidService Service { get; private set; }

        public InstantMessageBinder(InstantMessageAndroidService service)
        {
            Service = service;
        }
    }

    public class InstantMessageServiceConnection : Java.Lang.Object, IServiceConnection, IInstantMessageAndroidService
    {
        public bool IsConnected { get; private set; }
        public InstantMessageBinder Binder { get; private set; }


        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // The cast gives null for any other binder type, so IsConnected is true only when the
            // service instance is reachable.
            Binder = service as InstantMessageBinder;
            IsConnected = this.Binder != null;
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            // Called when the bound service is lost unexpectedly. From then on every call is
            // ignored until a new bind.
            IsConnected = false;
            Binder = null;
        }

        public void Pause()
        {
            if (!IsConnected)
            {
                return;
            }

            Binder.Service.Pause();

        }

        public void Resume()
        {
            if (!IsConnected)
            {
                return;
            }

            Binder.Service.Resume();
        }



        public void SendMessages(Mobile.Services.InstantMessageContent msgContent)
        {
            if (!IsConnected)
            {
                return;
            }

            Binder.Service.SendMessages(msgContent);
        }

        public void Stop()
        {
            if (!IsConnected)
            {
                return;
            }

            Binder.Service.Stop();

        }

        public void Subscribe(IEnumerable<string> topics)
        {
            if (!IsConnected)
            {
                return;
            }

            Binder.Service.Subscribe(topics);

        }

        public void Unsubscribe(IEnumerable<string> topics)
        {
            if (!IsConnected)
            {
                return;
            }

            Binder.Service.Unsubscribe(topics);
        }



    }
}
