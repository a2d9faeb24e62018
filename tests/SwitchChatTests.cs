/*
 * Checks the chat view model of a message and the transfer-target wrapper through their public
 * behaviour alone, with no server or window involved.
 */
using System;
using System.Collections.Generic;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.SwitchChat;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>The chat window's view model of a message and its transfer targets.</summary>
    public class SwitchChatTests
    {
        [Fact]
        public void MessageShowsTheSendersDisplayNameElseTheSenderAndTellsTheViewOfNameChanges()
        {
            // The received message carries a display name and the sent one does not, so between
            // them they cover both ways Name is chosen.
            var received = new ChatMessage(new MessageReceived { Sender = "sip:c@x", SenderDisplayName = "Carl", Text = "Hi" }, ChatMessage.Source.Customer);
            var sent = new ChatMessage(new Message { Sender = "agent@x", Text = "Hello" }, ChatMessage.Source.Me);
            var changed = new List<string>();
            // Subscribing before the setter runs lets the test record exactly which property names
            // one assignment raises; it expects ShowName alone.
            sent.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            sent.ShowName = false;

            Assert.Equal(("Carl", "sip:c@x", "Hi"), (received.Name, received.Sender, received.Text));
            Assert.Equal("agent@x", sent.Name);
            Assert.Equal(new[] { "ShowName" }, changed);
        }

        [Fact]
        public void AgentAndQueueTargetsNeverEqualEachOther()
        {
            var agent = new AgentData { Name = "Anna" };
            var queue = new QueueData { Name = "Chat queue" };

            // Two targets built on the same agent object compare equal, an agent target and a
            // queue target do not, and DisplayName is taken from the wrapped object's Name.
            Assert.Equal(new TransferTarget(agent), new TransferTarget(agent));
            Assert.NotEqual(new TransferTarget(agent), new TransferTarget(queue));
            Assert.Equal(("Anna", "Chat queue"), (new TransferTarget(agent).DisplayName, new TransferTarget(queue).DisplayName));
        }
    }
}
