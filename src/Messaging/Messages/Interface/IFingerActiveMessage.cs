/*
 * Read-only contract for a message naming a Finger value.
 */
using SharedTypes.Enums;

namespace Shared.Messaging.Messages.Interface
{
    public interface IFingerActiveMessage
    {
        Finger Finger { get; }
    }
}
