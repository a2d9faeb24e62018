/*
 * Immutable record of one presence entry: type, id, data text and an optional tenant id, set only
 * through the constructors. The shorter constructor leaves TenantId null, and ToString prints all
 * four values on one line.
 */
using System;

namespace Brivevan.Common.MessageBus.Interface.Data
{
    public class PresenceData
    {
        public PresenceData(string type, string id, string data)
        {
            Type = type;
            Id = id;
            this.Data = data;
        }

        public PresenceData(string type, string id, string data, int? tenantId) : this(type, id, data)
        {
            TenantId = tenantId;
        }

        public string Type { get; }
        public string Id { get; }
        public string Data { get; }
        public int? TenantId { get; }


        public override string ToString()
        {
            return $"Type: {Type}, Id: {Id}, Data: {Data}, TenantId: {TenantId}";
        }
    }
}
