/*
 * Publish and subscribe contract with a plain pair and a broadcast pair of methods, each pairing
 * sending a message of type T with registering a recipient's action for it.
 */
using System;

namespace Shared.Messaging.Interface
{
    public interface IMessageHandler
    {
        void Send<T>(T messageObject);

        void Register<T>(object recipient, Action<T> action);

        void SendBroadcast<T>(T messageObject);

        void RegisterBroadcast<T>(object recipient, Action<T> action);
    }
}
