/*
 * Passes the outcome of a delegate to a task completion source as either a result or a fault.
 */
using System;
using System.Threading.Tasks;

namespace App.CertificatePrinting;

internal static class AsyncHelpers
{
    private sealed class ResultRunner<T>
    {
        public Func<T> work;
        public TaskCompletionSource<T> completion;

        /// <summary>
        /// Both fields must be set before calling; an exception thrown by work faults the task
        /// instead of escaping Run.
        /// </summary>
        internal void Run()
        {
            try
            {
                T result = work();
                completion.SetResult(result);
            }
            catch (Exception ex)
            {
                completion.SetException(ex);
            }
        }
    }
}
