/*
 * Two dispatcher priorities; Idle is 0, so default(DispatcherPriority) is Idle, which is why the
 * dispatcher methods name Normal as their default explicitly.
 */
namespace Shared.Threading
{
    public enum DispatcherPriority
    {
        Idle,
        Normal
    }
}
