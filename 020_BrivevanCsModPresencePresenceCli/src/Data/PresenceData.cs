/*
 * Immutable presence record: the constructor sets a type, an id and a data string once, and
 * read-only properties expose them.
 */
using System;

namespace Brivevan.Cs.Mod.Presence.PresenceClient.Data
{
    public class PresenceData
    {
        private String type;
        private String id;
        private String data;

        public String Type
        {
            get { return type; }
        }
        public String Id
        {
            get { return id; }
        }
        public String Data
        {
            get { return data; }
        }

        public PresenceData(String type, String id, String data)
        {
            this.type = type;
            this.id = id;
            this.data = data;
        }

        /// <summary>
        /// String.Format prints a null argument as empty text, so a null data shows as "Data: ".
        /// </summary>
        public override string ToString()
        {
            return String.Format("Type: {0}, Id: {1}, Data: {2}", type, id, data);
        }
    }

}
