/*
 * Checks MessageHandler's two channels. Send reaches only registrations made with Register on the
 * same handler, while SendBroadcast reaches RegisterBroadcast registrations made on a different
 * handler. Each test sends one message that must not arrive and one that must, then compares the
 * fingers recorded.
 */
using System.Collections.Generic;
using Shared.Messaging;
using Shared.Messaging.Messages;
using SharedTypes.Enums;
using Xunit;

namespace Shared.Tests
{
    /// <summary>
    /// MessageHandler: the handler's own channel and the broadcast channel.
    /// </summary>
    public class MessageHandlerTests
    {
        // The messenger holds recipients weakly, so each test keeps its Recipient alive.
        private class Recipient
        {
            public readonly List<Finger> Fingers = new List<Finger>();

            public void Receive(FingerActiveMessage message)
            {
                Fingers.Add(message.Finger);
            }
        }

        [Fact]
        public void SendReachesRegisterOnTheSameHandlerOnly()
        {
            var handler = new MessageHandler();
            var other = new MessageHandler();
            var recipient = new Recipient();
            handler.Register<FingerActiveMessage>(recipient, recipient.Receive);

            // Sent from a different handler, so finding LeftIndex in the list would mean the two
            // handlers share a channel.
            other.Send(new FingerActiveMessage(Finger.LeftIndex));
            handler.Send(new FingerActiveMessage(Finger.RightThumb));

            Assert.Equal(new[] { Finger.RightThumb }, recipient.Fingers);
        }

        [Fact]
        public void SendBroadcastReachesRegisterBroadcastOnEveryHandler()
        {
            var sender = new MessageHandler();
            var recipient = new Recipient();
            new MessageHandler().RegisterBroadcast<FingerActiveMessage>(recipient, recipient.Receive);

            // This plain Send must not reach the broadcast registration, even though the message
            // type matches.
            sender.Send(new FingerActiveMessage(Finger.LeftRing));
            sender.SendBroadcast(new FingerActiveMessage(Finger.RightLittle));

            Assert.Equal(new[] { Finger.RightLittle }, recipient.Fingers);
        }
    }
}
