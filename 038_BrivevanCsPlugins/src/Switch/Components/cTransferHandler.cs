/*
 * Adds voicemail transfer entries to the user grid's context menu and passes a click to the call
 * state machine. The constructor declares the dependencies. Init resolves them, registers the
 * handler with the destination target manager and subscribes to the grid's menu-opening event.
 * Each time the menu opens, the last selected user is checked twice. The Lync entry depends on the
 * user's flag, the state machine and a configured SIP trunk; the BroadWorks entry depends on
 * operator, configuration and service data. A click passes only the voicemail kind to the state
 * machine, not the user.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX.Broadworks;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using StateMachine;
using StateMachine.StateMachineHelpers;
using User = Brivevan.Cs.Mod.User.User;
using StateMachine.RegulatorHelpers;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class cTransferHandler
        : FeatureComponent<cTransferHandler>, ITargetSetter
    {
        /// <summary>
        /// Call state machine: its CanTransferToVoicemail gates both menu entries, and its
        /// TransferToVoicemail carries out a click.
        /// </summary>
        private StateMachine.StateMachine newStateMachine;
       
        /// <summary>
        /// Identifier this handler carries once it is registered as a target setter in Init.
        /// </summary>
        public string TargetSetterId { get; } = "TransferToVoiceMailHandler";
        private Brivevan.Cs.App.Zydesk.IGant<Brivevan.Cs.Mod.User.User> gantt;
        private Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig config;
        private Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig langconf;
        private BroadworksServiceProvider bw_userserviceprovider;
        private CallCenterUserProvider callcenteruserprovider;
        private OperatorGenerator operatorGenerator;

        public cTransferHandler()
            : base(FeatureLicense.Switch)
        {
            // Each type read with GetArgument in Init or bwHasVoiceMail must be required here,
            // paired with the component that supplies it.
            this.RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            this.RequireFeatureComponent<Plugins.Zydesk.Switch.Config.SwitchConfig, Brivevan.Cs.Plugins.Zydesk.Switch.Components.cSwitchConfig>();
            this.RequireBackendComponent<LanguageConfig, Brivevan.Cs.App.Zydesk.Features.Language.Components.cLanguageConfig>();
            this.RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, Brivevan.Cs.App.Zydesk.Features.Gant.Components.cGant>();
            this.RequireFeatureComponent<BroadworksServiceProvider, Brivevan.Cs.App.Zydesk.Features.Operator.Components.cBroadWorksServiceProvider>();
            this.RequireFeatureComponent<CallCenterUserProvider, Brivevan.Cs.App.Zydesk.Features.Operator.Components.cCallCenterUserProvider>();
            // ConfReader is not stored in Init; bwHasVoiceMail fetches it on every menu opening
            // that reaches its config read.
            this.RequireBackendComponent<ConfReader, Brivevan.Cs.App.Zydesk.Features.Configuration.Components.cConfReader>();
            this.RequireFeatureComponent<OperatorGenerator, Brivevan.Cs.App.Zydesk.Features.Operator.Components.cOperatorGenerator>();
            this.RequireFeatureComponent<DestinationTargetManager, cDestinationTargetManager>();
        }

        public event TargetEvent TargetSet;

        public void ClearTarget()
        {
        }

        /// <summary>
        /// Returns the handler itself as its component data, then resolves the dependencies
        /// declared in the constructor.
        /// </summary>
        protected override void Init(out cTransferHandler data)
        {
            data = this;
            newStateMachine = this.GetArgument<StateMachine.StateMachine>();
            callcenteruserprovider = this.GetArgument<CallCenterUserProvider>();
            bw_userserviceprovider = this.GetArgument<BroadworksServiceProvider>();
            operatorGenerator = this.GetArgument<OperatorGenerator>();
            TargetManager manager = this.GetArgument<DestinationTargetManager>();
            // Registers this object with the destination target manager under TargetSetterId.
            manager.RegisterTargetSetter(this);
            gantt = this.GetArgument<Brivevan.Cs.App.Zydesk.IGant<Brivevan.Cs.Mod.User.User>>();
            langconf = this.GetArgument<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig>();
            // Subscribed once; every later opening of the grid context menu runs
            // gantt_GridContextMenuStripOpening.
            gantt.GridContextMenuStripOpening += new GridContextMenuStripOpeningEventHandler<User>(gantt_GridContextMenuStripOpening);
            config = this.GetArgument<Brivevan.Cs.Plugins.Zydesk.Switch.Config.SwitchConfig>();
        }
      
        /// <summary>
        /// Appends up to two entries for gantt.LastSelected, Lync voicemail first, then BroadWorks
        /// voicemail. The two checks are independent, so a user can get both entries, one or none.
        /// </summary>
        void gantt_GridContextMenuStripOpening(object sender, GridContextMenuStripOpeningEventArgs<User> e)
        {
            // The Lync entry needs all four conditions: a selected user, the user's Lync voicemail
            // flag, the state machine allowing voicemail transfer and a non-empty
            // LyncVoicemailSipstrunk setting.
            if (gantt.LastSelected != null)
                if (gantt.LastSelected.LyncVoicemailEnabled) // is the target allowed btw
                    if (newStateMachine.CanTransferToVoicemail)
                        if (!string.IsNullOrEmpty(config.IConfig.LyncVoicemailSipstrunk))
                        {
                            // A separator is added only when the menu already has items, so an
                            // empty menu gets no leading separator; e.g. 3 existing items become
                            // 5.
                            if (e.Items.Count > 0)
                            {
                                e.Items.Add(new ToolStripSeparator());
                            }
                            ToolStripMenuItem lastMenu = new ToolStripMenuItem();
                            // Caption is the localized prefix, a space and the selected user's
                            // display name.
                            lastMenu.Text = langconf.EntryString(LanguageIdentifiers.TransferToLyncVoicemailFor, "Transfer to lync voicemail for") + " " + gantt.LastSelected.DisplayName;
                            lastMenu.Click += new EventHandler(lyncvoicemail_Click);
                            e.Items.Add(lastMenu);
                        }
            // Checked apart from the Lync block, so when both apply the BroadWorks entry follows
            // the Lync one; on an empty menu that gives Lync item, separator, BroadWorks item.
            if (gantt.LastSelected != null)
            {
                // bwHasVoiceMail runs before CanTransferToVoicemail is tested, so its lookups
                // happen on every opening with a selected user.
                if (bwHasVoiceMail(gantt.LastSelected.Dn))
                {
                    if (newStateMachine.CanTransferToVoicemail)
                    {
                        if (e.Items.Count > 0)
                        {
                            e.Items.Add(new ToolStripSeparator());
                        }
                        ToolStripMenuItem lastMenu = new ToolStripMenuItem();
                        lastMenu.Text = langconf.EntryString(LanguageIdentifiers.TransferToVoicemailFor, "Transfer to voicemail for") + " " + gantt.LastSelected.DisplayName;
                        lastMenu.Click += new EventHandler(bwvoicemail_Click);
                        e.Items.Add(lastMenu);
                    }
                }
            }
        }

        /// <summary>
        /// Transfers through the state machine with the Lync voicemail status type; the selected
        /// user is not passed along.
        /// </summary>
        private void lyncvoicemail_Click(object sender, EventArgs e)
        {
            newStateMachine.TransferToVoicemail(Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.StatusType.VoicemailLync);
        }

        /// <summary>
        /// True only when every stage succeeds: the dn's operator user is found, is not null and
        /// has voicemail active; the BroadWorks CallCenterUrl is set; the dn resolves to a call
        /// center user; and that user's id has the BroadWorks VoiceMail service. Any failed stage
        /// yields false.
        /// </summary>
        private bool bwHasVoiceMail(string dn)
        {
            if (operatorGenerator.GetOperatorUser(dn, out OperatorUser opUser))
            {
                bool hasRightData = opUser != null && opUser.VoicemailActive;
                // BroadWorks settings are fetched from the ConfReader on each call, so the
                // CallCenterUrl check uses whatever the reader returns at that moment.
                ConfSection<Brivevan.Cs.App.Zydesk.BroadWorks> ConfSecBroadWorksParams = Extension.GetBroadWorksConfig(this.GetArgument<ConfReader>());
                string callCenterUrl = ConfSecBroadWorksParams[BroadWorks.CallCenterUrl];

                CallCenterUser ccUser = null;
                // Short-circuit order matters: SolveFromDn runs only when the earlier checks pass,
                // and ccUser is dereferenced only after it returns true.
                if (hasRightData && !string.IsNullOrEmpty(callCenterUrl) && 
                    callcenteruserprovider.SolveFromDn(dn, out ccUser))
                {
                    return bw_userserviceprovider.HasService(ccUser.Base.Id, BroadworksUserService.VoiceMail);
                }
            }
            return false;
        }

        /// <summary>
        /// Same as the Lync click handler, but with the BroadWorks voicemail status type.
        /// </summary>
        private void bwvoicemail_Click(object sender, EventArgs e)
        {
            newStateMachine.TransferToVoicemail(Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.StatusType.VoicemailBroadworks);
        }
    }
}
