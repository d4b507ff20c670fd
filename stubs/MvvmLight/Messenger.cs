// Stand-in for GalaSoft.MvvmLight.Messaging.Messenger (MvvmLightLibs is not served here).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalaSoft.MvvmLight.Messaging
{
    public class Messenger
    {
        public static Messenger Default { get; } = new Messenger();

        /// <summary>
        /// Holds each action by strong reference, unlike MvvmLight's Messenger, which keeps weak
        /// ones.
        /// </summary>
        private readonly List<KeyValuePair<object, Delegate>> _actions = new List<KeyValuePair<object, Delegate>>();

        public void Register<TMessage>(object recipient, Action<TMessage> action)
        {
            _actions.Add(new KeyValuePair<object, Delegate>(recipient, action));
        }

        public void Unregister(object recipient)
        {
            _actions.RemoveAll(pair => pair.Key == recipient);
        }

        /* Delivers the message to every action registered for its type */
        public void Send<TMessage>(TMessage message)
        {
            foreach (var action in _actions.Select(pair => pair.Value).OfType<Action<TMessage>>().ToList())
            {
                action(message);
            }
        }
    }
}
