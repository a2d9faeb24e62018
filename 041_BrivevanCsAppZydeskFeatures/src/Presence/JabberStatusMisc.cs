/*
 * Turns a Jabber status into the display text used by the Jabber presence painter, looking the
 * words up in the language configuration. NONE, OFFLINE, CONNECTING, BUSY_IDLE and any unlisted
 * value give an empty string.
 */
using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    public class JabberStatusMisc
    {
        /// <summary>
        /// Every non-empty result comes from this config's EntryString, so it must be non-null
        /// before a worded status is translated.
        /// </summary>
        private LanguageConfig langconf = null;

        public JabberStatusMisc(LanguageConfig langconf)
        {
            this.langconf = langconf;

        }

        /// <summary>
        /// Several statuses share one entry: both away states give the away text and ONLINE_FFC
        /// gives the available text, while only BUSY_DND gives the do-not-disturb text.
        /// </summary>
        internal String TranslateStatus(Status.StatusValue status)
        {
            switch (status)
            {
                case Status.StatusValue.NONE:
                    {
                        return "";
                        
                    }
                case Status.StatusValue.OFFLINE:
                    {
                        return "";
                        
                    }
                case Status.StatusValue.CONNECTING:
                    {
                        return "";
                        
                    }
                case Status.StatusValue.ONLINE_DND:
                    {
                        return langconf.EntryString(LanguageIdentifiers.presence_status_available);
                       
                    }
                case Status.StatusValue.ONLINE_AWAY:
                    {
                        return langconf.EntryString(LanguageIdentifiers.presence_status_away);
                        

                    }
                case Status.StatusValue.ONLINE_XA:
                    {
                        return langconf.EntryString(LanguageIdentifiers.presence_status_away);
                        
                    }
                case Status.StatusValue.BUSY_DND:
                    {
                        return langconf.EntryString(LanguageIdentifiers.presence_status_do_not_disturb);
                        
                    }
                case Status.StatusValue.BUSY_IDLE:
                    {                        
                        return "";
                    }
                case Status.StatusValue.ONLINE_FFC:
                    {
                        return langconf.EntryString(LanguageIdentifiers.presence_status_available);
                       
                    }
                default:
                    return "";                    
            }                      
        }
    }
}
