// Stands in for Android.OS.Handler, HandlerThread and Message (Mono.Android): posts and messages go to the looper the
// handler was made on (a handler made on a thread without a looper uses the main looper).
using System;
using System.Threading;

namespace Android.OS
{
    /// <summary>
    /// Unlike Android, whose default constructor throws on a thread with no looper, this one falls
    /// back to the main looper, and posts or messages sent after the looper quits are dropped while
    /// still reporting true.
    /// </summary>
    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;
        readonly Action<Message> handler;

        public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper)
        {
        }

        public Handler(Looper looper)
        {
            this.looper = looper;
        }

        public Handler(Action<Message> handler) : this()
        {
            this.handler = handler;
        }

        public Handler(Looper looper, Action<Message> handler) : this(looper)
        {
            this.handler = handler;
        }

        public Looper Looper => looper;

        public bool Post(Action action) => PostDelayed(action, 0);

        public bool Post(Java.Lang.IRunnable runnable) => PostDelayed(runnable.Run, 0);

        public bool PostDelayed(Action action, long delayMillis)
        {
            looper.Enqueue(action, delayMillis, this);
            return true;
        }

        public bool PostDelayed(Java.Lang.IRunnable runnable, long delayMillis) => PostDelayed(runnable.Run, delayMillis);

        public virtual void HandleMessage(Message msg)
        {
            handler?.Invoke(msg);
        }

        public virtual void DispatchMessage(Message msg) => HandleMessage(msg);

        public bool SendMessage(Message msg) => SendMessageDelayed(msg, 0);

        public bool SendMessageDelayed(Message msg, long delayMillis)
        {
            msg.Target = this;
            looper.Enqueue(() => DispatchMessage(msg), delayMillis, this);
            return true;
        }

        public Message ObtainMessage() => new Message { Target = this };

        public Message ObtainMessage(int what) => new Message { Target = this, What = what };

        public Message ObtainMessage(int what, Java.Lang.Object obj) => new Message { Target = this, What = what, Obj = obj };
    }

    public sealed class Message : Java.Lang.Object
    {
        Bundle data;

        public int What { get; set; }
        public int Arg1 { get; set; }
        public Java.Lang.Object Obj { get; set; }
        public Handler Target { get; set; }

        public Bundle Data
        {
            get => data ??= new Bundle();
            set => data = value;
        }

        public static Message Obtain() => new Message();

        public static Message Obtain(Handler h, int what) => new Message { Target = h, What = what };
    }

    public class HandlerThread : Java.Lang.Object
    {
        readonly string name;
        readonly ManualResetEventSlim ready = new ManualResetEventSlim();
        Thread thread;
        Looper looper;

        public HandlerThread(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// The priority is ignored, where Android sets it on the thread.
        /// </summary>
        public HandlerThread(string name, int priority) : this(name)
        {
        }

        public string Name => name;

        public Looper Looper
        {
            get
            {
                if (thread == null)
                    return null;
                ready.Wait();
                return looper;
            }
        }

        public void Start()
        {
            thread = new Thread(() =>
            {
                Looper.Prepare();
                looper = Looper.MyLooper();
                ready.Set();
                OnLooperPrepared();
                Looper.Loop();
            }) { IsBackground = true, Name = name };
            thread.Start();
        }

        protected virtual void OnLooperPrepared()
        {
        }

        public bool Quit()
        {
            var l = Looper;
            l?.Quit();
            return l != null;
        }

        /// <summary>
        /// Same as Quit, so pending messages are dropped rather than the due ones being run first.
        /// </summary>
        public bool QuitSafely() => Quit();

        public void Join() => thread?.Join();

        public void Join(long millis) => thread?.Join((int)millis);
    }
}
