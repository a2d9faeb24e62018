/*
 * Provides the localised button captions and line-state labels for the open-line feature. The
 * nested OpenLineLanguage implements IOpenLineLanguage by looking up each text in the
 * LanguageConfig supplied at construction, giving EntryString a LanguageIdentifiers key and an
 * English text. Every property read repeats the lookup, so nothing is held between reads.
 */
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Mod.Switch.OpenLine;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Has no members of its own and serves only as the enclosing type, so callers name the nested
    /// class as cOpenLine.OpenLineLanguage.
    /// </summary>
    public class cOpenLine
    {
        public class OpenLineLanguage : IOpenLineLanguage
        {
            /// <summary>
            /// Assigned once in the constructor without a null check; each getter dereferences it
            /// on every read.
            /// </summary>
            private LanguageConfig languageConfig;

            public OpenLineLanguage(LanguageConfig languageConfig)
            {
                this.languageConfig = languageConfig;
            }

            public string ButtonEstablish
            {
                get { return languageConfig.EntryString(LanguageIdentifiers.OpenLine_ButtonEstablish, "Establish"); }
            }

            public string ButtonCancel
            {
                get { return languageConfig.EntryString(LanguageIdentifiers.OpenLine_ButtonCancel, "Cancel"); }
            }

            public string ButtonCloseLine
            {
                get { return languageConfig.EntryString(LanguageIdentifiers.OpenLine_ButtonCloseLine, "Close Line"); }
            }

            public string LineStateEstablished
            {
                get { return languageConfig.EntryString(LanguageIdentifiers.OpenLine_LineStateEstablished, "Line Established"); }
            }

            public string LineStateNotEstablished
            {
                get { return languageConfig.EntryString(LanguageIdentifiers.OpenLine_LineStateNotEstablished, "Line not Established"); }
            }

            /// <summary>
            /// The two in-progress states use dotted English text, which sets them apart from the
            /// settled Established and not Established labels.
            /// </summary>
            public string LineStateEstablishing
            {
                get { return languageConfig.EntryString(LanguageIdentifiers.OpenLine_LineStateEstablishing, "..establishing line.."); }
            }

            public string LineStateWaitingCallEnd
            {
                get { return languageConfig.EntryString(LanguageIdentifiers.OpenLine_LineStateWaitingCallEnd, "..waiting for call to end.."); }
            }
        }
    }
}
