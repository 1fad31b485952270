namespace Shared.Messaging.Messages.Interface
{
    /// <summary>
    /// Has no members; receiving a message of this type is itself the signal.
    /// </summary>
    public interface IFingerAnimateMessage
    {
    }
}
