/*
 * Mutable message with a flip flag and a ratio; the constructor sets both, and any holder may
 * change either afterward.
 */
using Shared.Messaging.Messages.Interface;

namespace Shared.Messaging.Messages
{
    public class SensorLayoutMessage : ISensorLayoutMessage
    {
        public bool Flip { get; set; }

        public double Ratio { get; set; }

        public SensorLayoutMessage(bool flip, double ratio)
        {
            Flip = flip;
            Ratio = ratio;
        }
    }
}
