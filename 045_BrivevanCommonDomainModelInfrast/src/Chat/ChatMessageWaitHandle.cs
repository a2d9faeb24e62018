/*
 * Holds a chat reply and its status next to an event, so one thread can block until another thread
 * supplies them.
 */
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Common.Domain.Model.Infrastructure.Chat
{
    public class ChatMessageWaitHandle
    {
        /// <summary>
        /// The event starts unsignaled. Once it is set, it stays set and releases every current and
        /// later waiter until Reset is called.
        /// </summary>
        public readonly System.Threading.ManualResetEvent WaitHandle = new System.Threading.ManualResetEvent(false);
        public ChatResponse Response 
        { 
            get; 
            set; 
        }
        public ChatMessageWaitHandleStatus Status 
        { 
            get; 
            set; 
        }
    }
}
