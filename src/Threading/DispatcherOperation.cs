/*
 * Delegate for synchronous dispatcher work that receives a cancellation token.
 */
using System.Threading;

namespace Shared.Threading
{
    public delegate void DispatcherOperation(CancellationToken cancellationToken);
}
