/*
 * Immutable message carrying a rotation angle as a double, fixed at construction.
 */
using Shared.Messaging.Messages.Interface;

namespace Shared.Messaging.Messages
{
    public class FingerRotationMessage : IFingerRotationMessage
    {
        public double Angle { get; private set; }

        public FingerRotationMessage(double angle)
        {
            Angle = angle;
        }
    }
}
