/*
 * Extends the base contract with per-user getters and setters for calling line ID delivery
 * blocking, remote office, voice mail, simultaneous ring and hoteling. Every member takes the user
 * ID as its first argument.
 */
using System;
using Brivevan.Cs.Mod.BroadWorks.Data;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwServices2 : IBwServices
    {
        // Calling Line ID Delivery Blocking
        bool? GetCallingLineIdDeliveryBlocking(string userId);
        bool SetCallingLineIdDeliveryBlocking(string userId, bool active);
        /// <summary>
        /// The override flag has its own nullable getter and setter, separate from the blocking
        /// flag above. Null is a third possible result besides true and false.
        /// </summary>
        bool? GetCallingLineIdDeliveryBlockingOverride(string userId);
        bool SetCallingLineIdDeliveryBlockingOverride(string userId, bool active);
        
        // Remote Office
        RemoteOffice GetRemoteOffice(string userId);
        /// <summary>
        /// Takes the remote office number as a plain string next to the flag, not as the
        /// RemoteOffice type the getter returns.
        /// </summary>
        bool SetRemoteOffice(string userId, bool active, string remoteOfficePhonenumber);

        // Voice Mail
        VoiceMailMessages GetVoiceMailMessages(string userId);
        /// <summary>
        /// Takes only the user ID, so no single message can be selected here.
        /// </summary>
        bool DeleteVoiceMailMessages(string userId);

        // Simultaneous Ring
        SimultaneousRinging GetSimultaneousRingPersonal(string userId);
        /// <summary>
        /// The addresses use the type nested inside SimultaneousRinging.
        /// </summary>
        bool SetSimultaneousRingPersonal(string userId, bool active, bool ringIfBusy, SimultaneousRinging.SimultaneousRingingAddress[] addresses);

        // Hotelling
        HotelingGuest GetHotelingGuest(string userId);
        /// <summary>
        /// Both association limit arguments are nullable, so a caller can leave either one null on
        /// its own.
        /// </summary>
        bool SetHotelingGuest(string userId, bool active, string hotelingHostUserId, bool? associationLimitEnabled, int? associationLimitInHours);
        HotelingHost GetHotelingHost(string userId);
        bool SetHotelingHost(string userId, bool active, bool? associationLimitEnabled, int? associationLimitInHours);
        /// <summary>
        /// Takes only a user ID; no host or guest ID is passed.
        /// </summary>
        bool RemoveAssociationFromHost(string userId);
    }
}
