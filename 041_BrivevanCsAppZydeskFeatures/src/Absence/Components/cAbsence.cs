/*
 * Builds the AbsenceCreator under the Time licence once the GateKeeper, language and
 * absence-settings components are ready. cToolStripItems requests the result to create absences.
 */
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Net.GateKeeper;

namespace Brivevan.Cs.App.Zydesk.Features.Absence.Components
{
    /// <summary>
    /// Publishes the absence creator, which files absences through the GateKeeper.
    /// </summary>
    public class cAbsence : FeatureComponent<AbsenceCreator>
    {
        public cAbsence()
            : base(FeatureLicense.Time)
        {
            RequireBackendComponent<GateKeeper, cGateKeeperPersistent>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<AbsenceSettings, cAbsenceConfig>();
        }

        /// <summary>
        /// The three arguments come from the components required in the constructor.
        /// </summary>
        protected override void Init(out AbsenceCreator data)
        {
            data = new AbsenceCreator(GetArgument<GateKeeper>(), GetArgument<LanguageConfig>(), GetArgument<AbsenceSettings>());
        }
    }
}
