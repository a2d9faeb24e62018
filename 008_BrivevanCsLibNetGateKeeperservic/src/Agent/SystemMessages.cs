/*
 * Receives system-message notifications as JSON text and republishes them as a .NET event, logging
 * instead of throwing when anything fails.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;
using Log = Brivevan.Cs.Lib.Data.Log;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent
{
    public class SystemMessages : Service
    {
        public event EventHandler<SystemMessageEventArgs> SystemMessageEvent; 
        protected override string ServiceName => "SystemMessage";

        public SystemMessages(GateKeeper gatekeeper) : base(gatekeeper)
        {
        }

        public void HandleEvent(string message)
        {
            try
            {
                var settings = new JsonSerializerSettings
                {
                    MissingMemberHandling = MissingMemberHandling.Ignore
                };
             
                // The event is raised only when the text is a JSON object, holds a system_message
                // object, and converts to a non-null SystemMessage.
                if (JObject.Parse(message) is JObject resultToken
                    && resultToken["system_message"] is JObject subToken
                    && subToken.ToObject<SystemMessage>(JsonSerializer.Create(settings)) is SystemMessage data)
                {
                    SystemMessageEvent?.Invoke(this, new SystemMessageEventArgs(data));
                }

            }
            catch (Exception e)
            {
                // Exceptions from parsing, conversion or any subscriber handler are logged with
                // the raw message and not rethrown.
                Log.LogExceptionLowLevel(nameof(SystemMessages), $"HandleEvent {message} error:", e);
            }
        }
    }
}
