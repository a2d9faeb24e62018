using System;
using System.Collections.Generic;
using System.Text;

namespace Zap
{
	/// <summary>
	/// Die Klasse Creator dient dazu, die Bytestreams, die über die verschiedenen Verbindungen verschickt werden, zu erzeugen.
	/// </summary>
	internal class Creator
	{
		private Encoding mObjEncoding;

		/// <summary>
		/// Erzeugt ein neues Creator-Objekt.
		/// </summary>
		/// <param name="encoding">Der für die SocketConnection verwendete Zeichencode.</param>
		public Creator(Encoding encoding)
		{
			// This encoding is used for every header block this instance produces, so it must
			// match the one the socket connection reads and writes with.
			mObjEncoding = encoding;
		}

		/// <summary>
		/// Erzeugt einen Bytestream für die Anfrage einer neuen Nonce.
		/// </summary>
		/// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakeGetNonce()
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.GetNonce);
			return lcl_msg.ToBytes(mObjEncoding);
		}

		/// <summary>
		/// Erzeugt einen Bytestream für die Anmeldung. Übergebene Strings können NULL sein.
		/// </summary>
		/// <param name="username">Der LDAP-Username.</param>
		/// <param name="displayname">Der Displayname.</param>
		/// <param name="siptrunk">Der SIP-Trunk.</param>
		/// <param name="extension">Die Extension.</param>
		/// <param name="cryptString">Der verschlüsselte Authorization-String.</param>
		/// <param name="state">Der initiale Status.</param>
		/// <param name="federatedState">Der initiale Federated-Status.</param>
		/// <param name="mode">Der initiale Mode.</param>
		/// <param name="workState">Der initiale Workstate.</param>
		/// <param name="causeText">Der initiale Causetext.</param>
		/// <param name="allowTransfer">Der initiale Allowtransfer-Wert.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakeLogin(string username, string displayname, string siptrunk, string extension, string cryptString, UserState state, UserState federatedState, UserMode mode, UserWorkState workState, string causeText, bool allowTransfer, ClientType clientType, string greetingFile, bool listenGreeting, bool doCallOffer, UserChatState chatState, string chatUri, bool allowCallback, UserMailState mailState, UserSocialState socialState, int clientTimerID, VoiceType voiceType, string broadworksExtension, string lyncVoiceExtension, string xmppExtension, string zapVersion, string clientVersion)
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Login);
			lcl_msg.AddHeader(ZapHeader.Username, username);
			lcl_msg.AddHeader(ZapHeader.Displayname, displayname);
			lcl_msg.AddHeader(ZapHeader.SipTrunk, siptrunk);
			lcl_msg.AddHeader(ZapHeader.Extension, extension);
			lcl_msg.AddHeader(ZapHeader.Authorization, cryptString);
			lcl_msg.AddHeader(ZapHeader.UserState, Dictionaries.UserStateToString(state));
			lcl_msg.AddHeader(ZapHeader.FederatedState, Dictionaries.UserStateToString(federatedState));
			lcl_msg.AddHeader(ZapHeader.UserWorkState, Dictionaries.UserWorkStateToString(workState));
			// CauseText is sent only when it is non-empty, and then in its SwitchEncode form; an
			// empty cause text leaves the header out entirely rather than sending it blank.
			if(!string.IsNullOrEmpty(causeText))
			{
				lcl_msg.AddHeader(ZapHeader.CauseText, Parser.SwitchEncode(causeText));
			}
			lcl_msg.AddHeader(ZapHeader.UserMode, Dictionaries.UserModeToString(mode));
			// Boolean headers are always written as the literal lowercase strings "true" or
			// "false".
			lcl_msg.AddHeader(ZapHeader.AllowTransfer, allowTransfer ? "true" : "false");
			lcl_msg.AddHeader(ZapHeader.ClientType, Dictionaries.ClientTypeToString(clientType));
			lcl_msg.AddHeader(ZapHeader.GreetingFile, greetingFile);
			lcl_msg.AddHeader(ZapHeader.ListenGreeting, listenGreeting ? "true" : "false");
			lcl_msg.AddHeader(ZapHeader.DoCallOffer, doCallOffer ? "true" : "false");
			lcl_msg.AddHeader(ZapHeader.ChatState, Dictionaries.UserChatStateToString(chatState));
			lcl_msg.AddHeader(ZapHeader.ChatUri, chatUri);
			lcl_msg.AddHeader(ZapHeader.AllowCallback, allowCallback ? "true" : "false");
			lcl_msg.AddHeader(ZapHeader.MailState, Dictionaries.UserMailStateToString(mailState));
			lcl_msg.AddHeader(ZapHeader.SocialState, Dictionaries.UserSocialStateToString(socialState));
		    lcl_msg.AddHeader(ZapHeader.ClientTimerID, clientTimerID.ToString());
			lcl_msg.AddHeader(ZapHeader.VoiceType, Dictionaries.VoiceTypeToString(voiceType));
			lcl_msg.AddHeader(ZapHeader.BroadworksExtension, broadworksExtension);
			lcl_msg.AddHeader(ZapHeader.LyncVoiceExtension, lyncVoiceExtension);
			lcl_msg.AddHeader(ZapHeader.XmppExtension, xmppExtension);
			lcl_msg.AddHeader(ZapHeader.ZapVersion, zapVersion);
			lcl_msg.AddHeader(ZapHeader.ClientVersion, clientVersion);

		    return lcl_msg.ToBytes(mObjEncoding);
		}

	    /// <summary>
	    /// Erzeugt einen Bytestream für die Anfrage, den Modus zu wechseln.
	    /// </summary>
 	    /// <param name="zapId">Die ZapId des User, für den der Modus gewechselt werden soll.</param>
        /// <param name="newMode">Der gewünschte neue Modus.</param>
	    /// <returns>Die Bytes der Nachricht.</returns>
	    public byte[] MakeSetUserMode(int zapId, UserMode newMode, bool allowTransfer)
		{
            Message lcl_msg;
	        // A positive zapId turns this into the Admin variant aimed at another user and adds
	        // ZapUserID; zero or a negative value changes the caller's own mode. The same rule
	        // holds for every method taking a ZapId.
	        if (zapId > 0)
	        {
	            lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminSetUserMode);
	            lcl_msg.AddHeader(ZapHeader.ZapUserID, zapId.ToString());
	        }
	        else
	        {
	            lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetUserMode);
	        }
            lcl_msg.AddHeader(ZapHeader.UserMode, Dictionaries.UserModeToString(newMode));
            lcl_msg.AddHeader(ZapHeader.AllowTransfer, allowTransfer ? "true" : "false");

            return lcl_msg.ToBytes(mObjEncoding);
		}

        /// <summary>
        /// Erzeugt einen Bytestream für die Anfrage, den Status zu wechseln.
        /// </summary>
        /// <param name="newState">Der gewünschte neue Status.</param>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeSetUserState(UserState newState)
        {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetUserState);
            lcl_msg.AddHeader(ZapHeader.UserState, Dictionaries.UserStateToString(newState));

            return lcl_msg.ToBytes(mObjEncoding);
        }

		/// <summary>
		/// Erzeugt einen Bytestream für die Anfrage, den Federated-Status zu wechseln.
		/// </summary>
		/// <param name="newState">Der gewünschte neue Status.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakeSetFederatedState(UserState newState)
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetFederatedState);
			lcl_msg.AddHeader(ZapHeader.FederatedState, Dictionaries.UserStateToString(newState));

			return lcl_msg.ToBytes(mObjEncoding);
		}

	    /// <summary>
	    /// Erzeugt einen Bytestream für die Anfrage, den Chatstate zu wechseln.
	    /// </summary>
	    /// <param name="newState">Der gewünschte neue Chatstate.</param>
	    /// <returns>Die Bytes der Nachricht.</returns>
	    public byte[] MakeSetUserChatState(UserChatState newState)
        {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetUserChatState);
            lcl_msg.AddHeader(ZapHeader.ChatState, Dictionaries.UserChatStateToString(newState));

            return lcl_msg.ToBytes(mObjEncoding);
        }

        /// <summary>
        /// Erzeugt einen Bytestream für die Anfrage, den Mailstate zu wechseln.
        /// </summary>
        /// <param name="newState">Der gewünschte neue Mailstate.</param>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeSetUserMailState(UserMailState newState)
        {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetUserMailState);
            lcl_msg.AddHeader(ZapHeader.MailState, Dictionaries.UserMailStateToString(newState));

            return lcl_msg.ToBytes(mObjEncoding);
        }

        /// <summary>
        /// Erzeugt einen Bytestream für die Anfrage, den Socialstate zu wechseln.
        /// </summary>
        /// <param name="newState">Der gewünschte neue Socialstate.</param>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeSetUserSocialState(UserSocialState newState)
        {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetUserSocialState);
            lcl_msg.AddHeader(ZapHeader.SocialState, Dictionaries.UserSocialStateToString(newState));

            return lcl_msg.ToBytes(mObjEncoding);
        }

		public byte[] MakeDeleteFeed(string zytag)
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.DeleteFeed);
			lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);

			return lcl_msg.ToBytes(mObjEncoding);
		}

		/// <summary>
		/// Erzeugt einen Bytestream für die Anfrage, den Workstate umzuschalten.
		/// </summary>
		/// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeToggle(int ZapId)
		  {
		    Message lcl_msg;
		    if (ZapId > 0)
		    {
                lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminToggle);
		      lcl_msg.AddHeader(ZapHeader.ZapUserID, ZapId.ToString());
		    }
		    else
		    {
		      lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Toggle);
		    }

			return lcl_msg.ToBytes(mObjEncoding);
		}

		/// <summary>
		/// Erzeugt einen Bytestream für die Anfrage, den Workstate zu wechseln.
		/// </summary>
		/// <param name="newState">Der gewünschte neue Workstate.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeSetUserWorkState(int ZapId, UserWorkState newState, string causeText)
		  {
		    Message lcl_msg;
		    if (ZapId > 0)
		    {
		      lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminSetUserWorkState);
		      lcl_msg.AddHeader(ZapHeader.ZapUserID, ZapId.ToString());
		    }
		    else
		    {
		      lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetUserWorkState);
		    }
			lcl_msg.AddHeader(ZapHeader.UserWorkState, Dictionaries.UserWorkStateToString(newState));
			if(!string.IsNullOrEmpty(causeText))
			{
				lcl_msg.AddHeader(ZapHeader.CauseText, Parser.SwitchEncode(causeText));
			}

			return lcl_msg.ToBytes(mObjEncoding);
		}

		/// <summary>
		/// Erzeugt einen Bytestream zum Verschicken einer Nachricht.
		/// </summary>
		/// <param name="zapReceiver">Die ZapId des Empfängers. Wird die 0 angegeben, ist msg ein Broadcast.</param>
		/// <param name="contentType">Der MIME-ContentType.</param>
		/// <param name="msg">Die zu schickenden Bytes.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakeSendMessage(int zapReceiver, string contentType, byte[] msg)
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SendMessage);
			// Only a positive receiver adds ZapUserID; with 0 or less the header is left out and
			// the message is a broadcast.
			if (zapReceiver > 0)
			{
				lcl_msg.AddHeader(ZapHeader.ZapUserID, zapReceiver.ToString());
			}
			lcl_msg.AddHeader(ZapHeader.ContentType, contentType);
			// The body goes through SetBody, so ToBytes adds Content-Length; an empty or null msg
			// produces a header-only request.
			lcl_msg.SetBody(msg);

			return lcl_msg.ToBytes(mObjEncoding);
		}

        /// <summary>
        /// Erzeugt einen Bytestream für die Anfrage, die Warteschlangen und Ihre Laenge zu bekommen.
        /// </summary>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeGetQueues()
        {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Queues);

            return lcl_msg.ToBytes(mObjEncoding);
        }

        /// <summary>
        /// Erzeugt einen Bytestream für die Anfrage an ZAP, Details zu den Warteschlangen zu liefern.
        /// </summary>
        /// <param name="queuenames">Die Warteschlangen, über die die Details gemeldet werden.</param>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeGetQueueDetail(List<string> queuenames)
        {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.QueueDetail);
            // One DetailQueuename header per entry; an empty list sends a bare request, and a null
            // list throws before anything is built.
            foreach (string lcl_queuename in queuenames)
            {
                lcl_msg.AddHeader(ZapHeader.DetailQueuename, lcl_queuename);
            }

            return lcl_msg.ToBytes(mObjEncoding);
        }

        /// <summary>
        /// Erzeugt einen Bytestream für die Anfrage an ZAP, Details zu den Verbindungen zu liefern.
        /// </summary>
        /// <param name="zytags">Die Verbindungen, über die die Details gemeldet werden.</param>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeGetChannelDetail(List<string> zytags)
        {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.ChannelDetail);
            foreach (string lcl_zytag in zytags)
            {
                lcl_msg.AddHeader(ZapHeader.DetailZyTag, lcl_zytag);
            }

            return lcl_msg.ToBytes(mObjEncoding);
        }

        /// <summary>
        /// Erzeugt einen Bytestream für die Anfrage an ZAP, Zeitpunkte für einen Verbindungsbesitzerwechsel zu melden.
        /// </summary>
        /// <param name="zytags">Die Verbindungen, über die die Zeitpunkte gemeldet werden.</param>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeSetOwner(List<string> zytags)
        {
          Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetOwner);
          // Uses DetailZyTag headers, one per entry, in list order.
          foreach (string lcl_zytag in zytags)
          {
            lcl_msg.AddHeader(ZapHeader.DetailZyTag, lcl_zytag);
          }

          return lcl_msg.ToBytes(mObjEncoding);
        }


        /// <summary>
        /// Erzeugt einen Bytestream für die Anfrage an ZAP, eine Liste der Verbindungen zu liefern.
        /// </summary>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeGetChannels()
        {
          Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Channels);

            return lcl_msg.ToBytes(mObjEncoding);
        }

	    /// <summary>
	    /// Erzeugt einen Bytestream für die Anfrage an ZAP, eine Liste der türkis markierten Verbindungen zu liefern.
	    /// </summary>
	    /// <returns>Die Bytes der Nachricht.</returns>
	    public byte[] MakeGetTransfers()
	    {
	      Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Transfers);

	      return lcl_msg.ToBytes(mObjEncoding);
	    }

        /// <summary>
        /// Erzeugt einen Bytestream für die Anfrage an ZAP, eine Liste der angemeldeten Benutzer zu liefern.
        /// </summary>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeGetUsers()
        {
          Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Users);

            return lcl_msg.ToBytes(mObjEncoding);
        }

        /// <summary>
        /// Erzeugt einen Bytestream für die Anfrage an ZAP, eine Liste der Parktaste-Verknüpfungen zu liefern.
        /// </summary>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeGetLinks()
        {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Links);

            return lcl_msg.ToBytes(mObjEncoding);
        }

	    /// <summary>
	    /// Erzeugt einen Bytestream für die Anfrage an ZAP, eine Liste der SIP-Trunks zu bekommen.
	    /// </summary>
	    /// <returns>Die Bytes der Nachricht.</returns>
	    public byte[] MakeGetSipTrunks()
	    {
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SipTrunks);

			return lcl_msg.ToBytes(mObjEncoding);
	    }

		/// <summary>
		/// Erzeugt einen Bytestream für das Setzen einer CallerId.
		/// </summary>
		/// <param name="zytag">Der ZyTag.</param>
		/// <param name="callernumber">Die Callernummer.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakeSetCallerNumber(string zytag, string callernumber)
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetCallerNumber);
			lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);
			lcl_msg.AddHeader(ZapHeader.CallerNumber, callernumber);

			return lcl_msg.ToBytes(mObjEncoding);
		}

	    /// <summary>
	    /// Erzeugt einen Bytestream für das Setzen der Systemsprache.
	    /// </summary>
	    /// <param name="zytag">Der ZyTag.</param>
	    /// <param name="language">Die Sprache.</param>
	    /// <returns>Die Bytes der Nachricht</returns>
	    public byte[] MakeSetLanguage(string zytag, string language)
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetLanguage);
			lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);
			lcl_msg.AddHeader(ZapHeader.Language, language);

			return lcl_msg.ToBytes(mObjEncoding);
		}

	    /// <summary>
	    /// Erzeugt einen Bytestream für das Setzen der Halteklänge.
	    /// </summary>
	    /// <param name="zytag">Der ZyTag.</param>
	    /// <param name="music">Der Music-Parameter.</param>
	    /// <returns>Die Bytes der Nachricht</returns>
	    public byte[] MakeSetMusic(string zytag, string music)
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetMusic);
			lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);
			lcl_msg.AddHeader(ZapHeader.Music, music);

			return lcl_msg.ToBytes(mObjEncoding);
		}

		/// <summary>
		/// Erzeugt einen Bytestream für die Anfrage an ZAP, den Anzeigenamen zu ändern.
		/// </summary>
		/// <param name="zytag">Der ZyTag.</param>
		/// <param name="displayname">Der neue Name.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakeSetDisplayname(string zytag, string displayname)
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetDisplayname);
			lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);
			lcl_msg.AddHeader(ZapHeader.Displayname, displayname);

			return lcl_msg.ToBytes(mObjEncoding);
		}

		/// <summary>
		/// Erzeugt einen Bytestream für die Anfrage, an eine Queuehandler einer Queue eine Destination zuzuordnen.
		/// </summary>
		/// <param name="zytag">Der ZyTag des Queuehandler.</param>
		/// <param name="siptrunk">Der SIP-Trunk der Destination.</param>
		/// <param name="extension">Die Extension der Destination.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakeSetReceiver(string zytag, string siptrunk, string extension)
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetReceiver);
			lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);
			lcl_msg.AddHeader(ZapHeader.SipTrunk, siptrunk);
			lcl_msg.AddHeader(ZapHeader.Extension, extension);

			return lcl_msg.ToBytes(mObjEncoding);
		}

		/// <summary>
		/// Erzeugt einen Bytestream für die Anfrage, an eine Verbindung eine Queue anzuhängen.
		/// </summary>
		/// <param name="zytag">Der ZyTag der Verbindung.</param>
		/// <param name="queuename">Der Name der Queue.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakeSetQueuename(string zytag, string queuename)
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetQueuename);
			lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);
			lcl_msg.AddHeader(ZapHeader.Queuename, queuename);

			return lcl_msg.ToBytes(mObjEncoding);
		}

		/// <summary>
		/// Erzeugt einen Bytestream für das Setzen einer Notiz an einer Verbindung.
		/// </summary>
		/// <param name="zytag">Der ZyTag der Verbindung.</param>
		/// <param name="note">Die Notiz.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakeSetNote(string zytag, string note)
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetNote);
			lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);
			// The note travels as a body with ContentType "Note", not as a header, so it may span
			// lines without breaking the header block.
			lcl_msg.SetNote(note, mObjEncoding);

			return lcl_msg.ToBytes(mObjEncoding);
		}

		/// <summary>
		/// Erzeugt einen Bytestream für die Anfrage zur Kommentaränderung.
		/// </summary>
		/// <param name="zytag">Der ZyTag der Verbindung.</param>
        ///<param name="zapId">Die ZapId des Benutzers für die Kommentaränderung.</param>
		/// <param name="comment">Der Kommentar.</param>
        ///<param name="append">Flag, ob der Kommentar and vorhandene Kommentare angehängt werden soll.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakeSetComment(string zytag, int zapId, string comment, bool append)
		{
		  Message lcl_msg;
		  if (zapId > 0)
		  {
            lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminSetComment);
		    lcl_msg.AddHeader(ZapHeader.ZapUserID, zapId.ToString());
		  }
		  else
		  {
		    lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetComment);
		  }
			lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);
			// The comment is always passed through SwitchEncode, unlike CauseText it is not
			// skipped when empty.
			lcl_msg.AddHeader(ZapHeader.Comment, Parser.SwitchEncode(comment));
            lcl_msg.AddHeader(ZapHeader.Append, append ? "true" : "false");

			return lcl_msg.ToBytes(mObjEncoding);
		}
        /// <summary>
        /// Erzeugt einen Bytestream zum Setzen der Chat-Extension eines Benutzers.
        /// </summary>
        /// <param name="zapId">Die ZapId des Benutzers.</param>
        /// <param name="queuehandler">Der Queuehandler-Typ.</param>
        /// <param name="extension">Die Extension.</param>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeSetChatExtension(int zapId, QueueHandler queuehandler, string extension)
        {
            Message lcl_msg;
            if (zapId > 0)
            {
                lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminSetChatExtension);
                lcl_msg.AddHeader(ZapHeader.ZapUserID, zapId.ToString());
            }
            else
            {
                lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetChatExtension);
            }
            lcl_msg.AddHeader(ZapHeader.QueueHandler, Dictionaries.QueuehandlerTypeToString(queuehandler));
            lcl_msg.AddHeader(ZapHeader.Extension, extension);

            return lcl_msg.ToBytes(mObjEncoding);
        }

	    /// <summary>
	    /// Erzeugt einen Bytestream zum Transfer einer Verbindung.
	    /// </summary>
	    /// <param name="zytag">Der ZyTag der zu transferierenden Verbindung.</param>
	    /// <param name="siptrunk">Das Ziel des Transfer.</param>
	    /// <param name="extension">Die Extension des Transferziels.</param>
	    /// <returns>Die Bytes der Nachricht.</returns>
	    public byte[] MakeTransfer(int ZapId, string zytag, string siptrunk, string extension, string targetUri, bool isLyncVm, string targetDN)
	    {
            Message lcl_msg;
            if (ZapId > 0)
            {
                lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminTransfer);
                lcl_msg.AddHeader(ZapHeader.ZapUserID, ZapId.ToString());
            }
            else
            {
                lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Transfer);
            }
            lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);
            lcl_msg.AddHeader(ZapHeader.SipTrunk, siptrunk);
            lcl_msg.AddHeader(ZapHeader.Extension, extension);
            // An empty or null targetUri marks a plain transfer; any non-empty targetUri switches
            // the TransferType to a functional transfer.
            lcl_msg.AddHeader(ZapHeader.TransferType, Dictionaries.TransferTypeToString(string.IsNullOrEmpty(targetUri) ? TransferType.Transfer : TransferType.FunctionalTransfer));
            lcl_msg.AddHeader(ZapHeader.TargetUri, targetUri);
            if (isLyncVm)
            {
                lcl_msg.AddHeader(ZapHeader.IsLyncVM, "true");
            }
            // This compares only against the empty string, so a null targetDN still adds the
            // header, with an empty value.
            if (targetDN != "")
            {
                lcl_msg.AddHeader(ZapHeader.TargetDN, targetDN);
            }

            return lcl_msg.ToBytes(mObjEncoding);
        }

	    /// <summary>
	    /// Erzeugt einen Bytestream zum Transfer einer Verbindung.
	    /// </summary>
        /// <param name="zytag">Der ZyTag der zu transferierenden Verbindung.</param>
        /// <param name="destinations">Die Ziele des Transfer in eine Hunt-Group.</param>
        /// <returns>Die Bytes der Nachricht.</returns>
	    public byte[] MakeTransfer(int ZapId, string zytag, DestinationList destinations, string targetUri, string targetDN)
        {
          Message lcl_msg;
          if (ZapId > 0)
          {
            lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminTransfer);
            lcl_msg.AddHeader(ZapHeader.ZapUserID, ZapId.ToString());
          }
          else
          {
            lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Transfer);
          }
          lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);
          // A hunt-group transfer sends the literal trunk "hunt" with the list name as Extension;
          // each destination then follows as its own Destination header, in list order.
          lcl_msg.AddHeader(ZapHeader.SipTrunk, "hunt");
          lcl_msg.AddHeader(ZapHeader.Extension, destinations.Name);
          lcl_msg.AddHeader(ZapHeader.TransferType, Dictionaries.TransferTypeToString(string.IsNullOrEmpty(targetUri) ? TransferType.Transfer : TransferType.FunctionalTransfer));
          lcl_msg.AddHeader(ZapHeader.TargetUri, targetUri);
          if (targetDN != "")
          {
              lcl_msg.AddHeader(ZapHeader.TargetDN, targetDN);
          }
          foreach (Destination lcl_destination in destinations.Destinations)
          {
            // Each destination is rendered as "st=<trunk>, ext=<extension>". Example: trunk "a"
            // and extension "12" give "st=a, ext=12".
            lcl_msg.AddHeader(ZapHeader.Destination, string.Format("st={0}, ext={1}", lcl_destination.SipTrunk, lcl_destination.Extension));
          }
          lcl_msg.AddHeader(ZapHeader.Parallel, destinations.Parallel ? "true" : "false");

          return lcl_msg.ToBytes(mObjEncoding);
        }

	    /// <summary>
		/// Erzeugt einen Bytestream für den Befehl, einen Anruf zu beenden.
		/// </summary>
		/// <param name="zytag">Der ZyTag des zu trennenden Anrufs.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakeHangup(string zytag)
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Hangup);
			lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);

			return lcl_msg.ToBytes(mObjEncoding);
		}

	    /// <summary>
	    /// Erzeugt einen Bytestream für den Befehl, mehrere Anrufe zu beenden.
	    /// </summary>
	    /// <param name="zytags">Die ZyTags der zu trennenden Anrufe.</param>
	    /// <returns>Die Bytes der Nachricht.</returns>
	    public byte[] MakeHangup(List<string> zytags)
		  {
		    Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Hangup);
		    // The multi-call hangup uses DetailZyTag headers, while the single-call overload uses
		    // ZyTag; both share the Hangup first line.
		    foreach (string lcl_zytag in zytags)
		    {
                lcl_msg.AddHeader(ZapHeader.DetailZyTag, lcl_zytag);
		    }

		    return lcl_msg.ToBytes(mObjEncoding);
		  }

		/// <summary>
		/// Erzeugt einen Bytestream für den Befehl, einen Anruf in eine Warteschlange einzureihen.
		/// </summary>
	    /// <param name="zytag">Der ZyTag des einzureihendem Anrufs.</param>
		/// <param name="queuename">Der Name der Warteschlange.</param>
		/// <param name="front">True, um den Anruf vorne in der Warteschlange einzureihen.</param>
	    /// <param name="owner">Der Owner, der nach dem Einreihen gesetzt sein soll. </param>
	    /// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakeEnqueue(int ZapId, string zytag, string queuename, bool front, int owner)
		{
            Message lcl_msg;
            if (ZapId > 0)
            {
                lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminEnqueue);
                lcl_msg.AddHeader(ZapHeader.ZapUserID, ZapId.ToString());
            }
            else
            {
                lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Enqueue);
            }
			lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);
			lcl_msg.AddHeader(ZapHeader.Queuename, queuename);
			// Front appears only when true; absence means the call is not placed at the front of
			// the queue.
			if (front)
			{
				lcl_msg.AddHeader(ZapHeader.Front, "true");
			}
            // The owner is always sent, including 0 or a negative value.
            lcl_msg.AddHeader(ZapHeader.OwnerZapID, owner.ToString());

			return lcl_msg.ToBytes(mObjEncoding);
		}

		/// <summary>
        /// Erzeugt einen Bytestream für den Befehl, eine Queue speziell anzuhören.
		/// </summary>
		/// <param name="subscriptions">Eine Liste von QueueSubscriptions.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeSubscribe(int ZapId, List<QueueSubscription> subscriptions)
        {
            Message lcl_msg;
            if (ZapId > 0)
            {
                lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminSubscribe);
                lcl_msg.AddHeader(ZapHeader.ZapUserID, ZapId.ToString());
            }
            else
            {
                lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Subscribe);
            }
            foreach (QueueSubscription lcl_queuesubscription in subscriptions)
            {
                // Each subscription contributes one header in its own socket string form, in list
                // order.
                lcl_msg.AddHeader(ZapHeader.QueueSubscription, lcl_queuesubscription.ToSocketString());
            }

			return lcl_msg.ToBytes(mObjEncoding);
		}

		/// <summary>
		/// Erzeugt einen Bytestream für den Befehl, ein Queue nicht mehr speziell anzuhören.
		/// </summary>
		/// <param name="queues">Eine Liste mit Warteschlangen.</param>
		/// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeUnsubscribe(int ZapId, List<string> queues)
		  {
		    Message lcl_msg;
		    if (ZapId > 0)
		    {
		      lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminUnsubscribe);
		      lcl_msg.AddHeader(ZapHeader.ZapUserID, ZapId.ToString());
		    }
		    else
		    {
		      lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Unsubscribe);
		    }
            foreach (string lcl_queuename in queues)
            {
                lcl_msg.AddHeader(ZapHeader.DetailQueuename, lcl_queuename);
            }

			return lcl_msg.ToBytes(mObjEncoding);
		}

	    /// <summary>
	    /// Erzeugt einen Bytestream für die Anfrage an ZAP, eine Liste der Until-Times der QueueSubscriptions für eine Queue zu liefern.
	    /// </summary>
	    /// <param name="queuename">Die Queue, über die die Details gemeldet werden.</param>
	    /// <returns>Die Bytes der Nachricht.</returns>
	    public byte[] MakeQueueSubscriptions(string queuename)
	    {
	        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.QueueSubscriptions);
            lcl_msg.AddHeader(ZapHeader.Queuename, queuename);

            return lcl_msg.ToBytes(mObjEncoding);
	    }

        /// <summary>
        /// Erzeugt einen Bytestream für die Anfrage an ZAP, alle QueueSubscriptions eines Users zu löschen.
        /// </summary>
        /// <param name="zapUserID">Der User, dessen QueueSubscriptions gelöscht werden sollen.</param>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeUserSubscriptions(int zapUserID)
        {
          Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.UserSubscriptions);
          lcl_msg.AddHeader(ZapHeader.ZapUserID, zapUserID.ToString());
          
          return lcl_msg.ToBytes(mObjEncoding);
        }

		/// <summary>
		/// Erzeugt einen Bytestream als Antwort auf einen Ping.
		/// </summary>
		/// <returns>Die Bytes der Nachricht.</returns>
		public byte[] MakePong()
		{
			Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Pong);

			return lcl_msg.ToBytes(mObjEncoding);
		}

	    /// <summary>
		/// Erzeugt einen Bytestream für einen Anruf.
		/// </summary>
        /// <param name="fromTrunk">Der SipTrunk des Anrufers.</param>
        /// <param name="fromExten">Der Extension des Anrufers.</param>
        /// <param name="fromNumber">Die Nummer des Anrufers.</param>
        /// <param name="fromDisplay">Der Name des Anrufers.</param>
		/// <param name="toTrunk">Der SipTrunk des Angerufenen.</param>
		/// <param name="toExten">Der Extension des Angerufenen.</param>
        /// <param name="destinations">Die Destinations des Angerufenen.</param>
        /// <param name="toNumber">Die Nummer des Angerufenen.</param>
        /// <param name="toDisplay">Der Name des Angerufenen.</param>
        /// <returns>Die Bytes der Nachricht.</returns>
	    public byte[] MakeDial(int ZapId, string fromTrunk, string fromExten, string fromNumber, string fromDisplay, string toTrunk, string toExten, DestinationList destinations, string toNumber, string toDisplay, string CallbackZyTag, string CallbackQueue, string Language, string Music, bool IsLyncVm, string VoiceType, bool SetActiveOnHold)
		{
            Message lcl_msg;
            if (ZapId > 0)
            {
                lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminDial);
                lcl_msg.AddHeader(ZapHeader.ZapUserID, ZapId.ToString());
            }
            else
            {
                lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Dial);
            }

			lcl_msg.AddHeader(ZapHeader.FromTrunk, fromTrunk);
			lcl_msg.AddHeader(ZapHeader.FromExten, fromExten);
			lcl_msg.AddHeader(ZapHeader.FromNumber, fromNumber);
			lcl_msg.AddHeader(ZapHeader.FromDisplay, fromDisplay);
            // A non-empty destination list routes the call to the hunt group. Extension is then
            // added a second time below with toExten, so hunt dials carry two Extension headers,
            // the list name first.
            if (destinations.Destinations.Count > 0)
            {
                lcl_msg.AddHeader(ZapHeader.SipTrunk, "hunt");
                lcl_msg.AddHeader(ZapHeader.Extension, destinations.Name);
                foreach (Destination lcl_destination in destinations.Destinations)
                {
                    lcl_msg.AddHeader(ZapHeader.Destination, string.Format("st={0}, ext={1}", lcl_destination.SipTrunk, lcl_destination.Extension));
                }
                lcl_msg.AddHeader(ZapHeader.Parallel, destinations.Parallel ? "true" : "false");

            }
            else
            {
                lcl_msg.AddHeader(ZapHeader.SipTrunk, toTrunk);
            }
            // Added on both branches; in the single-target case this is the only Extension header.
            lcl_msg.AddHeader(ZapHeader.Extension, toExten);
			lcl_msg.AddHeader(ZapHeader.CallerNumber, toNumber);
			lcl_msg.AddHeader(ZapHeader.Displayname, toDisplay);
            // Callback headers are sent only as a pair, when both the tag and the queue are
            // present; either one missing drops both.
            if (!string.IsNullOrEmpty(CallbackZyTag) && !string.IsNullOrEmpty(CallbackQueue))
            {
		        lcl_msg.AddHeader(ZapHeader.CallbackZyTag, CallbackZyTag);
                lcl_msg.AddHeader(ZapHeader.Queuename, CallbackQueue);
            }
            if (!string.IsNullOrEmpty(Language))
            {
                lcl_msg.AddHeader(ZapHeader.Language, Language);
            }
            if (!string.IsNullOrEmpty(Music))
            {
                lcl_msg.AddHeader(ZapHeader.Music, Music);
            }
            if (IsLyncVm)
            {
                lcl_msg.AddHeader(ZapHeader.IsLyncVM, "true");
            }
            // VoiceType is passed through as the caller's string, not mapped through Dictionaries
            // as it is at login.
            lcl_msg.AddHeader(ZapHeader.VoiceType, VoiceType);
            lcl_msg.AddHeader(ZapHeader.ActiveOnHold, SetActiveOnHold ? "true" : "false");

			return lcl_msg.ToBytes(mObjEncoding);
		}

	    /// <summary>
	    /// Erzeugt einen Bytestream für die Annahme eines Rückrufes.
	    /// </summary>
	    public byte[] MakeCallbackAccept(string CallbackZyTag)
	    {
	        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.CallbackAccept);
	        lcl_msg.AddHeader(ZapHeader.CallbackZyTag, CallbackZyTag);

	        return lcl_msg.ToBytes(mObjEncoding);
	    }

	  /// <summary>
	  /// Erzeugt einen Bytestream für den Ruf einer Rückrufendstellen zum Zweck der Ansage.
	  /// </summary>
	  /// <param name="fromTrunk">Der SipTrunk des Anrufers.</param>
	  /// <param name="fromExten">Der Extension des Anrufers.</param>
	  /// <param name="fromNumber">Die Nummer des Anrufers.</param>
	  /// <param name="fromDisplay">Der Name des Anrufers.</param>
	  /// <returns>Die Bytes der Nachricht.</returns>
	  public byte[] MakeCallbackListen(string fromTrunk, string fromExten, string fromNumber, string fromDisplay, string CallbackZyTag)
	  {
        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.CallbackListen);

        lcl_msg.AddHeader(ZapHeader.FromTrunk, fromTrunk);
        lcl_msg.AddHeader(ZapHeader.FromExten, fromExten);
        lcl_msg.AddHeader(ZapHeader.FromNumber, fromNumber);
        lcl_msg.AddHeader(ZapHeader.FromDisplay, fromDisplay);
        lcl_msg.AddHeader(ZapHeader.CallbackZyTag, CallbackZyTag);

        return lcl_msg.ToBytes(mObjEncoding);
	  }

	    /// <summary>
	    /// Erzeugt einen Bytestream für den Rückruf-Planen.
	    /// </summary>
	    public byte[] MakeCallbackAdd(string zyTag, string queuename, int secondsFromNow, ChannelTransferResult transferResult, string ownerUsername)
	    {
	        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.CallbackAdd);
	        lcl_msg.AddHeader(ZapHeader.ZyTag, zyTag);
	        lcl_msg.AddHeader(ZapHeader.Queuename, queuename);
	        // Seconds are relative to the moment the server handles the request, written as a
	        // plain decimal integer.
	        lcl_msg.AddHeader(ZapHeader.CallbackSeconds, secondsFromNow.ToString());
            lcl_msg.AddHeader(ZapHeader.TransferResult, Dictionaries.ChannelTransferResultToString(transferResult));
            lcl_msg.AddHeader(ZapHeader.Username, ownerUsername);

	        return lcl_msg.ToBytes(mObjEncoding);
	    }

	    /// <summary>
	    /// Erzeugt einen Bytestream für die Annahme einer E-Mail.
	    /// </summary>
	    public byte[] MakeMailAccept(string MailZyTag)
	    {
	        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.MailAccept);
	        lcl_msg.AddHeader(ZapHeader.ZyTag, MailZyTag);

	        return lcl_msg.ToBytes(mObjEncoding);
	    }

	    /// <summary>
	    /// Erzeugt einen Bytestream für das Hinzufügen einer E-Mail.
	    /// </summary>
	    public byte[] MakeMailAdd(string zyTag, int secondsFromNow, ChannelTransferResult transferResult, string ownerUsername)
	    {
	        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.MailAdd);
	        lcl_msg.AddHeader(ZapHeader.ZyTag, zyTag);
	        lcl_msg.AddHeader(ZapHeader.CallbackSeconds, secondsFromNow.ToString());
            lcl_msg.AddHeader(ZapHeader.TransferResult, Dictionaries.ChannelTransferResultToString(transferResult));
            lcl_msg.AddHeader(ZapHeader.Username, ownerUsername);
	            
	        return lcl_msg.ToBytes(mObjEncoding);
	    }

	    /// <summary>
	    /// Erzeugt einen Bytestream für das Verschieben einer E-Mail in eine andere Warteschlange.
	    /// </summary>
	    /// <param name="zyTag">Der ZyTag.</param>
	    public byte[] MakeMailMove(string zyTag, string srcQueue, string dstQueue)
	    {
	        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.MailMove);
            lcl_msg.AddHeader(ZapHeader.ZyTag, zyTag);
            lcl_msg.AddHeader(ZapHeader.SourceQueue, srcQueue);
            lcl_msg.AddHeader(ZapHeader.DestinationQueue, dstQueue);
	            
	        return lcl_msg.ToBytes(mObjEncoding);
        }
        
        /// <summary>
	    /// Erzeugt einen Bytestream für das Markieren als Spam.
	    /// </summary>
	    /// <param name="zyTag">Der ZyTag.</param>
        public byte[] MakeMarkAsSpam(string zyTag, string queuename)
        {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.MarkAsSpam);
            lcl_msg.AddHeader(ZapHeader.ZyTag, zyTag);
            lcl_msg.AddHeader(ZapHeader.Queuename, queuename);

            return lcl_msg.ToBytes(mObjEncoding);
        }

        /// <summary>
        /// Erzeugt einen Bytestream für das Schließen eines Vorgangs.
        /// </summary>
        public byte[] MakeSetChannelResolved(string zyTag, ChannelTransferResult transferResult)
        {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetChannelResolved);
            lcl_msg.AddHeader(ZapHeader.ZyTag, zyTag);
            lcl_msg.AddHeader(ZapHeader.TransferResult, Dictionaries.ChannelTransferResultToString(transferResult));

            return lcl_msg.ToBytes(mObjEncoding);
        }
       
	    /// <summary>
	    /// Erzeugt einen Bytestream für den Befehl zum Ändern des Vorgangsbesitzers.
	    /// </summary>
	    public byte[] MakeChangeOwner(string zyTag, int ownerZapId)
	    {
	        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.ChangeOwner);
            lcl_msg.AddHeader(ZapHeader.ZyTag, zyTag);
            lcl_msg.AddHeader(ZapHeader.OwnerZapID, ownerZapId.ToString());

            return lcl_msg.ToBytes(mObjEncoding);
        }

	    public byte[] MakeSetListenGreeting(bool listenGreeting)
	    {
	        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetListenGreeting);
	        lcl_msg.AddHeader(ZapHeader.ListenGreeting, listenGreeting ? "true" : "false");

            return lcl_msg.ToBytes(mObjEncoding);
        }

	    /// <summary>
	    /// Erzeugt einen Bytestream für den Befehl, Klientendaten neu zu laden.
	    /// </summary>
	    public byte[] MakeReload()
		  {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Reload);

            return lcl_msg.ToBytes(mObjEncoding);
		  }

	    /// <summary>
	    /// Erzeugt einen Bytestream für den Befehl, einen Neustart auszulösen.
	    /// </summary>
	    public byte[] MakeRestart()
	    {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Restart);

            return lcl_msg.ToBytes(mObjEncoding);
        }

	    /// <summary>
	    /// Erzeugt einen Bytestream für den Befehl, eine Verbindung abzulehnen.
	    /// </summary>
	    /// <param name="zytag">Die zuabzulehnende Verbindung.</param>
	    public byte[] MakeRefuseChannel(string zytag)
	    {
	        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.RefuseChannel);
            lcl_msg.AddHeader(ZapHeader.ZyTag, zytag);

            return lcl_msg.ToBytes(mObjEncoding);
        }

	    /// <summary>
	    /// Erzeugt einen Bytestream für den Befehl, eingereihte Verbindungen einer Coorporate-Queue abzulehnen.
	    /// </summary>
	    /// <param name="queuename">Die Queue.</param>
	    public byte[] MakeRefuseQueue(string queuename)
	    {
	        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.RefuseQueue);
	        lcl_msg.AddHeader(ZapHeader.Queuename, queuename);

	        return lcl_msg.ToBytes(mObjEncoding);
	    }

        /// <summary>
        /// Erzeugt einen Bytestream für den Befehl, alle eingehenden Anrufe abzulehnen.
        /// </summary>
        public byte[] MakeRefuseAll()
        {
            Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.RefuseAll);

            return lcl_msg.ToBytes(mObjEncoding);
        }
        
        /// <summary>
        /// Erzeugt einen Bytestream zum Setzen des Zieles für Anrufe an den Benutzer.
        /// </summary>
        /// <param name="zapId">Der ZapId des Users.</param>
        /// <param name="siptrunk">Der SIP-Trunk.</param>
        /// <param name="extension">Die Extension.</param>
        /// <returns>Die Bytes der Nachricht.</returns>
        public byte[] MakeSetUserDestination(int zapId, string siptrunk, string extension)
        {
          Message lcl_msg;
          if (zapId > 0)
          {
            lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminSetUserDestination);
            lcl_msg.AddHeader(ZapHeader.ZapUserID, zapId.ToString());
          }
          else
          {
            lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetUserDestination);
          }
          lcl_msg.AddHeader(ZapHeader.SipTrunk, siptrunk);
	        lcl_msg.AddHeader(ZapHeader.Extension, extension);

          return lcl_msg.ToBytes(mObjEncoding);
	    }

/// <summary>
/// Erzeugt einen Bytestream für den Befehl, zwei Anrufe unseres Servers zu überbrücken.
/// </summary>
public byte[] MakeBridge(int ZapId, string zyTag1, string zyTag2, int newOwnerID)
{
    Message lcl_msg;
    if (ZapId > 0)
    {
        lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.AdminBridge);
        lcl_msg.AddHeader(ZapHeader.ZapUserID, ZapId.ToString());
    }
    else
    {
        lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.Bridge);
    }
    lcl_msg.AddHeader(ZapHeader.ZyTag1, zyTag1);
    lcl_msg.AddHeader(ZapHeader.ZyTag2, zyTag2);
    lcl_msg.AddHeader(ZapHeader.OwnerZapID, newOwnerID.ToString());

    return lcl_msg.ToBytes(mObjEncoding);
}

/// <summary>
/// Erzeugt einen Bytestream für den Befehl, einen eingehenden Anruf, der an die LyncAutoAttendantApplication geleitet wird, anzunehmen.
/// </summary>
public byte[] MakeCallAccept(string zyTag)
{
    Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.CallAccept);
    lcl_msg.AddHeader(ZapHeader.ZyTag, zyTag);

    return lcl_msg.ToBytes(mObjEncoding);
}

public byte[] MakeSendDtmf(string zyTag, string dtmfTones)
{
    Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SendDtmf);
    lcl_msg.AddHeader(ZapHeader.ZyTag, zyTag);
    lcl_msg.AddHeader(ZapHeader.DtmfTones, dtmfTones);
    return lcl_msg.ToBytes(mObjEncoding);  
}

/// <summary>
/// Erzeugt einen Bytestream zum Zuweisen von Reason-Codes an einen Anruf.
/// </summary>
/// <param name="zyTag">Der Zytag des Anrufes.</param>
/// <param name="reasonCodes">Die Reason-Codes.</param>
/// <returns>Die Bytes der Nachricht.</returns>
public byte[] MakeSetReasonCodes(string zyTag, List<string> reasonCodes)
{
    Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetReasonCodes);
    lcl_msg.AddHeader(ZapHeader.ZyTag, zyTag);
    // One ReasonCode header per code, in list order; an empty list sends only the ZyTag.
    foreach (string lcl_code in reasonCodes)
    {
      lcl_msg.AddHeader(ZapHeader.ReasonCode, lcl_code);
    }

    return lcl_msg.ToBytes(mObjEncoding);
}

	    /// <summary>
	    /// Erzeugt einen Bytestream zum Koppeln eines Callagents auf einen SpyTag.
	    /// </summary>
	    /// <param name="spyTag">Der SpyTag.</param>
	    /// <param name="spyMode">Der SpyMode.</param>
	    public byte[] LinkSpy(string spyTag, SpyMode spyMode, string fromNumber, string fromDisplay)
	    {
	        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.LinkSpy);
            lcl_msg.AddHeader(ZapHeader.SpyTag, spyTag);
            lcl_msg.AddHeader(ZapHeader.SpyMode, Dictionaries.SpyModeToString(spyMode));
            lcl_msg.AddHeader(ZapHeader.FromNumber, fromNumber);
	        lcl_msg.AddHeader(ZapHeader.FromDisplay, fromDisplay);

	        return lcl_msg.ToBytes(mObjEncoding);
	    }

	    /// <summary>
	    /// Erzeugt einen Bytestream zum Umschalten des Spymodus.
	    /// </summary>
	    /// <param name="zyTag">Der ZyTag.</param>
	    /// <param name="spyMode">Der SpyMode.</param>
	    public byte[] SetSpyMode(string zyTag, SpyMode spyMode)
	    {
	        Message lcl_msg = new Message(ZapMessageType.Request, ZapFirstline.SetSpyMode);
            lcl_msg.AddHeader(ZapHeader.ZyTag, zyTag);
            lcl_msg.AddHeader(ZapHeader.SpyMode, Dictionaries.SpyModeToString(spyMode));

	        return lcl_msg.ToBytes(mObjEncoding);
	    }

	    /// <summary>
		/// Verwaltungsklasse für das Erzeugen der Bytestreams.
		/// </summary>
		private class Message
		{
			private ZapMessageType mType;
			private StringBuilder mObjSb;
			private byte[] mArrBody;

		    /// <summary>
		    /// Erstellt ein Message-Objekt.
		    /// </summary>
		    public Message(ZapMessageType type, ZapFirstline firstline)
			{
				mType = type;
				// The first line is "<type>: <firstline>" built from the enum names, so renaming
				// an enum member of ZapMessageType or ZapFirstline changes the bytes sent to the
				// server.
				mObjSb = new StringBuilder(string.Format("{0}: {1}\r\n", type, firstline));
			}

			/// <summary>
			/// Fügt einen Header hinzu.
			/// </summary>
			/// <param name="header">Der Name des Headers.</param>
			/// <param name="value">Der zuzuweisende Wert.</param>
			public void AddHeader(ZapHeader header, string value)
			{
				// Header names come from the ZapHeader enum names, and the value is written
				// unescaped; a null value produces "Name: " with nothing after it, and a value
				// containing CRLF would break the line structure of the message.
				mObjSb.Append(string.Format("{0}: {1}\r\n", header, value));
			}

			/// <summary>
			/// Fügt dem Nachrichtenkörper Inhalt hinzu.
			/// </summary>
			/// <param name="body">Die hinzuzufügenden Bytes.</param>
			public void SetBody(byte[] body)
			{
				// The array is kept by reference, not copied, so changes to it before ToBytes is
				// called show up in the sent bytes.
				mArrBody = body;
			}

			/// <summary>
			/// Erzeugt die Bytes der Nachricht.
			/// </summary>
			/// <param name="encoding">Die Codierung.</param>
			/// <returns>Die Bytes der Nachricht.</returns>
			public byte[] ToBytes(Encoding encoding)
			{
				// A null or empty body gives a header-only message: the header block plus one
				// extra CRLF as the blank terminator line, and no Content-Length header at all.
				if(mArrBody == null || mArrBody.Length <= 0)
				{
					return encoding.GetBytes(mObjSb.ToString() + "\r\n");
				}
				StringBuilder lcl_head = new StringBuilder(mObjSb.ToString());
				// Content-Length is the body's byte count, not a character count, and it is
				// appended last, followed by the blank line that ends the header block. Example: a
				// 12-byte body yields "ContentLength: 12" and then the 12 raw bytes directly after
				// the empty line.
				lcl_head.Append(string.Format("{0}: {1}\r\n\r\n", ZapHeader.ContentLength, mArrBody.Length));
				// Only the header block goes through the encoding; the body bytes are copied
				// verbatim, so a caller must encode text bodies itself before calling SetBody.
				byte[] lcl_head_bytes = encoding.GetBytes(lcl_head.ToString());

				// The result is the encoded header length plus the body length. Example: 40 header
				// bytes and a 12-byte body give a 52-byte array with the body starting at offset
				// 40.
				byte[] lcl_ret = new byte[lcl_head_bytes.Length + mArrBody.Length];
				System.Buffer.BlockCopy(lcl_head_bytes, 0, lcl_ret, 0, lcl_head_bytes.Length);
				System.Buffer.BlockCopy(mArrBody, 0, lcl_ret, lcl_head_bytes.Length, mArrBody.Length);

				return lcl_ret;
			}

		    /// <summary>
		    /// Fügt dem Nachrichtenkörper Inhalt hinzu.
		    /// </summary>
		    /// <param name="note">Die hinzuzufügende Notiz.</param>
		    /// <param name="encoding">Die Codierung.</param>
		    public void SetNote(string note, Encoding encoding)
			{
				AddHeader(ZapHeader.ContentType, "Note");
				// Replaces any earlier body; because ToBytes adds Content-Length from this array,
				// an empty note ends up sent as a header-only message that still carries the
				// ContentType header.
				mArrBody = encoding.GetBytes(note);
			}
		}
	}
}
