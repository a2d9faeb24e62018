/*
 * Picks the status text and icon for a channel's link column. The live State takes priority, with
 * the HistoricalState as fallback; texts come from an ILang, failure texts from a
 * CallStatusTranslator, and phone numbers pass through an optional StringFormatter. Icons arrive
 * through write-only properties after construction, and only icon_transfer has a default, so any
 * other icon left unset is output as null. Separately, UpdateCallInformation keeps a per-number
 * cache of CallInformation stamped with UTC time, invalidates paint args queued under that number
 * and prunes entries older than ten minutes.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Switch.Properties;
using Brivevan.Cs.Mod.User;
using StateMachine.StateMachineHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using StateMachine;
using StateMachine.StateMachineEvents;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    public class SwitchChannelStatusDataProvider
    {
        /// <summary>
        /// Localized texts: GetLinkStatusData uses Transfer, TransferPark, TransferCamp and
        /// TransferSuccess as whole texts, and Origin as the prefix before ": ".
        /// </summary>
        public interface ILang
        {
            string Transfer { get; }
            string TransferCamp { get; }
            string TransferPark { get; }
            string TransferSuccess { get; }
            string Unknown { get; }
            string Origin { get; }
        }
        private ILang langconf;
        private UserProvider userprovider = null;
        private CallStatusTranslator translator;

        private StateMachine.StateMachine newStateMachine;
        /// <summary>
        /// Setters only: each stores an icon into its backing field, and none can be read back.
        /// </summary>
        public GScaleIcon IconNew { set { icon_new = value; } }
        public GScaleIcon IconOtherQueue { set { icon_other_queue = value; } }
        public GScaleIcon IconCamp { set { icon_camp = value; } }
        public GScaleIcon IconCampReturned { set { icon_camp_returned = value; } }
        public GScaleIcon IconCampWithdrawn { set { icon_camp_withdrawn = value; } }
        public GScaleIcon IconCampSuccess { set { icon_camp_success = value; } }
        public GScaleIcon IconCampFailed { set { icon_camp_failed = value; } }
        public GScaleIcon IconFailed { set { icon_failed = value; } }
        public GScaleIcon IconParked { set { icon_parked = value; } }
        public GScaleIcon IconSuccess { set { icon_success = value; } }
        public GScaleIcon IconTransferring { set { icon_transferring = value; } }
        public GScaleIcon IconWithdraw { set { icon_withdraw = value; } }
        public GScaleIcon IconTransfer { set { icon_transfer = value; } }
        private GScaleIcon icon_camp,
                          icon_camp_returned,
                          icon_failed,
                          icon_parked,
                          icon_success,
                          icon_transferring,
                          icon_withdraw,
                          icon_camp_withdrawn,
                          icon_camp_success,
                          icon_camp_failed,
                          icon_new,
                          icon_other_queue,
                          icon_transfer;
        /// <summary>
        /// May be null, in which case FormatNumber returns numbers unchanged.
        /// </summary>
        private StringFormatter phoneNumberFormatter;
        private CallIDProvider callIdProvider;


        /// <summary>
        /// Overwrites any earlier entry for the number with a fresh timestamp. It then invalidates
        /// each queued paint args once and removes the queue, so a second update for the same
        /// number invalidates nothing unless new args were queued in between.
        /// </summary>
        public void UpdateCallInformation(string number, CallInformation callInformation)
        {
            callInfoCache[number] = new Tuple<DateTime, CallInformation>(DateTime.UtcNow, callInformation);
            List<IGridPaintEventArgs> invalidateGroupList;
            if (invalidateList.TryGetValue(number, out invalidateGroupList))
            {
                foreach (var gridPaintEventArgs in invalidateGroupList)
                {
                    gridPaintEventArgs.Invalidate();
                }
                invalidateList.Remove(number);
            }

            // The keys are copied with ToList because removing from the dictionary while
            // enumerating its live Keys would throw. Pruning runs only here, so stale entries stay
            // until the next update. An entry stamped at time t is removed by the first update
            // later than t plus ten minutes, because the test is strictly greater. The entry just
            // written is about zero old and survives.
            foreach (var callInfoKey in callInfoCache.Keys.ToList())
            {
                if (DateTime.UtcNow - callInfoCache[callInfoKey].Item1 > cacheExpiration)
                {
                    callInfoCache.Remove(callInfoKey);
                }
            }
        }

        /// <summary>
        /// Keyed by the number string passed to UpdateCallInformation; each value pairs the UTC
        /// time of the last update with its CallInformation.
        /// </summary>
        private Dictionary<string, Tuple<DateTime, CallInformation>> callInfoCache = new Dictionary<string, Tuple<DateTime, CallInformation>>();
        /// <summary>
        /// Paint args waiting on a number; UpdateCallInformation invalidates and drops the whole
        /// list when that number's information arrives.
        /// </summary>
        private Dictionary<string, List<IGridPaintEventArgs>> invalidateList = new Dictionary<string, List<IGridPaintEventArgs>>();

        /// <summary>
        /// TimeSpan arguments are days, hours, minutes, seconds.
        /// </summary>
        private readonly TimeSpan cacheExpiration = new TimeSpan(0, 0, 10, 0);//10 minutes

        /// <summary>
        /// Stores its collaborators without null checks. Later, only the formatter is tested for
        /// null, while langconf and translator are dereferenced in GetLinkStatusData whenever a
        /// case reads them. icon_transfer is preset from the switch_original_to resource; the other
        /// icons wait for their setters.
        /// </summary>
        public SwitchChannelStatusDataProvider(ILang langconf, CallStatusTranslator translator, StateMachine.StateMachine newStateMachine, StringFormatter formatter, UserProvider userprovider, CallIDProvider callIdProvider)
        {
            this.newStateMachine = newStateMachine;
            this.langconf = langconf;
            this.translator = translator;
            icon_transfer = new GScaleIcon(Resources.switch_original_to);
            phoneNumberFormatter = formatter;
            this.callIdProvider = callIdProvider;
            this.userprovider = userprovider;

        }

        private string FormatNumber(string number)
        {
            if (phoneNumberFormatter != null)
            {
                return phoneNumberFormatter.FormatString(number);
            }
            return number;
        }

        /// <summary>
        /// text starts empty and icon starts null, so any State and HistoricalState pair not
        /// matched below gives empty text and a null icon; text is assigned once from t at the end.
        /// </summary>
        public void GetLinkStatusData(ChannelData channelData, IGridPaintEventArgs e, out string text, out GScaleIcon icon)
        {
            string t = string.Empty;
            icon = null;

            // A live TRANSFERRING, PARKED or CAMPING state decides the output on its own, whatever
            // the historical state is.
            switch (channelData.State)
            {
                case Agent.ChannelState.TRANSFERRING:
                    t = langconf.Transfer;
                    icon = icon_transferring;
                    break;
                case Agent.ChannelState.PARKED:
                    t = langconf.TransferPark;
                    icon = icon_parked;
                    break;
                case Agent.ChannelState.CAMPING:
                    t = langconf.TransferCamp;
                    icon = icon_camp;
                    break;
                default:
                    switch (channelData.HistoricalState)
                    {
                        case Agent.HistoricalState.NEW:
                            // A forwarded new call shows its origin. With langconf.Origin "From",
                            // no formatter, number "1234", an empty name and department "Sales", t
                            // becomes "From: 1234, Sales". Name and department are each appended
                            // only when non-empty.
                            if (!string.IsNullOrEmpty(channelData.ForwardedByPhoneNumber))
                            {
                                string f = FormatNumber(channelData.ForwardedByPhoneNumber);
                                t = langconf.Origin + ": " + f;

                                if (!string.IsNullOrEmpty(channelData.ForwardedByName))
                                {
                                    t += (", " + channelData.ForwardedByName);
                                }
                                if (!string.IsNullOrEmpty(channelData.ForwardedByDepartment))
                                {
                                    t += (", " + channelData.ForwardedByDepartment);
                                }
                                icon = icon_transfer;
                            }
                            else
                            {
                                // Without a forwarding number, only the icon is set and the text
                                // stays empty.
                                icon = icon_new;
                            }
                            break;
                        // Secretary outcomes set an icon but no text; SECRETARY_NO_SERVICE and
                        // SECRETARY_CAMPING_ERROR share icon_camp_failed.
                        case Agent.HistoricalState.SECRETARY_NO_SERVICE:
                            icon = icon_camp_failed;
                            break;
                        case Agent.HistoricalState.SECRETARY_CAMPING_RETURNED:
                            icon = icon_camp_returned;
                            break;
                        case Agent.HistoricalState.SECRETARY_SUCCESSFUL:
                            icon = icon_camp_success;
                            break;
                        case Agent.HistoricalState.SECRETARY_CAMPING_ERROR:
                            icon = icon_camp_failed;
                            break;
                        case Agent.HistoricalState.SECRETARY_CAMPING_WITHDRAWN:
                            icon = icon_camp_withdrawn;
                            break;
                        // All six failure states share icon_failed; the translator gets the state
                        // plus FailedExtension, or an empty string when that is null.
                        case Agent.HistoricalState.TRANSFER_UNSUCCESSFUL_BUSY:
                        case Agent.HistoricalState.TRANSFER_UNSUCCESSFUL_NO_ANSWER:
                        case Agent.HistoricalState.TRANSFER_UNSUCCESSFUL_NUMBER_TEMPORARILY_UNAVAILABLE:
                        case Agent.HistoricalState.TRANSFER_UNSUCCESSFUL_INVALID_NUMBER:
                        case Agent.HistoricalState.TRANSFER_UNSUCCESSFUL_NOT_ALLOWED:
                        case Agent.HistoricalState.TRANSFER_ERROR:
                            t = translator.GetString(channelData.HistoricalState, channelData?.FailedExtension ?? "");
                            icon = icon_failed;
                            break;
                        case Agent.HistoricalState.TRANSFER_SUCCESSFUL:
                            t = langconf.TransferSuccess;
                            icon = icon_success;
                            break;
                        // A withdrawal passes an empty string where the failure cases pass an
                        // extension.
                        case Agent.HistoricalState.TRANSFER_WITHDRAWN:
                            t = translator.GetString(channelData.HistoricalState, "");
                            icon = icon_withdraw;
                            break;
                        case Agent.HistoricalState.TRANSFER_SOURCE:
                            // Skipped only when the channel is both a secretary and a callback,
                            // which leaves empty text and a null icon. Otherwise the first queue
                            // is shown after the origin prefix, without number formatting.
                            if (!(channelData.IsSecretary && channelData.IsCallback))
                            {
                                t = langconf.Origin + ": " + channelData.FirstQueue;
                                icon = icon_other_queue;
                            }
                            break;
                        case Agent.HistoricalState.REVERT_ORIGINAL_CALLER:
                            if (!string.IsNullOrEmpty(channelData.ForwardedByPhoneNumber))
                            {
                                string f = FormatNumber(channelData.ForwardedByPhoneNumber);
                                t = langconf.Origin + ": " + f;

                                if (!string.IsNullOrEmpty(channelData.ForwardedByName))
                                {
                                    t += (", " + channelData.ForwardedByName);
                                }
                                if (!string.IsNullOrEmpty(channelData.ForwardedByDepartment))
                                {
                                    t += (", " + channelData.ForwardedByDepartment);
                                }
                            }
                            else
                            {
                                // Without ForwardedByPhoneNumber, this falls back to ForwardedBy,
                                // formatted but with no name or department; if both are empty, t
                                // stays empty.
                                if (!String.IsNullOrEmpty(channelData.ForwardedBy))
                                {
                                    string forwardedBy = FormatNumber(channelData.ForwardedBy);
                                    t = langconf.Origin + ": " + forwardedBy;
                                }
                            }
                            // Set in every branch of this case, even when no text was built.
                            icon = icon_transfer;
                            break;
                    }
                    break;
            }

            text = t;
        }
    }
}
