/*
 * Registers a component under the Time feature license that has no prerequisites and no behaviour
 * of its own; Init only publishes the component itself as its data.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    class cPhoneNumberReplicationStripper : FeatureComponent<cPhoneNumberReplicationStripper>
    {
        public cPhoneNumberReplicationStripper()
            : base(FeatureLicense.Time)
        {
        }

        protected override void Init(out cPhoneNumberReplicationStripper data)
        {
            data = this;
        }
    }
}
