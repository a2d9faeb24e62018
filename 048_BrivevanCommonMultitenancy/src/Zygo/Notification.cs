/*
 * Describes one notification: the type and id key inherited from ZygoKey, plus a data payload and
 * the RenotifyOnReconnect and LogData flags, both defaulting to true.
 */
namespace Brivevan.Common.Multitenancy.Zygo
{
    public class Notification : ZygoKey
    {
        public readonly string Data;
        public readonly bool RenotifyOnReconnect;
        public readonly bool LogData;

        public Notification(string type, string id, string data, bool renotifyOnReconnect = true, bool logData = true)
            : base(type, id)
        {
            Data = data;
            RenotifyOnReconnect = renotifyOnReconnect;
            LogData = logData;
        }

        /// <summary>
        /// Keeps the key and both flags but sets Data to null.
        /// </summary>
        public Notification CreateCopyWithoutData()
        {
            return new Notification(Type, Id, null, RenotifyOnReconnect, LogData);
        }
    }
}
