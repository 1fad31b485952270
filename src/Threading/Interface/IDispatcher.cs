/*
 * Contract for running work on a dispatcher: HasThreadAccess reports whether the calling thread
 * may act directly, the RunAsync overloads accept either a synchronous or a Task-returning
 * operation, and CheckRunAsync takes only the synchronous kind; every method returns a Task, with
 * priority defaulting to Normal and the token to none.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Shared.Threading.Interface
{
    public interface IDispatcher
    {
        bool HasThreadAccess { get; }

        Task RunAsync(
            DispatcherOperation dispatcherOperation,
            DispatcherPriority dispatcherPriority = DispatcherPriority.Normal,
            CancellationToken cancellationToken = default);

        Task RunAsync(
            AsyncDispatcherOperation asyncDispatcherOperation,
            DispatcherPriority dispatcherPriority = DispatcherPriority.Normal,
            CancellationToken cancellationToken = default);

        Task CheckRunAsync(
            DispatcherOperation dispatcherOperation,
            DispatcherPriority dispatcherPriority = DispatcherPriority.Normal,
            CancellationToken cancellationToken = default);
    }
}
