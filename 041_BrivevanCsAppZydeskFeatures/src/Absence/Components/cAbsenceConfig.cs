/*
 * Under the Time licence, reads the Absence section through the configuration reader and turns it
 * into the AbsenceSettings that cAbsence requires.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.Absence.Components
{
    /// <summary>
    /// Reads the server's absence settings (configuration section "Absence").
    /// </summary>
    public class cAbsenceConfig : FeatureComponent<AbsenceSettings>
    {
        public cAbsenceConfig()
            : base(FeatureLicense.Time)
        {
            RequireBackendComponent<ConfReader, cConfReader>();
        }

        protected override void Init(out AbsenceSettings data)
        {
            data = new AbsenceSettings(GetArgument<ConfReader>().GetAbsenceConfig());
        }
    }
}
