using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Zap
{
	/// <summary>
	/// Receive side of the connection: collects what the listen thread reads, cuts it into
	/// messages framed as Creator writes them ("&lt;Type&gt;: &lt;Firstline&gt;" and
	/// "&lt;Header&gt;: &lt;value&gt;" lines, a blank line, then ContentLength bytes of body) and
	/// raises the matching ZapClient event. A user travels as its header fields, starting with
	/// ZapUserID; a message with several users repeats the group. A Response carries State
	/// (Success or Error) and, on error, Reason. Messages with no handler here are reported
	/// through RaiseDebug.
	/// </summary>
	internal class Parser
	{
		/// <summary>
		/// mArrPending holds received bytes not yet part of a whole message; the first mIntPending
		/// of them are valid.
		/// </summary>
		private ZapClient mObjCtrl;
		private Encoding mObjEncoding;
		private byte[] mArrPending;
		private int mIntPending;

		public Parser(ZapClient ctrl, Encoding encoding, int bufSize)
		{
			mObjCtrl = ctrl;
			mObjEncoding = encoding;
			// At least 1024 bytes, whatever bufSize says; Parse grows it when needed.
			mArrPending = new byte[Math.Max(bufSize, 1024)];
		}

		/// <summary>
		/// Takes count bytes from buffer (which the caller reuses) and raises an event for every
		/// message completed by them; an incomplete message waits for the next call.
		/// </summary>
		public void Parse(byte[] buffer, int count)
		{
			if (mIntPending + count > mArrPending.Length)
			{
				// Doubling keeps copies few; e.g. 1024 with 900 pending and 400 arriving grows to
				// 2048. When doubling is too small the exact need is taken: 1024 with 1000 pending
				// and 3000 arriving gives 4000.
				Array.Resize(ref mArrPending, Math.Max(mArrPending.Length * 2, mIntPending + count));
			}
			// Copied, since the caller reuses buffer for its next read.
			Buffer.BlockCopy(buffer, 0, mArrPending, mIntPending, count);
			mIntPending += count;

			while (true)
			{
				// Without a blank line the header is still incomplete; the bytes wait for the next
				// call.
				int end = HeaderEnd();
				if (end < 0)
					return;
				string[] lines = mObjEncoding.GetString(mArrPending, 0, end).Split(new[] { "\r\n" }, StringSplitOptions.None);
				var headers = new List<KeyValuePair<ZapHeader, string>>();
				for (int i = 1; i < lines.Length; i++)
				{
					int colon = lines[i].IndexOf(':');
					// Lines without a colon, or starting with one, are skipped. The value runs
					// from the first colon, so it may hold colons itself.
					if (colon > 0)
						headers.Add(new KeyValuePair<ZapHeader, string>(Dictionaries.ZapHeaderStringToEnum(lines[i].Substring(0, colon).Trim()), lines[i].Substring(colon + 1).Trim()));
				}
				// A missing or unreadable ContentLength means no body.
				int length = Int(headers, ZapHeader.ContentLength, 0);
				// Header, the 4-byte blank line and the body must all be here; e.g. end 40 and
				// length 10 need 54 bytes. Otherwise the header is parsed again next time.
				if (mIntPending < end + 4 + length)
					return;
				byte[] body = new byte[length];
				Buffer.BlockCopy(mArrPending, end + 4, body, 0, length);
				// The message is cut off and the rest moved to the front, so the next loop starts
				// at the next message.
				mIntPending -= end + 4 + length;
				Buffer.BlockCopy(mArrPending, end + 4 + length, mArrPending, 0, mIntPending);

				int firstColon = lines[0].IndexOf(':');
				// The bytes of a bad message are already dropped, so parsing goes on with the next
				// one.
				if (firstColon <= 0)
				{
					mObjCtrl.RaiseInternalError("ZAP: Parser: bad first line \"" + lines[0] + "\"");
					continue;
				}
				// An exception while mapping or dispatching is reported and the loop goes on, so
				// one message cannot stop the stream.
				try
				{
					Dispatch(Dictionaries.ZapMessageStringToEnum(lines[0].Substring(0, firstColon).Trim()),
						Dictionaries.ZapFirstlineStringToEnum(lines[0].Substring(firstColon + 1).Trim()), lines[0], headers, body);
				}
				catch (Exception e)
				{
					mObjCtrl.RaiseInternalError("ZAP: Parser: " + lines[0] + " => " + e);
				}
			}
		}

		private int HeaderEnd()
		{
			// Scans from the start on every call and returns the index of the CR that opens CRLF
			// CRLF, so the header text ends just before it.
			for (int i = 0; i + 3 < mIntPending; i++)
			{
				if (mArrPending[i] == '\r' && mArrPending[i + 1] == '\n' && mArrPending[i + 2] == '\r' && mArrPending[i + 3] == '\n')
					return i;
			}
			return -1;
		}

		private void Dispatch(ZapMessageType type, ZapFirstline firstline, string line, List<KeyValuePair<ZapHeader, string>> h, byte[] body)
		{
			// Only a Response can be an error.
			bool error = type == ZapMessageType.Response && Dictionaries.ZapStateStringToEnum(Get(h, ZapHeader.State)) == ZapState.Error;
			string reason = Get(h, ZapHeader.Reason);
			string zyTag = Get(h, ZapHeader.ZyTag);
			switch (firstline)
			{
				case ZapFirstline.GetNonce:
					if (error) mObjCtrl.RaiseConnectFailed(reason);
					else mObjCtrl.RaiseConnected(Get(h, ZapHeader.Nonce), Get(h, ZapHeader.ServerVersion));
					break;
				case ZapFirstline.Login:
					if (error) mObjCtrl.RaiseLoginFailed(reason);
					else
					{
						List<ZapUser> users = Users(h);
						// The first user goes on alone and the rest as a list; Users always
						// returns at least one, so the range is never negative.
						mObjCtrl.RaiseLoggedIn(users[0], users.GetRange(1, users.Count - 1));
					}
					break;
				case ZapFirstline.Ping: mObjCtrl.RaisePing(); break;
				case ZapFirstline.ZapclientOutdated: mObjCtrl.RaiseZapclientOutdated(Get(h, ZapHeader.RequiredVersion)); break;
				case ZapFirstline.ErrorEvent: mObjCtrl.RaiseErrorEvent(reason); break;
				case ZapFirstline.UserLoggedIn: mObjCtrl.RaiseUserLoggedIn(Users(h)[0]); break;
				case ZapFirstline.UserLoggedOut: mObjCtrl.RaiseUserLoggedOut(Users(h)[0]); break;
				case ZapFirstline.UserUpdated: mObjCtrl.RaiseUserUpdated(Users(h)[0]); break;
				case ZapFirstline.UserSetUnavailable: mObjCtrl.RaiseUserSetUnavailable(Users(h)[0], reason); break;
				case ZapFirstline.UserNotFound: mObjCtrl.RaiseUserNotFound(Int(h, ZapHeader.ZapUserID, -1)); break;
				case ZapFirstline.MessageReceived: mObjCtrl.RaiseMessageReceived(Users(h)[0], Get(h, ZapHeader.ContentType), body); break;
				case ZapFirstline.ChannelNotFound: mObjCtrl.RaiseChannelNotFound(zyTag); break;
				case ZapFirstline.ChannelRemoved: mObjCtrl.RaiseChannelRemoved(zyTag); break;
				case ZapFirstline.ChannelUnlinked: mObjCtrl.RaiseChannelUnlinked(zyTag); break;
				case ZapFirstline.QueueNotFound: mObjCtrl.RaiseQueueNotFound(Get(h, ZapHeader.Queuename)); break;
				case ZapFirstline.StandbyChanged: mObjCtrl.RaiseStandbyChanged(Get(h, ZapHeader.Queuename), Bool(h, ZapHeader.StandbyActive, false)); break;
				case ZapFirstline.MonitoredChanged: mObjCtrl.RaiseMonitoredChanged(Get(h, ZapHeader.Queuename), Bool(h, ZapHeader.IsMonitored, false)); break;
				case ZapFirstline.ToggleTrying: mObjCtrl.RaiseToggleTrying(Dictionaries.ToggleTypeStringToEnum(Get(h, ZapHeader.ToggleType)), Int(h, ZapHeader.ZapUserID, -1)); break;
				case ZapFirstline.ToggleFailed: mObjCtrl.RaiseToggleFailed(reason, Int(h, ZapHeader.ZapUserID, -1), Bool(h, ZapHeader.HasActiveLine, false)); break;
				case ZapFirstline.SendDtmf:
					if (error) mObjCtrl.RaiseSendDtmfFailed(zyTag, Get(h, ZapHeader.DtmfTones), reason);
					else mObjCtrl.RaiseSendDtmfSucceeded(zyTag, Get(h, ZapHeader.DtmfTones), reason);
					break;
				case ZapFirstline.AsteriskDisconnected: mObjCtrl.RaiseAsteriskDisconected(reason); break;
				case ZapFirstline.AsteriskReconnected: mObjCtrl.RaiseAsteriskReconected(); break;
				case ZapFirstline.AsteriskReloaded: mObjCtrl.RaiseAsteriskReloadet(); break;
				case ZapFirstline.ZygoDisconnected: mObjCtrl.RaiseZygoDisconnected(reason); break;
				case ZapFirstline.ZygoReconnected: mObjCtrl.RaiseZygoReconected(); break;
				case ZapFirstline.ChatDisconnected: mObjCtrl.RaiseChatDisconnected(); break;
				case ZapFirstline.ChatReconnected: mObjCtrl.RaiseChatReconected(); break;
				case ZapFirstline.MailDisconnected: mObjCtrl.RaiseMailDisconnected(); break;
				case ZapFirstline.MailReconnected: mObjCtrl.RaiseMailReconected(); break;
				case ZapFirstline.SocialDisconnected: mObjCtrl.RaiseSocialDisconnected(); break;
				case ZapFirstline.SocialReconnected: mObjCtrl.RaiseSocialReconected(); break;
				case ZapFirstline.BroadworksDisconnected: mObjCtrl.RaiseBroadworksDisconnected(); break;
				case ZapFirstline.BroadworksReconnected: mObjCtrl.RaiseBroadworksReconected(); break;
				case ZapFirstline.LyncDisconnected: mObjCtrl.RaiseLyncDisconnected(); break;
				case ZapFirstline.LyncReconnected: mObjCtrl.RaiseLyncReconected(); break;
				case ZapFirstline.XmppDisconnected: mObjCtrl.RaiseXmppDisconnected(); break;
				case ZapFirstline.XmppReconnected: mObjCtrl.RaiseXmppReconected(); break;
				case ZapFirstline.SmDisconnected: mObjCtrl.RaiseSmDisconnected(); break;
				case ZapFirstline.SmReconnected: mObjCtrl.RaiseSmReconected(); break;
				// Without error these cases fall through to default and reach only RaiseDebug.
				case ZapFirstline.QueueDetail when error: mObjCtrl.RaiseQueueDetailFailed(reason, Get(h, ZapHeader.Queuename)); break;
				case ZapFirstline.ChannelDetail when error: mObjCtrl.RaiseGetChannelDetailFailed(zyTag, reason); break;
				case ZapFirstline.Enqueue when error: mObjCtrl.RaiseChannelEnqueueFailed(zyTag, reason); break;
				// Any of these setters failing raises the same update failure with the channel's
				// tag.
				case ZapFirstline.SetCallerNumber when error:
				case ZapFirstline.SetDisplayname when error:
				case ZapFirstline.SetReceiver when error:
				case ZapFirstline.SetQueuename when error:
				case ZapFirstline.SetOwner when error:
				case ZapFirstline.SetNote when error:
				case ZapFirstline.SetComment when error:
				case ZapFirstline.SetLanguage when error:
				case ZapFirstline.SetMusic when error:
					mObjCtrl.RaiseUpdateChannelFailed(zyTag, reason);
					break;
				default:
					// The reason is added only for an error response.
					mObjCtrl.RaiseDebug("ZAP: Parser: not handled: " + line + (error ? " (Error: " + reason + ")" : ""));
					break;
			}
		}

		/// <summary>
		/// The users a message carries: each ZapUserID after the first starts the next user; at
		/// least one (an empty user when the message names none).
		/// </summary>
		private List<ZapUser> Users(List<KeyValuePair<ZapHeader, string>> h)
		{
			var groups = new List<List<KeyValuePair<ZapHeader, string>>> { new List<KeyValuePair<ZapHeader, string>>() };
			foreach (var header in h)
			{
				// A new group starts only when the current one already has a ZapUserID, so headers
				// before the first ID belong to the first user; e.g. ID 5, Username a, ID 7,
				// Username b gives two users.
				if (header.Key == ZapHeader.ZapUserID && Get(groups[groups.Count - 1], ZapHeader.ZapUserID) != "")
					groups.Add(new List<KeyValuePair<ZapHeader, string>>());
				groups[groups.Count - 1].Add(header);
			}
			var users = new List<ZapUser>();
			foreach (var g in groups)
			{
				AccessLevel access;
				// A missing or unknown AuthLevel gives Closed.
				if (!Enum.TryParse(Get(g, ZapHeader.AuthLevel), out access))
					access = AccessLevel.Closed;
				// CauseText arrives percent-encoded, as SwitchEncode writes it.
				users.Add(new ZapUser(Int(g, ZapHeader.ZapUserID, -1), Get(g, ZapHeader.Username), Get(g, ZapHeader.Displayname), access,
					Get(g, ZapHeader.SipTrunk), Get(g, ZapHeader.Extension), Dictionaries.UserStateStringToEnum(Get(g, ZapHeader.UserState)),
					Dictionaries.UserWorkStateStringToEnum(Get(g, ZapHeader.UserWorkState)), SwitchDecode(Get(g, ZapHeader.CauseText)),
					Dictionaries.UserModeStringToEnum(Get(g, ZapHeader.UserMode)), Bool(g, ZapHeader.AllowTransfer, false),
					Get(g, ZapHeader.UserIP), Int(g, ZapHeader.UserPort, -1), Dictionaries.ClientTypeStringToEnum(Get(g, ZapHeader.ClientType)),
					Dictionaries.UserChatStateStringToEnum(Get(g, ZapHeader.ChatState)), Get(g, ZapHeader.ChatUri), Bool(g, ZapHeader.AllowCallback, true),
					Dictionaries.UserMailStateStringToEnum(Get(g, ZapHeader.MailState)), Dictionaries.VoiceTypeStringToEnum(Get(g, ZapHeader.VoiceType)),
					Dictionaries.UserSocialStateStringToEnum(Get(g, ZapHeader.SocialState)), Get(g, ZapHeader.BroadworksExtension),
					Get(g, ZapHeader.LyncVoiceExtension), Get(g, ZapHeader.XmppExtension), Get(g, ZapHeader.ZapVersion), Get(g, ZapHeader.ClientVersion)));
			}
			return users;
		}

		/// <summary>
		/// The first header with the key wins; a missing header gives an empty string, never null.
		/// </summary>
		private static string Get(List<KeyValuePair<ZapHeader, string>> h, ZapHeader key)
		{
			foreach (var header in h)
			{
				if (header.Key == key)
					return header.Value;
			}
			return "";
		}

		private static int Int(List<KeyValuePair<ZapHeader, string>> h, ZapHeader key, int fallback)
		{
			int value;
			// Missing or non-numeric text gives fallback.
			return int.TryParse(Get(h, key), out value) ? value : fallback;
		}

		private static bool Bool(List<KeyValuePair<ZapHeader, string>> h, ZapHeader key, bool fallback)
		{
			string value = Get(h, key);
			// Only exactly "true" is true; any other non-empty text is false, e.g. "True".
			return value == "" ? fallback : value == "true";
		}

		/// <summary>
		/// Server time stamps; text that is no date gives DateTime.MinValue.
		/// </summary>
		public static DateTime ParseDateTime(string text)
		{
			DateTime value;
			// The invariant culture keeps the client's locale out of the result.
			return DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : DateTime.MinValue;
		}

		/// <summary>
		/// Free text (cause texts, comments) as one header value: percent-encoded, so line breaks
		/// and colons cannot break the framing.
		/// </summary>
		public static string SwitchEncode(string text)
		{
			// null becomes empty; e.g. "a:b c" becomes "a%3Ab%20c".
			return Uri.EscapeDataString(text ?? "");
		}

		public static string SwitchDecode(string text)
		{
			// Reverses SwitchEncode; null gives empty.
			return Uri.UnescapeDataString(text ?? "");
		}

		/// <summary>
		/// Size of a note as the UTF-8 bytes the body carries.
		/// </summary>
		public static int getByteCount(string text)
		{
			// Bytes, not characters; e.g. "é" counts 2.
			return Encoding.UTF8.GetByteCount(text ?? "");
		}

		/// <summary>
		/// True when text can stand in a SIP header and a Zap header line: no control characters,
		/// quotes, backslashes or angle brackets.
		/// </summary>
		public static bool IsReadyForSIP(string text)
		{
			// null is refused; an empty string passes.
			if (text == null)
				return false;
			foreach (char c in text)
			{
				if (!Allowed(c))
					return false;
			}
			return true;
		}

		/// <summary>
		/// A display name with the characters IsReadyForSIP refuses left out.
		/// </summary>
		public static string SipifyDisplayname(string displayname)
		{
			var sb = new StringBuilder();
			// null gives an empty name; e.g. "A \"B\" <c>" gives "A B c".
			foreach (char c in displayname ?? "")
			{
				if (Allowed(c))
					sb.Append(c);
			}
			return sb.ToString();
		}

		private static bool Allowed(char c)
		{
			// Control characters include CR and LF, so an allowed text cannot end a header line
			// early.
			return !char.IsControl(c) && c != '"' && c != '\\' && c != '<' && c != '>';
		}
	}
}
