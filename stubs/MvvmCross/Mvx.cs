// Stands in for MvvmCross's static Mvx entry point (the app-wide IoC provider).
using System;
using MvvmCross.IoC;

namespace MvvmCross
{
    public static class Mvx
    {
        public static IMvxIoCProvider IoCProvider { get; set; } = new MvxIoCProvider();

        // Set by the platform to post work to its main thread; null runs the work inline.
        public static Action<Action> MainThreadDispatcher { get; set; }
    }
}
