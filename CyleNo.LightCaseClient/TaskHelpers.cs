/*
 * Runs async delegates to completion and blocks the calling thread until they finish.
 */
using System.Threading;
using System.Threading.Tasks;
namespace CyleNo.LightCaseClient
{
    public static class TaskHelpers
    {
        public static T RunSync<T>(this System.Func<Task<T>> func)
        {
            // With a synchronization context or a non-default scheduler active, the delegate is
            // started on the thread pool, so its awaits don't try to resume on the blocked caller;
            // otherwise it is waited on directly.
            if (SynchronizationContext.Current != null ||
            TaskScheduler.Current != TaskScheduler.Default)
                return Task.Run(() => func()).GetAwaiter().GetResult();
            return func().GetAwaiter().GetResult();
        }
        public static void RunSync(this System.Func<Task> func)
        {
            if (SynchronizationContext.Current != null ||
            TaskScheduler.Current != TaskScheduler.Default)
                Task.Run(() => func()).GetAwaiter().GetResult();
            else
                func().GetAwaiter().GetResult();
        }
    }
}
