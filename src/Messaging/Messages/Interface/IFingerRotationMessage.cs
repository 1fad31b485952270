/*
 * Read-only contract for a message exposing a rotation angle.
 */
namespace Shared.Messaging.Messages.Interface
{
    public interface IFingerRotationMessage
    {
        double Angle { get; }
    }
}
