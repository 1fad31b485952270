/*
 * Immutable message naming which Finger is active, set once in the constructor.
 */
using Shared.Messaging.Messages.Interface;
using SharedTypes.Enums;

namespace Shared.Messaging.Messages
{
    public class FingerActiveMessage : IFingerActiveMessage
    {
        public Finger Finger { get; private set; }

        public FingerActiveMessage(Finger finger)
        {
            Finger = finger;
        }
    }
}
