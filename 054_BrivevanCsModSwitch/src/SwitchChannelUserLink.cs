using System;

namespace Brivevan.Cs.Mod.Switch
{
    /// <summary>
    ///  Koppeling tussen SwitchUser en een SwitchChannel
    /// </summary>
    public class SwitchChannelUserLink : IEquatable<SwitchChannelUserLink>
    {
        /// <summary>
        /// Shared sentinel for "no link"; IsEmpty tests reference identity against this one
        /// instance, so each separately built link counts as non-empty even with the same
        /// arguments.
        /// </summary>
        private static SwitchChannelUserLink empty = new SwitchChannelUserLink(new Zap.Link(), SwitchChannel.Empty, StateMachine.EmptyQueueManager);

        /// <summary>
        /// Haalt de lege koppeling op.
        /// </summary>
        public static SwitchChannelUserLink Empty
        {
            get { return empty; }
        }

        /// <summary>
        /// Indicatie of de koppeling leeg is.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Uses == on the class, which is reference equality because no operator is
                // overloaded; Equals would compare hash codes and could match the sentinel by
                // accident.
                return this == SwitchChannelUserLink.Empty; // don't remove!
            }
        }

        private IQueueManager queuemanager;
        private Zap.Link link;
        private SwitchChannel switchchannel;

        /// <summary>
        /// De zap link.
        /// </summary>
        public Zap.Link Link
        {
            get { return link; }
        }

        /// <summary>
        /// De origination.
        /// </summary>
        public SwitchUser Origination
        {
            get
            {
                SwitchUser origination = SwitchUser.Empty;
                // The empty link has nothing to look up, so it always yields SwitchUser.Empty.
                if (!IsEmpty)
                {
                    // when switch channel has aleady bridged is haver a destination and will use the caller as origination
                    if (this.switchchannel.LastHistoryIs<SwitchChannelEvent.BridgeSuccess>())
                    {
                        // Once the channel's latest event is a bridge, this link reports no
                        // origination, which makes IsExternal true for bridged channels.
                        return SwitchUser.Empty;
                    }

                    // see if there is a first dial as origination
                    SwitchChannelEvent event_dial;
                    if (this.switchchannel.FindLastHistoryAs<SwitchChannelEvent.DialSuccess>(out event_dial))
                    {
                        SwitchChannelEvent.DialSuccess dialsuccess = event_dial as SwitchChannelEvent.DialSuccess;
                        // The lookup result is not checked; whatever the queue manager writes to
                        // the out value becomes the origination.
                        queuemanager.GetSwitchUser(dialsuccess.Origination.SipTrunk, dialsuccess.Origination.Extension, dialsuccess.SwitchChannel.ZapChannel.QueueHandler, out origination);
                    }

                    // check for a transfer to override the origination
                    SwitchChannelEvent.TransferSuccess transfersuccess;
                    // A completed transfer decides the outcome: the origination survives only if
                    // it matches the user found at the transfer destination, otherwise the result
                    // is empty.
                    if (this.switchchannel.GetLastHistoryAs<SwitchChannelEvent.TransferSuccess>(out transfersuccess))
                    {
                        SwitchUser transferor;
                        if (queuemanager.GetSwitchUser(transfersuccess.Destination.SipTrunk, transfersuccess.Destination.Extension, transfersuccess.SwitchChannel.ZapChannel.QueueHandler, out transferor))
                        {
                            if (origination.Equals(transferor))
                                return transferor;
                        }
                        return SwitchUser.Empty;
                    }
                }
                return origination;
            }
        }

        /// <summary>
        /// Indicatie of deze koppeling extern is (Origination is empty).
        /// </summary>
        public bool IsExternal
        {
            get
            {
                // The empty link is never external, even though its Origination is also empty.
                return !IsEmpty && Origination.IsEmpty;
            }
        }

        /// <summary>
        /// De bestemming.
        /// </summary>
        public SwitchUser Destination
        {
            get
            {
                if (!IsEmpty)
                {
                    SwitchUser destination;

                    // the transfer destination has priority
                    SwitchChannelEvent.TransferTrying transfertrying;
                    SwitchChannelEvent.TransferSuccess transfersuccess;
                    // A successful transfer that is the current state wins over any dial or bridge
                    // history.
                    if (this.switchchannel.GetHistoryStateAs<SwitchChannelEvent.TransferSuccess, SwitchChannelEvent.TransferTrying>(out transfersuccess, out transfertrying))
                        return transfersuccess.SwitchUserDestination;

                    SwitchChannelEvent first_dial_or_bridge;
                    // Takes whichever of dial or bridge was found last in the history; the bridge
                    // case is tested first, so a bridge result takes the bridge destination.
                    if (this.switchchannel.FindLastHistoryAs<SwitchChannelEvent.DialSuccess, SwitchChannelEvent.BridgeSuccess>(out first_dial_or_bridge)) // take either the first dial or the last bridge
                    {
                        SwitchChannelEvent.BridgeSuccess bridgesucces = first_dial_or_bridge as SwitchChannelEvent.BridgeSuccess;
                        if (first_dial_or_bridge as SwitchChannelEvent.BridgeSuccess != null)
                        {
                            // The lookup result is ignored; the out value is returned as is.
                            queuemanager.GetSwitchUser(bridgesucces.Destination.SipTrunk, bridgesucces.Destination.Extension, bridgesucces.SwitchChannel.ZapChannel.QueueHandler, out destination);
                            return destination;
                        }
                        SwitchChannelEvent.DialSuccess dialsuccess = first_dial_or_bridge as SwitchChannelEvent.DialSuccess;
                        if (first_dial_or_bridge as SwitchChannelEvent.DialSuccess != null)
                        {
                            queuemanager.GetSwitchUser(dialsuccess.Destination.SipTrunk, dialsuccess.Destination.Extension, dialsuccess.SwitchChannel.ZapChannel.QueueHandler, out destination);
                            return destination;
                        }
                    }
                }

                // Reached for the empty link and when no transfer, dial or bridge history exists.
                return SwitchUser.Empty;
            }
        }

        /// <summary>
        /// bestemming kanaal.
        /// </summary>
        public SwitchChannel SwitchChannel
        {
            get { return switchchannel; }
        }

        /// <summary>
        /// Maakt een koppeling tussen het kanaal en de communicerende gebruikers.
        /// </summary>
        /// <param name="link">De verbinding.</param>
        /// <param name="switchchannel">Het rapporterende kanaal.</param>
        /// <param name="queuemanager">De instantie met behulp waarvan de opzoekingen gebeuren.</param>
        public SwitchChannelUserLink(Zap.Link link, SwitchChannel switchchannel, IQueueManager queuemanager)
        {
            this.link = link;
            this.switchchannel = switchchannel;
            this.queuemanager = queuemanager;
        }

        /// <summary>
        /// Replaces the link, then notifies the users computed from the current channel history;
        /// both may be SwitchUser.Empty.
        /// </summary>
        internal void SetLink(Zap.Link zaplink)
        {
            this.link = zaplink;
            this.Origination.OnSwitchLinkChanged();
            this.Destination.OnSwitchLinkChanged();
        }

        /// <summary>
        /// A user is the caller when the From side of the link matches one of its destinations.
        /// </summary>
        internal static bool IsCaller(SwitchUser switchuser, Zap.Link zaplink)
        {
            return switchuser.IsDestination(zaplink.From);
        }

        internal static bool IsDestination(SwitchUser switchuser, Zap.Link zaplink)
        {
            return switchuser.IsDestination(zaplink.To);
        }

        /// <summary>
        /// Bepaalt of het object gelijk is aan het opgegeven object
        /// </summary>
        /// <param name="obj">
        /// Het object waarmee vergeleken moet worden.
        /// </param>
        public override bool Equals(object obj)
        {
            if (obj is SwitchChannelUserLink)
                return Equals(obj as SwitchChannelUserLink);
            return false;
        }

        /// <summary>
        /// Bepaalt of het object gelijk is aan het opgegeven object.
        /// </summary>
        /// <param name="other">
        /// Het  <see cref="SwitchChannelUserLink">SwitchChannelUserLink</see>-object waarmee vergeleken moet worden.
        /// </param>
        public bool Equals(SwitchChannelUserLink other)
        {
            // Equality rests only on hash codes, so two different links can compare equal on a
            // hash collision; passing null throws because other is dereferenced.
            return this.GetHashCode() == other.GetHashCode();
        }

        /// <summary>
        /// Haalt de waarde van de hash op voor dit object.
        /// </summary>        
        public override int GetHashCode()
        {
            // Combines channel, origination and destination, so the hash changes as channel
            // history changes; a link used as a dictionary key can become unreachable after new
            // events.
            return String.Format("{0}-{1}-{2}", switchchannel.GetHashCode(), Origination.GetHashCode(), Destination.GetHashCode()).GetHashCode();
        }
    }
}
