/*
 * Reads and updates one user's SIP phone settings through SQL Server stored procedures keyed by
 * the user's Dn. The SIPPhone property loads the full record with switch_zydesk_phones_6 while the
 * cache still holds SIPPhone.Empty. ReReadPhones calls switch_zydesk_settingsUpdate, which
 * refreshes only the caller numbers, display names and call-offer flag, carrying every other field
 * over from the cached phone, and then raises SettingsReReadFromDB. SetListenGreeting writes a
 * single flag and leaves the cached phone as it is.
 */
using System;
using System.Data;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
    using User = Brivevan.Cs.Mod.User.User;
    public class SQLPhoneSettings
    {
        private const string logId = "SQLPhoneSettings";

        private MsSqlHandler sqlhandler;
        private User user;
        /// <summary>
        /// SIPPhone.Empty means not loaded; only a successful read or update replaces it.
        /// </summary>
        private SIPPhone phone = SIPPhone.Empty;

        /// <summary>
        /// Raised by ReReadPhones only after the update returned at least one row and the cache was
        /// replaced.
        /// </summary>
        public event EventHandler SettingsReReadFromDB;

        public SQLPhoneSettings(MsSqlHandler sqlhandler, User user)
        {
            this.sqlhandler = sqlhandler;
            this.user = user;
        }

        public void ReadFromDB()
        { 
        }

        /// <summary>
        /// Loads for the given user, which may differ from the constructor's user; the lazy getter
        /// and ReReadPhones always use the constructor's user.
        /// </summary>
        public void ReadFromDB(User user)
        {
            ReadPhones(user);
        }

        /// <summary>
        /// If the load fails, the getter returns Empty and retries on every later access.
        /// </summary>
        public SIPPhone SIPPhone
        {
            get
            {
                if (phone == SIPPhone.Empty)
                {
                    ReadPhones(user);
                }
                return phone;
            }
        }

        /// <summary>
        /// Returns false, leaving the cached phone as it was, when the connection is closed or the
        /// result is null or empty. When several rows come back, only the first is kept.
        /// </summary>
        protected bool ReadPhones(User user)
        {
            if (!sqlhandler.IsOpen)
            {
                return false;
            }

            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("switch_zydesk_phones_6");
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@p_usr_dn", user.Dn));
            SIPPhone[] result = sqlhandler.Request<SIPPhone>(cmd, ParsePhone);
            if (result == null || result.Length == 0)
            {
                return false;
            }

            phone = result[0];
            return true;
        }

        /// <summary>
        /// Same flow as ReadPhones with a different procedure and parser.
        /// </summary>
        protected bool UpdatePhones(User user)
        { 
            if (!sqlhandler.IsOpen)
            {
                return false;
            }

            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("switch_zydesk_settingsUpdate");
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@p_usr_dn", user.Dn));
            SIPPhone[] result = sqlhandler.Request<SIPPhone>(cmd, ParseSettingsUpdate);
            if (result == null || result.Length == 0)
            {
                return false;
            }

            phone = result[0];
            return true;
        }

        /// <summary>
        /// A failed update is only logged at low level and the event is not raised, so listeners
        /// hear nothing.
        /// </summary>
        public void ReReadPhones()
        {
            if (!UpdatePhones(user))
            {
                Log.LogWarningLowLevel(logId, "ReReadFromDB. Reading Phones settings failed");
                return;
            }

            if (SettingsReReadFromDB != null)
            {
                SettingsReReadFromDB(this, EventArgs.Empty);
            }
        }

        #region writing

        /// <summary>
        /// Returns true only when the handler's int result is above zero; a closed connection or a
        /// result of zero or less gives false. The cached SIPPhone keeps its old ListenGreeting
        /// value until it is read again.
        /// </summary>
        public bool SetListenGreeting(User user, bool listenGreeting)
        {
            if (!sqlhandler.IsOpen)
            {
                return false;
            }

            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("switch_zydesk_listenGreeting");
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@p_usr_dn", user.Dn));
            cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("@p_listenGreeting", listenGreeting));

            int result = sqlhandler.Request(cmd);
            if (result <= 0)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region data parsing

        /// <summary>
        /// Unlike the timer settings reader, only an IndexOutOfRangeException from GetOrdinal
        /// counts as a missing column; any other exception propagates. The final cast is an
        /// unboxing conversion, so the column type must match TResult.
        /// </summary>
        private TResult GetFromReader<TResult>(System.Data.Common.DbDataReader reader, string index, TResult nullresult)
        {
            int ordinal;
            try
            {
                ordinal = reader.GetOrdinal(index);
            }
            catch (IndexOutOfRangeException)
            {
                ordinal = -1;
            }
            if (ordinal < 0)
            {
                Log.LogErrorTopLevel(logId, string.Format("GetFromReader could not find column {0}", index));
                return nullresult;
            }

            object result = reader[index];
            if (result is DBNull)
            {
                Log.LogWarningTopLevel(logId, string.Format("GetFromReader DBNull value read in column {0}", index));
                return nullresult;
            }

            // The softphone_Pwd and xmpp_password values are kept out of both the low-level log
            // and the startup log; every other column is logged with its value.
            if (index != "softphone_Pwd" && index != "xmpp_password")
            {
                Log.LogOkLowLevel(logId, string.Format("GetFromReader. column = {0}, value = {1}", index, (TResult)result));
                Program.AddToStartupLog(logId, string.Format("{0} = {1}", index, (TResult)result));
            }

            return (TResult)result;
        }

        /// <summary>
        /// Builds a complete SIPPhone from one row, with every missing or NULL column falling back
        /// to its default; for example, an absent maxChatsOnIdle gives 6 and an absent PhoneTypeID
        /// gives PhoneTypeId.NoPhone.
        /// </summary>
        private SIPPhone ParsePhone(System.Data.Common.DbDataReader reader)
        {
            PhoneTypeId id = GetFromReader(reader, "PhoneTypeID", PhoneTypeId.NoPhone);
            string broadworks = GetFromReader(reader, "broadworks_extension", string.Empty);
            string lync = GetFromReader(reader, "lyncVoice_extension", string.Empty);
            string chat = GetFromReader(reader, "lyncChat_extension", string.Empty);
            string xmpp_extension = GetFromReader(reader, "xmpp_extension", string.Empty);
            string xmpp_password = GetFromReader(reader, "xmpp_password", string.Empty);
            VoiceType type = GetFromReader(reader, "defaultVoiceHandler", VoiceType.Normal);

            string sUsr = GetFromReader(reader, "softphone_Usr", string.Empty);
            string sPwd = GetFromReader(reader, "softphone_Pwd", string.Empty);
            string sSipTrunk = GetFromReader(reader, "switch_siptrunk", string.Empty);
            string sExtension = GetFromReader(reader, "switch_extension", string.Empty);
            string sMobileSipTrunk = GetFromReader(reader, "zymo_siptrunk", string.Empty);
            string sMobileExtension = GetFromReader(reader, "zymo_extension", string.Empty);
            string sCallerNumber = GetFromReader(reader, "sip_callernumber", string.Empty);
            string sDisplayName = GetFromReader(reader, "sip_displayname", string.Empty);
            string sCallerNumberIntern = GetFromReader(reader, "sip_callernumber_intern", string.Empty);
            string sDisplayNameIntern = GetFromReader(reader, "sip_displayname_intern", string.Empty);
            bool useExtensionAsNonPrimaryPBXLine = GetFromReader(reader, "useNonPrimaryPBXline", false);
            string greetingFile = GetFromReader(reader, "greetingFile", string.Empty);
            bool listenGreeting = GetFromReader(reader, "listenGreeting", false);
            bool doCallOffer = GetFromReader(reader, "doCallOffer", false);
            int maxChatsOnIdle = GetFromReader(reader, "maxChatsOnIdle", 6);
            int maxChatsOnBusy = GetFromReader(reader, "maxChatsOnBusy", 6);

            SIPPhone result = new SIPPhone(sUsr, sPwd, sSipTrunk, sExtension, sMobileSipTrunk, sMobileExtension, sCallerNumber, sDisplayName, sCallerNumberIntern,sDisplayNameIntern, useExtensionAsNonPrimaryPBXLine, greetingFile, listenGreeting, doCallOffer, maxChatsOnIdle, maxChatsOnBusy, id, broadworks, lync, chat, xmpp_extension, xmpp_password, type);
            return result;
        }

        /// <summary>
        /// Takes only sip_callernumber, sip_displayname, their _intern variants and doCallOffer
        /// from the row; every other field is copied from the SIPPhone property.
        /// </summary>
        private SIPPhone ParseSettingsUpdate(System.Data.Common.DbDataReader reader)
        {
            // Reading this.SIPPhone runs the lazy getter. If the cache is still Empty, a full
            // ReadPhones query runs while this row is being parsed, and if that read fails the
            // copied fields come from SIPPhone.Empty.
            PhoneTypeId id = this.SIPPhone.PhoneTypeId;
            string broadworks = this.SIPPhone.BroadworksExtension;
            string lync = this.SIPPhone.LyncVoiceExtension;
            string chat = this.SIPPhone.LyncChatExtension;
            string xmpp_extension = this.SIPPhone.XmppExtension;
            string xmpp_password = this.SIPPhone.XmppPassword;
            VoiceType type = this.SIPPhone.DefaultVoiceHandler;
            string sUsr = this.SIPPhone.SoftPhone_User;
            string sPwd = this.SIPPhone.SoftPhone_Password;
            string sSipTrunk = this.SIPPhone.SwitchSiptrunk;
            string sExtension = this.SIPPhone.SwitchExtension;
            string sMobileSipTrunk = this.SIPPhone.MobileSiptrunk;
            string sMobileExtension = this.SIPPhone.MobileExtension;
            string sCallerNumber = GetFromReader(reader, "sip_callernumber", string.Empty);
            string sDisplayName = GetFromReader(reader, "sip_displayname", string.Empty);
            string sCallerNumberIntern = GetFromReader(reader, "sip_callernumber_intern", string.Empty);
            string sDisplayNameIntern = GetFromReader(reader, "sip_displayname_intern", string.Empty);
            bool useExtensionAsNonPrimaryPBXLine = this.SIPPhone.UseExtensionAsNonPrimaryPBX;
            string greetingFile = this.SIPPhone.GreetingFile;
            bool listenGreeting = this.SIPPhone.ListenGreeting;
            bool doCallOffer = GetFromReader(reader, "doCallOffer", false);
            int maxChatsOnIdle = this.SIPPhone.MaxChatsOnIdle;
            int maxChatsOnBusy = this.SIPPhone.MaxChatsOnBusy;

            // The arguments follow the same positional order as in ParsePhone, so both parsers
            // build SIPPhone the same way.
            SIPPhone result = new SIPPhone(sUsr, sPwd, sSipTrunk, sExtension, sMobileSipTrunk, sMobileExtension, sCallerNumber, sDisplayName, sCallerNumberIntern, sDisplayNameIntern, useExtensionAsNonPrimaryPBXLine, greetingFile, listenGreeting, doCallOffer, maxChatsOnIdle, maxChatsOnBusy, id, broadworks, lync, chat, xmpp_extension, xmpp_password, type);
            return result;
        }
        #endregion


    }


}
