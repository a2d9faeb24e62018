/*
 * Presence column fed by "ocs.presence" events, plus call-forwarding commands sent to an HTTP
 * call-control endpoint. The constructor builds the endpoint URL from the address and optional
 * port, then registers itself with the presence data provider. Users are keyed by their SIP URI,
 * lower-cased with "sip:" removed; when there is no SIP URI and fallback is on, the SMTP address
 * is used instead. CanForward and CanCancelForward read the state through Request to decide which
 * forwarding action applies. ForwardSet and ForwardCancel build the query and post it through
 * SendLyncCmd, which reports failures in message boxes and in the log.
 */
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using System.Linq;
using System.Net;     // HttpWebRequest etc
using System.IO;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.Form;




namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;

    public class LyncProvider : PresenceProvider<LyncState>, IPresenceProvider<User>
    {
        private const string logId = "LyncProvider";
        /// <summary>
        /// When true, users without a SIP URI are keyed by their SMTP address.
        /// </summary>
        private bool smtpFallback;
        private string lyncAddress;
        private string lyncPort;
        private string lyncHostCallControl;
        private LanguageConfig langConfig;

        public LyncProvider(PresenceDataProvider provider, ICollectionProvider collectionProvider, LanguageConfig langConfig, string ownDn, bool smtpFallback, string lyncAddress, string lyncPort)
            : base(provider, langConfig.EntryString(LanguageIdentifiers.lync_column, "Lync"), collectionProvider, ownDn)
        {
            this.smtpFallback = smtpFallback;
            this.langConfig = langConfig;
            this.lyncAddress = lyncAddress;
            this.lyncPort = lyncPort;
            string tmp = lyncAddress;
            if (!string.IsNullOrEmpty(lyncPort))
            {
                tmp = tmp + ":" + lyncPort;
            }
            lyncHostCallControl = "http://" + tmp + "/LyncUserProxy/callControl";

            // Registration happens here, so each instance, clones included, becomes a subscriber
            // of the data provider.
            provider.RegisterSubscriber(this);
        }

        public override IGridColumnDataProvider<User, LyncState> Clone()
        {
            // The clone gets the same settings, so it rebuilds the same URL and also registers
            // itself.
            return new LyncProvider(provider, collectionProvider, langConfig, ownDn, smtpFallback, lyncAddress, lyncPort);
        }

        public override String Type
        {
            get { return "ocs.presence"; }
        }

        public override LyncState parseEvent(ref string id, string body)
        {
            LyncState state = new LyncState(body);

            // A non-empty Uri is copied into IpPhoneNumber; otherwise IpPhoneNumber keeps the
            // parsed value.
            if (!string.IsNullOrEmpty(state.Uri))
            {
                state.IpPhoneNumber = state.Uri;
            }

            if (Log.EnableExtendedLog)
            {
                Log.LogOkLowLevel(logId, string.Format("parseEvent, id = {0}, state = {1}", id, state.State), null);
            }

            return state;
        }

        public LyncState GetLyncState(string key)
        {
            // Request may return null; both outcomes are logged, and the state is returned as it
            // is.
            LyncState state = Request(key);
            if (state != null)
            {
                Log.LogOkLowLevel(logId, string.Format("GetLyncState. key = {0}, state = {1}", key, state.State), null);
            }
            else
            {
                Log.LogOkLowLevel(logId, string.Format("GetLyncState. key = {0}, state = {1}", key, "null"), null);
            }

            return state;
        }

        public bool CanForward(string key)
        {
            bool canForward = false;
            
            
            // A null or empty key gives false without querying any state.
            if (string.IsNullOrEmpty(key))
            {
                Log.LogOkLowLevel(logId, string.Format("CanForward, canForward = {0}, key = {1}", canForward, key), null);
                return canForward;
            }

            LyncState state = GetLyncState(key);
            if (state != null)
            {
                // Forwarding is offered only when the state is not Unknown, Other, Forwarded or
                // ForwardedPermanent, and then only if no forward is active or no forward number
                // is set. For example, Available with ForwardActive true and an empty number gives
                // true, while Away with an active forward to a number gives false.
                if (state.State != LyncStatus.Unknown & state.State != LyncStatus.Unknown &
                    state.State != LyncStatus.Other & state.State != LyncStatus.Forwarded & state.State != LyncStatus.ForwardedPermanent)
                {
                    canForward = (state.ForwardActive == false) || String.IsNullOrEmpty(state.ForwardNumber);
                }

                if (canForward)
                {
                    Log.LogOkLowLevel(logId, string.Format("CanForward. canForward = {0}, key = {1},  state = {2}", canForward, key, state.State), null);
                }
                else
                {
                    Log.LogOkLowLevel(logId, string.Format("CanForward. canForward = {0}, key = {1},  state = {2}, forward number = {3}", canForward, key, state.State, state.ForwardNumber), null);
                }
            }
            else
            {
                Log.LogOkLowLevel(logId, string.Format("CanForward. canForward = {0}, key = {1},  state = null", canForward, key), null);
            }

            return canForward;
        }

        public bool CanCancelForward(string key)
        {
            bool canCancelForward = false;
            if (string.IsNullOrEmpty(key))
            {
                Log.LogOkLowLevel(logId, string.Format("CanCancelForward, canCancelForward = {0}, key = {1}", canCancelForward, key), null);
                return canCancelForward;
            }

            LyncState state = GetLyncState(key);
            if (state != null)
            {
                // True only when a forward is active and has a number. A null state, like an empty
                // key, gives false.
                canCancelForward = state.ForwardActive && !String.IsNullOrEmpty(state.ForwardNumber);
            }

            if (canCancelForward)
            {
                Log.LogOkLowLevel(logId, string.Format("CanCancelForward. canCancelForward = {0}, key = {1}, forward number = {2}", canCancelForward, key, state.ForwardNumber), null);
            }
            else
            {
                Log.LogOkLowLevel(logId, string.Format("CanCancelForward. canCancelForward = {0}, key = {1}", canCancelForward, key), null);
            }
            
            return canCancelForward;
        }

        /// <summary>
        /// Builds the query by concatenation. The user and destination values are URL-encoded.
        /// </summary>
        public void ForwardSet(string lyncSipUri, string number, bool permanent)
        {
            // Example: with permanent true, URI "sip:a@b" and number "123", the query is
            // "...callControl?action=permanentForwardSet&user=sip%3Aa%40b&destination=123". A null
            // URI or number becomes an empty parameter.
            string cmd = lyncHostCallControl + "?action=";
            if (permanent)
            {
                cmd = cmd + "permanentForwardSet";
            }
            else
            {
                cmd = cmd + "forwardSet";
            }
            cmd = cmd + "&user=" + Uri.EscapeDataString(lyncSipUri ?? "") + "&destination=" + Uri.EscapeDataString(number ?? "");

            // The number is passed on so a failure message can name the destination.
            SendLyncCmd(cmd, number);
        }

        public void ForwardCancel(string lyncSipUri, string name)
        {
            bool permanent = false;
            
            if (!string.IsNullOrEmpty(lyncSipUri))
            {
                // The state key is the URI lower-cased with "sip:" removed, the same form
                // GetZygoKey produces.
                LyncState state = Request(lyncSipUri.ToLower().Replace("sip:", ""));
                if (state != null)
                {
                    // The cancel is permanent when ForwardLevel equals the name of the Permanent
                    // level. Otherwise, or when there is no state, the temporary cancel is sent.
                    permanent = state.ForwardLevel == LyncState.LyncForwardingLevel.Permanent.ToString();
                }
                else
                {
                    Log.LogWarningLowLevel(logId, string.Format("ForwardCancel, Lync state not found for name = {0}, lyncSipUri = {1}. pernament set to false ", name, lyncSipUri), null);
                }
            }
            else
            {
                // An empty URI returns here, before any dialog is shown.
                Log.LogWarningLowLevel(logId, string.Format("ForwardCancel, name = {0}, lyncSipUri is NULL or Empty! No cancel command send.", name), null);
                return;
            }

            string cmd = lyncHostCallControl + "?action=";
            if (permanent)
            {
                cmd = cmd + "permanentForwardCancel";
            }
            else
            {
                cmd = cmd + "forwardCancel";
            }
            cmd = cmd + "&user=" + Uri.EscapeDataString(lyncSipUri);

            string msg = langConfig.EntryString(LanguageIdentifiers.lync_forwardcancel, "Lync: Cancel forward for") + " " + name;
            string title = msg;
            // The command is sent only if the user confirms with OK. The same text serves as
            // message and title.
            DialogResult ok = MdiMessageBox.Show(msg, title, MessageBoxButtons.OKCancel, "");
            if (ok == DialogResult.OK)
            {
                // No number is passed, so the default "" is used.
                SendLyncCmd(cmd);
            }
        }

        private void SendLyncCmd(string cmd, string number = "")
        {
            // The wait for the response is bounded at 10000 ms.
            int timeoutMs = 10000;
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(cmd);
                webRequest.Method = "POST";
                webRequest.KeepAlive = false;
                webRequest.ContentType = "application/x-www-form-urlencoded";
                // Without this, the POST does not wait for a 100 Continue reply. The setting lives
                // on the ServicePoint, which requests to the same host share.
                webRequest.ServicePoint.Expect100Continue = false;
                webRequest.Timeout = timeoutMs;

                // The response is disposed so the connection is released.
                // KeepAlive=false stops it from being reused.
                using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
                {
                    Log.LogOkLowLevel(logId, string.Format("SendLyncCmd, status = {0}, Cmd = {1}", webResponse.StatusCode, cmd), null);
                }
            }
            catch (WebException wex)
            {
                // A timeout always shows the timed-out message, for cancel commands as well.
                if (wex.Status == WebExceptionStatus.Timeout)
                {
                    MdiMessageBox.Show(langConfig.EntryString(LanguageIdentifiers.lync_cmd_timed_out, "Forward command timed out"), langConfig.EntryString(LanguageIdentifiers.lync_forward_to_failed, "Forwarding failed"));
                }
                else
                {
                    // Contains is case-sensitive, so "forwardCancel" matches only the temporary
                    // cancel. "permanentForwardCancel" does not match, so the error message is
                    // still shown for it.
                    if (!cmd.Contains("forwardCancel"))
                    {
                        MdiMessageBox.Show(langConfig.EntryString(LanguageIdentifiers.lync_forward_to_error, "Cannot forward to") + " " + number, langConfig.EntryString(LanguageIdentifiers.lync_forward_to_failed, "Forwarding failed"));
                    }
                }
                // Every WebException is logged, whatever message was shown.
                Log.LogExceptionLowLevel(logId, string.Format("SendLyncCmd failed. Cmd = {0}", cmd), wex);
            }
            catch (Exception ex)
            {
                // Any other exception is handled the same way as a non-timeout web failure.
                if (!cmd.Contains("forwardCancel"))
                {
                    MdiMessageBox.Show(langConfig.EntryString(LanguageIdentifiers.lync_forward_to_error, "Cannot forward to") + " " + number, langConfig.EntryString(LanguageIdentifiers.lync_forward_to_failed, "Forwarding failed"));
                }
                Log.LogExceptionLowLevel(logId, string.Format("SendLyncCmd failed. Cmd = {0}", cmd), ex);
            }
        }

        public string GetZygoKey(User user)
        {
            if (user != null)
            {
                if (String.IsNullOrEmpty(user.LyncSipUri))
                {
                    if (smtpFallback)
                    {
                        // A user with no SMTP address gives "".
                        return (user.SmtpAddress ?? "").ToLower();
                    }
                    else
                    {
                        return user.LyncSipUri;
                    }
                }
                else
                {
                    return user.LyncSipUri.ToLower().Replace("sip:", "");
                }
            }

            // A null user gives "".
            return "";
        }

        protected override string GetKey(User user)
        {
            return GetZygoKey(user);
        }

        protected override string[] SubscriptionKeys
        {
            get
            {
                using (ZyLock.Lock(subscriptionMap, "-"))
                {
                    // A snapshot of the keys is taken while subscriptionMap is locked.
                    return subscriptionMap.Keys.ToArray();
                }
            }
        }

        protected override PresenceInfo ToPresenceInfo(LyncState status)
        {
            // Any state not listed below, such as Unknown or Other, stays Unknown with empty text.
            PresenceInfo info = new PresenceInfo(PresenceInfo.PresenceStatus.Unknown, "");
            switch (status.State)
            {
                case LyncStatus.Available:
                    info = new PresenceInfo(PresenceInfo.PresenceStatus.Available, status.LyncActivity);
                    break;
                case LyncStatus.Away:
                // Inactive, BusyInactive and BeRightBack all count as Away.
                case LyncStatus.Inactive:
                case LyncStatus.BusyInactive:
                case LyncStatus.BeRightBack:
                    info = new PresenceInfo(PresenceInfo.PresenceStatus.Away, status.LyncActivity);
                    break;
                case LyncStatus.Busy:
                case LyncStatus.DoNotDisturb:
                    info = new PresenceInfo(PresenceInfo.PresenceStatus.Busy, status.LyncActivity);
                    break;
            }

            return info;
        }
    }
}
