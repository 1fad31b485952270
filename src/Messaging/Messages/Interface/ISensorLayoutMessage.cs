/*
 * Contract for a mutable message with a flip flag and a ratio.
 */
namespace Shared.Messaging.Messages.Interface
{
    public interface ISensorLayoutMessage
    {
        bool Flip { get; set; }

        double Ratio { get; set; }
    }
}
