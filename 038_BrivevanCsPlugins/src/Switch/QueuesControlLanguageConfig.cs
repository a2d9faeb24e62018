/*
 * Supplies the localized captions that the queues control asks for through its ILanguage
 * interface. Each property reads the current entry from the language configuration every time it
 * is accessed, so the caption is not cached. Some entries pass an English default text as a second
 * argument and others use the single-argument lookup.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues;

namespace Brivevan.Cs.Plugins.Switch
{
    /// <summary>
    /// The interface members are implemented explicitly, so the captions can only be reached
    /// through a QueuesControl.ILanguage reference and not through the class type.
    /// </summary>
    internal class QueuesControlLanguageConfig : QueuesControl.ILanguage
    {
        private LanguageConfig langconf;
        public QueuesControlLanguageConfig(LanguageConfig langconf)
        {
            this.langconf = langconf;
        }
        /// <summary>
        /// Entries without a second argument use the single-argument EntryString overload, so no
        /// inline default text is given for them here.
        /// </summary>
        string QueuesControl.ILanguage.SubscribedQueues => this.langconf.EntryString(LanguageIdentifiers.QUEUES_SUBSCRIBED_QUEUES);
        string QueuesControl.ILanguage.AllQueues => this.langconf.EntryString(LanguageIdentifiers.QUEUES_ALL_QUEUES);
        /// <summary>
        /// The second argument is the English text passed as the default for this entry.
        /// </summary>
        string QueuesControl.ILanguage.MyQueues => this.langconf.EntryString(LanguageIdentifiers.QUEUES_MY_QUEUES, "My queues");
        string QueuesControl.ILanguage.QueueGroup => this.langconf.EntryString(LanguageIdentifiers.QUEUES_QUEUE_GROUP, "Queue group");
        string QueuesControl.ILanguage.Agent => this.langconf.EntryString(LanguageIdentifiers.AGENT);
        string QueuesControl.ILanguage.Agents => this.langconf.EntryString(LanguageIdentifiers.AGENTS);
        string QueuesControl.ILanguage.NoName => this.langconf.EntryString(LanguageIdentifiers.NO_NAME);
        string QueuesControl.ILanguage.Idle => this.langconf.EntryString(LanguageIdentifiers.QUEUES_IDLE);
        string QueuesControl.ILanguage.Busy => this.langconf.EntryString(LanguageIdentifiers.QUEUES_BUSY);
        string QueuesControl.ILanguage.Wrapup => this.langconf.EntryString(LanguageIdentifiers.QUEUES_WRAPUP);
        /// <summary>
        /// The logged-off caption reads the shared LOGOF identifier and not a queue-specific one.
        /// </summary>
        string QueuesControl.ILanguage.Loggedoff => this.langconf.EntryString(LanguageIdentifiers.LOGOF);
        string QueuesControl.ILanguage.QueueProfileButton => this.langconf.EntryString(LanguageIdentifiers.QUEUES_QUEUE_PROFILE);
        string QueuesControl.ILanguage.PrivateQueue => this.langconf.EntryString(LanguageIdentifiers.PRIVATE_QUEUE);
        string QueuesControl.ILanguage.Unavailable => this.langconf.EntryString(LanguageIdentifiers.QUEUES_UNAVAILABLE, "Unavailable");
        string QueuesControl.ILanguage.QueuesStandby => this.langconf.EntryString(LanguageIdentifiers.QUEUES_STANDBY, "Standby");
        /// <summary>
        /// Every '&amp;' is removed from the result, so an entry stored as "&amp;Inactive" is shown
        /// as "Inactive".
        /// </summary>
        string QueuesControl.ILanguage.InactiveQC => this.langconf.EntryString(LanguageIdentifiers.INACTIVE, "Inactive").Replace("&", "");
        /// <summary>
        /// This text and the title below make up a warning about being the last subscriber on a
        /// queue.
        /// </summary>
        string QueuesControl.ILanguage.QueueWarning => this.langconf.EntryString(LanguageIdentifiers.QUEUES_WARNING, "Warning: You are last subscriber on queue");
        string QueuesControl.ILanguage.QueueWarningTitle => this.langconf.EntryString(LanguageIdentifiers.QUEUES_WARNING_TITLE, "Queue subscription");
    }
}
