/*
 * Adds a voicemail column to a user grid. VoicemailPresenceProvider decides per user whether
 * voicemail is reachable, VoicemailPresenceColumnPainter draws a centered icon when it is, and
 * VoicemailPresenceColumn turns a user into a dial target. A user qualifies when the call center
 * allows voicemail transfer for their PBX ID, or when Lync voicemail is enabled. For the Lync case
 * the provider also requires the Switch feature license, while GetDestination does not check the
 * license.
 */
using System;
using System.Drawing;

using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;

using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Properties;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;
	/// <summary>
	/// Adds only the IDestination interface; the destination methods it needs are inherited from
	/// VoicemailPresenceColumn.
	/// </summary>
	class VoicemailPresenceDestinationColumn :  VoicemailPresenceColumn, IDestination<User>
	{
		public VoicemailPresenceDestinationColumn(string name, string bwVoicemailPrefix
			, CallCenter callCenter
			, IGridColumnDataProvider<User, bool> dataProvider
			, IGridColumnPainter<bool> painter)
		: base(name, bwVoicemailPrefix, callCenter, dataProvider, painter)
		{
		}
	}

	class VoicemailPresenceColumn :  GridColumn<User, Boolean>
	{
		public string Id { get { return "voicemailpresencecolumn"; } }
		public string DisplayName { get { return Text; } }

		private readonly string bwVoicemailPrefix;
		private readonly CallCenter callCenter;

		public VoicemailPresenceColumn(string name
			, string bwVoicemailPrefix
			, CallCenter callCenter
			, IGridColumnDataProvider<User, bool> dataProvider
			, IGridColumnPainter<bool> painter)
		: base(dataProvider, painter)
		{
			Text = name;
			// The header draws no text, and the 18 by 18 minimum size is larger than the 12-pixel
			// icon the painter draws.
			DrawHeaderText = false;

			this.bwVoicemailPrefix = bwVoicemailPrefix;
			this.callCenter = callCenter;

			MinimumSize = new Size(18, 18);
		}

		/// <summary>
		/// Checks in order: null user, then call-center voicemail transfer, then Lync voicemail;
		/// the first match wins, so a user who qualifies both ways gets the PBX target. With prefix
		/// "55" and short number "2001", the extension is "552001" on device type NONE. The Lync
		/// case returns the SIP URI on device type IP. columnTypeForCamp is "voicemail" on every
		/// path.
		/// </summary>
		public bool GetDestination(User t, out string extension
			, out TargetDeviceType siptrunk, out string columnTypeForCamp)
		{
			columnTypeForCamp = "voicemail";
			if (t == null)
			{
				extension = string.Empty;
				siptrunk = TargetDeviceType.NONE;
				return false;
			}
			else if(callCenter.CanTransferToVoiceMailUser(t.PBXId))
			{
				extension = bwVoicemailPrefix + t.ShortPhonenumber;
				siptrunk = TargetDeviceType.NONE;
				return true;
			}
			else if(t.LyncVoicemailEnabled)
			{
				extension = t.LyncSipUri;
				siptrunk = TargetDeviceType.IP;
				return true;
			}
			else
			{
				extension = string.Empty;
				siptrunk = TargetDeviceType.NONE;
				return false;
			}
		}

		public bool GetDestinationUnformatted(User t, string id, out string extension, out TargetDeviceType siptrunk, out string columnTypeForCamp) { return GetDestination(t, out extension, out siptrunk, out columnTypeForCamp); }
		/// <summary>
		/// Ignores both extension arguments and looks only at the user's Lync voicemail flag.
		/// </summary>
		public bool GetTargetUri(User t, string extension, string orig_extension, out string targeturi)
		{
			if (t.LyncVoicemailEnabled)
			{
				targeturi = t.LyncSipUri;
				return true;
			}
			else
			{
				targeturi = string.Empty;
				return false;
			}
		}
		public bool Forwarded(User t) { return false; }
	}

	class VoicemailPresenceProvider : IGridColumnDataProvider<User, bool>
	{
		private readonly CallCenter callCenter;
		private readonly LicenseManager licenseManager;

		public VoicemailPresenceProvider(CallCenter callCenter, LicenseManager licenseManager)
		{
			this.callCenter = callCenter;
			this.licenseManager = licenseManager;
		}

		public IGridColumnDataProvider<User, bool> Clone()
		{
			return new VoicemailPresenceProvider(callCenter, licenseManager);
		}

		public bool Request(User t)
		{
			// Evaluation short-circuits: the license is consulted only for Lync-enabled users, and
			// the call center is asked only when the Lync part is false.
			return (t.LyncVoicemailEnabled && licenseManager.HasFeature(FeatureLicense.Switch)) || callCenter.CanTransferToVoiceMailUser(t.PBXId);
		}

		public bool RequestPeriodsShown(User t) { return false; }
		public bool RequestForUpdate(User t, GridDataRequestArgs<User> e) { return Request(t); }
		public int ExpandedLength(User t) { return 0; }

	}

	class VoicemailPresenceColumnPainter : IGridColumnPainter<bool>
	{
		public void Paint(Boolean canVoicemail, IGridPaintEventArgs e)
		{
			// Draws only for reachable users, and only for the row part with expanded index 0.
			if (!canVoicemail || e.ExpandedIndex != 0)
			{
				return;
			}

			// The icon is 12 pixels square, centered by halving the spare space. A 30 by 20 clip
			// gives offsets 9 and 4, and integer division rounds odd remainders down.
			int size = 12;
			int offsetY = (e.ClipRectangle.Height - size)/2;
			int offsetX = (e.ClipRectangle.Width - size)/2;
			Rectangle rect = new Rectangle(new Point(
				 e.ClipRectangle.X + offsetX
				, e.ClipRectangle.Y + offsetY)
				, new Size(size, size)
			);
			e.Graphics.DrawImage(Resources.voicemail, rect);
		}
	}
}
