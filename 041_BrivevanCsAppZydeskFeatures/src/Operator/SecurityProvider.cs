/*
 * Answers the operator's rights questions by asking the GateKeeper security service. Replies go
 * into one dictionary: line rights under the key "userdn|aspect" and access rights under
 * "access|aspect". The synchronous methods fire a request and then read the dictionary at once, so
 * they return the last reply that has arrived, or false before any has. The callback methods hand
 * the reply on directly. SolveFromNumber separates internal numbers from external ones by
 * searching the user directory.
 */
using System;
using System.Collections.Generic;

using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;
using GkSecurity = Brivevan.Cs.Lib.Net.GateKeeper.services.Security;

namespace Brivevan.Cs.App.Zydesk.Features.Operator
{
    using GateKeeper = Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper;
    /// <summary>
    /// The operator's rights on colleagues' lines, as the GateKeeper security service grants them.
    /// The synchronous questions answer from the last reply for that user and aspect and ask the
    /// server again in the background; until a reply has come they answer no.
    /// </summary>
    public class SecurityProvider : ISecurityProvider
    {
        private readonly GateKeeper gatekeeper;
        private readonly UserBaseProvider users;
        /// <summary>
        /// Replies reach this dictionary through callbacks, so every read and write of it takes a
        /// lock on it.
        /// </summary>
        private readonly Dictionary<string, bool> granted = new Dictionary<string, bool>();

        public SecurityProvider(GateKeeper gatekeeper, UserBaseProvider users)
        {
            this.gatekeeper = gatekeeper;
            this.users = users;
        }

        public bool IsAllowed(string userdn, SecurityIssue issue, SecurityGroup group)
        {
            GkSecurity.Aspect aspect = ToAspect(issue, group);
            // For directory name abc and the Pick aspect, the key is "abc|Pick", built from the
            // enum's name.
            string key = userdn + "|" + aspect;
            // The request is sent before the read below; that read sees this reply only if it has
            // already arrived, otherwise an earlier cached value or false.
            IsAllowed(userdn, aspect, allowed => { lock (granted) granted[key] = allowed; });
            lock (granted)
            {
                bool allowed;
                return granted.TryGetValue(key, out allowed) && allowed;
            }
        }

        public void IsAllowed(string userdn, GkSecurity.Aspect aspect, Action<bool> callback)
        {
            // This overload does not write the cache; only the synchronous overload fills the
            // "userdn|aspect" entries.
            gatekeeper.Security.RequestSecurityAccess(userdn, aspect, allowed => callback(allowed));
        }

        public void HasAccess(AccessAspect aspect, Action<bool> callback)
        {
            GkSecurity.AccessAspect gkAspect;
            // Access aspects without a GateKeeper mapping answer false at once and cache nothing.
            if (!TryAccessAspect(aspect, out gkAspect))
            {
                callback(false);
                return;
            }
            gatekeeper.Security.RequestSecurityAccess(gkAspect, allowed =>
            {
                // The value is stored before the callback runs, so HasAccessSync called from
                // inside the callback already sees it.
                lock (granted) granted["access|" + aspect] = allowed;
                callback(allowed);
            });
        }

        public bool HasAccessSync(AccessAspect aspect)
        {
            // The empty callback is passed only to get the request sent and the cache updated.
            HasAccess(aspect, allowed => { });
            lock (granted)
            {
                bool allowed;
                return granted.TryGetValue("access|" + aspect, out allowed) && allowed;
            }
        }

        public bool IsConnected()
        {
            return gatekeeper.Connected;
        }

        /// <summary>Internal when a colleague in the directory has this number.</summary>
        public SecurityGroup SolveFromNumber(string number)
        {
            // A null or empty number is always External. Matching is exact string equality, so a
            // number written differently from the directory entry also ends up External.
            if (!string.IsNullOrEmpty(number))
            {
                // Every directory user is scanned on each call until a match is found.
                foreach (UserBase u in users.Users)
                {
                    if (number == u.OfficePhonenumber || number == u.ShortPhonenumber || number == u.MobilePhonenumber)
                        return SecurityGroup.Internal;
                }
            }
            return SecurityGroup.External;
        }

        private static GkSecurity.Aspect ToAspect(SecurityIssue issue, SecurityGroup group)
        {
            switch (issue)
            {
                case SecurityIssue.Pick: return GkSecurity.Aspect.Pick;
                case SecurityIssue.Forward: return GkSecurity.Aspect.Forward;
                case SecurityIssue.Absence: return GkSecurity.Aspect.Absence;
                case SecurityIssue.Supervisor: return GkSecurity.Aspect.Supervisor;
                case SecurityIssue.Activity: return GkSecurity.Aspect.Activity;
                case SecurityIssue.EditUser: return GkSecurity.Aspect.Directory_Management;
                // Issues not listed above map to the call info aspects: External picks the
                // external one, and any other group picks the internal one.
                default:
                    return group == SecurityGroup.External ? GkSecurity.Aspect.Call_Info_External : GkSecurity.Aspect.Call_Info_Internal;
            }
        }

        private static bool TryAccessAspect(AccessAspect aspect, out GkSecurity.AccessAspect result)
        {
            switch (aspect)
            {
                case AccessAspect.SupervisorLogInOutAgents: result = GkSecurity.AccessAspect.Supervisor_Log_In_Out_Agents; return true;
                case AccessAspect.SupervisorLogInOutHuntgroup: result = GkSecurity.AccessAspect.Supervisor_Log_In_Out_Huntgroup; return true;
                case AccessAspect.SupervisorListenIn: result = GkSecurity.AccessAspect.Supervisor_Listen_In; return true;
                case AccessAspect.SupervisorBargeIn: result = GkSecurity.AccessAspect.Supervisor_Barge_In; return true;
            }
            // The out parameter must be assigned even for unmapped aspects; callers see only the
            // false result.
            result = default(GkSecurity.AccessAspect);
            return false;
        }
    }
}
