/*
 * Delegate for asynchronous dispatcher work that receives a cancellation token and returns a Task
 * to await.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Shared.Threading
{
    public delegate Task AsyncDispatcherOperation(CancellationToken cancellationToken);
}
