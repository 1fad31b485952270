/*
 * Implements the messaging contract on MvvmLight's Messenger: Send and Register use a private
 * Messenger created per instance, so only registrations on the same MessageHandler receive those
 * messages, while the broadcast pair goes through the process-wide Messenger.Default shared by all
 * instances.
 */
using GalaSoft.MvvmLight.Messaging;
using Shared.Messaging.Interface;
using System;

namespace Shared.Messaging
{
    public class MessageHandler : IMessageHandler
    {
        private readonly Messenger _messenger;

        public MessageHandler()
        {
            _messenger = new Messenger();
        }

        public void Send<T>(T messageObject)
        {
            _messenger.Send(messageObject);
        }

        public void Register<T>(object recipient, Action<T> action)
        {
            _messenger.Register(recipient, action);
        }

        public void SendBroadcast<T>(T messageObject)
        {
            Messenger.Default.Send(messageObject);
        }

        public void RegisterBroadcast<T>(object recipient, Action<T> action)
        {
            Messenger.Default.Register(recipient, action);
        }
    }
}
