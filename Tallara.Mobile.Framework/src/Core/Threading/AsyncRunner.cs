using System;
using System.Threading.Tasks;

namespace Tallara.Mobile.Core.Threading
{
    public static class AsyncRunner
    {
        /// <summary>
        /// Runs the task without waiting for it; a failure is written to the console instead of
        /// being lost unobserved.
        /// </summary>
        public static void Run(Task task)
        {
            task.ContinueWith(t => TallaraConsole.WriteLine(t.Exception.GetBaseException().Message), TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
