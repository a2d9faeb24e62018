/*
 * Extends BaseAnnouncement with text messages for welcome, entering the queue, repeats, connection
 * and disconnection, all plain strings.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues
{
    public class TextAnnouncement : BaseAnnouncement
    {
        public string Connected { get; set; }
        public string Disconnected { get; set; }
        public string EnteredQueue { get; set; }
        public string RepeatText { get; set; }
        public string Welcome { get; set; }
    }
}
