/*
 * Adds a keywords tab and an alternative tab to a user editor when a user loads, and sends the
 * edited data back when it is saved. OnUserLoad fetches the user's alternative record through the
 * handler, then builds both tab pages around the event's EditUserData and keeps a reference to
 * that data. OnUserSave submits the kept data through the user provider, passing a user base
 * reload as the completion callback. Save and cancel both drop the kept data afterwards, so a save
 * with no load before it sends nothing.
 */
namespace Brivevan.Cs.Mod.User.ExtendedDirectory
{
	using System.Windows.Forms;

	using Brivevan.Cs.Mod.User.ExtendedDirectory.TabPageControls;

	using Brivevan.Cs.Lib.Data;
	using Brivevan.Cs.Lib.Windows.Forms;
	using Brivevan.Cs.Lib.Net;
	using static Brivevan.Cs.Lib.Net.GateKeeper.services.User;

	public class AlternativeContents:IEditorHandler
	{		
		#region LogId
		private const string LogId = "AlternativeContents";
		#endregion
		
		#region IAlternativeHandler
		public interface IAlternativeHandler
		{
			UserAlt GetFromDn(string dn);
			void Update(UserAlt useralt);
		}
		#endregion

		#region constructor

		public AlternativeContents(IAlternativeHandler handler,UserBaseProvider userbaseprovider,UserProvider userprovider,UserAlternative.ILang altlang,UserKeywords.ILang keylang)
		{
			this.handler = handler;
			this.userbaseprovider = userbaseprovider;
			this.userprovider = userprovider;

			this.altlang = altlang;
			this.keylang = keylang;
		}
		#endregion

		#region IEditorHandler Members

		void IEditorHandler.OnUserLoad(object sender, DirUserEditor.DirUserEventArgs e)
		{
			Log.LogOkLowLevel("AlternativeContent","OnUserLoad start, Dn = "+e.User.Dn);

			current = handler.GetFromDn(e.User.Dn);		

			CreateEditContent(e.UserData, e);

			Log.LogOkLowLevel("AlternativeContent","OnUserLoad done, Dn = "+e.User.Dn);
		}

		private void CreateEditContent(EditUserData userdata, DirUserEditor.DirUserEventArgs e)
		{
			Log.LogOkLowLevel("AlternativeContent","CreateEditContent start, Dn = "+e.User.Dn);

			// A null UserData stops here, before currentUserdata is set and before any tab is
			// added.
			if (userdata == null)
			{
				Log.LogWarningLowLevel("AlternativeContent","CreateEditContent. OnUserLoad failed "+e.User.Dn);
				return;
			}

			// Kept so that OnUserSave submits the same object that both tab controls below edit.
			currentUserdata = userdata;
            
			// TabPage

			#region keywords
			TabPage keytabpage = new TabPage(keylang.Keywords);

			UserKeywords userkeywords = new UserKeywords(userdata,keylang);
			keytabpage.Controls.Add(userkeywords);
			userkeywords.Dock = DockStyle.Fill;
			#endregion

			#region alternative
			TabPage alttabpage = new TabPage(altlang.Alternative);

			UserAlternative useralt = new UserAlternative(userdata,userbaseprovider,altlang);
			alttabpage.Controls.Add(useralt);			
			useralt.Dock = DockStyle.Fill;
			#endregion

			// The keywords tab is added before the alternative tab, which fixes their order in the
			// editor.
			e.Editor.AddTabPage(keytabpage);
			e.Editor.AddTabPage(alttabpage);

			Log.LogOkLowLevel("AlternativeContent","CreateEditContent done, Dn = "+e.User.Dn);
		}

		void IEditorHandler.OnUserSave(object sender, DirUserEditor.DirUserEventArgs e)
		{
			Log.LogOkLowLevel("AlternativeContent","OnUserSave start, Dn = "+e.User.Dn);

			if (currentUserdata != null)
			{
				// RequestUserReload on the user base provider becomes the callback handed to
				// EditUserDataGateKeeper, so the user base is asked to reload when the gatekeeper
				// reports it is done.
				Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper.OnDoneCallback d = new Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper.OnDoneCallback(userprovider.UserBaseProvider.RequestUserReload);
				Log.LogOkLowLevel(LogId,"OnUserSave. EditUserDataGateKeeper start");
				userprovider.EditUserDataGateKeeper(e.User.Dn, currentUserdata, d);
				Log.LogOkLowLevel(LogId,"OnUserSave. EditUserDataGateKeeper done");
			}

			// Cleared whether or not anything was sent, so a second save without a fresh load
			// submits nothing.
			currentUserdata = null;

			Log.LogOkLowLevel("AlternativeContent","OnUserSave done, Dn = "+e.User.Dn);
		}

		/// <summary>
		/// Cancelling discards the kept data without sending it anywhere.
		/// </summary>
		void IEditorHandler.OnUserCancel(object sender, DirUserEditor.DirUserEventArgs e)
		{
			currentUserdata = null;
		}
		#endregion

		#region Components
		private IAlternativeHandler handler;

		private UserBaseProvider userbaseprovider;
		private UserProvider userprovider;

		UserAlternative.ILang altlang;
		UserKeywords.ILang keylang;

		private EditUserData currentUserdata;
		private UserAlt current = UserAlt.Empty;
		#endregion
	}
}
