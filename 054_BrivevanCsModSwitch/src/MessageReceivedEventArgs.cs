/*
 * Carries one received Message to event subscribers.
 */
using System;

namespace Brivevan.Cs.Mod.Switch
{
    public class MessageReceivedEventArgs: EventArgs
    {
        private Message message;
        public Message Message { get { return message; } }

        public MessageReceivedEventArgs(Message message)
        {
            this.message = message;
        }
    }
}
