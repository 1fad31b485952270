/*
 * Message with no data; its type alone is the signal to recipients.
 */
using Shared.Messaging.Messages.Interface;

namespace Shared.Messaging.Messages
{
    public class FingerAnimateMessage : IFingerAnimateMessage
    { }
}
