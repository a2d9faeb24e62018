/*
 * Abstract base that gives derived announcement types two settings: a switch for announcing the
 * caller's position and a language string.
 */
namespace Brivevan.Common.Domain.Model.Business.Provisioning.Tenant.Models.Queues {
    public abstract class BaseAnnouncement
    {
        #region Properties

        public bool EnablePositionAnnouncement { get; set; }
        public string Language { get; set; }

        #endregion Properties
    }
}
